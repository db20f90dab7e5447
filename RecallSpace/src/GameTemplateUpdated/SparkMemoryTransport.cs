namespace GameTemplateUpdated
{
    /// <summary>
    /// Sparks around a memory transport; sparkCounter counts their frames.
    /// </summary>
    public class SparkMemoryTransport : SunburnObject
    {
        public int sparkCounter;
    }
}
