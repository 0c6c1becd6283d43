namespace ElroLio.Toolbox.Components.Flashing.Properties {
    /// <summary>
    ///   The pane's images (Properties/Resources.resx), as read by ManufactFlash.Designer.cs.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ElroLio.Toolbox.Components.Flashing.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Update {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Update")));
            }
        }
        internal static global::System.Drawing.Bitmap UpdateDisabled {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("UpdateDisabled")));
            }
        }
    }
}
