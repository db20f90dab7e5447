using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A falling figure of the intro, heading for targetPosition at speed.
    /// </summary>
    public class ManWoman : SunburnObject
    {
        public Vector3 targetPosition;
        public float speed;
    }
}
