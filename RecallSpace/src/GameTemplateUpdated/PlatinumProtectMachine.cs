using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Boss machine of three parts guarding the platinum orb; its head at headPosition fires
    /// fireBall at the player. Hits on the head take Health; at zero it is destroyed.
    /// </summary>
    public class PlatinumProtectMachine
    {
        public SunburnObject ppObject1 = new SunburnObject();
        public SunburnObject ppObject2 = new SunburnObject();
        public SunburnObject ppObject3 = new SunburnObject();
        public SunburnObject fireBall = new SunburnObject();
        public Vector3 headPosition;
        public Vector3 fireBallStartPosition;
        public Vector3 fireBallDirection;
        public float Health;
        public bool IsDestroyed;
    }
}
