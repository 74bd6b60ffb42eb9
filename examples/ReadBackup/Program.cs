/*
 * Command-line example that loads a CN module backup through an MfcArchive, prints selected fields
 * and, when given a fourth argument, writes the register map out. The backup version and module
 * type must be set on CNode_DataBackup before Serialize runs, because the tests show that the
 * stored layout differs by both. Each register lookup is checked against the length of an array
 * loaded from the file.
 */
using System;
using System.IO;
using ArchiveSerialization;
using TorvaNor;

namespace ReadBackup
{
    /// <summary>
    /// Loads a CN module's backup file, prints what it holds and, given an output file, writes
    /// its register map there in Modbus RTU order.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The output file is optional, so three arguments are the minimum, and fewer than
            // three return exit code 1.
            if (args.Length < 3)
            {
                Console.WriteLine("usage: ReadBackup <backup file> <backup version 1-9> <module type: 0 PROFINET, 1 EtherNet/IP> [<register map output file>]");
                return 1;
            }

            var backup = new CNode_DataBackup();
            backup.g_iCurBackupSerVer = short.Parse(args[1]);
            backup.g_cnModuleType = short.Parse(args[2]);
            using (var file = File.OpenRead(args[0]))
            {
                backup.Serialize(new MfcArchive(file, ArchiveOp.load));
            }

            Console.WriteLine("Serial number: {0}", backup.dwSerNo);
            Console.WriteLine("IP: {0}", backup.csIP);
            // Module type 0 (PROFINET) prints the mask and gateway, and any other value prints the
            // MAC instead, which matches the fields the tests show each type loading.
            if (backup.g_cnModuleType == 0)
            {
                Console.WriteLine("Mask: {0}", backup.csMask);
                Console.WriteLine("Gateway: {0}", backup.csGateway);
            }
            else
            {
                Console.WriteLine("MAC: {0}", backup.MAC);
            }
            Console.WriteLine("Revision: {0}", backup.wRevNo);
            Console.WriteLine("Registers: {0}", backup.nRegCount);
            Console.WriteLine("PLC program:{0}", backup.PLCProgramName);
            foreach (var register in new[] { Register.WM_TYPE, Register.WM_HW_REV, Register.WM_SOFT_REV })
            {
                // An enum value is only an index, and a map loaded from the file can end before
                // it, so a register past the end is skipped instead of throwing.
                if ((int)register < backup.regsMap.Length)
                {
                    Console.WriteLine("{0}: {1}", register, backup.regsMap[(int)register]);
                }
            }
            Console.WriteLine("Flash map: {0} registers", backup.flashMap.Length);
            if ((int)Register10000.YearMonth < backup.regsMap10000.Length)
            {
                Console.WriteLine("{0}: 0x{1:X4}", Register10000.YearMonth, backup.regsMap10000[(int)Register10000.YearMonth]);
            }
            Console.WriteLine("Port infos: {0}, {1}, {2}", backup.Port1Info, backup.Port2Info, backup.Port3Info);
            Console.WriteLine("Motor AI history: {0}", backup.mtrAiHistory);

            if (args.Length > 3)
            {
                using (var output = File.Create(args[3]))
                {
                    Regs.WriteToStream(backup.regsMap, output);
                }
            }
            return 0;
        }
    }
}
