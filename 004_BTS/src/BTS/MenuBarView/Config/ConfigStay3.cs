/*
 * A borderless settings form for the pause-notice times and the mail account that sends the
 * notices. SetConfigToDisplay fills the text boxes from a SystemSet, OnApply validates the two
 * time fields, and GetConfigFromDisplay writes the boxes back into a SystemSet.
 * GetConfigFromDisplay parses the times without catching errors, so callers should run OnApply
 * first and stop if it returns false. Clicks on the form's own surface are relayed through
 * OnClicked, and the test button sends a real mail using the values currently entered.
 */
#region

using System;
using System.Windows.Forms;
using Common;
using Common.Resource;

#endregion

namespace BTS.MenuBarView.Config
{
    /// <summary>
    ///     暂停通知及邮件设置
    /// </summary>
    public partial class ConfigStay3 : Form
    {
        /// <summary>
        /// Raised from ConfigStay_Click with the original sender and arguments; nothing is raised
        /// when no handler is attached.
        /// </summary>
        public event EventHandler OnClicked;

        public ConfigStay3()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since the controls are created there; it replaces
            // the designer texts with localized resource strings.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            lblXiaLiao.Text = Resource.CuttingNotice;
            lblShangLiao.Text = Resource.FeddingNotice;
            lblSmtpSvr.Text = Resource.SmtpSvr;
            lblSendFrom.Text = Resource.SendMailFrom;
            lblPwd.Text = Resource.pwd;
            cbDisplayPwd.Text = Resource.showPwd;
            lblSendTo.Text = Resource.SendMailTo;
            btnTest.Text = Resource.MailTest;
        }

        /// <summary>
        ///     显示用户配置到Display
        /// </summary>
        /// <param name="sysSet"></param>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            // Times are shown through double.ToString, so the text uses the current culture's
            // number format.
            txtXiaLiao.Text = sysSet.PauseXiaLiaoTime.ToString();
            txtShangLiao.Text = sysSet.PauseShangLiaoTime.ToString();

            txtSmtpSvr.Text = sysSet.SmtpSvr;
            txtPwd.Text = sysSet.MailPwd;
            txtSendFrom.Text = sysSet.SendFrom;
            txtSendTo.Text = sysSet.SendTo;
        }

        /// <summary>
        ///     Apply -> ok检查
        /// </summary>
        /// <returns></returns>
        public bool OnApply()
        {
            // With both times filled, the ShangLiao time must be strictly greater than the XiaLiao
            // time: 2 and 3.5 pass, while 2 and 2 or 3 and 2 are rejected.
            if (!string.IsNullOrWhiteSpace(txtXiaLiao.Text) && !string.IsNullOrWhiteSpace(txtShangLiao.Text))
            {
                double t1, t2;
                try
                {
                    t1 = double.Parse(txtXiaLiao.Text);
                    t2 = double.Parse(txtShangLiao.Text);
                }
                catch (FormatException ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
                if (t2 <= t1)
                {
                    MessageBox.Show(Resource.CuttingTimeLargeThenFeding);
                    return false;
                }
            }
            else
            {
                // Reached when at least one field is empty; XiaLiao is checked first, so only one
                // message appears.
                if (string.IsNullOrWhiteSpace(txtXiaLiao.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblXiaLiao.Text));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtShangLiao.Text))
                {
                    MessageBox.Show(string.Format(Resource1.empty, lblShangLiao.Text));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Performs no validation. An empty time field leaves the existing value in sysSet
        /// unchanged, while the mail fields are copied as-is, even when empty.
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            if (!string.IsNullOrWhiteSpace(txtXiaLiao.Text))
                sysSet.PauseXiaLiaoTime = double.Parse(txtXiaLiao.Text);
            if (!string.IsNullOrWhiteSpace(txtShangLiao.Text))
                sysSet.PauseShangLiaoTime = double.Parse(txtShangLiao.Text);

            sysSet.SmtpSvr = txtSmtpSvr.Text;
            sysSet.MailPwd = txtPwd.Text;
            sysSet.SendFrom = txtSendFrom.Text;
            sysSet.SendTo = txtSendTo.Text;
        }

        private void ConfigStay_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
                OnClicked.Invoke(sender, e);
        }

        private void cbDisplayPwd_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' shows the password as plain text; '*' restores the mask the designer sets.
            if (cbDisplayPwd.Checked)
                txtPwd.PasswordChar = '\0';
            else
                txtPwd.PasswordChar = '*';
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Fields are checked in on-screen order and the check stops at the first empty one;
            // the message embeds the label text, so it follows the localized field name.
            if (string.IsNullOrWhiteSpace(txtSmtpSvr.Text))
            {
                MessageBox.Show(string.Format(Resource1.empty, lblSmtpSvr.Text));
                return;
            }
            if (string.IsNullOrWhiteSpace(txtSendFrom.Text))
            {
                MessageBox.Show(string.Format(Resource1.empty, lblSendFrom.Text));
                return;
            }
            if (string.IsNullOrWhiteSpace(txtPwd.Text))
            {
                MessageBox.Show(string.Format(Resource1.empty, lblPwd.Text));
                return;
            }
            if (string.IsNullOrWhiteSpace(txtSendTo.Text))
            {
                MessageBox.Show(string.Format(Resource1.empty, lblSendTo.Text));
                return;
            }
            try
            {
                // No attachments are sent, and the same resource string serves as both subject and
                // body.
                string[] attachedFiles = null;
                SendMail.Send(txtSmtpSvr.Text, txtSendFrom.Text, txtPwd.Text, txtSendTo.Text, Resource.PauseNoticeTest,
                    Resource.PauseNoticeTest, attachedFiles);
                MessageBox.Show(Resource.sendMailSuccess);
            }
            catch (Exception ex)
            {
                // Any exception from sending is caught, and its message is appended to the failure
                // text.
                MessageBox.Show(Resource.sendFailed + ":" + ex.Message);
            }
        }
    }
}
