/*
 * Alias properties that map the image names the forms ask for to the bitmaps the generated
 * Resources class holds under other names. Each getter just returns the other property, so a read
 * costs whatever that property costs.
 */
namespace ElroLio.Toolbox.Debug.Properties
{
    using System.Drawing;

    /// <summary>The names the forms use for images Resources.Designer.cs holds under other names.</summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// If an image is renamed or removed in the generated class, the matching alias here stops
        /// compiling and must follow it.
        /// </summary>
        internal static Bitmap msg { get { return message; } }
        internal static Bitmap msg_new { get { return _new; } }
        internal static Bitmap conf_New { get { return add; } }
        internal static Bitmap hide { get { return eye_close; } }
        internal static Bitmap show { get { return eye; } }
        internal static Bitmap CrossIconRed { get { return cross_octagon_fram; } }
        internal static Bitmap accept { get { return reallygreen_check; } }
        /// <summary>
        /// "cancel" maps to the grey check image and "accept" to the green one, so both buttons
        /// show a check mark.
        /// </summary>
        internal static Bitmap cancel { get { return grey_check; } }
        internal static Bitmap import { get { return document_import; } }
        internal static Bitmap export { get { return blue_document_export; } }
        internal static Bitmap close { get { return control_stop_square_small; } }
        internal static Bitmap moveup { get { return arrow_up; } }
        internal static Bitmap movedown { get { return arrow_down; } }
        internal static Bitmap save { get { return page_save; } }
        internal static Bitmap open { get { return blue_folder_open_document_text; } }
        internal static Bitmap validate { get { return validation; } }
        internal static Bitmap checksum { get { return sum; } }
        internal static Bitmap Icon_UpArrow { get { return _12x12_arrown_up; } }
        internal static Bitmap Icon_DownArrow { get { return _12x12_arrown_down; } }
    }
}
