using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A pair of eye blocks: the halves slide from their start positions along their directions,
    /// and the pair fires fireBall at the player. Hits take Health; at zero it is destroyed.
    /// </summary>
    public class FullEyeBlock
    {
        public SunburnObject leftBlock = new SunburnObject();
        public SunburnObject rightBlock = new SunburnObject();
        public SunburnObject fireBall = new SunburnObject();
        public Vector3 leftStartPos;
        public Vector3 rightStartPos;
        public Vector3 leftBlockDirection;
        public Vector3 rightBlockDirection;
        public Vector3 fireBallStartPosition;
        public Vector3 fireBallDirection;
        public float Health;
        public bool IsDestroyed;
    }
}
