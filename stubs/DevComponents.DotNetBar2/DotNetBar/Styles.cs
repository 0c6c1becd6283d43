// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): the style bags of PanelEx,
// ExpandablePanel and SideBarPanelItem (ItemStyle, ColorEx) and the bar colour scheme.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
        public int Alpha { get; set; } = 255;
    }

    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public StringAlignment Alignment { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public int BorderWidth { get; set; } = 1;
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public Font Font { get; set; }
        public int GradientAngle { get; set; }
    }

    public class ColorScheme
    {
        public Color BarBackground2 { get; set; }
        public Color BarCaptionInactiveBackground { get; set; }
        public Color BarStripeColor { get; set; }
        public Color DockSiteBackColor2 { get; set; }
        public int DockSiteBackColorGradientAngle { get; set; }
        public Color MenuBarBackground { get; set; }
        public Color MenuSide2 { get; set; }
        public ePredefinedColorScheme PredefinedColorScheme { get; set; }
    }
}
