using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// One bullet of a gun's pool. isActive marks it in flight; bulletRay carries the direction it
    /// was fired in.
    /// </summary>
    public class Bullet : SunburnObject
    {
        public bool isActive;
        public Ray bulletRay;
    }
}
