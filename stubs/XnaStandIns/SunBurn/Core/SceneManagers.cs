// Stand-in for SunBurn's scene managers in SynapseGaming.LightingSystem.Core: the object, light, avatar
// and resource managers hold what is submitted to the scene until it is unloaded.
using System;
using System.Collections.Generic;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;

namespace SynapseGaming.LightingSystem.Core
{
    public class ObjectManager : ISubmit<SceneEntity>
    {
        internal readonly List<SceneEntity> Objects = new List<SceneEntity>();

        public void Submit(SceneEntity item)
        {
            if (!Objects.Contains(item))
                Objects.Add(item);
        }
    }

    public class LightManager
    {
        internal readonly List<AmbientLight> AmbientLights = new List<AmbientLight>();
        internal readonly List<SpotLight> SpotLights = new List<SpotLight>();

        public void Submit(AmbientLight light)
        {
            AmbientLights.Add(light);
        }

        public void Submit(SpotLight light)
        {
            SpotLights.Add(light);
        }

        /// <summary>Submits every light of a light rig.</summary>
        public void Submit(Scene scene)
        {
            AmbientLights.AddRange(scene.AmbientLights);
            SpotLights.AddRange(scene.SpotLights);
        }
    }

    public class AvatarManager
    {
        internal readonly List<Avatar> Avatars = new List<Avatar>();

        public void Submit(Avatar avatar)
        {
            if (!Avatars.Contains(avatar))
                Avatars.Add(avatar);
        }

        public void Remove(Avatar avatar)
        {
            Avatars.Remove(avatar);
        }
    }

    /// <summary>Owns device resources handed to it and disposes them when the scene unloads.</summary>
    public class ResourceManager
    {
        readonly List<object> owned = new List<object>();

        public void AssignOwnership(object resource)
        {
            owned.Add(resource);
        }

        internal void Unload()
        {
            foreach (object resource in owned)
            {
                IDisposable disposable = resource as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            owned.Clear();
        }
    }
}
