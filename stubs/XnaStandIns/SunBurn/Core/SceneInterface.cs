// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core SceneInterface: the scene with its managers.
// Objects, lights and avatars are held by their managers; the render manager draws the visible objects
// between BeginFrameRendering and EndFrameRendering.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Collision;

namespace SynapseGaming.LightingSystem.Core
{
    public class SceneInterface
    {
        readonly List<CollisionManager> addedManagers = new List<CollisionManager>();

        public SceneInterface(GraphicsDeviceManager graphics)
        {
            Graphics = graphics;
        }

        public GraphicsDeviceManager Graphics { get; private set; }
        public ObjectManager ObjectManager { get; private set; }
        public LightManager LightManager { get; private set; }
        public AvatarManager AvatarManager { get; private set; }
        public ResourceManager ResourceManager { get; private set; }
        public RenderManager RenderManager { get; private set; }
        /// <summary>Asks for the statistics overlay; the stand-in draws none.</summary>
        public bool ShowStatistics { get; set; }
        /// <summary>The frame being drawn, between BeginFrameRendering and EndFrameRendering; else null.</summary>
        public SceneState SceneState { get; private set; }

        /// <summary>Creates the object, light, avatar, resource and render managers. The flag asks for the
        /// editor's extra managers, which the stand-in does not have.</summary>
        public void CreateDefaultManagers(bool withEditor)
        {
            ObjectManager = new ObjectManager();
            LightManager = new LightManager();
            AvatarManager = new AvatarManager();
            ResourceManager = new ResourceManager();
            RenderManager = new RenderManager(this);
        }

        public void AddManager(CollisionManager manager)
        {
            addedManagers.Add(manager);
        }

        /// <summary>Objects are read afresh when drawn, so there is nothing to step here.</summary>
        public void Update(GameTime gameTime)
        {
        }

        public void BeginFrameRendering(SceneState state)
        {
            if (!state.InFrame)
                throw new InvalidOperationException("SceneState.BeginFrameRendering must be called first.");
            SceneState = state;
        }

        public void EndFrameRendering()
        {
            SceneState = null;
        }

        /// <summary>Lets go of everything submitted and disposes the resources the scene owns.</summary>
        public void Unload()
        {
            if (ResourceManager != null)
                ResourceManager.Unload();
            if (ObjectManager != null)
                ObjectManager.Objects.Clear();
            if (LightManager != null)
            {
                LightManager.AmbientLights.Clear();
                LightManager.SpotLights.Clear();
            }
            if (AvatarManager != null)
                AvatarManager.Avatars.Clear();
            addedManagers.Clear();
        }
    }
}
