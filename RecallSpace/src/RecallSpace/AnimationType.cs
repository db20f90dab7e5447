namespace RecallSpace
{
    /// <summary>
    /// The avatar's animations, numbered as their places in SceneEnv.animations.
    /// </summary>
    public enum AnimationType
    {
        GunIdle
    }
}
