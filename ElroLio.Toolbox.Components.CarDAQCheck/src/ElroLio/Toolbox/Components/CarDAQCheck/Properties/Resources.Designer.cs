namespace ElroLio.Toolbox.Components.CarDAQCheck.Properties {
    /// <summary>
    ///   The pane's images (Properties/Resources.resx), as read by CDAQCheck and its designer.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ElroLio.Toolbox.Components.CarDAQCheck.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap exclamation {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("exclamation")));
            }
        }
        internal static global::System.Drawing.Bitmap cancel {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cancel")));
            }
        }
        internal static global::System.Drawing.Bitmap accept {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("accept")));
            }
        }
        internal static global::System.Drawing.Bitmap arrow_refresh_blue {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_refresh_blue")));
            }
        }
    }
}
