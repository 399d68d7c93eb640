namespace Steps.TelletiaProtect
{
    partial class TelletiaPrtSafe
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

        private void ApplyGroupStyle(DevComponents.DotNetBar.Controls.GroupPanel group)
        {
            group.CanvasColor = System.Drawing.SystemColors.Control;
            group.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            group.DisabledBackColor = System.Drawing.Color.Empty;
            group.DrawTitleBox = false;
            group.Style.BackColor = System.Drawing.SystemColors.Control;
            group.Style.BackColor2 = System.Drawing.SystemColors.Control;
            group.Style.BackColorGradientAngle = 90;
            group.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            group.Style.BorderBottomWidth = 1;
            group.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            group.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            group.Style.BorderLeftWidth = 1;
            group.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            group.Style.BorderRightWidth = 1;
            group.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            group.Style.BorderTopWidth = 1;
            group.Style.CornerDiameter = 4;
            group.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            group.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            group.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            group.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            group.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        }

        private void ApplyLabel(DevComponents.DotNetBar.LabelX label, string name, int x, int y, int width, int height, int tabIndex, string text)
        {
            label.AutoSize = true;
            label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label.Location = new System.Drawing.Point(x, y);
            label.Name = name;
            label.Size = new System.Drawing.Size(width, height);
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        private void ApplyTextBox(CommonCtrl.LimitTextBox textBox, System.ComponentModel.ComponentResourceManager resources, string name, int x, int y, int tabIndex, CommonCtrl.LimitTextBox.InputType inputType)
        {
            textBox.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            textBox.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            textBox.Location = new System.Drawing.Point(x, y);
            textBox.MaxLength = 7;
            textBox.Name = name;
            textBox.Size = new System.Drawing.Size(70, 23);
            textBox.TabIndex = tabIndex;
            textBox.TextEncode = (System.Text.Encoding)resources.GetObject(name + ".TextEncode");
            textBox.TextInputType = inputType;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelletiaPrtSafe));
            this.panelSafe = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanelPrtVoltDrop = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblPrtVoltDropTime = new DevComponents.DotNetBar.LabelX();
            this.lblPrtVoltDropTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtPrtVoltDropTime = new CommonCtrl.LimitTextBox();
            this.lblPrtVoltDropValue = new DevComponents.DotNetBar.LabelX();
            this.lblPrtVoltDropValueUnit = new DevComponents.DotNetBar.LabelX();
            this.txtPrtVoltDropValue = new CommonCtrl.LimitTextBox();
            this.groupPanelFireTemp = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblFireTempL2 = new DevComponents.DotNetBar.LabelX();
            this.lblFireUnitTempL2 = new DevComponents.DotNetBar.LabelX();
            this.txtFireTempL2 = new CommonCtrl.LimitTextBox();
            this.lblFireTempH2 = new DevComponents.DotNetBar.LabelX();
            this.lblFireUnitTempH2 = new DevComponents.DotNetBar.LabelX();
            this.txtFireTempH2 = new CommonCtrl.LimitTextBox();
            this.lblFireTempL = new DevComponents.DotNetBar.LabelX();
            this.lblFireUnitTempL = new DevComponents.DotNetBar.LabelX();
            this.txtFireTempL = new CommonCtrl.LimitTextBox();
            this.lblFireTempH = new DevComponents.DotNetBar.LabelX();
            this.lblFireUnitTempH = new DevComponents.DotNetBar.LabelX();
            this.txtFireTempH = new CommonCtrl.LimitTextBox();
            this.groupSafeAuxTemp = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelTxtAuxTempL = new DevComponents.DotNetBar.LabelX();
            this.labelTxtAuxTempLUnit = new DevComponents.DotNetBar.LabelX();
            this.TextBoxAuxTempL = new CommonCtrl.LimitTextBox();
            this.labelTxtAuxTempH = new DevComponents.DotNetBar.LabelX();
            this.labelTxtAuxTempHUnit = new DevComponents.DotNetBar.LabelX();
            this.TextBoxAuxTempH = new CommonCtrl.LimitTextBox();
            this.groupSafeAuxVolt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelTxtAuxVoltL = new DevComponents.DotNetBar.LabelX();
            this.labelTxtAuxVoltLUnit = new DevComponents.DotNetBar.LabelX();
            this.TextBoxAuxVoltL = new CommonCtrl.LimitTextBox();
            this.labelTxtAuxVoltH = new DevComponents.DotNetBar.LabelX();
            this.labelTxtAuxVoltHUnit = new DevComponents.DotNetBar.LabelX();
            this.TextBoxAuxVoltH = new CommonCtrl.LimitTextBox();
            this.lblSafeSecond = new DevComponents.DotNetBar.LabelX();
            this.groupPanelSecondPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelGroupPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panelGroupPrt = new System.Windows.Forms.Panel();
            this.lbl1230 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1230 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbl1230TempHErrCount = new DevComponents.DotNetBar.LabelX();
            this.txt1230TempHErrCount = new CommonCtrl.LimitTextBox();
            this.lbl1230SmokeCount = new DevComponents.DotNetBar.LabelX();
            this.txt1230SmokeCount = new CommonCtrl.LimitTextBox();
            this.lbl1230TempH = new DevComponents.DotNetBar.LabelX();
            this.lbl1230TempHUnit = new DevComponents.DotNetBar.LabelX();
            this.txt1230TempH = new CommonCtrl.LimitTextBox();
            this.lblVoltPrt = new DevComponents.DotNetBar.LabelX();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblVoltL = new DevComponents.DotNetBar.LabelX();
            this.lblVoltLUnit = new DevComponents.DotNetBar.LabelX();
            this.txtVoltL = new CommonCtrl.LimitTextBox();
            this.lblVoltH = new DevComponents.DotNetBar.LabelX();
            this.lblVoltHUnit = new DevComponents.DotNetBar.LabelX();
            this.txtVoltH = new CommonCtrl.LimitTextBox();
            this.lblTempErr = new DevComponents.DotNetBar.LabelX();
            this.groupPanelTempErr = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblErrChlCount = new DevComponents.DotNetBar.LabelX();
            this.lblErrChlCountUnit = new DevComponents.DotNetBar.LabelX();
            this.txtErrChlCount = new CommonCtrl.LimitTextBox();
            this.lblTimeIntarval = new DevComponents.DotNetBar.LabelX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.txtTimeIntarval = new CommonCtrl.LimitTextBox();
            this.lblAuxTempH = new DevComponents.DotNetBar.LabelX();
            this.lblAuxTempHUnit = new DevComponents.DotNetBar.LabelX();
            this.txtAuxTempH = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelSafe.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.groupPanelPrtVoltDrop.SuspendLayout();
            this.groupPanelFireTemp.SuspendLayout();
            this.groupSafeAuxTemp.SuspendLayout();
            this.groupSafeAuxVolt.SuspendLayout();
            this.groupPanelSecondPrt.SuspendLayout();
            this.groupPanelGroupPrt.SuspendLayout();
            this.groupPanel1230.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanelTempErr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSafe
            // 
            this.panelSafe.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelSafe.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelSafe.Controls.Add(this.panelEx1);
            this.panelSafe.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelSafe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSafe.Location = new System.Drawing.Point(0, 0);
            this.panelSafe.Name = "panelSafe";
            this.panelSafe.Size = new System.Drawing.Size(670, 800);
            this.panelSafe.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelSafe.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelSafe.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panelSafe.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelSafe.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelSafe.Style.GradientAngle = 90;
            this.panelSafe.TabIndex = 3;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupPanelPrtVoltDrop);
            this.panelEx1.Controls.Add(this.groupPanelFireTemp);
            this.panelEx1.Controls.Add(this.groupSafeAuxTemp);
            this.panelEx1.Controls.Add(this.groupSafeAuxVolt);
            this.panelEx1.Controls.Add(this.lblSafeSecond);
            this.panelEx1.Controls.Add(this.groupPanelSecondPrt);
            this.panelEx1.Controls.Add(this.lblTempErr);
            this.panelEx1.Controls.Add(this.groupPanelTempErr);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(670, 800);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 34;
            // 
            // groupPanelPrtVoltDrop
            // 
            ApplyGroupStyle(this.groupPanelPrtVoltDrop);
            this.groupPanelPrtVoltDrop.Controls.Add(this.lblPrtVoltDropTime);
            this.groupPanelPrtVoltDrop.Controls.Add(this.lblPrtVoltDropTimeUnit);
            this.groupPanelPrtVoltDrop.Controls.Add(this.txtPrtVoltDropTime);
            this.groupPanelPrtVoltDrop.Controls.Add(this.lblPrtVoltDropValue);
            this.groupPanelPrtVoltDrop.Controls.Add(this.lblPrtVoltDropValueUnit);
            this.groupPanelPrtVoltDrop.Controls.Add(this.txtPrtVoltDropValue);
            this.groupPanelPrtVoltDrop.Location = new System.Drawing.Point(11, 607);
            this.groupPanelPrtVoltDrop.Name = "groupPanelPrtVoltDrop";
            this.groupPanelPrtVoltDrop.Size = new System.Drawing.Size(656, 50);
            this.groupPanelPrtVoltDrop.TabIndex = 42;
            this.groupPanelPrtVoltDrop.Text = "电压下降值";
            this.groupPanelPrtVoltDrop.Visible = false;
            ApplyLabel(this.lblPrtVoltDropTime, "lblPrtVoltDropTime", 308, 3, 56, 18, 39, "判断时间");
            ApplyLabel(this.lblPrtVoltDropTimeUnit, "lblPrtVoltDropTimeUnit", 530, 6, 13, 16, 38, "s");
            ApplyTextBox(this.txtPrtVoltDropTime, resources, "txtPrtVoltDropTime", 453, 1, 37, CommonCtrl.LimitTextBox.InputType.PositiveNumber);
            this.txtPrtVoltDropTime.Max = 99999D;
            ApplyLabel(this.lblPrtVoltDropValue, "lblPrtVoltDropValue", 7, 3, 74, 18, 36, "绝对值   >=");
            ApplyLabel(this.lblPrtVoltDropValueUnit, "lblPrtVoltDropValueUnit", 231, 6, 19, 16, 35, "mV");
            ApplyTextBox(this.txtPrtVoltDropValue, resources, "txtPrtVoltDropValue", 156, 1, 34, CommonCtrl.LimitTextBox.InputType.PositiveNumber);
            this.txtPrtVoltDropValue.Max = 9999999D;
            // 
            // groupPanelFireTemp
            // 
            ApplyGroupStyle(this.groupPanelFireTemp);
            this.groupPanelFireTemp.Controls.Add(this.lblFireTempL2);
            this.groupPanelFireTemp.Controls.Add(this.lblFireUnitTempL2);
            this.groupPanelFireTemp.Controls.Add(this.txtFireTempL2);
            this.groupPanelFireTemp.Controls.Add(this.lblFireTempH2);
            this.groupPanelFireTemp.Controls.Add(this.lblFireUnitTempH2);
            this.groupPanelFireTemp.Controls.Add(this.txtFireTempH2);
            this.groupPanelFireTemp.Controls.Add(this.lblFireTempL);
            this.groupPanelFireTemp.Controls.Add(this.lblFireUnitTempL);
            this.groupPanelFireTemp.Controls.Add(this.txtFireTempL);
            this.groupPanelFireTemp.Controls.Add(this.lblFireTempH);
            this.groupPanelFireTemp.Controls.Add(this.lblFireUnitTempH);
            this.groupPanelFireTemp.Controls.Add(this.txtFireTempH);
            this.groupPanelFireTemp.Location = new System.Drawing.Point(11, 666);
            this.groupPanelFireTemp.Name = "groupPanelFireTemp";
            this.groupPanelFireTemp.Size = new System.Drawing.Size(656, 82);
            this.groupPanelFireTemp.TabIndex = 41;
            this.groupPanelFireTemp.Text = "火警温度";
            this.groupPanelFireTemp.Visible = false;
            ApplyLabel(this.lblFireTempL2, "lblFireTempL2", 308, 31, 99, 18, 45, "温度下限(TP2)<=");
            ApplyLabel(this.lblFireUnitTempL2, "lblFireUnitTempL2", 530, 32, 19, 16, 44, "℃");
            ApplyTextBox(this.txtFireTempL2, resources, "txtFireTempL2", 453, 29, 43, CommonCtrl.LimitTextBox.InputType.Number);
            ApplyLabel(this.lblFireTempH2, "lblFireTempH2", 7, 31, 99, 18, 42, "温度上限(TP2)>=");
            ApplyLabel(this.lblFireUnitTempH2, "lblFireUnitTempH2", 231, 34, 19, 16, 41, "℃");
            ApplyTextBox(this.txtFireTempH2, resources, "txtFireTempH2", 156, 29, 40, CommonCtrl.LimitTextBox.InputType.Number);
            ApplyLabel(this.lblFireTempL, "lblFireTempL", 308, 3, 99, 18, 39, "温度下限(TP1)<=");
            ApplyLabel(this.lblFireUnitTempL, "lblFireUnitTempL", 530, 4, 19, 16, 38, "℃");
            ApplyTextBox(this.txtFireTempL, resources, "txtFireTempL", 453, 1, 37, CommonCtrl.LimitTextBox.InputType.Number);
            ApplyLabel(this.lblFireTempH, "lblFireTempH", 7, 3, 99, 18, 36, "温度上限(TP1)>=");
            ApplyLabel(this.lblFireUnitTempH, "lblFireUnitTempH", 231, 6, 19, 16, 35, "℃");
            ApplyTextBox(this.txtFireTempH, resources, "txtFireTempH", 156, 1, 34, CommonCtrl.LimitTextBox.InputType.Number);
            // 
            // groupSafeAuxTemp
            // 
            ApplyGroupStyle(this.groupSafeAuxTemp);
            this.groupSafeAuxTemp.Controls.Add(this.labelTxtAuxTempL);
            this.groupSafeAuxTemp.Controls.Add(this.labelTxtAuxTempLUnit);
            this.groupSafeAuxTemp.Controls.Add(this.TextBoxAuxTempL);
            this.groupSafeAuxTemp.Controls.Add(this.labelTxtAuxTempH);
            this.groupSafeAuxTemp.Controls.Add(this.labelTxtAuxTempHUnit);
            this.groupSafeAuxTemp.Controls.Add(this.TextBoxAuxTempH);
            this.groupSafeAuxTemp.Location = new System.Drawing.Point(11, 548);
            this.groupSafeAuxTemp.Name = "groupSafeAuxTemp";
            this.groupSafeAuxTemp.Size = new System.Drawing.Size(656, 50);
            this.groupSafeAuxTemp.TabIndex = 40;
            this.groupSafeAuxTemp.Text = "辅助通道温度保护";
            this.groupSafeAuxTemp.Visible = false;
            ApplyLabel(this.labelTxtAuxTempL, "labelTxtAuxTempL", 308, 4, 74, 18, 39, "温度下限 <=");
            ApplyLabel(this.labelTxtAuxTempLUnit, "labelTxtAuxTempLUnit", 530, 5, 19, 16, 38, "℃");
            ApplyTextBox(this.TextBoxAuxTempL, resources, "TextBoxAuxTempL", 453, 2, 37, CommonCtrl.LimitTextBox.InputType.Number);
            ApplyLabel(this.labelTxtAuxTempH, "labelTxtAuxTempH", 7, 3, 87, 18, 36, "温度上限   >=");
            ApplyLabel(this.labelTxtAuxTempHUnit, "labelTxtAuxTempHUnit", 231, 6, 19, 16, 35, "℃");
            ApplyTextBox(this.TextBoxAuxTempH, resources, "TextBoxAuxTempH", 156, 1, 34, CommonCtrl.LimitTextBox.InputType.Number);
            // 
            // groupSafeAuxVolt
            // 
            ApplyGroupStyle(this.groupSafeAuxVolt);
            this.groupSafeAuxVolt.Controls.Add(this.labelTxtAuxVoltL);
            this.groupSafeAuxVolt.Controls.Add(this.labelTxtAuxVoltLUnit);
            this.groupSafeAuxVolt.Controls.Add(this.TextBoxAuxVoltL);
            this.groupSafeAuxVolt.Controls.Add(this.labelTxtAuxVoltH);
            this.groupSafeAuxVolt.Controls.Add(this.labelTxtAuxVoltHUnit);
            this.groupSafeAuxVolt.Controls.Add(this.TextBoxAuxVoltH);
            this.groupSafeAuxVolt.Location = new System.Drawing.Point(11, 492);
            this.groupSafeAuxVolt.Name = "groupSafeAuxVolt";
            this.groupSafeAuxVolt.Size = new System.Drawing.Size(656, 50);
            this.groupSafeAuxVolt.TabIndex = 39;
            this.groupSafeAuxVolt.Text = "辅助通道电压保护";
            this.groupSafeAuxVolt.Visible = false;
            ApplyLabel(this.labelTxtAuxVoltL, "labelTxtAuxVoltL", 308, 3, 74, 18, 39, "电压下限 <=");
            ApplyLabel(this.labelTxtAuxVoltLUnit, "labelTxtAuxVoltLUnit", 530, 4, 19, 16, 38, "mV");
            ApplyTextBox(this.TextBoxAuxVoltL, resources, "TextBoxAuxVoltL", 453, 1, 37, CommonCtrl.LimitTextBox.InputType.Number);
            ApplyLabel(this.labelTxtAuxVoltH, "labelTxtAuxVoltH", 7, 3, 87, 18, 36, "电压上限   >=");
            ApplyLabel(this.labelTxtAuxVoltHUnit, "labelTxtAuxVoltHUnit", 231, 6, 19, 16, 35, "mV");
            ApplyTextBox(this.TextBoxAuxVoltH, resources, "TextBoxAuxVoltH", 156, 1, 34, CommonCtrl.LimitTextBox.InputType.Number);
            // 
            // lblSafeSecond
            // 
            ApplyLabel(this.lblSafeSecond, "lblSafeSecond", 21, 63, 56, 18, 37, "二次保护");
            // 
            // groupPanelSecondPrt
            // 
            ApplyGroupStyle(this.groupPanelSecondPrt);
            this.groupPanelSecondPrt.Controls.Add(this.groupPanelGroupPrt);
            this.groupPanelSecondPrt.Controls.Add(this.lbl1230);
            this.groupPanelSecondPrt.Controls.Add(this.groupPanel1230);
            this.groupPanelSecondPrt.Controls.Add(this.lblVoltPrt);
            this.groupPanelSecondPrt.Controls.Add(this.groupPanel4);
            this.groupPanelSecondPrt.Location = new System.Drawing.Point(11, 74);
            this.groupPanelSecondPrt.Name = "groupPanelSecondPrt";
            this.groupPanelSecondPrt.Size = new System.Drawing.Size(656, 414);
            this.groupPanelSecondPrt.TabIndex = 36;
            // 
            // groupPanelGroupPrt
            // 
            ApplyGroupStyle(this.groupPanelGroupPrt);
            this.groupPanelGroupPrt.Controls.Add(this.panelGroupPrt);
            this.groupPanelGroupPrt.Location = new System.Drawing.Point(2, 110);
            this.groupPanelGroupPrt.Name = "groupPanelGroupPrt";
            this.groupPanelGroupPrt.Size = new System.Drawing.Size(640, 295);
            this.groupPanelGroupPrt.TabIndex = 42;
            // 
            // panelGroupPrt
            // 
            this.panelGroupPrt.Location = new System.Drawing.Point(0, 1);
            this.panelGroupPrt.Name = "panelGroupPrt";
            this.panelGroupPrt.Size = new System.Drawing.Size(637, 288);
            this.panelGroupPrt.TabIndex = 0;
            this.panelGroupPrt.Visible = false;
            // 
            // lbl1230
            // 
            ApplyLabel(this.lbl1230, "lbl1230", 15, 55, 118, 18, 41, "1230喷淋(自动喷淋)");
            // 
            // groupPanel1230
            // 
            ApplyGroupStyle(this.groupPanel1230);
            this.groupPanel1230.Controls.Add(this.lbl1230TempHErrCount);
            this.groupPanel1230.Controls.Add(this.txt1230TempHErrCount);
            this.groupPanel1230.Controls.Add(this.lbl1230SmokeCount);
            this.groupPanel1230.Controls.Add(this.txt1230SmokeCount);
            this.groupPanel1230.Controls.Add(this.lbl1230TempH);
            this.groupPanel1230.Controls.Add(this.lbl1230TempHUnit);
            this.groupPanel1230.Controls.Add(this.txt1230TempH);
            this.groupPanel1230.Location = new System.Drawing.Point(3, 64);
            this.groupPanel1230.Name = "groupPanel1230";
            this.groupPanel1230.Size = new System.Drawing.Size(640, 40);
            this.groupPanel1230.TabIndex = 40;
            ApplyLabel(this.lbl1230TempHErrCount, "lbl1230TempHErrCount", 241, 8, 81, 18, 42, "异常点个数>=");
            ApplyTextBox(this.txt1230TempHErrCount, resources, "txt1230TempHErrCount", 365, 6, 40, CommonCtrl.LimitTextBox.InputType.Number);
            this.txt1230TempHErrCount.Max = 99D;
            ApplyLabel(this.lbl1230SmokeCount, "lbl1230SmokeCount", 464, 7, 68, 18, 39, "烟感个数>=");
            ApplyTextBox(this.txt1230SmokeCount, resources, "txt1230SmokeCount", 554, 4, 37, CommonCtrl.LimitTextBox.InputType.Number);
            this.txt1230SmokeCount.Max = 9D;
            ApplyLabel(this.lbl1230TempH, "lbl1230TempH", 8, 8, 124, 18, 36, "辅助通道温度上限 >=");
            ApplyLabel(this.lbl1230TempHUnit, "lbl1230TempHUnit", 210, 8, 19, 16, 35, "℃");
            ApplyTextBox(this.txt1230TempH, resources, "txt1230TempH", 137, 6, 34, CommonCtrl.LimitTextBox.InputType.Number);
            // 
            // lblVoltPrt
            // 
            ApplyLabel(this.lblVoltPrt, "lblVoltPrt", 9, 6, 93, 18, 39, "主通道电压保护");
            // 
            // groupPanel4
            // 
            ApplyGroupStyle(this.groupPanel4);
            this.groupPanel4.Controls.Add(this.lblVoltL);
            this.groupPanel4.Controls.Add(this.lblVoltLUnit);
            this.groupPanel4.Controls.Add(this.txtVoltL);
            this.groupPanel4.Controls.Add(this.lblVoltH);
            this.groupPanel4.Controls.Add(this.lblVoltHUnit);
            this.groupPanel4.Controls.Add(this.txtVoltH);
            this.groupPanel4.Location = new System.Drawing.Point(3, 15);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(640, 40);
            this.groupPanel4.TabIndex = 38;
            ApplyLabel(this.lblVoltL, "lblVoltL", 302, 8, 74, 18, 39, "电压下限 <=");
            ApplyLabel(this.lblVoltLUnit, "lblVoltLUnit", 530, 9, 19, 16, 38, "mV");
            ApplyTextBox(this.txtVoltL, resources, "txtVoltL", 453, 6, 37, CommonCtrl.LimitTextBox.InputType.Number);
            ApplyLabel(this.lblVoltH, "lblVoltH", 7, 8, 87, 18, 36, "电压上限   >=");
            ApplyLabel(this.lblVoltHUnit, "lblVoltHUnit", 231, 11, 19, 16, 35, "mV");
            ApplyTextBox(this.txtVoltH, resources, "txtVoltH", 156, 6, 34, CommonCtrl.LimitTextBox.InputType.Number);
            // 
            // lblTempErr
            // 
            ApplyLabel(this.lblTempErr, "lblTempErr", 21, 12, 142, 18, 35, "温度异常通道和时间设置");
            // 
            // groupPanelTempErr
            // 
            ApplyGroupStyle(this.groupPanelTempErr);
            this.groupPanelTempErr.Controls.Add(this.lblErrChlCount);
            this.groupPanelTempErr.Controls.Add(this.lblErrChlCountUnit);
            this.groupPanelTempErr.Controls.Add(this.txtErrChlCount);
            this.groupPanelTempErr.Controls.Add(this.lblTimeIntarval);
            this.groupPanelTempErr.Controls.Add(this.labelX20);
            this.groupPanelTempErr.Controls.Add(this.txtTimeIntarval);
            this.groupPanelTempErr.Controls.Add(this.lblAuxTempH);
            this.groupPanelTempErr.Controls.Add(this.lblAuxTempHUnit);
            this.groupPanelTempErr.Controls.Add(this.txtAuxTempH);
            this.groupPanelTempErr.Location = new System.Drawing.Point(11, 23);
            this.groupPanelTempErr.Name = "groupPanelTempErr";
            this.groupPanelTempErr.Size = new System.Drawing.Size(656, 40);
            this.groupPanelTempErr.TabIndex = 34;
            ApplyLabel(this.lblErrChlCount, "lblErrChlCount", 248, 11, 81, 18, 39, "异常通道数>=");
            ApplyLabel(this.lblErrChlCountUnit, "lblErrChlCountUnit", 632, 11, 13, 16, 38, "s");
            ApplyTextBox(this.txtErrChlCount, resources, "txtErrChlCount", 372, 7, 37, CommonCtrl.LimitTextBox.InputType.PositiveInteger);
            this.txtErrChlCount.Max = 99D;
            ApplyLabel(this.lblTimeIntarval, "lblTimeIntarval", 470, 11, 56, 18, 36, "时间间隔");
            ApplyLabel(this.labelX20, "labelX20", 617, 28, 13, 16, 35, "s");
            ApplyTextBox(this.txtTimeIntarval, resources, "txtTimeIntarval", 560, 7, 34, CommonCtrl.LimitTextBox.InputType.PositiveInteger);
            this.txtTimeIntarval.Max = 99D;
            ApplyLabel(this.lblAuxTempH, "lblAuxTempH", 7, 11, 124, 18, 33, "辅助通道温度上限 >=");
            ApplyLabel(this.lblAuxTempHUnit, "lblAuxTempHUnit", 216, 11, 19, 16, 32, "℃");
            ApplyTextBox(this.txtAuxTempH, resources, "txtAuxTempH", 143, 7, 31, CommonCtrl.LimitTextBox.InputType.Number);
            // 
            // TelletiaPrtSafe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 800);
            this.Controls.Add(this.panelSafe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtSafe";
            this.Text = "TelletiaPrtSafe";
            this.panelSafe.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.groupPanelPrtVoltDrop.ResumeLayout(false);
            this.groupPanelPrtVoltDrop.PerformLayout();
            this.groupPanelFireTemp.ResumeLayout(false);
            this.groupPanelFireTemp.PerformLayout();
            this.groupSafeAuxTemp.ResumeLayout(false);
            this.groupSafeAuxTemp.PerformLayout();
            this.groupSafeAuxVolt.ResumeLayout(false);
            this.groupSafeAuxVolt.PerformLayout();
            this.groupPanelSecondPrt.ResumeLayout(false);
            this.groupPanelSecondPrt.PerformLayout();
            this.groupPanelGroupPrt.ResumeLayout(false);
            this.groupPanel1230.ResumeLayout(false);
            this.groupPanel1230.PerformLayout();
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            this.groupPanelTempErr.ResumeLayout(false);
            this.groupPanelTempErr.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelSafe;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX lblVoltPrt;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.LabelX lblSafeSecond;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSecondPrt;
        private DevComponents.DotNetBar.LabelX lblTempErr;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTempErr;
        private DevComponents.DotNetBar.LabelX lbl1230;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1230;
        private DevComponents.DotNetBar.LabelX lbl1230TempHErrCount;
        private CommonCtrl.LimitTextBox txt1230TempHErrCount;
        private DevComponents.DotNetBar.LabelX lbl1230SmokeCount;
        private CommonCtrl.LimitTextBox txt1230SmokeCount;
        private DevComponents.DotNetBar.LabelX lbl1230TempH;
        private DevComponents.DotNetBar.LabelX lbl1230TempHUnit;
        private CommonCtrl.LimitTextBox txt1230TempH;
        private DevComponents.DotNetBar.LabelX lblVoltL;
        private DevComponents.DotNetBar.LabelX lblVoltLUnit;
        private CommonCtrl.LimitTextBox txtVoltL;
        private DevComponents.DotNetBar.LabelX lblVoltH;
        private DevComponents.DotNetBar.LabelX lblVoltHUnit;
        private CommonCtrl.LimitTextBox txtVoltH;
        private DevComponents.DotNetBar.LabelX lblErrChlCount;
        private DevComponents.DotNetBar.LabelX lblErrChlCountUnit;
        private CommonCtrl.LimitTextBox txtErrChlCount;
        private DevComponents.DotNetBar.LabelX lblTimeIntarval;
        private DevComponents.DotNetBar.LabelX labelX20;
        private CommonCtrl.LimitTextBox txtTimeIntarval;
        private DevComponents.DotNetBar.LabelX lblAuxTempH;
        private DevComponents.DotNetBar.LabelX lblAuxTempHUnit;
        private CommonCtrl.LimitTextBox txtAuxTempH;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelGroupPrt;
        private System.Windows.Forms.Panel panelGroupPrt;
        private DevComponents.DotNetBar.Controls.GroupPanel groupSafeAuxVolt;
        private DevComponents.DotNetBar.LabelX labelTxtAuxVoltL;
        private DevComponents.DotNetBar.LabelX labelTxtAuxVoltLUnit;
        private CommonCtrl.LimitTextBox TextBoxAuxVoltL;
        private DevComponents.DotNetBar.LabelX labelTxtAuxVoltH;
        private DevComponents.DotNetBar.LabelX labelTxtAuxVoltHUnit;
        private CommonCtrl.LimitTextBox TextBoxAuxVoltH;
        private DevComponents.DotNetBar.Controls.GroupPanel groupSafeAuxTemp;
        private DevComponents.DotNetBar.LabelX labelTxtAuxTempL;
        private DevComponents.DotNetBar.LabelX labelTxtAuxTempLUnit;
        private CommonCtrl.LimitTextBox TextBoxAuxTempL;
        private DevComponents.DotNetBar.LabelX labelTxtAuxTempH;
        private DevComponents.DotNetBar.LabelX labelTxtAuxTempHUnit;
        private CommonCtrl.LimitTextBox TextBoxAuxTempH;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelFireTemp;
        private DevComponents.DotNetBar.LabelX lblFireTempL2;
        private DevComponents.DotNetBar.LabelX lblFireUnitTempL2;
        private CommonCtrl.LimitTextBox txtFireTempL2;
        private DevComponents.DotNetBar.LabelX lblFireTempH2;
        private DevComponents.DotNetBar.LabelX lblFireUnitTempH2;
        private CommonCtrl.LimitTextBox txtFireTempH2;
        private DevComponents.DotNetBar.LabelX lblFireTempL;
        private DevComponents.DotNetBar.LabelX lblFireUnitTempL;
        private CommonCtrl.LimitTextBox txtFireTempL;
        private DevComponents.DotNetBar.LabelX lblFireTempH;
        private DevComponents.DotNetBar.LabelX lblFireUnitTempH;
        private CommonCtrl.LimitTextBox txtFireTempH;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelPrtVoltDrop;
        private DevComponents.DotNetBar.LabelX lblPrtVoltDropTime;
        private DevComponents.DotNetBar.LabelX lblPrtVoltDropTimeUnit;
        private CommonCtrl.LimitTextBox txtPrtVoltDropTime;
        private DevComponents.DotNetBar.LabelX lblPrtVoltDropValue;
        private DevComponents.DotNetBar.LabelX lblPrtVoltDropValueUnit;
        private CommonCtrl.LimitTextBox txtPrtVoltDropValue;
    }
}
