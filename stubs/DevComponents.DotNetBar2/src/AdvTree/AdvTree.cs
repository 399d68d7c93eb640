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
    /// </summary>
    [ToolboxItem(true)]
    public class AdvTree : TreeView, ISupportInitialize
    {
        private Node _selected;
        private int _internalCheck;
        private int _internalSelect;

        public AdvTree()
        {
            Nodes = new NodeCollection(this);
            HideSelection = false;
            ShowNodeToolTips = true;
        }

        public event AdvTreeNodeEventHandler AfterNodeSelect;

        public event EventHandler SelectedIndexChanged;

        public new event AdvTreeCellEventHandler AfterCheck;

        public new event AdvTreeNodeEventHandler AfterExpand;

        public new event AdvTreeNodeEventHandler AfterCollapse;

        public event TreeNodeMouseEventHandler NodeClick;

        public event TreeNodeMouseEventHandler NodeDoubleClick;

        public event TreeNodeMouseEventHandler NodeMouseEnter;

        public new NodeCollection Nodes { get; }

        /// <summary>The tree view's own nodes.</summary>
        internal TreeNodeCollection ViewNodes
        {
            get { return base.Nodes; }
        }

        /// <summary>
        /// Columns are only kept here and never shown, whereas the real tree shows them as column
        /// headers with a cell for each column.
        /// </summary>
        public ColumnHeaderCollection Columns { get; } = new ColumnHeaderCollection();

        /// <summary>
        /// These styles and the node and cell styles below are only stored; this stub draws nodes
        /// the plain tree view way, while the real tree paints nodes with them.
        /// </summary>
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public ElementStyle NodeStyle { get; set; }

        public ElementStyle NodeStyleMouseOver { get; set; }

        public ElementStyle NodeStyleSelected { get; set; }

        public ElementStyle CellStyleDefault { get; set; }

        public NodeConnector NodesConnector { get; set; }

        public bool ColumnsVisible { get; set; } = true;

        /// <summary>
        /// Only stored: nodes cannot be dragged here, while the real tree lets the user drag and
        /// drop nodes when this is true.
        /// </summary>
        public bool DragDropEnabled { get; set; } = true;

        public bool DragDropNodeCopyEnabled { get; set; } = true;

        public bool AllowExternalDrop { get; set; } = true;

        /// <summary>
        /// Only stored: the tree view selects one node at a time, whereas the real tree allows
        /// several nodes to be selected when this is set.
        /// </summary>
        public bool MultiSelect { get; set; }

        public bool SelectionBox { get; set; } = true;

        public eSelectionStyle SelectionBoxStyle { get; set; }

        public int ExpandWidth { get; set; } = 10;

        public int NodeSpacing { get; set; }

        public bool HScrollBarVisible { get; set; } = true;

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
                Selected(value);
            }
        }

        /// <summary>The index of the selected node among its siblings (-1 when none is selected); set, it selects that top node.</summary>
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

        /// <summary>Begins the designer's initialization (nothing is held back here).</summary>
        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>Ends the designer's initialization: shows the nodes as they were set.</summary>
        void ISupportInitialize.EndInit()
        {
            foreach (Node node in Nodes)
            {
                node.Attached();
            }
        }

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

        private void Selected(Node node)
        {
            if (node == _selected || _internalSelect > 0)
            {
                return;
            }
            _selected = node;
            AfterNodeSelect?.Invoke(this, new AdvTreeNodeEventArgs(node));
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private static Node Owner(TreeNode node)
        {
            return (node as NodeView)?.Owner;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            Selected(Owner(e.Node));
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (_internalCheck > 0)
            {
                return;
            }
            Node node = Owner(e.Node);
            if (node != null)
            {
                node.Cell.SetCheckState(e.Node.Checked ? CheckState.Checked : CheckState.Unchecked);
                eTreeAction action = e.Action == TreeViewAction.ByMouse ? eTreeAction.Mouse
                    : e.Action == TreeViewAction.ByKeyboard ? eTreeAction.Keyboard : eTreeAction.Code;
                OnCellChecked(node.Cell, action);
            }
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                node.SetExpandedState(true);
                AfterExpand?.Invoke(this, new AdvTreeNodeEventArgs(node));
            }
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                node.SetExpandedState(false);
                AfterCollapse?.Invoke(this, new AdvTreeNodeEventArgs(node));
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                node.OnNodeClick();
                NodeClick?.Invoke(this, new TreeNodeMouseEventArgs(node, e.X, e.Y));
                ContextMenuStrip menu = node.ContextMenu as ContextMenuStrip;
                if (e.Button == MouseButtons.Right && menu != null)
                {
                    menu.Show(this, e.Location);
                }
            }
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                NodeDoubleClick?.Invoke(this, new TreeNodeMouseEventArgs(node, e.X, e.Y));
            }
        }

        protected override void OnNodeMouseHover(TreeNodeMouseHoverEventArgs e)
        {
            base.OnNodeMouseHover(e);
            Node node = Owner(e.Node);
            if (node != null)
            {
                Point point = PointToClient(Cursor.Position);
                NodeMouseEnter?.Invoke(this, new TreeNodeMouseEventArgs(node, point.X, point.Y));
            }
        }
    }
}
