namespace ElroLio.Toolbox.j2534ToolBox.Constants {
    /// <summary>
    /// Renaming a DocumentType member changes which configured start page names are accepted,
    /// because the names are matched exactly.
    /// </summary>
    public class InternalConstants {
        /// <summary>
        /// All the Selectable Documents
        /// </summary>
        public enum DocumentType
        {
            /// <summary>
            /// General
            /// </summary>
            General,
            /// <summary>
            /// Flashing Menu
            /// </summary>
            Flashing,
            /// <summary>
            /// DTC Menu
            /// </summary>
            DTC,
            /// <summary>
            /// Support Files Menu
            /// </summary>
            Support
        }
    }
}
