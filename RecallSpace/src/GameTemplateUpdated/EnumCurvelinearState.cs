namespace GameTemplateUpdated
{
    /// <summary>
    /// State of a curvilinear motion.
    /// </summary>
    public enum EnumCurvelinearState
    {
    }
}
