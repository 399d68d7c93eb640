/*
 * Shows a check-result message set through Tip. Closing it through the button requires the current
 * user to pass a password check that grants the Continue permission.
 */
using System;
using System.Windows.Forms;
using Network;
using Common;

namespace BTS.CalveBex
{


    public partial class ChlCheckTipWnd : Form
    {

        public string Tip
        {
            set
            {
                this.label1.Text = value;
            }
            get
            {
                return this.label1.Text;
            }
        }

        Network.Client _client;
        Common.SysConfigParam _sysConfig;

        public ChlCheckTipWnd(Network.Client client, Common.SysConfigParam sysConfig)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            _client = client;
            _sysConfig = sysConfig;
        }

        #region private

        /// <summary>
        /// Re-prompts the logged-in user's password through UserLogin in CheckPwd mode. Unless that
        /// dialog returns OK, the window stays open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (new UserLogin(_client, StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig) { PopedomTypeList = { UserManager.type.Continue } }.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Close();
        }
        #endregion
    }
}
