namespace GameTemplateUpdated
{
    /// <summary>
    /// States of a carnict: asleep at its start, idle at its post, attacking, dead, gone (None).
    /// </summary>
    public enum CarnictState
    {
        None,
        Sleep,
        Idle,
        Attack,
        Dead
    }
}
