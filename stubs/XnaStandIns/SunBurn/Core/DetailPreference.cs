// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core DetailPreference (quality asked of a frame buffer).
namespace SynapseGaming.LightingSystem.Core
{
    public enum DetailPreference
    {
        Full,
        High
    }
}
