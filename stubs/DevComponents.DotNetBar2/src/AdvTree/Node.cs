// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>A node of an AdvTree: its text and check box (held by its cell) and its child nodes, shown by a tree view node.</summary>
    public class Node
    {
        private readonly Cell _cell = new Cell();
        private bool _expanded;
        private ElementStyle _style;
        private int _imageIndex = -1;
        private string _tooltip = "";

        public Node()
        {
            View = new NodeView(this);
            _cell.Parent = this;
            Nodes = new NodeCollection(this);
        }

        /// <summary>Raised when the node is clicked.</summary>
        public event EventHandler NodeClick;

        internal NodeView View { get; }

        /// <summary>The tree that holds this node among its top nodes.</summary>
        internal AdvTree OwnerTree { get; set; }

        public NodeCollection Nodes { get; }

        public Node Parent { get; internal set; }

        public string Name { get; set; }

        /// <summary>The menu shown when the node is clicked with the right button (a ContextMenuStrip).</summary>
        public object ContextMenu { get; set; }

        public bool Enabled { get; set; } = true;

        public eNodeExpandVisibility ExpandVisibility { get; set; }

        public string Text
        {
            get { return _cell.Text; }
            set { _cell.Text = value; }
        }

        public bool Checked
        {
            get { return _cell.CheckState == CheckState.Checked; }
            set { _cell.CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return _cell.CheckState; }
            set { _cell.CheckState = value; }
        }

        public bool CheckBoxVisible
        {
            get { return _cell.CheckBoxVisible; }
            set { _cell.CheckBoxVisible = value; }
        }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return _cell.CheckBoxStyle; }
            set { _cell.CheckBoxStyle = value; }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            set
            {
                _tooltip = value ?? "";
                View.ToolTipText = _tooltip;
            }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set
            {
                _imageIndex = value;
                View.ImageIndex = value;
                View.SelectedImageIndex = value;
            }
        }

        public ElementStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                UpdateView();
            }
        }

        public bool Expanded
        {
            get { return View.TreeView != null ? View.IsExpanded : _expanded; }
            set
            {
                _expanded = value;
                ApplyExpanded();
            }
        }

        public int Level
        {
            get
            {
                int level = 0;
                for (Node node = Parent; node != null; node = node.Parent)
                {
                    level++;
                }
                return level;
            }
        }

        public int Index
        {
            get
            {
                NodeCollection siblings = Siblings;
                return siblings == null ? -1 : siblings.IndexOf(this);
            }
        }

        public Node PrevNode
        {
            get
            {
                NodeCollection siblings = Siblings;
                int index = Index;
                return siblings != null && index > 0 ? siblings[index - 1] : null;
            }
        }

        public bool IsSelected
        {
            get
            {
                AdvTree tree = TreeControl;
                return tree != null && tree.SelectedNode == this;
            }
        }

        public Rectangle Bounds
        {
            get { return View.Bounds; }
        }

        /// <summary>The tree the node is in (null while it is in none).</summary>
        internal AdvTree TreeControl
        {
            get
            {
                Node root = this;
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                return root.OwnerTree;
            }
        }

        private NodeCollection Siblings
        {
            get { return Parent != null ? Parent.Nodes : OwnerTree?.Nodes; }
        }

        /// <summary>Takes the node out of the collection that holds it.</summary>
        internal void Remove()
        {
            Siblings?.Remove(this);
        }

        internal void OnNodeClick()
        {
            NodeClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The node (with the nodes below it) has come into a tree view: show it as it is.</summary>
        internal void Attached()
        {
            UpdateView();
            foreach (Node node in Nodes)
            {
                node.Attached();
            }
            ApplyExpanded();
        }

        internal void ApplyExpanded()
        {
            if (View.TreeView == null)
            {
                return;
            }
            if (_expanded && !View.IsExpanded)
            {
                View.Expand();
            }
            else if (!_expanded && View.IsExpanded)
            {
                View.Collapse();
            }
        }

        /// <summary>Called by the tree view when it expanded or collapsed the node itself.</summary>
        internal void SetExpandedState(bool expanded)
        {
            _expanded = expanded;
        }

        /// <summary>Shows the node's text (markup tags taken out), check state and style on its tree view node.</summary>
        internal void UpdateView()
        {
            string text = Markup.StripTags(_cell.Text);
            if (View.Text != text)
            {
                View.Text = text;
            }
            AdvTree tree = TreeControl;
            bool isChecked = _cell.CheckState != CheckState.Unchecked;
            if (View.Checked != isChecked)
            {
                tree?.BeginInternalCheck();
                try
                {
                    View.Checked = isChecked;
                }
                finally
                {
                    tree?.EndInternalCheck();
                }
            }
            if (_cell.CheckBoxVisible && tree != null && !tree.CheckBoxes)
            {
                tree.CheckBoxes = true;
            }
            if (_style != null)
            {
                if (!_style.TextColor.IsEmpty)
                {
                    View.ForeColor = _style.TextColor;
                }
                if (!_style.BackColor.IsEmpty)
                {
                    View.BackColor = _style.BackColor;
                }
            }
        }

        /// <summary>The cell's check state was set in code: show it and tell the tree.</summary>
        internal void CellCheckChanged(Cell cell)
        {
            UpdateView();
            TreeControl?.OnCellChecked(cell, eTreeAction.Code);
        }

        /// <summary>The cell of the node (the one AfterCheck reports).</summary>
        internal Cell Cell
        {
            get { return _cell; }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
