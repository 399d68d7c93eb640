namespace BTS.CurrentView.ChlView
{
    partial class AddCombDevID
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
            this.lblDevID = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtDevID = new CommonCtrl.LimitTextBox();
            this.txtRemark = new CommonCtrl.LimitTextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.Location = new System.Drawing.Point(30, 47);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(53, 12);
            this.lblDevID.TabIndex = 4;
            this.lblDevID.Text = "设备号：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(60, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(151, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtDevID
            // 
            this.txtDevID.Location = new System.Drawing.Point(124, 42);
            this.txtDevID.Max = 255D;
            this.txtDevID.Min = 1D;
            this.txtDevID.Name = "txtDevID";
            this.txtDevID.Size = new System.Drawing.Size(131, 21);
            this.txtDevID.TabIndex = 0;
            this.txtDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(124, 81);
            this.txtRemark.Max = 255D;
            this.txtRemark.Min = 1D;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.RegexValue = "^\\/:*?\"<>|";
            this.txtRemark.Size = new System.Drawing.Size(131, 21);
            this.txtRemark.TabIndex = 5;
            this.txtRemark.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(30, 86);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(65, 12);
            this.lblRemark.TabIndex = 6;
            this.lblRemark.Text = "备注信息：";
            // 
            // AddCombDevID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(284, 195);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtDevID);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblDevID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCombDevID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加设备号";
            this.Load += new System.EventHandler(this.AddCombDevID_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDevID;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CommonCtrl.LimitTextBox txtDevID;
        private CommonCtrl.LimitTextBox txtRemark;
        private System.Windows.Forms.Label lblRemark;
    }
}
