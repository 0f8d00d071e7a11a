/*
 * Reads a module version GUID straight from a managed PE image without loading it. IsValidImage
 * walks the file in order: DOS header, COFF header, optional header, section table, CLI header,
 * metadata root, then each stream header. The section headers stored in image let later steps jump
 * to RVAs. The #GUID heap is indexed by the GUID column of the first Module row, which is read
 * from the tables stream. The static entry points turn a failed check or any exception into
 * Guid.Empty.
 */
using System;
using System.IO;
using System.Reflection;
using Welvivo;

internal sealed class MetadataReader : BinaryStreamReader
{
	public static Guid GetModuleVersionId(Assembly assembly)
	{
		return assembly.ManifestModule.ModuleVersionId;
	}
		
	/// <summary>
	/// Reads the magic from the stream's current position, so the stream must sit at the image
	/// start. The reader is not disposed, so the caller's stream stays open.
	/// </summary>
	public static Guid ReadModuleVersionId(Stream fileStream)
	{
		var result = Guid.Empty;
		
		try
		{
			var reader = new MetadataReader(fileStream);

			if (reader.IsValidImage())
			{
				result = reader.ModuleVersionGuid;
			}
		}
		catch (Exception)
		{
			// Ignore parsing failures
		}
		
		return result;
	}

	public static Guid ReadModuleVersionIdFromFile(string fileName)
	{
		var result = Guid.Empty;
		
		try
		{
			// FileShare.ReadWrite allows opening a file that another process still has open for
			// writing.
			using (var file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				return ReadModuleVersionId(file);
			}
		}
		catch (Exception)
		{
			// Ignore parsing failures
		}
		
		return result;
	}
	
	
	readonly ImageFile image;

	// Assembly
	public Guid ModuleVersionGuid;
	public uint TimeDateStamp;

	// CLI header
	RvaRange cliHeader;
	RvaRange cliMetaData;

	// Metadata
	uint tableStreamOffset;

	MetadataReader(Stream stream) : base(stream)
	{
		image = new ImageFile();
		image.stream = stream;
	}

	void GotoRVA(RvaRange rva)
	{
		BaseStream.Position = image.RvaToFileOffset(rva.Rva);
	}


	public bool IsValidImage()
	{
		UInt16 magic;
		UInt32 peSig;

		// Find PE header
		if (BaseStream.Length < 128)
		{
			return false;
		}

		magic = ReadUInt16();
		if (magic != 0x5A4D)
		{
			return false;
		}

		// Moves from offset 2 to offset 60, where the DOS header stores the file offset of the PE
		// signature.
		Advance(58);
		MoveTo(ReadUInt32());

		peSig = ReadUInt32();
		if (peSig != 0x4550)
		{
			return false;
		}

		image.machine = ReadMachine();
		ushort sections = ReadUInt16();
		image.timeDateStamp = ReadUInt32();
		TimeDateStamp = image.timeDateStamp;
		// Skips the symbol table pointer, the symbol count and the optional header size, then
		// reads and drops the characteristics.
		Advance(10);
		ReadUInt16();

		ushort subsystem, dllCharacteristics;
		ReadOptionalHeader(out subsystem, out dllCharacteristics);
		ReadSectionHeaders(sections);
		ReadCliHeader();
		ReadMetadata();

		return true;
	}

	ushort ReadMachine()
	{
		return ReadUInt16();
	}

	void ReadOptionalHeader(out ushort subsystem, out ushort dllCharacteristics)
	{
		// 0x20B marks PE32+, whose header has wider fields before the data directories.
		bool isPe32Plus = ReadUInt16() == 0x20B;

		// Moves from offset 2 to Subsystem at offset 68 of the optional header.
		Advance(66);
		subsystem = ReadUInt16();
		dllCharacteristics = ReadUInt16();
		// From offset 72, skipping 72 or 88 bytes reaches 144 or 160, which is the debug entry
		// (the seventh directory) for PE32 or PE32+.
		Advance(isPe32Plus ? 88 : 72);

		image.debugDirectory = ReadLocation();
		// Skips seven 8-byte entries to reach directory 14, the CLI header.
		Advance(56);
		cliHeader = ReadLocation();

		if (cliHeader.IsEmpty)
		{
			throw new BadImageFormatException();
		}

		Advance(8);
	}

	string ReadAlignedString(int length)
	{
		int count = 0;
		var chars = new char[length];

		while (count < length)
		{
			byte current = ReadByte();
			if (current == 0)
			{
				break;
			}

			chars[count++] = (char)current;
		}

		// Pads to 4 bytes including the terminator. For "#~", count is 2 and 3 bytes are read, so
		// 4 & ~3 gives 4 and it advances 1. For "#GUID", 6 bytes are read, 9 & ~3 gives 8 and it
		// advances 2.
		Advance(-1 + ((count + 4) & ~3) - count);
		return new string(chars, 0, count);
	}

