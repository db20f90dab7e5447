namespace GameTemplateUpdated
{
    /// <summary>
    /// The tunnel of the intro and of the ride through a memory transport.
    /// </summary>
    public class DreamPipe : SunburnObject
    {
    }
}
