/*
 * Tests for CNode_DataBackup.Serialize. Each test writes a backup's bytes by hand, in the order
 * Serialize reads them for a given version and module type, then loads them through Load and
 * checks the decoded fields. Numbers are written little-endian through BinaryWriter, strings in
 * the one-byte-length CString form, and register words high byte first through Regs.WriteToStream.
 * The last test checks that a storing archive is refused with NotImplementedException.
 */
using System;
using System.IO;
using System.Text;
using ArchiveSerialization;
using Xunit;

namespace TorvaNor.Tests
{
    public class CNode_DataBackupTests
    {
        // Loads the bytes that write puts down through MfcArchive, as the example does, and checks
        // that Serialize read all of them.
        private static CNode_DataBackup Load(short version, short moduleType, Action<BinaryWriter> write)
        {
            var stream = new MemoryStream();
            write(new BinaryWriter(stream));
            stream.Position = 0;
            var backup = new CNode_DataBackup { g_iCurBackupSerVer = version, g_cnModuleType = moduleType };
            backup.Serialize(new MfcArchive(stream, ArchiveOp.load));
            // Equal length and position show that Serialize consumed every byte written, so a test
            // fails if its hand-built layout has too many or too few fields.
            Assert.Equal(stream.Length, stream.Position);
            return backup;
        }

        private static void WriteCString(BinaryWriter writer, string value)
        {
            // A single length byte is the short CString form, which can only hold strings of fewer
            // than 255 characters, and ASCII gives one byte per character.
            writer.Write((byte)value.Length);
            writer.Write(Encoding.ASCII.GetBytes(value));
        }

        [Fact]
        public void Serialize_LoadsVersion9ProfinetBackup()
        {
            var regs = new ushort[] { 0x0102, 0xA0B0, 7 };
            var program = Encoding.ASCII.GetBytes("\u0001\u0002\u0003\u0004conveyor.bin\0xyz");
            var backup = Load(9, 0, w =>
            {
                w.Write(123456u);
                WriteCString(w, "127.0.0.5");
                WriteCString(w, "255.0.0.0");
                WriteCString(w, "127.0.0.1");
                // Five bytes follow the three strings, and only the first four are expected back
                // in dwIP.
                w.Write(new byte[] { 127, 0, 0, 5, 1 });
                w.Write((ushort)42);
                w.Write((short)regs.Length);
                w.Write((short)2);
                w.Write(new byte[] { 0xAA, 0xBB });
                w.Write((short)regs.Length);
                Regs.WriteToStream(regs, w.BaseStream);
                // Byte 3 is expected back as packetFlags, the next 1 as a true bLinkedTo_PC_switch
                // and the last 1 as numBuddies.
                w.Write(new byte[] { 3, 1, 1 });
                Regs.WriteToStream(new ushort[] { 5, 6 }, w.BaseStream);
                w.Write(program.Length);
                w.Write(program);
                w.Write((ushort)2);
                Regs.WriteToStream(new ushort[] { 0, 9 }, w.BaseStream);
                w.Write((ushort)5);
                w.Write((ushort)5);
                Regs.WriteToStream(new ushort[] { 1, 2, 3, 4, 0x2612 }, w.BaseStream);
                w.Write(1L);
                w.Write(-1L);
                w.Write(3L);
                WriteCString(w, "AI");
            });

            Assert.Equal(123456u, backup.dwSerNo);
            Assert.Equal(new[] { "127.0.0.5", "255.0.0.0", "127.0.0.1" }, new[] { backup.csIP, backup.csMask, backup.csGateway });
            Assert.Equal(new byte[] { 127, 0, 0, 5 }, backup.dwIP);
            Assert.Equal(42, backup.wRevNo);
            Assert.Equal(new byte[] { 0xAA, 0xBB }, backup.bIDBuf);
            Assert.Equal(regs, backup.regsMap);
            Assert.Equal(new byte[] { 3 }, backup.packetFlags);
            Assert.True(backup.bLinkedTo_PC_switch);
            Assert.Equal(new byte[] { 1 }, backup.numBuddies);
            // The program blob holds four leading bytes, then a NUL-terminated name, then trailing
            // bytes, and only the name is expected, wrapped as " (conveyor.bin)".
            Assert.Equal(" (conveyor.bin)", backup.PLCProgramName);
            Assert.Equal(new ushort[] { 0, 9 }, backup.flashMap);
            // The fifth word written after the two ushort counts, 0x2612, is expected at the
            // YearMonth index of regsMap10000.
            Assert.Equal(0x2612, backup.regsMap10000[(int)Register10000.YearMonth]);
            Assert.Equal(new[] { 1L, -1L, 3L }, new[] { backup.Port1Info, backup.Port2Info, backup.Port3Info });
            Assert.Equal("AI", backup.mtrAiHistory);
        }

        [Fact]
        public void Serialize_LoadsVersion2EtherNetIPBackup()
        {
            var backup = Load(2, 1, w =>
            {
                w.Write(7u);
                WriteCString(w, "00:11:22:33:44:55");
                w.Write((ushort)3);
                w.Write((short)1);
                w.Write((byte)4);
                w.Write(99u);
                w.Write(0u);
                w.Write((short)0);
                w.Write((short)1);
                Regs.WriteToStream(new ushort[] { 0xBEEF }, w.BaseStream);
            });

            Assert.Equal("00:11:22:33:44:55", backup.MAC);
            Assert.Equal(4, backup.bHWtype);
            // The uint 99 written after bHWtype is expected back as the text "99", so in this
            // version the IP is stored as a number.
            Assert.Equal("99", backup.csIP);
            Assert.Equal(new ushort[] { 0xBEEF }, backup.flashMap);
            // Version 2 has no flag bytes in its layout, so packetFlags stays null.
            Assert.Null(backup.packetFlags);
        }

        [Fact]
        public void Serialize_GivesEmptyFlashMapWhenItIsAllZeros()
        {
            var backup = Load(5, 1, w =>
            {
                w.Write(7u);
                WriteCString(w, "");
                w.Write((ushort)3);
                w.Write((short)1);
                w.Write(new byte[9]);
                w.Write((short)0);
                w.Write((short)1);
                Regs.WriteToStream(new ushort[] { 1 }, w.BaseStream);
                w.Write(new byte[3]);
                w.Write(0);
                w.Write((ushort)2);
                w.Write(new byte[4]);
            });

            // Both flash words written here are zero, and a flash map that is all zeros is
            // expected to load as an empty array.
            Assert.Empty(backup.flashMap);
            Assert.Empty(backup.regsMap10000);
        }

        [Fact]
        public void Serialize_ThrowsForAStoringArchive()
        {
            var archive = new MfcArchive(new MemoryStream(), ArchiveOp.store);
            Assert.Throws<NotImplementedException>(() => new CNode_DataBackup().Serialize(archive));
        }
    }
}
