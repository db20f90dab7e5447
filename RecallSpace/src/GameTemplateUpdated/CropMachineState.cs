namespace GameTemplateUpdated
{
    /// <summary>
    /// States of a crop machine: walking its patrol, shooting, hurt, dead, gone (None).
    /// </summary>
    public enum CropMachineState
    {
        None,
        Walk,
        Shoot,
        Hurt,
        Dead
    }
}
