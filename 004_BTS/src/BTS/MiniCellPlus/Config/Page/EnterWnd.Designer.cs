namespace BTS.MiniCellPlus.Config.Page
{
    partial class EnterWnd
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
            this.ckbEnterTheTrayNumber = new System.Windows.Forms.CheckBox();
            this.ckbOpreator = new System.Windows.Forms.CheckBox();
            this.checkStep = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ckbEnterTheTrayNumber
            // 
            this.ckbEnterTheTrayNumber.AutoSize = true;
            this.ckbEnterTheTrayNumber.Location = new System.Drawing.Point(33, 27);
            this.ckbEnterTheTrayNumber.Name = "ckbEnterTheTrayNumber";
            this.ckbEnterTheTrayNumber.Size = new System.Drawing.Size(84, 16);
            this.ckbEnterTheTrayNumber.TabIndex = 5;
            this.ckbEnterTheTrayNumber.Text = "录入托盘号";
            this.ckbEnterTheTrayNumber.UseVisualStyleBackColor = true;
            // 
            // ckbOpreator
            // 
            this.ckbOpreator.AutoSize = true;
            this.ckbOpreator.Location = new System.Drawing.Point(33, 52);
            this.ckbOpreator.Name = "ckbOpreator";
            this.ckbOpreator.Size = new System.Drawing.Size(84, 16);
            this.ckbOpreator.TabIndex = 6;
            this.ckbOpreator.Text = "录入操作员";
            this.ckbOpreator.UseVisualStyleBackColor = true;
            // 
            // checkStep
            // 
            this.checkStep.AutoSize = true;
            this.checkStep.Location = new System.Drawing.Point(33, 74);
            this.checkStep.Name = "checkStep";
            this.checkStep.Size = new System.Drawing.Size(72, 16);
            this.checkStep.TabIndex = 7;
            this.checkStep.Text = "校验工步";
            this.checkStep.UseVisualStyleBackColor = true;
            // 
            // EnterWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.checkStep);
            this.Controls.Add(this.ckbOpreator);
            this.Controls.Add(this.ckbEnterTheTrayNumber);
            this.Name = "EnterWnd";
            this.Text = "EnterWnd";
            this.Controls.SetChildIndex(this.ckbEnterTheTrayNumber, 0);
            this.Controls.SetChildIndex(this.ckbOpreator, 0);
            this.Controls.SetChildIndex(this.checkStep, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox ckbEnterTheTrayNumber;
        private System.Windows.Forms.CheckBox ckbOpreator;
        private System.Windows.Forms.CheckBox checkStep;
    }
}
