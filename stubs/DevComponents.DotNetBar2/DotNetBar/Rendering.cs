// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): the renderer colour tables the
// project registers custom button colours in (kept by name; plain WinForms buttons draw with system colours).
using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.DotNetBar.Rendering
{
    public static class GlobalManager
    {
        public static Office2007Renderer Renderer { get; set; } = new Office2007Renderer();
    }

    public class Office2007Renderer
    {
        public Office2007ColorTable ColorTable { get; set; } = new Office2007ColorTable();
    }

    public class Office2007ColorTable
    {
        public Office2007ButtonItemColorTableCollection ButtonItemColors { get; } = new Office2007ButtonItemColorTableCollection();
    }

    public class Office2007ButtonItemColorTableCollection : List<Office2007ButtonItemColorTable>
    {
        public Office2007ButtonItemColorTable this[string name]
        {
            get { return Find(t => t.Name == name); }
        }
    }

    public class Office2007ButtonItemColorTable
    {
        public string Name { get; set; }
        public Office2007ButtonItemStateColorTable Default { get; set; } = new Office2007ButtonItemStateColorTable();
        public Office2007ButtonItemStateColorTable MouseOver { get; set; } = new Office2007ButtonItemStateColorTable();
        public Office2007ButtonItemStateColorTable Pressed { get; set; } = new Office2007ButtonItemStateColorTable();
        public Office2007ButtonItemStateColorTable Disabled { get; set; } = new Office2007ButtonItemStateColorTable();
        public Office2007ButtonItemStateColorTable Checked { get; set; } = new Office2007ButtonItemStateColorTable();
        public Office2007ButtonItemStateColorTable Expanded { get; set; } = new Office2007ButtonItemStateColorTable();
        public Office2007ButtonItemStateColorTable MouseOverSplitInactive { get; set; } = new Office2007ButtonItemStateColorTable();
    }

    public class Office2007ButtonItemStateColorTable
    {
        public LinearGradientColorTable OuterBorder { get; } = new LinearGradientColorTable();
        public LinearGradientColorTable TopBackground { get; } = new LinearGradientColorTable();
        public LinearGradientColorTable BottomBackground { get; } = new LinearGradientColorTable();
        public LinearGradientColorTable BottomBackgroundHighlight { get; } = new LinearGradientColorTable();
        public Color Text { get; set; }
    }

    public class LinearGradientColorTable
    {
        public Color Start { get; set; }
        public Color End { get; set; }
    }
}
