namespace GameTemplateUpdated
{
    /// <summary>
    /// The game mode. The menu sets Adventure or Wipeout while the player's input and camera test
    /// Normal or Wipeout: Normal is Adventure's other name.
    /// </summary>
    public enum GameTheme
    {
        Adventure,
        Normal = Adventure,
        Wipeout
    }
}
