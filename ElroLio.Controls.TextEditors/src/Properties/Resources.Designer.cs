namespace ElroLio.Controls.TextEditors.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ElroLio.Controls.TextEditors.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///   The editor's default configuration file (Default.xml).
        /// </summary>
        internal static string Default {
            get {
                return ResourceManager.GetString("Default");
            }
        }
    }
}
