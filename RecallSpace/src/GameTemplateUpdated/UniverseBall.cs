namespace GameTemplateUpdated
{
    /// <summary>
    /// The universe ball prop of the first layout.
    /// </summary>
    public class UniverseBall : SunburnObject
    {
    }
}
