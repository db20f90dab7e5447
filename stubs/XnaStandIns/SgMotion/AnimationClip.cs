// Stand-in for SgMotion's AnimationClip and its keyframes: a named animation of a model's bones. A bone's
// transform at a given time is blended between its keyframes before and after that time.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SgMotion
{
    public class AnimationClip
    {
        readonly Dictionary<int, List<AnimationKeyframe>> boneKeyframes = new Dictionary<int, List<AnimationKeyframe>>();

        public AnimationClip(string name, TimeSpan duration, IList<AnimationKeyframe> keyframes)
        {
            Name = name;
            Duration = duration;
            foreach (AnimationKeyframe keyframe in keyframes)
            {
                List<AnimationKeyframe> list;
                if (!boneKeyframes.TryGetValue(keyframe.Bone, out list))
                    boneKeyframes.Add(keyframe.Bone, list = new List<AnimationKeyframe>());
                list.Add(keyframe);
            }
            foreach (List<AnimationKeyframe> list in boneKeyframes.Values)
                list.Sort((a, b) => a.Time.CompareTo(b.Time));
        }

        public string Name { get; private set; }
        public TimeSpan Duration { get; private set; }

        /// <summary>The bone's transform at that time; false when the clip does not move the bone.</summary>
        public bool TryGetBoneTransform(int bone, TimeSpan time, out Matrix transform)
        {
            List<AnimationKeyframe> keys;
            if (!boneKeyframes.TryGetValue(bone, out keys))
            {
                transform = Matrix.Identity;
                return false;
            }
            int i = 0;
            while (i + 1 < keys.Count && keys[i + 1].Time <= time)
                i++;
            if (i + 1 == keys.Count || time <= keys[i].Time)
            {
                transform = keys[i].Transform;
                return true;
            }
            float amount = (float)((time - keys[i].Time).Ticks / (double)(keys[i + 1].Time - keys[i].Time).Ticks);
            Vector3 scaleFrom, scaleTo, moveFrom, moveTo;
            Quaternion turnFrom, turnTo;
            keys[i].Transform.Decompose(out scaleFrom, out turnFrom, out moveFrom);
            keys[i + 1].Transform.Decompose(out scaleTo, out turnTo, out moveTo);
            transform = Matrix.CreateScale(Vector3.Lerp(scaleFrom, scaleTo, amount))
                * Matrix.CreateFromQuaternion(Quaternion.Slerp(turnFrom, turnTo, amount))
                * Matrix.CreateTranslation(Vector3.Lerp(moveFrom, moveTo, amount));
            return true;
        }
    }

    public class AnimationKeyframe
    {
        public AnimationKeyframe(int bone, TimeSpan time, Matrix transform)
        {
            Bone = bone;
            Time = time;
            Transform = transform;
        }

        /// <summary>Index of the bone in the model's Bones.</summary>
        public int Bone { get; private set; }
        public TimeSpan Time { get; private set; }
        /// <summary>The bone's transform relative to its parent.</summary>
        public Matrix Transform { get; private set; }
    }
}
