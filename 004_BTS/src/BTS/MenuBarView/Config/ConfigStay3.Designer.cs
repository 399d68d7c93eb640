namespace BTS.MenuBarView.Config
{
    partial class ConfigStay3
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigStay3));
            this.lblXiaLiao = new DevComponents.DotNetBar.LabelX();
            this.txtXiaLiao = new CommonCtrl.LimitTextBox();
            this.lblUnit = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtShangLiao = new CommonCtrl.LimitTextBox();
            this.lblShangLiao = new DevComponents.DotNetBar.LabelX();
            this.txtSmtpSvr = new CommonCtrl.LimitTextBox();
            this.lblSmtpSvr = new DevComponents.DotNetBar.LabelX();
            this.txtSendFrom = new CommonCtrl.LimitTextBox();
            this.lblSendFrom = new DevComponents.DotNetBar.LabelX();
            this.txtPwd = new CommonCtrl.LimitTextBox();
            this.lblPwd = new DevComponents.DotNetBar.LabelX();
            this.txtSendTo = new CommonCtrl.LimitTextBox();
            this.lblSendTo = new DevComponents.DotNetBar.LabelX();
            this.btnTest = new System.Windows.Forms.Button();
            this.cbDisplayPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // lblXiaLiao
            // 
            this.lblXiaLiao.AutoSize = true;
            this.lblXiaLiao.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblXiaLiao.Location = new System.Drawing.Point(30, 8);
            this.lblXiaLiao.Name = "lblXiaLiao";
            this.lblXiaLiao.Size = new System.Drawing.Size(56, 18);
            this.lblXiaLiao.TabIndex = 100;
            this.lblXiaLiao.Text = "下料通知";
            // 
            // txtXiaLiao
            // 
            this.txtXiaLiao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtXiaLiao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXiaLiao.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtXiaLiao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtXiaLiao.Location = new System.Drawing.Point(125, 4);
            this.txtXiaLiao.Name = "txtXiaLiao";
            this.txtXiaLiao.Size = new System.Drawing.Size(100, 23);
            this.txtXiaLiao.TabIndex = 120;
            this.txtXiaLiao.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtXiaLiao.TextEncode")));
            this.txtXiaLiao.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnit.Location = new System.Drawing.Point(231, 8);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(13, 16);
            this.lblUnit.TabIndex = 121;
            this.lblUnit.Text = "h";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(231, 37);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(13, 16);
            this.labelX1.TabIndex = 124;
            this.labelX1.Text = "h";
            // 
            // txtShangLiao
            // 
            this.txtShangLiao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtShangLiao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShangLiao.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtShangLiao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtShangLiao.Location = new System.Drawing.Point(125, 33);
            this.txtShangLiao.Name = "txtShangLiao";
            this.txtShangLiao.Size = new System.Drawing.Size(100, 23);
            this.txtShangLiao.TabIndex = 123;
            this.txtShangLiao.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtShangLiao.TextEncode")));
            this.txtShangLiao.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblShangLiao
            // 
            this.lblShangLiao.AutoSize = true;
            this.lblShangLiao.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblShangLiao.Location = new System.Drawing.Point(30, 37);
            this.lblShangLiao.Name = "lblShangLiao";
            this.lblShangLiao.Size = new System.Drawing.Size(56, 18);
            this.lblShangLiao.TabIndex = 122;
            this.lblShangLiao.Text = "上料通知";
            // 
            // txtSmtpSvr
            // 
            this.txtSmtpSvr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSmtpSvr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSmtpSvr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSmtpSvr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSmtpSvr.Location = new System.Drawing.Point(125, 66);
            this.txtSmtpSvr.Name = "txtSmtpSvr";
            this.txtSmtpSvr.Size = new System.Drawing.Size(314, 23);
            this.txtSmtpSvr.TabIndex = 126;
            this.txtSmtpSvr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSmtpSvr.TextEncode")));
            // 
            // lblSmtpSvr
            // 
            this.lblSmtpSvr.AutoSize = true;
            this.lblSmtpSvr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSmtpSvr.Location = new System.Drawing.Point(30, 70);
            this.lblSmtpSvr.Name = "lblSmtpSvr";
            this.lblSmtpSvr.Size = new System.Drawing.Size(56, 18);
            this.lblSmtpSvr.TabIndex = 125;
            this.lblSmtpSvr.Text = "SMTP服务";
            // 
            // txtSendFrom
            // 
            this.txtSendFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSendFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSendFrom.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSendFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSendFrom.Location = new System.Drawing.Point(125, 100);
            this.txtSendFrom.Name = "txtSendFrom";
            this.txtSendFrom.Size = new System.Drawing.Size(314, 23);
            this.txtSendFrom.TabIndex = 128;
            this.txtSendFrom.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSendFrom.TextEncode")));
            // 
            // lblSendFrom
            // 
            this.lblSendFrom.AutoSize = true;
            this.lblSendFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendFrom.Location = new System.Drawing.Point(30, 104);
            this.lblSendFrom.Name = "lblSendFrom";
            this.lblSendFrom.Size = new System.Drawing.Size(44, 18);
            this.lblSendFrom.TabIndex = 127;
            this.lblSendFrom.Text = "发件人";
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPwd.Location = new System.Drawing.Point(125, 134);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(314, 23);
            this.txtPwd.TabIndex = 130;
            this.txtPwd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPwd.TextEncode")));
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPwd.Location = new System.Drawing.Point(30, 138);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(31, 18);
            this.lblPwd.TabIndex = 129;
            this.lblPwd.Text = "密码";
            // 
            // txtSendTo
            // 
            this.txtSendTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSendTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSendTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSendTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSendTo.Location = new System.Drawing.Point(125, 171);
            this.txtSendTo.Name = "txtSendTo";
            this.txtSendTo.Size = new System.Drawing.Size(314, 23);
            this.txtSendTo.TabIndex = 132;
            this.txtSendTo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSendTo.TextEncode")));
            // 
            // lblSendTo
            // 
            this.lblSendTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSendTo.Location = new System.Drawing.Point(30, 157);
            this.lblSendTo.Name = "lblSendTo";
            this.lblSendTo.Size = new System.Drawing.Size(89, 52);
            this.lblSendTo.TabIndex = 131;
            this.lblSendTo.Text = "收件人，多个以分号隔开";
            this.lblSendTo.WordWrap = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(30, 213);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 133;
            this.btnTest.Text = "邮箱测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // cbDisplayPwd
            // 
            this.cbDisplayPwd.AutoSize = true;
            this.cbDisplayPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDisplayPwd.Location = new System.Drawing.Point(441, 138);
            this.cbDisplayPwd.Name = "cbDisplayPwd";
            this.cbDisplayPwd.Size = new System.Drawing.Size(76, 18);
            this.cbDisplayPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDisplayPwd.TabIndex = 134;
            this.cbDisplayPwd.Text = "显示密码";
            this.cbDisplayPwd.CheckedChanged += new System.EventHandler(this.cbDisplayPwd_CheckedChanged);
            // 
            // ConfigStay3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 238);
            this.Controls.Add(this.cbDisplayPwd);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.txtSendTo);
            this.Controls.Add(this.lblSendTo);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.txtSendFrom);
            this.Controls.Add(this.lblSendFrom);
            this.Controls.Add(this.txtSmtpSvr);
            this.Controls.Add(this.lblSmtpSvr);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.txtShangLiao);
            this.Controls.Add(this.lblShangLiao);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.txtXiaLiao);
            this.Controls.Add(this.lblXiaLiao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigStay3";
            this.Text = "ConfigStay3";
            this.Click += new System.EventHandler(this.ConfigStay_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblXiaLiao;
        private CommonCtrl.LimitTextBox txtXiaLiao;
        private DevComponents.DotNetBar.LabelX lblUnit;
        private DevComponents.DotNetBar.LabelX labelX1;
        private CommonCtrl.LimitTextBox txtShangLiao;
        private DevComponents.DotNetBar.LabelX lblShangLiao;
        private CommonCtrl.LimitTextBox txtSmtpSvr;
        private DevComponents.DotNetBar.LabelX lblSmtpSvr;
        private CommonCtrl.LimitTextBox txtSendFrom;
        private DevComponents.DotNetBar.LabelX lblSendFrom;
        private CommonCtrl.LimitTextBox txtPwd;
        private DevComponents.DotNetBar.LabelX lblPwd;
        private CommonCtrl.LimitTextBox txtSendTo;
        private DevComponents.DotNetBar.LabelX lblSendTo;
        private System.Windows.Forms.Button btnTest;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDisplayPwd;
    }
}
