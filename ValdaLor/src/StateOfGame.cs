namespace ValdaLor
{
    /// <summary>
    /// Top-level state of the game. The game names the playing state and the menu state each
    /// under three names; each group shares one value.
    /// </summary>
    public enum StateOfGame
    {
        Playing,
        GameRunning = Playing,
        Gameplay = Playing,
        Menu,
        InMenu = Menu,
        MenuMode = Menu,
        Loading,
        NewGameStarted,
        BackToMenu,
        Resume
    }
}
