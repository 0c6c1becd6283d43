namespace ElroLio.Toolbox.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the Debug Check page's images.
    /// </summary>
    internal sealed class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ElroLio.Toolbox.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        private static global::System.Drawing.Bitmap Image(string name) {
            return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(name)));
        }
        internal static global::System.Drawing.Bitmap _1264434777_folder_open { get { return Image("_1264434777_folder_open"); } }
        internal static global::System.Drawing.Bitmap _1264438738_insert_link { get { return Image("_1264438738_insert_link"); } }
        internal static global::System.Drawing.Bitmap _1264438883_forward { get { return Image("_1264438883_forward"); } }
        internal static global::System.Drawing.Bitmap _1264438916_llindi_on___45 { get { return Image("_1264438916_llindi_on___45"); } }
        internal static global::System.Drawing.Bitmap _1264440167_cross { get { return Image("_1264440167_cross"); } }
        internal static global::System.Drawing.Bitmap _1264445602_agt_down { get { return Image("_1264445602_agt_down"); } }
        internal static global::System.Drawing.Bitmap _1264956418_file_edit { get { return Image("_1264956418_file_edit"); } }
        internal static global::System.Drawing.Bitmap _1264957974_document_font { get { return Image("_1264957974_document_font"); } }
        internal static global::System.Drawing.Bitmap _1265337787_label { get { return Image("_1265337787_label"); } }
        internal static global::System.Drawing.Bitmap _1265350087_PastePlainText { get { return Image("_1265350087_PastePlainText"); } }
        internal static global::System.Drawing.Bitmap _1265482802_copy { get { return Image("_1265482802_copy"); } }
        internal static global::System.Drawing.Bitmap _1265483587_page_copy { get { return Image("_1265483587_page_copy"); } }
        internal static global::System.Drawing.Bitmap _1265491233_link_copy { get { return Image("_1265491233_link_copy"); } }
        internal static global::System.Drawing.Bitmap desktop_16x16 { get { return Image("desktop_16x16"); } }
        internal static global::System.Drawing.Bitmap folder_16x16 { get { return Image("folder_16x16"); } }
        internal static global::System.Drawing.Bitmap new_log16x16 { get { return Image("new_log16x16"); } }
        internal static global::System.Drawing.Bitmap reloaddoc_16x16 { get { return Image("reloaddoc_16x16"); } }
    }
}
