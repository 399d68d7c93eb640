namespace BTS.RigthMenuView
{
    partial class ReservePauseSpecity
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBoxCycleID;
        private CommonCtrl.LimitTextBox txtTimeOut;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.Label lblTimeOutUnit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox comboBoxStepID;
        private System.Windows.Forms.Label lblStepID;
        private System.Windows.Forms.Label lblCycleID;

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
            this.comboBoxCycleID = new System.Windows.Forms.ComboBox();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.lblTimeOutUnit = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.comboBoxStepID = new System.Windows.Forms.ComboBox();
            this.lblStepID = new System.Windows.Forms.Label();
            this.lblCycleID = new System.Windows.Forms.Label();
            this.txtTimeOut = new CommonCtrl.LimitTextBox();
            this.SuspendLayout();
            // 
            // comboBoxCycleID
            // 
            this.comboBoxCycleID.FormattingEnabled = true;
            this.comboBoxCycleID.ItemHeight = 12;
            this.comboBoxCycleID.Location = new System.Drawing.Point(167, 23);
            this.comboBoxCycleID.Name = "comboBoxCycleID";
            this.comboBoxCycleID.Size = new System.Drawing.Size(100, 20);
            this.comboBoxCycleID.TabIndex = 0;
            this.comboBoxCycleID.SelectedIndexChanged += new System.EventHandler(this.comboBoxCycleID_SelectedIndexChanged);
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.Location = new System.Drawing.Point(58, 90);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(53, 12);
            this.lblTimeOut.TabIndex = 6;
            this.lblTimeOut.Text = "超时时间";
            // 
            // lblTimeOutUnit
            // 
            this.lblTimeOutUnit.AutoSize = true;
            this.lblTimeOutUnit.Location = new System.Drawing.Point(270, 89);
            this.lblTimeOutUnit.Name = "lblTimeOutUnit";
            this.lblTimeOutUnit.Size = new System.Drawing.Size(11, 12);
            this.lblTimeOutUnit.TabIndex = 7;
            this.lblTimeOutUnit.Text = "s";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(60, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(180, 121);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // comboBoxStepID
            // 
            this.comboBoxStepID.FormattingEnabled = true;
            this.comboBoxStepID.ItemHeight = 12;
            this.comboBoxStepID.Location = new System.Drawing.Point(167, 53);
            this.comboBoxStepID.Name = "comboBoxStepID";
            this.comboBoxStepID.Size = new System.Drawing.Size(100, 20);
            this.comboBoxStepID.TabIndex = 8;
            this.comboBoxStepID.SelectedIndexChanged += new System.EventHandler(this.comboBoxStepID_SelectedIndexChanged);
            // 
            // lblStepID
            // 
            this.lblStepID.AutoSize = true;
            this.lblStepID.Location = new System.Drawing.Point(58, 61);
            this.lblStepID.Name = "lblStepID";
            this.lblStepID.Size = new System.Drawing.Size(41, 12);
            this.lblStepID.TabIndex = 9;
            this.lblStepID.Text = "工步号";
            // 
            // lblCycleID
            // 
            this.lblCycleID.AutoSize = true;
            this.lblCycleID.Location = new System.Drawing.Point(58, 31);
            this.lblCycleID.Name = "lblCycleID";
            this.lblCycleID.Size = new System.Drawing.Size(41, 12);
            this.lblCycleID.TabIndex = 1;
            this.lblCycleID.Text = "循环号";
            // 
            // txtTimeOut
            // 
            this.txtTimeOut.Location = new System.Drawing.Point(167, 84);
            this.txtTimeOut.MaxLength = 7;
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.Size = new System.Drawing.Size(100, 21);
            this.txtTimeOut.TabIndex = 5;
            this.txtTimeOut.TextInputType = CommonCtrl.LimitTextBox.InputType.DecimalPositive;
            // 
            // ReservePauseSpecity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(323, 171);
            this.Controls.Add(this.lblStepID);
            this.Controls.Add(this.comboBoxStepID);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTimeOutUnit);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.txtTimeOut);
            this.Controls.Add(this.lblCycleID);
            this.Controls.Add(this.comboBoxCycleID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReservePauseSpecity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "预约暂停";
            this.Load += new System.EventHandler(this.ReservePauseSpecity_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
