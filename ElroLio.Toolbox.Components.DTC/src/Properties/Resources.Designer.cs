namespace ElroLio.Toolbox.Components.DTC.Properties {
    /// <summary>
    ///   The pane's images (Properties/Resources.resx), as read by Mode3n7.Designer.cs.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ElroLio.Toolbox.Components.DTC.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap car2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("car2")));
            }
        }
    }
}
