namespace ValdaLor
{
    /// <summary>
    /// The answer to the storage request: Yes once a storage device is had.
    /// </summary>
    public enum DecisionState
    {
        None,
        Yes
    }
}
