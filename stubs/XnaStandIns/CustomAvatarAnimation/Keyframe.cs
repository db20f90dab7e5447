// Stand-in for the keyframe types of XNA's custom avatar animation sample: a bone's transform from a
// given time (Keyframe), and the face shown from a given time (ExpressionKeyframe).
using System;
using Microsoft.Xna.Framework;

namespace CustomAvatarAnimation
{
    public class Keyframe
    {
        public Keyframe(int bone, TimeSpan time, Matrix transform)
        {
            Bone = bone;
            Time = time;
            Transform = transform;
        }

        public int Bone { get; private set; }
        public TimeSpan Time { get; private set; }
        /// <summary>The bone's transform relative to its bind pose.</summary>
        public Matrix Transform { get; private set; }
    }

    public class ExpressionKeyframe
    {
        public ExpressionKeyframe(TimeSpan time, int expression)
        {
            Time = time;
            Expression = expression;
        }

        public TimeSpan Time { get; private set; }
        /// <summary>Number of the face shown from Time on.</summary>
        public int Expression { get; private set; }
    }
}
