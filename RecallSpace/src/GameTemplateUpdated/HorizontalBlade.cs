using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Blade (or laser) trap moving up and down between downPosition and topPosition.
    /// </summary>
    public class HorizontalBlade : SunburnObject
    {
        public Vector3 downPosition;
        public Vector3 topPosition;
        public bool IsMovingUp;
        public bool IsActive;
    }
}
