using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Blade (or laser) trap moving sideways between leftPosition and rightPosition.
    /// </summary>
    public class VerticalBlade : SunburnObject
    {
        public Vector3 leftPosition;
        public Vector3 rightPosition;
        public bool IsMovingRight;
        public bool IsActive;
    }
}
