namespace BTS.MenuBarView.Config
{
    partial class ConfigC_LabAPI
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblAPIConfig = new DevComponents.DotNetBar.LabelX();
            this.lblPortTCP = new DevComponents.DotNetBar.LabelX();
            this.txtPortTCP = new System.Windows.Forms.TextBox();
            this.txtPortUDP = new System.Windows.Forms.TextBox();
            this.lblPortUDP = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblAPIConfig
            // 
            this.lblAPIConfig.AutoSize = true;
            this.lblAPIConfig.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAPIConfig.Location = new System.Drawing.Point(5, 7);
            this.lblAPIConfig.Name = "lblAPIConfig";
            this.lblAPIConfig.Size = new System.Drawing.Size(50, 18);
            this.lblAPIConfig.TabIndex = 84;
            this.lblAPIConfig.Text = "API设置";
            this.lblAPIConfig.Click += new System.EventHandler(this.APIConfig_Click);
            // 
            // lblPortTCP
            // 
            this.lblPortTCP.AutoSize = true;
            this.lblPortTCP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortTCP.Location = new System.Drawing.Point(30, 55);
            this.lblPortTCP.Name = "lblPortTCP";
            this.lblPortTCP.Size = new System.Drawing.Size(74, 18);
            this.lblPortTCP.TabIndex = 90;
            this.lblPortTCP.Text = "端口(TCP)：";
            this.lblPortTCP.Click += new System.EventHandler(this.APIConfig_Click);
            // 
            // txtPortTCP
            // 
            this.txtPortTCP.Location = new System.Drawing.Point(135, 52);
            this.txtPortTCP.Name = "txtPortTCP";
            this.txtPortTCP.Size = new System.Drawing.Size(58, 21);
            this.txtPortTCP.TabIndex = 91;
            this.txtPortTCP.Click += new System.EventHandler(this.APIConfig_Click);
            // 
            // txtPortUDP
            // 
            this.txtPortUDP.Location = new System.Drawing.Point(135, 102);
            this.txtPortUDP.Name = "txtPortUDP";
            this.txtPortUDP.Size = new System.Drawing.Size(58, 21);
            this.txtPortUDP.TabIndex = 93;
            this.txtPortUDP.Click += new System.EventHandler(this.APIConfig_Click);
            // 
            // lblPortUDP
            // 
            this.lblPortUDP.AutoSize = true;
            this.lblPortUDP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortUDP.Location = new System.Drawing.Point(30, 105);
            this.lblPortUDP.Name = "lblPortUDP";
            this.lblPortUDP.Size = new System.Drawing.Size(74, 18);
            this.lblPortUDP.TabIndex = 92;
            this.lblPortUDP.Text = "端口(UDP)：";
            this.lblPortUDP.Click += new System.EventHandler(this.APIConfig_Click);
            // 
            // ConfigC_LabAPI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(560, 151);
            this.Controls.Add(this.txtPortUDP);
            this.Controls.Add(this.lblPortUDP);
            this.Controls.Add(this.txtPortTCP);
            this.Controls.Add(this.lblPortTCP);
            this.Controls.Add(this.lblAPIConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigC_LabAPI";
            this.Text = "ConfigC_LabAPI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX lblAPIConfig;
        private DevComponents.DotNetBar.LabelX lblPortTCP;
        private System.Windows.Forms.TextBox txtPortTCP;
        private System.Windows.Forms.TextBox txtPortUDP;
        private DevComponents.DotNetBar.LabelX lblPortUDP;
    }
}