	string ReadFixedString(int length)
	{
		var chars = new char[length];
		byte[] bytes = ReadBytes(length);
		int count = 0;

		while (count < length)
		{
			byte current = bytes[count];
			if (current == 0)
			{
				break;
			}

			chars[count++] = (char)current;
		}

		return new string(chars, 0, count);
	}

	void ReadSectionHeaders(ushort count)
	{
		var headers = new SectionHeader[count];

		for (int i = 0; i < count; i++)
		{
			var section = new SectionHeader();
			// Each section header is 40 bytes: 8 for the name, 4 skipped, three 4-byte fields
			// read, and 16 skipped.
			section.Name = ReadFixedString(8);
			Advance(4);
			section.VirtualAddress = ReadUInt32();
			section.SizeOfRawData = ReadUInt32();
			section.PointerToRawData = ReadUInt32();
			Advance(16);

			headers[i] = section;
		}

		image.sectionHeaders = headers;
	}

	void ReadCliHeader()
	{
		GotoRVA(cliHeader);
		// Skips the header size and the runtime version.
		Advance(8);
		cliMetaData = ReadLocation();
		ReadUInt32();
		image.entryPointToken = ReadUInt32();
		image.resourceDirectory = ReadLocation();
		image.strongNameSignature = ReadLocation();
	}

	void ReadMetadata()
	{
		GotoRVA(cliMetaData);

		if (ReadUInt32() != 0x424A5342)
		{
			throw new BadImageFormatException();
		}

		Advance(8);
		image.metadataVersion = ReadFixedString(ReadInt32());
		Advance(2);
		ushort streams = ReadUInt16();

		SectionHeader section = image.FindSectionHeader(cliMetaData.Rva);
		if (section == null)
		{
			throw new BadImageFormatException();
		}

		image.metadataSection = section;

		for (int i = 0; i < streams; i++)
		{
			ReadStreamHeader(section);
		}
	}

	void ReadStreamHeader(SectionHeader section)
	{
		// The stream offset is relative to the metadata root. This makes it relative to the
		// section's raw data, and PointerToRawData is added when reading.
		uint offset = cliMetaData.Rva - section.VirtualAddress + ReadUInt32();
		uint size = ReadUInt32();
		string streamName = ReadAlignedString(16);

		switch (streamName.Length)
		{
			case 2:
				if (streamName == "#-" || streamName == "#~")
				{
					ReadMetadataStreamContent(offset, size);
					tableStreamOffset = offset;
				}
				break;
			case 5:
				if (streamName == "#GUID")
				{
					byte[] guidBlob = ReadMetadataStreamContent(offset, size);

					if (guidBlob.Length >= 16)
					{
						// Reads the tables stream at tableStreamOffset, which is set when a #~ or
						// #- header is handled.
						uint index = ReadModuleGuidIndex();
						var guid = new byte[16];
						// GUID heap indexes are 1-based, so index 1 selects bytes 0 to 15.
						Buffer.BlockCopy(guidBlob, ((int)index - 1) * 16, guid, 0, 16);
						this.ModuleVersionGuid = new Guid(guid);
					}
				}
				break;
		}
	}

	uint ReadModuleGuidIndex()
	{
		long position = BaseStream.Position;

		// Skips 4 reserved bytes and the two version bytes of the tables stream header.
		MoveTo(tableStreamOffset + image.metadataSection.PointerToRawData);
		Advance(6);

		byte heapSizes = ReadByte();

		Advance(1);

		long presentTables = ReadInt64();

		ReadInt64(); //sorted bitvector

		// Skips one 4-byte row count for each table whose bit is set.
		for (int i = 0; i < 58; i++)
		{
			if ((presentTables & (1L << i)) != 0L)
			{
				ReadUInt32();
			}
		}

		// Reads the Module row: a 2-byte generation, then a string index of 2 or 4 bytes (heap
		// size bit 0), then the GUID index (bit 1).
		Advance(2);
		Advance((heapSizes & 1) != 0 ? 4 : 2);

		uint index = (heapSizes & 2) != 0 ? ReadUInt32() : ReadUInt16();

		// The caller is partway through the stream headers, so the position is restored.
		BaseStream.Position = position;
		return index;
	}

	byte[] ReadMetadataStreamContent(uint startOffset, uint length)
	{
		long offset = BaseStream.Position;
		MoveTo(startOffset + image.metadataSection.PointerToRawData);
		byte[] result = ReadBytes((int)length);
		BaseStream.Position = offset;

		return result;
	}
}
