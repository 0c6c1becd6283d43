/*
 * A small user control with up and down arrow buttons beside a text box. The constructor lays out
 * the controls, then builds an Office 2007 button color table named ArrowUD, the CustomColorName
 * the designer gives both arrow buttons, and adds it to the global DotNetBar renderer. The arrows
 * take these colours only while that renderer is an Office2007Renderer, since the table is
 * registered nowhere else.
 */
using System.Windows.Forms;
using System.Drawing;

using DevComponents.DotNetBar.Rendering;

namespace ElroLio.Toolbox.Debug.Objects
{
    public partial class MultiCommand : UserControl
    {
        public MultiCommand()
        {
            InitializeComponent();
            // Runs on every construction, so each MultiCommand adds another ArrowUD table to the
            // shared renderer collection.
            AddButtonStyle();
        }

        private void AddButtonStyle()
        {
            // Create new style
            Office2007ButtonItemColorTable colorTable = new Office2007ButtonItemColorTable();

            // Set the style name, you can use this name to reference it.
            colorTable.Name = "ArrowUD";

            // Color of the button when not focused - default state
            colorTable.Default = new Office2007ButtonItemStateColorTable();
            // Default state: black border and the same colour at the start and end of every
            // gradient, giving a flat 0xF5F5DC fill.
            colorTable.Default.OuterBorder.Start = Color.FromArgb(0x00, 0x00, 0x00);
            colorTable.Default.OuterBorder.End = Color.FromArgb(0x00, 0x00, 0x00);
            colorTable.Default.TopBackground.Start = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Default.TopBackground.End = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Default.BottomBackground.Start = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Default.BottomBackground.End = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Default.BottomBackgroundHighlight.Start = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Default.BottomBackgroundHighlight.End = Color.FromArgb(0xF5, 0xF5, 0xDC);
            // Text stays black here, as it does in the Pressed, Disabled and Checked states.
            colorTable.Default.Text = Color.FromArgb(0, 0, 0);
            
            // Color of the button when mouse is over it
            colorTable.MouseOver = new Office2007ButtonItemStateColorTable();
            // Hover keeps the flat fill but turns the border and text to 0x800000 and lightens
            // only the bottom highlight to 0xFAFAD2.
            colorTable.MouseOver.OuterBorder.Start = Color.FromArgb(0x80, 0x00, 0x00);
            colorTable.MouseOver.OuterBorder.End = Color.FromArgb(0x80, 0x00, 0x00);
            colorTable.MouseOver.TopBackground.Start = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.MouseOver.TopBackground.End = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.MouseOver.BottomBackground.Start = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.MouseOver.BottomBackground.End = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.MouseOver.BottomBackgroundHighlight.Start = Color.FromArgb(0xFA, 0xFA, 0xD2);
            colorTable.MouseOver.BottomBackgroundHighlight.End = Color.FromArgb(0xFA, 0xFA, 0xD2);
            colorTable.MouseOver.Text = Color.FromArgb(0x80, 0x00, 0x00);
            colorTable.Pressed = new Office2007ButtonItemStateColorTable();
            // Pressed repeats the Default colours, so a click shows no change in fill.
            colorTable.Pressed.OuterBorder.Start = Color.FromArgb(0x00, 0x00, 0x00);
            colorTable.Pressed.OuterBorder.End = Color.FromArgb(0x00, 0x00, 0x00);
            colorTable.Pressed.TopBackground.Start = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Pressed.TopBackground.End = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Pressed.BottomBackground.Start = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Pressed.BottomBackground.End = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Pressed.BottomBackgroundHighlight.Start = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Pressed.BottomBackgroundHighlight.End = Color.FromArgb(0xF5, 0xF5, 0xDC);
            colorTable.Pressed.Text = Color.FromArgb(0x00, 0x00, 0x00);
            colorTable.Disabled = new Office2007ButtonItemStateColorTable();
            colorTable.Disabled.OuterBorder.Start = Color.FromArgb(0x00, 0x00, 0x00);
            colorTable.Disabled.OuterBorder.End = Color.FromArgb(0x00, 0x00, 0x00);
            // Disabled is the only state with true gradients: the top runs 0xDCDCDC to 0xF5F5F5,
            // the bottom runs back again, and the highlight is white.
            colorTable.Disabled.TopBackground.Start = Color.FromArgb(0xDC, 0xDC, 0xDC);
            colorTable.Disabled.TopBackground.End = Color.FromArgb(0xF5, 0xF5, 0xF5);
            colorTable.Disabled.BottomBackground.Start = Color.FromArgb(0xF5, 0xF5, 0xF5);
            colorTable.Disabled.BottomBackground.End = Color.FromArgb(0xDC, 0xDC, 0xDC);
            colorTable.Disabled.BottomBackgroundHighlight.Start = Color.FromArgb(0xFF, 0xFF, 0xFF);
            colorTable.Disabled.BottomBackgroundHighlight.End = Color.FromArgb(0xFF, 0xFF, 0xFF);
            colorTable.Disabled.Text = Color.FromArgb(0x00, 0x00, 0x00);
            colorTable.Checked = new Office2007ButtonItemStateColorTable();
            colorTable.Checked.OuterBorder.Start = Color.FromArgb(0x00, 0x00, 0x00);
            colorTable.Checked.OuterBorder.End = Color.FromArgb(0x00, 0x00, 0x00);
            // Checked uses one flat 0xBDB76B fill in every gradient slot.
            colorTable.Checked.TopBackground.Start = Color.FromArgb(0xBD, 0xB7, 0x6B);
            colorTable.Checked.TopBackground.End = Color.FromArgb(0xBD, 0xB7, 0x6B);
            colorTable.Checked.BottomBackground.Start = Color.FromArgb(0xBD, 0xB7, 0x6B);
            colorTable.Checked.BottomBackground.End = Color.FromArgb(0xBD, 0xB7, 0x6B);
            colorTable.Checked.BottomBackgroundHighlight.Start = Color.FromArgb(0xBD, 0xB7, 0x6B);
            colorTable.Checked.BottomBackgroundHighlight.End = Color.FromArgb(0xBD, 0xB7, 0x6B);
            colorTable.Checked.Text = Color.FromArgb(0x00, 0x00, 0x00);
            colorTable.Expanded = colorTable.MouseOver; // re-using the colors above
            // The split-inactive hover state also takes the MouseOver colours.
            colorTable.MouseOverSplitInactive = colorTable.MouseOver;
            // Register the new style
            if (DevComponents.DotNetBar.Rendering.GlobalManager.Renderer is Office2007Renderer)
            {
                Office2007Renderer r = DevComponents.DotNetBar.Rendering.GlobalManager.Renderer as Office2007Renderer;
                // The type test above guarantees r is not null here; under any other renderer
                // nothing is added.
                r.ColorTable.ButtonItemColors.Add(colorTable);
            }
        }
    }
}
