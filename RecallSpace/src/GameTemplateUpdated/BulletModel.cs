namespace GameTemplateUpdated
{
    /// <summary>
    /// A player projectile model; the player keeps a list of them.
    /// </summary>
    public class BulletModel
    {
    }
}
