// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    /// <summary>The tree view node that shows a Node.</summary>
    internal class NodeView : TreeNode
    {
        public NodeView(Node owner)
        {
            Owner = owner;
        }

        public Node Owner { get; }
    }
}
