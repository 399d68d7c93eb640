// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.AdvTree
{
    /// <summary>How the lines between a tree's nodes are drawn.</summary>
    public class NodeConnector : Component
    {
        public NodeConnector()
        {
        }

        public NodeConnector(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Color LineColor { get; set; } = SystemColors.ControlDark;

        public int LineWidth { get; set; } = 1;
    }
}
