namespace ElroLio.Toolbox.j2534ToolBox.Constants {
    /// <summary>
    /// Renaming a DocumentType member changes which configured start page names are accepted,
    /// because the names are matched exactly.
    /// </summary>
    public class InternalConstants {
        /// <summary>
        /// All the Selectable Documents; each value is the document's tab position in the main window.
        /// </summary>
        public enum DocumentType
        {
            /// <summary>
            /// General
            /// </summary>
            General = 0,
            /// <summary>
            /// Flashing Menu
            /// </summary>
            Flashing = 3,
            /// <summary>
            /// DTC Menu
            /// </summary>
            DTC = 2,
            /// <summary>
            /// Support Files Menu
            /// </summary>
            Support = 4
        }
    }
}
