// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>
    /// A tree of Nodes built on the tree view: selecting a node raises AfterNodeSelect and SelectedIndexChanged, a click
    /// on a node NodeClick, checking a node's check box AfterCheck, expanding and collapsing AfterExpand and AfterCollapse.
    /// With columns, each node's cells are drawn under them.
    /// </summary>
    [ToolboxItem(true)]
    public class AdvTree : TreeView, ISupportInitialize
    {
        private Node _selected;
        private int _internalCheck;

        public AdvTree()
        {
            Nodes = new NodeCollection(this);
            Columns = new ColumnHeaderCollection(this);
            HideSelection = false;
            ShowNodeToolTips = true;
        }

        public event AdvTreeNodeCancelEventHandler BeforeNodeSelect;

        public event AdvTreeNodeEventHandler AfterNodeSelect;

        public event EventHandler SelectedIndexChanged;

        public new event AdvTreeCellEventHandler AfterCheck;

        public new event AdvTreeNodeEventHandler AfterExpand;

        public new event AdvTreeNodeEventHandler AfterCollapse;

        public event TreeNodeMouseEventHandler NodeClick;

        public event TreeNodeMouseEventHandler NodeDoubleClick;

        public event TreeNodeMouseEventHandler NodeMouseDown;

        public event TreeNodeMouseEventHandler NodeMouseEnter;

        public new NodeCollection Nodes { get; }

        /// <summary>The tree view's own nodes.</summary>
        internal TreeNodeCollection ViewNodes
        {
            get { return base.Nodes; }
        }

        public ColumnHeaderCollection Columns { get; }

        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public ElementStyle NodeStyle { get; set; }

        public ElementStyle NodeStyleMouseOver { get; set; }

        public ElementStyle NodeStyleSelected { get; set; }

        public ElementStyle CellStyleDefault { get; set; }

        public NodeConnector NodesConnector { get; set; }

        public bool ColumnsVisible { get; set; } = true;

        public bool DragDropEnabled { get; set; } = true;

        public bool DragDropNodeCopyEnabled { get; set; } = true;

        public bool AllowExternalDrop { get; set; } = true;

        public bool MultiSelect { get; set; }

        public bool SelectionBox { get; set; } = true;

        public eSelectionStyle SelectionBoxStyle { get; set; }

        public int ExpandWidth { get; set; } = 10;

        public int NodeSpacing { get; set; }

        public bool HScrollBarVisible { get; set; } = true;

        public bool VScrollBarVisible { get; set; } = true;

        public Color GridLinesColor { get; set; }

        public Color AlternateRowColor { get; set; }

        public Color TileGroupLineColor { get; set; }

        public bool FormattingEnabled { get; set; }

        public new Node SelectedNode
        {
            get
            {
                NodeView view = base.SelectedNode as NodeView;
                return view != null ? view.Owner : _selected;
            }
            set
            {
                if (value != null && value.TreeControl != this)
                {
                    return;
                }
                base.SelectedNode = value?.View;
                Selected(value, eTreeAction.Code);
            }
        }

        /// <summary>The index of the selected node among its siblings (-1 when none is selected).</summary>
        public int SelectedIndex
        {
            get
            {
                Node node = SelectedNode;
                return node == null ? -1 : node.Index;
            }
            set
            {
                SelectedNode = value >= 0 && value < Nodes.Count ? Nodes[value] : null;
            }
        }

        /// <summary>The nodes in the tree, depth first.</summary>
        public Node FindNodeByName(string name)
        {
            Node[] found = Nodes.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>The node at a point of the client area.</summary>
        public Node GetNodeAt(int x, int y)
        {
            NodeView view = base.GetNodeAt(x, y) as NodeView;
            return view?.Owner;
        }

        public Node GetNodeAt(Point point)
        {
            return GetNodeAt(point.X, point.Y);
        }

        public void ExpandAll()
        {
            foreach (Node node in Nodes)
            {
                node.ExpandAll();
            }
        }

        public void CollapseAll()
        {
            foreach (Node node in Nodes)
            {
                node.CollapseAll();
            }
        }

        /// <summary>Shows all nodes anew.</summary>
        public void RefreshItems()
        {
            foreach (Node node in Nodes)
            {
                node.Attached();
            }
        }

        /// <summary>Begins the designer's initialization (nothing is held back here).</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the designer's initialization: shows what was set.</summary>
        public void EndInit()
        {
            RefreshItems();
        }

        internal void ColumnsChanged()
        {
            DrawMode = Columns.Count > 0 ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            RefreshItems();
            Invalidate();
        }

        private int _internalSelect;

        internal void BeginInternalSelect()
        {
            _internalSelect++;
        }

        internal void EndInternalSelect()
        {
            _internalSelect--;
        }

        internal void BeginInternalCheck()
        {
            _internalCheck++;
        }

        internal void EndInternalCheck()
        {
            _internalCheck--;
        }

        internal void OnCellChecked(Cell cell, eTreeAction action)
        {
            AfterCheck?.Invoke(this, new AdvTreeCellEventArgs(action, cell));
        }

        private void Selected(Node node, eTreeAction action)
        {
            if (node == _selected || _internalSelect > 0)
            {
                return;
            }
            _selected = node;
            AfterNodeSelect?.Invoke(this, new AdvTreeNodeEventArgs(action, node));
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private static eTreeAction ToAction(TreeViewAction action)
        {
            switch (action)
            {
                case TreeViewAction.ByMouse:
                    return eTreeAction.Mouse;
                case TreeViewAction.ByKeyboard:
                    return eTreeAction.Keyboard;
                case TreeViewAction.Expand:
                    return eTreeAction.Expand;
                case TreeViewAction.Collapse:
                    return eTreeAction.Collapse;
                default:
                    return eTreeAction.Code;
            }
        }

        private static Node Owner(TreeNode node)
        {
            return (node as NodeView)?.Owner;
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            Node node = Owner(e.Node);
            if (node != null && BeforeNodeSelect != null)
            {
                AdvTreeNodeCancelEventArgs args = new AdvTreeNodeCancelEventArgs(ToAction(e.Action), node);
                BeforeNodeSelect(this, args);
                e.Cancel = args.Cancel;
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            Selected(Owner(e.Node), ToAction(e.Action));
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (_internalCheck > 0)
            {
                return;
            }
            Node node = Owner(e.Node);
            if (node != null && node.Cells.Count > 0)
            {
                Cell cell = node.Cells[0];
                cell.SetCheckState(e.Node.Checked ? CheckState.Checked : CheckState.Unchecked);
                OnCellChecked(cell, e.Action == TreeViewAction.Unknown ? eTreeAction.Code : ToAction(e.Action));
            }
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                node.SetExpandedState(true);
                AfterExpand?.Invoke(this, new AdvTreeNodeEventArgs(ToAction(e.Action), node));
            }
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                node.SetExpandedState(false);
                AfterCollapse?.Invoke(this, new AdvTreeNodeEventArgs(ToAction(e.Action), node));
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                node.OnNodeClick();
                NodeClick?.Invoke(this, new TreeNodeMouseEventArgs(node, e.Button, e.Clicks, e.Delta, e.X, e.Y));
            }
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                NodeDoubleClick?.Invoke(this, new TreeNodeMouseEventArgs(node, e.Button, e.Clicks, e.Delta, e.X, e.Y));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Node node = GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                NodeMouseDown?.Invoke(this, new TreeNodeMouseEventArgs(node, e.Button, e.Clicks, e.Delta, e.X, e.Y));
            }
        }

        protected override void OnNodeMouseHover(TreeNodeMouseHoverEventArgs e)
        {
            base.OnNodeMouseHover(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                NodeMouseEnter?.Invoke(this, new TreeNodeMouseEventArgs(node, MouseButtons.None, 0, 0, 0, 0));
            }
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Node node = Owner(e.Node);
            if (node == null || Columns.Count == 0)
            {
                e.DrawDefault = true;
                base.OnDrawNode(e);
                return;
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Color fore = selected ? SystemColors.HighlightText : (e.Node.ForeColor.IsEmpty ? ForeColor : e.Node.ForeColor);
            if (selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            }
            int x = e.Bounds.X;
            int columnStart = 0;
            for (int i = 0; i < node.Cells.Count && i < Columns.Count; i++)
            {
                int right = columnStart + Columns[i].Width;
                int width = i == 0 ? Math.Max(0, right - x) : Columns[i].Width;
                int left = i == 0 ? x : columnStart;
                Rectangle rect = new Rectangle(left, e.Bounds.Y, width, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, Markup.StripTags(node.Cells[i].Text), e.Node.NodeFont ?? Font, rect, fore,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                columnStart = right;
            }
            base.OnDrawNode(e);
        }
    }
}
