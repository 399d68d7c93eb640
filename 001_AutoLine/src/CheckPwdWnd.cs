/*
 * Modal login dialog that fixes the user name at "admin" and compares the typed password with a
 * shared static string. It closes with DialogResult.OK only on a match. The OK button and Enter in
 * either text box run the same check, and a mismatch shows an error box.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Drawing;
using DevComponents.DotNetBar;
using Common.Resource;

namespace AutoLine
{
    public class CheckPwdWnd : Form
    {
        /// <summary>
        /// Expected password. It is public and static, so every dialog compares against the same
        /// value and other code may reassign it.
        /// </summary>
        public static string strPwd = "PASSWORD_PLACEHOLDER";

        private System.ComponentModel.IContainer components;
        private LabelX lblUserName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUseName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPwd;
        private LabelX lblPwd;
        private Button btnOK;
        private Button btnCancel;

        public CheckPwdWnd()
        {
            InitializeComponent();
            txtUseName.Text = "admin";
            this.txtUseName.Enabled = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OnOK();
        }

        /// <summary>
        /// string.Equals is an ordinal, case-sensitive comparison. Setting DialogResult is enough
        /// to close a dialog shown with ShowDialog, so success needs no explicit Close.
        /// </summary>
        void OnOK()
        {
            if (strPwd.Equals(txtPwd.Text))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(Resource.pwdErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Clearing the box lets the user retype without first deleting the failed attempt.
                txtPwd.Text = "";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Wired to both text boxes and to the form, so Return in the password box submits too.
        /// </summary>
        private void txtUseName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnOK();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUserName = new LabelX();
            this.txtUseName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPwd = new LabelX();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblUserName.Location = new Point(15, 28);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(87, 18);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名:";
            this.lblUserName.TextAlignment = StringAlignment.Far;
            // 
            // txtUseName
            // 
            this.txtUseName.Border.Class = "TextBoxBorder";
            this.txtUseName.Border.CornerType = eCornerType.Square;
            this.txtUseName.Location = new Point(118, 25);
            this.txtUseName.Name = "txtUseName";
            this.txtUseName.PreventEnterBeep = true;
            this.txtUseName.Size = new Size(100, 21);
            this.txtUseName.TabIndex = 1;
            this.txtUseName.KeyDown += new KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // txtPwd
            // 
            this.txtPwd.Border.Class = "TextBoxBorder";
            this.txtPwd.Border.CornerType = eCornerType.Square;
            this.txtPwd.Location = new Point(118, 75);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.PreventEnterBeep = true;
            this.txtPwd.Size = new Size(100, 21);
            this.txtPwd.TabIndex = 2;
            this.txtPwd.KeyDown += new KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // lblPwd
            // 
            this.lblPwd.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblPwd.Location = new Point(15, 78);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new Size(87, 16);
            this.lblPwd.TabIndex = 2;
            this.lblPwd.Text = "密码:";
            this.lblPwd.TextAlignment = StringAlignment.Far;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.Location = new Point(78, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.Location = new Point(190, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CheckPwdWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(339, 181);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.txtUseName);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckPwdWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "登录";
            this.KeyDown += new KeyEventHandler(this.txtUseName_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
