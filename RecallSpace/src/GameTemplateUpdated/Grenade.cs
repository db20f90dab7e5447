namespace GameTemplateUpdated
{
    /// <summary>
    /// A grenade; the player keeps a list of them.
    /// </summary>
    public class Grenade
    {
    }
}
