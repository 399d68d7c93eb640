namespace Steps.TelletiaProtect.N2Group
{
    partial class N2GroupFT4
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
            this.lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.lblTemlpUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTemp = new CommonCtrl.LimitTextBox();
            this.lblTemp = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeUnit.Location = new System.Drawing.Point(307, 113);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(13, 16);
            this.lblTimeUnit.TabIndex = 30;
            this.lblTimeUnit.Text = "s";
            // 
            // txtTime
            // 
            // 
            // 
            // 
            this.txtTime.Location = new System.Drawing.Point(198, 107);
            this.txtTime.Max = 60D;
            this.txtTime.MaxLength = 7;
            this.txtTime.Min = 0D;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(100, 21);
            this.txtTime.TabIndex = 29;
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            // 
            // 
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(83, 113);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 18);
            this.lblTime.TabIndex = 28;
            this.lblTime.Text = "时间";
            // 
            // lblTemlpUnit
            // 
            this.lblTemlpUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTemlpUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTemlpUnit.Location = new System.Drawing.Point(307, 59);
            this.lblTemlpUnit.Name = "lblTemlpUnit";
            this.lblTemlpUnit.Size = new System.Drawing.Size(19, 16);
            this.lblTemlpUnit.TabIndex = 25;
            this.lblTemlpUnit.Text = "℃";
            // 
            // txtTemp
            // 
            // 
            // 
            // 
            this.txtTemp.Location = new System.Drawing.Point(198, 53);
            this.txtTemp.Max = 9999D;
            this.txtTemp.MaxLength = 7;
            this.txtTemp.Min = -9999D;
            this.txtTemp.Name = "txtTemp";
            this.txtTemp.Size = new System.Drawing.Size(100, 21);
            this.txtTemp.TabIndex = 24;
            this.txtTemp.TextInputType = CommonCtrl.LimitTextBox.InputType.NumInNegative;
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            // 
            // 
            // 
            this.lblTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTemp.Location = new System.Drawing.Point(83, 59);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(56, 18);
            this.lblTemp.TabIndex = 23;
            this.lblTemp.Text = "温度突升";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(226, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(85, 176);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // N2GroupFT4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(387, 230);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblTemlpUnit);
            this.Controls.Add(this.txtTemp);
            this.Controls.Add(this.lblTemp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N2GroupFT4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FT4";
            this.Load += new System.EventHandler(this.N2GroupP1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblTemlpUnit;
        private CommonCtrl.LimitTextBox txtTemp;
        private DevComponents.DotNetBar.LabelX lblTemp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
