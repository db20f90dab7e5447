// Stand-in for SgMotion's AnimationController: plays one clip of a skinned model at a time, looping, and
// works out each bone's transform relative to its parent. Bones the clip does not move keep the model's own.
using System;
using Microsoft.Xna.Framework;

namespace SgMotion
{
    public class AnimationController
    {
        readonly Matrix[] restPose;

        public AnimationController(SkinnedModel skinnedModel)
        {
            restPose = new Matrix[skinnedModel.Model.Bones.Count];
            skinnedModel.Model.CopyBoneTransformsTo(restPose);
            LocalBoneTransforms = (Matrix[])restPose.Clone();
        }

        public AnimationClip AnimationClip { get; private set; }
        public TimeSpan Time { get; private set; }
        public Matrix[] LocalBoneTransforms { get; private set; }

        /// <summary>Starts the clip from its beginning.</summary>
        public void StartClip(AnimationClip clip)
        {
            AnimationClip = clip;
            Time = TimeSpan.Zero;
            Pose();
        }

        public void Update(TimeSpan elapsedTime)
        {
            if (AnimationClip == null)
                return;
            Time += elapsedTime;
            if (Time >= AnimationClip.Duration)
                Time = AnimationClip.Duration > TimeSpan.Zero ? TimeSpan.FromTicks(Time.Ticks % AnimationClip.Duration.Ticks) : TimeSpan.Zero;
            Pose();
        }

        void Pose()
        {
            for (int bone = 0; bone < restPose.Length; bone++)
            {
                Matrix transform;
                LocalBoneTransforms[bone] = AnimationClip.TryGetBoneTransform(bone, Time, out transform) ? transform : restPose[bone];
            }
        }
    }
}
