namespace GameTemplateUpdated
{
    /// <summary>
    /// Blood decal laid where an enemy dies. isVisible marks it in use; bpTC times how long it
    /// stays.
    /// </summary>
    public class BloodPlane : SunburnObject
    {
        public bool isVisible;
        public CheckTime bpTC = new CheckTime();
    }
}
