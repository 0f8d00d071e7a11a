/// <summary>
/// Holds the section header fields needed to map addresses to file offsets.
/// </summary>
internal sealed class SectionHeader
{
    public string Name;
    public uint VirtualAddress;
    public uint SizeOfRawData;
    public uint PointerToRawData;

    public SectionHeader()
    {
    }
}
