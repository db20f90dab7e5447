// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core SceneEntity (anything placed in the scene:
// where it stands and whether it is drawn) and IMovableObject (an entity the collision manager moves).
using Microsoft.Xna.Framework;

namespace SynapseGaming.LightingSystem.Core
{
    public abstract class SceneEntity
    {
        protected SceneEntity()
        {
            World = Matrix.Identity;
            Visibility = ObjectVisibility.Rendered;
        }

        public Matrix World { get; set; }
        public ObjectVisibility Visibility { get; set; }
    }

    public interface IMovableObject
    {
    }
}
