// Stand-in for SunBurn's SynapseGaming.LightingSystem.Editor LightingSystemEditor (the in-game scene
// editor). The game only declares a field of this type.
namespace SynapseGaming.LightingSystem.Editor
{
    public class LightingSystemEditor
    {
    }
}
