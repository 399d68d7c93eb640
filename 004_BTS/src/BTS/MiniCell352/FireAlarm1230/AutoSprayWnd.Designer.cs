namespace BTS.MiniCell352.FireAlarm1230
{
    partial class AutoSprayWnd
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
            this.btnAutoSprayClose = new System.Windows.Forms.Button();
            this.lblAutoSprayTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAutoSprayClose
            // 
            this.btnAutoSprayClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAutoSprayClose.Location = new System.Drawing.Point(334, 238);
            this.btnAutoSprayClose.Name = "btnAutoSprayClose";
            this.btnAutoSprayClose.Size = new System.Drawing.Size(120, 40);
            this.btnAutoSprayClose.TabIndex = 0;
            this.btnAutoSprayClose.Text = "确定关闭";
            this.btnAutoSprayClose.UseVisualStyleBackColor = true;
            this.btnAutoSprayClose.Click += new System.EventHandler(this.btnAutoSprayClose_Click);
            // 
            // lblAutoSprayTip
            // 
            this.lblAutoSprayTip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblAutoSprayTip.Font = new System.Drawing.Font("宋体", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblAutoSprayTip.ForeColor = System.Drawing.Color.Yellow;
            this.lblAutoSprayTip.Location = new System.Drawing.Point(12, 9);
            this.lblAutoSprayTip.Name = "lblAutoSprayTip";
            this.lblAutoSprayTip.Size = new System.Drawing.Size(734, 226);
            this.lblAutoSprayTip.TabIndex = 4;
            this.lblAutoSprayTip.Text = "label1";
            this.lblAutoSprayTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AutoSprayWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size(758, 290);
            this.Controls.Add(this.lblAutoSprayTip);
            this.Controls.Add(this.btnAutoSprayClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoSprayWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动喷淋";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoSprayWnd_FormClosing);
            this.Load += new System.EventHandler(this.AutoSprayWnd_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnAutoSprayClose;
        private System.Windows.Forms.Label lblAutoSprayTip;
    }
}
