using System.Drawing;

namespace ElroLio.Toolbox.Components.DebugCheck.Controls.Interfaces
{
    /// <summary>
    /// A part that can be told where the bottom left corner of its form lies.
    /// </summary>
    internal interface ISupplier
    {
        void SetLocation(Point Pt);
    }
}
