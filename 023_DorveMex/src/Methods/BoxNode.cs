using System.Windows.Forms;
using Common;
using Common.Cail;

namespace DorveMex.Methods
{
    /// <summary>
    /// A calibration box (lower machine) of a device in the calibration tree.
    /// </summary>
    public class BoxNode : TreeNode
    {
        public BoxNode(CailBox box)
        {
            Box = box;
        }

        public CailBox Box { get; private set; }

        public override string ToString()
        {
            return string.Format("Box {0} ({1})", Box.xwjID, Box.boxType);
        }
    }
}
