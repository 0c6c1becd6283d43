// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): labels, buttons, styled panels,
// the collapsible ExpandablePanel, ExpandableSplitter, item hosts (ItemPanel, SideBar), dock sites and forms,
// built on plain Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string name, string href) { Name = name; HRef = href; }
        public string Name { get; }
        public string HRef { get; }
    }

    /// <summary>Plain colours for colour-scheme parts, used when a style gives a part but no colour.</summary>
    internal static class SchemeColors
    {
        public static Color Resolve(ColorEx c, Color fallback)
        {
            if (!c.Color.IsEmpty) return c.Alpha < 255 ? Color.FromArgb(c.Alpha, c.Color) : c.Color;
            switch (c.ColorSchemePart)
            {
                case eColorSchemePart.PanelBackground: case eColorSchemePart.PanelBackColor: return SystemColors.Control;
                case eColorSchemePart.PanelBackground2: case eColorSchemePart.PanelBackColor2: return SystemColors.ControlLight;
                case eColorSchemePart.PanelBorder: case eColorSchemePart.BarDockedBorder: return SystemColors.ControlDark;
                case eColorSchemePart.PanelText: case eColorSchemePart.ItemText: case eColorSchemePart.ButtonText: return SystemColors.ControlText;
                case eColorSchemePart.BarBackground: return SystemColors.Control;
                case eColorSchemePart.ItemPressedBackground: case eColorSchemePart.ItemPressedBackground2: return SystemColors.Highlight;
                default: return fallback;
            }
        }
    }

    public class BaseItemControl : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>Label whose markup text is shown plain; a click on a text with a link raises MarkupLinkClick.</summary>
    public class LabelX : BaseItemControl
    {
        string href;
        StringAlignment align = StringAlignment.Near, lineAlign = StringAlignment.Center;

        public LabelX() { UpdateAlign(); }

        public override string Text
        {
            get => base.Text;
            set { href = Markup.FirstLink(value); Cursor = href != null ? Cursors.Hand : Cursors.Default; base.Text = Markup.Strip(value); }
        }

        public StringAlignment TextAlignment { get => align; set { align = value; UpdateAlign(); } }
        public StringAlignment TextLineAlignment { get => lineAlign; set { lineAlign = value; UpdateAlign(); } }
        public bool WordWrap { get; set; }
        public eImagePosition ImagePosition
        {
            get => imagePosition;
            set { imagePosition = value; ImageAlign = value == eImagePosition.Top ? ContentAlignment.TopCenter : value == eImagePosition.Bottom ? ContentAlignment.BottomCenter : value == eImagePosition.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
        eImagePosition imagePosition;

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (href != null) MarkupLinkClick?.Invoke(this, new MarkupLinkClickEventArgs(Text, href));
        }

        void UpdateAlign()
        {
            int col = (int)align, row = (int)lineAlign;
            TextAlign = (ContentAlignment)(1 << (col + 4 * row));
        }
    }

    public class ButtonX : Button
    {
        Image image, hoverImage;
        bool isChecked;
        ToolTip tip;
        eImagePosition imagePosition;

        public bool AutoCheckOnClick { get; set; }
        /// <summary>
        /// ColorTable, CustomColorName, Shape and Style are only stored in this stub, which paints
        /// as a plain Windows Forms Button; the library's ButtonX draws its face from them.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public string CommandParameter { get; set; }
        public string CustomColorName { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;
        public object Shape { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Color TextColor { get => ForeColor; set => ForeColor = value; }
        public Image HoverImage { get => hoverImage; set => hoverImage = value; }

        /// <summary>
        /// Text markup is stripped here, so the button shows plain text; the library's ButtonX
        /// renders the markup's formatting.
        /// </summary>
        public override string Text { get => base.Text; set => base.Text = Markup.Strip(value); }

        public bool Checked
        {
            get => isChecked;
            set { isChecked = value; FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; Invalidate(); }
        }

        public eImagePosition ImagePosition
        {
            get => imagePosition;
            set
            {
                imagePosition = value;
                TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : value == eImagePosition.Bottom ? TextImageRelation.TextAboveImage : value == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
            }
        }

        public string Tooltip
        {
            get => tip?.GetToolTip(this);
            set { if (tip == null) tip = new ToolTip(); tip.SetToolTip(this, value); }
        }

        protected override bool ShowFocusCues => FocusCuesEnabled && base.ShowFocusCues;

        // The library's button centres its text on its whole face; Mono's keeps 4 pixels above and below it free and
        // draws no line that does not fit there, so a 20-pixel button (Manual Command's Log Directory) showed none.
        protected override Padding DefaultPadding => new Padding(0, -4, 0, -4);

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheckOnClick) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (hoverImage != null) { image = Image; Image = hoverImage; }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (hoverImage != null && Image == hoverImage) Image = image;
            base.OnMouseLeave(e);
        }
    }

    /// <summary>Panel drawn from an ItemStyle (gradient, border, aligned text).</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public ItemStyle Style { get; } = new ItemStyle();
        /// <summary>
        /// StyleMouseOver and StyleMouseDown are kept but never painted in this stub, so the panel
        /// looks the same under the mouse; the library's PanelEx switches to them while the mouse
        /// is over it or pressed on it.
        /// </summary>
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }

        public override string Text { get => base.Text; set { base.Text = Markup.Strip(value); Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0) return;
            ItemStyle s = Style;
            bool hasBack = !s.BackColor1.Color.IsEmpty || s.BackColor1.ColorSchemePart != eColorSchemePart.None;
            if (hasBack)
            {
                Color c1 = SchemeColors.Resolve(s.BackColor1, BackColor);
                Color c2 = SchemeColors.Resolve(s.BackColor2, c1);
                using (var b = new LinearGradientBrush(r, c1, c2, s.GradientAngle))
                    e.Graphics.FillRectangle(b, r);
            }
            if (s.Border != eBorderType.None)
            {
                using (var p = new Pen(SchemeColors.Resolve(s.BorderColor, SystemColors.ControlDark), Math.Max(1, s.BorderWidth)))
                {
                    Rectangle b = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
                    if ((s.BorderSide & eBorderSide.Top) != 0) e.Graphics.DrawLine(p, b.Left, b.Top, b.Right, b.Top);
                    if ((s.BorderSide & eBorderSide.Bottom) != 0) e.Graphics.DrawLine(p, b.Left, b.Bottom, b.Right, b.Bottom);
                    if ((s.BorderSide & eBorderSide.Left) != 0) e.Graphics.DrawLine(p, b.Left, b.Top, b.Left, b.Bottom);
                    if ((s.BorderSide & eBorderSide.Right) != 0) e.Graphics.DrawLine(p, b.Right, b.Top, b.Right, b.Bottom);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            using (var f = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
            using (var b = new SolidBrush(SchemeColors.Resolve(Style.ForeColor, ForeColor)))
                e.Graphics.DrawString(Text, Style.Font ?? Font, b, ClientRectangle, f);
        }
    }

    public class PanelExTitle : PanelEx
    {
        internal bool ShowExpandButton;
        internal bool ExpandedState;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowExpandButton) return;
            using (var b = new SolidBrush(SchemeColors.Resolve(Style.ForeColor, ForeColor)))
                e.Graphics.DrawString(ExpandedState ? "\u25B2" : "\u25BC", Font, b, Width - 18, (Height - Font.Height) / 2);
        }
    }

    public class PanelDockContainer : PanelEx { }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(eEventSource source, bool newExpandedValue) { EventSource = source; NewExpandedValue = newExpandedValue; }
        public eEventSource EventSource { get; }
        public bool NewExpandedValue { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>Panel with a title bar (a PanelExTitle child) that collapses to the title height.</summary>
    public class ExpandablePanel : PanelEx
    {
        readonly PanelExTitle title = new PanelExTitle();
        bool expanded = true;
        Rectangle expandedBounds;

        public ExpandablePanel()
        {
            title.Dock = DockStyle.Top;
            title.Height = 26;
            title.ExpandedState = true;
            title.Click += (s, e) => { if (ExpandOnTitleClick || ExpandButtonVisible) SetExpanded(!expanded, ExpandOnTitleClick ? eEventSource.Mouse : eEventSource.ExpandIndicator); };
            Controls.Add(title);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Docking takes the last child first, so the title stays last to remain on top.
            if (e.Control != title && Controls.Contains(title)) title.SendToBack();
        }

        public PanelExTitle TitlePanel => title;
        public ItemStyle TitleStyle => title.Style;
        public string TitleText { get => title.Text; set => title.Text = value; }
        public int TitleHeight { get => title.Height; set => title.Height = value; }
        public bool ExpandButtonVisible { get => title.ShowExpandButton; set { title.ShowExpandButton = value; title.Invalidate(); } }
        public bool ExpandOnTitleClick { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public eCollapseDirection CollapseDirection { get; set; }
        public event ExpandChangeEventHandler ExpandedChanging;
        public event ExpandChangeEventHandler ExpandedChanged;

        public Rectangle ExpandedBounds
        {
            get => expandedBounds.IsEmpty ? Bounds : expandedBounds;
            set => expandedBounds = value;
        }

        public bool Expanded { get => expanded; set => SetExpanded(value, eEventSource.Code); }

        void SetExpanded(bool value, eEventSource source)
        {
            if (value == expanded) return;
            var args = new ExpandedChangeEventArgs(source, value);
            ExpandedChanging?.Invoke(this, args);
            if (args.Cancel) return;
            bool sideways = CollapseDirection == eCollapseDirection.LeftToRight || CollapseDirection == eCollapseDirection.RightToLeft;
            if (!value)
            {
                expandedBounds = Bounds;
                if (sideways) Width = TitleHeight; else Height = TitleHeight;
            }
            else if (!expandedBounds.IsEmpty)
            {
                if (sideways) Width = expandedBounds.Width; else Height = expandedBounds.Height;
            }
            expanded = value;
            title.ExpandedState = value;
            title.Invalidate();
            ExpandedChanged?.Invoke(this, args);
        }
    }

    /// <summary>Splitter that also collapses/expands its ExpandableControl on a double-click.</summary>
    public class ExpandableSplitter : Splitter
    {
        public Control ExpandableControl { get; set; }
        public bool Expandable { get; set; } = true;
        public bool ExpandActionClick { get; set; } = true;
        /// <summary>
        /// These colour, scheme-part and Style values are only stored in this stub, which paints as
        /// a plain Windows Forms Splitter; the library's splitter draws its background, grip and
        /// expand button from them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
        public eSplitterStyle Style { get; set; }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!Expandable || !ExpandActionClick || ExpandableControl == null) return;
            if (ExpandableControl is ExpandablePanel p) p.Expanded = !p.Expanded;
            else ExpandableControl.Visible = !ExpandableControl.Visible;
        }
    }

    /// <summary>Shows BaseItems as controls: a ControlContainerItem as its Control, a ButtonItem as a Button,
    /// a CheckBoxItem as a CheckBox, other items as labels.</summary>
    public class ItemControl : FlowLayoutPanel
    {
        readonly System.Collections.Generic.Dictionary<BaseItem, Control> made = new System.Collections.Generic.Dictionary<BaseItem, Control>();
        // The controls shown for items; other child controls (added through Controls) stay.
        readonly System.Collections.Generic.List<Control> shown = new System.Collections.Generic.List<Control>();
        int spacing = 1;

        public ItemControl()
        {
            Items = new SubItemsCollection(Rebuild);
            AutoScroll = true;
        }

        public SubItemsCollection Items { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public int ItemSpacing { get => spacing; set { spacing = value; Rebuild(); } }

        internal void Rebuild()
        {
            SuspendLayout();
            foreach (Control old in shown) Controls.Remove(old);
            shown.Clear();
            foreach (BaseItem item in Items)
            {
                item.HostControl = this;
                Control c = ShownBy(item);
                if (c == null) continue;
                c.Margin = new Padding(spacing);
                c.Visible = item.Available;
                Controls.Add(c);
                shown.Add(c);
            }
            ResumeLayout(true);
        }

        Control ShownBy(BaseItem item)
        {
            if (!made.TryGetValue(item, out Control c))
            {
                c = item is ControlContainerItem ? null : ControlFor(item);
                made[item] = c;
                if (c != null)
                {
                    item.TextChanged += (s, e) => c.Text = item.Text;
                    item.EnabledChanged += (s, e) => c.Enabled = item.Enabled;
                }
                item.AvailableChanged += (s, e) => { Control shown = (item as ControlContainerItem)?.Control ?? c; if (shown != null) shown.Visible = item.Available; };
            }
            return (item as ControlContainerItem)?.Control ?? c;
        }

        static Control ControlFor(BaseItem item)
        {
            if (item is CheckBoxItem cb)
            {
                var box = new CheckBox { Text = cb.Text, Checked = cb.Checked, AutoSize = true, Tag = item };
                box.CheckedChanged += (s, e) => cb.Checked = box.Checked;
                cb.CheckedChanged += (s, e) => box.Checked = cb.Checked;
                return box;
            }
            if (item is ButtonItem bi)
            {
                var b = new Button { Text = bi.Text, Image = bi.Image, AutoSize = true, Enabled = bi.Enabled, Tag = item, TextImageRelation = TextImageRelation.ImageAboveText };
                b.Click += (s, e) => bi.PerformClick();
                return b;
            }
            return new Label { Text = item.Text, AutoSize = true, ForeColor = item.ForeColor, Tag = item };
        }
    }

    public class ItemPanelBase : ItemControl
    {
        public string LicenseKey { get; set; }
    }

    public class ItemPanel : ItemPanelBase
    {
        eOrientation orientation;
        bool multiLine;

        public ItemPanel() { WrapContents = false; }

        public bool AntiAlias { get; set; }
        public bool ResizeItemsToFit { get; set; }
        public eOrientation LayoutOrientation
        {
            get => orientation;
            set { orientation = value; FlowDirection = value == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }
        public bool MultiLine { get => multiLine; set { multiLine = value; WrapContents = value; } }
    }

    /// <summary>Side bar: each SideBarPanelItem is a header button over a list of its SubItems; a click on a header opens that panel.</summary>
    public class SideBar : Panel
    {
        readonly SubItemsCollection panels;
        SideBarPanelItem open;

        public SideBar()
        {
            panels = new SubItemsCollection(Rebuild);
            AutoScroll = true;
        }

        public SubItemsCollection Panels => panels;
        public bool AllowUserCustomize { get; set; }
        public eSideBarAppearance Appearance { get; set; }
        public eDotNetBarStyle Style { get; set; }

        void Rebuild()
        {
            SuspendLayout();
            Controls.Clear();
            if (open == null || !panels.Contains(open)) open = panels.Count > 0 ? (SideBarPanelItem)panels[0] : null;
            // Docked Top controls stack upwards, so add in reverse.
            for (int i = panels.Count - 1; i >= 0; i--)
            {
                var p = (SideBarPanelItem)panels[i];
                p.HostControl = this;
                if (p == open)
                {
                    var list = new ItemPanel { LayoutOrientation = eOrientation.Vertical, Dock = DockStyle.Top, AutoSize = true };
                    foreach (BaseItem sub in p.SubItems) list.Items.Add(sub);
                    Controls.Add(list);
                }
                var header = new Button { Text = p.Text, Image = p.Image, Dock = DockStyle.Top, Height = 28, TextImageRelation = TextImageRelation.ImageBeforeText };
                header.Click += (s, e) => { open = p; Rebuild(); };
                Controls.Add(header);
            }
            ResumeLayout(true);
        }
    }

    public class DocumentBaseContainer { }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height) { Bar = bar; Size = new Size(width, height); }
        public Bar Bar { get; }
        public Size Size { get; }
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer() { Documents = new DocumentBaseContainer[0]; }
        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation) { Documents = documents; Orientation = orientation; }
        public DocumentBaseContainer[] Documents { get; }
        public eOrientation Orientation { get; }
    }

    /// <summary>Dock site: a panel that holds its bars (added to Controls by the designer code).</summary>
    public class DockSite : Panel
    {
        public Color BackColor2 { get; set; }
        public DocumentDockContainer DocumentDockContainer { get; set; }
    }

    /// <summary>
    /// This manager only holds its settings in this stub; the library's manager lays out the bars
    /// of its dock sites and handles the keys listed in AutoDispatchShortcuts.
    /// </summary>
    public class DotNetBarManager : Component
    {
        public DotNetBarManager() { }
        public DotNetBarManager(IContainer container) { container?.Add(this); }

        public bool AllowUserBarCustomize { get; set; }
        public bool AlwaysShowFullMenus { get; set; }
        public ShortcutsCollection AutoDispatchShortcuts { get; } = new ShortcutsCollection();
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public bool DisabledImagesGrayScale { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public string LicenseKey { get; set; }
        public Control ParentForm { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool UseGlobalColorScheme { get; set; }
    }

    /// <summary>
    /// ManagerStyle and MetroColorParameters are only kept in this stub; in the library, setting
    /// them restyles the DotNetBar controls of the application.
    /// </summary>
    public class StyleManager : Component
    {
        public StyleManager() { }
        public StyleManager(IContainer container) { container?.Add(this); }
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class Office2007Form : Form
    {
        /// <summary>
        /// EnableGlass is only stored in this stub, which stays a plain Windows Forms form; the
        /// library's Office2007Form uses it to draw its frame with glass.
        /// </summary>
        public bool EnableGlass { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroAppForm : Form
    {
        public bool Sizable
        {
            get => FormBorderStyle == FormBorderStyle.Sizable;
            set => FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
        }

        // Laid out as designed whatever the system font, as the library's form is: its pages keep their sizes too.
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) { }
        protected override bool ScaleChildren => false;
    }

    public class MetroStatusBar : ItemControl
    {
        public MetroStatusBar() { WrapContents = false; AutoScroll = false; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) { CanvasColor = canvasColor; BaseColor = baseColor; }
        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}
