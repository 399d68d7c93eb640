using System.Windows.Forms;
using Common;
using Common.Cail;

namespace DorveMex.Methods
{
    /// <summary>
    /// The group of multimeters connected directly (found on line).
    /// </summary>
    public class DirectlyConnectMultNode : TreeNode
    {
        public override string ToString()
        {
            return "Multimeters";
        }
    }
}
