using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// One part of a layout: the box of the part (spawn area, walkable space) and its index.
    /// A struct, so the arrays of parts are usable as soon as they are made.
    /// </summary>
    public struct LayoutPartInfo
    {
        public BoundingBox LOBBox;
        public int Index;
    }
}
