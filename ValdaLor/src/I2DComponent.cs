namespace ValdaLor
{
    /// <summary>
    /// Marks a component that draws in 2D.
    /// </summary>
    public interface I2DComponent
    {
    }
}
