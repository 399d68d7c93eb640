namespace BTS.MenuBarView
{
    partial class AuthorityServiceWnd
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblServerIP = new System.Windows.Forms.Label();
            this.txtServerIP = new System.Windows.Forms.TextBox();
            this.txtServerUser = new System.Windows.Forms.TextBox();
            this.lblServerUser = new System.Windows.Forms.Label();
            this.txtServerPasswd = new System.Windows.Forms.TextBox();
            this.lblServerPasswd = new System.Windows.Forms.Label();
            this.btnChange = new System.Windows.Forms.Button();
            this.lblCurrentPermissionMode = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.btnForcedSwitch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblServerIP
            // 
            this.lblServerIP.AutoSize = true;
            this.lblServerIP.Font = new System.Drawing.Font("宋体", 9F);
            this.lblServerIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblServerIP.Location = new System.Drawing.Point(20, 50);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.Size = new System.Drawing.Size(83, 12);
            this.lblServerIP.TabIndex = 0;
            this.lblServerIP.Text = "权限服务器IP:";
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(187, 45);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(135, 21);
            this.txtServerIP.TabIndex = 1;
            // 
            // txtServerUser
            // 
            this.txtServerUser.Location = new System.Drawing.Point(188, 77);
            this.txtServerUser.Name = "txtServerUser";
            this.txtServerUser.Size = new System.Drawing.Size(135, 21);
            this.txtServerUser.TabIndex = 3;
            // 
            // lblServerUser
            // 
            this.lblServerUser.AutoSize = true;
            this.lblServerUser.Font = new System.Drawing.Font("宋体", 9F);
            this.lblServerUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblServerUser.Location = new System.Drawing.Point(21, 82);
            this.lblServerUser.Name = "lblServerUser";
            this.lblServerUser.Size = new System.Drawing.Size(83, 12);
            this.lblServerUser.TabIndex = 2;
            this.lblServerUser.Text = "服务端用户名:";
            // 
            // txtServerPasswd
            // 
            this.txtServerPasswd.Location = new System.Drawing.Point(188, 111);
            this.txtServerPasswd.Name = "txtServerPasswd";
            this.txtServerPasswd.PasswordChar = '*';
            this.txtServerPasswd.Size = new System.Drawing.Size(135, 21);
            this.txtServerPasswd.TabIndex = 5;
            this.txtServerPasswd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtServerPasswd_KeyDown);
            // 
            // lblServerPasswd
            // 
            this.lblServerPasswd.AutoSize = true;
            this.lblServerPasswd.Font = new System.Drawing.Font("宋体", 9F);
            this.lblServerPasswd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblServerPasswd.Location = new System.Drawing.Point(21, 116);
            this.lblServerPasswd.Name = "lblServerPasswd";
            this.lblServerPasswd.Size = new System.Drawing.Size(71, 12);
            this.lblServerPasswd.TabIndex = 4;
            this.lblServerPasswd.Text = "服务端密码:";
            // 
            // btnChange
            // 
            this.btnChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChange.Location = new System.Drawing.Point(188, 152);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(134, 26);
            this.btnChange.TabIndex = 12;
            this.btnChange.Text = "切换";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // lblCurrentPermissionMode
            // 
            this.lblCurrentPermissionMode.AutoSize = true;
            this.lblCurrentPermissionMode.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCurrentPermissionMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblCurrentPermissionMode.Location = new System.Drawing.Point(21, 19);
            this.lblCurrentPermissionMode.Name = "lblCurrentPermissionMode";
            this.lblCurrentPermissionMode.Size = new System.Drawing.Size(89, 12);
            this.lblCurrentPermissionMode.TabIndex = 13;
            this.lblCurrentPermissionMode.Text = "当前权限模式：";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Font = new System.Drawing.Font("宋体", 9F);
            this.lblMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblMode.Location = new System.Drawing.Point(185, 19);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(53, 12);
            this.lblMode.TabIndex = 14;
            this.lblMode.Text = "本地模式";
            // 
            // btnForcedSwitch
            // 
            this.btnForcedSwitch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnForcedSwitch.Location = new System.Drawing.Point(23, 152);
            this.btnForcedSwitch.Name = "btnForcedSwitch";
            this.btnForcedSwitch.Size = new System.Drawing.Size(134, 26);
            this.btnForcedSwitch.TabIndex = 15;
            this.btnForcedSwitch.Text = "强制切换";
            this.btnForcedSwitch.Click += new System.EventHandler(this.btnForcedSwitch_Click);
            // 
            // AuthorityServiceWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(348, 195);
            this.Controls.Add(this.btnForcedSwitch);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.lblCurrentPermissionMode);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.txtServerPasswd);
            this.Controls.Add(this.lblServerPasswd);
            this.Controls.Add(this.txtServerUser);
            this.Controls.Add(this.lblServerUser);
            this.Controls.Add(this.txtServerIP);
            this.Controls.Add(this.lblServerIP);
            this.Name = "AuthorityServiceWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AuthorityServiceWnd";
            this.Load += new System.EventHandler(this.AuthorityServiceWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblServerIP;
        private System.Windows.Forms.TextBox txtServerIP;
        private System.Windows.Forms.TextBox txtServerUser;
        private System.Windows.Forms.Label lblServerUser;
        private System.Windows.Forms.TextBox txtServerPasswd;
        private System.Windows.Forms.Label lblServerPasswd;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Label lblCurrentPermissionMode;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Button btnForcedSwitch;
    }
}
