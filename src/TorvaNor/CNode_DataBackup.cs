/*
 * Reads a node backup record from an MFC-style archive into public fields, and rejects storing.
 * The caller must set g_iCurBackupSerVer and g_cnModuleType before calling Serialize: the version
 * gates which blocks are read, and the module type picks between the PROFINET address block and
 * the EtherNet/IP fields. Reads are strictly sequential, so every field must be consumed in stream
 * order even when its value is discarded. After reading, flashMap is normalized from the version
 * and the register contents.
 */
using System;
using System.Text;
using ArchiveSerialization;

namespace TorvaNor {
	public class CNode_DataBackup : IMfcArchiveSerialization
	{
		public short	    g_iCurBackupSerVer = 1;				// current backup version
		public short		g_cnModuleType;								// CN module type (0->PROFINET, 1->EtherNetIP)


		public ushort[]     regsMap10000 = new ushort[0];
		public ushort[]		regsMap;
		public ushort[]		flashMap;
		public ushort		wRevNo;
		public short        nRegCount;

		public bool			bLinkedTo_PC_switch;
		public int          wSize;
		public byte			bHWtype;
		public byte[]       bIDBuf = new byte[64];
		public uint         dwSerNo = 0xCCCCCCCC;
		public uint         dwSEQ_No;
		public uint         dwRsv1;
		public string       csIP = " ";
		public string       csMask = " ";
		public string       csGateway = " ";
		public byte[]       dwIP = new byte[4];
		public byte[]       bFirstLast = new byte[1];
		public byte[]		packetFlags = new byte[1];
		public byte[]		numBuddies = new byte[1];
		public ushort		hw, hwR, hw6, hw6R, type, typeR, cfgU, cfgUR, cfgD, cfgDR;
		public string PLCProgramName = "";
		public string MAC = "";
		public long Port1Info = -1;
		public long Port2Info = -1;
		public long Port3Info = -1;

        public string mtrAiHistory = "";


        /// <summary>
        /// Each version threshold adds fields after the earlier ones, so a version 5 record holds
        /// the blocks for versions 2 through 5 in that order.
        /// </summary>
        public virtual void Serialize(MfcArchive archive) {
			if (archive.IsStoring()) {
                throw new NotImplementedException("MfcArchive can't store");
			}
			archive.Read(out this.dwSerNo);
			if (g_cnModuleType == 0) { // PN
				archive.Read(out this.csIP);
				archive.Read(out this.csMask);
				archive.Read(out this.csGateway);
				archive.Read(out this.dwIP, 4);
				archive.Read(out this.bFirstLast, 1);
			} else {// EIP
				archive.Read(out this.MAC);
			}

			// Version 1 records carry no count, so 363 registers are assumed; later versions
			// overwrite it from the stream.
			this.nRegCount = 363;

			if (this.g_iCurBackupSerVer > 1) {
				archive.Read(out this.wRevNo);
				archive.Read(out this.nRegCount);
				if (g_cnModuleType == 1) { // EIP
					byte[] tmp_buf8;
					archive.Read(out tmp_buf8, 1);
					bHWtype = tmp_buf8[0];
					archive.Read(out dwSEQ_No);
					// For EtherNet/IP, csIP ends up holding the sequence number as text.
					this.csIP = dwSEQ_No.ToString();
					archive.Read(out dwRsv1);
				}
			} else {
				this.wRevNo = 0;
			}
			short ID_byte_count;
			archive.Read(out ID_byte_count);
			archive.Read(out bIDBuf, ID_byte_count);
			short regs_count;
			archive.Read(out regs_count);
			// regs_count only advances the stream; nRegCount decides how many registers are read.
			archive.Read(out this.regsMap, nRegCount, true);

			PLCProgramName = "";

			if (this.g_iCurBackupSerVer > 2) {
				archive.Read(out this.packetFlags, 1);

				archive.Read(out this.bLinkedTo_PC_switch);
				archive.Read(out this.numBuddies, 1);
				if (this.numBuddies[0] > 0) {
					ushort[] tmpBuddyIDMap;
					// Two words per buddy are read to keep the stream position aligned.
					archive.Read(out tmpBuddyIDMap, this.numBuddies[0] * 2, true);
				}

				if (this.g_iCurBackupSerVer > 3) {
					archive.Read(out this.wSize);
					byte[] tmp;
					archive.Read(out tmp, this.wSize);
					int size_backup = wSize;
					while (this.wSize > 0) {
						this.wSize -= wSize;
						byte[] tmpRest;
						archive.Read(out tmpRest, wSize);
					}

					// The name starts at offset 4 and ends at the first NUL, and text after ".bin"
					// is cut, so the bytes "....PROG.bin\0xx" give " (PROG.bin)".
					if (tmp != null && tmp.Length >= 4 && size_backup >= 4) {
						PLCProgramName = Encoding.ASCII.GetString(tmp, 4, Math.Min(size_backup, tmp.Length) - 4);
						PLCProgramName = (PLCProgramName.IndexOf("\0")!=-1) ? PLCProgramName.Substring(0, PLCProgramName.IndexOf("\0")) : PLCProgramName;
						if (PLCProgramName.IndexOf(".bin") > 0) {
							PLCProgramName = PLCProgramName.Substring(0, PLCProgramName.IndexOf(".bin")+4);
						}
						PLCProgramName = " (" + PLCProgramName + ")";
					}
				}

				if (this.g_iCurBackupSerVer > 4) {
					ushort flashMapSize;
					archive.Read(out flashMapSize);
					archive.Read(out this.flashMap, flashMapSize, true);
				}

				if (this.g_iCurBackupSerVer > 6) {
					ushort map10000Size;
					archive.Read(out map10000Size);
					archive.Read(out map10000Size);
					archive.Read(out this.regsMap10000, map10000Size, true);
				} else {
					this.regsMap10000 = new ushort[0];
				}

                if (this.g_iCurBackupSerVer > 7) {
                    archive.Read(out Port1Info);
                    archive.Read(out Port2Info);
                    archive.Read(out Port3Info);
                }
                if (this.g_iCurBackupSerVer > 8) {
                    // Motor AI history
                    archive.Read(out mtrAiHistory);
                }
			} else {
				this.packetFlags = null;
				this.bLinkedTo_PC_switch = false;
				this.numBuddies = null;
			}

			// Up to version 4, flashMap is the same array as regsMap, so edits to one show in the
			// other. From version 5, a map that is empty or all zeros becomes a new empty array.
			if (g_iCurBackupSerVer <= 4) {
				this.flashMap = regsMap;
			} else {
				int i = 0;
				for (; i < flashMap.Length; i++) {
					if (flashMap[i] != 0) {
						break;
					}
				}

				if (flashMap.Length == 0 || i == flashMap.Length) {
					this.flashMap = new ushort[0];
				}
			}
		}
	}
}
