namespace GameTemplateUpdated
{
    /// <summary>
    /// Dark orb pick-up: walking into it puts the lights out for a while.
    /// </summary>
    public class DarkOrb : SunburnObject
    {
    }
}
