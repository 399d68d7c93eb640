// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;

namespace DevComponents.AdvTree
{
    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);

    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    /// <summary>Data of a node event (AfterNodeSelect, AfterExpand, AfterCollapse).</summary>
    public class AdvTreeNodeEventArgs : EventArgs
    {
        internal AdvTreeNodeEventArgs(Node node)
        {
            Node = node;
        }

        public Node Node { get; }
    }

    /// <summary>Data of a cell event (AfterCheck): the cell and how its check state was changed.</summary>
    public class AdvTreeCellEventArgs : EventArgs
    {
        internal AdvTreeCellEventArgs(eTreeAction action, Cell cell)
        {
            Action = action;
            Cell = cell;
        }

        public eTreeAction Action { get; }

        public Cell Cell { get; }
    }

    /// <summary>Data of a mouse event on a node (NodeClick, NodeDoubleClick, NodeMouseEnter).</summary>
    public class TreeNodeMouseEventArgs : EventArgs
    {
        internal TreeNodeMouseEventArgs(Node node, int x, int y)
        {
            Node = node;
            X = x;
            Y = y;
        }

        public Node Node { get; }

        public int X { get; }

        public int Y { get; }
    }
}
