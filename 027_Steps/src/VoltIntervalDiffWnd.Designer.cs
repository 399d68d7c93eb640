namespace Steps {
    partial class VoltIntervalDiffWnd {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.lblRecordTime = new System.Windows.Forms.Label();
            this.txtRecordTime = new CommonCtrl.LimitTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtVoltDiff = new CommonCtrl.LimitTextBox();
            this.lblVoltDiff = new System.Windows.Forms.Label();
            this.txtIntervalTime = new CommonCtrl.LimitTextBox();
            this.lblIntervalTime = new System.Windows.Forms.Label();
            this.lblRecordTimeUnit = new System.Windows.Forms.Label();
            this.lblIntervalTimeUnit = new System.Windows.Forms.Label();
            this.lblVoltDiffUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRecordTime
            // 
            this.lblRecordTime.AutoSize = true;
            this.lblRecordTime.Location = new System.Drawing.Point(42, 24);
            this.lblRecordTime.Name = "lblRecordTime";
            this.lblRecordTime.Size = new System.Drawing.Size(53, 12);
            this.lblRecordTime.TabIndex = 0;
            this.lblRecordTime.Text = "记录间隔";
            // 
            // txtRecordTime
            // 
            this.txtRecordTime.Location = new System.Drawing.Point(142, 20);
            this.txtRecordTime.Max = 999D;
            this.txtRecordTime.Name = "txtRecordTime";
            this.txtRecordTime.Size = new System.Drawing.Size(100, 21);
            this.txtRecordTime.TabIndex = 1;
            this.txtRecordTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(44, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(171, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtVoltDiff
            // 
            this.txtVoltDiff.Location = new System.Drawing.Point(142, 90);
            this.txtVoltDiff.Max = 999999D;
            this.txtVoltDiff.Name = "txtVoltDiff";
            this.txtVoltDiff.Size = new System.Drawing.Size(100, 21);
            this.txtVoltDiff.TabIndex = 5;
            this.txtVoltDiff.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedDecimal;
            // 
            // lblVoltDiff
            // 
            this.lblVoltDiff.AutoSize = true;
            this.lblVoltDiff.Location = new System.Drawing.Point(42, 94);
            this.lblVoltDiff.Name = "lblVoltDiff";
            this.lblVoltDiff.Size = new System.Drawing.Size(53, 12);
            this.lblVoltDiff.TabIndex = 4;
            this.lblVoltDiff.Text = "电压偏差";
            // 
            // txtIntervalTime
            // 
            this.txtIntervalTime.Location = new System.Drawing.Point(142, 55);
            this.txtIntervalTime.Max = 999D;
            this.txtIntervalTime.Name = "txtIntervalTime";
            this.txtIntervalTime.Size = new System.Drawing.Size(100, 21);
            this.txtIntervalTime.TabIndex = 7;
            this.txtIntervalTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedDecimal;
            // 
            // lblIntervalTime
            // 
            this.lblIntervalTime.AutoSize = true;
            this.lblIntervalTime.Location = new System.Drawing.Point(42, 59);
            this.lblIntervalTime.Name = "lblIntervalTime";
            this.lblIntervalTime.Size = new System.Drawing.Size(53, 12);
            this.lblIntervalTime.TabIndex = 6;
            this.lblIntervalTime.Text = "时间间隔";
            // 
            // lblRecordTimeUnit
            // 
            this.lblRecordTimeUnit.AutoSize = true;
            this.lblRecordTimeUnit.Location = new System.Drawing.Point(252, 24);
            this.lblRecordTimeUnit.Name = "lblRecordTimeUnit";
            this.lblRecordTimeUnit.Size = new System.Drawing.Size(23, 12);
            this.lblRecordTimeUnit.TabIndex = 8;
            this.lblRecordTimeUnit.Text = "min";
            // 
            // lblIntervalTimeUnit
            // 
            this.lblIntervalTimeUnit.AutoSize = true;
            this.lblIntervalTimeUnit.Location = new System.Drawing.Point(252, 58);
            this.lblIntervalTimeUnit.Name = "lblIntervalTimeUnit";
            this.lblIntervalTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.lblIntervalTimeUnit.TabIndex = 9;
            this.lblIntervalTimeUnit.Text = "h";
            // 
            // lblVoltDiffUnit
            // 
            this.lblVoltDiffUnit.AutoSize = true;
            this.lblVoltDiffUnit.Location = new System.Drawing.Point(252, 94);
            this.lblVoltDiffUnit.Name = "lblVoltDiffUnit";
            this.lblVoltDiffUnit.Size = new System.Drawing.Size(17, 12);
            this.lblVoltDiffUnit.TabIndex = 10;
            this.lblVoltDiffUnit.Text = "mV";
            // 
            // VoltIntervalDiffWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(317, 181);
            this.Controls.Add(this.lblVoltDiffUnit);
            this.Controls.Add(this.lblIntervalTimeUnit);
            this.Controls.Add(this.lblRecordTimeUnit);
            this.Controls.Add(this.txtIntervalTime);
            this.Controls.Add(this.lblIntervalTime);
            this.Controls.Add(this.txtVoltDiff);
            this.Controls.Add(this.lblVoltDiff);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtRecordTime);
            this.Controls.Add(this.lblRecordTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VoltIntervalDiffWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "电压间隔偏差保护";
            this.Load += new System.EventHandler(this.VoltIntervalDiffWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRecordTime;
        private CommonCtrl.LimitTextBox txtRecordTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CommonCtrl.LimitTextBox txtVoltDiff;
        private System.Windows.Forms.Label lblVoltDiff;
        private CommonCtrl.LimitTextBox txtIntervalTime;
        private System.Windows.Forms.Label lblIntervalTime;
        private System.Windows.Forms.Label lblRecordTimeUnit;
        private System.Windows.Forms.Label lblIntervalTimeUnit;
        private System.Windows.Forms.Label lblVoltDiffUnit;
    }
}
