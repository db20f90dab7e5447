namespace GameTemplateUpdated
{
    /// <summary>
    /// States of a fort zombie, as an alien's.
    /// </summary>
    public enum FortZombieState
    {
        None,
        Hide,
        Jump,
        Idle,
        Walk,
        Attack,
        Hurt,
        Dead
    }
}
