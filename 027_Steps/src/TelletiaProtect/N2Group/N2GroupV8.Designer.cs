namespace Steps.TelletiaProtect.N2Group
{
    partial class N2GroupV8
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(N2GroupV8));
            this.lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblIntervalUnit = new DevComponents.DotNetBar.LabelX();
            this.txtInterval = new CommonCtrl.LimitTextBox();
            this.lblInterval = new DevComponents.DotNetBar.LabelX();
            this.lblFreeVoltDiffUnit = new DevComponents.DotNetBar.LabelX();
            this.txtFreeVoltDiff = new CommonCtrl.LimitTextBox();
            this.lblFreeVoltDiff = new DevComponents.DotNetBar.LabelX();
            this.lblRunVoltDiffUnit = new DevComponents.DotNetBar.LabelX();
            this.txtRunVoltDiff = new CommonCtrl.LimitTextBox();
            this.lblRunVoltDiff = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            this.lblTimeUnit.AutoSize = true;
            this.lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeUnit.Location = new System.Drawing.Point(282, 106);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(12, 20);
            this.lblTimeUnit.TabIndex = 20;
            this.lblTimeUnit.Text = "s";
            this.txtTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTime.Location = new System.Drawing.Point(173, 100);
            this.txtTime.Max = 60D;
            this.txtTime.MaxLength = 7;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(100, 23);
            this.txtTime.TabIndex = 19;
            this.txtTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTime.TextEncode")));
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
            this.lblTime.AutoSize = true;
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(39, 108);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 20);
            this.lblTime.TabIndex = 18;
            this.lblTime.Text = "时间";
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(222, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(81, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.lblIntervalUnit.AutoSize = true;
            this.lblIntervalUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIntervalUnit.Location = new System.Drawing.Point(282, 19);
            this.lblIntervalUnit.Name = "lblIntervalUnit";
            this.lblIntervalUnit.Size = new System.Drawing.Size(29, 20);
            this.lblIntervalUnit.TabIndex = 23;
            this.lblIntervalUnit.Text = "min";
            this.txtInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtInterval.Location = new System.Drawing.Point(173, 16);
            this.txtInterval.Max = 30D;
            this.txtInterval.MaxLength = 7;
            this.txtInterval.Min = 1D;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(100, 23);
            this.txtInterval.TabIndex = 22;
            this.txtInterval.Text = "5";
            this.txtInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtInterval.TextEncode")));
            this.txtInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
            this.lblInterval.AutoSize = true;
            this.lblInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInterval.Location = new System.Drawing.Point(39, 21);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(56, 20);
            this.lblInterval.TabIndex = 21;
            this.lblInterval.Text = "间隔时间";
            this.lblFreeVoltDiffUnit.AutoSize = true;
            this.lblFreeVoltDiffUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFreeVoltDiffUnit.Location = new System.Drawing.Point(282, 48);
            this.lblFreeVoltDiffUnit.Name = "lblFreeVoltDiffUnit";
            this.lblFreeVoltDiffUnit.Size = new System.Drawing.Size(26, 20);
            this.lblFreeVoltDiffUnit.TabIndex = 26;
            this.lblFreeVoltDiffUnit.Text = "mV";
            this.txtFreeVoltDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFreeVoltDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFreeVoltDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFreeVoltDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFreeVoltDiff.Location = new System.Drawing.Point(173, 44);
            this.txtFreeVoltDiff.Max = 100D;
            this.txtFreeVoltDiff.MaxLength = 11;
            this.txtFreeVoltDiff.Min = 0D;
            this.txtFreeVoltDiff.Name = "txtFreeVoltDiff";
            this.txtFreeVoltDiff.Size = new System.Drawing.Size(100, 23);
            this.txtFreeVoltDiff.TabIndex = 25;
            this.txtFreeVoltDiff.Text = "5";
            this.txtFreeVoltDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFreeVoltDiff.TextEncode")));
            this.txtFreeVoltDiff.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            this.lblFreeVoltDiff.AutoSize = true;
            this.lblFreeVoltDiff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFreeVoltDiff.Location = new System.Drawing.Point(39, 50);
            this.lblFreeVoltDiff.Name = "lblFreeVoltDiff";
            this.lblFreeVoltDiff.Size = new System.Drawing.Size(93, 20);
            this.lblFreeVoltDiff.TabIndex = 24;
            this.lblFreeVoltDiff.Text = "闲时电压偏差值";
            this.lblRunVoltDiffUnit.AutoSize = true;
            this.lblRunVoltDiffUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunVoltDiffUnit.Location = new System.Drawing.Point(282, 77);
            this.lblRunVoltDiffUnit.Name = "lblRunVoltDiffUnit";
            this.lblRunVoltDiffUnit.Size = new System.Drawing.Size(26, 20);
            this.lblRunVoltDiffUnit.TabIndex = 29;
            this.lblRunVoltDiffUnit.Text = "mV";
            this.txtRunVoltDiff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRunVoltDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRunVoltDiff.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRunVoltDiff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRunVoltDiff.Location = new System.Drawing.Point(173, 72);
            this.txtRunVoltDiff.Max = 100D;
            this.txtRunVoltDiff.MaxLength = 11;
            this.txtRunVoltDiff.Min = 0D;
            this.txtRunVoltDiff.Name = "txtRunVoltDiff";
            this.txtRunVoltDiff.Size = new System.Drawing.Size(100, 23);
            this.txtRunVoltDiff.TabIndex = 28;
            this.txtRunVoltDiff.Text = "5";
            this.txtRunVoltDiff.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRunVoltDiff.TextEncode")));
            this.txtRunVoltDiff.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            this.lblRunVoltDiff.AutoSize = true;
            this.lblRunVoltDiff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRunVoltDiff.Location = new System.Drawing.Point(39, 79);
            this.lblRunVoltDiff.Name = "lblRunVoltDiff";
            this.lblRunVoltDiff.Size = new System.Drawing.Size(93, 20);
            this.lblRunVoltDiff.TabIndex = 27;
            this.lblRunVoltDiff.Text = "忙时电压偏差值";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(378, 223);
            this.Controls.Add(this.lblRunVoltDiffUnit);
            this.Controls.Add(this.txtRunVoltDiff);
            this.Controls.Add(this.lblRunVoltDiff);
            this.Controls.Add(this.lblFreeVoltDiffUnit);
            this.Controls.Add(this.txtFreeVoltDiff);
            this.Controls.Add(this.lblFreeVoltDiff);
            this.Controls.Add(this.lblIntervalUnit);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N2GroupV8";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "V8";
            this.Load += new System.EventHandler(this.N2GroupV8_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DevComponents.DotNetBar.LabelX lblIntervalUnit;
        private CommonCtrl.LimitTextBox txtInterval;
        private DevComponents.DotNetBar.LabelX lblInterval;
        private DevComponents.DotNetBar.LabelX lblFreeVoltDiffUnit;
        private CommonCtrl.LimitTextBox txtFreeVoltDiff;
        private DevComponents.DotNetBar.LabelX lblFreeVoltDiff;
        private DevComponents.DotNetBar.LabelX lblRunVoltDiffUnit;
        private CommonCtrl.LimitTextBox txtRunVoltDiff;
        private DevComponents.DotNetBar.LabelX lblRunVoltDiff;
    }
}
