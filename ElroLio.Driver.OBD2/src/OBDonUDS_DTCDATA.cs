namespace ElroLio.Driver.OBD2
{
    public static partial class OBDonUDS_DTCDATA
    {
        /// <summary>
        /// Empty until assigned; one array shared by every caller process-wide.
        /// </summary>
        public static OBDonUDS_DTCDescription[] OBDonUDS_DTCDescriptions = { };
    }
}
