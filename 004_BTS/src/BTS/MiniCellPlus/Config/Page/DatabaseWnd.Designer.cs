namespace BTS.MiniCellPlus.Config.Page
{
    partial class DatabaseWnd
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
            this.grpDatabaseType = new CommonCtrl.GroupBoxExSingleLine();
            this.lblDatabaseType = new System.Windows.Forms.Label();
            this.cmbDatabaseType = new System.Windows.Forms.ComboBox();
            this.grpDatabaseAttributes = new System.Windows.Forms.GroupBox();
            this.ckbShowPassword = new System.Windows.Forms.CheckBox();
            this.txtport = new CommonCtrl.LimitTextBox();
            this.lblport = new System.Windows.Forms.Label();
            this.txtLoginpassword = new CommonCtrl.LimitTextBox();
            this.lblLoginpassword = new System.Windows.Forms.Label();
            this.txtLoginUserName = new CommonCtrl.LimitTextBox();
            this.lblLoginUserName = new System.Windows.Forms.Label();
            this.txtName = new CommonCtrl.LimitTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtIP = new CommonCtrl.LimitTextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.grpCreateDayInterval = new CommonCtrl.GroupBoxExSingleLine();
            this.lblCreateDayInterval = new System.Windows.Forms.Label();
            this.txtCreateDayInterval = new CommonCtrl.LimitTextBox();
            this.grpDatabaseType.SuspendLayout();
            this.grpDatabaseAttributes.SuspendLayout();
            this.grpCreateDayInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDatabaseType
            // 
            this.grpDatabaseType.Controls.Add(this.lblDatabaseType);
            this.grpDatabaseType.Controls.Add(this.cmbDatabaseType);
            this.grpDatabaseType.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDatabaseType.Location = new System.Drawing.Point(10, 10);
            this.grpDatabaseType.Name = "grpDatabaseType";
            this.grpDatabaseType.Size = new System.Drawing.Size(495, 60);
            this.grpDatabaseType.TabIndex = 7;
            this.grpDatabaseType.TabStop = false;
            this.grpDatabaseType.Text = "数据库类型";
            // 
            // lblDatabaseType
            // 
            this.lblDatabaseType.AutoSize = true;
            this.lblDatabaseType.Location = new System.Drawing.Point(27, 26);
            this.lblDatabaseType.Name = "lblDatabaseType";
            this.lblDatabaseType.Size = new System.Drawing.Size(65, 12);
            this.lblDatabaseType.TabIndex = 1;
            this.lblDatabaseType.Text = "数据库类型";
            // 
            // cmbDatabaseType
            // 
            this.cmbDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabaseType.FormattingEnabled = true;
            this.cmbDatabaseType.Location = new System.Drawing.Point(186, 23);
            this.cmbDatabaseType.Name = "cmbDatabaseType";
            this.cmbDatabaseType.Size = new System.Drawing.Size(121, 20);
            this.cmbDatabaseType.TabIndex = 0;
            // 
            // grpDatabaseAttributes
            // 
            this.grpDatabaseAttributes.Controls.Add(this.ckbShowPassword);
            this.grpDatabaseAttributes.Controls.Add(this.txtport);
            this.grpDatabaseAttributes.Controls.Add(this.lblport);
            this.grpDatabaseAttributes.Controls.Add(this.txtLoginpassword);
            this.grpDatabaseAttributes.Controls.Add(this.lblLoginpassword);
            this.grpDatabaseAttributes.Controls.Add(this.txtLoginUserName);
            this.grpDatabaseAttributes.Controls.Add(this.lblLoginUserName);
            this.grpDatabaseAttributes.Controls.Add(this.txtName);
            this.grpDatabaseAttributes.Controls.Add(this.lblName);
            this.grpDatabaseAttributes.Controls.Add(this.txtIP);
            this.grpDatabaseAttributes.Controls.Add(this.lblIP);
            this.grpDatabaseAttributes.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDatabaseAttributes.Location = new System.Drawing.Point(10, 70);
            this.grpDatabaseAttributes.Name = "grpDatabaseAttributes";
            this.grpDatabaseAttributes.Size = new System.Drawing.Size(495, 187);
            this.grpDatabaseAttributes.TabIndex = 8;
            this.grpDatabaseAttributes.TabStop = false;
            this.grpDatabaseAttributes.Text = "数据库属性";
            // 
            // ckbShowPassword
            // 
            this.ckbShowPassword.AutoSize = true;
            this.ckbShowPassword.Location = new System.Drawing.Point(338, 120);
            this.ckbShowPassword.Name = "ckbShowPassword";
            this.ckbShowPassword.Size = new System.Drawing.Size(72, 16);
            this.ckbShowPassword.TabIndex = 12;
            this.ckbShowPassword.Text = "显示密码";
            this.ckbShowPassword.UseVisualStyleBackColor = true;
            this.ckbShowPassword.CheckedChanged += new System.EventHandler(this.ckbShowPassword_CheckedChanged);
            // 
            // txtport
            // 
            this.txtport.Location = new System.Drawing.Point(186, 148);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(121, 21);
            this.txtport.TabIndex = 11;
            this.txtport.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblport
            // 
            this.lblport.AutoSize = true;
            this.lblport.Location = new System.Drawing.Point(27, 151);
            this.lblport.Name = "lblport";
            this.lblport.Size = new System.Drawing.Size(65, 12);
            this.lblport.TabIndex = 10;
            this.lblport.Text = "数据库端口";
            // 
            // txtLoginpassword
            // 
            this.txtLoginpassword.Location = new System.Drawing.Point(186, 116);
            this.txtLoginpassword.Name = "txtLoginpassword";
            this.txtLoginpassword.PasswordChar = '*';
            this.txtLoginpassword.Size = new System.Drawing.Size(121, 21);
            this.txtLoginpassword.TabIndex = 9;
            // 
            // lblLoginpassword
            // 
            this.lblLoginpassword.AutoSize = true;
            this.lblLoginpassword.Location = new System.Drawing.Point(27, 119);
            this.lblLoginpassword.Name = "lblLoginpassword";
            this.lblLoginpassword.Size = new System.Drawing.Size(89, 12);
            this.lblLoginpassword.TabIndex = 8;
            this.lblLoginpassword.Text = "数据库登录密码";
            // 
            // txtLoginUserName
            // 
            this.txtLoginUserName.Location = new System.Drawing.Point(186, 84);
            this.txtLoginUserName.Name = "txtLoginUserName";
            this.txtLoginUserName.Size = new System.Drawing.Size(121, 21);
            this.txtLoginUserName.TabIndex = 7;
            // 
            // lblLoginUserName
            // 
            this.lblLoginUserName.AutoSize = true;
            this.lblLoginUserName.Location = new System.Drawing.Point(27, 87);
            this.lblLoginUserName.Name = "lblLoginUserName";
            this.lblLoginUserName.Size = new System.Drawing.Size(101, 12);
            this.lblLoginUserName.TabIndex = 6;
            this.lblLoginUserName.Text = "数据库登录用户名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(186, 52);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(121, 21);
            this.txtName.TabIndex = 5;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(27, 55);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 12);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "数据库名称";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(186, 20);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(121, 21);
            this.txtIP.TabIndex = 3;
            this.txtIP.TextInputType = CommonCtrl.LimitTextBox.InputType.IPAddress;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(27, 23);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(53, 12);
            this.lblIP.TabIndex = 2;
            this.lblIP.Text = "数据库IP";
            // 
            // grpCreateDayInterval
            // 
            this.grpCreateDayInterval.Controls.Add(this.txtCreateDayInterval);
            this.grpCreateDayInterval.Controls.Add(this.lblCreateDayInterval);
            this.grpCreateDayInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCreateDayInterval.Location = new System.Drawing.Point(10, 257);
            this.grpCreateDayInterval.Name = "grpCreateDayInterval";
            this.grpCreateDayInterval.Size = new System.Drawing.Size(495, 60);
            this.grpCreateDayInterval.TabIndex = 9;
            this.grpCreateDayInterval.TabStop = false;
            this.grpCreateDayInterval.Text = "数据表创建天数间隔";
            // 
            // lblCreateDayInterval
            // 
            this.lblCreateDayInterval.AutoSize = true;
            this.lblCreateDayInterval.Location = new System.Drawing.Point(27, 26);
            this.lblCreateDayInterval.Name = "lblCreateDayInterval";
            this.lblCreateDayInterval.Size = new System.Drawing.Size(77, 12);
            this.lblCreateDayInterval.TabIndex = 1;
            this.lblCreateDayInterval.Text = "创建天数间隔";
            // 
            // txtCreateDayInterval
            // 
            this.txtCreateDayInterval.Location = new System.Drawing.Point(187, 20);
            this.txtCreateDayInterval.Min = 1D;
            this.txtCreateDayInterval.Name = "txtCreateDayInterval";
            this.txtCreateDayInterval.Size = new System.Drawing.Size(121, 21);
            this.txtCreateDayInterval.TabIndex = 12;
            this.txtCreateDayInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            // 
            // DatabaseWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.grpCreateDayInterval);
            this.Controls.Add(this.grpDatabaseAttributes);
            this.Controls.Add(this.grpDatabaseType);
            this.Name = "DatabaseWnd";
            this.Text = "DatabaseWnd";
            this.Controls.SetChildIndex(this.grpDatabaseType, 0);
            this.Controls.SetChildIndex(this.grpDatabaseAttributes, 0);
            this.Controls.SetChildIndex(this.grpCreateDayInterval, 0);
            this.grpDatabaseType.ResumeLayout(false);
            this.grpDatabaseType.PerformLayout();
            this.grpDatabaseAttributes.ResumeLayout(false);
            this.grpDatabaseAttributes.PerformLayout();
            this.grpCreateDayInterval.ResumeLayout(false);
            this.grpCreateDayInterval.PerformLayout();
            this.ResumeLayout(false);

        }

        private CommonCtrl.GroupBoxExSingleLine grpDatabaseType;
        private System.Windows.Forms.Label lblDatabaseType;
        private System.Windows.Forms.ComboBox cmbDatabaseType;
        private System.Windows.Forms.GroupBox grpDatabaseAttributes;
        private System.Windows.Forms.CheckBox ckbShowPassword;
        private CommonCtrl.LimitTextBox txtport;
        private System.Windows.Forms.Label lblport;
        private CommonCtrl.LimitTextBox txtLoginpassword;
        private System.Windows.Forms.Label lblLoginpassword;
        private CommonCtrl.LimitTextBox txtLoginUserName;
        private System.Windows.Forms.Label lblLoginUserName;
        private CommonCtrl.LimitTextBox txtName;
        private System.Windows.Forms.Label lblName;
        private CommonCtrl.LimitTextBox txtIP;
        private System.Windows.Forms.Label lblIP;
        private CommonCtrl.GroupBoxExSingleLine grpCreateDayInterval;
        private CommonCtrl.LimitTextBox txtCreateDayInterval;
        private System.Windows.Forms.Label lblCreateDayInterval;
    }
}
