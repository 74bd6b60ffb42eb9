/*
 * Checks each CString length form: one byte; 0xFF followed by 16 bits; 0xFF 0xFFFF followed by 32
 * bits; and the 0xFF 0xFFFE 0xFF marker before UTF-16 text, where a count of 2 reads four bytes.
 * Only the counted characters are taken.
 */
using System.IO;
using ArchiveSerialization;
using Xunit;

namespace TorvaNor.Tests
{
    public class MFCStringReaderTests
    {
        [Theory]
        [InlineData(new byte[] { 2, 0x41, 0x42, 0x43 }, "AB")]
        [InlineData(new byte[] { 0xFF, 3, 0, 0x41, 0x42, 0x43 }, "ABC")]
        [InlineData(new byte[] { 0xFF, 0xFF, 0xFF, 1, 0, 0, 0, 0x5A }, "Z")]
        [InlineData(new byte[] { 0xFF, 0xFE, 0xFF, 2, 0x41, 0, 0x14, 0x04 }, "A\u0414")]
        [InlineData(new byte[] { 0xFF, 0xFE, 0xFF, 0xFF, 0xFE, 0xFF, 0x41 }, "")]
        public void ReadCString_ReadsEachLengthForm(byte[] data, string expected)
        {
            Assert.Equal(expected, MFCStringReader.ReadCString(new BinaryReader(new MemoryStream(data))));
        }
    }
}
