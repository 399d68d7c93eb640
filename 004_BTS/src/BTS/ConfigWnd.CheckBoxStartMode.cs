/*
 * Nested checkbox that holds one fixed start mode and takes its caption from Common.SystemSet.Text
 * for that mode, so a checked box can be mapped back to its mode.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Network;
using Common;
using Common.Resource;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        private class CheckBoxStartMode : CheckBoxX
        {
            private Common.SystemSet.StartMode _t;
            /// <summary>
            /// Read-only: the mode is set only by the constructor.
            /// </summary>
            public Common.SystemSet.StartMode T
            {
                get { return _t; }
            }
            public CheckBoxStartMode(Common.SystemSet.StartMode t)
            {
                _t = t;
                this.Text = Common.SystemSet.Text(t);
            }
        }

    }
}
