// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): TabControl and SuperTabControl,
// built on the Windows Forms TabControl; each tab item names the page (AttachedControl) it shows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal static class TabSync
    {
        /// <summary>Puts the visible items' pages into the host in item order; pages no item names stay at the end.</summary>
        public static void Resync(System.Windows.Forms.TabControl host, IEnumerable<KeyValuePair<Control, bool>> pages, List<TabPage> hidden)
        {
            TabPage selected = host.SelectedTab;
            var order = new List<TabPage>();
            foreach (var p in pages)
            {
                if (!(p.Key is TabPage page)) continue;
                hidden.Remove(page);
                if (p.Value) order.Add(page); else hidden.Add(page);
            }
            foreach (TabPage page in host.TabPages)
                if (!order.Contains(page) && !hidden.Contains(page)) order.Add(page);
            host.SuspendLayout();
            for (int i = 0; i < order.Count; i++)
            {
                int at = host.TabPages.IndexOf(order[i]);
                if (at == i) continue;
                if (at >= 0) host.TabPages.Remove(order[i]);
                host.TabPages.Insert(i, order[i]);
            }
            foreach (TabPage page in hidden) host.TabPages.Remove(page);
            if (selected != null && order.Contains(selected)) host.SelectedTab = selected;
            host.ResumeLayout();
        }
    }

    public class TabControl : System.Windows.Forms.TabControl, ISupportInitialize
    {
        readonly List<TabPage> hidden = new List<TabPage>();

        public TabControl() { Tabs = new TabsCollection(this); }

        public TabsCollection Tabs { get; }
        /// <summary>
        /// CanReorderTabs, SelectedTabFont, ShowFocusRectangle, Style and TabLayoutType are only
        /// stored here. The tabs are drawn by the Windows Forms TabControl, so these settings never
        /// change the look and tabs cannot be dragged, unlike in DotNetBar's own tab strip.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public Size FixedTabSize
        {
            get => ItemSize;
            set { if (value.IsEmpty) SizeMode = TabSizeMode.Normal; else { SizeMode = TabSizeMode.Fixed; ItemSize = value; } }
        }

        public int SelectedTabIndex
        {
            get => SelectedIndex;
            set { wanted = value; if (value < TabCount) SelectedIndex = value; }
        }
        int wanted = -1;

        public new TabItem SelectedTab
        {
            get { foreach (TabItem t in Tabs) if (t.AttachedControl == base.SelectedTab && base.SelectedTab != null) return t; return null; }
            set { if (value?.AttachedControl is TabPage page && TabPages.Contains(page)) base.SelectedTab = page; }
        }

        internal void Resync()
        {
            var pages = new List<KeyValuePair<Control, bool>>();
            foreach (TabItem t in Tabs) pages.Add(new KeyValuePair<Control, bool>(t.AttachedControl, t.Visible));
            TabSync.Resync(this, pages, hidden);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            foreach (TabItem t in Tabs)
                if (t.AttachedControl == e.Control) { e.Control.Text = t.Text; break; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Resync(); if (wanted >= 0 && wanted < TabCount) SelectedIndex = wanted; }
    }

    public class TabsCollection : Collection<TabItem>
    {
        readonly TabControl owner;
        internal TabsCollection(TabControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TabItem item) { base.InsertItem(index, item); item.Owner = owner; owner.Resync(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Resync(); }
    }

    public class TabItem : Component
    {
        Control attached;
        string text;
        bool visible = true;
        internal TabControl Owner;

        public TabItem() { }
        public TabItem(IContainer container) { container?.Add(this); }

        public string Name { get; set; }
        public Image Image { get; set; }

        public Control AttachedControl
        {
            get => attached;
            set { attached = value; if (value != null && text != null) value.Text = text; Owner?.Resync(); }
        }

        public string Text
        {
            get => text;
            set { text = value; if (attached != null) attached.Text = value; }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; Owner?.Resync(); }
        }
    }

    public class TabControlPanel : TabPage
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public Color DisabledBackColor { get; set; }
        public TabItem TabItem { get; set; }
    }

    public class SuperTabControl : System.Windows.Forms.TabControl, ISupportInitialize
    {
        readonly List<TabPage> hidden = new List<TabPage>();

        public SuperTabControl() { Tabs = new SubItemsCollection(Resync); }

        public SubItemsCollection Tabs { get; }
        /// <summary>
        /// ControlBox, ReorderTabsEnabled, SelectedTabFont, TabFont and TabStyle are only stored
        /// here. Unlike DotNetBar's SuperTabControl, no close or menu box is drawn and tabs cannot
        /// be dragged.
        /// </summary>
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }
        public eSuperTabStyle TabStyle { get; set; }

        public int SelectedTabIndex
        {
            get => SelectedIndex;
            set { wanted = value; if (value < TabCount) SelectedIndex = value; }
        }
        int wanted = -1;

        internal void Resync()
        {
            var pages = new List<KeyValuePair<Control, bool>>();
            foreach (BaseItem item in Tabs)
                if (item is SuperTabItem t)
                {
                    t.Owner2 = this;
                    if (t.AttachedControl != null) t.AttachedControl.Text = t.Text;
                    pages.Add(new KeyValuePair<Control, bool>(t.AttachedControl, t.Available));
                }
            TabSync.Resync(this, pages, hidden);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Resync(); if (wanted >= 0 && wanted < TabCount) SelectedIndex = wanted; }
    }

    public class SuperTabControlPanel : TabPage
    {
        public SuperTabItem TabItem { get; set; }
    }

    public class SuperTabItem : BaseItem
    {
        Control attached;
        internal SuperTabControl Owner2;

        public Control AttachedControl
        {
            get => attached;
            set { attached = value; if (value != null) value.Text = Text; Owner2?.Resync(); }
        }

        public eTabItemColor PredefinedColor { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (attached != null) attached.Text = Text;
        }
    }

    public class SuperTabControlBox : BaseItem
    {
        public SuperTabControlBoxItem CloseBox { get; } = new SuperTabControlBoxItem();
        public SuperTabControlBoxItem MenuBox { get; } = new SuperTabControlBoxItem();
    }

    public class SuperTabControlBoxItem : BaseItem { }
}
