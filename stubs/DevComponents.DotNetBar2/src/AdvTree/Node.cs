// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>A node of an AdvTree: its cells (cell 0 is its own text and check box) and its child nodes.</summary>
    public class Node
    {
        private bool _expanded;
        private ElementStyle _style;
        private int _imageIndex = -1;
        private string _tooltip = "";

        public Node()
        {
            View = new NodeView(this);
            Cells = new CellCollection(this);
            Cells.Add(new Cell());
            Nodes = new NodeCollection(this);
        }

        public Node(string text) : this()
        {
            Text = text;
        }

        internal NodeView View { get; }

        /// <summary>Raised when the node is clicked.</summary>
        public event System.EventHandler NodeClick;

        internal void OnNodeClick()
        {
            NodeClick?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>The tree that holds this node among its top nodes.</summary>
        internal AdvTree OwnerTree { get; set; }

        public CellCollection Cells { get; }

        public NodeCollection Nodes { get; }

        public Node Parent { get; internal set; }

        public string Name { get; set; }

        public object Tag { get; set; }

        public object DataKey { get; set; }

        public bool Editable { get; set; } = true;

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public bool DragDropEnabled { get; set; } = true;

        public eNodeExpandVisibility ExpandVisibility { get; set; }

        public Image Image { get; set; }

        public Image ImageExpanded { get; set; }

        public ElementStyle StyleSelected { get; set; }

        public string Text
        {
            get { return Cells[0].Text; }
            set { Cells[0].Text = value; }
        }

        public bool Checked
        {
            get { return Cells[0].Checked; }
            set { Cells[0].Checked = value; }
        }

        public CheckState CheckState
        {
            get { return Cells[0].CheckState; }
            set { Cells[0].CheckState = value; }
        }

        public bool CheckBoxVisible
        {
            get { return Cells[0].CheckBoxVisible; }
            set { Cells[0].CheckBoxVisible = value; }
        }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return Cells[0].CheckBoxStyle; }
            set { Cells[0].CheckBoxStyle = value; }
        }

        public bool CheckBoxThreeState
        {
            get { return Cells[0].CheckBoxThreeState; }
            set { Cells[0].CheckBoxThreeState = value; }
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

        /// <summary>The tree the node is in (null while it is in none).</summary>
        public AdvTree TreeControl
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

        private NodeCollection Siblings
        {
            get
            {
                if (Parent != null)
                {
                    return Parent.Nodes;
                }
                return OwnerTree?.Nodes;
            }
        }

        public bool HasChildNodes
        {
            get { return Nodes.Count > 0; }
        }

        public Node FirstNode
        {
            get { return Nodes.Count > 0 ? Nodes[0] : null; }
        }

        public Node LastNode
        {
            get { return Nodes.Count > 0 ? Nodes[Nodes.Count - 1] : null; }
        }

        public Node NextNode
        {
            get
            {
                NodeCollection siblings = Siblings;
                int index = Index;
                return siblings != null && index + 1 < siblings.Count ? siblings[index + 1] : null;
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

        public string FullPath
        {
            get
            {
                List<string> parts = new List<string>();
                for (Node node = this; node != null; node = node.Parent)
                {
                    parts.Insert(0, node.Text);
                }
                AdvTree tree = TreeControl;
                return string.Join(tree != null ? tree.PathSeparator : "\\", parts.ToArray());
            }
        }

        public void Expand()
        {
            Expanded = true;
        }

        public void Collapse()
        {
            Expanded = false;
        }

        public void Toggle()
        {
            Expanded = !Expanded;
        }

        public void ExpandAll()
        {
            Expand();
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
            Collapse();
        }

        public void EnsureVisible()
        {
            if (View.TreeView != null)
            {
                View.EnsureVisible();
            }
        }

        /// <summary>Takes the node out of the collection that holds it.</summary>
        public void Remove()
        {
            if (Parent != null)
            {
                Parent.Nodes.Remove(this);
            }
            else if (OwnerTree != null)
            {
                OwnerTree.Nodes.Remove(this);
            }
        }

        /// <summary>Shows the node anew (text, cells, style).</summary>
        public void Refresh()
        {
            UpdateView();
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

        internal void UpdateView()
        {
            string text = Markup.StripTags(Cells.Count > 0 ? Cells[0].Text : "");
            AdvTree tree = TreeControl;
            if (Cells.Count > 1 && (tree == null || tree.Columns.Count == 0))
            {
                StringBuilder builder = new StringBuilder(text);
                for (int i = 1; i < Cells.Count; i++)
                {
                    builder.Append("   ").Append(Markup.StripTags(Cells[i].Text));
                }
                text = builder.ToString();
            }
            if (View.Text != text)
            {
                View.Text = text;
            }
            if (Cells.Count > 0)
            {
                bool isChecked = Cells[0].CheckState != CheckState.Unchecked;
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
                if (Cells[0].CheckBoxVisible && tree != null && !tree.CheckBoxes)
                {
                    tree.CheckBoxes = true;
                }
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
                if (_style.Font != null)
                {
                    View.NodeFont = _style.Font;
                }
            }
            tree?.Invalidate();
        }

        /// <summary>A cell's check state was set (in code or by the user through the tree view): show it and tell the tree.</summary>
        internal void CellCheckChanged(Cell cell)
        {
            UpdateView();
            TreeControl?.OnCellChecked(cell, eTreeAction.Code);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
