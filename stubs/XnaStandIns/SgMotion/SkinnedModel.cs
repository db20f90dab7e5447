// Stand-in for SgMotion's SkinnedModel, an animated model loaded through Content: the model and its
// animation clips by name.
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace SgMotion
{
    public class SkinnedModel
    {
        public SkinnedModel(Model model, IDictionary<string, AnimationClip> animationClips)
        {
            Model = model;
            AnimationClips = animationClips;
        }

        public Model Model { get; private set; }
        public IDictionary<string, AnimationClip> AnimationClips { get; private set; }
    }
}
