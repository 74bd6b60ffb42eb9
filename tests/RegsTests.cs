/*
 * Checks that WriteToStream writes each word high byte first, which is the order MfcArchive reads
 * register maps back in.
 */
using System.IO;
using Xunit;

namespace TorvaNor.Tests
{
    public class RegsTests
    {
        [Fact]
        public void WriteToStream_WritesEachRegisterHighByteFirst()
        {
            var stream = new MemoryStream();
            Regs.WriteToStream(new ushort[] { 0x1234, 0xABCD }, stream);
            Assert.Equal(new byte[] { 0x12, 0x34, 0xAB, 0xCD }, stream.ToArray());
        }
    }
}
