using System.Collections.Generic;

namespace WpfCommon.Models
{
    /// <summary>
    /// A node of a settings tree: a group (IsGroup) or a page, shown by its Header, with the nodes
    /// under it.
    /// </summary>
    public class ConfigTreeNode
    {
        public bool IsGroup { get; set; }

        public string Header { get; set; }

        public List<ConfigTreeNode> Children { get; set; } = new List<ConfigTreeNode>();
    }
}
