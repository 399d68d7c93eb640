// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);

    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);

    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    /// <summary>Data of a node event (AfterNodeSelect, AfterExpand, AfterCollapse ...).</summary>
    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(eTreeAction action, Node node)
        {
            Action = action;
            Node = node;
        }

        public eTreeAction Action { get; }

        public Node Node { get; }
    }

    /// <summary>Data of a node event that can be cancelled (BeforeNodeSelect ...).</summary>
    public class AdvTreeNodeCancelEventArgs : AdvTreeNodeEventArgs
    {
        public AdvTreeNodeCancelEventArgs(eTreeAction action, Node node) : base(action, node)
        {
        }

        public bool Cancel { get; set; }
    }

    /// <summary>Data of a cell event (AfterCheck ...).</summary>
    public class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(eTreeAction action, Cell cell)
        {
            Action = action;
            Cell = cell;
        }

        public eTreeAction Action { get; }

        public Cell Cell { get; }
    }

    /// <summary>Data of a mouse event on a node (NodeClick, NodeDoubleClick, NodeMouseEnter ...).</summary>
    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int delta, int x, int y)
        {
            Node = node;
            Button = button;
            Clicks = clicks;
            Delta = delta;
            X = x;
            Y = y;
        }

        public Node Node { get; }

        public MouseButtons Button { get; }

        public int Clicks { get; }

        public int Delta { get; }

        public int X { get; }

        public int Y { get; }
    }
}
