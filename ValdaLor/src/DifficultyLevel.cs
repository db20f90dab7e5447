namespace ValdaLor
{
    /// <summary>
    /// The difficulty a profile and a high-score entry store as an int.
    /// </summary>
    public enum DifficultyLevel
    {
        Easy
    }
}
