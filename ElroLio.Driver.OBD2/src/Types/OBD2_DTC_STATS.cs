namespace ElroLio.Driver.OBD2.Types
{
    /// <summary>How many of the reported DTCs came from service 03 (stored) and 07 (pending).</summary>
    public struct OBD2_DTC_STATS
    {
        public int NumDTCFromSvc03;
        public int NumDTCFromSvc07;
    }
}

namespace ElroLio.Driver.OBD2.Utilities
{
    /// <summary>DTC text for the DTC report.</summary>
    public class ODBC_Results
    {
        private static ODBC_Results _instance;
        public static ODBC_Results Instance { get { return _instance ?? (_instance = new ODBC_Results()); } }

        /// <summary>CodeText gets the code as P/C/B/U plus 4 hex digits; returns its description.</summary>
        public string OBD2LookupDTC(int Code, ref string CodeText)
        {
            CodeText = "PCBU"[(Code >> 14) & 3] + (Code & 0x3FFF).ToString("X4");
            return OBDonUDS_DTCDATA.GetDTCDescription(Code & 0x3FFF);
        }
    }
}
