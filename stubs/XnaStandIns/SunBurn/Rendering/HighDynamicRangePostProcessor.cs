// Stand-in for SunBurn's SynapseGaming.LightingSystem.Rendering HighDynamicRangePostProcessor (a bloom and
// tone-mapping pass). The game only declares a field of this type.
namespace SynapseGaming.LightingSystem.Rendering
{
    public class HighDynamicRangePostProcessor
    {
    }
}
