namespace ValdaLor
{
    /// <summary>
    /// Whether a menu screen takes input, or is blocked while the Guide is on screen.
    /// </summary>
    public enum WindowState
    {
        Active,
        Block
    }
}
