namespace ValdaLor
{
    /// <summary>
    /// The menu action triggered this frame.
    /// </summary>
    public enum TriggerStates
    {
        None,
        Select,
        Start,
        Back,
        QuitRecall
    }
}
