// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core SceneEnvironment (the scene's surroundings,
// loaded through Content). The stand-in's environment holds the fog the render manager applies.
using Microsoft.Xna.Framework;

namespace SynapseGaming.LightingSystem.Core
{
    public class SceneEnvironment
    {
        public bool FogEnabled { get; set; }
        public float FogStartDistance { get; set; }
        public float FogEndDistance { get; set; }
        public Vector3 FogColor { get; set; }
    }
}
