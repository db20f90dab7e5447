namespace GameTemplateUpdated
{
    /// <summary>
    /// Housing of a vertical laser trap.
    /// </summary>
    public class VerticalLaserBox : SunburnObject
    {
    }
}
