// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): the menu/toolbar items
// (BaseItem and its kinds), their collections, Command, and the item hosts Bar and ContextMenuBar.
// Items are ToolStripMenuItems; a host shows them in a MenuStrip, a ContextMenuStrip or as plain controls.
// For other hosts in this assembly (e.g. a tree cell or node): BaseItem.ShowPopup(control, point) shows an
// item's SubItems as a context menu, and BaseItem.HostControl names the control an item is drawn on.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Text markup (&lt;b&gt;, &lt;font&gt;, &lt;a&gt;, &lt;br/&gt;...) is shown as plain text.</summary>
    internal static class Markup
    {
        static readonly Regex Tag = new Regex(@"<\s*/?\s*(b|i|u|s|font|a|br|div|span|p|strong|em|expand|symbol|h\d)\b[^>]*>", RegexOptions.IgnoreCase);
        static readonly Regex Br = new Regex(@"<\s*br\s*/?\s*>", RegexOptions.IgnoreCase);
        static readonly Regex Href = new Regex("<\\s*a\\s+href\\s*=\\s*[\"']?([^\"'>\\s]*)", RegexOptions.IgnoreCase);

        public static string Strip(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text;
            string s = Tag.Replace(Br.Replace(text, Environment.NewLine), "");
            return s.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }

        public static string FirstLink(string text)
        {
            Match m = text == null ? Match.Empty : Href.Match(text);
            return m.Success ? m.Groups[1].Value : null;
        }
    }

    /// <summary>Items collection that keeps its host's display in step.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        readonly Action changed;
        internal SubItemsCollection(Action changed) { this.changed = changed; }

        public new int Add(BaseItem item) { base.Add(item); return Count - 1; }
        public void AddRange(BaseItem[] items) { foreach (BaseItem i in items) Items.Add(i); changed?.Invoke(); }
        protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, item); changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed?.Invoke(); }
        protected override void SetItem(int index, BaseItem item) { base.SetItem(index, item); changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); changed?.Invoke(); }

        /// <summary>Puts the items (with a separator before each BeginGroup item) into a tool strip collection.</summary>
        internal void FillInto(ToolStripItemCollection target)
        {
            target.Clear();
            foreach (BaseItem item in this)
            {
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item);
            }
        }
    }

    public class BaseItem : ToolStripMenuItem
    {
        ContextMenuStrip popup;
        internal Control HostControl;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(() => SubItems.FillInto(DropDownItems));
            DropDownOpening += (s, e) => { OnPopupShowing(); if (SubItems.Count > 0) SubItems.FillInto(DropDownItems); };
        }

        public SubItemsCollection SubItems { get; }
        public bool BeginGroup { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public bool Stretch { get; set; }
        public bool CanCustomize { get; set; }
        public bool GlobalItem { get; set; }
        public bool ShowSubItems { get; set; } = true;
        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }

        public override string Text { get => base.Text; set => base.Text = Markup.Strip(value); }

        public event EventHandler PopupShowing;
        protected virtual void OnPopupShowing() { PopupShowing?.Invoke(this, EventArgs.Empty); }

        Control FindHost()
        {
            if (HostControl != null) return HostControl;
            if (Owner != null && Owner.IsHandleCreated) return Owner;
            return (OwnerItem as BaseItem)?.FindHost() ?? Owner;
        }

        public bool InvokeRequired
        {
            get { Control c = FindHost(); return c != null && c.IsHandleCreated && c.InvokeRequired; }
        }

        public object Invoke(Delegate method)
        {
            return InvokeRequired ? FindHost().Invoke(method) : method.DynamicInvoke();
        }

        public void Refresh()
        {
            Invalidate();
            HostControl?.Refresh();
        }

        /// <summary>Shows the SubItems as a context menu at a point of a control.</summary>
        internal void ShowPopup(Control control, Point location) { Popup.Show(control, location); }

        internal ContextMenuStrip Popup
        {
            get
            {
                if (popup == null)
                {
                    popup = new ContextMenuStrip();
                    popup.Opening += (s, e) => { OnPopupShowing(); SubItems.FillInto(popup.Items); e.Cancel = popup.Items.Count == 0; };
                }
                return popup;
            }
        }
    }

    public class ButtonItem : BaseItem
    {
        public bool AutoCheckOnClick { get => CheckOnClick; set => CheckOnClick = value; }
        public bool AutoExpandOnClick { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public Command Command { get; set; }
        public Image DisabledImage { get; set; }
        /// <summary>
        /// Nothing reads this. BaseItem strips markup from every Text whatever this is set to,
        /// while the library shows the tags as written when EnableMarkup is false.
        /// </summary>
        public bool EnableMarkup { get; set; } = true;
        public Size FixedSize { get; set; }
        public bool FontBold { get => Font.Bold; set => Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular); }
        public bool HotFontBold { get; set; }
        public Icon Icon { get => icon; set { icon = value; if (value != null) Image = value.ToBitmap(); } }
        Icon icon;
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public object Shape { get; set; }
        public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Command?.Execute(this);
        }
    }

    public class LabelItem : BaseItem
    {
        public bool AutoCollapseOnClick { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public Color SingleLineColor { get; set; }
        public bool VerticalTextTopUp { get; set; }
    }

    public class CheckBoxItem : BaseItem
    {
        public CheckBoxItem() { CheckOnClick = true; }
    }

    /// <summary>
    /// The library puts the combo box directly on the bar. Here the combo sits in the item's
    /// drop-down, and the item's own text shows the selected item, or WatermarkText when nothing is
    /// selected. WatermarkColor is not applied.
    /// </summary>
    public class ComboBoxItem : BaseItem
    {
        readonly ToolStripComboBox combo = new ToolStripComboBox();
        string watermark = string.Empty;

        public ComboBoxItem()
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SelectedIndexChanged += (s, e) => { UpdateText(); SelectedIndexChanged?.Invoke(this, e); };
            DropDownItems.Add(combo);
            UpdateText();
        }

        public ComboBox.ObjectCollection Items => combo.Items;
        public int SelectedIndex { get => combo.SelectedIndex; set => combo.SelectedIndex = value; }
        public object SelectedItem { get => combo.SelectedItem; set => combo.SelectedItem = value; }
        public int ComboWidth { get => combo.Width; set => combo.Width = value; }
        public int DropDownHeight { get => combo.DropDownHeight; set => combo.DropDownHeight = value; }
        public eDotNetBarStyle Style { get; set; }
        public Color WatermarkColor { get; set; }
        public string WatermarkText { get => watermark; set { watermark = value; UpdateText(); } }
        public event EventHandler SelectedIndexChanged;

        void UpdateText() { base.Text = combo.SelectedItem != null ? combo.SelectedItem.ToString() : watermark; }
    }

    /// <summary>
    /// The library shows Control inside the bar. This item only copies the control's Size and asks
    /// a host of type ItemControl to rebuild, so it never adds the control to a MenuStrip itself.
    /// </summary>
    public class ControlContainerItem : BaseItem
    {
        Control control;
        public Control Control
        {
            get => control;
            set { control = value; RecalcSize(); (HostControl as ItemControl)?.Rebuild(); }
        }
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public void RecalcSize() { if (control != null) Size = control.Size; }
    }

    public class DockContainerItem : BaseItem
    {
        Control control;
        public Control Control
        {
            get => control;
            set { control = value; (Owner?.Parent as Bar)?.ShowDocked(null); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            (Owner?.Parent as Bar)?.ShowDocked(this);
        }
    }

    public class SideBarPanelItem : BaseItem
    {
        public ItemStyle BackgroundStyle { get; } = new ItemStyle();
        public ItemStyle HeaderHotStyle { get; } = new ItemStyle();
        public ItemStyle HeaderSideHotStyle { get; } = new ItemStyle();
        public ItemStyle HeaderSideStyle { get; } = new ItemStyle();
        public ItemStyle HeaderStyle { get; } = new ItemStyle();
        public bool WordWrap { get; set; }
    }

    public class SliderItem : BaseItem
    {
        int value;
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 1;
        public eSliderLabelPosition LabelPosition { get; set; }
        public int LabelWidth { get; set; }
        public Color TextColor { get; set; }
        public bool TrackMarker { get; set; }
        public event EventHandler ValueChanged;

        /// <summary>
        /// Unlike the library's slider, which is drawn as a track with a thumb, here the value is
        /// picked from a drop-down list rebuilt each time it opens, with one entry per Step from
        /// Minimum to Maximum. For example, Minimum 0, Maximum 10 and Step 5 give 0, 5 and 10, and
        /// a Step below 1 counts as 1. The separator added below gives the item a drop-down, so
        /// DropDownOpening fires the first time too.
        /// </summary>
        public SliderItem()
        {
            // Each step is a sub-item; choosing one sets Value.
            DropDownOpening += (s, e) =>
            {
                DropDownItems.Clear();
                for (int v = Minimum; v <= Maximum; v += Math.Max(1, Step))
                {
                    int set = v;
                    var step = new ToolStripMenuItem(v.ToString()) { Checked = v == value };
                    step.Click += (s2, e2) => Value = set;
                    DropDownItems.Add(step);
                }
            };
            DropDownItems.Add(new ToolStripSeparator());
        }

        public int Value
        {
            get => value;
            set
            {
                int v = Math.Max(Minimum, Math.Min(Maximum, value));
                if (v == this.value) return;
                this.value = v;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The library draws an on/off switch. Here the item is a menu entry whose text is OnText or
    /// OffText, and Checked holds the value. ButtonWidth, ButtonHeight and SwitchWidth are only
    /// stored.
    /// </summary>
    public class SwitchButtonItem : BaseItem
    {
        string onText = "ON", offText = "OFF";
        public int ButtonHeight { get; set; }
        public int ButtonWidth { get; set; }
        public int SwitchWidth { get; set; }
        public string OnText { get => onText; set { onText = value; UpdateText(); } }
        public string OffText { get => offText; set { offText = value; UpdateText(); } }
        public bool Value { get => Checked; set { Checked = value; UpdateText(); } }
        public event EventHandler ValueChanged;

        public SwitchButtonItem() { UpdateText(); }

        protected override void OnClick(EventArgs e)
        {
            Value = !Value;
            ValueChanged?.Invoke(this, EventArgs.Empty);
            base.OnClick(e);
        }

        void UpdateText() { base.Text = Checked ? onText : offText; }
    }

    /// <summary>
    /// The library applies a command's Text, Image and Enabled to the items that use it. Here they
    /// are only stored, so a disabled command leaves its button enabled and only stops Executed
    /// from being raised when the button is clicked.
    /// </summary>
    public class Command : Component
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public event EventHandler Executed;

        internal void Execute(object source) { if (Enabled) Executed?.Invoke(source, EventArgs.Empty); }
    }

    public class ShortcutsCollection : List<eShortcut> { }

    public class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor() { }
        public RoundRectangleShapeDescriptor(int cornerSize) { TopLeft = TopRight = BottomLeft = BottomRight = cornerSize; }
        public int TopLeft { get; set; }
        public int TopRight { get; set; }
        public int BottomLeft { get; set; }
        public int BottomRight { get; set; }
    }

    /// <summary>A menu or tool bar: a MenuStrip showing Items; with LayoutType DockContainer it shows the docked item's control.</summary>
    public class Bar : Panel, ISupportInitialize
    {
        internal readonly MenuStrip Strip = new MenuStrip();
        eLayoutType layoutType;

        public Bar()
        {
            Items = new SubItemsCollection(SyncItems);
            Strip.Dock = DockStyle.Top;
            Strip.ShowItemToolTips = true;
            Controls.Add(Strip);
        }

        public SubItemsCollection Items { get; }
        public bool AntiAlias { get; set; }
        public bool AutoCreateCaptionMenu { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public eBarType BarType { get; set; }
        /// <summary>
        /// CanAutoHide and the CanDock, CanUndock and CanReorderTabs flags are only stored. Unlike
        /// the library's bar, this one can't be auto-hidden, undocked or moved to another side by
        /// the user.
        /// </summary>
        public bool CanAutoHide { get; set; }
        public bool CanCustomize { get; set; }
        public bool CanDockBottom { get; set; }
        public bool CanDockDocument { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTab { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CanUndock { get; set; }
        public bool CloseSingleTab { get; set; }
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public eDockSide DockSide { get; set; }
        public eBorderType DockedBorderStyle { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public int ItemSpacing { get; set; }
        public bool MenuBar { get; set; }
        public bool RoundCorners { get; set; }
        public int SelectedDockTab { get => selectedDockTab; set { selectedDockTab = value; ShowDocked(null); } }
        int selectedDockTab;
        public Color SingleLineColor { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public eLayoutType LayoutType
        {
            get => layoutType;
            set { layoutType = value; SyncItems(); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ApplyButtonStyles(); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyButtonStyles();
        }

        /// <summary>On a tool bar (not a menu bar) a button with an image shows only the image unless ButtonStyle says otherwise.</summary>
        void ApplyButtonStyles()
        {
            foreach (BaseItem item in Items)
                if (item is ButtonItem b && !MenuBar && b.Image != null && b.ButtonStyle == eButtonStyle.Default)
                    b.DisplayStyle = ToolStripItemDisplayStyle.Image;
        }

        void SyncItems()
        {
            Items.FillInto(Strip.Items);
            foreach (BaseItem item in Items)
                if (item.ItemAlignment == eItemAlignment.Far) item.Alignment = ToolStripItemAlignment.Right;
            if (layoutType == eLayoutType.DockContainer)
            {
                // Tabs only when there is more than one docked window.
                Strip.Visible = Items.Count > 1;
                ShowDocked(null);
            }
        }

        /// <summary>Shows the control of the given docked item (null: of the SelectedDockTab one) and hides the others.</summary>
        internal void ShowDocked(DockContainerItem item)
        {
            if (layoutType != eLayoutType.DockContainer) return;
            var docked = new List<DockContainerItem>();
            foreach (BaseItem i in Items) if (i is DockContainerItem d) docked.Add(d);
            if (docked.Count == 0) return;
            if (item == null) item = docked[Math.Max(0, Math.Min(selectedDockTab, docked.Count - 1))];
            selectedDockTab = docked.IndexOf(item);
            foreach (DockContainerItem d in docked)
            {
                d.Checked = d == item;
                if (d.Control == null) continue;
                if (d.Control.Parent != this) Controls.Add(d.Control);
                d.Control.Dock = DockStyle.Fill;
                d.Control.Visible = d == item;
                if (d == item) d.Control.BringToFront();
            }
        }
    }

    /// <summary>Holds context menus: each ButtonItem in Items is a menu made of its SubItems. Never shown itself.</summary>
    public class ContextMenuBar : Bar
    {
        public ContextMenuBar() { Visible = false; }

        public void SetContextMenuEx(Control control, ButtonItem menu)
        {
            control.ContextMenuStrip = menu?.Popup;
        }
    }
}
