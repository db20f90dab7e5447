// Stand-in for SunBurn's SynapseGaming.LightingSystem.Lights SpotLight: a light at a position shining along
// a direction, reaching objects within its radius. BasicEffect has no light cones, so the angle is kept
// but not drawn.
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;

namespace SynapseGaming.LightingSystem.Lights
{
    public class SpotLight
    {
        public SpotLight()
        {
            DiffuseColor = Vector3.One;
            Intensity = 1f;
            Enabled = true;
            Direction = Vector3.Down;
            Radius = 100f;
            Angle = 45f;
        }

        public string Name { get; set; }
        public Vector3 DiffuseColor { get; set; }
        public float Intensity { get; set; }
        public bool Enabled { get; set; }
        public Vector3 Position { get; set; }
        public Vector3 Direction { get; set; }
        public float Radius { get; set; }
        /// <summary>Cone angle in degrees.</summary>
        public float Angle { get; set; }
        public UpdateType UpdateType { get; set; }

        /// <summary>Places the light at the matrix's translation; its direction stays as set.</summary>
        public Matrix World
        {
            set { Position = value.Translation; }
        }
    }
}
