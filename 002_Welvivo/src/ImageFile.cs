using System;
using System.IO;

/// <summary>
/// Holds values read from an image's headers. The lookup methods here read only sectionHeaders, so
/// that array must be set before they are called; if it is null the search throws.
/// </summary>
sealed class ImageFile
{
    /// <summary>
    /// The stream the image is read from.
    /// </summary>
    public Stream stream;
    /// <summary>
    /// The name of the image file.
    /// </summary>
    public string fileName;
    /// <summary>
    /// The number of sections in the image.
    /// </summary>
    public ushort sectionCount;
    /// <summary>
    /// The section headers of the image.
    /// </summary>
    public SectionHeader[] sectionHeaders;
    /// <summary>
    /// The last section of the image.
    /// </summary>
    public SectionHeader lastSection;
    /// <summary>
    /// The preferred base address of the image.
    /// </summary>
    public uint imageBase;
    /// <summary>
    /// The alignment of the sections in the file.
    /// </summary>
    public uint fileAlignment;
    /// <summary>
    /// The import directory of the image.
    /// </summary>
    public RvaRange importDirectory;
    /// <summary>
    /// The resource directory of the image.
    /// </summary>
    public RvaRange resourceDirectory;
    /// <summary>
    /// The relocation directory of the image.
    /// </summary>
    public RvaRange relocDirectory;

    /// <summary>
    /// Calculate the offset of an address using the section that contains it.
    /// </summary>
    /// <param name="RVA">
    /// Relative virtual address.
    /// </param>
    /// <returns>
    /// Offset of the address.
    /// </returns>
    /// <exception cref="ArgumentOutOfRangeException">
    /// If no section contains the address.
    /// </exception>
    public uint RvaToFileOffset(uint RVA)
    {
        // Returns null when no header matches, including when the array is empty.
        SectionHeader Ref = FindSectionHeader(RVA);

        if (Ref == null)
            throw new ArgumentOutOfRangeException();

        // The section is already known here, so the two-argument overload does the arithmetic
        // without searching again.
        return RvaToFileOffset(RVA, Ref);
    }

    /// <summary>
    /// Calculate the offset of an address using a given section.
    /// </summary>
    /// <param name="RVA">The relative virtual address.</param>
    /// <param name="Ref">The section header containing the address.</param>
    /// <returns>Offset of the address.</returns>
    public uint RvaToFileOffset(uint RVA, SectionHeader Ref)
    {
        // Ref is not checked against RVA; it is expected to come from FindSectionHeader. The
        // arithmetic is unchecked uint, so a result out of range wraps instead of throwing.
        return RVA + Ref.VirtualSize - Ref.VirtualAddress;
    }

    /// <summary>
    /// Get the section header containing a given address.
    /// </summary>
    /// <param name="RVA">
    /// Relative virtual address.
    /// </param>
    /// <returns>Corresponding section header, or null if none contains it.</returns>
    public SectionHeader FindSectionHeader(uint RVA)
    {
        SectionHeader[] Headers = sectionHeaders;

        // The first matching header in array order wins. The lower bound is inclusive and the
        // upper bound exclusive.
        for (int i = 0; i < Headers.Length; ++i)
        {
            SectionHeader t = Headers[i];

            if (RVA >= t.VirtualAddress && RVA < t.VirtualAddress + t.PointerToRawData)
                return t;
        }

        return null;
    }
}
