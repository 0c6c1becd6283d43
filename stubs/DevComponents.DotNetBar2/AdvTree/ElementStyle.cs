// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): ElementStyle, the style bag of
// AdvTree nodes and cells and of the background of several controls, and the AdvTree.Styles collection.
// The AdvTree here paints with TextColor and BackColor; the other values are kept as set.
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ElementStyle
    {
        public string Name { get; set; }
        public string Class { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType Border { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public Color BorderColor { get; set; } = Color.Empty;
        public Color BorderColor2 { get; set; } = Color.Empty;
        public Color BorderColorLight { get; set; } = Color.Empty;
        public Color BorderColorLight2 { get; set; } = Color.Empty;
        public Color BorderTopColor { get; set; } = Color.Empty;
        public Color BorderBottomColor { get; set; } = Color.Empty;
        public Color BorderLeftColor { get; set; } = Color.Empty;
        public Color BorderRightColor { get; set; } = Color.Empty;
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int BorderGradientAngle { get; set; }
        public int BorderWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eCornerType CornerTypeTopLeft { get; set; }
        public eCornerType CornerTypeTopRight { get; set; }
        public eCornerType CornerTypeBottomLeft { get; set; }
        public eCornerType CornerTypeBottomRight { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public bool WordWrap { get; set; }
    }

    public class ElementStyleCollection : Collection<ElementStyle> { }
}
