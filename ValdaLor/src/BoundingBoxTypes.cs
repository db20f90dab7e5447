namespace ValdaLor
{
    /// <summary>
    /// How a GameObject's bounding box is made from its model.
    /// </summary>
    public enum BoundingBoxTypes
    {
        Simple,
        Box,
        Sphere,
        SphereBox,
        BoundingSphere,
        MeshBased,
        Accurate,
        OrientedBoundingBox
    }
}
