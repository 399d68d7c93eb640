namespace BTS.MiniCellPlus.DateGridPopup
{
    partial class AutolinePlusStatusWnd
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
            this.lblStates = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.btnSwitchAndExecute = new System.Windows.Forms.Button();
            this.btnSwitchOnly = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStates
            // 
            this.lblStates.AutoSize = true;
            this.lblStates.Location = new System.Drawing.Point(21, 32);
            this.lblStates.Name = "lblStates";
            this.lblStates.Size = new System.Drawing.Size(35, 12);
            this.lblStates.TabIndex = 0;
            this.lblStates.Text = "状态;";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(67, 29);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(302, 20);
            this.cmbStatus.TabIndex = 1;
            // 
            // btnSwitchAndExecute
            // 
            this.btnSwitchAndExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSwitchAndExecute.Location = new System.Drawing.Point(23, 75);
            this.btnSwitchAndExecute.Name = "btnSwitchAndExecute";
            this.btnSwitchAndExecute.Size = new System.Drawing.Size(75, 23);
            this.btnSwitchAndExecute.TabIndex = 2;
            this.btnSwitchAndExecute.Text = "切换并执行";
            this.btnSwitchAndExecute.UseVisualStyleBackColor = true;
            this.btnSwitchAndExecute.Click += new System.EventHandler(this.btnSwitchAndExecute_Click);
            // 
            // btnSwitchOnly
            // 
            this.btnSwitchOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSwitchOnly.Location = new System.Drawing.Point(294, 75);
            this.btnSwitchOnly.Name = "btnSwitchOnly";
            this.btnSwitchOnly.Size = new System.Drawing.Size(75, 23);
            this.btnSwitchOnly.TabIndex = 3;
            this.btnSwitchOnly.Text = "仅切换状态";
            this.btnSwitchOnly.UseVisualStyleBackColor = true;
            this.btnSwitchOnly.Click += new System.EventHandler(this.btnSwitchOnly_Click);
            // 
            // AutolinePlusStatusWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 124);
            this.Controls.Add(this.btnSwitchOnly);
            this.Controls.Add(this.btnSwitchAndExecute);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.lblStates);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutolinePlusStatusWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "切换产线状态";
            this.Load += new System.EventHandler(this.AutolinePlusStatus_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblStates;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSwitchAndExecute;
        private System.Windows.Forms.Button btnSwitchOnly;
    }
}
