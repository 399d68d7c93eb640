namespace Steps.TelletiaProtect
{
    partial class TelletiaPrtRecord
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelRecord = new DevComponents.DotNetBar.PanelEx();
            this.lblRecord = new DevComponents.DotNetBar.LabelX();
            this.groupRecord = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblRecordAuxTemp = new DevComponents.DotNetBar.LabelX();
            this.lblRecordAuxVolt = new DevComponents.DotNetBar.LabelX();
            this.lblRecordAuxTime = new DevComponents.DotNetBar.LabelX();
            this.lblRecordMainCurr = new DevComponents.DotNetBar.LabelX();
            this.lblRecordMainVolt = new DevComponents.DotNetBar.LabelX();
            this.checkBoxRecordAux = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblRecordMain = new DevComponents.DotNetBar.LabelX();
            this.lblRecordUnitAuxTemp = new DevComponents.DotNetBar.LabelX();
            this.txtRecordAuxTemp = new CommonCtrl.LimitTextBox();
            this.lblRecordUnitAuxVolt = new DevComponents.DotNetBar.LabelX();
            this.lblRecordMainTime = new DevComponents.DotNetBar.LabelX();
            this.txtRecordAuxVolt = new CommonCtrl.LimitTextBox();
            this.lblRecordUnitAuxTime = new DevComponents.DotNetBar.LabelX();
            this.txtRecordAuxTime = new CommonCtrl.LimitTextBox();
            this.lblRecordUnitMainCurr = new DevComponents.DotNetBar.LabelX();
            this.txtRecordMainCurr = new CommonCtrl.LimitTextBox();
            this.lblRecordUnitMainVolt = new DevComponents.DotNetBar.LabelX();
            this.txtRecordMainVolt = new CommonCtrl.LimitTextBox();
            this.lblRecordUnitMainTime = new DevComponents.DotNetBar.LabelX();
            this.txtRecordMainTime = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelRecord.SuspendLayout();
            this.groupRecord.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRecord
            // 
            this.panelRecord.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelRecord.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelRecord.Controls.Add(this.lblRecord);
            this.panelRecord.Controls.Add(this.groupRecord);
            this.panelRecord.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecord.Location = new System.Drawing.Point(0, 0);
            this.panelRecord.Name = "panelRecord";
            this.panelRecord.Size = new System.Drawing.Size(670, 598);
            this.panelRecord.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelRecord.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelRecord.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelRecord.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelRecord.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelRecord.Style.GradientAngle = 90;
            this.panelRecord.TabIndex = 4;
            // 
            // lblRecord
            // 
            this.lblRecord.AutoSize = true;
            this.lblRecord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecord.Location = new System.Drawing.Point(23, 12);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(56, 18);
            this.lblRecord.TabIndex = 52;
            this.lblRecord.Text = "记录条件";
            // 
            // groupRecord
            // 
            this.groupRecord.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupRecord.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupRecord.Controls.Add(this.lblRecordAuxTemp);
            this.groupRecord.Controls.Add(this.lblRecordAuxVolt);
            this.groupRecord.Controls.Add(this.lblRecordAuxTime);
            this.groupRecord.Controls.Add(this.lblRecordMainCurr);
            this.groupRecord.Controls.Add(this.lblRecordMainVolt);
            this.groupRecord.Controls.Add(this.checkBoxRecordAux);
            this.groupRecord.Controls.Add(this.lblRecordMain);
            this.groupRecord.Controls.Add(this.lblRecordUnitAuxTemp);
            this.groupRecord.Controls.Add(this.txtRecordAuxTemp);
            this.groupRecord.Controls.Add(this.lblRecordUnitAuxVolt);
            this.groupRecord.Controls.Add(this.lblRecordMainTime);
            this.groupRecord.Controls.Add(this.txtRecordAuxVolt);
            this.groupRecord.Controls.Add(this.lblRecordUnitAuxTime);
            this.groupRecord.Controls.Add(this.txtRecordAuxTime);
            this.groupRecord.Controls.Add(this.lblRecordUnitMainCurr);
            this.groupRecord.Controls.Add(this.txtRecordMainCurr);
            this.groupRecord.Controls.Add(this.lblRecordUnitMainVolt);
            this.groupRecord.Controls.Add(this.txtRecordMainVolt);
            this.groupRecord.Controls.Add(this.lblRecordUnitMainTime);
            this.groupRecord.Controls.Add(this.txtRecordMainTime);
            this.groupRecord.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupRecord.DrawTitleBox = false;
            this.groupRecord.Location = new System.Drawing.Point(6, 20);
            this.groupRecord.Name = "groupRecord";
            this.groupRecord.Size = new System.Drawing.Size(652, 173);
            this.groupRecord.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupRecord.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupRecord.Style.BackColorGradientAngle = 90;
            this.groupRecord.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRecord.Style.BorderBottomWidth = 1;
            this.groupRecord.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupRecord.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRecord.Style.BorderLeftWidth = 1;
            this.groupRecord.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRecord.Style.BorderRightWidth = 1;
            this.groupRecord.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRecord.Style.BorderTopWidth = 1;
            this.groupRecord.Style.CornerDiameter = 4;
            this.groupRecord.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupRecord.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupRecord.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupRecord.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRecord.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRecord.TabIndex = 28;
            // 
            // lblRecordAuxTemp
            // 
            this.lblRecordAuxTemp.AutoSize = true;
            this.lblRecordAuxTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordAuxTemp.Location = new System.Drawing.Point(355, 120);
            this.lblRecordAuxTemp.Name = "lblRecordAuxTemp";
            this.lblRecordAuxTemp.Size = new System.Drawing.Size(56, 18);
            this.lblRecordAuxTemp.TabIndex = 48;
            this.lblRecordAuxTemp.Text = "温度间隔";
            // 
            // lblRecordAuxVolt
            // 
            this.lblRecordAuxVolt.AutoSize = true;
            this.lblRecordAuxVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordAuxVolt.Location = new System.Drawing.Point(355, 86);
            this.lblRecordAuxVolt.Name = "lblRecordAuxVolt";
            this.lblRecordAuxVolt.Size = new System.Drawing.Size(56, 18);
            this.lblRecordAuxVolt.TabIndex = 49;
            this.lblRecordAuxVolt.Text = "电压间隔";
            // 
            // lblRecordAuxTime
            // 
            this.lblRecordAuxTime.AutoSize = true;
            this.lblRecordAuxTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordAuxTime.Location = new System.Drawing.Point(355, 53);
            this.lblRecordAuxTime.Name = "lblRecordAuxTime";
            this.lblRecordAuxTime.Size = new System.Drawing.Size(56, 18);
            this.lblRecordAuxTime.TabIndex = 50;
            this.lblRecordAuxTime.Text = "时间间隔";
            // 
            // lblRecordMainCurr
            // 
            this.lblRecordMainCurr.AutoSize = true;
            this.lblRecordMainCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordMainCurr.Location = new System.Drawing.Point(33, 122);
            this.lblRecordMainCurr.Name = "lblRecordMainCurr";
            this.lblRecordMainCurr.Size = new System.Drawing.Size(56, 18);
            this.lblRecordMainCurr.TabIndex = 51;
            this.lblRecordMainCurr.Text = "电流间隔";
            // 
            // lblRecordMainVolt
            // 
            this.lblRecordMainVolt.AutoSize = true;
            this.lblRecordMainVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordMainVolt.Location = new System.Drawing.Point(32, 86);
            this.lblRecordMainVolt.Name = "lblRecordMainVolt";
            this.lblRecordMainVolt.Size = new System.Drawing.Size(56, 18);
            this.lblRecordMainVolt.TabIndex = 52;
            this.lblRecordMainVolt.Text = "电压间隔";
            // 
            // checkBoxRecordAux
            // 
            this.checkBoxRecordAux.AutoSize = true;
            this.checkBoxRecordAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxRecordAux.Location = new System.Drawing.Point(337, 22);
            this.checkBoxRecordAux.Name = "checkBoxRecordAux";
            this.checkBoxRecordAux.Size = new System.Drawing.Size(175, 18);
            this.checkBoxRecordAux.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxRecordAux.TabIndex = 46;
            this.checkBoxRecordAux.Text = "辅助通道（与主通道一致）";
            this.checkBoxRecordAux.CheckedChanged += new System.EventHandler(this.checkBoxRecordAux_CheckedChanged);
            // 
            // lblRecordMain
            // 
            this.lblRecordMain.AutoSize = true;
            this.lblRecordMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordMain.Location = new System.Drawing.Point(32, 17);
            this.lblRecordMain.Name = "lblRecordMain";
            this.lblRecordMain.Size = new System.Drawing.Size(44, 18);
            this.lblRecordMain.TabIndex = 45;
            this.lblRecordMain.Text = "主通道";
            // 
            // lblRecordUnitAuxTemp
            // 
            this.lblRecordUnitAuxTemp.AutoSize = true;
            this.lblRecordUnitAuxTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordUnitAuxTemp.Location = new System.Drawing.Point(540, 122);
            this.lblRecordUnitAuxTemp.Name = "lblRecordUnitAuxTemp";
            this.lblRecordUnitAuxTemp.Size = new System.Drawing.Size(19, 16);
            this.lblRecordUnitAuxTemp.TabIndex = 44;
            this.lblRecordUnitAuxTemp.Text = "℃";
            // 
            // txtRecordAuxTemp
            // 
            this.txtRecordAuxTemp.Location = new System.Drawing.Point(464, 119);
            this.txtRecordAuxTemp.MaxLength = 7;
            this.txtRecordAuxTemp.Name = "txtRecordAuxTemp";
            this.txtRecordAuxTemp.Size = new System.Drawing.Size(70, 21);
            this.txtRecordAuxTemp.TabIndex = 6;
            this.txtRecordAuxTemp.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblRecordUnitAuxVolt
            // 
            this.lblRecordUnitAuxVolt.AutoSize = true;
            this.lblRecordUnitAuxVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordUnitAuxVolt.Location = new System.Drawing.Point(540, 86);
            this.lblRecordUnitAuxVolt.Name = "lblRecordUnitAuxVolt";
            this.lblRecordUnitAuxVolt.Size = new System.Drawing.Size(13, 16);
            this.lblRecordUnitAuxVolt.TabIndex = 41;
            this.lblRecordUnitAuxVolt.Text = "V";
            // 
            // lblRecordMainTime
            // 
            this.lblRecordMainTime.AutoSize = true;
            this.lblRecordMainTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordMainTime.Location = new System.Drawing.Point(33, 53);
            this.lblRecordMainTime.Name = "lblRecordMainTime";
            this.lblRecordMainTime.Size = new System.Drawing.Size(56, 18);
            this.lblRecordMainTime.TabIndex = 46;
            this.lblRecordMainTime.Text = "时间间隔";
            // 
            // txtRecordAuxVolt
            // 
            this.txtRecordAuxVolt.Location = new System.Drawing.Point(464, 83);
            this.txtRecordAuxVolt.MaxLength = 7;
            this.txtRecordAuxVolt.Name = "txtRecordAuxVolt";
            this.txtRecordAuxVolt.Size = new System.Drawing.Size(70, 21);
            this.txtRecordAuxVolt.TabIndex = 5;
            this.txtRecordAuxVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblRecordUnitAuxTime
            // 
            this.lblRecordUnitAuxTime.AutoSize = true;
            this.lblRecordUnitAuxTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordUnitAuxTime.Location = new System.Drawing.Point(540, 53);
            this.lblRecordUnitAuxTime.Name = "lblRecordUnitAuxTime";
            this.lblRecordUnitAuxTime.Size = new System.Drawing.Size(13, 16);
            this.lblRecordUnitAuxTime.TabIndex = 35;
            this.lblRecordUnitAuxTime.Text = "s";
            // 
            // txtRecordAuxTime
            // 
            this.txtRecordAuxTime.Location = new System.Drawing.Point(464, 50);
            this.txtRecordAuxTime.MaxLength = 7;
            this.txtRecordAuxTime.Name = "txtRecordAuxTime";
            this.txtRecordAuxTime.Size = new System.Drawing.Size(70, 21);
            this.txtRecordAuxTime.TabIndex = 4;
            this.txtRecordAuxTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblRecordUnitMainCurr
            // 
            this.lblRecordUnitMainCurr.AutoSize = true;
            this.lblRecordUnitMainCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordUnitMainCurr.Location = new System.Drawing.Point(225, 124);
            this.lblRecordUnitMainCurr.Name = "lblRecordUnitMainCurr";
            this.lblRecordUnitMainCurr.Size = new System.Drawing.Size(13, 16);
            this.lblRecordUnitMainCurr.TabIndex = 29;
            this.lblRecordUnitMainCurr.Text = "A";
            // 
            // txtRecordMainCurr
            // 
            this.txtRecordMainCurr.Location = new System.Drawing.Point(149, 121);
            this.txtRecordMainCurr.MaxLength = 7;
            this.txtRecordMainCurr.Name = "txtRecordMainCurr";
            this.txtRecordMainCurr.Size = new System.Drawing.Size(70, 21);
            this.txtRecordMainCurr.TabIndex = 3;
            this.txtRecordMainCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblRecordUnitMainVolt
            // 
            this.lblRecordUnitMainVolt.AutoSize = true;
            this.lblRecordUnitMainVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordUnitMainVolt.Location = new System.Drawing.Point(225, 88);
            this.lblRecordUnitMainVolt.Name = "lblRecordUnitMainVolt";
            this.lblRecordUnitMainVolt.Size = new System.Drawing.Size(13, 16);
            this.lblRecordUnitMainVolt.TabIndex = 23;
            this.lblRecordUnitMainVolt.Text = "V";
            // 
            // txtRecordMainVolt
            // 
            this.txtRecordMainVolt.Location = new System.Drawing.Point(149, 85);
            this.txtRecordMainVolt.MaxLength = 7;
            this.txtRecordMainVolt.Name = "txtRecordMainVolt";
            this.txtRecordMainVolt.Size = new System.Drawing.Size(70, 21);
            this.txtRecordMainVolt.TabIndex = 2;
            this.txtRecordMainVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblRecordUnitMainTime
            // 
            this.lblRecordUnitMainTime.AutoSize = true;
            this.lblRecordUnitMainTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordUnitMainTime.Location = new System.Drawing.Point(225, 55);
            this.lblRecordUnitMainTime.Name = "lblRecordUnitMainTime";
            this.lblRecordUnitMainTime.Size = new System.Drawing.Size(13, 16);
            this.lblRecordUnitMainTime.TabIndex = 17;
            this.lblRecordUnitMainTime.Text = "s";
            // 
            // txtRecordMainTime
            // 
            this.txtRecordMainTime.Location = new System.Drawing.Point(149, 52);
            this.txtRecordMainTime.MaxLength = 7;
            this.txtRecordMainTime.Name = "txtRecordMainTime";
            this.txtRecordMainTime.Size = new System.Drawing.Size(70, 21);
            this.txtRecordMainTime.TabIndex = 1;
            this.txtRecordMainTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // TelletiaPrtRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 598);
            this.Controls.Add(this.panelRecord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtRecord";
            this.Text = "TelletiaPrtRecord";
            this.panelRecord.ResumeLayout(false);
            this.panelRecord.PerformLayout();
            this.groupRecord.ResumeLayout(false);
            this.groupRecord.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelRecord;
        private DevComponents.DotNetBar.Controls.GroupPanel groupRecord;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxRecordAux;
        private DevComponents.DotNetBar.LabelX lblRecordMain;
        private DevComponents.DotNetBar.LabelX lblRecordUnitAuxTemp;
        private CommonCtrl.LimitTextBox txtRecordAuxTemp;
        private DevComponents.DotNetBar.LabelX lblRecordUnitAuxVolt;
        private CommonCtrl.LimitTextBox txtRecordAuxVolt;
        private DevComponents.DotNetBar.LabelX lblRecordUnitAuxTime;
        private CommonCtrl.LimitTextBox txtRecordAuxTime;
        private DevComponents.DotNetBar.LabelX lblRecordUnitMainCurr;
        private CommonCtrl.LimitTextBox txtRecordMainCurr;
        private DevComponents.DotNetBar.LabelX lblRecordUnitMainVolt;
        private CommonCtrl.LimitTextBox txtRecordMainVolt;
        private DevComponents.DotNetBar.LabelX lblRecordUnitMainTime;
        private CommonCtrl.LimitTextBox txtRecordMainTime;
        private DevComponents.DotNetBar.LabelX lblRecordAuxTemp;
        private DevComponents.DotNetBar.LabelX lblRecordAuxVolt;
        private DevComponents.DotNetBar.LabelX lblRecordAuxTime;
        private DevComponents.DotNetBar.LabelX lblRecordMainCurr;
        private DevComponents.DotNetBar.LabelX lblRecordMainVolt;
        private DevComponents.DotNetBar.LabelX lblRecordMainTime;
        private DevComponents.DotNetBar.LabelX lblRecord;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
