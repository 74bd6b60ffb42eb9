namespace ArchiveSerialization
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// Read a CString (MFC-serialized string).
    /// </summary>
    public static class MFCStringReader
    {
        /// <summary>
        /// Read CString from binary file. The current file position must be 
        /// where the string-size is (theoretically) located.
        /// 
        /// - a single byte of string length (if that byte is below 255)
        /// - otherwise read two more bytes into len
        /// - if len is 0xfffe -> a wide string follows, its length is read again
        /// - if len is 0xffff read 4 more bytes into len
        /// - then string data follows, NOT zero-terminated
        /// - wide strings are stored as (char|0x00) pairs
        /// </summary>
        public static string ReadCString(BinaryReader reader)
        {
            // An empty result is returned when the length is zero or when the wide marker appears
            // twice.
            string result = "";
            // A shift of 1 means single-byte characters. It becomes 0 once the wide marker is
            // seen.
            int shift = 1;

            UInt32 len = ReadStringLength(reader);

            // there is a wide string in the data (char = "0xHH|0x00")
            if (len == UInt32.MaxValue)
            {
                // The first length was only the wide-string marker. The real character count
                // follows it.
                shift = 1 - shift;
                len = ReadStringLength(reader);
                // A second marker in a row has no length, so an empty string is returned without
                // reading any data.
                if(len == UInt32.MaxValue)
                {
                    return result;
                }
            }

            UInt32 rlen = len;
            // Wide strings take two bytes per character. For example, len 5 gives rlen 5 + 5*1 =
            // 10 bytes, and a single-byte string keeps rlen 5.
            rlen += rlen * (uint)(1 - shift);

            if (len != 0)
            {
                var dataBytes = reader.ReadBytes((int)rlen);
                var strBuilder = new StringBuilder();

                // The loop counts characters, not bytes, so for wide data it indexes pairs.
                for (UInt32 i = 0; i < len; i++)
                {
                    if (shift != 0)
                    {
                        strBuilder.Append((char)dataBytes[i]);
                    }
                    else
                    {
                        // Each pair is little-endian with the low byte first. For example, 0x41,
                        // 0x00 gives 0x41 + 0x100*0 = 'A'.
                        strBuilder.Append((char)(dataBytes[i * 2] + (0X100 * dataBytes[i * 2 + 1])));
                    }
                }
                result = strBuilder.ToString();
            }

            return result;
        }

        /// <summary>
        /// - if that byte is below 255 return this length; 
        /// - else read the next 2 bytes. 
        ///   If == 65534 return UInt32.MaxValue
        ///   If == 65535 read and return the next 4 bytes
        ///   Otherwise return these 2 bytes
        /// </summary>
        private static UInt32 ReadStringLength(BinaryReader reader)
        {
            // Values 0 to 254 are the whole length. The value 255 only escapes to a wider field.
            byte b = reader.ReadByte();
            if (b < 255)
            {
                return b;
            }
            // BinaryReader reads this field little-endian, as it does the 4-byte field below.
            UInt16 l = reader.ReadUInt16();
            if (l == 0xfffe)
            {
                // UInt32.MaxValue is used here only as a flag for "wide string follows", and the
                // caller checks for it.
                return UInt32.MaxValue;
            }
            if (l == 0xffff)
            {
                return reader.ReadUInt32();
            }
            return l;
        }
    }

    public class VersionException : System.SystemException
    {
        public VersionException() { }
    }


    public enum ArchiveOp
    {
        load,
        store
    }

    public interface IArchiveSerialization
    {
        void Serialize(Archive ar);
    }

    public interface IMfcArchiveSerialization
    {
        void Serialize(MfcArchive ar);
    }
    public enum OleCurrencyStatus
    {
        Valid = 0,
        Invalid = 1,
        Null = 2
    }

    public enum OleDateTimeStatus
    {
        Valid = 0,
        Invalid = 1,
        Null = 2
    }
}
