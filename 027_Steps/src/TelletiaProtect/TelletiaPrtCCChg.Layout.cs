namespace Steps.TelletiaProtect
{
    /// <summary>
    /// 恒流充电保护设置 电压波动，相邻电压下降异常点
    /// </summary>
    partial class TelletiaPrtCCChg
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelletiaPrtCCChg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelCCChg = new DevComponents.DotNetBar.PanelEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelCycleIR = new System.Windows.Forms.Panel();
            this.lblCycleIR = new DevComponents.DotNetBar.LabelX();
            this.groupPanelCycleIR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblAuxDiffVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.txtAuxDiffVolt = new CommonCtrl.LimitTextBox();
            this.lblAuxDiffVolt = new DevComponents.DotNetBar.LabelX();
            this.lblMainAuxDiffVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.txtMainAuxDiffVolt = new CommonCtrl.LimitTextBox();
            this.lblMainAuxDiffVolt = new DevComponents.DotNetBar.LabelX();
            this.lblCycleIRUnit = new DevComponents.DotNetBar.LabelX();
            this.txtCycleIR = new CommonCtrl.LimitTextBox();
            this.lblCycleIRValue = new DevComponents.DotNetBar.LabelX();
            this.panelDelay = new System.Windows.Forms.Panel();
            this.lblDelayProtection = new DevComponents.DotNetBar.LabelX();
            this.grpDelayProtection = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbldelayMainAuxL = new DevComponents.DotNetBar.LabelX();
            this.txtdelayMainAux = new CommonCtrl.LimitTextBox();
            this.lbldelayMainAux = new DevComponents.DotNetBar.LabelX();
            this.checkBoxFirstStepEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbldelayStepL = new DevComponents.DotNetBar.LabelX();
            this.txtdelayStep = new CommonCtrl.LimitTextBox();
            this.lbldelayStep = new DevComponents.DotNetBar.LabelX();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCCChgVoltPrt = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgVoltPrtFloor = new DevComponents.DotNetBar.LabelX();
            this.groupCCChgVoltPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCCChgVoltPrtAbs = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgUnitVolt = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgVoltPrt = new CommonCtrl.LimitTextBox();
            this.groupCCChgVoltPrtFloor = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCCChgVoltAbsFloor = new DevComponents.DotNetBar.LabelX();
            this.checkBoxCCChgOpenBed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCCChgUnitVoltFLoor = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgVoltPrtFloor = new CommonCtrl.LimitTextBox();
            this.lblCurrSave = new DevComponents.DotNetBar.LabelX();
            this.groupPanelCurrSafe = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxCurrSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTempWorkRise = new DevComponents.DotNetBar.LabelX();
            this.groupTempWorkRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblTempRise = new DevComponents.DotNetBar.LabelX();
            this.lblTempRiseUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTempRise = new CommonCtrl.LimitTextBox();
            this.lblPressWorkRise = new DevComponents.DotNetBar.LabelX();
            this.groupPressWorkRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblPressRise = new DevComponents.DotNetBar.LabelX();
            this.lblPressRiseUnit = new DevComponents.DotNetBar.LabelX();
            this.txtPressRise = new CommonCtrl.LimitTextBox();
            this.panelAdjacent = new System.Windows.Forms.Panel();
            this.lblAdjacentVoltDrop = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewAdjacentVoltDrop = new CommonCtrl.DataGridViewNF();
            this.colAdjIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdjCapL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colAdjCapH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colAdjTime = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colAdjAbs = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colAdjErrCount = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCCChgVolt = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgCurr = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgVoltRise = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgVoltWave = new DevComponents.DotNetBar.LabelX();
            this.groupCCChgVolt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCCChgVoltL = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgVoltH = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgTime = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgUnitVoltL = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgVoltL = new CommonCtrl.LimitTextBox();
            this.lblCCChgUnitVoltH = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgVoltH = new CommonCtrl.LimitTextBox();
            this.txtCCChgSec = new CommonCtrl.LimitTextBox();
            this.txtCCChgMin = new CommonCtrl.LimitTextBox();
            this.lblCCChgSec = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgMin = new DevComponents.DotNetBar.LabelX();
            this.groupCCChgCurr = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCCChgCurrPercent = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgCurrAbs = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgUnitCurrPercent = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgCurrPercent = new CommonCtrl.LimitTextBox();
            this.lblCCChgUnitCurrAbs = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgCurrAbs = new CommonCtrl.LimitTextBox();
            this.groupCCChgVoltRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewCCChgVoltRise = new CommonCtrl.DataGridViewNF();
            this.colCCChgVoltRiseIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCCChgVoltRiseL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltRiseH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltRiseTime = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltRiseOperator = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colCCChgVoltRiseDV = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltRiseFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupCCChgVoltWave = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewCCChgVoltWave = new CommonCtrl.DataGridViewNF();
            this.colCCChgVoltWaveIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCCChgVoltWaveL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveTime = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveAbs = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveErrCount = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCCChg.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelCycleIR.SuspendLayout();
            this.groupPanelCycleIR.SuspendLayout();
            this.panelDelay.SuspendLayout();
            this.grpDelayProtection.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupCCChgVoltPrt.SuspendLayout();
            this.groupCCChgVoltPrtFloor.SuspendLayout();
            this.groupPanelCurrSafe.SuspendLayout();
            this.groupTempWorkRise.SuspendLayout();
            this.groupPressWorkRise.SuspendLayout();
            this.panelAdjacent.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdjacentVoltDrop)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupCCChgVolt.SuspendLayout();
            this.groupCCChgCurr.SuspendLayout();
            this.groupCCChgVoltRise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCChgVoltRise)).BeginInit();
            this.groupCCChgVoltWave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCChgVoltWave)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCCChg
            // 
            this.panelCCChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelCCChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelCCChg.Controls.Add(this.panel4);
            this.panelCCChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelCCChg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCCChg.Location = new System.Drawing.Point(0, 0);
            this.panelCCChg.Name = "panelCCChg";
            this.panelCCChg.Size = new System.Drawing.Size(687, 540);
            this.panelCCChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelCCChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelCCChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelCCChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelCCChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelCCChg.Style.GradientAngle = 90;
            this.panelCCChg.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.panelCycleIR);
            this.panel4.Controls.Add(this.panelDelay);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.panelAdjacent);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Location = new System.Drawing.Point(0, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(684, 488);
            this.panel4.TabIndex = 35;
            // 
            // panelCycleIR
            // 
            this.panelCycleIR.BackColor = System.Drawing.Color.Transparent;
            this.panelCycleIR.Controls.Add(this.lblCycleIR);
            this.panelCycleIR.Controls.Add(this.groupPanelCycleIR);
            this.panelCycleIR.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCycleIR.Location = new System.Drawing.Point(0, 703);
            this.panelCycleIR.Name = "panelCycleIR";
            this.panelCycleIR.Size = new System.Drawing.Size(667, 82);
            this.panelCycleIR.TabIndex = 56;
            // 
            // lblCycleIR
            // 
            this.lblCycleIR.AutoSize = true;
            this.lblCycleIR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCycleIR.Location = new System.Drawing.Point(23, 2);
            this.lblCycleIR.Name = "lblCycleIR";
            this.lblCycleIR.Size = new System.Drawing.Size(56, 18);
            this.lblCycleIR.TabIndex = 54;
            this.lblCycleIR.Text = "回路阻抗";
            // 
            // groupPanelCycleIR
            // 
            this.groupPanelCycleIR.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCycleIR.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCycleIR.Controls.Add(this.lblAuxDiffVoltUnit);
            this.groupPanelCycleIR.Controls.Add(this.txtAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblMainAuxDiffVoltUnit);
            this.groupPanelCycleIR.Controls.Add(this.txtMainAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblMainAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblCycleIRUnit);
            this.groupPanelCycleIR.Controls.Add(this.txtCycleIR);
            this.groupPanelCycleIR.Controls.Add(this.lblCycleIRValue);
            this.groupPanelCycleIR.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCycleIR.DrawTitleBox = false;
            this.groupPanelCycleIR.Location = new System.Drawing.Point(9, 9);
            this.groupPanelCycleIR.Name = "groupPanelCycleIR";
            this.groupPanelCycleIR.Size = new System.Drawing.Size(649, 65);
            this.groupPanelCycleIR.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelCycleIR.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelCycleIR.Style.BackColorGradientAngle = 90;
            this.groupPanelCycleIR.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCycleIR.Style.BorderBottomWidth = 1;
            this.groupPanelCycleIR.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCycleIR.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCycleIR.Style.BorderLeftWidth = 1;
            this.groupPanelCycleIR.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCycleIR.Style.BorderRightWidth = 1;
            this.groupPanelCycleIR.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCycleIR.Style.BorderTopWidth = 1;
            this.groupPanelCycleIR.Style.CornerDiameter = 4;
            this.groupPanelCycleIR.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCycleIR.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCycleIR.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelCycleIR.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCycleIR.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCycleIR.TabIndex = 53;
            // 
            // lblAuxDiffVoltUnit
            // 
            this.lblAuxDiffVoltUnit.AutoSize = true;
            this.lblAuxDiffVoltUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuxDiffVoltUnit.Location = new System.Drawing.Point(245, 11);
            this.lblAuxDiffVoltUnit.Name = "lblAuxDiffVoltUnit";
            this.lblAuxDiffVoltUnit.Size = new System.Drawing.Size(19, 16);
            this.lblAuxDiffVoltUnit.TabIndex = 30;
            this.lblAuxDiffVoltUnit.Text = "mV";
            // 
            // txtAuxDiffVolt
            // 
            this.txtAuxDiffVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAuxDiffVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuxDiffVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAuxDiffVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAuxDiffVolt.Location = new System.Drawing.Point(167, 8);
            this.txtAuxDiffVolt.MaxLength = 7;
            this.txtAuxDiffVolt.Name = "txtAuxDiffVolt";
            this.txtAuxDiffVolt.Size = new System.Drawing.Size(70, 23);
            this.txtAuxDiffVolt.TabIndex = 29;
            this.txtAuxDiffVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAuxDiffVolt.TextEncode")));
            this.txtAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblAuxDiffVolt
            // 
            this.lblAuxDiffVolt.AutoSize = true;
            this.lblAuxDiffVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuxDiffVolt.Location = new System.Drawing.Point(18, 11);
            this.lblAuxDiffVolt.Name = "lblAuxDiffVolt";
            this.lblAuxDiffVolt.Size = new System.Drawing.Size(68, 18);
            this.lblAuxDiffVolt.TabIndex = 31;
            this.lblAuxDiffVolt.Text = "辅助电压差";
            // 
            // lblMainAuxDiffVoltUnit
            // 
            this.lblMainAuxDiffVoltUnit.AutoSize = true;
            this.lblMainAuxDiffVoltUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMainAuxDiffVoltUnit.Location = new System.Drawing.Point(546, 12);
            this.lblMainAuxDiffVoltUnit.Name = "lblMainAuxDiffVoltUnit";
            this.lblMainAuxDiffVoltUnit.Size = new System.Drawing.Size(19, 16);
            this.lblMainAuxDiffVoltUnit.TabIndex = 27;
            this.lblMainAuxDiffVoltUnit.Text = "mV";
            // 
            // txtMainAuxDiffVolt
            // 
            this.txtMainAuxDiffVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMainAuxDiffVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMainAuxDiffVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMainAuxDiffVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMainAuxDiffVolt.Location = new System.Drawing.Point(465, 9);
            this.txtMainAuxDiffVolt.MaxLength = 7;
            this.txtMainAuxDiffVolt.Name = "txtMainAuxDiffVolt";
            this.txtMainAuxDiffVolt.Size = new System.Drawing.Size(70, 23);
            this.txtMainAuxDiffVolt.TabIndex = 26;
            this.txtMainAuxDiffVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMainAuxDiffVolt.TextEncode")));
            this.txtMainAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblMainAuxDiffVolt
            // 
            this.lblMainAuxDiffVolt.AutoSize = true;
            this.lblMainAuxDiffVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMainAuxDiffVolt.Location = new System.Drawing.Point(332, 12);
            this.lblMainAuxDiffVolt.Name = "lblMainAuxDiffVolt";
            this.lblMainAuxDiffVolt.Size = new System.Drawing.Size(44, 18);
            this.lblMainAuxDiffVolt.TabIndex = 28;
            this.lblMainAuxDiffVolt.Text = "主辅差";
            // 
            // lblCycleIRUnit
            // 
            this.lblCycleIRUnit.AutoSize = true;
            this.lblCycleIRUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCycleIRUnit.Location = new System.Drawing.Point(245, 36);
            this.lblCycleIRUnit.Name = "lblCycleIRUnit";
            this.lblCycleIRUnit.Size = new System.Drawing.Size(25, 16);
            this.lblCycleIRUnit.TabIndex = 17;
            this.lblCycleIRUnit.Text = "mΩ";
            // 
            // txtCycleIR
            // 
            this.txtCycleIR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleIR.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleIR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleIR.Location = new System.Drawing.Point(167, 32);
            this.txtCycleIR.MaxLength = 7;
            this.txtCycleIR.Name = "txtCycleIR";
            this.txtCycleIR.Size = new System.Drawing.Size(70, 23);
            this.txtCycleIR.TabIndex = 1;
            this.txtCycleIR.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleIR.TextEncode")));
            this.txtCycleIR.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblCycleIRValue
            // 
            this.lblCycleIRValue.AutoSize = true;
            this.lblCycleIRValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCycleIRValue.Location = new System.Drawing.Point(18, 35);
            this.lblCycleIRValue.Name = "lblCycleIRValue";
            this.lblCycleIRValue.Size = new System.Drawing.Size(44, 18);
            this.lblCycleIRValue.TabIndex = 25;
            this.lblCycleIRValue.Text = "阻抗值";
            // 
            // panelDelay
            // 
            this.panelDelay.BackColor = System.Drawing.Color.Transparent;
            this.panelDelay.Controls.Add(this.lblDelayProtection);
            this.panelDelay.Controls.Add(this.grpDelayProtection);
            this.panelDelay.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDelay.Location = new System.Drawing.Point(0, 622);
            this.panelDelay.Name = "panelDelay";
            this.panelDelay.Size = new System.Drawing.Size(667, 81);
            this.panelDelay.TabIndex = 36;
            // 
            // lblDelayProtection
            // 
            this.lblDelayProtection.AutoSize = true;
            this.lblDelayProtection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDelayProtection.Location = new System.Drawing.Point(23, 2);
            this.lblDelayProtection.Name = "lblDelayProtection";
            this.lblDelayProtection.Size = new System.Drawing.Size(56, 18);
            this.lblDelayProtection.TabIndex = 54;
            this.lblDelayProtection.Text = "延时保护";
            // 
            // grpDelayProtection
            // 
            this.grpDelayProtection.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDelayProtection.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDelayProtection.Controls.Add(this.lbldelayMainAuxL);
            this.grpDelayProtection.Controls.Add(this.txtdelayMainAux);
            this.grpDelayProtection.Controls.Add(this.lbldelayMainAux);
            this.grpDelayProtection.Controls.Add(this.checkBoxFirstStepEnable);
            this.grpDelayProtection.Controls.Add(this.lbldelayStepL);
            this.grpDelayProtection.Controls.Add(this.txtdelayStep);
            this.grpDelayProtection.Controls.Add(this.lbldelayStep);
            this.grpDelayProtection.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpDelayProtection.DrawTitleBox = false;
            this.grpDelayProtection.Location = new System.Drawing.Point(9, 9);
            this.grpDelayProtection.Name = "grpDelayProtection";
            this.grpDelayProtection.Size = new System.Drawing.Size(649, 64);
            this.grpDelayProtection.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDelayProtection.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDelayProtection.Style.BackColorGradientAngle = 90;
            this.grpDelayProtection.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderBottomWidth = 1;
            this.grpDelayProtection.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDelayProtection.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderLeftWidth = 1;
            this.grpDelayProtection.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderRightWidth = 1;
            this.grpDelayProtection.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderTopWidth = 1;
            this.grpDelayProtection.Style.CornerDiameter = 4;
            this.grpDelayProtection.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDelayProtection.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDelayProtection.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpDelayProtection.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDelayProtection.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDelayProtection.TabIndex = 53;
            // 
            // lbldelayMainAuxL
            // 
            this.lbldelayMainAuxL.AutoSize = true;
            this.lbldelayMainAuxL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayMainAuxL.Location = new System.Drawing.Point(546, 30);
            this.lbldelayMainAuxL.Name = "lbldelayMainAuxL";
            this.lbldelayMainAuxL.Size = new System.Drawing.Size(19, 16);
            this.lbldelayMainAuxL.TabIndex = 27;
            this.lbldelayMainAuxL.Text = "ms";
            // 
            // txtdelayMainAux
            // 
            this.txtdelayMainAux.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtdelayMainAux.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdelayMainAux.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtdelayMainAux.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtdelayMainAux.Location = new System.Drawing.Point(465, 28);
            this.txtdelayMainAux.MaxLength = 7;
            this.txtdelayMainAux.Name = "txtdelayMainAux";
            this.txtdelayMainAux.Size = new System.Drawing.Size(70, 23);
            this.txtdelayMainAux.TabIndex = 26;
            this.txtdelayMainAux.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtdelayMainAux.TextEncode")));
            this.txtdelayMainAux.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lbldelayMainAux
            // 
            this.lbldelayMainAux.AutoSize = true;
            this.lbldelayMainAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayMainAux.Location = new System.Drawing.Point(332, 30);
            this.lbldelayMainAux.Name = "lbldelayMainAux";
            this.lbldelayMainAux.Size = new System.Drawing.Size(56, 18);
            this.lbldelayMainAux.TabIndex = 28;
            this.lbldelayMainAux.Text = "主辅延时";
            // 
            // checkBoxFirstStepEnable
            // 
            this.checkBoxFirstStepEnable.AutoSize = true;
            this.checkBoxFirstStepEnable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxFirstStepEnable.Location = new System.Drawing.Point(18, 9);
            this.checkBoxFirstStepEnable.Name = "checkBoxFirstStepEnable";
            this.checkBoxFirstStepEnable.Size = new System.Drawing.Size(138, 18);
            this.checkBoxFirstStepEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxFirstStepEnable.TabIndex = 18;
            this.checkBoxFirstStepEnable.Text = "首工步时该参数有效";
            // 
            // lbldelayStepL
            // 
            this.lbldelayStepL.AutoSize = true;
            this.lbldelayStepL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayStepL.Location = new System.Drawing.Point(245, 33);
            this.lbldelayStepL.Name = "lbldelayStepL";
            this.lbldelayStepL.Size = new System.Drawing.Size(19, 16);
            this.lbldelayStepL.TabIndex = 17;
            this.lbldelayStepL.Text = "ms";
            // 
            // txtdelayStep
            // 
            this.txtdelayStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtdelayStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdelayStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtdelayStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtdelayStep.Location = new System.Drawing.Point(167, 30);
            this.txtdelayStep.MaxLength = 7;
            this.txtdelayStep.Name = "txtdelayStep";
            this.txtdelayStep.Size = new System.Drawing.Size(70, 23);
            this.txtdelayStep.TabIndex = 1;
            this.txtdelayStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtdelayStep.TextEncode")));
            this.txtdelayStep.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lbldelayStep
            // 
            this.lbldelayStep.AutoSize = true;
            this.lbldelayStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayStep.Location = new System.Drawing.Point(18, 33);
            this.lbldelayStep.Name = "lbldelayStep";
            this.lbldelayStep.Size = new System.Drawing.Size(56, 18);
            this.lbldelayStep.TabIndex = 25;
            this.lbldelayStep.Text = "工步延时";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblCCChgVoltPrt);
            this.panel2.Controls.Add(this.lblCCChgVoltPrtFloor);
            this.panel2.Controls.Add(this.groupCCChgVoltPrt);
            this.panel2.Controls.Add(this.groupCCChgVoltPrtFloor);
            this.panel2.Controls.Add(this.lblCurrSave);
            this.panel2.Controls.Add(this.groupPanelCurrSafe);
            this.panel2.Controls.Add(this.lblTempWorkRise);
            this.panel2.Controls.Add(this.groupTempWorkRise);
            this.panel2.Controls.Add(this.lblPressWorkRise);
            this.panel2.Controls.Add(this.groupPressWorkRise);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 483);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(667, 139);
            this.panel2.TabIndex = 33;
            // 
            // lblCCChgVoltPrt
            // 
            this.lblCCChgVoltPrt.AutoSize = true;
            this.lblCCChgVoltPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltPrt.Location = new System.Drawing.Point(21, -1);
            this.lblCCChgVoltPrt.Name = "lblCCChgVoltPrt";
            this.lblCCChgVoltPrt.Size = new System.Drawing.Size(81, 18);
            this.lblCCChgVoltPrt.TabIndex = 25;
            this.lblCCChgVoltPrt.Text = "电压突降(V4)";
            // 
            // lblCCChgVoltPrtFloor
            // 
            this.lblCCChgVoltPrtFloor.AutoSize = true;
            this.lblCCChgVoltPrtFloor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltPrtFloor.Location = new System.Drawing.Point(327, 0);
            this.lblCCChgVoltPrtFloor.Name = "lblCCChgVoltPrtFloor";
            this.lblCCChgVoltPrtFloor.Size = new System.Drawing.Size(118, 18);
            this.lblCCChgVoltPrtFloor.TabIndex = 24;
            this.lblCCChgVoltPrtFloor.Text = "电压突降(整层通道)";
            // 
            // groupCCChgVoltPrt
            // 
            this.groupCCChgVoltPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCChgVoltPrt.Controls.Add(this.lblCCChgVoltPrtAbs);
            this.groupCCChgVoltPrt.Controls.Add(this.lblCCChgUnitVolt);
            this.groupCCChgVoltPrt.Controls.Add(this.txtCCChgVoltPrt);
            this.groupCCChgVoltPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCChgVoltPrt.DrawTitleBox = false;
            this.groupCCChgVoltPrt.Location = new System.Drawing.Point(9, 8);
            this.groupCCChgVoltPrt.Name = "groupCCChgVoltPrt";
            this.groupCCChgVoltPrt.Size = new System.Drawing.Size(303, 37);
            this.groupCCChgVoltPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltPrt.Style.BackColorGradientAngle = 90;
            this.groupCCChgVoltPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltPrt.Style.BorderBottomWidth = 1;
            this.groupCCChgVoltPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCCChgVoltPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltPrt.Style.BorderLeftWidth = 1;
            this.groupCCChgVoltPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltPrt.Style.BorderRightWidth = 1;
            this.groupCCChgVoltPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltPrt.Style.BorderTopWidth = 1;
            this.groupCCChgVoltPrt.Style.CornerDiameter = 4;
            this.groupCCChgVoltPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCCChgVoltPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCCChgVoltPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupCCChgVoltPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVoltPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVoltPrt.TabIndex = 4;
            // 
            // lblCCChgVoltPrtAbs
            // 
            this.lblCCChgVoltPrtAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltPrtAbs.Location = new System.Drawing.Point(10, 8);
            this.lblCCChgVoltPrtAbs.Name = "lblCCChgVoltPrtAbs";
            this.lblCCChgVoltPrtAbs.Size = new System.Drawing.Size(163, 18);
            this.lblCCChgVoltPrtAbs.TabIndex = 23;
            this.lblCCChgVoltPrtAbs.Text = "绝对值 >= ";
            this.lblCCChgVoltPrtAbs.WordWrap = true;
            // 
            // lblCCChgUnitVolt
            // 
            this.lblCCChgUnitVolt.AutoSize = true;
            this.lblCCChgUnitVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitVolt.Location = new System.Drawing.Point(259, 10);
            this.lblCCChgUnitVolt.Name = "lblCCChgUnitVolt";
            this.lblCCChgUnitVolt.Size = new System.Drawing.Size(19, 16);
            this.lblCCChgUnitVolt.TabIndex = 17;
            this.lblCCChgUnitVolt.Text = "mV";
            // 
            // txtCCChgVoltPrt
            // 
            this.txtCCChgVoltPrt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltPrt.Location = new System.Drawing.Point(179, 6);
            this.txtCCChgVoltPrt.MaxLength = 7;
            this.txtCCChgVoltPrt.Name = "txtCCChgVoltPrt";
            this.txtCCChgVoltPrt.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltPrt.TabIndex = 10;
            this.txtCCChgVoltPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltPrt.TextEncode")));
            this.txtCCChgVoltPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // groupCCChgVoltPrtFloor
            // 
            this.groupCCChgVoltPrtFloor.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltPrtFloor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCChgVoltPrtFloor.Controls.Add(this.lblCCChgVoltAbsFloor);
            this.groupCCChgVoltPrtFloor.Controls.Add(this.checkBoxCCChgOpenBed);
            this.groupCCChgVoltPrtFloor.Controls.Add(this.lblCCChgUnitVoltFLoor);
            this.groupCCChgVoltPrtFloor.Controls.Add(this.txtCCChgVoltPrtFloor);
            this.groupCCChgVoltPrtFloor.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCChgVoltPrtFloor.DrawTitleBox = false;
            this.groupCCChgVoltPrtFloor.Location = new System.Drawing.Point(316, 8);
            this.groupCCChgVoltPrtFloor.Name = "groupCCChgVoltPrtFloor";
            this.groupCCChgVoltPrtFloor.Size = new System.Drawing.Size(342, 37);
            this.groupCCChgVoltPrtFloor.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltPrtFloor.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltPrtFloor.Style.BackColorGradientAngle = 90;
            this.groupCCChgVoltPrtFloor.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltPrtFloor.Style.BorderBottomWidth = 1;
            this.groupCCChgVoltPrtFloor.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCCChgVoltPrtFloor.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltPrtFloor.Style.BorderLeftWidth = 1;
            this.groupCCChgVoltPrtFloor.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltPrtFloor.Style.BorderRightWidth = 1;
            this.groupCCChgVoltPrtFloor.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltPrtFloor.Style.BorderTopWidth = 1;
            this.groupCCChgVoltPrtFloor.Style.CornerDiameter = 4;
            this.groupCCChgVoltPrtFloor.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCCChgVoltPrtFloor.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCCChgVoltPrtFloor.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupCCChgVoltPrtFloor.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVoltPrtFloor.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVoltPrtFloor.TabIndex = 5;
            // 
            // lblCCChgVoltAbsFloor
            // 
            this.lblCCChgVoltAbsFloor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltAbsFloor.Location = new System.Drawing.Point(4, 10);
            this.lblCCChgVoltAbsFloor.Name = "lblCCChgVoltAbsFloor";
            this.lblCCChgVoltAbsFloor.Size = new System.Drawing.Size(132, 18);
            this.lblCCChgVoltAbsFloor.TabIndex = 24;
            this.lblCCChgVoltAbsFloor.Text = "绝对值 >= ";
            this.lblCCChgVoltAbsFloor.WordWrap = true;
            // 
            // checkBoxCCChgOpenBed
            // 
            this.checkBoxCCChgOpenBed.AutoSize = true;
            this.checkBoxCCChgOpenBed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCCChgOpenBed.Location = new System.Drawing.Point(240, 10);
            this.checkBoxCCChgOpenBed.Name = "checkBoxCCChgOpenBed";
            this.checkBoxCCChgOpenBed.Size = new System.Drawing.Size(76, 18);
            this.checkBoxCCChgOpenBed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCCChgOpenBed.TabIndex = 21;
            this.checkBoxCCChgOpenBed.Text = "压床打开";
            // 
            // lblCCChgUnitVoltFLoor
            // 
            this.lblCCChgUnitVoltFLoor.AutoSize = true;
            this.lblCCChgUnitVoltFLoor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitVoltFLoor.Location = new System.Drawing.Point(220, 12);
            this.lblCCChgUnitVoltFLoor.Name = "lblCCChgUnitVoltFLoor";
            this.lblCCChgUnitVoltFLoor.Size = new System.Drawing.Size(19, 16);
            this.lblCCChgUnitVoltFLoor.TabIndex = 20;
            this.lblCCChgUnitVoltFLoor.Text = "mV";
            // 
            // txtCCChgVoltPrtFloor
            // 
            this.txtCCChgVoltPrtFloor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltPrtFloor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltPrtFloor.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltPrtFloor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltPrtFloor.Location = new System.Drawing.Point(142, 6);
            this.txtCCChgVoltPrtFloor.MaxLength = 7;
            this.txtCCChgVoltPrtFloor.Name = "txtCCChgVoltPrtFloor";
            this.txtCCChgVoltPrtFloor.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltPrtFloor.TabIndex = 11;
            this.txtCCChgVoltPrtFloor.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltPrtFloor.TextEncode")));
            this.txtCCChgVoltPrtFloor.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblCurrSave
            // 
            this.lblCurrSave.AutoSize = true;
            this.lblCurrSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrSave.Location = new System.Drawing.Point(21, 93);
            this.lblCurrSave.Name = "lblCurrSave";
            this.lblCurrSave.Size = new System.Drawing.Size(278, 18);
            this.lblCurrSave.TabIndex = 31;
            this.lblCurrSave.Text = "异常电流保护(所有通道进入保护状态并执行断电)";
            // 
            // groupPanelCurrSafe
            // 
            this.groupPanelCurrSafe.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCurrSafe.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCurrSafe.Controls.Add(this.checkBoxCurrSave);
            this.groupPanelCurrSafe.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCurrSafe.DrawTitleBox = false;
            this.groupPanelCurrSafe.Location = new System.Drawing.Point(9, 98);
            this.groupPanelCurrSafe.Name = "groupPanelCurrSafe";
            this.groupPanelCurrSafe.Size = new System.Drawing.Size(649, 37);
            this.groupPanelCurrSafe.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelCurrSafe.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelCurrSafe.Style.BackColorGradientAngle = 90;
            this.groupPanelCurrSafe.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurrSafe.Style.BorderBottomWidth = 1;
            this.groupPanelCurrSafe.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCurrSafe.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurrSafe.Style.BorderLeftWidth = 1;
            this.groupPanelCurrSafe.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurrSafe.Style.BorderRightWidth = 1;
            this.groupPanelCurrSafe.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurrSafe.Style.BorderTopWidth = 1;
            this.groupPanelCurrSafe.Style.CornerDiameter = 4;
            this.groupPanelCurrSafe.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCurrSafe.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCurrSafe.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelCurrSafe.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCurrSafe.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCurrSafe.TabIndex = 30;
            // 
            // checkBoxCurrSave
            // 
            this.checkBoxCurrSave.AutoSize = true;
            this.checkBoxCurrSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCurrSave.Location = new System.Drawing.Point(11, 10);
            this.checkBoxCurrSave.Name = "checkBoxCurrSave";
            this.checkBoxCurrSave.Size = new System.Drawing.Size(101, 18);
            this.checkBoxCurrSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCurrSave.TabIndex = 21;
            this.checkBoxCurrSave.Text = "电流为负数时";
            // 
            // lblTempWorkRise
            // 
            this.lblTempWorkRise.AutoSize = true;
            this.lblTempWorkRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempWorkRise.Location = new System.Drawing.Point(21, 46);
            this.lblTempWorkRise.Name = "lblTempWorkRise";
            this.lblTempWorkRise.Size = new System.Drawing.Size(105, 18);
            this.lblTempWorkRise.TabIndex = 29;
            this.lblTempWorkRise.Text = "温度忙时突升(T4)";
            // 
            // groupTempWorkRise
            // 
            this.groupTempWorkRise.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupTempWorkRise.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupTempWorkRise.Controls.Add(this.lblTempRise);
            this.groupTempWorkRise.Controls.Add(this.lblTempRiseUnit);
            this.groupTempWorkRise.Controls.Add(this.txtTempRise);
            this.groupTempWorkRise.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupTempWorkRise.DrawTitleBox = false;
            this.groupTempWorkRise.Location = new System.Drawing.Point(9, 54);
            this.groupTempWorkRise.Name = "groupTempWorkRise";
            this.groupTempWorkRise.Size = new System.Drawing.Size(303, 37);
            this.groupTempWorkRise.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupTempWorkRise.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupTempWorkRise.Style.BackColorGradientAngle = 90;
            this.groupTempWorkRise.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderBottomWidth = 1;
            this.groupTempWorkRise.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupTempWorkRise.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderLeftWidth = 1;
            this.groupTempWorkRise.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderRightWidth = 1;
            this.groupTempWorkRise.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderTopWidth = 1;
            this.groupTempWorkRise.Style.CornerDiameter = 4;
            this.groupTempWorkRise.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupTempWorkRise.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupTempWorkRise.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupTempWorkRise.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupTempWorkRise.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupTempWorkRise.TabIndex = 26;
            // 
            // lblTempRise
            // 
            this.lblTempRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRise.Location = new System.Drawing.Point(10, 9);
            this.lblTempRise.Name = "lblTempRise";
            this.lblTempRise.Size = new System.Drawing.Size(163, 16);
            this.lblTempRise.TabIndex = 23;
            this.lblTempRise.Text = "温度突升 >= ";
            this.lblTempRise.WordWrap = true;
            // 
            // lblTempRiseUnit
            // 
            this.lblTempRiseUnit.AutoSize = true;
            this.lblTempRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRiseUnit.Location = new System.Drawing.Point(259, 10);
            this.lblTempRiseUnit.Name = "lblTempRiseUnit";
            this.lblTempRiseUnit.Size = new System.Drawing.Size(19, 16);
            this.lblTempRiseUnit.TabIndex = 17;
            this.lblTempRiseUnit.Text = "℃";
            // 
            // txtTempRise
            // 
            this.txtTempRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempRise.Location = new System.Drawing.Point(179, 7);
            this.txtTempRise.MaxLength = 7;
            this.txtTempRise.Name = "txtTempRise";
            this.txtTempRise.Size = new System.Drawing.Size(70, 23);
            this.txtTempRise.TabIndex = 10;
            this.txtTempRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempRise.TextEncode")));
            this.txtTempRise.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblPressWorkRise
            // 
            this.lblPressWorkRise.AutoSize = true;
            this.lblPressWorkRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressWorkRise.Location = new System.Drawing.Point(327, 47);
            this.lblPressWorkRise.Name = "lblPressWorkRise";
            this.lblPressWorkRise.Size = new System.Drawing.Size(105, 18);
            this.lblPressWorkRise.TabIndex = 28;
            this.lblPressWorkRise.Text = "气压忙时突升(P2)";
            // 
            // groupPressWorkRise
            // 
            this.groupPressWorkRise.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPressWorkRise.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPressWorkRise.Controls.Add(this.lblPressRise);
            this.groupPressWorkRise.Controls.Add(this.lblPressRiseUnit);
            this.groupPressWorkRise.Controls.Add(this.txtPressRise);
            this.groupPressWorkRise.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPressWorkRise.DrawTitleBox = false;
            this.groupPressWorkRise.Location = new System.Drawing.Point(316, 54);
            this.groupPressWorkRise.Name = "groupPressWorkRise";
            this.groupPressWorkRise.Size = new System.Drawing.Size(342, 37);
            this.groupPressWorkRise.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPressWorkRise.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPressWorkRise.Style.BackColorGradientAngle = 90;
            this.groupPressWorkRise.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderBottomWidth = 1;
            this.groupPressWorkRise.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPressWorkRise.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderLeftWidth = 1;
            this.groupPressWorkRise.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderRightWidth = 1;
            this.groupPressWorkRise.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderTopWidth = 1;
            this.groupPressWorkRise.Style.CornerDiameter = 4;
            this.groupPressWorkRise.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPressWorkRise.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPressWorkRise.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPressWorkRise.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPressWorkRise.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPressWorkRise.TabIndex = 27;
            // 
            // lblPressRise
            // 
            this.lblPressRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressRise.Location = new System.Drawing.Point(4, 9);
            this.lblPressRise.Name = "lblPressRise";
            this.lblPressRise.Size = new System.Drawing.Size(129, 18);
            this.lblPressRise.TabIndex = 24;
            this.lblPressRise.Text = "真空值突升 >= ";
            this.lblPressRise.WordWrap = true;
            // 
            // lblPressRiseUnit
            // 
            this.lblPressRiseUnit.AutoSize = true;
            this.lblPressRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressRiseUnit.Location = new System.Drawing.Point(220, 10);
            this.lblPressRiseUnit.Name = "lblPressRiseUnit";
            this.lblPressRiseUnit.Size = new System.Drawing.Size(25, 16);
            this.lblPressRiseUnit.TabIndex = 20;
            this.lblPressRiseUnit.Text = "kpa";
            // 
            // txtPressRise
            // 
            this.txtPressRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressRise.Location = new System.Drawing.Point(142, 7);
            this.txtPressRise.MaxLength = 7;
            this.txtPressRise.Name = "txtPressRise";
            this.txtPressRise.Size = new System.Drawing.Size(70, 23);
            this.txtPressRise.TabIndex = 11;
            this.txtPressRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressRise.TextEncode")));
            this.txtPressRise.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // panelAdjacent
            // 
            this.panelAdjacent.Controls.Add(this.lblAdjacentVoltDrop);
            this.panelAdjacent.Controls.Add(this.groupPanel1);
            this.panelAdjacent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAdjacent.Location = new System.Drawing.Point(0, 354);
            this.panelAdjacent.Name = "panelAdjacent";
            this.panelAdjacent.Size = new System.Drawing.Size(667, 129);
            this.panelAdjacent.TabIndex = 34;
            // 
            // lblAdjacentVoltDrop
            // 
            this.lblAdjacentVoltDrop.AutoSize = true;
            this.lblAdjacentVoltDrop.BackColor = System.Drawing.SystemColors.Control;
            this.lblAdjacentVoltDrop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAdjacentVoltDrop.Location = new System.Drawing.Point(21, 0);
            this.lblAdjacentVoltDrop.Name = "lblAdjacentVoltDrop";
            this.lblAdjacentVoltDrop.Size = new System.Drawing.Size(118, 18);
            this.lblAdjacentVoltDrop.TabIndex = 26;
            this.lblAdjacentVoltDrop.Text = "相邻电压下降异常点";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.dataGridViewAdjacentVoltDrop);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(9, 6);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(649, 117);
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 25;
            // 
            // dataGridViewAdjacentVoltDrop
            // 
            this.dataGridViewAdjacentVoltDrop.AllowUserToAddRows = false;
            this.dataGridViewAdjacentVoltDrop.AllowUserToResizeRows = false;
            this.dataGridViewAdjacentVoltDrop.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewAdjacentVoltDrop.bIntervalColor = false;
            this.dataGridViewAdjacentVoltDrop.bNeedDisableGray = false;
            this.dataGridViewAdjacentVoltDrop.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdjacentVoltDrop.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdjacentVoltDrop.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAdjacentVoltDrop.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAdjacentVoltDrop.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAdjIndex,
            this.colAdjCapL,
            this.colAdjCapH,
            this.colAdjTime,
            this.colAdjAbs,
            this.colAdjErrCount,
            this.dataGridViewTextBoxColumn7});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAdjacentVoltDrop.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAdjacentVoltDrop.EnableHeadersVisualStyles = false;
            this.dataGridViewAdjacentVoltDrop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewAdjacentVoltDrop.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewAdjacentVoltDrop.Location = new System.Drawing.Point(7, 11);
            this.dataGridViewAdjacentVoltDrop.Name = "dataGridViewAdjacentVoltDrop";
            this.dataGridViewAdjacentVoltDrop.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdjacentVoltDrop.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewAdjacentVoltDrop.RowHeadersVisible = false;
            this.dataGridViewAdjacentVoltDrop.RowTemplate.Height = 23;
            this.dataGridViewAdjacentVoltDrop.Size = new System.Drawing.Size(635, 93);
            this.dataGridViewAdjacentVoltDrop.TabIndex = 1;
            // 
            // colAdjIndex
            // 
            this.colAdjIndex.HeaderText = "段号";
            this.colAdjIndex.Name = "colAdjIndex";
            this.colAdjIndex.ReadOnly = true;
            this.colAdjIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAdjIndex.Width = 85;
            // 
            // colAdjCapL
            // 
            this.colAdjCapL.HeaderText = "容量下限(mAh)";
            this.colAdjCapL.Max = 9999999D;
            this.colAdjCapL.Name = "colAdjCapL";
            this.colAdjCapL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAdjCapL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAdjCapL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colAdjCapL.Width = 95;
            // 
            // colAdjCapH
            // 
            this.colAdjCapH.HeaderText = "容量上限(mAh)";
            this.colAdjCapH.Max = 9999999D;
            this.colAdjCapH.Name = "colAdjCapH";
            this.colAdjCapH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAdjCapH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAdjCapH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colAdjCapH.Width = 95;
            // 
            // colAdjTime
            // 
            this.colAdjTime.HeaderText = "时间间隔(ms)";
            this.colAdjTime.Max = 9999999D;
            this.colAdjTime.Name = "colAdjTime";
            this.colAdjTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAdjTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAdjTime.TextInputType = CommonCtrl.LimitTextBox.InputType.UInteger;
            this.colAdjTime.Width = 120;
            // 
            // colAdjAbs
            // 
            this.colAdjAbs.HeaderText = "绝对值(mV)";
            this.colAdjAbs.Max = 9999999D;
            this.colAdjAbs.Name = "colAdjAbs";
            this.colAdjAbs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAdjAbs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAdjAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // colAdjErrCount
            // 
            this.colAdjErrCount.HeaderText = "异常点个数";
            this.colAdjErrCount.Max = 10D;
            this.colAdjErrCount.Name = "colAdjErrCount";
            this.colAdjErrCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAdjErrCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAdjErrCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Byte;
            this.colAdjErrCount.Width = 120;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn7.HeaderText = "";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCCChgVolt);
            this.panel1.Controls.Add(this.lblCCChgCurr);
            this.panel1.Controls.Add(this.lblCCChgVoltRise);
            this.panel1.Controls.Add(this.lblCCChgVoltWave);
            this.panel1.Controls.Add(this.groupCCChgVolt);
            this.panel1.Controls.Add(this.groupCCChgCurr);
            this.panel1.Controls.Add(this.groupCCChgVoltRise);
            this.panel1.Controls.Add(this.groupCCChgVoltWave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(667, 354);
            this.panel1.TabIndex = 32;
            // 
            // lblCCChgVolt
            // 
            this.lblCCChgVolt.BackColor = System.Drawing.SystemColors.Control;
            this.lblCCChgVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVolt.Location = new System.Drawing.Point(21, 0);
            this.lblCCChgVolt.Name = "lblCCChgVolt";
            this.lblCCChgVolt.Size = new System.Drawing.Size(291, 18);
            this.lblCCChgVolt.TabIndex = 21;
            this.lblCCChgVolt.Text = "规定的时间内充到(超出)设定电压";
            // 
            // lblCCChgCurr
            // 
            this.lblCCChgCurr.AutoSize = true;
            this.lblCCChgCurr.BackColor = System.Drawing.SystemColors.Control;
            this.lblCCChgCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgCurr.Location = new System.Drawing.Point(335, 1);
            this.lblCCChgCurr.Name = "lblCCChgCurr";
            this.lblCCChgCurr.Size = new System.Drawing.Size(81, 18);
            this.lblCCChgCurr.TabIndex = 22;
            this.lblCCChgCurr.Text = "电流超差保护";
            // 
            // lblCCChgVoltRise
            // 
            this.lblCCChgVoltRise.AutoSize = true;
            this.lblCCChgVoltRise.BackColor = System.Drawing.SystemColors.Control;
            this.lblCCChgVoltRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltRise.Location = new System.Drawing.Point(21, 100);
            this.lblCCChgVoltRise.Name = "lblCCChgVoltRise";
            this.lblCCChgVoltRise.Size = new System.Drawing.Size(105, 18);
            this.lblCCChgVoltRise.TabIndex = 23;
            this.lblCCChgVoltRise.Text = "充电电压上升速率";
            // 
            // lblCCChgVoltWave
            // 
            this.lblCCChgVoltWave.AutoSize = true;
            this.lblCCChgVoltWave.BackColor = System.Drawing.SystemColors.Control;
            this.lblCCChgVoltWave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltWave.Location = new System.Drawing.Point(21, 222);
            this.lblCCChgVoltWave.Name = "lblCCChgVoltWave";
            this.lblCCChgVoltWave.Size = new System.Drawing.Size(118, 18);
            this.lblCCChgVoltWave.TabIndex = 24;
            this.lblCCChgVoltWave.Text = "电压下降异常点(V3)";
            // 
            // groupCCChgVolt
            // 
            this.groupCCChgVolt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVolt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCChgVolt.Controls.Add(this.lblCCChgVoltL);
            this.groupCCChgVolt.Controls.Add(this.lblCCChgVoltH);
            this.groupCCChgVolt.Controls.Add(this.lblCCChgTime);
            this.groupCCChgVolt.Controls.Add(this.lblCCChgUnitVoltL);
            this.groupCCChgVolt.Controls.Add(this.txtCCChgVoltL);
            this.groupCCChgVolt.Controls.Add(this.lblCCChgUnitVoltH);
            this.groupCCChgVolt.Controls.Add(this.txtCCChgVoltH);
            this.groupCCChgVolt.Controls.Add(this.txtCCChgSec);
            this.groupCCChgVolt.Controls.Add(this.txtCCChgMin);
            this.groupCCChgVolt.Controls.Add(this.lblCCChgSec);
            this.groupCCChgVolt.Controls.Add(this.lblCCChgMin);
            this.groupCCChgVolt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCChgVolt.DrawTitleBox = false;
            this.groupCCChgVolt.Location = new System.Drawing.Point(9, 7);
            this.groupCCChgVolt.Name = "groupCCChgVolt";
            this.groupCCChgVolt.Size = new System.Drawing.Size(309, 92);
            this.groupCCChgVolt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVolt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCCChgVolt.Style.BackColorGradientAngle = 90;
            this.groupCCChgVolt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVolt.Style.BorderBottomWidth = 1;
            this.groupCCChgVolt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCCChgVolt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVolt.Style.BorderLeftWidth = 1;
            this.groupCCChgVolt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVolt.Style.BorderRightWidth = 1;
            this.groupCCChgVolt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVolt.Style.BorderTopWidth = 1;
            this.groupCCChgVolt.Style.CornerDiameter = 4;
            this.groupCCChgVolt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCCChgVolt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCCChgVolt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupCCChgVolt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVolt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVolt.TabIndex = 0;
            // 
            // lblCCChgVoltL
            // 
            this.lblCCChgVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltL.Location = new System.Drawing.Point(8, 61);
            this.lblCCChgVoltL.Name = "lblCCChgVoltL";
            this.lblCCChgVoltL.Size = new System.Drawing.Size(146, 21);
            this.lblCCChgVoltL.TabIndex = 19;
            this.lblCCChgVoltL.Text = "电压下限 <=";
            this.lblCCChgVoltL.WordWrap = true;
            // 
            // lblCCChgVoltH
            // 
            this.lblCCChgVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltH.Location = new System.Drawing.Point(8, 34);
            this.lblCCChgVoltH.Name = "lblCCChgVoltH";
            this.lblCCChgVoltH.Size = new System.Drawing.Size(146, 22);
            this.lblCCChgVoltH.TabIndex = 18;
            this.lblCCChgVoltH.Text = "电压上限 >= ";
            this.lblCCChgVoltH.WordWrap = true;
            // 
            // lblCCChgTime
            // 
            this.lblCCChgTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgTime.Location = new System.Drawing.Point(8, 8);
            this.lblCCChgTime.Name = "lblCCChgTime";
            this.lblCCChgTime.Size = new System.Drawing.Size(146, 20);
            this.lblCCChgTime.TabIndex = 17;
            this.lblCCChgTime.Text = "充电时间";
            this.lblCCChgTime.WordWrap = true;
            // 
            // lblCCChgUnitVoltL
            // 
            this.lblCCChgUnitVoltL.AutoSize = true;
            this.lblCCChgUnitVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitVoltL.Location = new System.Drawing.Point(240, 63);
            this.lblCCChgUnitVoltL.Name = "lblCCChgUnitVoltL";
            this.lblCCChgUnitVoltL.Size = new System.Drawing.Size(19, 16);
            this.lblCCChgUnitVoltL.TabIndex = 16;
            this.lblCCChgUnitVoltL.Text = "mV";
            // 
            // txtCCChgVoltL
            // 
            this.txtCCChgVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltL.Location = new System.Drawing.Point(160, 60);
            this.txtCCChgVoltL.MaxLength = 7;
            this.txtCCChgVoltL.Name = "txtCCChgVoltL";
            this.txtCCChgVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltL.TabIndex = 6;
            this.txtCCChgVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltL.TextEncode")));
            this.txtCCChgVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblCCChgUnitVoltH
            // 
            this.lblCCChgUnitVoltH.AutoSize = true;
            this.lblCCChgUnitVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitVoltH.Location = new System.Drawing.Point(240, 37);
            this.lblCCChgUnitVoltH.Name = "lblCCChgUnitVoltH";
            this.lblCCChgUnitVoltH.Size = new System.Drawing.Size(19, 16);
            this.lblCCChgUnitVoltH.TabIndex = 14;
            this.lblCCChgUnitVoltH.Text = "mV";
            // 
            // txtCCChgVoltH
            // 
            this.txtCCChgVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltH.Location = new System.Drawing.Point(160, 34);
            this.txtCCChgVoltH.MaxLength = 7;
            this.txtCCChgVoltH.Name = "txtCCChgVoltH";
            this.txtCCChgVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltH.TabIndex = 5;
            this.txtCCChgVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltH.TextEncode")));
            this.txtCCChgVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // txtCCChgSec
            // 
            this.txtCCChgSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgSec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgSec.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgSec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgSec.Location = new System.Drawing.Point(223, 8);
            this.txtCCChgSec.Max = 59D;
            this.txtCCChgSec.MaxLength = 2;
            this.txtCCChgSec.Min = 0D;
            this.txtCCChgSec.Name = "txtCCChgSec";
            this.txtCCChgSec.Size = new System.Drawing.Size(35, 23);
            this.txtCCChgSec.TabIndex = 3;
            this.txtCCChgSec.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgSec.TextEncode")));
            this.txtCCChgSec.TextInputType = CommonCtrl.LimitTextBox.InputType.Byte;
            // 
            // txtCCChgMin
            // 
            this.txtCCChgMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgMin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgMin.Location = new System.Drawing.Point(160, 8);
            this.txtCCChgMin.Max = 9999D;
            this.txtCCChgMin.MaxLength = 4;
            this.txtCCChgMin.Min = 0D;
            this.txtCCChgMin.Name = "txtCCChgMin";
            this.txtCCChgMin.Size = new System.Drawing.Size(35, 23);
            this.txtCCChgMin.TabIndex = 2;
            this.txtCCChgMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgMin.TextEncode")));
            this.txtCCChgMin.TextInputType = CommonCtrl.LimitTextBox.InputType.Byte;
            // 
            // lblCCChgSec
            // 
            this.lblCCChgSec.AutoSize = true;
            this.lblCCChgSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgSec.Location = new System.Drawing.Point(260, 12);
            this.lblCCChgSec.Name = "lblCCChgSec";
            this.lblCCChgSec.Size = new System.Drawing.Size(13, 16);
            this.lblCCChgSec.TabIndex = 7;
            this.lblCCChgSec.Text = "s";
            // 
            // lblCCChgMin
            // 
            this.lblCCChgMin.AutoSize = true;
            this.lblCCChgMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgMin.Location = new System.Drawing.Point(198, 12);
            this.lblCCChgMin.Name = "lblCCChgMin";
            this.lblCCChgMin.Size = new System.Drawing.Size(25, 16);
            this.lblCCChgMin.TabIndex = 6;
            this.lblCCChgMin.Text = "min";
            // 
            // groupCCChgCurr
            // 
            this.groupCCChgCurr.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCChgCurr.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCChgCurr.Controls.Add(this.lblCCChgCurrPercent);
            this.groupCCChgCurr.Controls.Add(this.lblCCChgCurrAbs);
            this.groupCCChgCurr.Controls.Add(this.lblCCChgUnitCurrPercent);
            this.groupCCChgCurr.Controls.Add(this.txtCCChgCurrPercent);
            this.groupCCChgCurr.Controls.Add(this.lblCCChgUnitCurrAbs);
            this.groupCCChgCurr.Controls.Add(this.txtCCChgCurrAbs);
            this.groupCCChgCurr.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCChgCurr.DrawTitleBox = false;
            this.groupCCChgCurr.Location = new System.Drawing.Point(324, 7);
            this.groupCCChgCurr.Name = "groupCCChgCurr";
            this.groupCCChgCurr.Size = new System.Drawing.Size(334, 92);
            this.groupCCChgCurr.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCCChgCurr.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCCChgCurr.Style.BackColorGradientAngle = 90;
            this.groupCCChgCurr.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgCurr.Style.BorderBottomWidth = 1;
            this.groupCCChgCurr.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCCChgCurr.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgCurr.Style.BorderLeftWidth = 1;
            this.groupCCChgCurr.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgCurr.Style.BorderRightWidth = 1;
            this.groupCCChgCurr.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgCurr.Style.BorderTopWidth = 1;
            this.groupCCChgCurr.Style.CornerDiameter = 4;
            this.groupCCChgCurr.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCCChgCurr.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCCChgCurr.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupCCChgCurr.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgCurr.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgCurr.TabIndex = 1;
            // 
            // lblCCChgCurrPercent
            // 
            this.lblCCChgCurrPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgCurrPercent.Location = new System.Drawing.Point(7, 36);
            this.lblCCChgCurrPercent.Name = "lblCCChgCurrPercent";
            this.lblCCChgCurrPercent.Size = new System.Drawing.Size(153, 21);
            this.lblCCChgCurrPercent.TabIndex = 22;
            this.lblCCChgCurrPercent.Text = "百分比设置 >=";
            this.lblCCChgCurrPercent.WordWrap = true;
            // 
            // lblCCChgCurrAbs
            // 
            this.lblCCChgCurrAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgCurrAbs.Location = new System.Drawing.Point(7, 9);
            this.lblCCChgCurrAbs.Name = "lblCCChgCurrAbs";
            this.lblCCChgCurrAbs.Size = new System.Drawing.Size(153, 19);
            this.lblCCChgCurrAbs.TabIndex = 21;
            this.lblCCChgCurrAbs.Text = "绝对值设置 >= ";
            this.lblCCChgCurrAbs.WordWrap = true;
            // 
            // lblCCChgUnitCurrPercent
            // 
            this.lblCCChgUnitCurrPercent.AutoSize = true;
            this.lblCCChgUnitCurrPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitCurrPercent.Location = new System.Drawing.Point(248, 38);
            this.lblCCChgUnitCurrPercent.Name = "lblCCChgUnitCurrPercent";
            this.lblCCChgUnitCurrPercent.Size = new System.Drawing.Size(13, 16);
            this.lblCCChgUnitCurrPercent.TabIndex = 20;
            this.lblCCChgUnitCurrPercent.Text = "%";
            // 
            // txtCCChgCurrPercent
            // 
            this.txtCCChgCurrPercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgCurrPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgCurrPercent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgCurrPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgCurrPercent.Location = new System.Drawing.Point(166, 34);
            this.txtCCChgCurrPercent.Max = 100D;
            this.txtCCChgCurrPercent.Min = 0D;
            this.txtCCChgCurrPercent.Name = "txtCCChgCurrPercent";
            this.txtCCChgCurrPercent.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgCurrPercent.TabIndex = 8;
            this.txtCCChgCurrPercent.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgCurrPercent.TextEncode")));
            this.txtCCChgCurrPercent.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblCCChgUnitCurrAbs
            // 
            this.lblCCChgUnitCurrAbs.AutoSize = true;
            this.lblCCChgUnitCurrAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitCurrAbs.Location = new System.Drawing.Point(248, 13);
            this.lblCCChgUnitCurrAbs.Name = "lblCCChgUnitCurrAbs";
            this.lblCCChgUnitCurrAbs.Size = new System.Drawing.Size(19, 16);
            this.lblCCChgUnitCurrAbs.TabIndex = 17;
            this.lblCCChgUnitCurrAbs.Text = "mA";
            // 
            // txtCCChgCurrAbs
            // 
            this.txtCCChgCurrAbs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgCurrAbs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgCurrAbs.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgCurrAbs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgCurrAbs.Location = new System.Drawing.Point(166, 9);
            this.txtCCChgCurrAbs.MaxLength = 7;
            this.txtCCChgCurrAbs.Min = 0D;
            this.txtCCChgCurrAbs.Name = "txtCCChgCurrAbs";
            this.txtCCChgCurrAbs.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgCurrAbs.TabIndex = 7;
            this.txtCCChgCurrAbs.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgCurrAbs.TextEncode")));
            this.txtCCChgCurrAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // groupCCChgVoltRise
            // 
            this.groupCCChgVoltRise.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltRise.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCChgVoltRise.Controls.Add(this.dataGridViewCCChgVoltRise);
            this.groupCCChgVoltRise.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCChgVoltRise.DrawTitleBox = false;
            this.groupCCChgVoltRise.Location = new System.Drawing.Point(9, 105);
            this.groupCCChgVoltRise.Name = "groupCCChgVoltRise";
            this.groupCCChgVoltRise.Size = new System.Drawing.Size(649, 114);
            this.groupCCChgVoltRise.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltRise.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltRise.Style.BackColorGradientAngle = 90;
            this.groupCCChgVoltRise.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltRise.Style.BorderBottomWidth = 1;
            this.groupCCChgVoltRise.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCCChgVoltRise.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltRise.Style.BorderLeftWidth = 1;
            this.groupCCChgVoltRise.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltRise.Style.BorderRightWidth = 1;
            this.groupCCChgVoltRise.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltRise.Style.BorderTopWidth = 1;
            this.groupCCChgVoltRise.Style.CornerDiameter = 4;
            this.groupCCChgVoltRise.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCCChgVoltRise.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCCChgVoltRise.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupCCChgVoltRise.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVoltRise.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVoltRise.TabIndex = 2;
            // 
            // dataGridViewCCChgVoltRise
            // 
            this.dataGridViewCCChgVoltRise.AllowUserToAddRows = false;
            this.dataGridViewCCChgVoltRise.AllowUserToResizeRows = false;
            this.dataGridViewCCChgVoltRise.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCCChgVoltRise.bIntervalColor = false;
            this.dataGridViewCCChgVoltRise.bNeedDisableGray = false;
            this.dataGridViewCCChgVoltRise.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltRise.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltRise.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewCCChgVoltRise.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCCChgVoltRise.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCCChgVoltRiseIndex,
            this.colCCChgVoltRiseL,
            this.colCCChgVoltRiseH,
            this.colCCChgVoltRiseTime,
            this.colCCChgVoltRiseOperator,
            this.colCCChgVoltRiseDV,
            this.colCCChgVoltRiseFill});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCCChgVoltRise.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewCCChgVoltRise.EnableHeadersVisualStyles = false;
            this.dataGridViewCCChgVoltRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCCChgVoltRise.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCCChgVoltRise.Location = new System.Drawing.Point(7, 10);
            this.dataGridViewCCChgVoltRise.Name = "dataGridViewCCChgVoltRise";
            this.dataGridViewCCChgVoltRise.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltRise.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewCCChgVoltRise.RowHeadersVisible = false;
            this.dataGridViewCCChgVoltRise.RowTemplate.Height = 23;
            this.dataGridViewCCChgVoltRise.Size = new System.Drawing.Size(635, 93);
            this.dataGridViewCCChgVoltRise.TabIndex = 0;
            this.dataGridViewCCChgVoltRise.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewCCChgVoltRise_CellValidating);
            // 
            // colCCChgVoltRiseIndex
            // 
            this.colCCChgVoltRiseIndex.HeaderText = "段号";
            this.colCCChgVoltRiseIndex.Name = "colCCChgVoltRiseIndex";
            this.colCCChgVoltRiseIndex.ReadOnly = true;
            this.colCCChgVoltRiseIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltRiseIndex.Width = 85;
            // 
            // colCCChgVoltRiseL
            // 
            this.colCCChgVoltRiseL.HeaderText = "电压下限(mV)";
            this.colCCChgVoltRiseL.Max = 9999999D;
            this.colCCChgVoltRiseL.Name = "colCCChgVoltRiseL";
            this.colCCChgVoltRiseL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltRiseL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltRiseL.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colCCChgVoltRiseL.Width = 95;
            // 
            // colCCChgVoltRiseH
            // 
            this.colCCChgVoltRiseH.HeaderText = "电压上限(mV)";
            this.colCCChgVoltRiseH.Max = 9999999D;
            this.colCCChgVoltRiseH.Name = "colCCChgVoltRiseH";
            this.colCCChgVoltRiseH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltRiseH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltRiseH.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colCCChgVoltRiseH.Width = 95;
            // 
            // colCCChgVoltRiseTime
            // 
            this.colCCChgVoltRiseTime.HeaderText = "时间间隔(ms)";
            this.colCCChgVoltRiseTime.Max = 9999999D;
            this.colCCChgVoltRiseTime.Name = "colCCChgVoltRiseTime";
            this.colCCChgVoltRiseTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltRiseTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltRiseTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Byte;
            this.colCCChgVoltRiseTime.Width = 120;
            // 
            // colCCChgVoltRiseOperator
            // 
            this.colCCChgVoltRiseOperator.DropDownHeight = 106;
            this.colCCChgVoltRiseOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colCCChgVoltRiseOperator.DropDownWidth = 121;
            this.colCCChgVoltRiseOperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCCChgVoltRiseOperator.HeaderText = "<=或>=";
            this.colCCChgVoltRiseOperator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colCCChgVoltRiseOperator.IntegralHeight = false;
            this.colCCChgVoltRiseOperator.ItemHeight = 16;
            this.colCCChgVoltRiseOperator.Items.AddRange(new object[] {
            " ",
            ">=",
            "<="});
            this.colCCChgVoltRiseOperator.Name = "colCCChgVoltRiseOperator";
            this.colCCChgVoltRiseOperator.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltRiseOperator.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colCCChgVoltRiseOperator.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCCChgVoltRiseDV
            // 
            this.colCCChgVoltRiseDV.HeaderText = "△V(mV)";
            this.colCCChgVoltRiseDV.Max = 9999999D;
            this.colCCChgVoltRiseDV.Name = "colCCChgVoltRiseDV";
            this.colCCChgVoltRiseDV.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltRiseDV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltRiseDV.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colCCChgVoltRiseDV.Width = 120;
            // 
            // colCCChgVoltRiseFill
            // 
            this.colCCChgVoltRiseFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCCChgVoltRiseFill.HeaderText = "";
            this.colCCChgVoltRiseFill.Name = "colCCChgVoltRiseFill";
            this.colCCChgVoltRiseFill.ReadOnly = true;
            this.colCCChgVoltRiseFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupCCChgVoltWave
            // 
            this.groupCCChgVoltWave.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltWave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCChgVoltWave.Controls.Add(this.dataGridViewCCChgVoltWave);
            this.groupCCChgVoltWave.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCChgVoltWave.DrawTitleBox = false;
            this.groupCCChgVoltWave.Location = new System.Drawing.Point(9, 228);
            this.groupCCChgVoltWave.Name = "groupCCChgVoltWave";
            this.groupCCChgVoltWave.Size = new System.Drawing.Size(649, 117);
            this.groupCCChgVoltWave.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltWave.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltWave.Style.BackColorGradientAngle = 90;
            this.groupCCChgVoltWave.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltWave.Style.BorderBottomWidth = 1;
            this.groupCCChgVoltWave.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCCChgVoltWave.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltWave.Style.BorderLeftWidth = 1;
            this.groupCCChgVoltWave.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltWave.Style.BorderRightWidth = 1;
            this.groupCCChgVoltWave.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCCChgVoltWave.Style.BorderTopWidth = 1;
            this.groupCCChgVoltWave.Style.CornerDiameter = 4;
            this.groupCCChgVoltWave.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCCChgVoltWave.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCCChgVoltWave.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupCCChgVoltWave.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVoltWave.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCCChgVoltWave.TabIndex = 3;
            // 
            // dataGridViewCCChgVoltWave
            // 
            this.dataGridViewCCChgVoltWave.AllowUserToAddRows = false;
            this.dataGridViewCCChgVoltWave.AllowUserToResizeRows = false;
            this.dataGridViewCCChgVoltWave.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCCChgVoltWave.bIntervalColor = false;
            this.dataGridViewCCChgVoltWave.bNeedDisableGray = false;
            this.dataGridViewCCChgVoltWave.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltWave.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltWave.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewCCChgVoltWave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCCChgVoltWave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCCChgVoltWaveIndex,
            this.colCCChgVoltWaveL,
            this.colCCChgVoltWaveH,
            this.colCCChgVoltWaveTime,
            this.colCCChgVoltWaveAbs,
            this.colCCChgVoltWaveErrCount,
            this.colCCChgVoltWaveFill});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCCChgVoltWave.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewCCChgVoltWave.EnableHeadersVisualStyles = false;
            this.dataGridViewCCChgVoltWave.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCCChgVoltWave.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCCChgVoltWave.Location = new System.Drawing.Point(7, 11);
            this.dataGridViewCCChgVoltWave.Name = "dataGridViewCCChgVoltWave";
            this.dataGridViewCCChgVoltWave.ReDrawHead = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltWave.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewCCChgVoltWave.RowHeadersVisible = false;
            this.dataGridViewCCChgVoltWave.RowTemplate.Height = 23;
            this.dataGridViewCCChgVoltWave.Size = new System.Drawing.Size(635, 93);
            this.dataGridViewCCChgVoltWave.TabIndex = 1;
            this.dataGridViewCCChgVoltWave.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewCCChgVoltWave_CellValidating);
            // 
            // colCCChgVoltWaveIndex
            // 
            this.colCCChgVoltWaveIndex.HeaderText = "段号";
            this.colCCChgVoltWaveIndex.Name = "colCCChgVoltWaveIndex";
            this.colCCChgVoltWaveIndex.ReadOnly = true;
            this.colCCChgVoltWaveIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveIndex.Width = 85;
            // 
            // colCCChgVoltWaveL
            // 
            this.colCCChgVoltWaveL.HeaderText = "容量下限(mAh)";
            this.colCCChgVoltWaveL.Max = 9999999D;
            this.colCCChgVoltWaveL.Name = "colCCChgVoltWaveL";
            this.colCCChgVoltWaveL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltWaveL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colCCChgVoltWaveL.Width = 95;
            // 
            // colCCChgVoltWaveH
            // 
            this.colCCChgVoltWaveH.HeaderText = "容量上限(mAh)";
            this.colCCChgVoltWaveH.Max = 9999999D;
            this.colCCChgVoltWaveH.Name = "colCCChgVoltWaveH";
            this.colCCChgVoltWaveH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltWaveH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colCCChgVoltWaveH.Width = 95;
            // 
            // colCCChgVoltWaveTime
            // 
            this.colCCChgVoltWaveTime.HeaderText = "时间间隔(ms)";
            this.colCCChgVoltWaveTime.Max = 9999999D;
            this.colCCChgVoltWaveTime.Name = "colCCChgVoltWaveTime";
            this.colCCChgVoltWaveTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltWaveTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Byte;
            this.colCCChgVoltWaveTime.Width = 120;
            // 
            // colCCChgVoltWaveAbs
            // 
            this.colCCChgVoltWaveAbs.HeaderText = "绝对值(mV)";
            this.colCCChgVoltWaveAbs.Max = 9999999D;
            this.colCCChgVoltWaveAbs.Name = "colCCChgVoltWaveAbs";
            this.colCCChgVoltWaveAbs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltWaveAbs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // colCCChgVoltWaveErrCount
            // 
            this.colCCChgVoltWaveErrCount.HeaderText = "异常点个数";
            this.colCCChgVoltWaveErrCount.Max = 10D;
            this.colCCChgVoltWaveErrCount.Name = "colCCChgVoltWaveErrCount";
            this.colCCChgVoltWaveErrCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltWaveErrCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveErrCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Byte;
            this.colCCChgVoltWaveErrCount.Width = 120;
            // 
            // colCCChgVoltWaveFill
            // 
            this.colCCChgVoltWaveFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCCChgVoltWaveFill.HeaderText = "";
            this.colCCChgVoltWaveFill.Name = "colCCChgVoltWaveFill";
            this.colCCChgVoltWaveFill.ReadOnly = true;
            this.colCCChgVoltWaveFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // TelletiaPrtCCChg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 540);
            this.Controls.Add(this.panelCCChg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtCCChg";
            this.Text = "TelletiaPrtCChg";
            this.panelCCChg.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelCycleIR.ResumeLayout(false);
            this.panelCycleIR.PerformLayout();
            this.groupPanelCycleIR.ResumeLayout(false);
            this.groupPanelCycleIR.PerformLayout();
            this.panelDelay.ResumeLayout(false);
            this.panelDelay.PerformLayout();
            this.grpDelayProtection.ResumeLayout(false);
            this.grpDelayProtection.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupCCChgVoltPrt.ResumeLayout(false);
            this.groupCCChgVoltPrt.PerformLayout();
            this.groupCCChgVoltPrtFloor.ResumeLayout(false);
            this.groupCCChgVoltPrtFloor.PerformLayout();
            this.groupPanelCurrSafe.ResumeLayout(false);
            this.groupPanelCurrSafe.PerformLayout();
            this.groupTempWorkRise.ResumeLayout(false);
            this.groupTempWorkRise.PerformLayout();
            this.groupPressWorkRise.ResumeLayout(false);
            this.groupPressWorkRise.PerformLayout();
            this.panelAdjacent.ResumeLayout(false);
            this.panelAdjacent.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdjacentVoltDrop)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupCCChgVolt.ResumeLayout(false);
            this.groupCCChgVolt.PerformLayout();
            this.groupCCChgCurr.ResumeLayout(false);
            this.groupCCChgCurr.PerformLayout();
            this.groupCCChgVoltRise.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCChgVoltRise)).EndInit();
            this.groupCCChgVoltWave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCChgVoltWave)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
