// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core UpdateType (how often the renderer takes up an
// object's changes). The stand-in reads every object afresh each frame, so both kinds behave alike.
namespace SynapseGaming.LightingSystem.Core
{
    public enum UpdateType
    {
        Automatic,
        Dynamic
    }
}
