using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Hanging bomb: it comes down to hang at FinalPosition, drops when the player nears
    /// OnGroundPosition, is hit through CollBox, and a hit releases NoOfChildOrbs orbs.
    /// </summary>
    public class DiffuseBomb : SunburnObject
    {
        public BoundingBox CollBox;
        public Vector3 FinalPosition;
        public Vector3 OnGroundPosition;
        public bool IsItMovingDown;
        public bool IsItMovingInCat;
        public int IsItCatastrophic;
        public bool IsBlasted;
        public int NoOfChildOrbs;
    }
}
