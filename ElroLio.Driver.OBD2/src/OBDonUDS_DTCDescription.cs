namespace ElroLio.Driver.OBD2 {
    
    /// <summary>
    /// SAE J1979 DTC Description
    /// </summary>
    public struct OBDonUDS_DTCDescription {
        /// <summary>
        /// DTC Code number
        /// </summary>
        public int dtcCode;
        /// <summary>
        /// Description of the DTC
        /// </summary>
        public string description;

        /// <summary>
        /// SAE J1979 DTC Description constructor
        /// </summary>
        public OBDonUDS_DTCDescription(int dtcCode, string description) {
            // Both fields are taken as given, so a null description stays null and is not replaced
            // by an empty text.
            this.dtcCode = dtcCode;
            this.description = description;
        }

    }

}
