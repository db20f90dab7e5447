namespace GameTemplateUpdated
{
    /// <summary>
    /// Ammunition magazine pick-up.
    /// </summary>
    public class Magazine : SunburnObject
    {
        public bool IsCollected;
    }
}
