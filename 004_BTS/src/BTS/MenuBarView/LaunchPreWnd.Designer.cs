namespace BTS.MenuBarView
{
    partial class LaunchPreWnd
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
            this.progressPre = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.SuspendLayout();
            // 
            // progressPre
            // 
            this.progressPre.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressPre.BackColor = System.Drawing.Color.White;
            this.progressPre.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressPre.Location = new System.Drawing.Point(12, 12);
            this.progressPre.Name = "progressPre";
            this.progressPre.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            this.progressPre.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.progressPre.ProgressTextColor = System.Drawing.Color.Gray;
            this.progressPre.ProgressTextVisible = true;
            this.progressPre.Size = new System.Drawing.Size(145, 145);
            this.progressPre.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressPre.TabIndex = 4;
            // 
            // LaunchPreWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(179, 162);
            this.Controls.Add(this.progressPre);
            this.Name = "LaunchPreWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LaunchPreWnd";
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.CircularProgress progressPre;
    }
}
