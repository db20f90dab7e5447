// Stand-in for SunBurn's content reader of Scene (a light rig).
//
// .xnb reader name: "SynapseGaming.LightingSystem.Rendering.SceneReader, XnaStandIns", version 0.
// Object layout (little-endian, BinaryWriter forms; a colour is 3 × float32 r, g, b in 0..1):
//   int32 ambientCount; per ambient light: string name; colour diffuse; float32 intensity
//   int32 spotCount;    per spot light:    string name; colour diffuse; float32 intensity; bool enabled;
//                                          3 × float32 position; 3 × float32 direction; float32 radius; float32 angle (degrees)
using Microsoft.Xna.Framework.Content;
using SynapseGaming.LightingSystem.Lights;

namespace SynapseGaming.LightingSystem.Rendering
{
    public class SceneReader : ContentTypeReader<Scene>
    {
        protected override Scene Read(ContentReader input, Scene existingInstance)
        {
            Scene scene = new Scene();
            int count = input.ReadInt32();
            for (int i = 0; i < count; i++)
                scene.AmbientLights.Add(new AmbientLight { Name = input.ReadString(), DiffuseColor = input.ReadVector3(), Intensity = input.ReadSingle() });
            count = input.ReadInt32();
            for (int i = 0; i < count; i++)
                scene.SpotLights.Add(new SpotLight
                {
                    Name = input.ReadString(),
                    DiffuseColor = input.ReadVector3(),
                    Intensity = input.ReadSingle(),
                    Enabled = input.ReadBoolean(),
                    Position = input.ReadVector3(),
                    Direction = input.ReadVector3(),
                    Radius = input.ReadSingle(),
                    Angle = input.ReadSingle()
                });
            return scene;
        }
    }
}
