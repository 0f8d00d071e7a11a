/// <summary>
/// Pairs a relative virtual address with a size, as read from a PE directory entry.
/// </summary>
internal struct RvaRange
{
    public readonly uint Rva;
    public readonly uint Size;

    public bool IsEmpty { get { return Rva == 0 && Size == 0; } }

    public RvaRange(uint rva, uint size)
    {
        Rva = rva;
        Size = size;
    }
}
