/*
 * Dialog where the logged-in user changes their password. The caller must fill in PwdOld, UserName
 * and UserGroup first, because OnOK checks the typed old password against PwdOld and sends the
 * name and group to the server. The OK button and Enter in any text box both go through OnOK. OnOK
 * checks the fields and then passes one change request, along with the form itself, to
 * Client.SendSetPopedom. OnOK does not close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Network;
using BTSCS;
using Common.Resource;

namespace BTS
{
    public partial class PwdChange : Form
    {
        private Client _client;
        public Client Client
        {
            get { return _client; }
        }

        /// <summary>
        /// Compared exactly with the typed old password. It defaults to empty, and blank input is
        /// rejected before that check, so if it is left unset every attempt ends with the
        /// wrong-password message.
        /// </summary>
        private string _pwdOld = string.Empty;
        public string PwdOld
        {
            get { return _pwdOld; }
            set { _pwdOld = value; }
        }

        /// <summary>
        /// Backed by the read-only name box, so only code can set it.
        /// </summary>
        public string UserName
        {
            get { return txtUseName.Text; }
            set { txtUseName.Text = value; }
        }

        /// <summary>
        /// Sent as bytes through StrChg.StrToByte without any check here.
        /// </summary>
        private string _userGroup = string.Empty;
        public string UserGroup
        {
            get { return _userGroup; }
            set { _userGroup = value; }
        }

        public PwdChange(Client client)
        {
            InitializeComponent();
            _client = client;
            this.Icon = ProgramImage.Icon;

            // Runs after InitializeComponent so the resource strings replace the captions set in
            // the designer.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.chgPwd;

            lblUserName.Text = Resource.userName;
            lblOldPwd.Text = Resource.pwd;
            lblNewPwd.Text = Resource.newPwd;
            lblNewPwdCheck.Text = Resource.newPwdConfirm;

            checkBoxShowPwd.Text = Resource.showPwd;

            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowPwd.Checked)
            {
                // '\0' turns masking off, so all three boxes show plain text.
                txtOldPwd.PasswordChar = '\0';
                txtNewPwd.PasswordChar = '\0';
                txtNewPwdCheck.PasswordChar = '\0';
            }
            else
            {
                txtOldPwd.PasswordChar = '*';
                txtNewPwd.PasswordChar = '*';
                txtNewPwdCheck.PasswordChar = '*';
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OnOK();
        }
        private void OnOK()
        {
            // Checks run in this order and stop at the first failure, each with its own message.
            // Whitespace-only input counts as empty, but the later comparisons use the raw,
            // untrimmed text.
            if (string.IsNullOrWhiteSpace(txtOldPwd.Text))
            {
                MessageBox.Show(Resource.pwdEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtNewPwd.Text))
            {
                MessageBox.Show(Resource.newPwdEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtNewPwdCheck.Text))
            {
                MessageBox.Show(Resource.newPwdConfirmEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (txtOldPwd.Text != _pwdOld)
            {
                MessageBox.Show(Resource.pwdErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Exact, case-sensitive match between the two new-password boxes.
            if (txtNewPwdCheck.Text != txtNewPwd.Text)
            {
                MessageBox.Show(Resource.newPwdNotSame, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                PacketSetPopedom packetSet = new PacketSetPopedom();

                // Holds the type2 operation, the group, the user name and the new password as
                // bytes; it is the only entry in the packet.
                BTSCS.PacketSetPopedom.UserInfo userInfo = new BTSCS.PacketSetPopedom.UserInfo();
                userInfo.OperateType = PacketSetPopedom.UserInfo.type.type2;
                userInfo.UserGroup = StrChg.StrToByte(_userGroup);
                userInfo.User = StrChg.StrToByte(this.UserName);
                userInfo.Pwd = StrChg.StrToByte(txtNewPwd.Text);
                packetSet.ListUserInfo.Add(userInfo);
                _client.SendSetPopedom(packetSet, this);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hooked to every text box and to the form's own KeyDown, so Enter takes the same path as
        /// the OK button.
        /// </summary>
        private void txtUseName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OnOK();
            }
        }

    }

}
