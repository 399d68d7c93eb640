using CommonCtrl;
namespace BTS.MenuBarView.Config
{
    partial class ConfigUpgrade
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.LabelX lblTptpPortTip;
        private LimitTextBox txtTftpPort;
        private DevComponents.DotNetBar.LabelX lblTftpPort;
        private DevComponents.DotNetBar.LabelX lblUpgradeSet;
        private DevComponents.DotNetBar.LabelX lblTftpTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxTftp;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbUpdateTimer;
        private System.Windows.Forms.ComboBox cbbUpdateTimerType;
        private System.Windows.Forms.ComboBox cbbUpdateTimerDay;
        private System.Windows.Forms.DateTimePicker dtUpdateTimerTime;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUpgrade));
            this.lblTptpPortTip = new DevComponents.DotNetBar.LabelX();
            this.lblTftpPort = new DevComponents.DotNetBar.LabelX();
            this.lblUpgradeSet = new DevComponents.DotNetBar.LabelX();
            this.lblTftpTip = new DevComponents.DotNetBar.LabelX();
            this.checkBoxTftp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ckbUpdateTimer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbbUpdateTimerType = new System.Windows.Forms.ComboBox();
            this.cbbUpdateTimerDay = new System.Windows.Forms.ComboBox();
            this.dtUpdateTimerTime = new System.Windows.Forms.DateTimePicker();
            this.txtTftpPort = new CommonCtrl.LimitTextBox();
            this.SuspendLayout();
            // 
            // lblTptpPortTip
            // 
            this.lblTptpPortTip.AutoSize = true;
            // 
            // 
            // 
            this.lblTptpPortTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTptpPortTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTptpPortTip.Location = new System.Drawing.Point(45, 100);
            this.lblTptpPortTip.Name = "lblTptpPortTip";
            this.lblTptpPortTip.Size = new System.Drawing.Size(68, 18);
            this.lblTptpPortTip.TabIndex = 34;
            this.lblTptpPortTip.Text = "重启后生效";
            this.lblTptpPortTip.Click += new System.EventHandler(this.ConfigUpgrade_Click);
            // 
            // lblTftpPort
            // 
            this.lblTftpPort.AutoSize = true;
            // 
            // 
            // 
            this.lblTftpPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTftpPort.Location = new System.Drawing.Point(30, 77);
            this.lblTftpPort.Name = "lblTftpPort";
            this.lblTftpPort.Size = new System.Drawing.Size(68, 18);
            this.lblTftpPort.TabIndex = 32;
            this.lblTftpPort.Text = "TFTP端口号";
            this.lblTftpPort.Click += new System.EventHandler(this.ConfigUpgrade_Click);
            // 
            // lblUpgradeSet
            // 
            this.lblUpgradeSet.AutoSize = true;
            // 
            // 
            // 
            this.lblUpgradeSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUpgradeSet.Location = new System.Drawing.Point(5, 4);
            this.lblUpgradeSet.Name = "lblUpgradeSet";
            this.lblUpgradeSet.Size = new System.Drawing.Size(56, 18);
            this.lblUpgradeSet.TabIndex = 31;
            this.lblUpgradeSet.Text = "升级设置";
            this.lblUpgradeSet.Click += new System.EventHandler(this.ConfigUpgrade_Click);
            // 
            // lblTftpTip
            // 
            this.lblTftpTip.AutoSize = true;
            // 
            // 
            // 
            this.lblTftpTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTftpTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTftpTip.Location = new System.Drawing.Point(45, 48);
            this.lblTftpTip.Name = "lblTftpTip";
            this.lblTftpTip.Size = new System.Drawing.Size(142, 18);
            this.lblTftpTip.TabIndex = 30;
            this.lblTftpTip.Text = "仅对4S_2版本中位机有效";
            this.lblTftpTip.Click += new System.EventHandler(this.ConfigUpgrade_Click);
            // 
            // checkBoxTftp
            // 
            this.checkBoxTftp.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxTftp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxTftp.Location = new System.Drawing.Point(30, 26);
            this.checkBoxTftp.Name = "checkBoxTftp";
            this.checkBoxTftp.Size = new System.Drawing.Size(101, 18);
            this.checkBoxTftp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxTftp.TabIndex = 29;
            this.checkBoxTftp.Text = "使用TFTP方式";
            this.checkBoxTftp.Click += new System.EventHandler(this.ConfigUpgrade_Click);
            // 
            // ckbUpdateTimer
            // 
            this.ckbUpdateTimer.AutoSize = true;
            // 
            // 
            // 
            this.ckbUpdateTimer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbUpdateTimer.Location = new System.Drawing.Point(30, 130);
            this.ckbUpdateTimer.Name = "ckbUpdateTimer";
            this.ckbUpdateTimer.Size = new System.Drawing.Size(101, 18);
            this.ckbUpdateTimer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckbUpdateTimer.TabIndex = 36;
            this.ckbUpdateTimer.Text = "开启定时升级";
            this.ckbUpdateTimer.CheckedChanged += new System.EventHandler(this.ckbUpdateTimer_CheckedChanged);
            // 
            // cbbUpdateTimerType
            // 
            this.cbbUpdateTimerType.FormattingEnabled = true;
            this.cbbUpdateTimerType.Location = new System.Drawing.Point(160, 129);
            this.cbbUpdateTimerType.Name = "cbbUpdateTimerType";
            this.cbbUpdateTimerType.Size = new System.Drawing.Size(79, 20);
            this.cbbUpdateTimerType.TabIndex = 37;
            this.cbbUpdateTimerType.SelectedIndexChanged += new System.EventHandler(this.ComboBox1_SelectedIndexChanged);
            // 
            // cbbUpdateTimerDay
            // 
            this.cbbUpdateTimerDay.FormattingEnabled = true;
            this.cbbUpdateTimerDay.Items.AddRange(new object[] {
            "0"});
            this.cbbUpdateTimerDay.Location = new System.Drawing.Point(245, 129);
            this.cbbUpdateTimerDay.Name = "cbbUpdateTimerDay";
            this.cbbUpdateTimerDay.Size = new System.Drawing.Size(68, 20);
            this.cbbUpdateTimerDay.TabIndex = 38;
            this.cbbUpdateTimerDay.Visible = false;
            // 
            // dtUpdateTimerTime
            // 
            this.dtUpdateTimerTime.CustomFormat = "HH:mm";
            this.dtUpdateTimerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtUpdateTimerTime.Location = new System.Drawing.Point(319, 129);
            this.dtUpdateTimerTime.Name = "dtUpdateTimerTime";
            this.dtUpdateTimerTime.ShowUpDown = true;
            this.dtUpdateTimerTime.Size = new System.Drawing.Size(80, 21);
            this.dtUpdateTimerTime.TabIndex = 39;
            this.dtUpdateTimerTime.Value = new System.DateTime(2021, 3, 12, 0, 0, 0, 0);
            // 
            // txtTftpPort
            // 
            this.txtTftpPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTftpPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTftpPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTftpPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTftpPort.Location = new System.Drawing.Point(159, 74);
            this.txtTftpPort.Max = 65535D;
            this.txtTftpPort.MaxLength = 9;
            this.txtTftpPort.Name = "txtTftpPort";
            this.txtTftpPort.Size = new System.Drawing.Size(58, 23);
            this.txtTftpPort.TabIndex = 33;
            this.txtTftpPort.Text = "69";
            this.txtTftpPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTftpPort.TextEncode")));
            this.txtTftpPort.TextInputType = CommonCtrl.LimitTextBox.InputType.NumericAndLetter;
            this.txtTftpPort.Click += new System.EventHandler(this.ConfigUpgrade_Click);
            // 
            // ConfigUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 170);
            this.Controls.Add(this.dtUpdateTimerTime);
            this.Controls.Add(this.cbbUpdateTimerDay);
            this.Controls.Add(this.cbbUpdateTimerType);
            this.Controls.Add(this.ckbUpdateTimer);
            this.Controls.Add(this.lblTptpPortTip);
            this.Controls.Add(this.txtTftpPort);
            this.Controls.Add(this.lblTftpPort);
            this.Controls.Add(this.lblUpgradeSet);
            this.Controls.Add(this.lblTftpTip);
            this.Controls.Add(this.checkBoxTftp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigUpgrade";
            this.Text = "ConfigUpgrade";
            this.Load += new System.EventHandler(this.ConfigUpgrade_Load);
            this.Click += new System.EventHandler(this.ConfigUpgrade_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
