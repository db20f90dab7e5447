// Stand-in for SgMotion's content reader of SkinnedModel.
//
// .xnb reader name: "SgMotion.SkinnedModelReader, XnaStandIns", version 0.
// Object layout (little-endian, BinaryWriter forms):
//   string model        external reference: asset name of the model's .xnb relative to this asset's folder
//                       (e.g. "cropmachine_mesh"), loaded through the same ContentManager
//   int32 clipCount;    per clip: string name; int64 durationTicks; int32 keyframeCount;
//                       per keyframe: int32 bone (index in Model.Bones); int64 timeTicks;
//                                     16 × float32 transform relative to the parent bone (M11..M44, row by row)
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SgMotion
{
    public class SkinnedModelReader : ContentTypeReader<SkinnedModel>
    {
        protected override SkinnedModel Read(ContentReader input, SkinnedModel existingInstance)
        {
            Model model = input.ReadExternalReference<Model>();
            int clipCount = input.ReadInt32();
            Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>(clipCount);
            for (int c = 0; c < clipCount; c++)
            {
                string name = input.ReadString();
                TimeSpan duration = TimeSpan.FromTicks(input.ReadInt64());
                int count = input.ReadInt32();
                List<AnimationKeyframe> keyframes = new List<AnimationKeyframe>(count);
                for (int i = 0; i < count; i++)
                    keyframes.Add(new AnimationKeyframe(input.ReadInt32(), TimeSpan.FromTicks(input.ReadInt64()), input.ReadMatrix()));
                clips.Add(name, new AnimationClip(name, duration, keyframes));
            }
            return new SkinnedModel(model, clips);
        }
    }
}
