namespace GameTemplateUpdated
{
    /// <summary>
    /// Housing of a horizontal laser trap.
    /// </summary>
    public class HorizontalLaserBox : SunburnObject
    {
    }
}
