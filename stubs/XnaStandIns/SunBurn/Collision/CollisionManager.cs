// Stand-in for SunBurn's SynapseGaming.LightingSystem.Collision CollisionManager and CollisionPoint. The
// game adds a collision manager to its scene but submits nothing that moves under it, so the stand-in
// manager only belongs to its scene; CollisionPoint appears in an unattached handler's signature.
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;

namespace SynapseGaming.LightingSystem.Collision
{
    public class CollisionManager
    {
        public CollisionManager(GraphicsDeviceManager graphics, SceneInterface scene)
        {
            Scene = scene;
        }

        public SceneInterface Scene { get; private set; }
    }

    public class CollisionPoint
    {
    }
}
