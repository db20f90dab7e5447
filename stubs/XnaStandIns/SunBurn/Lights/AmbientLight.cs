// Stand-in for SunBurn's SynapseGaming.LightingSystem.Lights AmbientLight: light that reaches every
// object evenly.
using Microsoft.Xna.Framework;

namespace SynapseGaming.LightingSystem.Lights
{
    public class AmbientLight
    {
        public AmbientLight()
        {
            DiffuseColor = Vector3.One;
            Intensity = 1f;
        }

        public string Name { get; set; }
        public Vector3 DiffuseColor { get; set; }
        public float Intensity { get; set; }
    }
}
