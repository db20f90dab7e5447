// Stand-in for the CustomAvatarAnimationData type of XNA's custom avatar animation sample: a named
// avatar animation clip (bone keyframes and facial-expression keyframes) loaded through Content.
using System;
using System.Collections.Generic;

namespace CustomAvatarAnimation
{
    public class CustomAvatarAnimationData
    {
        public CustomAvatarAnimationData(string name, TimeSpan length, List<Keyframe> keyframes, List<ExpressionKeyframe> expressionKeyframes)
        {
            Name = name;
            Length = length;
            Keyframes = keyframes;
            ExpressionKeyframes = expressionKeyframes;
        }

        public string Name { get; private set; }
        public TimeSpan Length { get; private set; }
        public List<Keyframe> Keyframes { get; private set; }
        public List<ExpressionKeyframe> ExpressionKeyframes { get; private set; }
    }
}
