/*
 * Declares MenuMsg, a handler type taking a sender and a MenuEvent.
 */
using Common;
using Common.Resource;
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace Steps
{
    public partial class StepOtherView : Form
    {
        public delegate void MenuMsg(object sender, MenuEvent e);
    }
}
