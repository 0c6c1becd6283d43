// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): the parts of the AdvTree
// (DevComponents.AdvTree) - columns, cells, the connector, the event arguments and the enums.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eCellLayout { Default, Horizontal, Vertical }
    public enum eNodeExpandVisibility { Auto, Visible, Hidden }
    public enum eSelectionStyle { HighlightCells, FullRowSelect, NodeMarker }
    public enum eTreeAction { Code, Mouse, Keyboard, Expand, Collapse }

    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    public class AdvTreeNodeCancelEventArgs : CancelEventArgs
    {
        public AdvTreeNodeCancelEventArgs(eTreeAction action, Node node) { Action = action; Node = node; }
        public eTreeAction Action { get; }
        public Node Node { get; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, eTreeAction action, string newText) { Cell = cell; Action = action; NewText = newText; }
        public Cell Cell { get; }
        public eTreeAction Action { get; }
        public string NewText { get; set; }
    }

    /// <summary>The colour of the lines between nodes.</summary>
    public class NodeConnector
    {
        public Color LineColor { get; set; } = SystemColors.ControlText;
    }

    /// <summary>A column width: Relative is a percentage of the tree width, AutoSize fits the content, else Absolute pixels.</summary>
    public class ColumnWidth
    {
        int absolute, relative;
        bool autoSize;
        internal Action Changed;
        public int Absolute { get => absolute; set { absolute = value; Changed?.Invoke(); } }
        public int Relative { get => relative; set { relative = value; Changed?.Invoke(); } }
        public bool AutoSize { get => autoSize; set { autoSize = value; Changed?.Invoke(); } }
    }

    public class ColumnHeader
    {
        string text = "";
        internal Action Changed;

        public ColumnHeader() { Width.Changed = () => Changed?.Invoke(); }
        public ColumnHeader(string text) : this() { this.text = text; }

        public string Name { get; set; }
        public string Text { get => text; set { text = value ?? ""; Changed?.Invoke(); } }
        public ColumnWidth Width { get; } = new ColumnWidth();
        public int DisplayIndex { get; set; }
        /// <summary>False stops editing of the cells in this column.</summary>
        public bool Editable { get; set; } = true;
        public bool SortingEnabled { get; set; } = true;
        /// <summary>The column takes the width left over at the right.</summary>
        public bool StretchToFill { get => stretch; set { stretch = value; Changed?.Invoke(); } }
        bool stretch;
    }

    public class ColumnHeaderCollection : Collection<ColumnHeader>
    {
        internal Action Changed;

        public new int Add(ColumnHeader column) { base.Add(column); return Count - 1; }
        protected override void InsertItem(int index, ColumnHeader item)
        {
            base.InsertItem(index, item);
            item.Changed = () => Changed?.Invoke();
            Changed?.Invoke();
        }
        protected override void RemoveItem(int index) { this[index].Changed = null; base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { foreach (ColumnHeader c in this) c.Changed = null; base.ClearItems(); Changed?.Invoke(); }
    }

    public class CellImages
    {
        readonly Cell cell;
        Image image;
        internal CellImages(Cell cell) { this.cell = cell; }
        /// <summary>Drawn in front of the cell text.</summary>
        public Image Image { get => image; set { image = value; cell.Changed(); } }
    }

    /// <summary>One cell of a node row; cell 0 holds the node text. A HostedControl is placed over the cell, a HostedItem drawn as a button in it.</summary>
    public class Cell
    {
        string text = "";
        Control hostedControl;
        BaseItem hostedItem;

        public Cell() { Images = new CellImages(this); }
        public Cell(string text) : this() { this.text = text ?? ""; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Editable { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public CellImages Images { get; }
        public ElementStyle StyleNormal { get; set; }
        public ElementStyle StyleSelected { get; set; }
        public ElementStyle StyleMouseOver { get; set; }

        public string Text
        {
            get => text;
            set { text = value ?? ""; Changed(); }
        }

        /// <summary>The node that holds this cell.</summary>
        public Node Parent { get; internal set; }

        public AdvTree TreeControl => Parent?.TreeControl;

        public Control HostedControl
        {
            get => hostedControl;
            set { hostedControl = value; Changed(); }
        }

        public BaseItem HostedItem
        {
            get => hostedItem;
            set { hostedItem = value; Changed(); }
        }

        internal void Changed() { TreeControl?.RequestLayout(); }

        /// <summary>Leaves the tree's display: the hosted control and item are let go.</summary>
        public void Dispose()
        {
            AdvTree tree = TreeControl;
            hostedControl = null;
            hostedItem = null;
            tree?.RequestLayout();
        }
    }

    public class CellCollection : Collection<Cell>
    {
        readonly Node node;
        internal CellCollection(Node node) { this.node = node; }

        public new int Add(Cell cell) { base.Add(cell); return Count - 1; }
        protected override void InsertItem(int index, Cell item) { item.Parent = node; base.InsertItem(index, item); node.Changed(); }
        protected override void RemoveItem(int index) { this[index].Parent = null; base.RemoveItem(index); node.Changed(); }
        protected override void SetItem(int index, Cell item) { this[index].Parent = null; item.Parent = node; base.SetItem(index, item); node.Changed(); }
        protected override void ClearItems() { foreach (Cell c in this) c.Parent = null; base.ClearItems(); node.Changed(); }
    }
}
