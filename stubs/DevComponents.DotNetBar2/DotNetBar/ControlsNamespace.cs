// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): the DevComponents.DotNetBar.Controls
// namespace (text boxes, combo, check box, progress, labels, group panel, slide panel, warning box) on plain Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// Style is only stored. Nothing in this stub reads it, so the box is drawn as a plain
        /// Windows Forms check box, whereas the library draws it in the chosen visual style.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public override string Text { get => base.Text; set => base.Text = Markup.Strip(value); }
    }

    /// <summary>Spinning busy indicator while IsRunning.</summary>
    public class CircularProgress : Control
    {
        readonly Timer timer = new Timer { Interval = 80 };
        int step;

        public CircularProgress()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += (s, e) => { step = (step + 1) % 12; Invalidate(); };
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool FocusCuesEnabled { get; set; }
        public Color ProgressColor { get; set; } = Color.DarkSlateGray;
        public eDotNetBarStyle Style { get; set; }

        public bool IsRunning
        {
            get => timer.Enabled;
            set { timer.Enabled = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsRunning) return;
            int d = Math.Min(Width, Height) - 4;
            if (d <= 0) return;
            var r = new Rectangle((Width - d) / 2, (Height - d) / 2, d, d);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < 12; i++)
            {
                int alpha = 40 + 215 * ((i - step + 12) % 12) / 11;
                using (var p = new Pen(Color.FromArgb(alpha, ProgressColor), Math.Max(2, d / 10)))
                    e.Graphics.DrawArc(p, r, i * 30, 20);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Combo box that draws its own items (owner-draw modes included) and a watermark when nothing is chosen.</summary>
    public class ComboBoxEx : ComboBox
    {
        public bool FocusCuesEnabled { get; set; } = true;
        public eDotNetBarStyle Style { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }
        public string WatermarkText { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            string text = e.Index >= 0 ? GetItemText(Items[e.Index]) : (string.IsNullOrEmpty(Text) ? WatermarkText : Text);
            Color color = e.Index < 0 && string.IsNullOrEmpty(Text) ? SystemColors.GrayText : e.ForeColor;
            TextRenderer.DrawText(e.Graphics, text, e.Font ?? Font, e.Bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (FocusCuesEnabled) e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class DataGridViewX : DataGridView { }

    public class GroupPanel : GroupBox
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        /// <summary>
        /// DrawTitleBox, TitleImage, the three ElementStyle properties and the colours are only
        /// stored. The panel is drawn as an ordinary GroupBox, whereas the library paints its own
        /// title box and styled frame from these settings.
        /// </summary>
        public bool DrawTitleBox { get; set; } = true;
        public Image TitleImage { get; set; }
        public override string Text { get => base.Text; set => base.Text = Markup.Strip(value); }
    }

    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
    }

    public class MaskedTextBoxAdv : MaskedTextBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();
        public eDotNetBarStyle Style { get; set; }
    }

    public class ProgressBarX : ProgressBar
    {
        eProgressBarItemColor colorTable;

        public ProgressBarX() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        /// <summary>A value outside Minimum..Maximum is shown at the nearer end (callers step one past the end).</summary>
        public new int Value { get => base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool FocusCuesEnabled { get; set; }
        public new eDotNetBarStyle Style { get; set; }
        public bool TextVisible { get; set; }

        public eProgressBarItemColor ColorTable
        {
            get => colorTable;
            // The library paints the bar itself in the colour of the chosen table. This stub only
            // sets ForeColor (Error gives red, Paused gives goldenrod, anything else forest
            // green), and a ProgressBar drawn with visual styles does not use ForeColor for its
            // bar.
            set { colorTable = value; ForeColor = value == eProgressBarItemColor.Error ? Color.Red : value == eProgressBarItemColor.Paused ? Color.Goldenrod : Color.ForestGreen; }
        }
    }

    public class ReflectionLabel : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// Nothing reads ReflectionEnabled here, so no reflection is drawn. The library's label
        /// draws a mirrored copy of its text below it when this is true.
        /// </summary>
        public bool ReflectionEnabled { get; set; } = true;
        public override string Text { get => base.Text; set => base.Text = Markup.Strip(value); }
    }

    /// <summary>Page that is shown at OpenBounds when open and moved off to its SlideSide when closed.</summary>
    public class SlidePanel : UserControl
    {
        bool isOpen = true;

        public Rectangle OpenBounds { get; set; }
        public eSlideSide SlideSide { get; set; }

        // The library's panel is a plain control: it keeps its designed size whatever the system font.
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) { }
        protected override bool ScaleChildren => false;

        public bool IsOpen
        {
            get => isOpen;
            set
            {
                isOpen = value;
                if (value)
                {
                    if (!OpenBounds.IsEmpty) Bounds = OpenBounds;
                    Visible = true;
                    return;
                }
                // Closing puts the panel just outside the parent's client area at once and leaves
                // it Visible, where the library slides it out with an animation. For example, with
                // SlideSide Right in a parent 400 wide, Left becomes 400.
                Size area = Parent?.ClientSize ?? Size;
                switch (SlideSide)
                {
                    case eSlideSide.Left: Left = -Width; break;
                    case eSlideSide.Right: Left = area.Width; break;
                    case eSlideSide.Top: Top = -Height; break;
                    case eSlideSide.Bottom: Top = area.Height; break;
                }
            }
        }
    }

    /// <summary>Text box with a watermark shown while it is empty.</summary>
    public class TextBoxX : TextBox
    {
        readonly Label watermark = new Label { ForeColor = SystemColors.GrayText, BackColor = Color.Transparent, Dock = DockStyle.Fill, Visible = false };
        eWatermarkBehavior behavior;

        public TextBoxX()
        {
            watermark.Click += (s, e) => Focus();
            Controls.Add(watermark);
        }

        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }
        public string WatermarkText { get => watermark.Text; set { watermark.Text = value; UpdateWatermark(); } }
        public Color WatermarkColor { get => watermark.ForeColor; set => watermark.ForeColor = value; }
        public eWatermarkBehavior WatermarkBehavior { get => behavior; set { behavior = value; UpdateWatermark(); } }

        void UpdateWatermark()
        {
            watermark.BackColor = BackColor;
            watermark.Font = Font;
            watermark.Visible = TextLength == 0 && !string.IsNullOrEmpty(watermark.Text)
                && (behavior == eWatermarkBehavior.HideNonEmpty || !Focused);
        }

        protected override void OnTextChanged(EventArgs e) { UpdateWatermark(); base.OnTextChanged(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); UpdateWatermark(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); UpdateWatermark(); }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); UpdateWatermark(); }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (PreventEnterBeep && e.KeyChar == '\r' && !Multiline) e.Handled = true;
        }
    }

    /// <summary>Bar with a message and a close button; hides itself after AutoCloseTimeout seconds.</summary>
    public class WarningBox : Panel
    {
        readonly Label text = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        readonly Button close = new Button { Text = "X", Dock = DockStyle.Right, Width = 28, FlatStyle = FlatStyle.Flat };
        readonly ToolTip tip = new ToolTip();
        readonly Timer timer = new Timer();
        int autoClose;

        public WarningBox()
        {
            close.Click += (s, e) => CloseClick?.Invoke(this, e);
            timer.Tick += (s, e) => { timer.Stop(); Visible = false; };
            Controls.Add(text);
            Controls.Add(close);
        }

        public event EventHandler CloseClick;

        /// <summary>A new text gets the full AutoCloseTimeout, also in a box already visible.</summary>
        public override string Text { get => text.Text; set { text.Text = Markup.Strip(value); RestartTimer(); } }
        public bool WordWrap { get => !text.AutoEllipsis; set => text.AutoEllipsis = !value; }
        public string CloseButtonTooltip { get => tip.GetToolTip(close); set => tip.SetToolTip(close, value); }
        /// <summary>Seconds the box stays visible; 0 keeps it open.</summary>
        public int AutoCloseTimeout { get => autoClose; set { autoClose = value; RestartTimer(); } }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            RestartTimer();
        }

        void RestartTimer()
        {
            timer.Stop();
            if (autoClose > 0 && Visible)
            {
                timer.Interval = autoClose * 1000;
                timer.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { timer.Dispose(); tip.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
