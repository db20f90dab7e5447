// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core FrameBuffers (the render targets a frame is
// drawn through). The stand-in draws straight to the back buffer, so it keeps only what was asked.
using Microsoft.Xna.Framework;

namespace SynapseGaming.LightingSystem.Core
{
    public class FrameBuffers
    {
        public FrameBuffers(GraphicsDeviceManager graphics, DetailPreference precision, DetailPreference antialiasing)
        {
            Graphics = graphics;
            Precision = precision;
            Antialiasing = antialiasing;
        }

        public GraphicsDeviceManager Graphics { get; private set; }
        public DetailPreference Precision { get; private set; }
        public DetailPreference Antialiasing { get; private set; }
    }
}
