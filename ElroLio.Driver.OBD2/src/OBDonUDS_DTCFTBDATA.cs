namespace ElroLio.Driver.OBD2
{
    public static partial class OBDonUDS_DTCFTBDATA
    {
        /// <summary> OBDonUDS-DTCFailureTypeBytes</summary>
        public static OBDonUDS_DTCFTBDescription[] OBDonUDS_DTCFTBDescriptions = { };
    }
}
