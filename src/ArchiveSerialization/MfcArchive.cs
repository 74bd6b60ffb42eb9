namespace ArchiveSerialization
{
    using System.IO;

    /// <summary>
    /// Reads what MFC's CArchive wrote: numbers little-endian, strings as CStrings.
    /// </summary>
    public class MfcArchive : Archive
    {
        private readonly BinaryReader reader;

        public MfcArchive(Stream stream, ArchiveOp op) : base(stream, op)
        {
            // A stream opened only for writing can't be read, so a storing archive has no reader.
            if (!IsStoring())
            {
                reader = new BinaryReader(this.stream);
            }
        }

        public void Read(out uint value)
        {
            value = reader.ReadUInt32();
        }

        public void Read(out int value)
        {
            value = reader.ReadInt32();
        }

        public void Read(out short value)
        {
            value = reader.ReadInt16();
        }

        public void Read(out ushort value)
        {
            value = reader.ReadUInt16();
        }

        public void Read(out long value)
        {
            value = reader.ReadInt64();
        }

        /// <summary>
        /// MFC stores a BOOL read this way as one byte.
        /// </summary>
        public void Read(out bool value)
        {
            value = reader.ReadBoolean();
        }

        public void Read(out string value)
        {
            value = MFCStringReader.ReadCString(reader);
        }

        public void Read(out byte[] value, int count)
        {
            value = reader.ReadBytes(count);
        }

        /// <summary>
        /// Reads count words. Register maps are kept high byte first, the Modbus RTU order in
        /// which Regs.WriteToStream writes them; otherwise a word is little-endian.
        /// </summary>
        public void Read(out ushort[] value, int count, bool highByteFirst)
        {
            value = new ushort[count];
            for (int i = 0; i < count; i++)
            {
                value[i] = highByteFirst ? (ushort)((reader.ReadByte() << 8) | reader.ReadByte()) : reader.ReadUInt16();
            }
        }
    }
}
