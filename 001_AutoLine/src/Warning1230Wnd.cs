/*
 * Shows a topmost warning dialog whose label shows WarningString; the caller reads DialogResult,
 * which is OK only after the spray button is confirmed in a Yes/No box, and Cancel from the ignore
 * button.
 */
using System;
using System.Windows.Forms;

namespace AutoLine
{
    /// <summary>
    /// 警告信息对话框
    /// </summary>
    public partial class Warning1230Wnd : Form
    {
        private string warningString; //警告信息
        public string WarningString
        {
            set { warningString = value; }
            get { return warningString; }
        }

        public Warning1230Wnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 发送1230
        /// </summary>
        private void btnSend1230_Click(object sender, EventArgs e)
        {
            // Declining the confirmation returns without closing, so the dialog stays open.
            if (MessageBox.Show(Common.Resource.Resource.SureToSend1230, Common.Resource.Resource.ask, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 忽略
        /// </summary>
        private void btnIgnore_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 载入
        /// </summary>
        private void Warning1230Wnd_Shown(object sender, EventArgs e)
        {
            // Set on Shown rather than in the constructor, so a WarningString assigned after
            // construction but before showing is displayed.
            lblWarning.Text = WarningString;
        }
    }
}
