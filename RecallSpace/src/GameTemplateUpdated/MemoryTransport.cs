namespace GameTemplateUpdated
{
    /// <summary>
    /// Portal to another layout; MemoryTunnelNumber is the layout it leads to.
    /// </summary>
    public class MemoryTransport : SunburnObject
    {
        public int MemoryTunnelNumber;
    }
}
