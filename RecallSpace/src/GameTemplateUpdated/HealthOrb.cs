namespace GameTemplateUpdated
{
    /// <summary>
    /// Health orb pick-up.
    /// </summary>
    public class HealthOrb : SunburnObject
    {
    }
}
