// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core ObjectVisibility (whether a scene object is
// drawn). The game names each of the two meanings in several ways; the names of one meaning share one
// value, so what is set under one name is read under another.
namespace SynapseGaming.LightingSystem.Core
{
    public enum ObjectVisibility
    {
        None = 0,
        Disabled = None,
        Hidden = None,
        Invisible = None,

        Rendered = 1,
        RenderedAndCastShadows = Rendered,
        RenderedAndCastsShadow = Rendered,
        RenderedAndCastsShadows = Rendered,
        RenderedOnly = Rendered,
        RenderedShadowed = Rendered,
        All = Rendered,
        Full = Rendered,
        Main = Rendered,
        Visible = Rendered,
        EffectOpaque = Rendered,
        PixelLightingOnly = Rendered,
        PixelAndLightMapShadow = Rendered
    }
}
