namespace Steps.TelletiaProtect
{
    partial class TelletiaPrtLead
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelLead;
        private DevComponents.DotNetBar.Controls.GroupPanel groupLeadTemp;
        private DevComponents.DotNetBar.LabelX lblLeadUnitTempL3;
        private CommonCtrl.LimitTextBox txtLeadTempL3;
        private DevComponents.DotNetBar.LabelX lblLeadUnitTempH3;
        private CommonCtrl.LimitTextBox txtLeadTempH3;
        private DevComponents.DotNetBar.LabelX lblLeadUnitTempL2;
        private CommonCtrl.LimitTextBox txtLeadTempL2;
        private DevComponents.DotNetBar.LabelX lblLeadUnitTempH2;
        private CommonCtrl.LimitTextBox txtLeadTempH2;
        private DevComponents.DotNetBar.LabelX lblLeadUnitTempL1;
        private CommonCtrl.LimitTextBox txtLeadTempL1;
        private DevComponents.DotNetBar.LabelX lblLeadUnitTempH1;
        private CommonCtrl.LimitTextBox txtLeadTempH1;
        private DevComponents.DotNetBar.LabelX lblLeadTempH1;
        private DevComponents.DotNetBar.LabelX lblLeadTempL1;
        private DevComponents.DotNetBar.LabelX lblLeadTempL3;
        private DevComponents.DotNetBar.LabelX lblLeadTempH3;
        private DevComponents.DotNetBar.LabelX lblLeadTempL2;
        private DevComponents.DotNetBar.LabelX lblLeadTempH2;
        private DevComponents.DotNetBar.LabelX lblLeadTemp;
        private System.Windows.Forms.ToolTip toolTip1;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelletiaPrtLead));
            this.panelLead = new DevComponents.DotNetBar.PanelEx();
            this.lblLeadTemp = new DevComponents.DotNetBar.LabelX();
            this.groupLeadTemp = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblLeadTempL3 = new DevComponents.DotNetBar.LabelX();
            this.lblLeadTempH3 = new DevComponents.DotNetBar.LabelX();
            this.lblLeadTempL2 = new DevComponents.DotNetBar.LabelX();
            this.lblLeadTempH2 = new DevComponents.DotNetBar.LabelX();
            this.lblLeadTempL1 = new DevComponents.DotNetBar.LabelX();
            this.lblLeadTempH1 = new DevComponents.DotNetBar.LabelX();
            this.lblLeadUnitTempL3 = new DevComponents.DotNetBar.LabelX();
            this.txtLeadTempL3 = new CommonCtrl.LimitTextBox();
            this.lblLeadUnitTempH3 = new DevComponents.DotNetBar.LabelX();
            this.txtLeadTempH3 = new CommonCtrl.LimitTextBox();
            this.lblLeadUnitTempL2 = new DevComponents.DotNetBar.LabelX();
            this.txtLeadTempL2 = new CommonCtrl.LimitTextBox();
            this.lblLeadUnitTempH2 = new DevComponents.DotNetBar.LabelX();
            this.txtLeadTempH2 = new CommonCtrl.LimitTextBox();
            this.lblLeadUnitTempL1 = new DevComponents.DotNetBar.LabelX();
            this.txtLeadTempL1 = new CommonCtrl.LimitTextBox();
            this.lblLeadUnitTempH1 = new DevComponents.DotNetBar.LabelX();
            this.txtLeadTempH1 = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelLead.SuspendLayout();
            this.groupLeadTemp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLead
            // 
            this.panelLead.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelLead.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelLead.Controls.Add(this.lblLeadTemp);
            this.panelLead.Controls.Add(this.groupLeadTemp);
            this.panelLead.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLead.Location = new System.Drawing.Point(0, 0);
            this.panelLead.Name = "panelLead";
            this.panelLead.Size = new System.Drawing.Size(670, 557);
            this.panelLead.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelLead.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelLead.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelLead.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelLead.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelLead.Style.GradientAngle = 90;
            this.panelLead.TabIndex = 3;
            // 
            // lblLeadTemp
            // 
            this.lblLeadTemp.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadTemp.Location = new System.Drawing.Point(22, 13);
            this.lblLeadTemp.Name = "lblLeadTemp";
            this.lblLeadTemp.Size = new System.Drawing.Size(56, 18);
            this.lblLeadTemp.TabIndex = 48;
            this.lblLeadTemp.Text = "极耳温度";
            // 
            // groupLeadTemp
            // 
            this.groupLeadTemp.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupLeadTemp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupLeadTemp.Controls.Add(this.lblLeadTempL3);
            this.groupLeadTemp.Controls.Add(this.lblLeadTempH3);
            this.groupLeadTemp.Controls.Add(this.lblLeadTempL2);
            this.groupLeadTemp.Controls.Add(this.lblLeadTempH2);
            this.groupLeadTemp.Controls.Add(this.lblLeadTempL1);
            this.groupLeadTemp.Controls.Add(this.lblLeadTempH1);
            this.groupLeadTemp.Controls.Add(this.lblLeadUnitTempL3);
            this.groupLeadTemp.Controls.Add(this.txtLeadTempL3);
            this.groupLeadTemp.Controls.Add(this.lblLeadUnitTempH3);
            this.groupLeadTemp.Controls.Add(this.txtLeadTempH3);
            this.groupLeadTemp.Controls.Add(this.lblLeadUnitTempL2);
            this.groupLeadTemp.Controls.Add(this.txtLeadTempL2);
            this.groupLeadTemp.Controls.Add(this.lblLeadUnitTempH2);
            this.groupLeadTemp.Controls.Add(this.txtLeadTempH2);
            this.groupLeadTemp.Controls.Add(this.lblLeadUnitTempL1);
            this.groupLeadTemp.Controls.Add(this.txtLeadTempL1);
            this.groupLeadTemp.Controls.Add(this.lblLeadUnitTempH1);
            this.groupLeadTemp.Controls.Add(this.txtLeadTempH1);
            this.groupLeadTemp.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupLeadTemp.DrawTitleBox = false;
            this.groupLeadTemp.Location = new System.Drawing.Point(6, 20);
            this.groupLeadTemp.Name = "groupLeadTemp";
            this.groupLeadTemp.Size = new System.Drawing.Size(652, 247);
            // 
            // 
            // 
            this.groupLeadTemp.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupLeadTemp.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupLeadTemp.Style.BackColorGradientAngle = 90;
            this.groupLeadTemp.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupLeadTemp.Style.BorderBottomWidth = 1;
            this.groupLeadTemp.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupLeadTemp.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupLeadTemp.Style.BorderLeftWidth = 1;
            this.groupLeadTemp.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupLeadTemp.Style.BorderRightWidth = 1;
            this.groupLeadTemp.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupLeadTemp.Style.BorderTopWidth = 1;
            this.groupLeadTemp.Style.CornerDiameter = 4;
            this.groupLeadTemp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupLeadTemp.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupLeadTemp.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupLeadTemp.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupLeadTemp.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupLeadTemp.TabIndex = 28;
            // 
            // lblLeadTempL3
            // 
            this.lblLeadTempL3.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadTempL3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadTempL3.Location = new System.Drawing.Point(89, 200);
            this.lblLeadTempL3.Name = "lblLeadTempL3";
            this.lblLeadTempL3.Size = new System.Drawing.Size(105, 18);
            this.lblLeadTempL3.TabIndex = 47;
            this.lblLeadTempL3.Text = "极耳温度下限3 <=";
            // 
            // lblLeadTempH3
            // 
            this.lblLeadTempH3.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadTempH3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadTempH3.Location = new System.Drawing.Point(89, 161);
            this.lblLeadTempH3.Name = "lblLeadTempH3";
            this.lblLeadTempH3.Size = new System.Drawing.Size(105, 18);
            this.lblLeadTempH3.TabIndex = 46;
            this.lblLeadTempH3.Text = "极耳温度上限3 >=";
            // 
            // lblLeadTempL2
            // 
            this.lblLeadTempL2.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadTempL2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadTempL2.Location = new System.Drawing.Point(89, 125);
            this.lblLeadTempL2.Name = "lblLeadTempL2";
            this.lblLeadTempL2.Size = new System.Drawing.Size(105, 18);
            this.lblLeadTempL2.TabIndex = 45;
            this.lblLeadTempL2.Text = "极耳温度下限2 <=";
            // 
            // lblLeadTempH2
            // 
            this.lblLeadTempH2.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadTempH2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadTempH2.Location = new System.Drawing.Point(89, 93);
            this.lblLeadTempH2.Name = "lblLeadTempH2";
            this.lblLeadTempH2.Size = new System.Drawing.Size(105, 18);
            this.lblLeadTempH2.TabIndex = 44;
            this.lblLeadTempH2.Text = "极耳温度上限2 >=";
            // 
            // lblLeadTempL1
            // 
            this.lblLeadTempL1.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadTempL1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadTempL1.Location = new System.Drawing.Point(89, 59);
            this.lblLeadTempL1.Name = "lblLeadTempL1";
            this.lblLeadTempL1.Size = new System.Drawing.Size(105, 18);
            this.lblLeadTempL1.TabIndex = 43;
            this.lblLeadTempL1.Text = "极耳温度下限1 <=";
            // 
            // lblLeadTempH1
            // 
            this.lblLeadTempH1.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadTempH1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadTempH1.Location = new System.Drawing.Point(89, 26);
            this.lblLeadTempH1.Name = "lblLeadTempH1";
            this.lblLeadTempH1.Size = new System.Drawing.Size(105, 18);
            this.lblLeadTempH1.TabIndex = 42;
            this.lblLeadTempH1.Text = "极耳温度上限1 >=";
            // 
            // lblLeadUnitTempL3
            // 
            this.lblLeadUnitTempL3.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadUnitTempL3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadUnitTempL3.Location = new System.Drawing.Point(362, 203);
            this.lblLeadUnitTempL3.Name = "lblLeadUnitTempL3";
            this.lblLeadUnitTempL3.Size = new System.Drawing.Size(19, 16);
            this.lblLeadUnitTempL3.TabIndex = 44;
            this.lblLeadUnitTempL3.Text = "℃";
            // 
            // txtLeadTempL3
            // 
            this.txtLeadTempL3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLeadTempL3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLeadTempL3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLeadTempL3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLeadTempL3.Location = new System.Drawing.Point(283, 197);
            this.txtLeadTempL3.MaxLength = 7;
            this.txtLeadTempL3.Name = "txtLeadTempL3";
            this.txtLeadTempL3.Size = new System.Drawing.Size(70, 23);
            this.txtLeadTempL3.TabIndex = 6;
            this.txtLeadTempL3.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLeadTempL3.TextEncode")));
            this.txtLeadTempL3.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberInput;
            // 
            // lblLeadUnitTempH3
            // 
            this.lblLeadUnitTempH3.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadUnitTempH3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadUnitTempH3.Location = new System.Drawing.Point(362, 164);
            this.lblLeadUnitTempH3.Name = "lblLeadUnitTempH3";
            this.lblLeadUnitTempH3.Size = new System.Drawing.Size(19, 16);
            this.lblLeadUnitTempH3.TabIndex = 41;
            this.lblLeadUnitTempH3.Text = "℃";
            // 
            // txtLeadTempH3
            // 
            this.txtLeadTempH3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLeadTempH3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLeadTempH3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLeadTempH3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLeadTempH3.Location = new System.Drawing.Point(283, 159);
            this.txtLeadTempH3.MaxLength = 7;
            this.txtLeadTempH3.Name = "txtLeadTempH3";
            this.txtLeadTempH3.Size = new System.Drawing.Size(70, 23);
            this.txtLeadTempH3.TabIndex = 5;
            this.txtLeadTempH3.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLeadTempH3.TextEncode")));
            this.txtLeadTempH3.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberInput;
            // 
            // lblLeadUnitTempL2
            // 
            this.lblLeadUnitTempL2.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadUnitTempL2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadUnitTempL2.Location = new System.Drawing.Point(362, 128);
            this.lblLeadUnitTempL2.Name = "lblLeadUnitTempL2";
            this.lblLeadUnitTempL2.Size = new System.Drawing.Size(19, 16);
            this.lblLeadUnitTempL2.TabIndex = 35;
            this.lblLeadUnitTempL2.Text = "℃";
            // 
            // txtLeadTempL2
            // 
            this.txtLeadTempL2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLeadTempL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLeadTempL2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLeadTempL2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLeadTempL2.Location = new System.Drawing.Point(283, 123);
            this.txtLeadTempL2.MaxLength = 7;
            this.txtLeadTempL2.Name = "txtLeadTempL2";
            this.txtLeadTempL2.Size = new System.Drawing.Size(70, 23);
            this.txtLeadTempL2.TabIndex = 4;
            this.txtLeadTempL2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLeadTempL2.TextEncode")));
            this.txtLeadTempL2.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberInput;
            // 
            // lblLeadUnitTempH2
            // 
            this.lblLeadUnitTempH2.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadUnitTempH2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadUnitTempH2.Location = new System.Drawing.Point(362, 95);
            this.lblLeadUnitTempH2.Name = "lblLeadUnitTempH2";
            this.lblLeadUnitTempH2.Size = new System.Drawing.Size(19, 16);
            this.lblLeadUnitTempH2.TabIndex = 29;
            this.lblLeadUnitTempH2.Text = "℃";
            // 
            // txtLeadTempH2
            // 
            this.txtLeadTempH2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLeadTempH2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLeadTempH2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLeadTempH2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLeadTempH2.Location = new System.Drawing.Point(283, 90);
            this.txtLeadTempH2.MaxLength = 7;
            this.txtLeadTempH2.Name = "txtLeadTempH2";
            this.txtLeadTempH2.Size = new System.Drawing.Size(70, 23);
            this.txtLeadTempH2.TabIndex = 3;
            this.txtLeadTempH2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLeadTempH2.TextEncode")));
            this.txtLeadTempH2.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberInput;
            // 
            // lblLeadUnitTempL1
            // 
            this.lblLeadUnitTempL1.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadUnitTempL1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadUnitTempL1.Location = new System.Drawing.Point(362, 59);
            this.lblLeadUnitTempL1.Name = "lblLeadUnitTempL1";
            this.lblLeadUnitTempL1.Size = new System.Drawing.Size(19, 16);
            this.lblLeadUnitTempL1.TabIndex = 23;
            this.lblLeadUnitTempL1.Text = "℃";
            // 
            // txtLeadTempL1
            // 
            this.txtLeadTempL1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLeadTempL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLeadTempL1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLeadTempL1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLeadTempL1.Location = new System.Drawing.Point(283, 56);
            this.txtLeadTempL1.MaxLength = 7;
            this.txtLeadTempL1.Name = "txtLeadTempL1";
            this.txtLeadTempL1.Size = new System.Drawing.Size(70, 23);
            this.txtLeadTempL1.TabIndex = 2;
            this.txtLeadTempL1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLeadTempL1.TextEncode")));
            this.txtLeadTempL1.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberInput;
            // 
            // lblLeadUnitTempH1
            // 
            this.lblLeadUnitTempH1.AutoSize = true;
            // 
            // 
            // 
            this.lblLeadUnitTempH1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLeadUnitTempH1.Location = new System.Drawing.Point(362, 26);
            this.lblLeadUnitTempH1.Name = "lblLeadUnitTempH1";
            this.lblLeadUnitTempH1.Size = new System.Drawing.Size(19, 16);
            this.lblLeadUnitTempH1.TabIndex = 17;
            this.lblLeadUnitTempH1.Text = "℃";
            // 
            // txtLeadTempH1
            // 
            this.txtLeadTempH1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLeadTempH1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLeadTempH1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLeadTempH1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLeadTempH1.Location = new System.Drawing.Point(283, 23);
            this.txtLeadTempH1.MaxLength = 7;
            this.txtLeadTempH1.Name = "txtLeadTempH1";
            this.txtLeadTempH1.Size = new System.Drawing.Size(70, 23);
            this.txtLeadTempH1.TabIndex = 1;
            this.txtLeadTempH1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLeadTempH1.TextEncode")));
            this.txtLeadTempH1.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberInput;
            // 
            // TelletiaPrtLead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 557);
            this.Controls.Add(this.panelLead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtLead";
            this.Text = "TelletiaPrtLead";
            this.panelLead.ResumeLayout(false);
            this.panelLead.PerformLayout();
            this.groupLeadTemp.ResumeLayout(false);
            this.groupLeadTemp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
