namespace GameTemplateUpdated
{
    /// <summary>
    /// States of a stone zombie, as an alien's.
    /// </summary>
    public enum StoneZombieState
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
