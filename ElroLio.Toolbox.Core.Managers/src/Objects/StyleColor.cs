/*
 * Describes a color for a DotNetBar color scheme part together with an opacity byte; the defaults
 * are black, opacity 0 and the ItemText part.
 */
using System;
using System.Drawing;

#region DevComponents Style
using DevComponents.DotNetBar;
#endregion

namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class StyleColor
    {

        public Color bgColor { get; set; }
        public byte Opacity { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }

        public StyleColor()
        {
            bgColor = Color.Black;
            Opacity = default(Byte);
            ColorSchemePart = eColorSchemePart.ItemText;
        }
    }
}
