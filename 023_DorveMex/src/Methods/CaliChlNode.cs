using System.Windows.Forms;
using Common;
using Common.Cail;

namespace DorveMex.Methods
{
    /// <summary>
    /// A channel of a box in the calibration tree.
    /// </summary>
    public class CaliChlNode : TreeNode
    {
        public CaliChlNode(CaliChannel chl)
        {
            Chl = chl;
        }

        public CaliChannel Chl { get; private set; }

        public override string ToString()
        {
            return string.Format("CH{0}", Chl.ChlID);
        }
    }
}
