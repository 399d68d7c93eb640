using System.Windows.Forms;
using Common;
using Common.Cail;

namespace DorveMex.Methods
{
    /// <summary>
    /// A temperature calibration tool found on line, by its IP.
    /// </summary>
    public class ConTempIPNode : TreeNode
    {
        public ConTempIPNode(string ip)
        {
            IP = ip;
        }

        public string IP { get; private set; }

        public override string ToString()
        {
            return IP;
        }
    }
}
