namespace Steps.TelletiaProtect.N2Group
{
    partial class N2GroupFT1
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
            this.lblTemlpHUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTempH = new CommonCtrl.LimitTextBox();
            this.lblTempH = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblTempLUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTempL = new CommonCtrl.LimitTextBox();
            this.lblTempL = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeUnit.Location = new System.Drawing.Point(307, 124);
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
            this.txtTime.Location = new System.Drawing.Point(198, 118);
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
            this.lblTime.Location = new System.Drawing.Point(83, 124);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 18);
            this.lblTime.TabIndex = 28;
            this.lblTime.Text = "时间";
            // 
            // lblTemlpHUnit
            // 
            this.lblTemlpHUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTemlpHUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTemlpHUnit.Location = new System.Drawing.Point(307, 46);
            this.lblTemlpHUnit.Name = "lblTemlpHUnit";
            this.lblTemlpHUnit.Size = new System.Drawing.Size(19, 16);
            this.lblTemlpHUnit.TabIndex = 25;
            this.lblTemlpHUnit.Text = "℃";
            // 
            // txtTempH
            // 
            // 
            // 
            // 
            this.txtTempH.Location = new System.Drawing.Point(198, 40);
            this.txtTempH.Max = 9999D;
            this.txtTempH.MaxLength = 7;
            this.txtTempH.Min = -9999D;
            this.txtTempH.Name = "txtTempH";
            this.txtTempH.Size = new System.Drawing.Size(100, 21);
            this.txtTempH.TabIndex = 24;
            this.txtTempH.TextInputType = CommonCtrl.LimitTextBox.InputType.NumInNegative;
            // 
            // lblTempH
            // 
            this.lblTempH.AutoSize = true;
            // 
            // 
            // 
            this.lblTempH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempH.Location = new System.Drawing.Point(83, 46);
            this.lblTempH.Name = "lblTempH";
            this.lblTempH.Size = new System.Drawing.Size(56, 18);
            this.lblTempH.TabIndex = 23;
            this.lblTempH.Text = "温度上限";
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
            // lblTempLUnit
            // 
            this.lblTempLUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTempLUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempLUnit.Location = new System.Drawing.Point(307, 84);
            this.lblTempLUnit.Name = "lblTempLUnit";
            this.lblTempLUnit.Size = new System.Drawing.Size(19, 16);
            this.lblTempLUnit.TabIndex = 33;
            this.lblTempLUnit.Text = "℃";
            // 
            // txtTempL
            // 
            // 
            // 
            // 
            this.txtTempL.Location = new System.Drawing.Point(198, 78);
            this.txtTempL.Max = 9999D;
            this.txtTempL.MaxLength = 7;
            this.txtTempL.Min = -9999D;
            this.txtTempL.Name = "txtTempL";
            this.txtTempL.Size = new System.Drawing.Size(100, 21);
            this.txtTempL.TabIndex = 32;
            this.txtTempL.TextInputType = CommonCtrl.LimitTextBox.InputType.NumInNegative;
            // 
            // lblTempL
            // 
            this.lblTempL.AutoSize = true;
            // 
            // 
            // 
            this.lblTempL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempL.Location = new System.Drawing.Point(83, 84);
            this.lblTempL.Name = "lblTempL";
            this.lblTempL.Size = new System.Drawing.Size(56, 18);
            this.lblTempL.TabIndex = 31;
            this.lblTempL.Text = "温度下限";
            // 
            // N2GroupFT1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(387, 230);
            this.Controls.Add(this.lblTempLUnit);
            this.Controls.Add(this.txtTempL);
            this.Controls.Add(this.lblTempL);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblTemlpHUnit);
            this.Controls.Add(this.txtTempH);
            this.Controls.Add(this.lblTempH);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N2GroupFT1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FT1";
            this.Load += new System.EventHandler(this.N2GroupP1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblTemlpHUnit;
        private CommonCtrl.LimitTextBox txtTempH;
        private DevComponents.DotNetBar.LabelX lblTempH;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DevComponents.DotNetBar.LabelX lblTempLUnit;
        private CommonCtrl.LimitTextBox txtTempL;
        private DevComponents.DotNetBar.LabelX lblTempL;
    }
}
