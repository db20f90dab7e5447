// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core SceneState: the camera and environment of the
// frame being drawn.
using System;
using Microsoft.Xna.Framework;

namespace SynapseGaming.LightingSystem.Core
{
    public class SceneState
    {
        public Matrix View { get; private set; }
        public Matrix Projection { get; private set; }
        public GameTime GameTime { get; private set; }
        public SceneEnvironment Environment { get; private set; }
        public FrameBuffers FrameBuffers { get; private set; }
        public bool RenderingToScreen { get; private set; }
        public bool InFrame { get; private set; }

        public void BeginFrameRendering(Matrix view, Matrix projection, GameTime gameTime, SceneEnvironment environment,
            FrameBuffers frameBuffers, bool renderingToScreen)
        {
            if (InFrame)
                throw new InvalidOperationException("BeginFrameRendering called twice without EndFrameRendering.");
            View = view;
            Projection = projection;
            GameTime = gameTime;
            Environment = environment;
            FrameBuffers = frameBuffers;
            RenderingToScreen = renderingToScreen;
            InFrame = true;
        }

        public void EndFrameRendering()
        {
            InFrame = false;
        }
    }
}
