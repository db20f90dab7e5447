namespace GameTemplateUpdated
{
    /// <summary>
    /// States of an alien: hiding in the roof, jumping down, walking to the player, attacking, hurt, dead, gone (None).
    /// </summary>
    public enum AlienState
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
