namespace ValdaLor
{
    /// <summary>
    /// None while the menus hold the screen; otherwise a level is set up (Initialized) or being
    /// handed back to the start screen (StartScreen).
    /// </summary>
    public enum LevelManagerState
    {
        None,
        Initialized,
        StartScreen
    }
}
