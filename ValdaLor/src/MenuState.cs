namespace ValdaLor
{
    /// <summary>
    /// What the menu is doing, set by the item chosen last (or by the game); the settings items
    /// name the setting their combo changes.
    /// </summary>
    public enum MenuState
    {
        MenuOn,
        Main,
        Start,
        New,
        ContinueAdventure,
        Options,
        Unlock,
        BkSound_onOff,
        BkSound_Volume,
        AudioEffect_onOff,
        AudioEffect_Volume,
        InvertY_OnOff
    }
}
