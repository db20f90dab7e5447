// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices IAvatarAnimation (an animation that poses
// the bones of an Xbox avatar).
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.GamerServices
{
    public interface IAvatarAnimation
    {
        /// <summary>One transform per avatar bone, relative to the bind pose.</summary>
        IList<Matrix> BoneTransforms { get; }
        TimeSpan CurrentPosition { get; set; }
        TimeSpan Length { get; }
        void Update(TimeSpan elapsedAnimationTime, bool loop);
    }
}
