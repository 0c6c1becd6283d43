using System;
using System.Collections;
using System.Collections.Generic;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_SupportedPids
    {

        #region UDS Private Types

        /// <summary>
        /// Each entry is a base identifier whose reply is a 32-bit bitmap describing the next 0x20
        /// identifiers.
        /// </summary>
        public static UInt16[] supportedRequestLPID = { 0x0900, 0x0920 };                  // eObdLpid 0..8 .. F                                   // Supported 0x0900 / 0x0920 @ $0900 - $090B 
        public static UInt16[] supportedRequestLMID = { 0x0A00 };                           // eObdLmid 0..37 .. A,9,10,...28,(29..30),31...63      // Supported 0x0A00       @ $0A00 - $0A20
        public static UInt16[] supportedRequestLTID_LRID = { 0x2010, 0x20B0-1 };           // eObdLtidLyid 0..1D .. 11,A,C,8D...9B                 // Supported 0x2010 / XX  @ $2010 - $2011
        public static UInt16[] supportedRequestLITID = { 0xF800, 0xF820, 0xF840, 0xF860 };          // eObdLitidA8x0 0,60..7B,90..B0                        // Supported 0xF8x0       @ $F800 - $F8xx
                                                                                       
        /// <summary>
        /// Stays null until ResetSupportedPids runs, so IsSupported and UpdateSupportedPids throw
        /// before that call.
        /// </summary>
        public static List<UInt16> supportedPids;                               // Holds all supported Modes and PIDs
        #endregion


        public OBDonUDS_SupportedPids()
        {
        }


        /// <summary>
        /// Resets the supported pids list
        /// </summary>
        public static void ResetSupportedPids()
        {
            supportedPids = new List<UInt16>();
        }

        /// <summary>
        /// Checks to see if a pid is supported
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static bool IsSupported(UInt16 pid)
        {
            // A null list is not guarded here; the list must have been reset first.
            if (OBDonUDS_SupportedPids.supportedPids.Contains(pid))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Updates the list of supported pids
        /// </summary>
        /// <param name="pid">LPID or LMID</param>
        /// <param name="b"></param>
        public static void UpdateSupportedPids(UInt16 pid, byte[] b)
        {
            // Needs at least 4 bytes in b; only the first 4 are read, and a shorter array throws.
            BitArray base0 = new BitArray(32);
            UInt16 loop;

            for (int i = 0; i < 4; i++)
            {
                // The most significant bit of each byte maps to the lowest identifier, so b[0] =
                // 0x80 marks pid + 1.
                base0[8 * i + 0] = ((b[i] & 0x80) > 0);
                base0[8 * i + 1] = ((b[i] & 0x40) > 0);
                base0[8 * i + 2] = ((b[i] & 0x20) > 0);
                base0[8 * i + 3] = ((b[i] & 0x10) > 0);
                base0[8 * i + 4] = ((b[i] & 0x08) > 0);
                base0[8 * i + 5] = ((b[i] & 0x04) > 0);
                base0[8 * i + 6] = ((b[i] & 0x02) > 0);
                base0[8 * i + 7] = ((b[i] & 0x01) > 0);
            }

            // The bitmap starts one past the request identifier, e.g. pid 0x0900 covers 0x0901 to
            // 0x0920.
            loop = (UInt16)(pid + 0x01);

            foreach (bool itemValue in base0)
            {
                // Entries are appended without checking for duplicates, so repeating a reply lists
                // identifiers twice.
                if (itemValue == true)
                    supportedPids.Add(loop);

                loop++;
            }
        }
    }
}
