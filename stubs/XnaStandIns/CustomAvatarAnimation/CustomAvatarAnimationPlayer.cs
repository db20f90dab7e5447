// Stand-in for the CustomAvatarAnimationPlayer of XNA's custom avatar animation sample: plays a keyframed
// avatar animation. Each bone's transform is worked out from its keyframes around the current position,
// blended between the one before and the one after.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace CustomAvatarAnimation
{
    /// <summary>
    /// XNA's IAvatarAnimation also has an Expression property giving the face at the current
    /// position, and the sample's player fills it in as the clip plays; this stub has no such
    /// property, and nothing here steps through ExpressionKeyframes.
    /// </summary>
    public class CustomAvatarAnimationPlayer : IAvatarAnimation
    {
        readonly List<Keyframe>[] boneKeyframes = new List<Keyframe>[AvatarRenderer.BoneCount];
        readonly Matrix[] transforms = new Matrix[AvatarRenderer.BoneCount];
        TimeSpan position;

        public CustomAvatarAnimationPlayer(string name, TimeSpan length, IList<Keyframe> keyframes, IList<ExpressionKeyframe> expressionKeyframes)
        {
            Name = name;
            Length = length;
            ExpressionKeyframes = expressionKeyframes;
            foreach (Keyframe keyframe in keyframes)
            {
                if (boneKeyframes[keyframe.Bone] == null)
                    boneKeyframes[keyframe.Bone] = new List<Keyframe>();
                boneKeyframes[keyframe.Bone].Add(keyframe);
            }
            foreach (List<Keyframe> list in boneKeyframes)
                if (list != null)
                    list.Sort((a, b) => a.Time.CompareTo(b.Time));
            BoneTransforms = Array.AsReadOnly(transforms);
            CurrentPosition = TimeSpan.Zero;
        }

        public string Name { get; private set; }
        public TimeSpan Length { get; private set; }
        /// <summary>Kept with the clip; the renderer stand-in draws no face.</summary>
        public IList<ExpressionKeyframe> ExpressionKeyframes { get; private set; }
        public IList<Matrix> BoneTransforms { get; private set; }

        public TimeSpan CurrentPosition
        {
            get { return position; }
            set
            {
                position = value;
                Pose();
            }
        }

        /// <summary>Moves on by the elapsed time; past the end it wraps when looping, else stops at Length.</summary>
        public void Update(TimeSpan elapsedAnimationTime, bool loop)
        {
            TimeSpan time = position + elapsedAnimationTime;
            if (time >= Length)
                time = loop && Length > TimeSpan.Zero ? TimeSpan.FromTicks(time.Ticks % Length.Ticks) : Length;
            CurrentPosition = time;
        }

        void Pose()
        {
            for (int bone = 0; bone < transforms.Length; bone++)
            {
                List<Keyframe> keys = boneKeyframes[bone];
                if (keys == null)
                {
                    transforms[bone] = Matrix.Identity;
                    continue;
                }
                int i = 0;
                while (i + 1 < keys.Count && keys[i + 1].Time <= position)
                    i++;
                if (i + 1 == keys.Count || position <= keys[i].Time)
                {
                    transforms[bone] = keys[i].Transform;
                    continue;
                }
                float amount = (float)((position - keys[i].Time).Ticks / (double)(keys[i + 1].Time - keys[i].Time).Ticks);
                transforms[bone] = Blend(keys[i].Transform, keys[i + 1].Transform, amount);
            }
        }

        static Matrix Blend(Matrix from, Matrix to, float amount)
        {
            Vector3 scaleFrom, scaleTo, moveFrom, moveTo;
            Quaternion turnFrom, turnTo;
            from.Decompose(out scaleFrom, out turnFrom, out moveFrom);
            to.Decompose(out scaleTo, out turnTo, out moveTo);
            return Matrix.CreateScale(Vector3.Lerp(scaleFrom, scaleTo, amount))
                * Matrix.CreateFromQuaternion(Quaternion.Slerp(turnFrom, turnTo, amount))
                * Matrix.CreateTranslation(Vector3.Lerp(moveFrom, moveTo, amount));
        }
    }
}
