// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): the AdvTree node
// (DevComponents.AdvTree.Node) and its collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>A tree row. Cells[0] holds Text; Cells.Add puts further cells into the next columns.</summary>
    public class Node
    {
        bool expanded, visible = true;
        Image image;
        internal NodeCollection Owner;

        public Node()
        {
            Cells = new CellCollection(this);
            Cells.Add(new Cell());
            Nodes = new NodeCollection(this, null);
            NodesColumns = new ColumnHeaderCollection { Changed = Changed };
        }

        public Node(string text) : this() { Text = text; }

        public CellCollection Cells { get; }
        public NodeCollection Nodes { get; }
        public ColumnHeaderCollection NodesColumns { get; }
        public bool NodesColumnsHeaderVisible { get; set; } = true;
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>The Tag as text (file nodes keep their path there).</summary>
        public string TagString { get => Tag?.ToString(); set => Tag = value; }
        public bool Editable { get; set; } = true;
        public ElementStyle Style { get; set; }
        public ElementStyle StyleSelected { get; set; }
        public bool FullRowBackground { get; set; }
        public eCellLayout CellLayout { get; set; }
        public eNodeExpandVisibility ExpandVisibility { get; set; }
        /// <summary>A ButtonItem (its SubItems pop up on right click) or a ContextMenuStrip.</summary>
        public object ContextMenu { get; set; }
        /// <summary>The cell last clicked.</summary>
        public Cell SelectedCell { get; set; }

        public event EventHandler NodeClick;
        public event EventHandler NodeDoubleClick;
        internal void OnNodeClick() { NodeClick?.Invoke(this, EventArgs.Empty); }
        internal void OnNodeDoubleClick() { NodeDoubleClick?.Invoke(this, EventArgs.Empty); }

        public string Text
        {
            get => Cells.Count > 0 ? Cells[0].Text : "";
            set { if (Cells.Count == 0) Cells.Add(new Cell()); Cells[0].Text = value; }
        }

        public Image Image { get => image; set { image = value; Changed(); } }

        public Control HostedControl
        {
            get => Cells.Count > 0 ? Cells[0].HostedControl : null;
            set { if (Cells.Count == 0) Cells.Add(new Cell()); Cells[0].HostedControl = value; }
        }

        public bool Visible { get => visible; set { visible = value; Changed(); } }

        /// <summary>Collapsing a node in a tree raises the tree's BeforeCollapse, which may cancel it.</summary>
        public bool Expanded
        {
            get => expanded;
            set => SetExpanded(value, eTreeAction.Code);
        }

        internal void SetExpanded(bool value, eTreeAction action)
        {
            if (value == expanded) return;
            if (!value && TreeControl != null && !TreeControl.OnBeforeCollapse(this, action)) return;
            expanded = value;
            Changed();
        }

        public Node Parent => Owner?.OwnerNode;

        internal AdvTree TreeControl => Owner == null ? null : Owner.OwnerNode != null ? Owner.OwnerNode.TreeControl : Owner.OwnerTree;

        public int Index => Owner == null ? -1 : Owner.IndexOf(this);

        public Node NextNode
        {
            get
            {
                int i = Index;
                return i >= 0 && i + 1 < Owner.Count ? Owner[i + 1] : null;
            }
        }

        public void MoveUp() { Move(-1); }
        public void MoveDown() { Move(1); }

        void Move(int by)
        {
            int i = Index;
            if (i < 0 || i + by < 0 || i + by >= Owner.Count) return;
            Owner.Swap(i, i + by);
        }

        /// <summary>Expands the parents and scrolls the node into view.</summary>
        public void EnsureVisible()
        {
            for (Node p = Parent; p != null; p = p.Parent) p.Expanded = true;
            TreeControl?.ScrollIntoView(this);
        }

        /// <summary>Takes the node out of its tree.</summary>
        public void Dispose()
        {
            Owner?.Remove(this);
        }

        internal bool IsUnder(Node ancestor)
        {
            for (Node n = this; n != null; n = n.Parent) if (n == ancestor) return true;
            return false;
        }

        internal void Changed() { TreeControl?.RequestLayout(); }
    }

    public class NodeCollection : Collection<Node>
    {
        internal readonly Node OwnerNode;
        internal readonly AdvTree OwnerTree;

        internal NodeCollection(Node ownerNode, AdvTree ownerTree) { OwnerNode = ownerNode; OwnerTree = ownerTree; }

        AdvTree Tree => OwnerNode != null ? OwnerNode.TreeControl : OwnerTree;

        public new int Add(Node node) { base.Add(node); return Count - 1; }

        public void AddRange(Node[] nodes) { foreach (Node n in nodes) Add(n); }

        public void Sort(IComparer comparer)
        {
            ((List<Node>)Items).Sort((a, b) => comparer.Compare(a, b));
            Tree?.RequestLayout();
        }

        internal void Swap(int a, int b)
        {
            Node n = Items[a];
            Items[a] = Items[b];
            Items[b] = n;
            Tree?.RequestLayout();
        }

        protected override void InsertItem(int index, Node item)
        {
            item.Owner?.Remove(item);
            item.Owner = this;
            base.InsertItem(index, item);
            Tree?.RequestLayout();
        }

        protected override void RemoveItem(int index)
        {
            Node n = this[index];
            Tree?.NodeLeaving(n);
            n.Owner = null;
            base.RemoveItem(index);
            Tree?.RequestLayout();
        }

        protected override void SetItem(int index, Node item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            AdvTree tree = Tree;
            foreach (Node n in this) { tree?.NodeLeaving(n); n.Owner = null; }
            base.ClearItems();
            tree?.RequestLayout();
        }
    }
}
