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
    /// The version string of the metadata, for example "v4.0.30319".
    /// </summary>
    public string metadataVersion;
    /// <summary>
    /// The target machine of the image, from the file header.
    /// </summary>
    public ushort machine;
    /// <summary>
    /// The section headers of the image.
    /// </summary>
    public SectionHeader[] sectionHeaders;
    /// <summary>
    /// The section that holds the metadata.
    /// </summary>
    public SectionHeader metadataSection;
    /// <summary>
    /// The entry point token, from the CLI header.
    /// </summary>
    public uint entryPointToken;
    /// <summary>
    /// The time stamp of the image, from the file header.
    /// </summary>
    public uint timeDateStamp;
    /// <summary>
    /// The debug directory of the image.
    /// </summary>
    public RvaRange debugDirectory;
    /// <summary>
    /// The managed resources, from the CLI header.
    /// </summary>
    public RvaRange resourceDirectory;
    /// <summary>
    /// The strong name signature, from the CLI header.
    /// </summary>
    public RvaRange strongNameSignature;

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
        SectionHeader section = FindSectionHeader(RVA);

        if (section == null)
            throw new ArgumentOutOfRangeException();

        // The section is already known here, so the two-argument overload does the arithmetic
        // without searching again.
        return RvaToFileOffset(RVA, section);
    }

    /// <summary>
    /// Calculate the offset of an address using a given section.
    /// </summary>
    /// <param name="RVA">The relative virtual address.</param>
    /// <param name="section">The section header containing the address.</param>
    /// <returns>Offset of the address.</returns>
    public uint RvaToFileOffset(uint RVA, SectionHeader section)
    {
        // The section is not checked against RVA; it is expected to come from FindSectionHeader.
        // The arithmetic is unchecked uint, so a result out of range wraps instead of throwing.
        return RVA + section.PointerToRawData - section.VirtualAddress;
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
        SectionHeader[] headers = sectionHeaders;

        // The first matching header in array order wins. The lower bound is inclusive and the
        // upper bound exclusive.
        for (int i = 0; i < headers.Length; ++i)
        {
            SectionHeader t = headers[i];

            if (RVA >= t.VirtualAddress && RVA < t.VirtualAddress + t.SizeOfRawData)
                return t;
        }

        return null;
    }
}
