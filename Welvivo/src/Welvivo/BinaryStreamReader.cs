/*
 * Adds to BinaryReader the seeking helpers that the header parser uses. Advance moves relative to
 * the current position, and MoveTo moves to an absolute offset. Position and Length are cast to
 * int, so offsets above int.MaxValue do not fit.
 */
using System.IO;

namespace Welvivo
{
    public class BinaryStreamReader : BinaryReader
    {
        public int Position
        {
            get
            {
                return (int)BaseStream.Position;
            }
            set
            {
                BaseStream.Position = value;
            }
        }

        public int Length
        {
            get
            {
                return (int)BaseStream.Length;
            }
        }

        public BinaryStreamReader(Stream stream) : base(stream) { }

        public void Advance(int bytes)
        {
            BaseStream.Seek(bytes, SeekOrigin.Current);
        }

        public void MoveTo(uint position)
        {
            BaseStream.Seek(position, SeekOrigin.Begin);
        }

        /// <summary>
        /// Rounds the position up to a multiple of align, which must be a power of two. For
        /// position 5 and Align(4), align becomes 3, (5 + 3) &amp; ~3 gives 8, and it advances 3.
        /// </summary>
        public void Align(int align)
        {
            align--;
            int position = Position;
            Advance(((position + align) & ~align) - position);
        }

        internal RvaRange ReadLocation()
        {
            // Reads the RVA first and then the size, matching the layout of a data directory
            // entry.
            return new RvaRange(ReadUInt32(), ReadUInt32());
        }
    }
}
