// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core LightingSystemPreferences (quality settings).
// The game only declares a field of this type.
namespace SynapseGaming.LightingSystem.Core
{
    public class LightingSystemPreferences
    {
    }
}
