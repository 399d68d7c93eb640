// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.AdvTree
{
    /// <summary>How the lines between a tree's nodes are drawn.</summary>
    public class NodeConnector : Component
    {
        public Color LineColor { get; set; } = SystemColors.ControlDark;
    }
}
