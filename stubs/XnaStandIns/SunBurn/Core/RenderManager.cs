// Stand-in for SunBurn's render manager (SynapseGaming.LightingSystem.Core): draws each visible submitted
// model with BasicEffect from the scene state's view and projection. BasicEffect offers an ambient colour
// and three directional lights: the ambient lights add up to the first, and the three nearest enabled
// spot lights in reach of an object light it along their directions.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;

namespace SynapseGaming.LightingSystem.Core
{
    public class RenderManager
    {
        readonly SceneInterface scene;
        readonly List<SpotLight> nearest = new List<SpotLight>();
        Matrix[] bones = new Matrix[8];

        internal RenderManager(SceneInterface scene)
        {
            this.scene = scene;
        }

        public void Render()
        {
            SceneState state = scene.SceneState;
            if (state == null)
                throw new InvalidOperationException("Render must be called between BeginFrameRendering and EndFrameRendering.");
            GraphicsDevice device = scene.Graphics.GraphicsDevice;
            // The lit scene covers the whole frame, so nothing drawn before it stays behind.
            device.Clear(Color.Black);
            device.BlendState = BlendState.Opaque;
            device.DepthStencilState = DepthStencilState.Default;
            device.RasterizerState = RasterizerState.CullCounterClockwise;
            device.SamplerStates[0] = SamplerState.LinearWrap;

            Vector3 ambient = Vector3.Zero;
            foreach (AmbientLight light in scene.LightManager.AmbientLights)
                ambient += light.DiffuseColor * light.Intensity;

            foreach (SceneEntity entity in scene.ObjectManager.Objects)
            {
                SceneObject sceneObject = entity as SceneObject;
                if (sceneObject != null && sceneObject.Visibility != ObjectVisibility.None && sceneObject.Model != null)
                    Draw(sceneObject, state, ambient);
            }
        }

        void Draw(SceneObject sceneObject, SceneState state, Vector3 ambient)
        {
            Model model = sceneObject.Model;
            if (bones.Length < model.Bones.Count)
                bones = new Matrix[model.Bones.Count];
            model.CopyAbsoluteBoneTransformsTo(bones);
            FindNearestLights(sceneObject.World.Translation);
            SceneEnvironment environment = state.Environment;

            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    BasicEffect basic = effect as BasicEffect;
                    if (basic == null)
                        continue;
                    basic.World = bones[mesh.ParentBone.Index] * sceneObject.World;
                    basic.View = state.View;
                    basic.Projection = state.Projection;
                    basic.LightingEnabled = true;
                    basic.AmbientLightColor = ambient;
                    SetLight(basic.DirectionalLight0, 0);
                    SetLight(basic.DirectionalLight1, 1);
                    SetLight(basic.DirectionalLight2, 2);
                    basic.FogEnabled = environment != null && environment.FogEnabled;
                    if (basic.FogEnabled)
                    {
                        basic.FogStart = environment.FogStartDistance;
                        basic.FogEnd = environment.FogEndDistance;
                        basic.FogColor = environment.FogColor;
                    }
                }
                mesh.Draw();
            }
        }

        void FindNearestLights(Vector3 position)
        {
            nearest.Clear();
            foreach (SpotLight light in scene.LightManager.SpotLights)
                if (light.Enabled && Vector3.Distance(light.Position, position) <= light.Radius)
                    nearest.Add(light);
            nearest.Sort((a, b) => Vector3.DistanceSquared(a.Position, position).CompareTo(Vector3.DistanceSquared(b.Position, position)));
        }

        void SetLight(DirectionalLight target, int index)
        {
            target.Enabled = index < nearest.Count;
            if (!target.Enabled)
                return;
            SpotLight light = nearest[index];
            target.DiffuseColor = light.DiffuseColor * light.Intensity;
            target.SpecularColor = Vector3.Zero;
            // Each spot light acts here as a plain directional light with no cone, falloff or
            // specular, unlike SunBurn, whose spot lights reach only inside their cone.
            target.Direction = light.Direction == Vector3.Zero ? Vector3.Down : Vector3.Normalize(light.Direction);
        }
    }
}
