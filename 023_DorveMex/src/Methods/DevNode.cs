using System.Windows.Forms;
using Common;
using Common.Cail;

namespace DorveMex.Methods
{
    /// <summary>
    /// A device (middle machine) in the calibration tree, named by its IP.
    /// </summary>
    public class DevNode : TreeNode
    {
        public DevNode(Device dev)
        {
            Dev = dev;
        }

        public Device Dev { get; private set; }

        public override string ToString()
        {
            return string.Format("{0} ({1}-{2})", Dev.IP, Dev.DevType, Dev.DevID);
        }
    }
}
