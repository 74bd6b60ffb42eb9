/*
 * Holds a register map and writes register arrays to a stream as raw bytes, high byte first per
 * register.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.IO;

namespace TorvaNor
{
    [Serializable()]
    public class Regs
    {
        public ushort[] regsMap;


        public Regs(ushort[] regsMap)
        {
            this.regsMap = regsMap;
        }

        // Helper routine to write register map in correct ModRTU way (high byte first).
        public static void WriteToStream(ushort[] regsMap, Stream where)
        {
            BinaryWriter fp = new BinaryWriter(where);

            // Each register fills two bytes, so 0x1234 becomes 0x12 then 0x34, and the buffer is
            // twice the array length.
            byte[] buf = new byte[regsMap.Length*2];
            for (int i = 0; i < regsMap.Length*2; i+=2)
            {
                buf[i+0] = (byte)((regsMap[i/2] & 0xff00)>>8);
                buf[i+1] = (byte)(regsMap[i/2] & 0xff);
            }
            fp.Write(buf); 
        }
    } 
}
