// Stand-in for SunBurn's SynapseGaming.LightingSystem.Rendering SceneObject: a model placed in the scene.
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;

namespace SynapseGaming.LightingSystem.Rendering
{
    public class SceneObject : SceneEntity
    {
        public SceneObject(Model model)
        {
            Model = model;
        }

        public Model Model { get; private set; }
        public UpdateType UpdateType { get; set; }
    }
}
