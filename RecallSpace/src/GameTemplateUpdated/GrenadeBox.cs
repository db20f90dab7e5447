namespace GameTemplateUpdated
{
    /// <summary>
    /// A grenade pick-up box.
    /// </summary>
    public class GrenadeBox
    {
    }
}
