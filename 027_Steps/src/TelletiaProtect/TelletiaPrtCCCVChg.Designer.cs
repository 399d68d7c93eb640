namespace Steps.TelletiaProtect
{
    partial class TelletiaPrtCCCVChg
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelletiaPrtCCCVChg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelCCCV = new System.Windows.Forms.Panel();
            this.labCycleIR = new DevComponents.DotNetBar.LabelX();
            this.groupPanelCycleIR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labAuxDiffVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.txtAuxDiffVolt = new CommonCtrl.LimitTextBox();
            this.lblAuxDiffVolt = new DevComponents.DotNetBar.LabelX();
            this.lblMainAuxDiffVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.txtMainAuxDiffVolt = new CommonCtrl.LimitTextBox();
            this.lblMainAuxDiffVolt = new DevComponents.DotNetBar.LabelX();
            this.labCycleIRUnit = new DevComponents.DotNetBar.LabelX();
            this.txtCycleIR = new CommonCtrl.LimitTextBox();
            this.lblCycleIRValue = new DevComponents.DotNetBar.LabelX();
            this.lblDelayProtection = new DevComponents.DotNetBar.LabelX();
            this.grpDelayProtection = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbldelayMainAuxL = new DevComponents.DotNetBar.LabelX();
            this.txtdelayMainAux = new CommonCtrl.LimitTextBox();
            this.lbldelayMainAux = new DevComponents.DotNetBar.LabelX();
            this.checkBoxFirstStepEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbldelayStepL = new DevComponents.DotNetBar.LabelX();
            this.txtdelayStep = new CommonCtrl.LimitTextBox();
            this.lbldelayStep = new DevComponents.DotNetBar.LabelX();
            this.lblCurrSave = new DevComponents.DotNetBar.LabelX();
            this.groupPanelCurrSafe = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxCurrSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCCChgCurr = new DevComponents.DotNetBar.LabelX();
            this.lblCVChgVoltPrt = new DevComponents.DotNetBar.LabelX();
            this.groupCVChgVoltPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCVChgVoltPercent = new DevComponents.DotNetBar.LabelX();
            this.lblCVChgUnitVoltPercent = new DevComponents.DotNetBar.LabelX();
            this.lblCVChgVoltPrtAbs = new DevComponents.DotNetBar.LabelX();
            this.txtCVChgVoltPercent = new CommonCtrl.LimitTextBox();
            this.lblCVChgUnitVoltAbs = new DevComponents.DotNetBar.LabelX();
            this.txtCVChgVoltAbs = new CommonCtrl.LimitTextBox();
            this.lblCCChgVolt = new DevComponents.DotNetBar.LabelX();
            this.lblCVChgCurrWave = new DevComponents.DotNetBar.LabelX();
            this.groupCVChgCurrWave = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewCVChgCurrWave = new CommonCtrl.DataGridViewNF();
            this.colCVChgCurrWaveIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCVChgCurrWaveCapL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCVChgCurrWaveCapH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCVChgCurrWaveTime = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCVChgCurrWaveAbs = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCVChgCurrWaveErrCount = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCVChgCurrWaveFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCCChgVoltPrtFloor = new DevComponents.DotNetBar.LabelX();
            this.lblCVChgCurrPrt = new DevComponents.DotNetBar.LabelX();
            this.groupCVChgCurrPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCVChgCurrAbs = new DevComponents.DotNetBar.LabelX();
            this.lblCVChgUnitCurrAbs = new DevComponents.DotNetBar.LabelX();
            this.txtCVChgCurrAbs = new CommonCtrl.LimitTextBox();
            this.lblCCChgVoltPrt = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgVoltWave = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgVoltRise = new DevComponents.DotNetBar.LabelX();
            this.groupCCChgVoltPrtFloor = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCCChgVoltAbsFloor = new DevComponents.DotNetBar.LabelX();
            this.checkBoxCCChgOpenBed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCCChgUnitVoltFLoor = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgVoltPrtFloor = new CommonCtrl.LimitTextBox();
            this.groupCCChgVoltPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCCChgVoltPrtAbs = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgUnitVolt = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgVoltPrt = new CommonCtrl.LimitTextBox();
            this.groupCCChgVoltWave = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewCCChgVoltWave = new CommonCtrl.DataGridViewNF();
            this.colCCChgVoltWaveIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCCChgVoltWaveL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveTime = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveAbs = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveErrCount = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltWaveFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupCCChgVoltRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewCCChgVoltRise = new CommonCtrl.DataGridViewNF();
            this.colCCChgVoltRiseIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCCChgVoltRiseL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltRiseH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltRiseTime = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltRiseOperator = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colCCChgVoltRiseDV = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCCChgVoltRiseFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupCCChgCurr = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCCChgCurrPercent = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgCurrAbs = new DevComponents.DotNetBar.LabelX();
            this.lblCCChgUnitCurrPercent = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgCurrPercent = new CommonCtrl.LimitTextBox();
            this.lblCCChgUnitCurrAbs = new DevComponents.DotNetBar.LabelX();
            this.txtCCChgCurrAbs = new CommonCtrl.LimitTextBox();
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
            this.lblTempWorkRise = new DevComponents.DotNetBar.LabelX();
            this.lblPressWorkRise = new DevComponents.DotNetBar.LabelX();
            this.groupPressWorkRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblPressRise = new DevComponents.DotNetBar.LabelX();
            this.lblPressRiseUnit = new DevComponents.DotNetBar.LabelX();
            this.txtPressRise = new CommonCtrl.LimitTextBox();
            this.groupTempWorkRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblTempRise = new DevComponents.DotNetBar.LabelX();
            this.lblTempRiseUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTempRise = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCCCV.SuspendLayout();
            this.groupPanelCycleIR.SuspendLayout();
            this.grpDelayProtection.SuspendLayout();
            this.groupPanelCurrSafe.SuspendLayout();
            this.groupCVChgVoltPrt.SuspendLayout();
            this.groupCVChgCurrWave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCVChgCurrWave)).BeginInit();
            this.groupCVChgCurrPrt.SuspendLayout();
            this.groupCCChgVoltPrtFloor.SuspendLayout();
            this.groupCCChgVoltPrt.SuspendLayout();
            this.groupCCChgVoltWave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCChgVoltWave)).BeginInit();
            this.groupCCChgVoltRise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCChgVoltRise)).BeginInit();
            this.groupCCChgCurr.SuspendLayout();
            this.groupCCChgVolt.SuspendLayout();
            this.groupPressWorkRise.SuspendLayout();
            this.groupTempWorkRise.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCCCV
            // 
            this.panelCCCV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCCCV.AutoScroll = true;
            this.panelCCCV.BackColor = System.Drawing.SystemColors.Control;
            this.panelCCCV.Controls.Add(this.labCycleIR);
            this.panelCCCV.Controls.Add(this.groupPanelCycleIR);
            this.panelCCCV.Controls.Add(this.lblDelayProtection);
            this.panelCCCV.Controls.Add(this.grpDelayProtection);
            this.panelCCCV.Controls.Add(this.lblCurrSave);
            this.panelCCCV.Controls.Add(this.groupPanelCurrSafe);
            this.panelCCCV.Controls.Add(this.label1);
            this.panelCCCV.Controls.Add(this.lblCCChgCurr);
            this.panelCCCV.Controls.Add(this.lblCVChgVoltPrt);
            this.panelCCCV.Controls.Add(this.groupCVChgVoltPrt);
            this.panelCCCV.Controls.Add(this.lblCCChgVolt);
            this.panelCCCV.Controls.Add(this.lblCVChgCurrWave);
            this.panelCCCV.Controls.Add(this.groupCVChgCurrWave);
            this.panelCCCV.Controls.Add(this.lblCCChgVoltPrtFloor);
            this.panelCCCV.Controls.Add(this.lblCVChgCurrPrt);
            this.panelCCCV.Controls.Add(this.groupCVChgCurrPrt);
            this.panelCCCV.Controls.Add(this.lblCCChgVoltPrt);
            this.panelCCCV.Controls.Add(this.lblCCChgVoltWave);
            this.panelCCCV.Controls.Add(this.lblCCChgVoltRise);
            this.panelCCCV.Controls.Add(this.groupCCChgVoltPrtFloor);
            this.panelCCCV.Controls.Add(this.groupCCChgVoltPrt);
            this.panelCCCV.Controls.Add(this.groupCCChgVoltWave);
            this.panelCCCV.Controls.Add(this.groupCCChgVoltRise);
            this.panelCCCV.Controls.Add(this.groupCCChgCurr);
            this.panelCCCV.Controls.Add(this.groupCCChgVolt);
            this.panelCCCV.Controls.Add(this.lblTempWorkRise);
            this.panelCCCV.Controls.Add(this.lblPressWorkRise);
            this.panelCCCV.Controls.Add(this.groupPressWorkRise);
            this.panelCCCV.Controls.Add(this.groupTempWorkRise);
            this.panelCCCV.Location = new System.Drawing.Point(3, 3);
            this.panelCCCV.Name = "panelCCCV";
            this.panelCCCV.Size = new System.Drawing.Size(684, 478);
            this.panelCCCV.TabIndex = 0;
            this.panelCCCV.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCCCV_Paint);
            // 
            // labCycleIR
            // 
            this.labCycleIR.AutoSize = true;
            this.labCycleIR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCycleIR.Location = new System.Drawing.Point(18, 882);
            this.labCycleIR.Name = "labCycleIR";
            this.labCycleIR.Size = new System.Drawing.Size(56, 18);
            this.labCycleIR.TabIndex = 75;
            this.labCycleIR.Text = "回路阻抗";
            // 
            // groupPanelCycleIR
            // 
            this.groupPanelCycleIR.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCycleIR.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCycleIR.Controls.Add(this.labAuxDiffVoltUnit);
            this.groupPanelCycleIR.Controls.Add(this.txtAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblMainAuxDiffVoltUnit);
            this.groupPanelCycleIR.Controls.Add(this.txtMainAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.lblMainAuxDiffVolt);
            this.groupPanelCycleIR.Controls.Add(this.labCycleIRUnit);
            this.groupPanelCycleIR.Controls.Add(this.txtCycleIR);
            this.groupPanelCycleIR.Controls.Add(this.lblCycleIRValue);
            this.groupPanelCycleIR.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCycleIR.DrawTitleBox = false;
            this.groupPanelCycleIR.Location = new System.Drawing.Point(3, 889);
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
            this.groupPanelCycleIR.TabIndex = 74;
            // 
            // labAuxDiffVoltUnit
            // 
            this.labAuxDiffVoltUnit.AutoSize = true;
            this.labAuxDiffVoltUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAuxDiffVoltUnit.Location = new System.Drawing.Point(245, 11);
            this.labAuxDiffVoltUnit.Name = "labAuxDiffVoltUnit";
            this.labAuxDiffVoltUnit.Size = new System.Drawing.Size(19, 16);
            this.labAuxDiffVoltUnit.TabIndex = 30;
            this.labAuxDiffVoltUnit.Text = "mV";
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
            this.txtAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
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
            this.txtMainAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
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
            // labCycleIRUnit
            // 
            this.labCycleIRUnit.AutoSize = true;
            this.labCycleIRUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCycleIRUnit.Location = new System.Drawing.Point(245, 36);
            this.labCycleIRUnit.Name = "labCycleIRUnit";
            this.labCycleIRUnit.Size = new System.Drawing.Size(25, 16);
            this.labCycleIRUnit.TabIndex = 17;
            this.labCycleIRUnit.Text = "mΩ";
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
            this.txtCycleIR.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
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
            // lblDelayProtection
            // 
            this.lblDelayProtection.AutoSize = true;
            this.lblDelayProtection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDelayProtection.Location = new System.Drawing.Point(17, 807);
            this.lblDelayProtection.Name = "lblDelayProtection";
            this.lblDelayProtection.Size = new System.Drawing.Size(56, 18);
            this.lblDelayProtection.TabIndex = 73;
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
            this.grpDelayProtection.Location = new System.Drawing.Point(3, 814);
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
            this.grpDelayProtection.TabIndex = 72;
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
            this.txtdelayMainAux.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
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
            this.txtdelayStep.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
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
            // lblCurrSave
            // 
            this.lblCurrSave.AutoSize = true;
            this.lblCurrSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrSave.Location = new System.Drawing.Point(15, 759);
            this.lblCurrSave.Name = "lblCurrSave";
            this.lblCurrSave.Size = new System.Drawing.Size(278, 18);
            this.lblCurrSave.TabIndex = 71;
            this.lblCurrSave.Text = "异常电流保护(所有通道进入保护状态并执行断电)";
            // 
            // groupPanelCurrSafe
            // 
            this.groupPanelCurrSafe.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCurrSafe.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCurrSafe.Controls.Add(this.checkBoxCurrSave);
            this.groupPanelCurrSafe.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCurrSafe.DrawTitleBox = false;
            this.groupPanelCurrSafe.Location = new System.Drawing.Point(3, 764);
            this.groupPanelCurrSafe.Name = "groupPanelCurrSafe";
            this.groupPanelCurrSafe.Size = new System.Drawing.Size(649, 44);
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
            this.groupPanelCurrSafe.TabIndex = 70;
            // 
            // checkBoxCurrSave
            // 
            this.checkBoxCurrSave.AutoSize = true;
            this.checkBoxCurrSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCurrSave.Location = new System.Drawing.Point(21, 12);
            this.checkBoxCurrSave.Name = "checkBoxCurrSave";
            this.checkBoxCurrSave.Size = new System.Drawing.Size(101, 18);
            this.checkBoxCurrSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCurrSave.TabIndex = 21;
            this.checkBoxCurrSave.Text = "电流为负数时";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 893);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 69;
            this.label1.Text = "    ";
            // 
            // lblCCChgCurr
            // 
            this.lblCCChgCurr.AutoSize = true;
            this.lblCCChgCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgCurr.BackColor = System.Drawing.SystemColors.Control;
            this.lblCCChgCurr.Location = new System.Drawing.Point(332, 8);
            this.lblCCChgCurr.Name = "lblCCChgCurr";
            this.lblCCChgCurr.Size = new System.Drawing.Size(81, 18);
            this.lblCCChgCurr.TabIndex = 68;
            this.lblCCChgCurr.Text = "电流超差保护";
            // 
            // lblCVChgVoltPrt
            // 
            this.lblCVChgVoltPrt.AutoSize = true;
            this.lblCVChgVoltPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVChgVoltPrt.Location = new System.Drawing.Point(17, 489);
            this.lblCVChgVoltPrt.Name = "lblCVChgVoltPrt";
            this.lblCVChgVoltPrt.Size = new System.Drawing.Size(105, 18);
            this.lblCVChgVoltPrt.TabIndex = 46;
            this.lblCVChgVoltPrt.Text = "电压超差保护(V7)";
            // 
            // groupCVChgVoltPrt
            // 
            this.groupCVChgVoltPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCVChgVoltPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCVChgVoltPrt.Controls.Add(this.lblCVChgVoltPercent);
            this.groupCVChgVoltPrt.Controls.Add(this.lblCVChgUnitVoltPercent);
            this.groupCVChgVoltPrt.Controls.Add(this.lblCVChgVoltPrtAbs);
            this.groupCVChgVoltPrt.Controls.Add(this.txtCVChgVoltPercent);
            this.groupCVChgVoltPrt.Controls.Add(this.lblCVChgUnitVoltAbs);
            this.groupCVChgVoltPrt.Controls.Add(this.txtCVChgVoltAbs);
            this.groupCVChgVoltPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCVChgVoltPrt.DrawTitleBox = false;
            this.groupCVChgVoltPrt.Location = new System.Drawing.Point(3, 496);
            this.groupCVChgVoltPrt.Name = "groupCVChgVoltPrt";
            this.groupCVChgVoltPrt.Size = new System.Drawing.Size(649, 57);
            this.groupCVChgVoltPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCVChgVoltPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCVChgVoltPrt.Style.BackColorGradientAngle = 90;
            this.groupCVChgVoltPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgVoltPrt.Style.BorderBottomWidth = 1;
            this.groupCVChgVoltPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCVChgVoltPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgVoltPrt.Style.BorderLeftWidth = 1;
            this.groupCVChgVoltPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgVoltPrt.Style.BorderRightWidth = 1;
            this.groupCVChgVoltPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgVoltPrt.Style.BorderTopWidth = 1;
            this.groupCVChgVoltPrt.Style.CornerDiameter = 4;
            this.groupCVChgVoltPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCVChgVoltPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCVChgVoltPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupCVChgVoltPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCVChgVoltPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCVChgVoltPrt.TabIndex = 43;
            this.groupCVChgVoltPrt.Click += new System.EventHandler(this.groupCCChg_Click);
            // 
            // lblCVChgVoltPercent
            // 
            this.lblCVChgVoltPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVChgVoltPercent.Location = new System.Drawing.Point(327, 3);
            this.lblCVChgVoltPercent.Name = "lblCVChgVoltPercent";
            this.lblCVChgVoltPercent.Size = new System.Drawing.Size(127, 45);
            this.lblCVChgVoltPercent.TabIndex = 24;
            this.lblCVChgVoltPercent.Text = "百分比设置 >=";
            this.lblCVChgVoltPercent.WordWrap = true;
            // 
            // lblCVChgUnitVoltPercent
            // 
            this.lblCVChgUnitVoltPercent.AutoSize = true;
            this.lblCVChgUnitVoltPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVChgUnitVoltPercent.Location = new System.Drawing.Point(536, 17);
            this.lblCVChgUnitVoltPercent.Name = "lblCVChgUnitVoltPercent";
            this.lblCVChgUnitVoltPercent.Size = new System.Drawing.Size(13, 16);
            this.lblCVChgUnitVoltPercent.TabIndex = 20;
            this.lblCVChgUnitVoltPercent.Text = "%";
            // 
            // lblCVChgVoltPrtAbs
            // 
            this.lblCVChgVoltPrtAbs.AntiAlias = false;
            this.lblCVChgVoltPrtAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVChgVoltPrtAbs.Location = new System.Drawing.Point(10, 18);
            this.lblCVChgVoltPrtAbs.Name = "lblCVChgVoltPrtAbs";
            this.lblCVChgVoltPrtAbs.Size = new System.Drawing.Size(145, 18);
            this.lblCVChgVoltPrtAbs.TabIndex = 23;
            this.lblCVChgVoltPrtAbs.Text = "绝对值设置 >= ";
            // 
            // txtCVChgVoltPercent
            // 
            this.txtCVChgVoltPercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCVChgVoltPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCVChgVoltPercent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCVChgVoltPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCVChgVoltPercent.Location = new System.Drawing.Point(456, 11);
            this.txtCVChgVoltPercent.Max = 100D;
            this.txtCVChgVoltPercent.Min = 0D;
            this.txtCVChgVoltPercent.Name = "txtCVChgVoltPercent";
            this.txtCVChgVoltPercent.Size = new System.Drawing.Size(70, 23);
            this.txtCVChgVoltPercent.TabIndex = 2;
            this.txtCVChgVoltPercent.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCVChgVoltPercent.TextEncode")));
            this.txtCVChgVoltPercent.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            // 
            // lblCVChgUnitVoltAbs
            // 
            this.lblCVChgUnitVoltAbs.AutoSize = true;
            this.lblCVChgUnitVoltAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVChgUnitVoltAbs.Location = new System.Drawing.Point(243, 18);
            this.lblCVChgUnitVoltAbs.Name = "lblCVChgUnitVoltAbs";
            this.lblCVChgUnitVoltAbs.Size = new System.Drawing.Size(19, 16);
            this.lblCVChgUnitVoltAbs.TabIndex = 17;
            this.lblCVChgUnitVoltAbs.Text = "mV";
            // 
            // txtCVChgVoltAbs
            // 
            this.txtCVChgVoltAbs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCVChgVoltAbs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCVChgVoltAbs.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCVChgVoltAbs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCVChgVoltAbs.Location = new System.Drawing.Point(161, 14);
            this.txtCVChgVoltAbs.MaxLength = 7;
            this.txtCVChgVoltAbs.Name = "txtCVChgVoltAbs";
            this.txtCVChgVoltAbs.Size = new System.Drawing.Size(70, 23);
            this.txtCVChgVoltAbs.TabIndex = 1;
            this.txtCVChgVoltAbs.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCVChgVoltAbs.TextEncode")));
            this.txtCVChgVoltAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            // 
            // lblCCChgVolt
            // 
            this.lblCCChgVolt.AutoSize = true;
            this.lblCCChgVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVolt.BackColor = System.Drawing.SystemColors.Control;
            this.lblCCChgVolt.Location = new System.Drawing.Point(17, 9);
            this.lblCCChgVolt.Name = "lblCCChgVolt";
            this.lblCCChgVolt.Size = new System.Drawing.Size(192, 18);
            this.lblCCChgVolt.TabIndex = 67;
            this.lblCCChgVolt.Text = "规定的时间内充到(超出)设定电压";
            // 
            // lblCVChgCurrWave
            // 
            this.lblCVChgCurrWave.AutoSize = true;
            this.lblCVChgCurrWave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVChgCurrWave.Location = new System.Drawing.Point(17, 558);
            this.lblCVChgCurrWave.Name = "lblCVChgCurrWave";
            this.lblCVChgCurrWave.Size = new System.Drawing.Size(93, 18);
            this.lblCVChgCurrWave.TabIndex = 47;
            this.lblCVChgCurrWave.Text = "电流上升异常点";
            // 
            // groupCVChgCurrWave
            // 
            this.groupCVChgCurrWave.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCVChgCurrWave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCVChgCurrWave.Controls.Add(this.dataGridViewCVChgCurrWave);
            this.groupCVChgCurrWave.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCVChgCurrWave.DrawTitleBox = false;
            this.groupCVChgCurrWave.Location = new System.Drawing.Point(3, 567);
            this.groupCVChgCurrWave.Name = "groupCVChgCurrWave";
            this.groupCVChgCurrWave.Size = new System.Drawing.Size(648, 127);
            this.groupCVChgCurrWave.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCVChgCurrWave.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCVChgCurrWave.Style.BackColorGradientAngle = 90;
            this.groupCVChgCurrWave.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgCurrWave.Style.BorderBottomWidth = 1;
            this.groupCVChgCurrWave.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCVChgCurrWave.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgCurrWave.Style.BorderLeftWidth = 1;
            this.groupCVChgCurrWave.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgCurrWave.Style.BorderRightWidth = 1;
            this.groupCVChgCurrWave.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgCurrWave.Style.BorderTopWidth = 1;
            this.groupCVChgCurrWave.Style.CornerDiameter = 4;
            this.groupCVChgCurrWave.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCVChgCurrWave.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCVChgCurrWave.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupCVChgCurrWave.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCVChgCurrWave.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCVChgCurrWave.TabIndex = 44;
            this.groupCVChgCurrWave.Click += new System.EventHandler(this.groupCCChg_Click);
            // 
            // dataGridViewCVChgCurrWave
            // 
            this.dataGridViewCVChgCurrWave.AllowUserToAddRows = false;
            this.dataGridViewCVChgCurrWave.AllowUserToResizeRows = false;
            this.dataGridViewCVChgCurrWave.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCVChgCurrWave.bIntervalColor = false;
            this.dataGridViewCVChgCurrWave.bNeedDisableGray = false;
            this.dataGridViewCVChgCurrWave.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCVChgCurrWave.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCVChgCurrWave.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewCVChgCurrWave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCVChgCurrWave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCVChgCurrWaveIndex,
            this.colCVChgCurrWaveCapL,
            this.colCVChgCurrWaveCapH,
            this.colCVChgCurrWaveTime,
            this.colCVChgCurrWaveAbs,
            this.colCVChgCurrWaveErrCount,
            this.colCVChgCurrWaveFill});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCVChgCurrWave.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewCVChgCurrWave.EnableHeadersVisualStyles = false;
            this.dataGridViewCVChgCurrWave.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCVChgCurrWave.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCVChgCurrWave.Location = new System.Drawing.Point(5, 19);
            this.dataGridViewCVChgCurrWave.Name = "dataGridViewCVChgCurrWave";
            this.dataGridViewCVChgCurrWave.ReDrawHead = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCVChgCurrWave.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewCVChgCurrWave.RowHeadersVisible = false;
            this.dataGridViewCVChgCurrWave.RowTemplate.Height = 23;
            this.dataGridViewCVChgCurrWave.Size = new System.Drawing.Size(634, 93);
            this.dataGridViewCVChgCurrWave.TabIndex = 1;
            this.dataGridViewCVChgCurrWave.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewCVChgCurrWave_CellValidating);
            // 
            // colCVChgCurrWaveIndex
            // 
            this.colCVChgCurrWaveIndex.HeaderText = "段号";
            this.colCVChgCurrWaveIndex.Name = "colCVChgCurrWaveIndex";
            this.colCVChgCurrWaveIndex.ReadOnly = true;
            this.colCVChgCurrWaveIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCVChgCurrWaveIndex.Width = 85;
            // 
            // colCVChgCurrWaveCapL
            // 
            this.colCVChgCurrWaveCapL.HeaderText = "容量下限(mAh)";
            this.colCVChgCurrWaveCapL.Max = 9999999D;
            this.colCVChgCurrWaveCapL.Name = "colCVChgCurrWaveCapL";
            this.colCVChgCurrWaveCapL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCVChgCurrWaveCapL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCVChgCurrWaveCapL.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            this.colCVChgCurrWaveCapL.Width = 95;
            // 
            // colCVChgCurrWaveCapH
            // 
            this.colCVChgCurrWaveCapH.HeaderText = "容量上限(mAh)";
            this.colCVChgCurrWaveCapH.Max = 9999999D;
            this.colCVChgCurrWaveCapH.Name = "colCVChgCurrWaveCapH";
            this.colCVChgCurrWaveCapH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCVChgCurrWaveCapH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCVChgCurrWaveCapH.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            this.colCVChgCurrWaveCapH.Width = 95;
            // 
            // colCVChgCurrWaveTime
            // 
            this.colCVChgCurrWaveTime.HeaderText = "时间间隔";
            this.colCVChgCurrWaveTime.Max = 9999999D;
            this.colCVChgCurrWaveTime.Name = "colCVChgCurrWaveTime";
            this.colCVChgCurrWaveTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCVChgCurrWaveTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colCVChgCurrWaveTime.TextInputType = CommonCtrl.LimitTextBox.InputType.只能输入数字字母;
            this.colCVChgCurrWaveTime.Width = 120;
            // 
            // colCVChgCurrWaveAbs
            // 
            this.colCVChgCurrWaveAbs.HeaderText = "绝对值(mA)";
            this.colCVChgCurrWaveAbs.Max = 9999999D;
            this.colCVChgCurrWaveAbs.Name = "colCVChgCurrWaveAbs";
            this.colCVChgCurrWaveAbs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCVChgCurrWaveAbs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCVChgCurrWaveAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            // 
            // colCVChgCurrWaveErrCount
            // 
            this.colCVChgCurrWaveErrCount.HeaderText = "异常点个数";
            this.colCVChgCurrWaveErrCount.Max = 10D;
            this.colCVChgCurrWaveErrCount.Name = "colCVChgCurrWaveErrCount";
            this.colCVChgCurrWaveErrCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCVChgCurrWaveErrCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCVChgCurrWaveErrCount.TextInputType = CommonCtrl.LimitTextBox.InputType.只能输入数字字母;
            this.colCVChgCurrWaveErrCount.Width = 120;
            // 
            // colCVChgCurrWaveFill
            // 
            this.colCVChgCurrWaveFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCVChgCurrWaveFill.HeaderText = "";
            this.colCVChgCurrWaveFill.Name = "colCVChgCurrWaveFill";
            this.colCVChgCurrWaveFill.ReadOnly = true;
            this.colCVChgCurrWaveFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblCCChgVoltPrtFloor
            // 
            this.lblCCChgVoltPrtFloor.AutoSize = true;
            this.lblCCChgVoltPrtFloor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltPrtFloor.Location = new System.Drawing.Point(327, 372);
            this.lblCCChgVoltPrtFloor.Name = "lblCCChgVoltPrtFloor";
            this.lblCCChgVoltPrtFloor.Size = new System.Drawing.Size(118, 18);
            this.lblCCChgVoltPrtFloor.TabIndex = 60;
            this.lblCCChgVoltPrtFloor.Text = "电压突降(整层通道)";
            // 
            // lblCVChgCurrPrt
            // 
            this.lblCVChgCurrPrt.AutoSize = true;
            this.lblCVChgCurrPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVChgCurrPrt.Location = new System.Drawing.Point(17, 699);
            this.lblCVChgCurrPrt.Name = "lblCVChgCurrPrt";
            this.lblCVChgCurrPrt.Size = new System.Drawing.Size(56, 18);
            this.lblCVChgCurrPrt.TabIndex = 48;
            this.lblCVChgCurrPrt.Text = "电流突升";
            // 
            // groupCVChgCurrPrt
            // 
            this.groupCVChgCurrPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCVChgCurrPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCVChgCurrPrt.Controls.Add(this.lblCVChgCurrAbs);
            this.groupCVChgCurrPrt.Controls.Add(this.lblCVChgUnitCurrAbs);
            this.groupCVChgCurrPrt.Controls.Add(this.txtCVChgCurrAbs);
            this.groupCVChgCurrPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCVChgCurrPrt.DrawTitleBox = false;
            this.groupCVChgCurrPrt.Location = new System.Drawing.Point(3, 708);
            this.groupCVChgCurrPrt.Name = "groupCVChgCurrPrt";
            this.groupCVChgCurrPrt.Size = new System.Drawing.Size(648, 45);
            this.groupCVChgCurrPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupCVChgCurrPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupCVChgCurrPrt.Style.BackColorGradientAngle = 90;
            this.groupCVChgCurrPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgCurrPrt.Style.BorderBottomWidth = 1;
            this.groupCVChgCurrPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupCVChgCurrPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgCurrPrt.Style.BorderLeftWidth = 1;
            this.groupCVChgCurrPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgCurrPrt.Style.BorderRightWidth = 1;
            this.groupCVChgCurrPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupCVChgCurrPrt.Style.BorderTopWidth = 1;
            this.groupCVChgCurrPrt.Style.CornerDiameter = 4;
            this.groupCVChgCurrPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupCVChgCurrPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupCVChgCurrPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupCVChgCurrPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCVChgCurrPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupCVChgCurrPrt.TabIndex = 45;
            this.groupCVChgCurrPrt.Click += new System.EventHandler(this.groupCCChg_Click);
            // 
            // lblCVChgCurrAbs
            // 
            this.lblCVChgCurrAbs.AntiAlias = false;
            this.lblCVChgCurrAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVChgCurrAbs.Location = new System.Drawing.Point(10, 10);
            this.lblCVChgCurrAbs.Name = "lblCVChgCurrAbs";
            this.lblCVChgCurrAbs.Size = new System.Drawing.Size(145, 18);
            this.lblCVChgCurrAbs.TabIndex = 24;
            this.lblCVChgCurrAbs.Text = "绝对值 >= ";
            // 
            // lblCVChgUnitCurrAbs
            // 
            this.lblCVChgUnitCurrAbs.AutoSize = true;
            this.lblCVChgUnitCurrAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCVChgUnitCurrAbs.Location = new System.Drawing.Point(243, 12);
            this.lblCVChgUnitCurrAbs.Name = "lblCVChgUnitCurrAbs";
            this.lblCVChgUnitCurrAbs.Size = new System.Drawing.Size(19, 16);
            this.lblCVChgUnitCurrAbs.TabIndex = 17;
            this.lblCVChgUnitCurrAbs.Text = "mA";
            // 
            // txtCVChgCurrAbs
            // 
            this.txtCVChgCurrAbs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCVChgCurrAbs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCVChgCurrAbs.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCVChgCurrAbs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCVChgCurrAbs.Location = new System.Drawing.Point(161, 7);
            this.txtCVChgCurrAbs.MaxLength = 7;
            this.txtCVChgCurrAbs.Name = "txtCVChgCurrAbs";
            this.txtCVChgCurrAbs.Size = new System.Drawing.Size(70, 23);
            this.txtCVChgCurrAbs.TabIndex = 4;
            this.txtCVChgCurrAbs.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCVChgCurrAbs.TextEncode")));
            this.txtCVChgCurrAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            // 
            // lblCCChgVoltPrt
            // 
            this.lblCCChgVoltPrt.AutoSize = true;
            this.lblCCChgVoltPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltPrt.Location = new System.Drawing.Point(17, 372);
            this.lblCCChgVoltPrt.Name = "lblCCChgVoltPrt";
            this.lblCCChgVoltPrt.Size = new System.Drawing.Size(81, 18);
            this.lblCCChgVoltPrt.TabIndex = 62;
            this.lblCCChgVoltPrt.Text = "电压突降(V4)";
            // 
            // lblCCChgVoltWave
            // 
            this.lblCCChgVoltWave.AutoSize = true;
            this.lblCCChgVoltWave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltWave.BackColor = System.Drawing.SystemColors.Control;
            this.lblCCChgVoltWave.Location = new System.Drawing.Point(17, 245);
            this.lblCCChgVoltWave.Name = "lblCCChgVoltWave";
            this.lblCCChgVoltWave.Size = new System.Drawing.Size(118, 18);
            this.lblCCChgVoltWave.TabIndex = 61;
            this.lblCCChgVoltWave.Text = "电压下降异常点(V3)";
            // 
            // lblCCChgVoltRise
            // 
            this.lblCCChgVoltRise.AutoSize = true;
            this.lblCCChgVoltRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltRise.BackColor = System.Drawing.SystemColors.Control;
            this.lblCCChgVoltRise.Location = new System.Drawing.Point(17, 118);
            this.lblCCChgVoltRise.Name = "lblCCChgVoltRise";
            this.lblCCChgVoltRise.Size = new System.Drawing.Size(105, 18);
            this.lblCCChgVoltRise.TabIndex = 59;
            this.lblCCChgVoltRise.Text = "充电电压上升速率";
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
            this.groupCCChgVoltPrtFloor.Location = new System.Drawing.Point(318, 379);
            this.groupCCChgVoltPrtFloor.Name = "groupCCChgVoltPrtFloor";
            this.groupCCChgVoltPrtFloor.Size = new System.Drawing.Size(337, 45);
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
            this.groupCCChgVoltPrtFloor.TabIndex = 58;
            this.groupCCChgVoltPrtFloor.Click += new System.EventHandler(this.groupCCChg_Click);
            // 
            // lblCCChgVoltAbsFloor
            // 
            this.lblCCChgVoltAbsFloor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltAbsFloor.Location = new System.Drawing.Point(14, 13);
            this.lblCCChgVoltAbsFloor.Name = "lblCCChgVoltAbsFloor";
            this.lblCCChgVoltAbsFloor.Size = new System.Drawing.Size(121, 18);
            this.lblCCChgVoltAbsFloor.TabIndex = 24;
            this.lblCCChgVoltAbsFloor.Text = "绝对值 >= ";
            // 
            // checkBoxCCChgOpenBed
            // 
            this.checkBoxCCChgOpenBed.AutoSize = true;
            this.checkBoxCCChgOpenBed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCCChgOpenBed.Location = new System.Drawing.Point(239, 12);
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
            this.lblCCChgUnitVoltFLoor.Location = new System.Drawing.Point(218, 13);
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
            this.txtCCChgVoltPrtFloor.Location = new System.Drawing.Point(141, 10);
            this.txtCCChgVoltPrtFloor.MaxLength = 7;
            this.txtCCChgVoltPrtFloor.Name = "txtCCChgVoltPrtFloor";
            this.txtCCChgVoltPrtFloor.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltPrtFloor.TabIndex = 11;
            this.txtCCChgVoltPrtFloor.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltPrtFloor.TextEncode")));
            this.txtCCChgVoltPrtFloor.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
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
            this.groupCCChgVoltPrt.Location = new System.Drawing.Point(3, 379);
            this.groupCCChgVoltPrt.Name = "groupCCChgVoltPrt";
            this.groupCCChgVoltPrt.Size = new System.Drawing.Size(312, 45);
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
            this.groupCCChgVoltPrt.TabIndex = 57;
            this.groupCCChgVoltPrt.Click += new System.EventHandler(this.groupCCChg_Click);
            // 
            // lblCCChgVoltPrtAbs
            // 
            this.lblCCChgVoltPrtAbs.AntiAlias = false;
            this.lblCCChgVoltPrtAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltPrtAbs.Location = new System.Drawing.Point(11, 14);
            this.lblCCChgVoltPrtAbs.Name = "lblCCChgVoltPrtAbs";
            this.lblCCChgVoltPrtAbs.Size = new System.Drawing.Size(144, 18);
            this.lblCCChgVoltPrtAbs.TabIndex = 23;
            this.lblCCChgVoltPrtAbs.Text = "绝对值 >= ";
            // 
            // lblCCChgUnitVolt
            // 
            this.lblCCChgUnitVolt.AutoSize = true;
            this.lblCCChgUnitVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitVolt.Location = new System.Drawing.Point(243, 15);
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
            this.txtCCChgVoltPrt.Location = new System.Drawing.Point(161, 12);
            this.txtCCChgVoltPrt.MaxLength = 7;
            this.txtCCChgVoltPrt.Name = "txtCCChgVoltPrt";
            this.txtCCChgVoltPrt.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltPrt.TabIndex = 10;
            this.txtCCChgVoltPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltPrt.TextEncode")));
            this.txtCCChgVoltPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            // 
            // groupCCChgVoltWave
            // 
            this.groupCCChgVoltWave.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltWave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCChgVoltWave.Controls.Add(this.dataGridViewCCChgVoltWave);
            this.groupCCChgVoltWave.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCChgVoltWave.DrawTitleBox = false;
            this.groupCCChgVoltWave.Location = new System.Drawing.Point(3, 251);
            this.groupCCChgVoltWave.Name = "groupCCChgVoltWave";
            this.groupCCChgVoltWave.Size = new System.Drawing.Size(650, 117);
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
            this.groupCCChgVoltWave.TabIndex = 56;
            this.groupCCChgVoltWave.Click += new System.EventHandler(this.groupCCChg_Click);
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
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltWave.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewCCChgVoltWave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCCChgVoltWave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCCChgVoltWaveIndex,
            this.colCCChgVoltWaveL,
            this.colCCChgVoltWaveH,
            this.colCCChgVoltWaveTime,
            this.colCCChgVoltWaveAbs,
            this.colCCChgVoltWaveErrCount,
            this.colCCChgVoltWaveFill});
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCCChgVoltWave.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewCCChgVoltWave.EnableHeadersVisualStyles = false;
            this.dataGridViewCCChgVoltWave.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCCChgVoltWave.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCCChgVoltWave.Location = new System.Drawing.Point(6, 11);
            this.dataGridViewCCChgVoltWave.Name = "dataGridViewCCChgVoltWave";
            this.dataGridViewCCChgVoltWave.ReDrawHead = false;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltWave.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewCCChgVoltWave.RowHeadersVisible = false;
            this.dataGridViewCCChgVoltWave.RowTemplate.Height = 23;
            this.dataGridViewCCChgVoltWave.Size = new System.Drawing.Size(633, 93);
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
            this.colCCChgVoltWaveL.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            this.colCCChgVoltWaveL.Width = 95;
            // 
            // colCCChgVoltWaveH
            // 
            this.colCCChgVoltWaveH.HeaderText = "容量上限(mAh)";
            this.colCCChgVoltWaveH.Max = 9999999D;
            this.colCCChgVoltWaveH.Name = "colCCChgVoltWaveH";
            this.colCCChgVoltWaveH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltWaveH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveH.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            this.colCCChgVoltWaveH.Width = 95;
            // 
            // colCCChgVoltWaveTime
            // 
            this.colCCChgVoltWaveTime.HeaderText = "时间间隔";
            this.colCCChgVoltWaveTime.Max = 9999999D;
            this.colCCChgVoltWaveTime.Name = "colCCChgVoltWaveTime";
            this.colCCChgVoltWaveTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltWaveTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveTime.TextInputType = CommonCtrl.LimitTextBox.InputType.只能输入数字字母;
            this.colCCChgVoltWaveTime.Width = 120;
            // 
            // colCCChgVoltWaveAbs
            // 
            this.colCCChgVoltWaveAbs.HeaderText = "绝对值(mV)";
            this.colCCChgVoltWaveAbs.Max = 9999999D;
            this.colCCChgVoltWaveAbs.Name = "colCCChgVoltWaveAbs";
            this.colCCChgVoltWaveAbs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltWaveAbs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            // 
            // colCCChgVoltWaveErrCount
            // 
            this.colCCChgVoltWaveErrCount.HeaderText = "异常点个数";
            this.colCCChgVoltWaveErrCount.Max = 10D;
            this.colCCChgVoltWaveErrCount.Name = "colCCChgVoltWaveErrCount";
            this.colCCChgVoltWaveErrCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltWaveErrCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltWaveErrCount.TextInputType = CommonCtrl.LimitTextBox.InputType.只能输入数字字母;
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
            // groupCCChgVoltRise
            // 
            this.groupCCChgVoltRise.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupCCChgVoltRise.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupCCChgVoltRise.Controls.Add(this.dataGridViewCCChgVoltRise);
            this.groupCCChgVoltRise.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupCCChgVoltRise.DrawTitleBox = false;
            this.groupCCChgVoltRise.Location = new System.Drawing.Point(3, 124);
            this.groupCCChgVoltRise.Name = "groupCCChgVoltRise";
            this.groupCCChgVoltRise.Size = new System.Drawing.Size(650, 119);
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
            this.groupCCChgVoltRise.TabIndex = 55;
            this.groupCCChgVoltRise.Click += new System.EventHandler(this.groupCCChg_Click);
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
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle19.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltRise.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewCCChgVoltRise.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCCChgVoltRise.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCCChgVoltRiseIndex,
            this.colCCChgVoltRiseL,
            this.colCCChgVoltRiseH,
            this.colCCChgVoltRiseTime,
            this.colCCChgVoltRiseOperator,
            this.colCCChgVoltRiseDV,
            this.colCCChgVoltRiseFill});
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCCChgVoltRise.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewCCChgVoltRise.EnableHeadersVisualStyles = false;
            this.dataGridViewCCChgVoltRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCCChgVoltRise.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCCChgVoltRise.Location = new System.Drawing.Point(6, 12);
            this.dataGridViewCCChgVoltRise.Name = "dataGridViewCCChgVoltRise";
            this.dataGridViewCCChgVoltRise.ReDrawHead = false;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCCChgVoltRise.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewCCChgVoltRise.RowHeadersVisible = false;
            this.dataGridViewCCChgVoltRise.RowTemplate.Height = 23;
            this.dataGridViewCCChgVoltRise.Size = new System.Drawing.Size(633, 93);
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
            this.colCCChgVoltRiseL.Min = -9999999D;
            this.colCCChgVoltRiseL.Name = "colCCChgVoltRiseL";
            this.colCCChgVoltRiseL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltRiseL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltRiseL.TextInputType = CommonCtrl.LimitTextBox.InputType.小数;
            this.colCCChgVoltRiseL.Width = 95;
            // 
            // colCCChgVoltRiseH
            // 
            this.colCCChgVoltRiseH.HeaderText = "电压上限(mV)";
            this.colCCChgVoltRiseH.Max = 9999999D;
            this.colCCChgVoltRiseH.Min = -9999999D;
            this.colCCChgVoltRiseH.Name = "colCCChgVoltRiseH";
            this.colCCChgVoltRiseH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltRiseH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltRiseH.Width = 95;
            // 
            // colCCChgVoltRiseTime
            // 
            this.colCCChgVoltRiseTime.HeaderText = "时间间隔(ms)";
            this.colCCChgVoltRiseTime.Max = 9999999D;
            this.colCCChgVoltRiseTime.Name = "colCCChgVoltRiseTime";
            this.colCCChgVoltRiseTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCCChgVoltRiseTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCCChgVoltRiseTime.TextInputType = CommonCtrl.LimitTextBox.InputType.只能输入数字字母;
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
            this.colCCChgVoltRiseDV.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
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
            this.groupCCChgCurr.Location = new System.Drawing.Point(323, 17);
            this.groupCCChgCurr.Name = "groupCCChgCurr";
            this.groupCCChgCurr.Size = new System.Drawing.Size(332, 100);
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
            this.groupCCChgCurr.TabIndex = 54;
            this.groupCCChgCurr.Click += new System.EventHandler(this.groupCCChg_Click);
            // 
            // lblCCChgCurrPercent
            // 
            this.lblCCChgCurrPercent.AntiAlias = false;
            this.lblCCChgCurrPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgCurrPercent.Location = new System.Drawing.Point(9, 41);
            this.lblCCChgCurrPercent.Name = "lblCCChgCurrPercent";
            this.lblCCChgCurrPercent.Size = new System.Drawing.Size(154, 18);
            this.lblCCChgCurrPercent.TabIndex = 22;
            this.lblCCChgCurrPercent.Text = "百分比设置 >=";
            // 
            // lblCCChgCurrAbs
            // 
            this.lblCCChgCurrAbs.AntiAlias = false;
            this.lblCCChgCurrAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgCurrAbs.Location = new System.Drawing.Point(9, 17);
            this.lblCCChgCurrAbs.Name = "lblCCChgCurrAbs";
            this.lblCCChgCurrAbs.Size = new System.Drawing.Size(154, 18);
            this.lblCCChgCurrAbs.TabIndex = 21;
            this.lblCCChgCurrAbs.Text = "绝对值设置 >= ";
            // 
            // lblCCChgUnitCurrPercent
            // 
            this.lblCCChgUnitCurrPercent.AutoSize = true;
            this.lblCCChgUnitCurrPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitCurrPercent.Location = new System.Drawing.Point(248, 41);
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
            this.txtCCChgCurrPercent.Location = new System.Drawing.Point(169, 37);
            this.txtCCChgCurrPercent.Max = 100D;
            this.txtCCChgCurrPercent.Min = 0D;
            this.txtCCChgCurrPercent.Name = "txtCCChgCurrPercent";
            this.txtCCChgCurrPercent.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgCurrPercent.TabIndex = 8;
            this.txtCCChgCurrPercent.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgCurrPercent.TextEncode")));
            this.txtCCChgCurrPercent.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            // 
            // lblCCChgUnitCurrAbs
            // 
            this.lblCCChgUnitCurrAbs.AutoSize = true;
            this.lblCCChgUnitCurrAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitCurrAbs.Location = new System.Drawing.Point(248, 17);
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
            this.txtCCChgCurrAbs.Location = new System.Drawing.Point(169, 13);
            this.txtCCChgCurrAbs.MaxLength = 7;
            this.txtCCChgCurrAbs.Min = 0D;
            this.txtCCChgCurrAbs.Name = "txtCCChgCurrAbs";
            this.txtCCChgCurrAbs.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgCurrAbs.TabIndex = 7;
            this.txtCCChgCurrAbs.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgCurrAbs.TextEncode")));
            this.txtCCChgCurrAbs.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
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
            this.groupCCChgVolt.Location = new System.Drawing.Point(3, 17);
            this.groupCCChgVolt.Name = "groupCCChgVolt";
            this.groupCCChgVolt.Size = new System.Drawing.Size(312, 100);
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
            this.groupCCChgVolt.TabIndex = 53;
            this.groupCCChgVolt.Click += new System.EventHandler(this.groupCCChg_Click);
            // 
            // lblCCChgVoltL
            // 
            this.lblCCChgVoltL.AntiAlias = false;
            this.lblCCChgVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltL.Location = new System.Drawing.Point(8, 64);
            this.lblCCChgVoltL.Name = "lblCCChgVoltL";
            this.lblCCChgVoltL.Size = new System.Drawing.Size(134, 18);
            this.lblCCChgVoltL.TabIndex = 19;
            this.lblCCChgVoltL.Text = "电压下限 <=";
            // 
            // lblCCChgVoltH
            // 
            this.lblCCChgVoltH.AntiAlias = false;
            this.lblCCChgVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgVoltH.Location = new System.Drawing.Point(8, 41);
            this.lblCCChgVoltH.Name = "lblCCChgVoltH";
            this.lblCCChgVoltH.Size = new System.Drawing.Size(134, 18);
            this.lblCCChgVoltH.TabIndex = 18;
            this.lblCCChgVoltH.Text = "电压上限 >= ";
            // 
            // lblCCChgTime
            // 
            this.lblCCChgTime.AntiAlias = false;
            this.lblCCChgTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgTime.Location = new System.Drawing.Point(8, 17);
            this.lblCCChgTime.Name = "lblCCChgTime";
            this.lblCCChgTime.Size = new System.Drawing.Size(134, 18);
            this.lblCCChgTime.TabIndex = 17;
            this.lblCCChgTime.Text = "充电时间";
            // 
            // lblCCChgUnitVoltL
            // 
            this.lblCCChgUnitVoltL.AutoSize = true;
            this.lblCCChgUnitVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitVoltL.Location = new System.Drawing.Point(229, 67);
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
            this.txtCCChgVoltL.Location = new System.Drawing.Point(148, 63);
            this.txtCCChgVoltL.MaxLength = 7;
            this.txtCCChgVoltL.Name = "txtCCChgVoltL";
            this.txtCCChgVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltL.TabIndex = 6;
            this.txtCCChgVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltL.TextEncode")));
            this.txtCCChgVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.小数;
            // 
            // lblCCChgUnitVoltH
            // 
            this.lblCCChgUnitVoltH.AutoSize = true;
            this.lblCCChgUnitVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgUnitVoltH.Location = new System.Drawing.Point(229, 42);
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
            this.txtCCChgVoltH.Location = new System.Drawing.Point(148, 37);
            this.txtCCChgVoltH.MaxLength = 7;
            this.txtCCChgVoltH.Name = "txtCCChgVoltH";
            this.txtCCChgVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltH.TabIndex = 5;
            this.txtCCChgVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltH.TextEncode")));
            this.txtCCChgVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.小数;
            // 
            // txtCCChgSec
            // 
            this.txtCCChgSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgSec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgSec.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgSec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgSec.Location = new System.Drawing.Point(208, 12);
            this.txtCCChgSec.Max = 59D;
            this.txtCCChgSec.MaxLength = 2;
            this.txtCCChgSec.Min = 0D;
            this.txtCCChgSec.Name = "txtCCChgSec";
            this.txtCCChgSec.Size = new System.Drawing.Size(35, 23);
            this.txtCCChgSec.TabIndex = 3;
            this.txtCCChgSec.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgSec.TextEncode")));
            this.txtCCChgSec.TextInputType = CommonCtrl.LimitTextBox.InputType.只能输入数字字母;
            // 
            // txtCCChgMin
            // 
            this.txtCCChgMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgMin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgMin.Location = new System.Drawing.Point(148, 12);
            this.txtCCChgMin.Max = 9999D;
            this.txtCCChgMin.MaxLength = 4;
            this.txtCCChgMin.Min = 0D;
            this.txtCCChgMin.Name = "txtCCChgMin";
            this.txtCCChgMin.Size = new System.Drawing.Size(35, 23);
            this.txtCCChgMin.TabIndex = 2;
            this.txtCCChgMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgMin.TextEncode")));
            this.txtCCChgMin.TextInputType = CommonCtrl.LimitTextBox.InputType.只能输入数字字母;
            // 
            // lblCCChgSec
            // 
            this.lblCCChgSec.AutoSize = true;
            this.lblCCChgSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgSec.Location = new System.Drawing.Point(243, 17);
            this.lblCCChgSec.Name = "lblCCChgSec";
            this.lblCCChgSec.Size = new System.Drawing.Size(13, 16);
            this.lblCCChgSec.TabIndex = 7;
            this.lblCCChgSec.Text = "s";
            // 
            // lblCCChgMin
            // 
            this.lblCCChgMin.AutoSize = true;
            this.lblCCChgMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCCChgMin.Location = new System.Drawing.Point(184, 17);
            this.lblCCChgMin.Name = "lblCCChgMin";
            this.lblCCChgMin.Size = new System.Drawing.Size(25, 16);
            this.lblCCChgMin.TabIndex = 6;
            this.lblCCChgMin.Text = "min";
            // 
            // lblTempWorkRise
            // 
            this.lblTempWorkRise.AutoSize = true;
            this.lblTempWorkRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempWorkRise.Location = new System.Drawing.Point(17, 430);
            this.lblTempWorkRise.Name = "lblTempWorkRise";
            this.lblTempWorkRise.Size = new System.Drawing.Size(105, 18);
            this.lblTempWorkRise.TabIndex = 52;
            this.lblTempWorkRise.Text = "温度忙时突升(T4)";
            // 
            // lblPressWorkRise
            // 
            this.lblPressWorkRise.AutoSize = true;
            this.lblPressWorkRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressWorkRise.Location = new System.Drawing.Point(327, 431);
            this.lblPressWorkRise.Name = "lblPressWorkRise";
            this.lblPressWorkRise.Size = new System.Drawing.Size(105, 18);
            this.lblPressWorkRise.TabIndex = 51;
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
            this.groupPressWorkRise.Location = new System.Drawing.Point(318, 438);
            this.groupPressWorkRise.Name = "groupPressWorkRise";
            this.groupPressWorkRise.Size = new System.Drawing.Size(337, 45);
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
            this.groupPressWorkRise.TabIndex = 50;
            this.groupPressWorkRise.Click += new System.EventHandler(this.groupCCChg_Click);
            // 
            // lblPressRise
            // 
            this.lblPressRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressRise.Location = new System.Drawing.Point(10, 9);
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
            this.lblPressRiseUnit.Location = new System.Drawing.Point(218, 16);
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
            this.txtPressRise.Location = new System.Drawing.Point(141, 12);
            this.txtPressRise.MaxLength = 7;
            this.txtPressRise.Name = "txtPressRise";
            this.txtPressRise.Size = new System.Drawing.Size(70, 23);
            this.txtPressRise.TabIndex = 11;
            this.txtPressRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressRise.TextEncode")));
            this.txtPressRise.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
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
            this.groupTempWorkRise.Location = new System.Drawing.Point(3, 438);
            this.groupTempWorkRise.Name = "groupTempWorkRise";
            this.groupTempWorkRise.Size = new System.Drawing.Size(312, 45);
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
            this.groupTempWorkRise.TabIndex = 49;
            this.groupTempWorkRise.Click += new System.EventHandler(this.groupCCChg_Click);
            // 
            // lblTempRise
            // 
            this.lblTempRise.AntiAlias = false;
            this.lblTempRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRise.Location = new System.Drawing.Point(10, 16);
            this.lblTempRise.Name = "lblTempRise";
            this.lblTempRise.Size = new System.Drawing.Size(144, 18);
            this.lblTempRise.TabIndex = 23;
            this.lblTempRise.Text = "温度突升 >= ";
            // 
            // lblTempRiseUnit
            // 
            this.lblTempRiseUnit.AutoSize = true;
            this.lblTempRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRiseUnit.Location = new System.Drawing.Point(243, 16);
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
            this.txtTempRise.Location = new System.Drawing.Point(161, 12);
            this.txtTempRise.MaxLength = 7;
            this.txtTempRise.Name = "txtTempRise";
            this.txtTempRise.Size = new System.Drawing.Size(70, 23);
            this.txtTempRise.TabIndex = 10;
            this.txtTempRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempRise.TextEncode")));
            this.txtTempRise.TextInputType = CommonCtrl.LimitTextBox.InputType.数字类型;
            // 
            // TelletiaPrtCCCVChg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(694, 528);
            this.Controls.Add(this.panelCCCV);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtCCCVChg";
            this.Text = "TelletiaPrtCCCVChg";
            this.panelCCCV.ResumeLayout(false);
            this.panelCCCV.PerformLayout();
            this.groupPanelCycleIR.ResumeLayout(false);
            this.groupPanelCycleIR.PerformLayout();
            this.grpDelayProtection.ResumeLayout(false);
            this.grpDelayProtection.PerformLayout();
            this.groupPanelCurrSafe.ResumeLayout(false);
            this.groupPanelCurrSafe.PerformLayout();
            this.groupCVChgVoltPrt.ResumeLayout(false);
            this.groupCVChgVoltPrt.PerformLayout();
            this.groupCVChgCurrWave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCVChgCurrWave)).EndInit();
            this.groupCVChgCurrPrt.ResumeLayout(false);
            this.groupCVChgCurrPrt.PerformLayout();
            this.groupCCChgVoltPrtFloor.ResumeLayout(false);
            this.groupCCChgVoltPrtFloor.PerformLayout();
            this.groupCCChgVoltPrt.ResumeLayout(false);
            this.groupCCChgVoltPrt.PerformLayout();
            this.groupCCChgVoltWave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCChgVoltWave)).EndInit();
            this.groupCCChgVoltRise.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCCChgVoltRise)).EndInit();
            this.groupCCChgCurr.ResumeLayout(false);
            this.groupCCChgCurr.PerformLayout();
            this.groupCCChgVolt.ResumeLayout(false);
            this.groupCCChgVolt.PerformLayout();
            this.groupPressWorkRise.ResumeLayout(false);
            this.groupPressWorkRise.PerformLayout();
            this.groupTempWorkRise.ResumeLayout(false);
            this.groupTempWorkRise.PerformLayout();
            this.ResumeLayout(false);

        }
    }

}
