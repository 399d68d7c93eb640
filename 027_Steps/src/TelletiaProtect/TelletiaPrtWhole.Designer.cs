using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
namespace Steps.TelletiaProtect {
    partial class TelletiaPrtWhole {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelletiaPrtWhole));
            this.panelWhole = new DevComponents.DotNetBar.PanelEx();
            this.panelTail = new System.Windows.Forms.Panel();
            this.panelTailRetest = new System.Windows.Forms.Panel();
            this.lblTailRetest = new DevComponents.DotNetBar.LabelX();
            this.gbTailRetest = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblTailBatteryTimeOutUnitRetest = new System.Windows.Forms.Label();
            this.lblTailBatteryTimeOutRetest = new DevComponents.DotNetBar.LabelX();
            this.lblTailBatteryCountRetest = new DevComponents.DotNetBar.LabelX();
            this.txtTailBatteryTimeOutRetest = new CommonCtrl.LimitTextBox();
            this.txtTailBatteryCountRetest = new CommonCtrl.LimitTextBox();
            this.lblTail = new DevComponents.DotNetBar.LabelX();
            this.gbTail = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblTailBatteryTimeOutUnit = new System.Windows.Forms.Label();
            this.lblTailBatteryTimeOut = new DevComponents.DotNetBar.LabelX();
            this.lblTailBatteryCount = new DevComponents.DotNetBar.LabelX();
            this.txtTailBatteryTimeOut = new CommonCtrl.LimitTextBox();
            this.txtTailBatteryCount = new CommonCtrl.LimitTextBox();
            this.panelSaveBefore = new System.Windows.Forms.Panel();
            this.lblSaveBefore = new DevComponents.DotNetBar.LabelX();
            this.groupSaveBefore = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxVoltCutoff = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxVoltL = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxVoltH = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelCurrPrt = new System.Windows.Forms.Panel();
            this.lblCurrPrt = new DevComponents.DotNetBar.LabelX();
            this.groupWholeCurrPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblWholeUnitCurrL = new DevComponents.DotNetBar.LabelX();
            this.txtWholeCurrL = new CommonCtrl.LimitTextBox();
            this.lblWholeCurrL = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitCurrH = new DevComponents.DotNetBar.LabelX();
            this.txtWholeCurrH = new CommonCtrl.LimitTextBox();
            this.lblWholeCurrH = new DevComponents.DotNetBar.LabelX();
            this.panelVoltPrt = new System.Windows.Forms.Panel();
            this.lblVoltPrt = new DevComponents.DotNetBar.LabelX();
            this.groupWholeVoltPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblWholeUnitVoltL = new DevComponents.DotNetBar.LabelX();
            this.txtWholeVoltL = new CommonCtrl.LimitTextBox();
            this.lblWholeVoltL = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitVoltH = new DevComponents.DotNetBar.LabelX();
            this.txtWholeVoltH = new CommonCtrl.LimitTextBox();
            this.lblWholeVoltH = new DevComponents.DotNetBar.LabelX();
            this.panelAuxPrt = new System.Windows.Forms.Panel();
            this.lblAuxPrt = new DevComponents.DotNetBar.LabelX();
            this.groupWholeAuxPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblTempRiseUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTempRise = new CommonCtrl.LimitTextBox();
            this.lblTempRise = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitAuxTempL = new DevComponents.DotNetBar.LabelX();
            this.txtWholeAuxTempL = new CommonCtrl.LimitTextBox();
            this.lblWholeAuxTempL = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitAuxTempH = new DevComponents.DotNetBar.LabelX();
            this.txtWholeAuxTempH = new CommonCtrl.LimitTextBox();
            this.lblWholeAuxTempH = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitAuxVoltL = new DevComponents.DotNetBar.LabelX();
            this.txtWholeAuxVoltL = new CommonCtrl.LimitTextBox();
            this.lblWholeAuxVoltL = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitAuxVoltH = new DevComponents.DotNetBar.LabelX();
            this.txtWholeAuxVoltH = new CommonCtrl.LimitTextBox();
            this.lblWholeAuxVoltH = new DevComponents.DotNetBar.LabelX();
            this.panelDfRecord = new System.Windows.Forms.Panel();
            this.lblDfRecord = new DevComponents.DotNetBar.LabelX();
            this.groupWholeDfRecord = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbWholePrt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblRecordIntervalUnitWhenFinish = new DevComponents.DotNetBar.LabelX();
            this.txtRecordIntervalWhenFinish = new CommonCtrl.LimitTextBox();
            this.lblRecordIntervalWhenFinish = new DevComponents.DotNetBar.LabelX();
            this.lblRecordIntervalUnitWhenPause = new DevComponents.DotNetBar.LabelX();
            this.txtRecordIntervalWhenPause = new CommonCtrl.LimitTextBox();
            this.lblRecordIntervalWhenPause = new DevComponents.DotNetBar.LabelX();
            this.lblRecordIntervalUnitWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.txtRecordIntervalWhenPrt = new CommonCtrl.LimitTextBox();
            this.lblRecordIntervalWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.lblRecordIntervalUnitWhenStop = new DevComponents.DotNetBar.LabelX();
            this.txtRecordIntervalWhenStop = new CommonCtrl.LimitTextBox();
            this.lblRecordIntervalWhenStop = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitRecordWhenFinish = new DevComponents.DotNetBar.LabelX();
            this.txtWholeRecordWhenFinish = new CommonCtrl.LimitTextBox();
            this.lblWholeRecordWhenFinish = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitRecordWhenPause = new DevComponents.DotNetBar.LabelX();
            this.txtWholeRecordWhenPause = new CommonCtrl.LimitTextBox();
            this.lblWholeRecordWhenPause = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitRecordWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.txtWholeRecordWhenPrt = new CommonCtrl.LimitTextBox();
            this.lblWholeRecordWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitRecordWhenStop = new DevComponents.DotNetBar.LabelX();
            this.txtWholeRecordWhenStop = new CommonCtrl.LimitTextBox();
            this.lblWholeRecordWhenStop = new DevComponents.DotNetBar.LabelX();
            this.panelPoVolt = new System.Windows.Forms.Panel();
            this.lblPoVolt = new DevComponents.DotNetBar.LabelX();
            this.groupPanelPoVolt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblPoVoltL = new DevComponents.DotNetBar.LabelX();
            this.lblPoVoltH = new DevComponents.DotNetBar.LabelX();
            this.lblPoVoltLUnit = new DevComponents.DotNetBar.LabelX();
            this.txtPoVoltL = new CommonCtrl.LimitTextBox();
            this.lblPoVoltHUnit = new DevComponents.DotNetBar.LabelX();
            this.txtPoVoltH = new CommonCtrl.LimitTextBox();
            this.panelCapMultEnd = new System.Windows.Forms.Panel();
            this.lblCapMultEnd = new DevComponents.DotNetBar.LabelX();
            this.groupWholeCapMultEnd = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCapMultEndH = new DevComponents.DotNetBar.LabelX();
            this.lblCapMultEndL = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitCapMultEndH = new DevComponents.DotNetBar.LabelX();
            this.txtWholeCapMultEndH = new CommonCtrl.LimitTextBox();
            this.lblWholeUnitCapMultCapL = new DevComponents.DotNetBar.LabelX();
            this.txtWholeCapMultEndL = new CommonCtrl.LimitTextBox();
            this.panelCapPrt = new System.Windows.Forms.Panel();
            this.lblCapPrt = new DevComponents.DotNetBar.LabelX();
            this.groupWholeCapPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblWholeUnitCapMultH = new DevComponents.DotNetBar.LabelX();
            this.txtWholeCapMultH = new CommonCtrl.LimitTextBox();
            this.lblWholeCapMultH = new DevComponents.DotNetBar.LabelX();
            this.panelVoltInspect = new System.Windows.Forms.Panel();
            this.lblVoltInspect = new DevComponents.DotNetBar.LabelX();
            this.groupWholeVoltInspect = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblWholeUnitVoltInspect = new DevComponents.DotNetBar.LabelX();
            this.txtWholeVoltInspect = new CommonCtrl.LimitTextBox();
            this.lblWholeVoltInspect = new DevComponents.DotNetBar.LabelX();
            this.panelTempRange = new System.Windows.Forms.Panel();
            this.checkBoxTempRange = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelPrtDelay = new System.Windows.Forms.Panel();
            this.txtWholeDelayTimeS = new CommonCtrl.LimitTextBox();
            this.txtStepDelayS = new CommonCtrl.LimitTextBox();
            this.lblWholeDelayTime = new DevComponents.DotNetBar.LabelX();
            this.txtStepDelayMin = new CommonCtrl.LimitTextBox();
            this.lblWholeUnitDelayTimeH = new DevComponents.DotNetBar.LabelX();
            this.txtStepDelayH = new CommonCtrl.LimitTextBox();
            this.lblWholeUnitDelayTimeMin = new DevComponents.DotNetBar.LabelX();
            this.lblStepDelaySUnit = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitDelayTimeS = new DevComponents.DotNetBar.LabelX();
            this.lblStepDelayMinUnit = new DevComponents.DotNetBar.LabelX();
            this.txtWholeDelayTimeH = new CommonCtrl.LimitTextBox();
            this.lblStepDelayHUnit = new DevComponents.DotNetBar.LabelX();
            this.txtWholeDelayTimeMin = new CommonCtrl.LimitTextBox();
            this.lblStepDelay = new DevComponents.DotNetBar.LabelX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelWhole.SuspendLayout();
            this.panelTail.SuspendLayout();
            this.panelTailRetest.SuspendLayout();
            this.gbTailRetest.SuspendLayout();
            this.gbTail.SuspendLayout();
            this.panelSaveBefore.SuspendLayout();
            this.groupSaveBefore.SuspendLayout();
            this.panelCurrPrt.SuspendLayout();
            this.groupWholeCurrPrt.SuspendLayout();
            this.panelVoltPrt.SuspendLayout();
            this.groupWholeVoltPrt.SuspendLayout();
            this.panelAuxPrt.SuspendLayout();
            this.groupWholeAuxPrt.SuspendLayout();
            this.panelDfRecord.SuspendLayout();
            this.groupWholeDfRecord.SuspendLayout();
            this.panelPoVolt.SuspendLayout();
            this.groupPanelPoVolt.SuspendLayout();
            this.panelCapMultEnd.SuspendLayout();
            this.groupWholeCapMultEnd.SuspendLayout();
            this.panelCapPrt.SuspendLayout();
            this.groupWholeCapPrt.SuspendLayout();
            this.panelVoltInspect.SuspendLayout();
            this.groupWholeVoltInspect.SuspendLayout();
            this.panelTempRange.SuspendLayout();
            this.panelPrtDelay.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWhole
            // 
            this.panelWhole.AutoScroll = true;
            this.panelWhole.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelWhole.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelWhole.Controls.Add(this.panelTail);
            this.panelWhole.Controls.Add(this.panelSaveBefore);
            this.panelWhole.Controls.Add(this.panelCurrPrt);
            this.panelWhole.Controls.Add(this.panelVoltPrt);
            this.panelWhole.Controls.Add(this.panelAuxPrt);
            this.panelWhole.Controls.Add(this.panelDfRecord);
            this.panelWhole.Controls.Add(this.panelPoVolt);
            this.panelWhole.Controls.Add(this.panelCapMultEnd);
            this.panelWhole.Controls.Add(this.panelCapPrt);
            this.panelWhole.Controls.Add(this.panelVoltInspect);
            this.panelWhole.Controls.Add(this.panelTempRange);
            this.panelWhole.Controls.Add(this.panelPrtDelay);
            this.panelWhole.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelWhole.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWhole.Location = new System.Drawing.Point(0, 0);
            this.panelWhole.Name = "panelWhole";
            this.panelWhole.Size = new System.Drawing.Size(700, 488);
            this.panelWhole.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelWhole.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelWhole.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelWhole.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelWhole.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelWhole.Style.GradientAngle = 90;
            this.panelWhole.TabIndex = 3;
            // 
            // panelTail
            // 
            this.panelTail.Controls.Add(this.panelTailRetest);
            this.panelTail.Controls.Add(this.lblTail);
            this.panelTail.Controls.Add(this.gbTail);
            this.panelTail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTail.Location = new System.Drawing.Point(0, 582);
            this.panelTail.Name = "panelTail";
            this.panelTail.Size = new System.Drawing.Size(683, 45);
            this.panelTail.TabIndex = 4;
            // 
            // panelTailRetest
            // 
            this.panelTailRetest.Controls.Add(this.lblTailRetest);
            this.panelTailRetest.Controls.Add(this.gbTailRetest);
            this.panelTailRetest.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTailRetest.Location = new System.Drawing.Point(0, 0);
            this.panelTailRetest.Name = "panelTailRetest";
            this.panelTailRetest.Size = new System.Drawing.Size(683, 42);
            this.panelTailRetest.TabIndex = 4;
            this.panelTailRetest.Visible = false;
            // 
            // lblTailRetest
            // 
            this.lblTailRetest.AutoSize = true;
            // 
            // 
            // 
            this.lblTailRetest.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTailRetest.Location = new System.Drawing.Point(22, 0);
            this.lblTailRetest.Name = "lblTailRetest";
            this.lblTailRetest.Size = new System.Drawing.Size(136, 18);
            this.lblTailRetest.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTailRetest.TabIndex = 40;
            this.lblTailRetest.Text = "强制判死拖尾电芯-复测";
            // 
            // gbTailRetest
            // 
            this.gbTailRetest.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbTailRetest.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbTailRetest.Controls.Add(this.lblTailBatteryTimeOutUnitRetest);
            this.gbTailRetest.Controls.Add(this.lblTailBatteryTimeOutRetest);
            this.gbTailRetest.Controls.Add(this.lblTailBatteryCountRetest);
            this.gbTailRetest.Controls.Add(this.txtTailBatteryTimeOutRetest);
            this.gbTailRetest.Controls.Add(this.txtTailBatteryCountRetest);
            this.gbTailRetest.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbTailRetest.DrawTitleBox = false;
            this.gbTailRetest.Location = new System.Drawing.Point(8, 7);
            this.gbTailRetest.Name = "gbTailRetest";
            this.gbTailRetest.Size = new System.Drawing.Size(652, 32);
            // 
            // 
            // 
            this.gbTailRetest.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbTailRetest.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbTailRetest.Style.BackColorGradientAngle = 90;
            this.gbTailRetest.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTailRetest.Style.BorderBottomWidth = 1;
            this.gbTailRetest.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbTailRetest.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTailRetest.Style.BorderLeftWidth = 1;
            this.gbTailRetest.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTailRetest.Style.BorderRightWidth = 1;
            this.gbTailRetest.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTailRetest.Style.BorderTopWidth = 1;
            this.gbTailRetest.Style.CornerDiameter = 4;
            this.gbTailRetest.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbTailRetest.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbTailRetest.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbTailRetest.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbTailRetest.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbTailRetest.TabIndex = 41;
            // 
            // lblTailBatteryTimeOutUnitRetest
            // 
            this.lblTailBatteryTimeOutUnitRetest.AutoSize = true;
            this.lblTailBatteryTimeOutUnitRetest.Location = new System.Drawing.Point(560, 7);
            this.lblTailBatteryTimeOutUnitRetest.Name = "lblTailBatteryTimeOutUnitRetest";
            this.lblTailBatteryTimeOutUnitRetest.Size = new System.Drawing.Size(23, 12);
            this.lblTailBatteryTimeOutUnitRetest.TabIndex = 34;
            this.lblTailBatteryTimeOutUnitRetest.Text = "min";
            // 
            // lblTailBatteryTimeOutRetest
            // 
            this.lblTailBatteryTimeOutRetest.AutoSize = true;
            // 
            // 
            // 
            this.lblTailBatteryTimeOutRetest.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTailBatteryTimeOutRetest.Location = new System.Drawing.Point(324, 6);
            this.lblTailBatteryTimeOutRetest.Name = "lblTailBatteryTimeOutRetest";
            this.lblTailBatteryTimeOutRetest.Size = new System.Drawing.Size(93, 18);
            this.lblTailBatteryTimeOutRetest.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTailBatteryTimeOutRetest.TabIndex = 33;
            this.lblTailBatteryTimeOutRetest.Text = "等待超时时间>=";
            // 
            // lblTailBatteryCountRetest
            // 
            this.lblTailBatteryCountRetest.AntiAlias = false;
            // 
            // 
            // 
            this.lblTailBatteryCountRetest.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTailBatteryCountRetest.Location = new System.Drawing.Point(22, 4);
            this.lblTailBatteryCountRetest.Name = "lblTailBatteryCountRetest";
            this.lblTailBatteryCountRetest.Size = new System.Drawing.Size(141, 28);
            this.lblTailBatteryCountRetest.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTailBatteryCountRetest.TabIndex = 32;
            this.lblTailBatteryCountRetest.Text = "完成通道数量>=";
            this.lblTailBatteryCountRetest.WordWrap = true;
            // 
            // txtTailBatteryTimeOutRetest
            // 
            this.txtTailBatteryTimeOutRetest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTailBatteryTimeOutRetest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTailBatteryTimeOutRetest.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTailBatteryTimeOutRetest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTailBatteryTimeOutRetest.Location = new System.Drawing.Point(477, 2);
            this.txtTailBatteryTimeOutRetest.MaxLength = 10;
            this.txtTailBatteryTimeOutRetest.Name = "txtTailBatteryTimeOutRetest";
            this.txtTailBatteryTimeOutRetest.Size = new System.Drawing.Size(70, 23);
            this.txtTailBatteryTimeOutRetest.TabIndex = 27;
            this.txtTailBatteryTimeOutRetest.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTailBatteryTimeOutRetest.TextEncode")));
            this.txtTailBatteryTimeOutRetest.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // txtTailBatteryCountRetest
            // 
            this.txtTailBatteryCountRetest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTailBatteryCountRetest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTailBatteryCountRetest.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTailBatteryCountRetest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTailBatteryCountRetest.Location = new System.Drawing.Point(169, 2);
            this.txtTailBatteryCountRetest.MaxLength = 10;
            this.txtTailBatteryCountRetest.Name = "txtTailBatteryCountRetest";
            this.txtTailBatteryCountRetest.Size = new System.Drawing.Size(70, 23);
            this.txtTailBatteryCountRetest.TabIndex = 26;
            this.txtTailBatteryCountRetest.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTailBatteryCountRetest.TextEncode")));
            this.txtTailBatteryCountRetest.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblTail
            // 
            this.lblTail.AutoSize = true;
            // 
            // 
            // 
            this.lblTail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTail.Location = new System.Drawing.Point(22, 0);
            this.lblTail.Name = "lblTail";
            this.lblTail.Size = new System.Drawing.Size(105, 18);
            this.lblTail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTail.TabIndex = 38;
            this.lblTail.Text = "强制判死拖尾电芯";
            // 
            // gbTail
            // 
            this.gbTail.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbTail.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbTail.Controls.Add(this.lblTailBatteryTimeOutUnit);
            this.gbTail.Controls.Add(this.lblTailBatteryTimeOut);
            this.gbTail.Controls.Add(this.lblTailBatteryCount);
            this.gbTail.Controls.Add(this.txtTailBatteryTimeOut);
            this.gbTail.Controls.Add(this.txtTailBatteryCount);
            this.gbTail.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbTail.DrawTitleBox = false;
            this.gbTail.Location = new System.Drawing.Point(8, 8);
            this.gbTail.Name = "gbTail";
            this.gbTail.Size = new System.Drawing.Size(652, 32);
            // 
            // 
            // 
            this.gbTail.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbTail.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbTail.Style.BackColorGradientAngle = 90;
            this.gbTail.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTail.Style.BorderBottomWidth = 1;
            this.gbTail.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbTail.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTail.Style.BorderLeftWidth = 1;
            this.gbTail.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTail.Style.BorderRightWidth = 1;
            this.gbTail.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTail.Style.BorderTopWidth = 1;
            this.gbTail.Style.CornerDiameter = 4;
            this.gbTail.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbTail.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbTail.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbTail.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbTail.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbTail.TabIndex = 39;
            // 
            // lblTailBatteryTimeOutUnit
            // 
            this.lblTailBatteryTimeOutUnit.AutoSize = true;
            this.lblTailBatteryTimeOutUnit.Location = new System.Drawing.Point(560, 7);
            this.lblTailBatteryTimeOutUnit.Name = "lblTailBatteryTimeOutUnit";
            this.lblTailBatteryTimeOutUnit.Size = new System.Drawing.Size(23, 12);
            this.lblTailBatteryTimeOutUnit.TabIndex = 34;
            this.lblTailBatteryTimeOutUnit.Text = "min";
            // 
            // lblTailBatteryTimeOut
            // 
            this.lblTailBatteryTimeOut.AutoSize = true;
            // 
            // 
            // 
            this.lblTailBatteryTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTailBatteryTimeOut.Location = new System.Drawing.Point(324, 6);
            this.lblTailBatteryTimeOut.Name = "lblTailBatteryTimeOut";
            this.lblTailBatteryTimeOut.Size = new System.Drawing.Size(93, 18);
            this.lblTailBatteryTimeOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTailBatteryTimeOut.TabIndex = 33;
            this.lblTailBatteryTimeOut.Text = "等待超时时间>=";
            // 
            // lblTailBatteryCount
            // 
            this.lblTailBatteryCount.AntiAlias = false;
            // 
            // 
            // 
            this.lblTailBatteryCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTailBatteryCount.Location = new System.Drawing.Point(22, 2);
            this.lblTailBatteryCount.Name = "lblTailBatteryCount";
            this.lblTailBatteryCount.Size = new System.Drawing.Size(141, 28);
            this.lblTailBatteryCount.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTailBatteryCount.TabIndex = 32;
            this.lblTailBatteryCount.Text = "完成通道数量>=";
            this.lblTailBatteryCount.WordWrap = true;
            // 
            // txtTailBatteryTimeOut
            // 
            this.txtTailBatteryTimeOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTailBatteryTimeOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTailBatteryTimeOut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTailBatteryTimeOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTailBatteryTimeOut.Location = new System.Drawing.Point(477, 2);
            this.txtTailBatteryTimeOut.MaxLength = 10;
            this.txtTailBatteryTimeOut.Name = "txtTailBatteryTimeOut";
            this.txtTailBatteryTimeOut.Size = new System.Drawing.Size(70, 23);
            this.txtTailBatteryTimeOut.TabIndex = 25;
            this.txtTailBatteryTimeOut.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTailBatteryTimeOut.TextEncode")));
            this.txtTailBatteryTimeOut.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // txtTailBatteryCount
            // 
            this.txtTailBatteryCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTailBatteryCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTailBatteryCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTailBatteryCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTailBatteryCount.Location = new System.Drawing.Point(169, 2);
            this.txtTailBatteryCount.MaxLength = 10;
            this.txtTailBatteryCount.Name = "txtTailBatteryCount";
            this.txtTailBatteryCount.Size = new System.Drawing.Size(70, 23);
            this.txtTailBatteryCount.TabIndex = 24;
            this.txtTailBatteryCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTailBatteryCount.TextEncode")));
            this.txtTailBatteryCount.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // panelSaveBefore
            // 
            this.panelSaveBefore.Controls.Add(this.lblSaveBefore);
            this.panelSaveBefore.Controls.Add(this.groupSaveBefore);
            this.panelSaveBefore.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSaveBefore.Location = new System.Drawing.Point(0, 539);
            this.panelSaveBefore.Name = "panelSaveBefore";
            this.panelSaveBefore.Size = new System.Drawing.Size(683, 43);
            this.panelSaveBefore.TabIndex = 4;
            // 
            // lblSaveBefore
            // 
            this.lblSaveBefore.AutoSize = true;
            // 
            // 
            // 
            this.lblSaveBefore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSaveBefore.Location = new System.Drawing.Point(22, 0);
            this.lblSaveBefore.Name = "lblSaveBefore";
            this.lblSaveBefore.Size = new System.Drawing.Size(68, 18);
            this.lblSaveBefore.TabIndex = 36;
            this.lblSaveBefore.Text = "工步运行前";
            // 
            // groupSaveBefore
            // 
            this.groupSaveBefore.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupSaveBefore.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupSaveBefore.Controls.Add(this.checkBoxVoltCutoff);
            this.groupSaveBefore.Controls.Add(this.checkBoxVoltL);
            this.groupSaveBefore.Controls.Add(this.checkBoxVoltH);
            this.groupSaveBefore.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupSaveBefore.DrawTitleBox = false;
            this.groupSaveBefore.Location = new System.Drawing.Point(8, 10);
            this.groupSaveBefore.Name = "groupSaveBefore";
            this.groupSaveBefore.Size = new System.Drawing.Size(652, 32);
            // 
            // 
            // 
            this.groupSaveBefore.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupSaveBefore.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupSaveBefore.Style.BackColorGradientAngle = 90;
            this.groupSaveBefore.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSaveBefore.Style.BorderBottomWidth = 1;
            this.groupSaveBefore.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupSaveBefore.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSaveBefore.Style.BorderLeftWidth = 1;
            this.groupSaveBefore.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSaveBefore.Style.BorderRightWidth = 1;
            this.groupSaveBefore.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSaveBefore.Style.BorderTopWidth = 1;
            this.groupSaveBefore.Style.CornerDiameter = 4;
            this.groupSaveBefore.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupSaveBefore.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupSaveBefore.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupSaveBefore.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupSaveBefore.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupSaveBefore.TabIndex = 35;
            // 
            // checkBoxVoltCutoff
            // 
            this.checkBoxVoltCutoff.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxVoltCutoff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxVoltCutoff.Location = new System.Drawing.Point(463, 6);
            this.checkBoxVoltCutoff.Name = "checkBoxVoltCutoff";
            this.checkBoxVoltCutoff.Size = new System.Drawing.Size(101, 18);
            this.checkBoxVoltCutoff.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxVoltCutoff.TabIndex = 23;
            this.checkBoxVoltCutoff.Text = "电压截止条件";
            // 
            // checkBoxVoltL
            // 
            this.checkBoxVoltL.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxVoltL.Location = new System.Drawing.Point(255, 6);
            this.checkBoxVoltL.Name = "checkBoxVoltL";
            this.checkBoxVoltL.Size = new System.Drawing.Size(76, 18);
            this.checkBoxVoltL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxVoltL.TabIndex = 22;
            this.checkBoxVoltL.Text = "电压下限";
            // 
            // checkBoxVoltH
            // 
            this.checkBoxVoltH.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxVoltH.Location = new System.Drawing.Point(22, 6);
            this.checkBoxVoltH.Name = "checkBoxVoltH";
            this.checkBoxVoltH.Size = new System.Drawing.Size(76, 18);
            this.checkBoxVoltH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxVoltH.TabIndex = 21;
            this.checkBoxVoltH.Text = "电压上限";
            // 
            // panelCurrPrt
            // 
            this.panelCurrPrt.Controls.Add(this.lblCurrPrt);
            this.panelCurrPrt.Controls.Add(this.groupWholeCurrPrt);
            this.panelCurrPrt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCurrPrt.Location = new System.Drawing.Point(0, 498);
            this.panelCurrPrt.Name = "panelCurrPrt";
            this.panelCurrPrt.Size = new System.Drawing.Size(683, 41);
            this.panelCurrPrt.TabIndex = 4;
            // 
            // lblCurrPrt
            // 
            this.lblCurrPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblCurrPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrPrt.Location = new System.Drawing.Point(22, 0);
            this.lblCurrPrt.Name = "lblCurrPrt";
            this.lblCurrPrt.Size = new System.Drawing.Size(56, 18);
            this.lblCurrPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblCurrPrt.TabIndex = 19;
            this.lblCurrPrt.Text = "电流保护";
            // 
            // groupWholeCurrPrt
            // 
            this.groupWholeCurrPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupWholeCurrPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupWholeCurrPrt.Controls.Add(this.lblWholeUnitCurrL);
            this.groupWholeCurrPrt.Controls.Add(this.txtWholeCurrL);
            this.groupWholeCurrPrt.Controls.Add(this.lblWholeCurrL);
            this.groupWholeCurrPrt.Controls.Add(this.lblWholeUnitCurrH);
            this.groupWholeCurrPrt.Controls.Add(this.txtWholeCurrH);
            this.groupWholeCurrPrt.Controls.Add(this.lblWholeCurrH);
            this.groupWholeCurrPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupWholeCurrPrt.DrawTitleBox = false;
            this.groupWholeCurrPrt.Location = new System.Drawing.Point(8, 8);
            this.groupWholeCurrPrt.Name = "groupWholeCurrPrt";
            this.groupWholeCurrPrt.Size = new System.Drawing.Size(652, 32);
            // 
            // 
            // 
            this.groupWholeCurrPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupWholeCurrPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupWholeCurrPrt.Style.BackColorGradientAngle = 90;
            this.groupWholeCurrPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCurrPrt.Style.BorderBottomWidth = 1;
            this.groupWholeCurrPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupWholeCurrPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCurrPrt.Style.BorderLeftWidth = 1;
            this.groupWholeCurrPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCurrPrt.Style.BorderRightWidth = 1;
            this.groupWholeCurrPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCurrPrt.Style.BorderTopWidth = 1;
            this.groupWholeCurrPrt.Style.CornerDiameter = 4;
            this.groupWholeCurrPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupWholeCurrPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupWholeCurrPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupWholeCurrPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupWholeCurrPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWholeCurrPrt.TabIndex = 24;
            // 
            // lblWholeUnitCurrL
            // 
            this.lblWholeUnitCurrL.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitCurrL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitCurrL.Location = new System.Drawing.Point(560, 5);
            this.lblWholeUnitCurrL.Name = "lblWholeUnitCurrL";
            this.lblWholeUnitCurrL.Size = new System.Drawing.Size(19, 16);
            this.lblWholeUnitCurrL.TabIndex = 20;
            this.lblWholeUnitCurrL.Text = "mA";
            // 
            // txtWholeCurrL
            // 
            this.txtWholeCurrL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeCurrL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeCurrL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeCurrL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeCurrL.Location = new System.Drawing.Point(477, 2);
            this.txtWholeCurrL.MaxLength = 7;
            this.txtWholeCurrL.Name = "txtWholeCurrL";
            this.txtWholeCurrL.Size = new System.Drawing.Size(70, 23);
            this.txtWholeCurrL.TabIndex = 13;
            this.txtWholeCurrL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeCurrL.TextEncode")));
            this.txtWholeCurrL.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblWholeCurrL
            // 
            this.lblWholeCurrL.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeCurrL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeCurrL.Location = new System.Drawing.Point(324, 6);
            this.lblWholeCurrL.Name = "lblWholeCurrL";
            this.lblWholeCurrL.Size = new System.Drawing.Size(68, 18);
            this.lblWholeCurrL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeCurrL.TabIndex = 18;
            this.lblWholeCurrL.Text = "电流下限<=";
            // 
            // lblWholeUnitCurrH
            // 
            this.lblWholeUnitCurrH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitCurrH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitCurrH.Location = new System.Drawing.Point(251, 5);
            this.lblWholeUnitCurrH.Name = "lblWholeUnitCurrH";
            this.lblWholeUnitCurrH.Size = new System.Drawing.Size(19, 16);
            this.lblWholeUnitCurrH.TabIndex = 17;
            this.lblWholeUnitCurrH.Text = "mA";
            // 
            // txtWholeCurrH
            // 
            this.txtWholeCurrH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeCurrH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeCurrH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeCurrH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeCurrH.Location = new System.Drawing.Point(169, 2);
            this.txtWholeCurrH.MaxLength = 7;
            this.txtWholeCurrH.Name = "txtWholeCurrH";
            this.txtWholeCurrH.Size = new System.Drawing.Size(70, 23);
            this.txtWholeCurrH.TabIndex = 12;
            this.txtWholeCurrH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeCurrH.TextEncode")));
            this.txtWholeCurrH.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblWholeCurrH
            // 
            this.lblWholeCurrH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeCurrH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeCurrH.Location = new System.Drawing.Point(22, 6);
            this.lblWholeCurrH.Name = "lblWholeCurrH";
            this.lblWholeCurrH.Size = new System.Drawing.Size(68, 18);
            this.lblWholeCurrH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeCurrH.TabIndex = 15;
            this.lblWholeCurrH.Text = "电流上限>=";
            // 
            // panelVoltPrt
            // 
            this.panelVoltPrt.Controls.Add(this.lblVoltPrt);
            this.panelVoltPrt.Controls.Add(this.groupWholeVoltPrt);
            this.panelVoltPrt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVoltPrt.Location = new System.Drawing.Point(0, 458);
            this.panelVoltPrt.Name = "panelVoltPrt";
            this.panelVoltPrt.Size = new System.Drawing.Size(683, 40);
            this.panelVoltPrt.TabIndex = 4;
            // 
            // lblVoltPrt
            // 
            this.lblVoltPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblVoltPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltPrt.Location = new System.Drawing.Point(22, 0);
            this.lblVoltPrt.Name = "lblVoltPrt";
            this.lblVoltPrt.Size = new System.Drawing.Size(56, 18);
            this.lblVoltPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblVoltPrt.TabIndex = 18;
            this.lblVoltPrt.Text = "电压保护";
            // 
            // groupWholeVoltPrt
            // 
            this.groupWholeVoltPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupWholeVoltPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupWholeVoltPrt.Controls.Add(this.lblWholeUnitVoltL);
            this.groupWholeVoltPrt.Controls.Add(this.txtWholeVoltL);
            this.groupWholeVoltPrt.Controls.Add(this.lblWholeVoltL);
            this.groupWholeVoltPrt.Controls.Add(this.lblWholeUnitVoltH);
            this.groupWholeVoltPrt.Controls.Add(this.txtWholeVoltH);
            this.groupWholeVoltPrt.Controls.Add(this.lblWholeVoltH);
            this.groupWholeVoltPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupWholeVoltPrt.DrawTitleBox = false;
            this.groupWholeVoltPrt.Location = new System.Drawing.Point(8, 6);
            this.groupWholeVoltPrt.Name = "groupWholeVoltPrt";
            this.groupWholeVoltPrt.Size = new System.Drawing.Size(652, 32);
            // 
            // 
            // 
            this.groupWholeVoltPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupWholeVoltPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupWholeVoltPrt.Style.BackColorGradientAngle = 90;
            this.groupWholeVoltPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeVoltPrt.Style.BorderBottomWidth = 1;
            this.groupWholeVoltPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupWholeVoltPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeVoltPrt.Style.BorderLeftWidth = 1;
            this.groupWholeVoltPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeVoltPrt.Style.BorderRightWidth = 1;
            this.groupWholeVoltPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeVoltPrt.Style.BorderTopWidth = 1;
            this.groupWholeVoltPrt.Style.CornerDiameter = 4;
            this.groupWholeVoltPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupWholeVoltPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupWholeVoltPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupWholeVoltPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupWholeVoltPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWholeVoltPrt.TabIndex = 22;
            // 
            // lblWholeUnitVoltL
            // 
            this.lblWholeUnitVoltL.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitVoltL.Location = new System.Drawing.Point(560, 5);
            this.lblWholeUnitVoltL.Name = "lblWholeUnitVoltL";
            this.lblWholeUnitVoltL.Size = new System.Drawing.Size(19, 16);
            this.lblWholeUnitVoltL.TabIndex = 20;
            this.lblWholeUnitVoltL.Text = "mV";
            // 
            // txtWholeVoltL
            // 
            this.txtWholeVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeVoltL.Location = new System.Drawing.Point(477, 2);
            this.txtWholeVoltL.MaxLength = 7;
            this.txtWholeVoltL.Name = "txtWholeVoltL";
            this.txtWholeVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtWholeVoltL.TabIndex = 11;
            this.txtWholeVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeVoltL.TextEncode")));
            this.txtWholeVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblWholeVoltL
            // 
            this.lblWholeVoltL.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeVoltL.Location = new System.Drawing.Point(324, 7);
            this.lblWholeVoltL.Name = "lblWholeVoltL";
            this.lblWholeVoltL.Size = new System.Drawing.Size(68, 18);
            this.lblWholeVoltL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeVoltL.TabIndex = 18;
            this.lblWholeVoltL.Text = "电压下限<=";
            // 
            // lblWholeUnitVoltH
            // 
            this.lblWholeUnitVoltH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitVoltH.Location = new System.Drawing.Point(251, 5);
            this.lblWholeUnitVoltH.Name = "lblWholeUnitVoltH";
            this.lblWholeUnitVoltH.Size = new System.Drawing.Size(19, 16);
            this.lblWholeUnitVoltH.TabIndex = 17;
            this.lblWholeUnitVoltH.Text = "mV";
            // 
            // txtWholeVoltH
            // 
            this.txtWholeVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeVoltH.Location = new System.Drawing.Point(169, 2);
            this.txtWholeVoltH.MaxLength = 7;
            this.txtWholeVoltH.Name = "txtWholeVoltH";
            this.txtWholeVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtWholeVoltH.TabIndex = 10;
            this.txtWholeVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeVoltH.TextEncode")));
            this.txtWholeVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblWholeVoltH
            // 
            this.lblWholeVoltH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeVoltH.Location = new System.Drawing.Point(22, 7);
            this.lblWholeVoltH.Name = "lblWholeVoltH";
            this.lblWholeVoltH.Size = new System.Drawing.Size(68, 18);
            this.lblWholeVoltH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeVoltH.TabIndex = 15;
            this.lblWholeVoltH.Text = "电压上限>=";
            // 
            // panelAuxPrt
            // 
            this.panelAuxPrt.Controls.Add(this.lblAuxPrt);
            this.panelAuxPrt.Controls.Add(this.groupWholeAuxPrt);
            this.panelAuxPrt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAuxPrt.Location = new System.Drawing.Point(0, 363);
            this.panelAuxPrt.Name = "panelAuxPrt";
            this.panelAuxPrt.Size = new System.Drawing.Size(683, 95);
            this.panelAuxPrt.TabIndex = 4;
            // 
            // lblAuxPrt
            // 
            this.lblAuxPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblAuxPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuxPrt.Location = new System.Drawing.Point(22, 0);
            this.lblAuxPrt.Name = "lblAuxPrt";
            this.lblAuxPrt.Size = new System.Drawing.Size(81, 18);
            this.lblAuxPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblAuxPrt.TabIndex = 22;
            this.lblAuxPrt.Text = "辅助通道保护";
            // 
            // groupWholeAuxPrt
            // 
            this.groupWholeAuxPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupWholeAuxPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupWholeAuxPrt.Controls.Add(this.lblTempRiseUnit);
            this.groupWholeAuxPrt.Controls.Add(this.txtTempRise);
            this.groupWholeAuxPrt.Controls.Add(this.lblTempRise);
            this.groupWholeAuxPrt.Controls.Add(this.lblWholeUnitAuxTempL);
            this.groupWholeAuxPrt.Controls.Add(this.txtWholeAuxTempL);
            this.groupWholeAuxPrt.Controls.Add(this.lblWholeAuxTempL);
            this.groupWholeAuxPrt.Controls.Add(this.lblWholeUnitAuxTempH);
            this.groupWholeAuxPrt.Controls.Add(this.txtWholeAuxTempH);
            this.groupWholeAuxPrt.Controls.Add(this.lblWholeAuxTempH);
            this.groupWholeAuxPrt.Controls.Add(this.lblWholeUnitAuxVoltL);
            this.groupWholeAuxPrt.Controls.Add(this.txtWholeAuxVoltL);
            this.groupWholeAuxPrt.Controls.Add(this.lblWholeAuxVoltL);
            this.groupWholeAuxPrt.Controls.Add(this.lblWholeUnitAuxVoltH);
            this.groupWholeAuxPrt.Controls.Add(this.txtWholeAuxVoltH);
            this.groupWholeAuxPrt.Controls.Add(this.lblWholeAuxVoltH);
            this.groupWholeAuxPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupWholeAuxPrt.DrawTitleBox = false;
            this.groupWholeAuxPrt.Location = new System.Drawing.Point(8, 8);
            this.groupWholeAuxPrt.Name = "groupWholeAuxPrt";
            this.groupWholeAuxPrt.Size = new System.Drawing.Size(652, 86);
            // 
            // 
            // 
            this.groupWholeAuxPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupWholeAuxPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupWholeAuxPrt.Style.BackColorGradientAngle = 90;
            this.groupWholeAuxPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeAuxPrt.Style.BorderBottomWidth = 1;
            this.groupWholeAuxPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupWholeAuxPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeAuxPrt.Style.BorderLeftWidth = 1;
            this.groupWholeAuxPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeAuxPrt.Style.BorderRightWidth = 1;
            this.groupWholeAuxPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeAuxPrt.Style.BorderTopWidth = 1;
            this.groupWholeAuxPrt.Style.CornerDiameter = 4;
            this.groupWholeAuxPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupWholeAuxPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupWholeAuxPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupWholeAuxPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupWholeAuxPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWholeAuxPrt.TabIndex = 28;
            // 
            // lblTempRiseUnit
            // 
            this.lblTempRiseUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTempRiseUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTempRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRiseUnit.Location = new System.Drawing.Point(251, 57);
            this.lblTempRiseUnit.Name = "lblTempRiseUnit";
            this.lblTempRiseUnit.Size = new System.Drawing.Size(19, 16);
            this.lblTempRiseUnit.TabIndex = 29;
            this.lblTempRiseUnit.Text = "℃";
            // 
            // txtTempRise
            // 
            this.txtTempRise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTempRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempRise.Location = new System.Drawing.Point(169, 54);
            this.txtTempRise.MaxLength = 7;
            this.txtTempRise.Name = "txtTempRise";
            this.txtTempRise.Size = new System.Drawing.Size(70, 23);
            this.txtTempRise.TabIndex = 18;
            this.txtTempRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempRise.TextEncode")));
            this.txtTempRise.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblTempRise
            // 
            this.lblTempRise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTempRise.AutoSize = true;
            // 
            // 
            // 
            this.lblTempRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRise.Location = new System.Drawing.Point(22, 56);
            this.lblTempRise.Name = "lblTempRise";
            this.lblTempRise.Size = new System.Drawing.Size(68, 18);
            this.lblTempRise.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblTempRise.TabIndex = 28;
            this.lblTempRise.Text = "温度突升>=";
            // 
            // lblWholeUnitAuxTempL
            // 
            this.lblWholeUnitAuxTempL.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitAuxTempL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitAuxTempL.Location = new System.Drawing.Point(560, 33);
            this.lblWholeUnitAuxTempL.Name = "lblWholeUnitAuxTempL";
            this.lblWholeUnitAuxTempL.Size = new System.Drawing.Size(19, 16);
            this.lblWholeUnitAuxTempL.TabIndex = 26;
            this.lblWholeUnitAuxTempL.Text = "℃";
            // 
            // txtWholeAuxTempL
            // 
            this.txtWholeAuxTempL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeAuxTempL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeAuxTempL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeAuxTempL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeAuxTempL.Location = new System.Drawing.Point(477, 30);
            this.txtWholeAuxTempL.MaxLength = 7;
            this.txtWholeAuxTempL.Name = "txtWholeAuxTempL";
            this.txtWholeAuxTempL.Size = new System.Drawing.Size(70, 23);
            this.txtWholeAuxTempL.TabIndex = 17;
            this.txtWholeAuxTempL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeAuxTempL.TextEncode")));
            this.txtWholeAuxTempL.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblWholeAuxTempL
            // 
            this.lblWholeAuxTempL.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeAuxTempL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeAuxTempL.Location = new System.Drawing.Point(324, 32);
            this.lblWholeAuxTempL.Name = "lblWholeAuxTempL";
            this.lblWholeAuxTempL.Size = new System.Drawing.Size(68, 18);
            this.lblWholeAuxTempL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeAuxTempL.TabIndex = 24;
            this.lblWholeAuxTempL.Text = "温度下限<=";
            // 
            // lblWholeUnitAuxTempH
            // 
            this.lblWholeUnitAuxTempH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitAuxTempH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitAuxTempH.Location = new System.Drawing.Point(251, 33);
            this.lblWholeUnitAuxTempH.Name = "lblWholeUnitAuxTempH";
            this.lblWholeUnitAuxTempH.Size = new System.Drawing.Size(19, 16);
            this.lblWholeUnitAuxTempH.TabIndex = 23;
            this.lblWholeUnitAuxTempH.Text = "℃";
            // 
            // txtWholeAuxTempH
            // 
            this.txtWholeAuxTempH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeAuxTempH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeAuxTempH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeAuxTempH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeAuxTempH.Location = new System.Drawing.Point(169, 30);
            this.txtWholeAuxTempH.MaxLength = 7;
            this.txtWholeAuxTempH.Name = "txtWholeAuxTempH";
            this.txtWholeAuxTempH.Size = new System.Drawing.Size(70, 23);
            this.txtWholeAuxTempH.TabIndex = 16;
            this.txtWholeAuxTempH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeAuxTempH.TextEncode")));
            this.txtWholeAuxTempH.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblWholeAuxTempH
            // 
            this.lblWholeAuxTempH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeAuxTempH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeAuxTempH.Location = new System.Drawing.Point(22, 32);
            this.lblWholeAuxTempH.Name = "lblWholeAuxTempH";
            this.lblWholeAuxTempH.Size = new System.Drawing.Size(68, 18);
            this.lblWholeAuxTempH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeAuxTempH.TabIndex = 21;
            this.lblWholeAuxTempH.Text = "温度上限>=";
            // 
            // lblWholeUnitAuxVoltL
            // 
            this.lblWholeUnitAuxVoltL.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitAuxVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitAuxVoltL.Location = new System.Drawing.Point(560, 7);
            this.lblWholeUnitAuxVoltL.Name = "lblWholeUnitAuxVoltL";
            this.lblWholeUnitAuxVoltL.Size = new System.Drawing.Size(19, 16);
            this.lblWholeUnitAuxVoltL.TabIndex = 20;
            this.lblWholeUnitAuxVoltL.Text = "mV";
            // 
            // txtWholeAuxVoltL
            // 
            this.txtWholeAuxVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeAuxVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeAuxVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeAuxVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeAuxVoltL.Location = new System.Drawing.Point(477, 6);
            this.txtWholeAuxVoltL.MaxLength = 7;
            this.txtWholeAuxVoltL.Name = "txtWholeAuxVoltL";
            this.txtWholeAuxVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtWholeAuxVoltL.TabIndex = 15;
            this.txtWholeAuxVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeAuxVoltL.TextEncode")));
            this.txtWholeAuxVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblWholeAuxVoltL
            // 
            this.lblWholeAuxVoltL.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeAuxVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeAuxVoltL.Location = new System.Drawing.Point(324, 7);
            this.lblWholeAuxVoltL.Name = "lblWholeAuxVoltL";
            this.lblWholeAuxVoltL.Size = new System.Drawing.Size(68, 18);
            this.lblWholeAuxVoltL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeAuxVoltL.TabIndex = 18;
            this.lblWholeAuxVoltL.Text = "电压下限<=";
            // 
            // lblWholeUnitAuxVoltH
            // 
            this.lblWholeUnitAuxVoltH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitAuxVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitAuxVoltH.Location = new System.Drawing.Point(251, 7);
            this.lblWholeUnitAuxVoltH.Name = "lblWholeUnitAuxVoltH";
            this.lblWholeUnitAuxVoltH.Size = new System.Drawing.Size(19, 16);
            this.lblWholeUnitAuxVoltH.TabIndex = 17;
            this.lblWholeUnitAuxVoltH.Text = "mV";
            // 
            // txtWholeAuxVoltH
            // 
            this.txtWholeAuxVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeAuxVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeAuxVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeAuxVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeAuxVoltH.Location = new System.Drawing.Point(169, 6);
            this.txtWholeAuxVoltH.MaxLength = 7;
            this.txtWholeAuxVoltH.Name = "txtWholeAuxVoltH";
            this.txtWholeAuxVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtWholeAuxVoltH.TabIndex = 14;
            this.txtWholeAuxVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeAuxVoltH.TextEncode")));
            this.txtWholeAuxVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblWholeAuxVoltH
            // 
            this.lblWholeAuxVoltH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeAuxVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeAuxVoltH.Location = new System.Drawing.Point(22, 7);
            this.lblWholeAuxVoltH.Name = "lblWholeAuxVoltH";
            this.lblWholeAuxVoltH.Size = new System.Drawing.Size(68, 18);
            this.lblWholeAuxVoltH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeAuxVoltH.TabIndex = 15;
            this.lblWholeAuxVoltH.Text = "电压上限>=";
            // 
            // panelDfRecord
            // 
            this.panelDfRecord.Controls.Add(this.lblDfRecord);
            this.panelDfRecord.Controls.Add(this.groupWholeDfRecord);
            this.panelDfRecord.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDfRecord.Location = new System.Drawing.Point(0, 227);
            this.panelDfRecord.Name = "panelDfRecord";
            this.panelDfRecord.Size = new System.Drawing.Size(683, 136);
            this.panelDfRecord.TabIndex = 4;
            // 
            // lblDfRecord
            // 
            this.lblDfRecord.AutoSize = true;
            // 
            // 
            // 
            this.lblDfRecord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDfRecord.Location = new System.Drawing.Point(22, 0);
            this.lblDfRecord.Name = "lblDfRecord";
            this.lblDfRecord.Size = new System.Drawing.Size(93, 18);
            this.lblDfRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblDfRecord.TabIndex = 34;
            this.lblDfRecord.Text = "DF数据记录时间";
            // 
            // groupWholeDfRecord
            // 
            this.groupWholeDfRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupWholeDfRecord.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupWholeDfRecord.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupWholeDfRecord.Controls.Add(this.cbWholePrt);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalUnitWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.txtRecordIntervalWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalUnitWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.txtRecordIntervalWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalUnitWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.txtRecordIntervalWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalUnitWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.txtRecordIntervalWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeUnitRecordWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.txtWholeRecordWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeRecordWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeUnitRecordWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.txtWholeRecordWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeRecordWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeUnitRecordWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.txtWholeRecordWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeRecordWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeUnitRecordWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.txtWholeRecordWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeRecordWhenStop);
            this.groupWholeDfRecord.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupWholeDfRecord.DrawTitleBox = false;
            this.groupWholeDfRecord.Location = new System.Drawing.Point(8, 10);
            this.groupWholeDfRecord.Name = "groupWholeDfRecord";
            this.groupWholeDfRecord.Size = new System.Drawing.Size(652, 123);
            // 
            // 
            // 
            this.groupWholeDfRecord.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupWholeDfRecord.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupWholeDfRecord.Style.BackColorGradientAngle = 90;
            this.groupWholeDfRecord.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeDfRecord.Style.BorderBottomWidth = 1;
            this.groupWholeDfRecord.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupWholeDfRecord.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeDfRecord.Style.BorderLeftWidth = 1;
            this.groupWholeDfRecord.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeDfRecord.Style.BorderRightWidth = 1;
            this.groupWholeDfRecord.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeDfRecord.Style.BorderTopWidth = 1;
            this.groupWholeDfRecord.Style.CornerDiameter = 4;
            this.groupWholeDfRecord.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupWholeDfRecord.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupWholeDfRecord.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupWholeDfRecord.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupWholeDfRecord.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWholeDfRecord.TabIndex = 29;
            // 
            // cbWholePrt
            // 
            this.cbWholePrt.AutoSize = true;
            // 
            // 
            // 
            this.cbWholePrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbWholePrt.Location = new System.Drawing.Point(19, 98);
            this.cbWholePrt.Name = "cbWholePrt";
            this.cbWholePrt.Size = new System.Drawing.Size(107, 18);
            this.cbWholePrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbWholePrt.TabIndex = 39;
            this.cbWholePrt.Text = "整柜停机/保护";
            // 
            // lblRecordIntervalUnitWhenFinish
            // 
            this.lblRecordIntervalUnitWhenFinish.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalUnitWhenFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalUnitWhenFinish.Location = new System.Drawing.Point(560, 77);
            this.lblRecordIntervalUnitWhenFinish.Name = "lblRecordIntervalUnitWhenFinish";
            this.lblRecordIntervalUnitWhenFinish.Size = new System.Drawing.Size(13, 16);
            this.lblRecordIntervalUnitWhenFinish.TabIndex = 38;
            this.lblRecordIntervalUnitWhenFinish.Text = "s";
            // 
            // txtRecordIntervalWhenFinish
            // 
            this.txtRecordIntervalWhenFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordIntervalWhenFinish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordIntervalWhenFinish.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordIntervalWhenFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordIntervalWhenFinish.Location = new System.Drawing.Point(477, 74);
            this.txtRecordIntervalWhenFinish.MaxLength = 6;
            this.txtRecordIntervalWhenFinish.Name = "txtRecordIntervalWhenFinish";
            this.txtRecordIntervalWhenFinish.Size = new System.Drawing.Size(70, 23);
            this.txtRecordIntervalWhenFinish.TabIndex = 36;
            this.txtRecordIntervalWhenFinish.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordIntervalWhenFinish.TextEncode")));
            this.txtRecordIntervalWhenFinish.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblRecordIntervalWhenFinish
            // 
            this.lblRecordIntervalWhenFinish.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalWhenFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalWhenFinish.Location = new System.Drawing.Point(324, 77);
            this.lblRecordIntervalWhenFinish.Name = "lblRecordIntervalWhenFinish";
            this.lblRecordIntervalWhenFinish.Size = new System.Drawing.Size(56, 18);
            this.lblRecordIntervalWhenFinish.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblRecordIntervalWhenFinish.TabIndex = 37;
            this.lblRecordIntervalWhenFinish.Text = "记录间隔";
            // 
            // lblRecordIntervalUnitWhenPause
            // 
            this.lblRecordIntervalUnitWhenPause.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalUnitWhenPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalUnitWhenPause.Location = new System.Drawing.Point(560, 53);
            this.lblRecordIntervalUnitWhenPause.Name = "lblRecordIntervalUnitWhenPause";
            this.lblRecordIntervalUnitWhenPause.Size = new System.Drawing.Size(13, 16);
            this.lblRecordIntervalUnitWhenPause.TabIndex = 35;
            this.lblRecordIntervalUnitWhenPause.Text = "s";
            // 
            // txtRecordIntervalWhenPause
            // 
            this.txtRecordIntervalWhenPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordIntervalWhenPause.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordIntervalWhenPause.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordIntervalWhenPause.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordIntervalWhenPause.Location = new System.Drawing.Point(477, 50);
            this.txtRecordIntervalWhenPause.MaxLength = 6;
            this.txtRecordIntervalWhenPause.Name = "txtRecordIntervalWhenPause";
            this.txtRecordIntervalWhenPause.Size = new System.Drawing.Size(70, 23);
            this.txtRecordIntervalWhenPause.TabIndex = 33;
            this.txtRecordIntervalWhenPause.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordIntervalWhenPause.TextEncode")));
            this.txtRecordIntervalWhenPause.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblRecordIntervalWhenPause
            // 
            this.lblRecordIntervalWhenPause.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalWhenPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalWhenPause.Location = new System.Drawing.Point(324, 53);
            this.lblRecordIntervalWhenPause.Name = "lblRecordIntervalWhenPause";
            this.lblRecordIntervalWhenPause.Size = new System.Drawing.Size(56, 18);
            this.lblRecordIntervalWhenPause.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblRecordIntervalWhenPause.TabIndex = 34;
            this.lblRecordIntervalWhenPause.Text = "记录间隔";
            // 
            // lblRecordIntervalUnitWhenPrt
            // 
            this.lblRecordIntervalUnitWhenPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalUnitWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalUnitWhenPrt.Location = new System.Drawing.Point(560, 29);
            this.lblRecordIntervalUnitWhenPrt.Name = "lblRecordIntervalUnitWhenPrt";
            this.lblRecordIntervalUnitWhenPrt.Size = new System.Drawing.Size(13, 16);
            this.lblRecordIntervalUnitWhenPrt.TabIndex = 32;
            this.lblRecordIntervalUnitWhenPrt.Text = "s";
            // 
            // txtRecordIntervalWhenPrt
            // 
            this.txtRecordIntervalWhenPrt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordIntervalWhenPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordIntervalWhenPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordIntervalWhenPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordIntervalWhenPrt.Location = new System.Drawing.Point(477, 26);
            this.txtRecordIntervalWhenPrt.MaxLength = 6;
            this.txtRecordIntervalWhenPrt.Name = "txtRecordIntervalWhenPrt";
            this.txtRecordIntervalWhenPrt.Size = new System.Drawing.Size(70, 23);
            this.txtRecordIntervalWhenPrt.TabIndex = 30;
            this.txtRecordIntervalWhenPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordIntervalWhenPrt.TextEncode")));
            this.txtRecordIntervalWhenPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblRecordIntervalWhenPrt
            // 
            this.lblRecordIntervalWhenPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalWhenPrt.Location = new System.Drawing.Point(324, 29);
            this.lblRecordIntervalWhenPrt.Name = "lblRecordIntervalWhenPrt";
            this.lblRecordIntervalWhenPrt.Size = new System.Drawing.Size(56, 18);
            this.lblRecordIntervalWhenPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblRecordIntervalWhenPrt.TabIndex = 31;
            this.lblRecordIntervalWhenPrt.Text = "记录间隔";
            // 
            // lblRecordIntervalUnitWhenStop
            // 
            this.lblRecordIntervalUnitWhenStop.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalUnitWhenStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalUnitWhenStop.Location = new System.Drawing.Point(560, 5);
            this.lblRecordIntervalUnitWhenStop.Name = "lblRecordIntervalUnitWhenStop";
            this.lblRecordIntervalUnitWhenStop.Size = new System.Drawing.Size(13, 16);
            this.lblRecordIntervalUnitWhenStop.TabIndex = 29;
            this.lblRecordIntervalUnitWhenStop.Text = "s";
            // 
            // txtRecordIntervalWhenStop
            // 
            this.txtRecordIntervalWhenStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordIntervalWhenStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordIntervalWhenStop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordIntervalWhenStop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordIntervalWhenStop.Location = new System.Drawing.Point(477, 2);
            this.txtRecordIntervalWhenStop.MaxLength = 6;
            this.txtRecordIntervalWhenStop.Name = "txtRecordIntervalWhenStop";
            this.txtRecordIntervalWhenStop.Size = new System.Drawing.Size(70, 23);
            this.txtRecordIntervalWhenStop.TabIndex = 27;
            this.txtRecordIntervalWhenStop.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordIntervalWhenStop.TextEncode")));
            this.txtRecordIntervalWhenStop.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblRecordIntervalWhenStop
            // 
            this.lblRecordIntervalWhenStop.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalWhenStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalWhenStop.Location = new System.Drawing.Point(324, 5);
            this.lblRecordIntervalWhenStop.Name = "lblRecordIntervalWhenStop";
            this.lblRecordIntervalWhenStop.Size = new System.Drawing.Size(56, 18);
            this.lblRecordIntervalWhenStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblRecordIntervalWhenStop.TabIndex = 28;
            this.lblRecordIntervalWhenStop.Text = "记录间隔";
            // 
            // lblWholeUnitRecordWhenFinish
            // 
            this.lblWholeUnitRecordWhenFinish.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitRecordWhenFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitRecordWhenFinish.Location = new System.Drawing.Point(251, 77);
            this.lblWholeUnitRecordWhenFinish.Name = "lblWholeUnitRecordWhenFinish";
            this.lblWholeUnitRecordWhenFinish.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitRecordWhenFinish.TabIndex = 26;
            this.lblWholeUnitRecordWhenFinish.Text = "s";
            // 
            // txtWholeRecordWhenFinish
            // 
            this.txtWholeRecordWhenFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeRecordWhenFinish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeRecordWhenFinish.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeRecordWhenFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeRecordWhenFinish.Location = new System.Drawing.Point(169, 74);
            this.txtWholeRecordWhenFinish.MaxLength = 6;
            this.txtWholeRecordWhenFinish.Name = "txtWholeRecordWhenFinish";
            this.txtWholeRecordWhenFinish.Size = new System.Drawing.Size(70, 23);
            this.txtWholeRecordWhenFinish.TabIndex = 24;
            this.txtWholeRecordWhenFinish.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeRecordWhenFinish.TextEncode")));
            this.txtWholeRecordWhenFinish.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblWholeRecordWhenFinish
            // 
            this.lblWholeRecordWhenFinish.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeRecordWhenFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeRecordWhenFinish.Location = new System.Drawing.Point(22, 77);
            this.lblWholeRecordWhenFinish.Name = "lblWholeRecordWhenFinish";
            this.lblWholeRecordWhenFinish.Size = new System.Drawing.Size(105, 18);
            this.lblWholeRecordWhenFinish.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeRecordWhenFinish.TabIndex = 25;
            this.lblWholeRecordWhenFinish.Text = "通道完成记录时间";
            // 
            // lblWholeUnitRecordWhenPause
            // 
            this.lblWholeUnitRecordWhenPause.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitRecordWhenPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitRecordWhenPause.Location = new System.Drawing.Point(251, 53);
            this.lblWholeUnitRecordWhenPause.Name = "lblWholeUnitRecordWhenPause";
            this.lblWholeUnitRecordWhenPause.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitRecordWhenPause.TabIndex = 23;
            this.lblWholeUnitRecordWhenPause.Text = "s";
            // 
            // txtWholeRecordWhenPause
            // 
            this.txtWholeRecordWhenPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeRecordWhenPause.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeRecordWhenPause.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeRecordWhenPause.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeRecordWhenPause.Location = new System.Drawing.Point(169, 50);
            this.txtWholeRecordWhenPause.MaxLength = 6;
            this.txtWholeRecordWhenPause.Name = "txtWholeRecordWhenPause";
            this.txtWholeRecordWhenPause.Size = new System.Drawing.Size(70, 23);
            this.txtWholeRecordWhenPause.TabIndex = 21;
            this.txtWholeRecordWhenPause.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeRecordWhenPause.TextEncode")));
            this.txtWholeRecordWhenPause.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblWholeRecordWhenPause
            // 
            this.lblWholeRecordWhenPause.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeRecordWhenPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeRecordWhenPause.Location = new System.Drawing.Point(22, 53);
            this.lblWholeRecordWhenPause.Name = "lblWholeRecordWhenPause";
            this.lblWholeRecordWhenPause.Size = new System.Drawing.Size(105, 18);
            this.lblWholeRecordWhenPause.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeRecordWhenPause.TabIndex = 22;
            this.lblWholeRecordWhenPause.Text = "通道暂停记录时间";
            // 
            // lblWholeUnitRecordWhenPrt
            // 
            this.lblWholeUnitRecordWhenPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitRecordWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitRecordWhenPrt.Location = new System.Drawing.Point(251, 29);
            this.lblWholeUnitRecordWhenPrt.Name = "lblWholeUnitRecordWhenPrt";
            this.lblWholeUnitRecordWhenPrt.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitRecordWhenPrt.TabIndex = 20;
            this.lblWholeUnitRecordWhenPrt.Text = "s";
            // 
            // txtWholeRecordWhenPrt
            // 
            this.txtWholeRecordWhenPrt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeRecordWhenPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeRecordWhenPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeRecordWhenPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeRecordWhenPrt.Location = new System.Drawing.Point(169, 26);
            this.txtWholeRecordWhenPrt.MaxLength = 6;
            this.txtWholeRecordWhenPrt.Name = "txtWholeRecordWhenPrt";
            this.txtWholeRecordWhenPrt.Size = new System.Drawing.Size(70, 23);
            this.txtWholeRecordWhenPrt.TabIndex = 9;
            this.txtWholeRecordWhenPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeRecordWhenPrt.TextEncode")));
            this.txtWholeRecordWhenPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblWholeRecordWhenPrt
            // 
            this.lblWholeRecordWhenPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeRecordWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeRecordWhenPrt.Location = new System.Drawing.Point(22, 29);
            this.lblWholeRecordWhenPrt.Name = "lblWholeRecordWhenPrt";
            this.lblWholeRecordWhenPrt.Size = new System.Drawing.Size(105, 18);
            this.lblWholeRecordWhenPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeRecordWhenPrt.TabIndex = 18;
            this.lblWholeRecordWhenPrt.Text = "通道保护记录时间";
            // 
            // lblWholeUnitRecordWhenStop
            // 
            this.lblWholeUnitRecordWhenStop.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitRecordWhenStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitRecordWhenStop.Location = new System.Drawing.Point(251, 5);
            this.lblWholeUnitRecordWhenStop.Name = "lblWholeUnitRecordWhenStop";
            this.lblWholeUnitRecordWhenStop.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitRecordWhenStop.TabIndex = 17;
            this.lblWholeUnitRecordWhenStop.Text = "s";
            // 
            // txtWholeRecordWhenStop
            // 
            this.txtWholeRecordWhenStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeRecordWhenStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeRecordWhenStop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeRecordWhenStop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeRecordWhenStop.Location = new System.Drawing.Point(169, 2);
            this.txtWholeRecordWhenStop.MaxLength = 6;
            this.txtWholeRecordWhenStop.Name = "txtWholeRecordWhenStop";
            this.txtWholeRecordWhenStop.Size = new System.Drawing.Size(70, 23);
            this.txtWholeRecordWhenStop.TabIndex = 8;
            this.txtWholeRecordWhenStop.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeRecordWhenStop.TextEncode")));
            this.txtWholeRecordWhenStop.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblWholeRecordWhenStop
            // 
            this.lblWholeRecordWhenStop.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeRecordWhenStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeRecordWhenStop.Location = new System.Drawing.Point(22, 5);
            this.lblWholeRecordWhenStop.Name = "lblWholeRecordWhenStop";
            this.lblWholeRecordWhenStop.Size = new System.Drawing.Size(105, 18);
            this.lblWholeRecordWhenStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeRecordWhenStop.TabIndex = 15;
            this.lblWholeRecordWhenStop.Text = "通道停止记录时间";
            // 
            // panelPoVolt
            // 
            this.panelPoVolt.Controls.Add(this.lblPoVolt);
            this.panelPoVolt.Controls.Add(this.groupPanelPoVolt);
            this.panelPoVolt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPoVolt.Location = new System.Drawing.Point(0, 184);
            this.panelPoVolt.Name = "panelPoVolt";
            this.panelPoVolt.Size = new System.Drawing.Size(683, 43);
            this.panelPoVolt.TabIndex = 4;
            // 
            // lblPoVolt
            // 
            this.lblPoVolt.AutoSize = true;
            // 
            // 
            // 
            this.lblPoVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoVolt.Location = new System.Drawing.Point(22, 0);
            this.lblPoVolt.Name = "lblPoVolt";
            this.lblPoVolt.Size = new System.Drawing.Size(56, 18);
            this.lblPoVolt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblPoVolt.TabIndex = 23;
            this.lblPoVolt.Text = "上电电压";
            // 
            // groupPanelPoVolt
            // 
            this.groupPanelPoVolt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelPoVolt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelPoVolt.Controls.Add(this.lblPoVoltL);
            this.groupPanelPoVolt.Controls.Add(this.lblPoVoltH);
            this.groupPanelPoVolt.Controls.Add(this.lblPoVoltLUnit);
            this.groupPanelPoVolt.Controls.Add(this.txtPoVoltL);
            this.groupPanelPoVolt.Controls.Add(this.lblPoVoltHUnit);
            this.groupPanelPoVolt.Controls.Add(this.txtPoVoltH);
            this.groupPanelPoVolt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelPoVolt.DrawTitleBox = false;
            this.groupPanelPoVolt.Location = new System.Drawing.Point(8, 8);
            this.groupPanelPoVolt.Name = "groupPanelPoVolt";
            this.groupPanelPoVolt.Size = new System.Drawing.Size(652, 32);
            // 
            // 
            // 
            this.groupPanelPoVolt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelPoVolt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelPoVolt.Style.BackColorGradientAngle = 90;
            this.groupPanelPoVolt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelPoVolt.Style.BorderBottomWidth = 1;
            this.groupPanelPoVolt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelPoVolt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelPoVolt.Style.BorderLeftWidth = 1;
            this.groupPanelPoVolt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelPoVolt.Style.BorderRightWidth = 1;
            this.groupPanelPoVolt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelPoVolt.Style.BorderTopWidth = 1;
            this.groupPanelPoVolt.Style.CornerDiameter = 4;
            this.groupPanelPoVolt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelPoVolt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelPoVolt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelPoVolt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelPoVolt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelPoVolt.TabIndex = 30;
            // 
            // lblPoVoltL
            // 
            this.lblPoVoltL.AutoSize = true;
            // 
            // 
            // 
            this.lblPoVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoVoltL.Location = new System.Drawing.Point(324, 6);
            this.lblPoVoltL.Name = "lblPoVoltL";
            this.lblPoVoltL.Size = new System.Drawing.Size(93, 18);
            this.lblPoVoltL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblPoVoltL.TabIndex = 33;
            this.lblPoVoltL.Text = "上电电压下限<=";
            // 
            // lblPoVoltH
            // 
            this.lblPoVoltH.AutoSize = true;
            // 
            // 
            // 
            this.lblPoVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoVoltH.Location = new System.Drawing.Point(22, 6);
            this.lblPoVoltH.Name = "lblPoVoltH";
            this.lblPoVoltH.Size = new System.Drawing.Size(93, 18);
            this.lblPoVoltH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblPoVoltH.TabIndex = 32;
            this.lblPoVoltH.Text = "上电电压上限>=";
            // 
            // lblPoVoltLUnit
            // 
            this.lblPoVoltLUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblPoVoltLUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoVoltLUnit.Location = new System.Drawing.Point(560, 5);
            this.lblPoVoltLUnit.Name = "lblPoVoltLUnit";
            this.lblPoVoltLUnit.Size = new System.Drawing.Size(19, 16);
            this.lblPoVoltLUnit.TabIndex = 20;
            this.lblPoVoltLUnit.Text = "mV";
            // 
            // txtPoVoltL
            // 
            this.txtPoVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPoVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPoVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPoVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPoVoltL.Location = new System.Drawing.Point(477, 2);
            this.txtPoVoltL.MaxLength = 10;
            this.txtPoVoltL.Name = "txtPoVoltL";
            this.txtPoVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtPoVoltL.TabIndex = 20;
            this.txtPoVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPoVoltL.TextEncode")));
            this.txtPoVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // lblPoVoltHUnit
            // 
            this.lblPoVoltHUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblPoVoltHUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoVoltHUnit.Location = new System.Drawing.Point(251, 5);
            this.lblPoVoltHUnit.Name = "lblPoVoltHUnit";
            this.lblPoVoltHUnit.Size = new System.Drawing.Size(19, 16);
            this.lblPoVoltHUnit.TabIndex = 17;
            this.lblPoVoltHUnit.Text = "mV";
            // 
            // txtPoVoltH
            // 
            this.txtPoVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPoVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPoVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPoVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPoVoltH.Location = new System.Drawing.Point(169, 2);
            this.txtPoVoltH.MaxLength = 10;
            this.txtPoVoltH.Name = "txtPoVoltH";
            this.txtPoVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtPoVoltH.TabIndex = 19;
            this.txtPoVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPoVoltH.TextEncode")));
            this.txtPoVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.NUMBER;
            // 
            // panelCapMultEnd
            // 
            this.panelCapMultEnd.Controls.Add(this.lblCapMultEnd);
            this.panelCapMultEnd.Controls.Add(this.groupWholeCapMultEnd);
            this.panelCapMultEnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCapMultEnd.Location = new System.Drawing.Point(0, 139);
            this.panelCapMultEnd.Name = "panelCapMultEnd";
            this.panelCapMultEnd.Size = new System.Drawing.Size(683, 45);
            this.panelCapMultEnd.TabIndex = 4;
            // 
            // lblCapMultEnd
            // 
            this.lblCapMultEnd.AutoSize = true;
            // 
            // 
            // 
            this.lblCapMultEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCapMultEnd.Location = new System.Drawing.Point(22, 0);
            this.lblCapMultEnd.Name = "lblCapMultEnd";
            this.lblCapMultEnd.Size = new System.Drawing.Size(81, 18);
            this.lblCapMultEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblCapMultEnd.TabIndex = 33;
            this.lblCapMultEnd.Text = "化成结束容量";
            // 
            // groupWholeCapMultEnd
            // 
            this.groupWholeCapMultEnd.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupWholeCapMultEnd.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupWholeCapMultEnd.Controls.Add(this.lblCapMultEndH);
            this.groupWholeCapMultEnd.Controls.Add(this.lblCapMultEndL);
            this.groupWholeCapMultEnd.Controls.Add(this.lblWholeUnitCapMultEndH);
            this.groupWholeCapMultEnd.Controls.Add(this.txtWholeCapMultEndH);
            this.groupWholeCapMultEnd.Controls.Add(this.lblWholeUnitCapMultCapL);
            this.groupWholeCapMultEnd.Controls.Add(this.txtWholeCapMultEndL);
            this.groupWholeCapMultEnd.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupWholeCapMultEnd.DrawTitleBox = false;
            this.groupWholeCapMultEnd.Location = new System.Drawing.Point(8, 11);
            this.groupWholeCapMultEnd.Name = "groupWholeCapMultEnd";
            this.groupWholeCapMultEnd.Size = new System.Drawing.Size(652, 32);
            // 
            // 
            // 
            this.groupWholeCapMultEnd.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupWholeCapMultEnd.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupWholeCapMultEnd.Style.BackColorGradientAngle = 90;
            this.groupWholeCapMultEnd.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCapMultEnd.Style.BorderBottomWidth = 1;
            this.groupWholeCapMultEnd.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupWholeCapMultEnd.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCapMultEnd.Style.BorderLeftWidth = 1;
            this.groupWholeCapMultEnd.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCapMultEnd.Style.BorderRightWidth = 1;
            this.groupWholeCapMultEnd.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCapMultEnd.Style.BorderTopWidth = 1;
            this.groupWholeCapMultEnd.Style.CornerDiameter = 4;
            this.groupWholeCapMultEnd.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupWholeCapMultEnd.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupWholeCapMultEnd.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupWholeCapMultEnd.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupWholeCapMultEnd.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWholeCapMultEnd.TabIndex = 26;
            // 
            // lblCapMultEndH
            // 
            this.lblCapMultEndH.AutoSize = true;
            // 
            // 
            // 
            this.lblCapMultEndH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCapMultEndH.Location = new System.Drawing.Point(324, 5);
            this.lblCapMultEndH.Name = "lblCapMultEndH";
            this.lblCapMultEndH.Size = new System.Drawing.Size(93, 18);
            this.lblCapMultEndH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblCapMultEndH.TabIndex = 33;
            this.lblCapMultEndH.Text = "容量倍率上限>=";
            // 
            // lblCapMultEndL
            // 
            this.lblCapMultEndL.AutoSize = true;
            // 
            // 
            // 
            this.lblCapMultEndL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCapMultEndL.Location = new System.Drawing.Point(22, 5);
            this.lblCapMultEndL.Name = "lblCapMultEndL";
            this.lblCapMultEndL.Size = new System.Drawing.Size(93, 18);
            this.lblCapMultEndL.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblCapMultEndL.TabIndex = 32;
            this.lblCapMultEndL.Text = "容量倍率下限<=";
            // 
            // lblWholeUnitCapMultEndH
            // 
            this.lblWholeUnitCapMultEndH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitCapMultEndH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitCapMultEndH.Location = new System.Drawing.Point(560, 5);
            this.lblWholeUnitCapMultEndH.Name = "lblWholeUnitCapMultEndH";
            this.lblWholeUnitCapMultEndH.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitCapMultEndH.TabIndex = 20;
            this.lblWholeUnitCapMultEndH.Text = "C";
            // 
            // txtWholeCapMultEndH
            // 
            this.txtWholeCapMultEndH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeCapMultEndH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeCapMultEndH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeCapMultEndH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeCapMultEndH.Location = new System.Drawing.Point(477, 1);
            this.txtWholeCapMultEndH.MaxLength = 10;
            this.txtWholeCapMultEndH.Name = "txtWholeCapMultEndH";
            this.txtWholeCapMultEndH.Size = new System.Drawing.Size(70, 23);
            this.txtWholeCapMultEndH.TabIndex = 7;
            this.txtWholeCapMultEndH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeCapMultEndH.TextEncode")));
            this.txtWholeCapMultEndH.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblWholeUnitCapMultCapL
            // 
            this.lblWholeUnitCapMultCapL.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitCapMultCapL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitCapMultCapL.Location = new System.Drawing.Point(251, 6);
            this.lblWholeUnitCapMultCapL.Name = "lblWholeUnitCapMultCapL";
            this.lblWholeUnitCapMultCapL.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitCapMultCapL.TabIndex = 17;
            this.lblWholeUnitCapMultCapL.Text = "C";
            // 
            // txtWholeCapMultEndL
            // 
            this.txtWholeCapMultEndL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeCapMultEndL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeCapMultEndL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeCapMultEndL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeCapMultEndL.Location = new System.Drawing.Point(169, 1);
            this.txtWholeCapMultEndL.MaxLength = 10;
            this.txtWholeCapMultEndL.Name = "txtWholeCapMultEndL";
            this.txtWholeCapMultEndL.Size = new System.Drawing.Size(70, 23);
            this.txtWholeCapMultEndL.TabIndex = 6;
            this.txtWholeCapMultEndL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeCapMultEndL.TextEncode")));
            this.txtWholeCapMultEndL.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // panelCapPrt
            // 
            this.panelCapPrt.Controls.Add(this.lblCapPrt);
            this.panelCapPrt.Controls.Add(this.groupWholeCapPrt);
            this.panelCapPrt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCapPrt.Location = new System.Drawing.Point(0, 96);
            this.panelCapPrt.Name = "panelCapPrt";
            this.panelCapPrt.Size = new System.Drawing.Size(683, 43);
            this.panelCapPrt.TabIndex = 4;
            // 
            // lblCapPrt
            // 
            this.lblCapPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblCapPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCapPrt.Location = new System.Drawing.Point(22, 0);
            this.lblCapPrt.Name = "lblCapPrt";
            this.lblCapPrt.Size = new System.Drawing.Size(56, 18);
            this.lblCapPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblCapPrt.TabIndex = 19;
            this.lblCapPrt.Text = "容量保护";
            // 
            // groupWholeCapPrt
            // 
            this.groupWholeCapPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupWholeCapPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupWholeCapPrt.Controls.Add(this.lblWholeUnitCapMultH);
            this.groupWholeCapPrt.Controls.Add(this.txtWholeCapMultH);
            this.groupWholeCapPrt.Controls.Add(this.lblWholeCapMultH);
            this.groupWholeCapPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupWholeCapPrt.DrawTitleBox = false;
            this.groupWholeCapPrt.Location = new System.Drawing.Point(8, 11);
            this.groupWholeCapPrt.Name = "groupWholeCapPrt";
            this.groupWholeCapPrt.Size = new System.Drawing.Size(652, 32);
            // 
            // 
            // 
            this.groupWholeCapPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupWholeCapPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupWholeCapPrt.Style.BackColorGradientAngle = 90;
            this.groupWholeCapPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCapPrt.Style.BorderBottomWidth = 1;
            this.groupWholeCapPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupWholeCapPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCapPrt.Style.BorderLeftWidth = 1;
            this.groupWholeCapPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCapPrt.Style.BorderRightWidth = 1;
            this.groupWholeCapPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeCapPrt.Style.BorderTopWidth = 1;
            this.groupWholeCapPrt.Style.CornerDiameter = 4;
            this.groupWholeCapPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupWholeCapPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupWholeCapPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupWholeCapPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupWholeCapPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWholeCapPrt.TabIndex = 25;
            // 
            // lblWholeUnitCapMultH
            // 
            this.lblWholeUnitCapMultH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitCapMultH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitCapMultH.Location = new System.Drawing.Point(251, 5);
            this.lblWholeUnitCapMultH.Name = "lblWholeUnitCapMultH";
            this.lblWholeUnitCapMultH.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitCapMultH.TabIndex = 17;
            this.lblWholeUnitCapMultH.Text = "C";
            // 
            // txtWholeCapMultH
            // 
            this.txtWholeCapMultH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeCapMultH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeCapMultH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeCapMultH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeCapMultH.Location = new System.Drawing.Point(169, 2);
            this.txtWholeCapMultH.MaxLength = 10;
            this.txtWholeCapMultH.Name = "txtWholeCapMultH";
            this.txtWholeCapMultH.Size = new System.Drawing.Size(70, 23);
            this.txtWholeCapMultH.TabIndex = 5;
            this.txtWholeCapMultH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeCapMultH.TextEncode")));
            this.txtWholeCapMultH.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblWholeCapMultH
            // 
            this.lblWholeCapMultH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeCapMultH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeCapMultH.Location = new System.Drawing.Point(22, 6);
            this.lblWholeCapMultH.Name = "lblWholeCapMultH";
            this.lblWholeCapMultH.Size = new System.Drawing.Size(68, 18);
            this.lblWholeCapMultH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeCapMultH.TabIndex = 15;
            this.lblWholeCapMultH.Text = "容量倍率>=";
            // 
            // panelVoltInspect
            // 
            this.panelVoltInspect.Controls.Add(this.lblVoltInspect);
            this.panelVoltInspect.Controls.Add(this.groupWholeVoltInspect);
            this.panelVoltInspect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVoltInspect.Location = new System.Drawing.Point(0, 53);
            this.panelVoltInspect.Name = "panelVoltInspect";
            this.panelVoltInspect.Size = new System.Drawing.Size(683, 43);
            this.panelVoltInspect.TabIndex = 4;
            // 
            // lblVoltInspect
            // 
            this.lblVoltInspect.AutoSize = true;
            // 
            // 
            // 
            this.lblVoltInspect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltInspect.Location = new System.Drawing.Point(22, 0);
            this.lblVoltInspect.Name = "lblVoltInspect";
            this.lblVoltInspect.Size = new System.Drawing.Size(56, 18);
            this.lblVoltInspect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblVoltInspect.TabIndex = 18;
            this.lblVoltInspect.Text = "电压回检";
            // 
            // groupWholeVoltInspect
            // 
            this.groupWholeVoltInspect.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupWholeVoltInspect.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupWholeVoltInspect.Controls.Add(this.lblWholeUnitVoltInspect);
            this.groupWholeVoltInspect.Controls.Add(this.txtWholeVoltInspect);
            this.groupWholeVoltInspect.Controls.Add(this.lblWholeVoltInspect);
            this.groupWholeVoltInspect.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupWholeVoltInspect.DrawTitleBox = false;
            this.groupWholeVoltInspect.Location = new System.Drawing.Point(8, 10);
            this.groupWholeVoltInspect.Name = "groupWholeVoltInspect";
            this.groupWholeVoltInspect.Size = new System.Drawing.Size(652, 32);
            // 
            // 
            // 
            this.groupWholeVoltInspect.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupWholeVoltInspect.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupWholeVoltInspect.Style.BackColorGradientAngle = 90;
            this.groupWholeVoltInspect.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeVoltInspect.Style.BorderBottomWidth = 1;
            this.groupWholeVoltInspect.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupWholeVoltInspect.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeVoltInspect.Style.BorderLeftWidth = 1;
            this.groupWholeVoltInspect.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeVoltInspect.Style.BorderRightWidth = 1;
            this.groupWholeVoltInspect.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeVoltInspect.Style.BorderTopWidth = 1;
            this.groupWholeVoltInspect.Style.CornerDiameter = 4;
            this.groupWholeVoltInspect.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupWholeVoltInspect.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupWholeVoltInspect.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupWholeVoltInspect.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupWholeVoltInspect.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWholeVoltInspect.TabIndex = 23;
            // 
            // lblWholeUnitVoltInspect
            // 
            this.lblWholeUnitVoltInspect.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitVoltInspect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitVoltInspect.Location = new System.Drawing.Point(251, 6);
            this.lblWholeUnitVoltInspect.Name = "lblWholeUnitVoltInspect";
            this.lblWholeUnitVoltInspect.Size = new System.Drawing.Size(19, 16);
            this.lblWholeUnitVoltInspect.TabIndex = 17;
            this.lblWholeUnitVoltInspect.Text = "mV";
            // 
            // txtWholeVoltInspect
            // 
            this.txtWholeVoltInspect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeVoltInspect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeVoltInspect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeVoltInspect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeVoltInspect.Location = new System.Drawing.Point(169, 1);
            this.txtWholeVoltInspect.MaxLength = 7;
            this.txtWholeVoltInspect.Name = "txtWholeVoltInspect";
            this.txtWholeVoltInspect.Size = new System.Drawing.Size(70, 23);
            this.txtWholeVoltInspect.TabIndex = 4;
            this.txtWholeVoltInspect.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeVoltInspect.TextEncode")));
            this.txtWholeVoltInspect.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblWholeVoltInspect
            // 
            this.lblWholeVoltInspect.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeVoltInspect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeVoltInspect.Location = new System.Drawing.Point(22, 6);
            this.lblWholeVoltInspect.Name = "lblWholeVoltInspect";
            this.lblWholeVoltInspect.Size = new System.Drawing.Size(93, 18);
            this.lblWholeVoltInspect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeVoltInspect.TabIndex = 15;
            this.lblWholeVoltInspect.Text = "电压回检偏差>=";
            // 
            // panelTempRange
            // 
            this.panelTempRange.Controls.Add(this.checkBoxTempRange);
            this.panelTempRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTempRange.Location = new System.Drawing.Point(0, 29);
            this.panelTempRange.Name = "panelTempRange";
            this.panelTempRange.Size = new System.Drawing.Size(683, 24);
            this.panelTempRange.TabIndex = 4;
            // 
            // checkBoxTempRange
            // 
            this.checkBoxTempRange.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxTempRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxTempRange.Location = new System.Drawing.Point(18, 2);
            this.checkBoxTempRange.Name = "checkBoxTempRange";
            this.checkBoxTempRange.Size = new System.Drawing.Size(150, 18);
            this.checkBoxTempRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxTempRange.TabIndex = 37;
            this.checkBoxTempRange.Text = "启用压床温度范围判断";
            // 
            // panelPrtDelay
            // 
            this.panelPrtDelay.Controls.Add(this.txtWholeDelayTimeS);
            this.panelPrtDelay.Controls.Add(this.txtStepDelayS);
            this.panelPrtDelay.Controls.Add(this.lblWholeDelayTime);
            this.panelPrtDelay.Controls.Add(this.txtStepDelayMin);
            this.panelPrtDelay.Controls.Add(this.lblWholeUnitDelayTimeH);
            this.panelPrtDelay.Controls.Add(this.txtStepDelayH);
            this.panelPrtDelay.Controls.Add(this.lblWholeUnitDelayTimeMin);
            this.panelPrtDelay.Controls.Add(this.lblStepDelaySUnit);
            this.panelPrtDelay.Controls.Add(this.lblWholeUnitDelayTimeS);
            this.panelPrtDelay.Controls.Add(this.lblStepDelayMinUnit);
            this.panelPrtDelay.Controls.Add(this.txtWholeDelayTimeH);
            this.panelPrtDelay.Controls.Add(this.lblStepDelayHUnit);
            this.panelPrtDelay.Controls.Add(this.txtWholeDelayTimeMin);
            this.panelPrtDelay.Controls.Add(this.lblStepDelay);
            this.panelPrtDelay.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrtDelay.Location = new System.Drawing.Point(0, 0);
            this.panelPrtDelay.Name = "panelPrtDelay";
            this.panelPrtDelay.Size = new System.Drawing.Size(683, 29);
            this.panelPrtDelay.TabIndex = 49;
            // 
            // txtWholeDelayTimeS
            // 
            this.txtWholeDelayTimeS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeDelayTimeS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeDelayTimeS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeDelayTimeS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeDelayTimeS.Location = new System.Drawing.Point(245, 2);
            this.txtWholeDelayTimeS.Max = 59D;
            this.txtWholeDelayTimeS.MaxLength = 2;
            this.txtWholeDelayTimeS.Min = 0D;
            this.txtWholeDelayTimeS.Name = "txtWholeDelayTimeS";
            this.txtWholeDelayTimeS.Size = new System.Drawing.Size(35, 23);
            this.txtWholeDelayTimeS.TabIndex = 3;
            this.txtWholeDelayTimeS.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeDelayTimeS.TextEncode")));
            this.txtWholeDelayTimeS.TextInputType = CommonCtrl.LimitTextBox.InputType.POSITIVEINT;
            // 
            // txtStepDelayS
            // 
            this.txtStepDelayS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDelayS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDelayS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDelayS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDelayS.Location = new System.Drawing.Point(545, 2);
            this.txtStepDelayS.Max = 59D;
            this.txtStepDelayS.MaxLength = 2;
            this.txtStepDelayS.Min = 0D;
            this.txtStepDelayS.Name = "txtStepDelayS";
            this.txtStepDelayS.Size = new System.Drawing.Size(35, 23);
            this.txtStepDelayS.TabIndex = 44;
            this.txtStepDelayS.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDelayS.TextEncode")));
            this.txtStepDelayS.TextInputType = CommonCtrl.LimitTextBox.InputType.POSITIVEINT;
            // 
            // lblWholeDelayTime
            // 
            this.lblWholeDelayTime.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeDelayTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeDelayTime.Location = new System.Drawing.Point(20, 5);
            this.lblWholeDelayTime.Name = "lblWholeDelayTime";
            this.lblWholeDelayTime.Size = new System.Drawing.Size(56, 18);
            this.lblWholeDelayTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeDelayTime.TabIndex = 13;
            this.lblWholeDelayTime.Text = "延时时间";
            // 
            // txtStepDelayMin
            // 
            this.txtStepDelayMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDelayMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDelayMin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDelayMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDelayMin.Location = new System.Drawing.Point(474, 2);
            this.txtStepDelayMin.Max = 59D;
            this.txtStepDelayMin.MaxLength = 2;
            this.txtStepDelayMin.Min = 0D;
            this.txtStepDelayMin.Name = "txtStepDelayMin";
            this.txtStepDelayMin.Size = new System.Drawing.Size(35, 23);
            this.txtStepDelayMin.TabIndex = 43;
            this.txtStepDelayMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDelayMin.TextEncode")));
            this.txtStepDelayMin.TextInputType = CommonCtrl.LimitTextBox.InputType.POSITIVEINT;
            // 
            // lblWholeUnitDelayTimeH
            // 
            this.lblWholeUnitDelayTimeH.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitDelayTimeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitDelayTimeH.Location = new System.Drawing.Point(155, 6);
            this.lblWholeUnitDelayTimeH.Name = "lblWholeUnitDelayTimeH";
            this.lblWholeUnitDelayTimeH.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitDelayTimeH.TabIndex = 14;
            this.lblWholeUnitDelayTimeH.Text = "h";
            // 
            // txtStepDelayH
            // 
            this.txtStepDelayH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDelayH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDelayH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDelayH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDelayH.Location = new System.Drawing.Point(414, 2);
            this.txtStepDelayH.Max = 99D;
            this.txtStepDelayH.MaxLength = 2;
            this.txtStepDelayH.Min = 0D;
            this.txtStepDelayH.Name = "txtStepDelayH";
            this.txtStepDelayH.Size = new System.Drawing.Size(35, 23);
            this.txtStepDelayH.TabIndex = 42;
            this.txtStepDelayH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDelayH.TextEncode")));
            this.txtStepDelayH.TextInputType = CommonCtrl.LimitTextBox.InputType.POSITIVEINT;
            // 
            // lblWholeUnitDelayTimeMin
            // 
            this.lblWholeUnitDelayTimeMin.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitDelayTimeMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitDelayTimeMin.Location = new System.Drawing.Point(215, 6);
            this.lblWholeUnitDelayTimeMin.Name = "lblWholeUnitDelayTimeMin";
            this.lblWholeUnitDelayTimeMin.Size = new System.Drawing.Size(25, 16);
            this.lblWholeUnitDelayTimeMin.TabIndex = 15;
            this.lblWholeUnitDelayTimeMin.Text = "min";
            // 
            // lblStepDelaySUnit
            // 
            this.lblStepDelaySUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDelaySUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDelaySUnit.Location = new System.Drawing.Point(582, 6);
            this.lblStepDelaySUnit.Name = "lblStepDelaySUnit";
            this.lblStepDelaySUnit.Size = new System.Drawing.Size(13, 16);
            this.lblStepDelaySUnit.TabIndex = 48;
            this.lblStepDelaySUnit.Text = "s";
            // 
            // lblWholeUnitDelayTimeS
            // 
            this.lblWholeUnitDelayTimeS.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitDelayTimeS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitDelayTimeS.Location = new System.Drawing.Point(282, 6);
            this.lblWholeUnitDelayTimeS.Name = "lblWholeUnitDelayTimeS";
            this.lblWholeUnitDelayTimeS.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitDelayTimeS.TabIndex = 16;
            this.lblWholeUnitDelayTimeS.Text = "s";
            // 
            // lblStepDelayMinUnit
            // 
            this.lblStepDelayMinUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDelayMinUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDelayMinUnit.Location = new System.Drawing.Point(515, 6);
            this.lblStepDelayMinUnit.Name = "lblStepDelayMinUnit";
            this.lblStepDelayMinUnit.Size = new System.Drawing.Size(25, 16);
            this.lblStepDelayMinUnit.TabIndex = 47;
            this.lblStepDelayMinUnit.Text = "min";
            // 
            // txtWholeDelayTimeH
            // 
            this.txtWholeDelayTimeH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeDelayTimeH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeDelayTimeH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeDelayTimeH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeDelayTimeH.Location = new System.Drawing.Point(114, 2);
            this.txtWholeDelayTimeH.Max = 99D;
            this.txtWholeDelayTimeH.MaxLength = 2;
            this.txtWholeDelayTimeH.Min = 0D;
            this.txtWholeDelayTimeH.Name = "txtWholeDelayTimeH";
            this.txtWholeDelayTimeH.Size = new System.Drawing.Size(35, 23);
            this.txtWholeDelayTimeH.TabIndex = 1;
            this.txtWholeDelayTimeH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeDelayTimeH.TextEncode")));
            this.txtWholeDelayTimeH.TextInputType = CommonCtrl.LimitTextBox.InputType.POSITIVEINT;
            // 
            // lblStepDelayHUnit
            // 
            this.lblStepDelayHUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDelayHUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDelayHUnit.Location = new System.Drawing.Point(455, 6);
            this.lblStepDelayHUnit.Name = "lblStepDelayHUnit";
            this.lblStepDelayHUnit.Size = new System.Drawing.Size(13, 16);
            this.lblStepDelayHUnit.TabIndex = 46;
            this.lblStepDelayHUnit.Text = "h";
            // 
            // txtWholeDelayTimeMin
            // 
            this.txtWholeDelayTimeMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeDelayTimeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeDelayTimeMin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeDelayTimeMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeDelayTimeMin.Location = new System.Drawing.Point(174, 2);
            this.txtWholeDelayTimeMin.Max = 59D;
            this.txtWholeDelayTimeMin.MaxLength = 2;
            this.txtWholeDelayTimeMin.Min = 0D;
            this.txtWholeDelayTimeMin.Name = "txtWholeDelayTimeMin";
            this.txtWholeDelayTimeMin.Size = new System.Drawing.Size(35, 23);
            this.txtWholeDelayTimeMin.TabIndex = 2;
            this.txtWholeDelayTimeMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeDelayTimeMin.TextEncode")));
            this.txtWholeDelayTimeMin.TextInputType = CommonCtrl.LimitTextBox.InputType.POSITIVEINT;
            // 
            // lblStepDelay
            // 
            this.lblStepDelay.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDelay.Location = new System.Drawing.Point(322, 5);
            this.lblStepDelay.Name = "lblStepDelay";
            this.lblStepDelay.Size = new System.Drawing.Size(56, 18);
            this.lblStepDelay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblStepDelay.TabIndex = 45;
            this.lblStepDelay.Text = "工步延时";
            // 
            // TelletiaPrtWhole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 545);
            this.Controls.Add(this.panelWhole);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtWhole";
            this.Text = "TelletiaPrtWhole";
            this.panelWhole.ResumeLayout(false);
            this.panelTail.ResumeLayout(false);
            this.panelTail.PerformLayout();
            this.panelTailRetest.ResumeLayout(false);
            this.panelTailRetest.PerformLayout();
            this.gbTailRetest.ResumeLayout(false);
            this.gbTailRetest.PerformLayout();
            this.gbTail.ResumeLayout(false);
            this.gbTail.PerformLayout();
            this.panelSaveBefore.ResumeLayout(false);
            this.panelSaveBefore.PerformLayout();
            this.groupSaveBefore.ResumeLayout(false);
            this.groupSaveBefore.PerformLayout();
            this.panelCurrPrt.ResumeLayout(false);
            this.panelCurrPrt.PerformLayout();
            this.groupWholeCurrPrt.ResumeLayout(false);
            this.groupWholeCurrPrt.PerformLayout();
            this.panelVoltPrt.ResumeLayout(false);
            this.panelVoltPrt.PerformLayout();
            this.groupWholeVoltPrt.ResumeLayout(false);
            this.groupWholeVoltPrt.PerformLayout();
            this.panelAuxPrt.ResumeLayout(false);
            this.panelAuxPrt.PerformLayout();
            this.groupWholeAuxPrt.ResumeLayout(false);
            this.groupWholeAuxPrt.PerformLayout();
            this.panelDfRecord.ResumeLayout(false);
            this.panelDfRecord.PerformLayout();
            this.groupWholeDfRecord.ResumeLayout(false);
            this.groupWholeDfRecord.PerformLayout();
            this.panelPoVolt.ResumeLayout(false);
            this.panelPoVolt.PerformLayout();
            this.groupPanelPoVolt.ResumeLayout(false);
            this.groupPanelPoVolt.PerformLayout();
            this.panelCapMultEnd.ResumeLayout(false);
            this.panelCapMultEnd.PerformLayout();
            this.groupWholeCapMultEnd.ResumeLayout(false);
            this.groupWholeCapMultEnd.PerformLayout();
            this.panelCapPrt.ResumeLayout(false);
            this.panelCapPrt.PerformLayout();
            this.groupWholeCapPrt.ResumeLayout(false);
            this.groupWholeCapPrt.PerformLayout();
            this.panelVoltInspect.ResumeLayout(false);
            this.panelVoltInspect.PerformLayout();
            this.groupWholeVoltInspect.ResumeLayout(false);
            this.groupWholeVoltInspect.PerformLayout();
            this.panelTempRange.ResumeLayout(false);
            this.panelTempRange.PerformLayout();
            this.panelPrtDelay.ResumeLayout(false);
            this.panelPrtDelay.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
