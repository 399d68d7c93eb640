namespace BTS
{
    partial class PwdChange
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
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.txtUseName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOldPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblOldPwd = new DevComponents.DotNetBar.LabelX();
            this.txtNewPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblNewPwd = new DevComponents.DotNetBar.LabelX();
            this.txtNewPwdCheck = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblNewPwdCheck = new DevComponents.DotNetBar.LabelX();
            this.checkBoxShowPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName.Location = new System.Drawing.Point(66, 38);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(87, 18);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名:";
            this.lblUserName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtUseName
            // 
            this.txtUseName.Border.Class = "TextBoxBorder";
            this.txtUseName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUseName.Location = new System.Drawing.Point(164, 35);
            this.txtUseName.Name = "txtUseName";
            this.txtUseName.PreventEnterBeep = true;
            this.txtUseName.ReadOnly = true;
            this.txtUseName.Size = new System.Drawing.Size(100, 21);
            this.txtUseName.TabIndex = 1;
            this.txtUseName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.Border.Class = "TextBoxBorder";
            this.txtOldPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOldPwd.Location = new System.Drawing.Point(164, 73);
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.PasswordChar = '*';
            this.txtOldPwd.PreventEnterBeep = true;
            this.txtOldPwd.Size = new System.Drawing.Size(100, 21);
            this.txtOldPwd.TabIndex = 3;
            this.txtOldPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // lblOldPwd
            // 
            this.lblOldPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOldPwd.Location = new System.Drawing.Point(66, 76);
            this.lblOldPwd.Name = "lblOldPwd";
            this.lblOldPwd.Size = new System.Drawing.Size(87, 16);
            this.lblOldPwd.TabIndex = 2;
            this.lblOldPwd.Text = "密码:";
            this.lblOldPwd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Border.Class = "TextBoxBorder";
            this.txtNewPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNewPwd.Location = new System.Drawing.Point(164, 114);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.PreventEnterBeep = true;
            this.txtNewPwd.Size = new System.Drawing.Size(100, 21);
            this.txtNewPwd.TabIndex = 5;
            this.txtNewPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // lblNewPwd
            // 
            this.lblNewPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNewPwd.Location = new System.Drawing.Point(66, 117);
            this.lblNewPwd.Name = "lblNewPwd";
            this.lblNewPwd.Size = new System.Drawing.Size(87, 16);
            this.lblNewPwd.TabIndex = 4;
            this.lblNewPwd.Text = "新密码:";
            this.lblNewPwd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtNewPwdCheck
            // 
            this.txtNewPwdCheck.Border.Class = "TextBoxBorder";
            this.txtNewPwdCheck.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNewPwdCheck.Location = new System.Drawing.Point(164, 154);
            this.txtNewPwdCheck.Name = "txtNewPwdCheck";
            this.txtNewPwdCheck.PasswordChar = '*';
            this.txtNewPwdCheck.PreventEnterBeep = true;
            this.txtNewPwdCheck.Size = new System.Drawing.Size(100, 21);
            this.txtNewPwdCheck.TabIndex = 7;
            this.txtNewPwdCheck.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // lblNewPwdCheck
            // 
            this.lblNewPwdCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNewPwdCheck.Location = new System.Drawing.Point(10, 154);
            this.lblNewPwdCheck.Name = "lblNewPwdCheck";
            this.lblNewPwdCheck.Size = new System.Drawing.Size(143, 16);
            this.lblNewPwdCheck.TabIndex = 6;
            this.lblNewPwdCheck.Text = "确认新密码：";
            this.lblNewPwdCheck.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxShowPwd
            // 
            this.checkBoxShowPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxShowPwd.Location = new System.Drawing.Point(265, 153);
            this.checkBoxShowPwd.Name = "checkBoxShowPwd";
            this.checkBoxShowPwd.Size = new System.Drawing.Size(124, 23);
            this.checkBoxShowPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxShowPwd.TabIndex = 8;
            this.checkBoxShowPwd.Text = "显示密码";
            this.checkBoxShowPwd.CheckedChanged += new System.EventHandler(this.checkBoxShowPwd_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(98, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(210, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PwdChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(386, 264);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkBoxShowPwd);
            this.Controls.Add(this.txtNewPwdCheck);
            this.Controls.Add(this.lblNewPwdCheck);
            this.Controls.Add(this.txtNewPwd);
            this.Controls.Add(this.lblNewPwd);
            this.Controls.Add(this.txtOldPwd);
            this.Controls.Add(this.lblOldPwd);
            this.Controls.Add(this.txtUseName);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PwdChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "密码更改";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX lblUserName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUseName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtOldPwd;
        private DevComponents.DotNetBar.LabelX lblOldPwd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNewPwd;
        private DevComponents.DotNetBar.LabelX lblNewPwd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNewPwdCheck;
        private DevComponents.DotNetBar.LabelX lblNewPwdCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowPwd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
