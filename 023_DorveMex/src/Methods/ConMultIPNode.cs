using System.Windows.Forms;
using Common;
using Common.Cail;

namespace DorveMex.Methods
{
    /// <summary>
    /// A multimeter found on line, by its IP.
    /// </summary>
    public class ConMultIPNode : TreeNode
    {
        public ConMultIPNode(string ip)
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
