/*
 * Value type pairing a trouble code and its failure-type byte with a description text.
 */
using System;

namespace ElroLio.Driver.OBD2
{
    public struct OBDonUDS_DTCFTBDescription
    {
        public int dtcCode;
        public byte ftb;
        public String description;

        /// <summary>
        /// Stores all three arguments as given, without checks, so a null description stays null.
        /// </summary>
        public OBDonUDS_DTCFTBDescription(int dtcCode, byte ftb, String description)
        {
            this.dtcCode = dtcCode;
            this.ftb = ftb;
            this.description = description;
        }
    }
}
