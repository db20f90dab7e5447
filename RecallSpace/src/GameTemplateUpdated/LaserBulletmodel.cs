using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// The laser beam: shown while isActiveforLaser, with laserRay for its hit tests.
    /// </summary>
    public class LaserBulletmodel : SunburnObject
    {
        public bool isActiveforLaser;
        public Ray laserRay;
    }
}
