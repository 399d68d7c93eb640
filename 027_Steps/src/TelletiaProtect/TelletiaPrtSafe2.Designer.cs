namespace Steps.TelletiaProtect
{
    partial class TelletiaPrtSafe2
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelletiaPrtSafe2));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lblDvPrt = new DevComponents.DotNetBar.LabelX();
            this.groupPanelDVPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDvPrtAbsValue = new DevComponents.DotNetBar.LabelX();
            this.txtDvPrtAbsValue = new CommonCtrl.LimitTextBox();
            this.lblDvPrtTimeInterval = new DevComponents.DotNetBar.LabelX();
            this.lblDvPrtTimeIntervalUnit = new DevComponents.DotNetBar.LabelX();
            this.txtDvPrtTimeInterval = new CommonCtrl.LimitTextBox();
            this.lblDvPrtAbsValueUnit = new DevComponents.DotNetBar.LabelX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx1.SuspendLayout();
            this.groupPanelDVPrt.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.lblDvPrt);
            this.panelEx1.Controls.Add(this.groupPanelDVPrt);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(670, 505);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 35;
            // 
            // lblDvPrt
            // 
            this.lblDvPrt.AutoSize = true;
            this.lblDvPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDvPrt.Location = new System.Drawing.Point(21, 15);
            this.lblDvPrt.Name = "lblDvPrt";
            this.lblDvPrt.Size = new System.Drawing.Size(136, 18);
            this.lblDvPrt.TabIndex = 35;
            this.lblDvPrt.Text = "CC/DC间隔电压偏差保护";
            // 
            // groupPanelDVPrt
            // 
            this.groupPanelDVPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelDVPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelDVPrt.Controls.Add(this.lblDvPrtAbsValue);
            this.groupPanelDVPrt.Controls.Add(this.txtDvPrtAbsValue);
            this.groupPanelDVPrt.Controls.Add(this.lblDvPrtTimeInterval);
            this.groupPanelDVPrt.Controls.Add(this.lblDvPrtTimeIntervalUnit);
            this.groupPanelDVPrt.Controls.Add(this.txtDvPrtTimeInterval);
            this.groupPanelDVPrt.Controls.Add(this.lblDvPrtAbsValueUnit);
            this.groupPanelDVPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelDVPrt.DrawTitleBox = false;
            this.groupPanelDVPrt.Location = new System.Drawing.Point(11, 23);
            this.groupPanelDVPrt.Name = "groupPanelDVPrt";
            this.groupPanelDVPrt.Size = new System.Drawing.Size(656, 62);
            this.groupPanelDVPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelDVPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelDVPrt.Style.BackColorGradientAngle = 90;
            this.groupPanelDVPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDVPrt.Style.BorderBottomWidth = 1;
            this.groupPanelDVPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelDVPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDVPrt.Style.BorderLeftWidth = 1;
            this.groupPanelDVPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDVPrt.Style.BorderRightWidth = 1;
            this.groupPanelDVPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDVPrt.Style.BorderTopWidth = 1;
            this.groupPanelDVPrt.Style.CornerDiameter = 4;
            this.groupPanelDVPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelDVPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelDVPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelDVPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelDVPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelDVPrt.TabIndex = 34;
            // 
            // lblDvPrtAbsValue
            // 
            this.lblDvPrtAbsValue.AutoSize = true;
            this.lblDvPrtAbsValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDvPrtAbsValue.Location = new System.Drawing.Point(323, 20);
            this.lblDvPrtAbsValue.Name = "lblDvPrtAbsValue";
            this.lblDvPrtAbsValue.Size = new System.Drawing.Size(87, 18);
            this.lblDvPrtAbsValue.TabIndex = 44;
            this.lblDvPrtAbsValue.Text = "电压偏差值 >=";
            // 
            // txtDvPrtAbsValue
            // 
            this.txtDvPrtAbsValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDvPrtAbsValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDvPrtAbsValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDvPrtAbsValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDvPrtAbsValue.Location = new System.Drawing.Point(443, 17);
            this.txtDvPrtAbsValue.Max = 300D;
            this.txtDvPrtAbsValue.MaxLength = 7;
            this.txtDvPrtAbsValue.Min = 1D;
            this.txtDvPrtAbsValue.Name = "txtDvPrtAbsValue";
            this.txtDvPrtAbsValue.Size = new System.Drawing.Size(70, 23);
            this.txtDvPrtAbsValue.TabIndex = 43;
            this.txtDvPrtAbsValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDvPrtAbsValue.TextEncode")));
            this.txtDvPrtAbsValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // lblDvPrtTimeInterval
            // 
            this.lblDvPrtTimeInterval.AutoSize = true;
            this.lblDvPrtTimeInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDvPrtTimeInterval.Location = new System.Drawing.Point(47, 20);
            this.lblDvPrtTimeInterval.Name = "lblDvPrtTimeInterval";
            this.lblDvPrtTimeInterval.Size = new System.Drawing.Size(68, 18);
            this.lblDvPrtTimeInterval.TabIndex = 42;
            this.lblDvPrtTimeInterval.Text = "时间间隔 =";
            // 
            // lblDvPrtTimeIntervalUnit
            // 
            this.lblDvPrtTimeIntervalUnit.AutoSize = true;
            this.lblDvPrtTimeIntervalUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDvPrtTimeIntervalUnit.Location = new System.Drawing.Point(220, 20);
            this.lblDvPrtTimeIntervalUnit.Name = "lblDvPrtTimeIntervalUnit";
            this.lblDvPrtTimeIntervalUnit.Size = new System.Drawing.Size(13, 16);
            this.lblDvPrtTimeIntervalUnit.TabIndex = 41;
            this.lblDvPrtTimeIntervalUnit.Text = "s";
            // 
            // txtDvPrtTimeInterval
            // 
            this.txtDvPrtTimeInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDvPrtTimeInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDvPrtTimeInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDvPrtTimeInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDvPrtTimeInterval.Location = new System.Drawing.Point(145, 16);
            this.txtDvPrtTimeInterval.Max = 1800D;
            this.txtDvPrtTimeInterval.MaxLength = 7;
            this.txtDvPrtTimeInterval.Min = 1D;
            this.txtDvPrtTimeInterval.Name = "txtDvPrtTimeInterval";
            this.txtDvPrtTimeInterval.Size = new System.Drawing.Size(70, 23);
            this.txtDvPrtTimeInterval.TabIndex = 40;
            this.txtDvPrtTimeInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDvPrtTimeInterval.TextEncode")));
            this.txtDvPrtTimeInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblDvPrtAbsValueUnit
            // 
            this.lblDvPrtAbsValueUnit.AutoSize = true;
            this.lblDvPrtAbsValueUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDvPrtAbsValueUnit.Location = new System.Drawing.Point(519, 21);
            this.lblDvPrtAbsValueUnit.Name = "lblDvPrtAbsValueUnit";
            this.lblDvPrtAbsValueUnit.Size = new System.Drawing.Size(19, 16);
            this.lblDvPrtAbsValueUnit.TabIndex = 35;
            this.lblDvPrtAbsValueUnit.Text = "mV";
            // 
            // TelletiaPrtSafe2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 505);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtSafe2";
            this.Text = "TelletiaPrtSave2";
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.groupPanelDVPrt.ResumeLayout(false);
            this.groupPanelDVPrt.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX lblDvPrt;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelDVPrt;
        private DevComponents.DotNetBar.LabelX lblDvPrtAbsValueUnit;
        private DevComponents.DotNetBar.LabelX lblDvPrtAbsValue;
        private CommonCtrl.LimitTextBox txtDvPrtAbsValue;
        private DevComponents.DotNetBar.LabelX lblDvPrtTimeInterval;
        private DevComponents.DotNetBar.LabelX lblDvPrtTimeIntervalUnit;
        private CommonCtrl.LimitTextBox txtDvPrtTimeInterval;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
