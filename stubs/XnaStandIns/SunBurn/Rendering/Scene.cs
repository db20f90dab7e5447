// Stand-in for SunBurn's SynapseGaming.LightingSystem.Rendering Scene, a light rig loaded through Content:
// the lights the light manager takes in when the scene is submitted.
using System.Collections.Generic;
using SynapseGaming.LightingSystem.Lights;

namespace SynapseGaming.LightingSystem.Rendering
{
    public class Scene
    {
        public Scene()
        {
            AmbientLights = new List<AmbientLight>();
            SpotLights = new List<SpotLight>();
        }

        public List<AmbientLight> AmbientLights { get; private set; }
        public List<SpotLight> SpotLights { get; private set; }
    }
}
