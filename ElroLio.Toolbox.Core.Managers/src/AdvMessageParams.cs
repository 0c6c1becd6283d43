/*
 * Holds the settings for a DotNetBar task dialog in one object: texts, icon, buttons, commands,
 * footer and background colour. Its properties are internal, so only code in this assembly can set
 * or read them.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ElroLio.Toolbox.Core.Managers
{
    public class AdvMessageParams
    {
        internal string Title { get; set; }
        internal string Header { get; set; }
        internal string Text { get; set; }

        internal eTaskDialogIcon Icon { get; set; }
        internal eTaskDialogButton Buttons { get; set; }
        internal Command[] Commands { get; set; }
        internal Command CheckBxCmd { get; set; }
        internal string FooterText { get; set; }
        internal Image FooterImage { get; set; }
        internal eTaskDialogBackgroundColor Color { get; set; }

        internal Command[] Radio { get; set; }

        /// <summary>
        /// Leaves every property at its default: reference properties null and enum properties at
        /// zero.
        /// </summary>
        public AdvMessageParams() { }
    }
}
