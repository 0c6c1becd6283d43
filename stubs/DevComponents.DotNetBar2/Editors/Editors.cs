// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): the DevComponents.Editors
// types used here - ComboItem (a combo box entry shown by its Text) and IntegerInput (a NumericUpDown with an
// int Value) with its button settings.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public ComboItem() { }
        public ComboItem(string text) { Text = text; }
        public string Text { get; set; } = "";
        public override string ToString() { return Text; }
    }

    public class InputButtonSettings
    {
        public bool Visible { get; set; }
        public eShortcut Shortcut { get; set; }
    }

    /// <summary>Whole-number input; Value is an int kept between MinValue and MaxValue.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public new int Value
        {
            get => (int)base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        public object ValueObject => Value;
        public int MinValue { get => (int)Minimum; set => Minimum = value; }
        public int MaxValue { get => (int)Maximum; set => Maximum = value; }
        public bool ShowUpDown { get; set; }
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }
}
