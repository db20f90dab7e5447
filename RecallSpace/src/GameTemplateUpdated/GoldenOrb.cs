using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Score orb that drops along movingDirection from startPosition toward finalPosition;
    /// orbCounter counts its frames on the ground.
    /// </summary>
    public class GoldenOrb : SunburnObject
    {
        public Vector3 startPosition;
        public Vector3 finalPosition;
        public Vector3 movingDirection;
        public int orbCounter;
    }
}
