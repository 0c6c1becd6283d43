/*
 * Looks up the description for a numeric trouble code by a linear scan of the
 * OBDonUDS_DTCDescriptions table.
 */
namespace ElroLio.Driver.OBD2 {
    using System;
    using System.Windows.Forms;
    using ElroLio.Driver.J2534;
    using ElroLio.Toolbox.Core.Managers;
    using BelteNia.ExtLib;

    public static partial class OBDonUDS_DTCDATA {
        public static string GetDTCDescription(int dtcCode) {
            foreach (OBDonUDS_DTCDescription desc in OBDonUDS_DTCDescriptions) {
                if (desc.dtcCode == dtcCode) {
                    // If a code appears more than once, the first entry found wins.
                    return desc.description;
                }
            }
            // An unknown code returns an empty string, not null.
            return String.Empty;
        }
    }
}
