/*
 * Dialog that collects a tray barcode and a retest flag. OK is accepted only for a non-blank code,
 * and only after the logged-in user re-enters their password and passes an Admin check. Client
 * must be set before OK is pressed, because the login check reads its user information.
 */
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class InputTrayCode : Form
    {
        private Network.Client _client;
        private Common.SysConfigParam _sysConfig;

        public Network.Client Client
        {
            get { return _client; }
            set { _client = value; }
        }
        public string TrayCode
        {
            get { return txtTrayCode.Text; }
            set { txtTrayCode.Text = value; }
        }

        public bool Retest
        {
            get { return checkBoxRetest.Checked; }
            set { checkBoxRetest.Checked = value; }
        }

        public InputTrayCode(Common.SysConfigParam sysConfig)
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;

            _sysConfig = sysConfig;
            RefreshLanguage();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtTrayCode.Text))
            {
                MessageBox.Show(Common.Resource.Resource.InputTrayShow);
                return;
            }

            // Opens a password check for the user currently logged in on the client; adding Admin
            // to PopedomTypeList asks the login dialog for that permission level.
            UserLogin login = new UserLogin(_client, Common.StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
            login.PopedomTypeList.Add(UserManager.type.Admin);
            DialogResult res = login.ShowDialog();

            // On OK, callers read TrayCode and Retest; on cancel or a failed check, the dialog
            // stays open for another try.
            if (res == DialogResult.OK)
            {
                Close();
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RefreshLanguage()
        {
            label1.Text = Common.Resource.Resource.TrayCode;
            checkBoxRetest.Text = Common.Resource.Resource.InputTrayText1;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
            this.Text = Common.Resource.Resource.InputTrayText2;
        }
    }
}
