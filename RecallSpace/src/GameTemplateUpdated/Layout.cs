namespace GameTemplateUpdated
{
    /// <summary>
    /// The mesh of a level layout.
    /// </summary>
    public class Layout : SunburnObject
    {
    }
}
