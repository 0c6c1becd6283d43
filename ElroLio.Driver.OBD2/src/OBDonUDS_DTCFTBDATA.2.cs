namespace ElroLio.Driver.OBD2 {
    /// <summary>
    /// Fault Type Byte descriptions
    /// </summary>
    public static partial class OBDonUDS_DTCFTBDATA {

        /// <summary>
        /// Gets the Fault Type Byte description of the DTC Code
        /// </summary>
        /// <param name="dtcCode">DTC Code number</param>
        /// <param name="ftbCode">Fault Type Byte</param>
        /// <returns>Description</returns>
        public static string GetFTBDescription(int dtcCode, byte ftbCode) {
            // Linear scan in array order, so when several entries share the same DTC and fault
            // type byte, the first one wins.
            foreach (OBDonUDS_DTCFTBDescription item in OBDonUDS_DTCFTBDescriptions) {
                if (item.dtcCode == dtcCode) {
                    if (item.ftb == ftbCode) {
                        return item.description;
                    }
                }
            }
            // Returned when the table is empty or no entry matches both codes; callers get an
            // empty text, never null.
            return string.Empty;
        }

    }
}
