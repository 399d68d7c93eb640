/*
 * Tree node that carries a GroupBox reference in its grp property.
 */
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config
{
    internal class grpTreeNode : TreeNode
    {
        public grpTreeNode(string text) : base(text)
        {
        }

        public GroupBox grp { get; set; }
    }
}
