// Stand-in for SunBurn's content reader of SceneEnvironment.
//
// .xnb reader name: "SynapseGaming.LightingSystem.Core.SceneEnvironmentReader, XnaStandIns", version 0.
// Object layout (little-endian, BinaryWriter forms):
//   bool fogEnabled; float32 fogStartDistance; float32 fogEndDistance; 3 × float32 fogColor (r, g, b in 0..1)
using Microsoft.Xna.Framework.Content;

namespace SynapseGaming.LightingSystem.Core
{
    public class SceneEnvironmentReader : ContentTypeReader<SceneEnvironment>
    {
        protected override SceneEnvironment Read(ContentReader input, SceneEnvironment existingInstance)
        {
            SceneEnvironment environment = existingInstance ?? new SceneEnvironment();
            environment.FogEnabled = input.ReadBoolean();
            environment.FogStartDistance = input.ReadSingle();
            environment.FogEndDistance = input.ReadSingle();
            environment.FogColor = input.ReadVector3();
            return environment;
        }
    }
}
