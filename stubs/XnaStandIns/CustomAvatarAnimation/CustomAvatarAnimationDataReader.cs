// Stand-in for the content reader of XNA's custom avatar animation sample: reads CustomAvatarAnimationData.
//
// .xnb reader name: "CustomAvatarAnimation.CustomAvatarAnimationDataReader, XnaStandIns", version 0.
// Object layout (little-endian, BinaryWriter forms):
//   string name; int64 lengthTicks;
//   int32 keyframeCount;  per keyframe:  int32 bone (0..70); int64 timeTicks; 16 × float32 transform (M11..M44, row by row)
//   int32 expressionCount; per keyframe: int64 timeTicks; int32 expression
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;

namespace CustomAvatarAnimation
{
    public class CustomAvatarAnimationDataReader : ContentTypeReader<CustomAvatarAnimationData>
    {
        protected override CustomAvatarAnimationData Read(ContentReader input, CustomAvatarAnimationData existingInstance)
        {
            string name = input.ReadString();
            TimeSpan length = TimeSpan.FromTicks(input.ReadInt64());
            int count = input.ReadInt32();
            List<Keyframe> keyframes = new List<Keyframe>(count);
            for (int i = 0; i < count; i++)
                keyframes.Add(new Keyframe(input.ReadInt32(), TimeSpan.FromTicks(input.ReadInt64()), input.ReadMatrix()));
            count = input.ReadInt32();
            List<ExpressionKeyframe> expressions = new List<ExpressionKeyframe>(count);
            for (int i = 0; i < count; i++)
                expressions.Add(new ExpressionKeyframe(TimeSpan.FromTicks(input.ReadInt64()), input.ReadInt32()));
            return new CustomAvatarAnimationData(name, length, keyframes, expressions);
        }
    }
}
