namespace BTS.MiniCell352.FireAlarm1230
{
    partial class CylinderAbnormalDisplayWnd
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnClose.Location = new System.Drawing.Point(322, 243);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(175, 63);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "确定关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTip
            // 
            this.lblTip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("宋体", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblTip.Location = new System.Drawing.Point(151, 65);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(480, 112);
            this.lblTip.TabIndex = 2;
            this.lblTip.Text = "气瓶值异常： \r\n不在设定的范围内";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CylinderAbnormalDisplayWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(254, 17, 101);
            this.ClientSize = new System.Drawing.Size(814, 346);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTip);
            this.Name = "CylinderAbnormalDisplayWnd";
            this.Text = "气瓶异常显示";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTip;
    }
}
