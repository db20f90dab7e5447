namespace GameTemplateUpdated
{
    /// <summary>
    /// Three-part effect shown where a machine or eye is hit; ebCounter counts its frames.
    /// </summary>
    public class EyeBlockWound
    {
        public SunburnObject ebObject1 = new SunburnObject();
        public SunburnObject ebObject2 = new SunburnObject();
        public SunburnObject ebObject3 = new SunburnObject();
        public int ebCounter;
    }
}
