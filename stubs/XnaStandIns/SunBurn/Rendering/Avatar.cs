// Stand-in for SunBurn's SynapseGaming.LightingSystem.Rendering Avatar: an Xbox avatar placed in the scene,
// posed by the animation applied to it. The avatar renderer stand-in draws no avatar.
using Microsoft.Xna.Framework.GamerServices;
using SynapseGaming.LightingSystem.Core;

namespace SynapseGaming.LightingSystem.Rendering
{
    public class Avatar : SceneEntity
    {
        public Avatar(AvatarRenderer renderer, AvatarDescription description)
        {
            Renderer = renderer;
            Description = description;
        }

        public AvatarRenderer Renderer { get; private set; }
        public AvatarDescription Description { get; private set; }
        /// <summary>The animation whose bone transforms pose the avatar.</summary>
        public IAvatarAnimation Animation { get; private set; }

        public void ApplyAnimation(IAvatarAnimation animation)
        {
            Animation = animation;
        }
    }
}
