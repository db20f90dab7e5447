namespace GameTemplateUpdated
{
    /// <summary>
    /// State of a player bullet model.
    /// </summary>
    public enum BulletModelState
    {
    }
}
