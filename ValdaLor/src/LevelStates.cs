namespace ValdaLor
{
    /// <summary>
    /// The screens of a level, in the order Level adds them.
    /// </summary>
    public enum LevelStates
    {
        STARTSCREEN,
        GAMEPLAYSCREEN,
        ENDSCREEN,
        LEVELINCOMPLETE
    }
}
