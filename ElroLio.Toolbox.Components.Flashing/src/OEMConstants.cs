namespace ElroLio.Toolbox.Components.BuiltIn.Objects {
    public class OEMConstants {
        /// <summary>
        /// Error message for a button item registered with a null Tag.
        /// </summary>
        public const string E_01_ButtonItemTagNull = "ButtonItem Tag Registered Null; Please repair your installation of the Toolbox (E 0x01)";
        public enum WebSiteTypeConstants {
            Internal = 0,
            External = 1,
            Invalid = 2,
            // Kinds the hosts test for that no website control reports.
            Local = Invalid, UpdateWindow = Invalid, Plugin = Invalid
        }
    }
}
