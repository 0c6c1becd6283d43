/*
 * Holds display text for check-engine-light status and DTC counts. The strings with the sb_ prefix
 * are format strings with one {0} placeholder.
 */
namespace ElroLio.Driver.OBD2.Defines
{
    public class M3n7Const
    {
        public const string sb_MILSTATUS = "Check Engine Light (MIL Status) is {0}";
        public const string ON = "ON";
        public const string OFF = "OFF";
        public const string NEWLINE = "\r\n";

        /// <summary>
        /// The compiler joins these constant pieces into one format string. For a count of 3,
        /// string.Format gives "FOUND [3] TOTAL DTCs reported."
        /// </summary>
        public const string sb_NUM_TOTAL_DTCS = "FOUND [" + @"{0}" + "] TOTAL DTCs reported.";
        public const string sb_NUMDTCS = "FOUND [" + @"{0}" + "] Active DTCs Reported. (Each entry causes the MIL status to be ON) ";
        public const string sb_NUMPENDINGDTCS = "FOUND [" + @"{0}" + "] Pending DTCs Reported. (These entries do not effect the MIL status) ";


        public M3n7Const()
        {
            
        }

    }
}
