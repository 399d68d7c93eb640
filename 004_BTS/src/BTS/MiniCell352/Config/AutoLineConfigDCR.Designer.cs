namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigDCR : AutoLineConfigForm
    {
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigDCR));
			this.groupDcrI2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblDcrICycle2 = new System.Windows.Forms.Label();
			this.TextBoxCycle2 = new CommonCtrl.LimitTextBox();
			this.lblDcrICycleFrom2 = new System.Windows.Forms.Label();
			this.lblI2Time = new System.Windows.Forms.Label();
			this.txtI2Time = new CommonCtrl.LimitTextBox();
			this.radioI2Time = new System.Windows.Forms.RadioButton();
			this.lblI2Seq = new System.Windows.Forms.Label();
			this.txtI2Seq = new CommonCtrl.LimitTextBox();
			this.radioI2Seq = new System.Windows.Forms.RadioButton();
			this.radioILastRecord2 = new System.Windows.Forms.RadioButton();
			this.radioIFirstRecord2 = new System.Windows.Forms.RadioButton();
			this.lblDcrIStep2 = new System.Windows.Forms.Label();
			this.TextBoxCurrent2 = new CommonCtrl.LimitTextBox();
			this.lblDcrIStepFrom2 = new System.Windows.Forms.Label();
			this.groupPanelTemp = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.lmtxtAValueHX4 = new CommonCtrl.LimitTextBox();
			this.radioBtnCal3 = new System.Windows.Forms.RadioButton();
			this.label12 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lmtxtKValueHX4 = new CommonCtrl.LimitTextBox();
			this.radioBtnCal2 = new System.Windows.Forms.RadioButton();
			this.radioBtnCal1 = new System.Windows.Forms.RadioButton();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.chkUseTempCompen = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lmtxtCValue = new CommonCtrl.LimitTextBox();
			this.lmtxtBValue = new CommonCtrl.LimitTextBox();
			this.lmtxtKValue = new CommonCtrl.LimitTextBox();
			this.lmtxtAValue = new CommonCtrl.LimitTextBox();
			this.groupDcrI = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblDcrICycle = new System.Windows.Forms.Label();
			this.TextBoxCycle1 = new CommonCtrl.LimitTextBox();
			this.lblDcrICycleFrom = new System.Windows.Forms.Label();
			this.lblI1Time = new System.Windows.Forms.Label();
			this.txtI1Time = new CommonCtrl.LimitTextBox();
			this.radioI1Time = new System.Windows.Forms.RadioButton();
			this.lblI1Seq = new System.Windows.Forms.Label();
			this.txtI1Seq = new CommonCtrl.LimitTextBox();
			this.radioI1Seq = new System.Windows.Forms.RadioButton();
			this.radioILastRecord = new System.Windows.Forms.RadioButton();
			this.radioIFirstRecord = new System.Windows.Forms.RadioButton();
			this.lblDcrIStep = new System.Windows.Forms.Label();
			this.TextBoxCurrent = new CommonCtrl.LimitTextBox();
			this.lblDcrIStepFrom = new System.Windows.Forms.Label();
			this.groupDcrV2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblDcrV2Cycle = new System.Windows.Forms.Label();
			this.TextBoxCycleV2 = new CommonCtrl.LimitTextBox();
			this.lblDcrV2CycleFrom = new System.Windows.Forms.Label();
			this.lblV2Time = new System.Windows.Forms.Label();
			this.txtV2Time = new CommonCtrl.LimitTextBox();
			this.radioV2Time = new System.Windows.Forms.RadioButton();
			this.lblV2Seq = new System.Windows.Forms.Label();
			this.txtV2Seq = new CommonCtrl.LimitTextBox();
			this.radioV2Seq = new System.Windows.Forms.RadioButton();
			this.radioV2LastRecord = new System.Windows.Forms.RadioButton();
			this.radioV2FirstRecord = new System.Windows.Forms.RadioButton();
			this.lblDcrV2Step = new System.Windows.Forms.Label();
			this.TextBoxStepV2 = new CommonCtrl.LimitTextBox();
			this.lblDcrV2StepFrom = new System.Windows.Forms.Label();
			this.groupDcrV1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblDcrV1Cycle = new System.Windows.Forms.Label();
			this.TextBoxCycleV1 = new CommonCtrl.LimitTextBox();
			this.lblDcrV1CycleFrom = new System.Windows.Forms.Label();
			this.lblV1Time = new System.Windows.Forms.Label();
			this.txtV1Time = new CommonCtrl.LimitTextBox();
			this.radioV1Time = new System.Windows.Forms.RadioButton();
			this.lblV1Seq = new System.Windows.Forms.Label();
			this.txtV1Seq = new CommonCtrl.LimitTextBox();
			this.radioV1Seq = new System.Windows.Forms.RadioButton();
			this.radioV1LastRecord = new System.Windows.Forms.RadioButton();
			this.radioV1FirstRecord = new System.Windows.Forms.RadioButton();
			this.lblDcrV1Step = new System.Windows.Forms.Label();
			this.TextBoxStepV1 = new CommonCtrl.LimitTextBox();
			this.lblDcrV1StepFrom = new System.Windows.Forms.Label();
			this.groupInputV = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.TextBoxDcrEndV = new CommonCtrl.LimitTextBox();
			this.lblDcrInputEndV = new System.Windows.Forms.Label();
			this.lblDcrInputStartV = new System.Windows.Forms.Label();
			this.TextBoxDcrStartV = new CommonCtrl.LimitTextBox();
			this.radioISelectInput = new System.Windows.Forms.RadioButton();
			this.lblDcrInputCycle = new System.Windows.Forms.Label();
			this.TextBoxDcrinputCycle = new CommonCtrl.LimitTextBox();
			this.lblDcrInputCycleFrom = new System.Windows.Forms.Label();
			this.lblDcrInputStep = new System.Windows.Forms.Label();
			this.TextBoxDcrinputstep = new CommonCtrl.LimitTextBox();
			this.lblDcrInputStepFrom = new System.Windows.Forms.Label();
			this.groupIntputI = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblDCRI2Intput = new System.Windows.Forms.Label();
			this.lblCapI1Intput = new System.Windows.Forms.Label();
			this.TextBoxDCRI2 = new CommonCtrl.LimitTextBox();
			this.TextBoxCapI1 = new CommonCtrl.LimitTextBox();
			this.lblDCRInputI2From = new System.Windows.Forms.Label();
			this.lblCapInputI1From = new System.Windows.Forms.Label();
			this.groupDcrV3 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblDcrV3Cycle = new System.Windows.Forms.Label();
			this.TextBoxCycleV3 = new CommonCtrl.LimitTextBox();
			this.lblDcrV3CycleFrom = new System.Windows.Forms.Label();
			this.lblV3Time = new System.Windows.Forms.Label();
			this.txtV3Time = new CommonCtrl.LimitTextBox();
			this.radioV3Time = new System.Windows.Forms.RadioButton();
			this.lblV3Seq = new System.Windows.Forms.Label();
			this.txtV3Seq = new CommonCtrl.LimitTextBox();
			this.radioV3Seq = new System.Windows.Forms.RadioButton();
			this.radioV3LastRecord = new System.Windows.Forms.RadioButton();
			this.radioV3FirstRecord = new System.Windows.Forms.RadioButton();
			this.lblDcrV3Step = new System.Windows.Forms.Label();
			this.TextBoxStepV3 = new CommonCtrl.LimitTextBox();
			this.lblDcrV3StepFrom = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupDcrV4 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblDcrV4Cycle = new System.Windows.Forms.Label();
			this.TextBoxCycleV4 = new CommonCtrl.LimitTextBox();
			this.lblDcrV4CycleFrom = new System.Windows.Forms.Label();
			this.lblV4Time = new System.Windows.Forms.Label();
			this.txtV4Time = new CommonCtrl.LimitTextBox();
			this.radioV4Time = new System.Windows.Forms.RadioButton();
			this.lblV4Seq = new System.Windows.Forms.Label();
			this.txtV4Seq = new CommonCtrl.LimitTextBox();
			this.radioV4Seq = new System.Windows.Forms.RadioButton();
			this.radioV4LastRecord = new System.Windows.Forms.RadioButton();
			this.radioV4FirstRecord = new System.Windows.Forms.RadioButton();
			this.lblDcrV4Step = new System.Windows.Forms.Label();
			this.TextBoxStepV4 = new CommonCtrl.LimitTextBox();
			this.lblDcrV4StepFrom = new System.Windows.Forms.Label();
			this.grpDcirOffset = new CommonCtrl.GroupBoxExBorder();
			this.pnlWCF = new System.Windows.Forms.Panel();
			this.labelPlace = new System.Windows.Forms.Label();
			this.limitTextBoxNumber = new CommonCtrl.LimitTextBox();
			this.labelPre = new System.Windows.Forms.Label();
			this.checkBoxFileMatchesBarcode = new System.Windows.Forms.CheckBox();
			this.comboBoxDcirOffsetFileChange = new System.Windows.Forms.ComboBox();
			this.labelDcirOffsetFileChange = new System.Windows.Forms.Label();
			this.labelDcirOffsetFilePath = new System.Windows.Forms.Label();
			this.btnSelDcirOffsetFilePath = new System.Windows.Forms.Button();
			this.TextBoxDcirOffsetFilePath = new CommonCtrl.LimitTextBox();
			this.ckbIsUseDcirOffset = new System.Windows.Forms.CheckBox();
			this.panelExBorder2 = new CommonCtrl.PanelExBorder();
			this.groupDcrI3 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblDcrICycle3 = new System.Windows.Forms.Label();
			this.TextBoxCycle3 = new CommonCtrl.LimitTextBox();
			this.lblDcrICycleFrom3 = new System.Windows.Forms.Label();
			this.lblI3Time = new System.Windows.Forms.Label();
			this.txtI3Time = new CommonCtrl.LimitTextBox();
			this.radioI3Time = new System.Windows.Forms.RadioButton();
			this.lblI3Seq = new System.Windows.Forms.Label();
			this.txtI3Seq = new CommonCtrl.LimitTextBox();
			this.radioI3Seq = new System.Windows.Forms.RadioButton();
			this.radioILastRecord3 = new System.Windows.Forms.RadioButton();
			this.radioIFirstRecord3 = new System.Windows.Forms.RadioButton();
			this.lblDcrIStep3 = new System.Windows.Forms.Label();
			this.TextBoxCurrent3 = new CommonCtrl.LimitTextBox();
			this.lblDcrIStepFrom3 = new System.Windows.Forms.Label();
			this.groupDcrI4 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblDcrICycle4 = new System.Windows.Forms.Label();
			this.TextBoxCycle4 = new CommonCtrl.LimitTextBox();
			this.lblDcrICycleFrom4 = new System.Windows.Forms.Label();
			this.lblI4Time = new System.Windows.Forms.Label();
			this.txtI4Time = new CommonCtrl.LimitTextBox();
			this.radioI4Time = new System.Windows.Forms.RadioButton();
			this.lblI4Seq = new System.Windows.Forms.Label();
			this.txtI4Seq = new CommonCtrl.LimitTextBox();
			this.radioI4Seq = new System.Windows.Forms.RadioButton();
			this.radioILastRecord4 = new System.Windows.Forms.RadioButton();
			this.radioIFirstRecord4 = new System.Windows.Forms.RadioButton();
			this.lblDcrIStep4 = new System.Windows.Forms.Label();
			this.TextBoxCurrent4 = new CommonCtrl.LimitTextBox();
			this.lblDcrIStepFrom4 = new System.Windows.Forms.Label();
			this.groupDcrI2.SuspendLayout();
			this.groupPanelTemp.SuspendLayout();
			this.groupDcrI.SuspendLayout();
			this.groupDcrV2.SuspendLayout();
			this.groupDcrV1.SuspendLayout();
			this.groupInputV.SuspendLayout();
			this.groupIntputI.SuspendLayout();
			this.groupDcrV3.SuspendLayout();
			this.groupDcrV4.SuspendLayout();
			this.grpDcirOffset.SuspendLayout();
			this.pnlWCF.SuspendLayout();
			this.groupDcrI3.SuspendLayout();
			this.groupDcrI4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupDcrI2
			// 
			this.groupDcrI2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupDcrI2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupDcrI2.Controls.Add(this.lblDcrICycle2);
			this.groupDcrI2.Controls.Add(this.TextBoxCycle2);
			this.groupDcrI2.Controls.Add(this.lblDcrICycleFrom2);
			this.groupDcrI2.Controls.Add(this.lblI2Time);
			this.groupDcrI2.Controls.Add(this.txtI2Time);
			this.groupDcrI2.Controls.Add(this.radioI2Time);
			this.groupDcrI2.Controls.Add(this.lblI2Seq);
			this.groupDcrI2.Controls.Add(this.txtI2Seq);
			this.groupDcrI2.Controls.Add(this.radioI2Seq);
			this.groupDcrI2.Controls.Add(this.radioILastRecord2);
			this.groupDcrI2.Controls.Add(this.radioIFirstRecord2);
			this.groupDcrI2.Controls.Add(this.lblDcrIStep2);
			this.groupDcrI2.Controls.Add(this.TextBoxCurrent2);
			this.groupDcrI2.Controls.Add(this.lblDcrIStepFrom2);
			this.groupDcrI2.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupDcrI2.DrawTitleBox = false;
			this.groupDcrI2.Location = new System.Drawing.Point(8, 454);
			this.groupDcrI2.Name = "groupDcrI2";
			this.groupDcrI2.Size = new System.Drawing.Size(417, 78);
			this.groupDcrI2.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupDcrI2.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupDcrI2.Style.BackColorGradientAngle = 90;
			this.groupDcrI2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI2.Style.BorderBottomWidth = 1;
			this.groupDcrI2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupDcrI2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI2.Style.BorderLeftWidth = 1;
			this.groupDcrI2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI2.Style.BorderRightWidth = 1;
			this.groupDcrI2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI2.Style.BorderTopWidth = 1;
			this.groupDcrI2.Style.CornerDiameter = 4;
			this.groupDcrI2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupDcrI2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupDcrI2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupDcrI2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrI2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrI2.TabIndex = 38;
			this.groupDcrI2.Text = "电流I2取值";
			this.groupDcrI2.Visible = false;
			// 
			// lblDcrICycle2
			// 
			this.lblDcrICycle2.AutoSize = true;
			this.lblDcrICycle2.Location = new System.Drawing.Point(85, 29);
			this.lblDcrICycle2.Name = "lblDcrICycle2";
			this.lblDcrICycle2.Size = new System.Drawing.Size(29, 12);
			this.lblDcrICycle2.TabIndex = 22;
			this.lblDcrICycle2.Text = "循环";
			this.lblDcrICycle2.Visible = false;
			// 
			// TextBoxCycle2
			// 
			this.TextBoxCycle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCycle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCycle2.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCycle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCycle2.Location = new System.Drawing.Point(35, 26);
			this.TextBoxCycle2.Name = "TextBoxCycle2";
			this.TextBoxCycle2.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCycle2.TabIndex = 21;
			this.TextBoxCycle2.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCycle2.TextEncode")));
			this.TextBoxCycle2.TextInputType = CommonCtrl.LimitTextBox.InputType.numberInt;
			this.TextBoxCycle2.Visible = false;
			// 
			// lblDcrICycleFrom2
			// 
			this.lblDcrICycleFrom2.AutoSize = true;
			this.lblDcrICycleFrom2.Location = new System.Drawing.Point(12, 29);
			this.lblDcrICycleFrom2.Name = "lblDcrICycleFrom2";
			this.lblDcrICycleFrom2.Size = new System.Drawing.Size(17, 12);
			this.lblDcrICycleFrom2.TabIndex = 20;
			this.lblDcrICycleFrom2.Text = "第";
			this.lblDcrICycleFrom2.Visible = false;
			// 
			// lblI2Time
			// 
			this.lblI2Time.AutoSize = true;
			this.lblI2Time.Location = new System.Drawing.Point(359, 32);
			this.lblI2Time.Name = "lblI2Time";
			this.lblI2Time.Size = new System.Drawing.Size(41, 12);
			this.lblI2Time.TabIndex = 10;
			this.lblI2Time.Text = "ms记录";
			this.lblI2Time.Visible = false;
			// 
			// txtI2Time
			// 
			this.txtI2Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtI2Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtI2Time.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtI2Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtI2Time.Location = new System.Drawing.Point(307, 27);
			this.txtI2Time.Name = "txtI2Time";
			this.txtI2Time.ReadOnly = true;
			this.txtI2Time.Size = new System.Drawing.Size(47, 23);
			this.txtI2Time.TabIndex = 9;
			this.txtI2Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtI2Time.TextEncode")));
			this.txtI2Time.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtI2Time.Visible = false;
			// 
			// radioI2Time
			// 
			this.radioI2Time.AutoSize = true;
			this.radioI2Time.Location = new System.Drawing.Point(266, 31);
			this.radioI2Time.Name = "radioI2Time";
			this.radioI2Time.Size = new System.Drawing.Size(35, 16);
			this.radioI2Time.TabIndex = 8;
			this.radioI2Time.TabStop = true;
			this.radioI2Time.Text = "第";
			this.radioI2Time.UseVisualStyleBackColor = true;
			this.radioI2Time.Visible = false;
			this.radioI2Time.CheckedChanged += new System.EventHandler(this.radioI2Time_CheckedChanged);
			// 
			// lblI2Seq
			// 
			this.lblI2Seq.AutoSize = true;
			this.lblI2Seq.Location = new System.Drawing.Point(216, 32);
			this.lblI2Seq.Name = "lblI2Seq";
			this.lblI2Seq.Size = new System.Drawing.Size(41, 12);
			this.lblI2Seq.TabIndex = 7;
			this.lblI2Seq.Text = "条记录";
			this.lblI2Seq.Visible = false;
			// 
			// txtI2Seq
			// 
			this.txtI2Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtI2Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtI2Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtI2Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtI2Seq.Location = new System.Drawing.Point(164, 27);
			this.txtI2Seq.Name = "txtI2Seq";
			this.txtI2Seq.ReadOnly = true;
			this.txtI2Seq.Size = new System.Drawing.Size(47, 23);
			this.txtI2Seq.TabIndex = 6;
			this.txtI2Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtI2Seq.TextEncode")));
			this.txtI2Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtI2Seq.Visible = false;
			// 
			// radioI2Seq
			// 
			this.radioI2Seq.AutoSize = true;
			this.radioI2Seq.Location = new System.Drawing.Point(123, 31);
			this.radioI2Seq.Name = "radioI2Seq";
			this.radioI2Seq.Size = new System.Drawing.Size(35, 16);
			this.radioI2Seq.TabIndex = 5;
			this.radioI2Seq.TabStop = true;
			this.radioI2Seq.Text = "第";
			this.radioI2Seq.UseVisualStyleBackColor = true;
			this.radioI2Seq.Visible = false;
			this.radioI2Seq.CheckedChanged += new System.EventHandler(this.radioI2Seq_CheckedChanged);
			// 
			// radioILastRecord2
			// 
			this.radioILastRecord2.AutoSize = true;
			this.radioILastRecord2.Location = new System.Drawing.Point(266, 5);
			this.radioILastRecord2.Name = "radioILastRecord2";
			this.radioILastRecord2.Size = new System.Drawing.Size(95, 16);
			this.radioILastRecord2.TabIndex = 4;
			this.radioILastRecord2.TabStop = true;
			this.radioILastRecord2.Text = "最后一条记录";
			this.radioILastRecord2.UseVisualStyleBackColor = true;
			// 
			// radioIFirstRecord2
			// 
			this.radioIFirstRecord2.AutoSize = true;
			this.radioIFirstRecord2.Location = new System.Drawing.Point(123, 5);
			this.radioIFirstRecord2.Name = "radioIFirstRecord2";
			this.radioIFirstRecord2.Size = new System.Drawing.Size(83, 16);
			this.radioIFirstRecord2.TabIndex = 3;
			this.radioIFirstRecord2.TabStop = true;
			this.radioIFirstRecord2.Text = "第一条记录";
			this.radioIFirstRecord2.UseVisualStyleBackColor = true;
			// 
			// lblDcrIStep2
			// 
			this.lblDcrIStep2.AutoSize = true;
			this.lblDcrIStep2.Location = new System.Drawing.Point(85, 7);
			this.lblDcrIStep2.Name = "lblDcrIStep2";
			this.lblDcrIStep2.Size = new System.Drawing.Size(29, 12);
			this.lblDcrIStep2.TabIndex = 2;
			this.lblDcrIStep2.Text = "工步";
			// 
			// TextBoxCurrent2
			// 
			this.TextBoxCurrent2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCurrent2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCurrent2.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCurrent2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCurrent2.Location = new System.Drawing.Point(35, 2);
			this.TextBoxCurrent2.Name = "TextBoxCurrent2";
			this.TextBoxCurrent2.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCurrent2.TabIndex = 1;
			this.TextBoxCurrent2.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCurrent2.TextEncode")));
			this.TextBoxCurrent2.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// lblDcrIStepFrom2
			// 
			this.lblDcrIStepFrom2.AutoSize = true;
			this.lblDcrIStepFrom2.Location = new System.Drawing.Point(12, 7);
			this.lblDcrIStepFrom2.Name = "lblDcrIStepFrom2";
			this.lblDcrIStepFrom2.Size = new System.Drawing.Size(17, 12);
			this.lblDcrIStepFrom2.TabIndex = 0;
			this.lblDcrIStepFrom2.Text = "第";
			// 
			// groupPanelTemp
			// 
			this.groupPanelTemp.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanelTemp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanelTemp.Controls.Add(this.label1);
			this.groupPanelTemp.Controls.Add(this.lmtxtAValueHX4);
			this.groupPanelTemp.Controls.Add(this.radioBtnCal3);
			this.groupPanelTemp.Controls.Add(this.label12);
			this.groupPanelTemp.Controls.Add(this.label2);
			this.groupPanelTemp.Controls.Add(this.lmtxtKValueHX4);
			this.groupPanelTemp.Controls.Add(this.radioBtnCal2);
			this.groupPanelTemp.Controls.Add(this.radioBtnCal1);
			this.groupPanelTemp.Controls.Add(this.label11);
			this.groupPanelTemp.Controls.Add(this.label10);
			this.groupPanelTemp.Controls.Add(this.chkUseTempCompen);
			this.groupPanelTemp.Controls.Add(this.label7);
			this.groupPanelTemp.Controls.Add(this.label5);
			this.groupPanelTemp.Controls.Add(this.label9);
			this.groupPanelTemp.Controls.Add(this.label3);
			this.groupPanelTemp.Controls.Add(this.lmtxtCValue);
			this.groupPanelTemp.Controls.Add(this.lmtxtBValue);
			this.groupPanelTemp.Controls.Add(this.lmtxtKValue);
			this.groupPanelTemp.Controls.Add(this.lmtxtAValue);
			this.groupPanelTemp.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupPanelTemp.DrawTitleBox = false;
			this.groupPanelTemp.Location = new System.Drawing.Point(8, 12);
			this.groupPanelTemp.Name = "groupPanelTemp";
			this.groupPanelTemp.Size = new System.Drawing.Size(417, 190);
			this.groupPanelTemp.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanelTemp.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanelTemp.Style.BackColorGradientAngle = 90;
			this.groupPanelTemp.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelTemp.Style.BorderBottomWidth = 1;
			this.groupPanelTemp.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupPanelTemp.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelTemp.Style.BorderLeftWidth = 1;
			this.groupPanelTemp.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelTemp.Style.BorderRightWidth = 1;
			this.groupPanelTemp.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelTemp.Style.BorderTopWidth = 1;
			this.groupPanelTemp.Style.CornerDiameter = 4;
			this.groupPanelTemp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanelTemp.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupPanelTemp.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanelTemp.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelTemp.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelTemp.TabIndex = 37;
			this.groupPanelTemp.Text = "温度补偿计算";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(256, 140);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 13;
			this.label1.Text = "A值：";
			// 
			// lmtxtAValueHX4
			// 
			this.lmtxtAValueHX4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.lmtxtAValueHX4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lmtxtAValueHX4.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lmtxtAValueHX4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.lmtxtAValueHX4.Location = new System.Drawing.Point(310, 136);
			this.lmtxtAValueHX4.Name = "lmtxtAValueHX4";
			this.lmtxtAValueHX4.Size = new System.Drawing.Size(44, 23);
			this.lmtxtAValueHX4.TabIndex = 12;
			this.lmtxtAValueHX4.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtAValueHX4.TextEncode")));
			this.lmtxtAValueHX4.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			// 
			// radioBtnCal3
			// 
			this.radioBtnCal3.AutoSize = true;
			this.radioBtnCal3.Location = new System.Drawing.Point(24, 120);
			this.radioBtnCal3.Name = "radioBtnCal3";
			this.radioBtnCal3.Size = new System.Drawing.Size(14, 13);
			this.radioBtnCal3.TabIndex = 11;
			this.radioBtnCal3.TabStop = true;
			this.radioBtnCal3.UseVisualStyleBackColor = true;
			this.radioBtnCal3.CheckedChanged += new System.EventHandler(this.radioBtnCal3_CheckedChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(42, 122);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(353, 12);
			this.label12.TabIndex = 10;
			this.label12.Text = "HX4补偿：  DCR结果值 = DCR测量值 - K(T - A℃)(A默认值：25)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(148, 143);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 9;
			this.label2.Text = "K值：";
			// 
			// lmtxtKValueHX4
			// 
			this.lmtxtKValueHX4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.lmtxtKValueHX4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lmtxtKValueHX4.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lmtxtKValueHX4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.lmtxtKValueHX4.Location = new System.Drawing.Point(200, 139);
			this.lmtxtKValueHX4.Name = "lmtxtKValueHX4";
			this.lmtxtKValueHX4.Size = new System.Drawing.Size(44, 23);
			this.lmtxtKValueHX4.TabIndex = 8;
			this.lmtxtKValueHX4.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtKValueHX4.TextEncode")));
			this.lmtxtKValueHX4.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			// 
			// radioBtnCal2
			// 
			this.radioBtnCal2.AutoSize = true;
			this.radioBtnCal2.Location = new System.Drawing.Point(25, 74);
			this.radioBtnCal2.Name = "radioBtnCal2";
			this.radioBtnCal2.Size = new System.Drawing.Size(14, 13);
			this.radioBtnCal2.TabIndex = 7;
			this.radioBtnCal2.TabStop = true;
			this.radioBtnCal2.UseVisualStyleBackColor = true;
			this.radioBtnCal2.CheckedChanged += new System.EventHandler(this.radioBtnCal2_CheckedChanged);
			// 
			// radioBtnCal1
			// 
			this.radioBtnCal1.AutoSize = true;
			this.radioBtnCal1.Location = new System.Drawing.Point(25, 25);
			this.radioBtnCal1.Name = "radioBtnCal1";
			this.radioBtnCal1.Size = new System.Drawing.Size(14, 13);
			this.radioBtnCal1.TabIndex = 6;
			this.radioBtnCal1.TabStop = true;
			this.radioBtnCal1.UseVisualStyleBackColor = true;
			this.radioBtnCal1.CheckedChanged += new System.EventHandler(this.radioBtnCal1_CheckedChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(43, 76);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(317, 12);
			this.label11.TabIndex = 5;
			this.label11.Text = "San01补偿：DCR结果值 = DCR测量值 + K(K默认值：-0.14)";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(43, 20);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(307, 27);
			this.label10.TabIndex = 4;
			this.label10.Text = "Gen3补偿： DCR校正值 = DCR测量值 + A*((1/T)+B)+C 默认值： A(-17.42) B(-0.04) C(-0" +
    ".203)";
			// 
			// chkUseTempCompen
			// 
			this.chkUseTempCompen.AutoSize = true;
			this.chkUseTempCompen.Location = new System.Drawing.Point(16, 2);
			this.chkUseTempCompen.Name = "chkUseTempCompen";
			this.chkUseTempCompen.Size = new System.Drawing.Size(96, 16);
			this.chkUseTempCompen.TabIndex = 3;
			this.chkUseTempCompen.Text = "启用温度补偿";
			this.chkUseTempCompen.UseVisualStyleBackColor = true;
			this.chkUseTempCompen.CheckedChanged += new System.EventHandler(this.chkUseTempCompen_CheckedChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(256, 53);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 12);
			this.label7.TabIndex = 2;
			this.label7.Text = "C值：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(150, 53);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 2;
			this.label5.Text = "B值：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(149, 97);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 12);
			this.label9.TabIndex = 2;
			this.label9.Text = "K值：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(65, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "A值：";
			// 
			// lmtxtCValue
			// 
			this.lmtxtCValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.lmtxtCValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lmtxtCValue.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lmtxtCValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.lmtxtCValue.Location = new System.Drawing.Point(310, 49);
			this.lmtxtCValue.Name = "lmtxtCValue";
			this.lmtxtCValue.Size = new System.Drawing.Size(40, 23);
			this.lmtxtCValue.TabIndex = 1;
			this.lmtxtCValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtCValue.TextEncode")));
			this.lmtxtCValue.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			// 
			// lmtxtBValue
			// 
			this.lmtxtBValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.lmtxtBValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lmtxtBValue.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lmtxtBValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.lmtxtBValue.Location = new System.Drawing.Point(200, 49);
			this.lmtxtBValue.Name = "lmtxtBValue";
			this.lmtxtBValue.Size = new System.Drawing.Size(40, 23);
			this.lmtxtBValue.TabIndex = 1;
			this.lmtxtBValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtBValue.TextEncode")));
			this.lmtxtBValue.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			// 
			// lmtxtKValue
			// 
			this.lmtxtKValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.lmtxtKValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lmtxtKValue.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lmtxtKValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.lmtxtKValue.Location = new System.Drawing.Point(200, 93);
			this.lmtxtKValue.Name = "lmtxtKValue";
			this.lmtxtKValue.Size = new System.Drawing.Size(44, 23);
			this.lmtxtKValue.TabIndex = 1;
			this.lmtxtKValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtKValue.TextEncode")));
			this.lmtxtKValue.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			// 
			// lmtxtAValue
			// 
			this.lmtxtAValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.lmtxtAValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lmtxtAValue.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lmtxtAValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.lmtxtAValue.Location = new System.Drawing.Point(104, 49);
			this.lmtxtAValue.Name = "lmtxtAValue";
			this.lmtxtAValue.Size = new System.Drawing.Size(40, 23);
			this.lmtxtAValue.TabIndex = 1;
			this.lmtxtAValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtAValue.TextEncode")));
			this.lmtxtAValue.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			// 
			// groupDcrI
			// 
			this.groupDcrI.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupDcrI.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupDcrI.Controls.Add(this.lblDcrICycle);
			this.groupDcrI.Controls.Add(this.TextBoxCycle1);
			this.groupDcrI.Controls.Add(this.lblDcrICycleFrom);
			this.groupDcrI.Controls.Add(this.lblI1Time);
			this.groupDcrI.Controls.Add(this.txtI1Time);
			this.groupDcrI.Controls.Add(this.radioI1Time);
			this.groupDcrI.Controls.Add(this.lblI1Seq);
			this.groupDcrI.Controls.Add(this.txtI1Seq);
			this.groupDcrI.Controls.Add(this.radioI1Seq);
			this.groupDcrI.Controls.Add(this.radioILastRecord);
			this.groupDcrI.Controls.Add(this.radioIFirstRecord);
			this.groupDcrI.Controls.Add(this.lblDcrIStep);
			this.groupDcrI.Controls.Add(this.TextBoxCurrent);
			this.groupDcrI.Controls.Add(this.lblDcrIStepFrom);
			this.groupDcrI.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupDcrI.DrawTitleBox = false;
			this.groupDcrI.Location = new System.Drawing.Point(8, 372);
			this.groupDcrI.Name = "groupDcrI";
			this.groupDcrI.Size = new System.Drawing.Size(417, 78);
			this.groupDcrI.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupDcrI.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupDcrI.Style.BackColorGradientAngle = 90;
			this.groupDcrI.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI.Style.BorderBottomWidth = 1;
			this.groupDcrI.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupDcrI.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI.Style.BorderLeftWidth = 1;
			this.groupDcrI.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI.Style.BorderRightWidth = 1;
			this.groupDcrI.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI.Style.BorderTopWidth = 1;
			this.groupDcrI.Style.CornerDiameter = 4;
			this.groupDcrI.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupDcrI.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupDcrI.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupDcrI.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrI.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrI.TabIndex = 36;
			this.groupDcrI.Text = "电流I取值";
			// 
			// lblDcrICycle
			// 
			this.lblDcrICycle.AutoSize = true;
			this.lblDcrICycle.Location = new System.Drawing.Point(85, 31);
			this.lblDcrICycle.Name = "lblDcrICycle";
			this.lblDcrICycle.Size = new System.Drawing.Size(29, 12);
			this.lblDcrICycle.TabIndex = 19;
			this.lblDcrICycle.Text = "循环";
			this.lblDcrICycle.Visible = false;
			// 
			// TextBoxCycle1
			// 
			this.TextBoxCycle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCycle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCycle1.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCycle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCycle1.Location = new System.Drawing.Point(35, 28);
			this.TextBoxCycle1.Name = "TextBoxCycle1";
			this.TextBoxCycle1.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCycle1.TabIndex = 18;
			this.TextBoxCycle1.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCycle1.TextEncode")));
			this.TextBoxCycle1.TextInputType = CommonCtrl.LimitTextBox.InputType.numberInt;
			this.TextBoxCycle1.Visible = false;
			// 
			// lblDcrICycleFrom
			// 
			this.lblDcrICycleFrom.AutoSize = true;
			this.lblDcrICycleFrom.Location = new System.Drawing.Point(12, 31);
			this.lblDcrICycleFrom.Name = "lblDcrICycleFrom";
			this.lblDcrICycleFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrICycleFrom.TabIndex = 17;
			this.lblDcrICycleFrom.Text = "第";
			this.lblDcrICycleFrom.Visible = false;
			// 
			// lblI1Time
			// 
			this.lblI1Time.AutoSize = true;
			this.lblI1Time.Location = new System.Drawing.Point(359, 33);
			this.lblI1Time.Name = "lblI1Time";
			this.lblI1Time.Size = new System.Drawing.Size(41, 12);
			this.lblI1Time.TabIndex = 16;
			this.lblI1Time.Text = "ms记录";
			this.lblI1Time.Visible = false;
			// 
			// txtI1Time
			// 
			this.txtI1Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtI1Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtI1Time.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtI1Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtI1Time.Location = new System.Drawing.Point(307, 28);
			this.txtI1Time.Name = "txtI1Time";
			this.txtI1Time.ReadOnly = true;
			this.txtI1Time.Size = new System.Drawing.Size(47, 23);
			this.txtI1Time.TabIndex = 15;
			this.txtI1Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtI1Time.TextEncode")));
			this.txtI1Time.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtI1Time.Visible = false;
			// 
			// radioI1Time
			// 
			this.radioI1Time.AutoSize = true;
			this.radioI1Time.Location = new System.Drawing.Point(266, 32);
			this.radioI1Time.Name = "radioI1Time";
			this.radioI1Time.Size = new System.Drawing.Size(35, 16);
			this.radioI1Time.TabIndex = 14;
			this.radioI1Time.TabStop = true;
			this.radioI1Time.Text = "第";
			this.radioI1Time.UseVisualStyleBackColor = true;
			this.radioI1Time.Visible = false;
			this.radioI1Time.CheckedChanged += new System.EventHandler(this.radioI1Time_CheckedChanged);
			// 
			// lblI1Seq
			// 
			this.lblI1Seq.AutoSize = true;
			this.lblI1Seq.Location = new System.Drawing.Point(216, 33);
			this.lblI1Seq.Name = "lblI1Seq";
			this.lblI1Seq.Size = new System.Drawing.Size(41, 12);
			this.lblI1Seq.TabIndex = 13;
			this.lblI1Seq.Text = "条记录";
			this.lblI1Seq.Visible = false;
			// 
			// txtI1Seq
			// 
			this.txtI1Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtI1Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtI1Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtI1Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtI1Seq.Location = new System.Drawing.Point(164, 28);
			this.txtI1Seq.Name = "txtI1Seq";
			this.txtI1Seq.ReadOnly = true;
			this.txtI1Seq.Size = new System.Drawing.Size(47, 23);
			this.txtI1Seq.TabIndex = 12;
			this.txtI1Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtI1Seq.TextEncode")));
			this.txtI1Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtI1Seq.Visible = false;
			// 
			// radioI1Seq
			// 
			this.radioI1Seq.AutoSize = true;
			this.radioI1Seq.Location = new System.Drawing.Point(123, 32);
			this.radioI1Seq.Name = "radioI1Seq";
			this.radioI1Seq.Size = new System.Drawing.Size(35, 16);
			this.radioI1Seq.TabIndex = 11;
			this.radioI1Seq.TabStop = true;
			this.radioI1Seq.Text = "第";
			this.radioI1Seq.UseVisualStyleBackColor = true;
			this.radioI1Seq.Visible = false;
			this.radioI1Seq.CheckedChanged += new System.EventHandler(this.radioI1Seq_CheckedChanged);
			// 
			// radioILastRecord
			// 
			this.radioILastRecord.AutoSize = true;
			this.radioILastRecord.Location = new System.Drawing.Point(266, 7);
			this.radioILastRecord.Name = "radioILastRecord";
			this.radioILastRecord.Size = new System.Drawing.Size(95, 16);
			this.radioILastRecord.TabIndex = 4;
			this.radioILastRecord.TabStop = true;
			this.radioILastRecord.Text = "最后一条记录";
			this.radioILastRecord.UseVisualStyleBackColor = true;
			// 
			// radioIFirstRecord
			// 
			this.radioIFirstRecord.AutoSize = true;
			this.radioIFirstRecord.Location = new System.Drawing.Point(123, 7);
			this.radioIFirstRecord.Name = "radioIFirstRecord";
			this.radioIFirstRecord.Size = new System.Drawing.Size(83, 16);
			this.radioIFirstRecord.TabIndex = 3;
			this.radioIFirstRecord.TabStop = true;
			this.radioIFirstRecord.Text = "第一条记录";
			this.radioIFirstRecord.UseVisualStyleBackColor = true;
			// 
			// lblDcrIStep
			// 
			this.lblDcrIStep.AutoSize = true;
			this.lblDcrIStep.Location = new System.Drawing.Point(85, 9);
			this.lblDcrIStep.Name = "lblDcrIStep";
			this.lblDcrIStep.Size = new System.Drawing.Size(29, 12);
			this.lblDcrIStep.TabIndex = 2;
			this.lblDcrIStep.Text = "工步";
			// 
			// TextBoxCurrent
			// 
			this.TextBoxCurrent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCurrent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCurrent.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCurrent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCurrent.Location = new System.Drawing.Point(35, 4);
			this.TextBoxCurrent.Name = "TextBoxCurrent";
			this.TextBoxCurrent.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCurrent.TabIndex = 1;
			this.TextBoxCurrent.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCurrent.TextEncode")));
			this.TextBoxCurrent.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// lblDcrIStepFrom
			// 
			this.lblDcrIStepFrom.AutoSize = true;
			this.lblDcrIStepFrom.Location = new System.Drawing.Point(12, 9);
			this.lblDcrIStepFrom.Name = "lblDcrIStepFrom";
			this.lblDcrIStepFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrIStepFrom.TabIndex = 0;
			this.lblDcrIStepFrom.Text = "第";
			// 
			// groupDcrV2
			// 
			this.groupDcrV2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupDcrV2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupDcrV2.Controls.Add(this.lblDcrV2Cycle);
			this.groupDcrV2.Controls.Add(this.TextBoxCycleV2);
			this.groupDcrV2.Controls.Add(this.lblDcrV2CycleFrom);
			this.groupDcrV2.Controls.Add(this.lblV2Time);
			this.groupDcrV2.Controls.Add(this.txtV2Time);
			this.groupDcrV2.Controls.Add(this.radioV2Time);
			this.groupDcrV2.Controls.Add(this.lblV2Seq);
			this.groupDcrV2.Controls.Add(this.txtV2Seq);
			this.groupDcrV2.Controls.Add(this.radioV2Seq);
			this.groupDcrV2.Controls.Add(this.radioV2LastRecord);
			this.groupDcrV2.Controls.Add(this.radioV2FirstRecord);
			this.groupDcrV2.Controls.Add(this.lblDcrV2Step);
			this.groupDcrV2.Controls.Add(this.TextBoxStepV2);
			this.groupDcrV2.Controls.Add(this.lblDcrV2StepFrom);
			this.groupDcrV2.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupDcrV2.DrawTitleBox = false;
			this.groupDcrV2.Location = new System.Drawing.Point(8, 290);
			this.groupDcrV2.Name = "groupDcrV2";
			this.groupDcrV2.Size = new System.Drawing.Size(417, 78);
			this.groupDcrV2.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupDcrV2.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupDcrV2.Style.BackColorGradientAngle = 90;
			this.groupDcrV2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV2.Style.BorderBottomWidth = 1;
			this.groupDcrV2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupDcrV2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV2.Style.BorderLeftWidth = 1;
			this.groupDcrV2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV2.Style.BorderRightWidth = 1;
			this.groupDcrV2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV2.Style.BorderTopWidth = 1;
			this.groupDcrV2.Style.CornerDiameter = 4;
			this.groupDcrV2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupDcrV2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupDcrV2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupDcrV2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrV2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrV2.TabIndex = 35;
			this.groupDcrV2.Text = "电压V2取值";
			// 
			// lblDcrV2Cycle
			// 
			this.lblDcrV2Cycle.AutoSize = true;
			this.lblDcrV2Cycle.Location = new System.Drawing.Point(85, 32);
			this.lblDcrV2Cycle.Name = "lblDcrV2Cycle";
			this.lblDcrV2Cycle.Size = new System.Drawing.Size(29, 12);
			this.lblDcrV2Cycle.TabIndex = 19;
			this.lblDcrV2Cycle.Text = "循环";
			this.lblDcrV2Cycle.Visible = false;
			// 
			// TextBoxCycleV2
			// 
			this.TextBoxCycleV2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCycleV2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCycleV2.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCycleV2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCycleV2.Location = new System.Drawing.Point(35, 29);
			this.TextBoxCycleV2.Name = "TextBoxCycleV2";
			this.TextBoxCycleV2.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCycleV2.TabIndex = 18;
			this.TextBoxCycleV2.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCycleV2.TextEncode")));
			this.TextBoxCycleV2.TextInputType = CommonCtrl.LimitTextBox.InputType.numberInt;
			this.TextBoxCycleV2.Visible = false;
			// 
			// lblDcrV2CycleFrom
			// 
			this.lblDcrV2CycleFrom.AutoSize = true;
			this.lblDcrV2CycleFrom.Location = new System.Drawing.Point(12, 32);
			this.lblDcrV2CycleFrom.Name = "lblDcrV2CycleFrom";
			this.lblDcrV2CycleFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrV2CycleFrom.TabIndex = 17;
			this.lblDcrV2CycleFrom.Text = "第";
			this.lblDcrV2CycleFrom.Visible = false;
			// 
			// lblV2Time
			// 
			this.lblV2Time.AutoSize = true;
			this.lblV2Time.Location = new System.Drawing.Point(359, 33);
			this.lblV2Time.Name = "lblV2Time";
			this.lblV2Time.Size = new System.Drawing.Size(41, 12);
			this.lblV2Time.TabIndex = 16;
			this.lblV2Time.Text = "ms记录";
			this.lblV2Time.Visible = false;
			// 
			// txtV2Time
			// 
			this.txtV2Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtV2Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV2Time.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtV2Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtV2Time.Location = new System.Drawing.Point(307, 28);
			this.txtV2Time.Name = "txtV2Time";
			this.txtV2Time.ReadOnly = true;
			this.txtV2Time.Size = new System.Drawing.Size(47, 23);
			this.txtV2Time.TabIndex = 15;
			this.txtV2Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV2Time.TextEncode")));
			this.txtV2Time.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtV2Time.Visible = false;
			// 
			// radioV2Time
			// 
			this.radioV2Time.AutoSize = true;
			this.radioV2Time.Location = new System.Drawing.Point(266, 32);
			this.radioV2Time.Name = "radioV2Time";
			this.radioV2Time.Size = new System.Drawing.Size(35, 16);
			this.radioV2Time.TabIndex = 14;
			this.radioV2Time.TabStop = true;
			this.radioV2Time.Text = "第";
			this.radioV2Time.UseVisualStyleBackColor = true;
			this.radioV2Time.Visible = false;
			this.radioV2Time.CheckedChanged += new System.EventHandler(this.radioV2Time_CheckedChanged);
			// 
			// lblV2Seq
			// 
			this.lblV2Seq.AutoSize = true;
			this.lblV2Seq.Location = new System.Drawing.Point(216, 33);
			this.lblV2Seq.Name = "lblV2Seq";
			this.lblV2Seq.Size = new System.Drawing.Size(41, 12);
			this.lblV2Seq.TabIndex = 13;
			this.lblV2Seq.Text = "条记录";
			this.lblV2Seq.Visible = false;
			// 
			// txtV2Seq
			// 
			this.txtV2Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtV2Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV2Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtV2Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtV2Seq.Location = new System.Drawing.Point(164, 28);
			this.txtV2Seq.Name = "txtV2Seq";
			this.txtV2Seq.ReadOnly = true;
			this.txtV2Seq.Size = new System.Drawing.Size(47, 23);
			this.txtV2Seq.TabIndex = 12;
			this.txtV2Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV2Seq.TextEncode")));
			this.txtV2Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtV2Seq.Visible = false;
			// 
			// radioV2Seq
			// 
			this.radioV2Seq.AutoSize = true;
			this.radioV2Seq.Location = new System.Drawing.Point(123, 32);
			this.radioV2Seq.Name = "radioV2Seq";
			this.radioV2Seq.Size = new System.Drawing.Size(35, 16);
			this.radioV2Seq.TabIndex = 11;
			this.radioV2Seq.TabStop = true;
			this.radioV2Seq.Text = "第";
			this.radioV2Seq.UseVisualStyleBackColor = true;
			this.radioV2Seq.Visible = false;
			this.radioV2Seq.CheckedChanged += new System.EventHandler(this.radioV2Seq_CheckedChanged);
			// 
			// radioV2LastRecord
			// 
			this.radioV2LastRecord.AutoSize = true;
			this.radioV2LastRecord.Location = new System.Drawing.Point(266, 8);
			this.radioV2LastRecord.Name = "radioV2LastRecord";
			this.radioV2LastRecord.Size = new System.Drawing.Size(95, 16);
			this.radioV2LastRecord.TabIndex = 4;
			this.radioV2LastRecord.TabStop = true;
			this.radioV2LastRecord.Text = "最后一条记录";
			this.radioV2LastRecord.UseVisualStyleBackColor = true;
			// 
			// radioV2FirstRecord
			// 
			this.radioV2FirstRecord.AutoSize = true;
			this.radioV2FirstRecord.Location = new System.Drawing.Point(123, 9);
			this.radioV2FirstRecord.Name = "radioV2FirstRecord";
			this.radioV2FirstRecord.Size = new System.Drawing.Size(83, 16);
			this.radioV2FirstRecord.TabIndex = 3;
			this.radioV2FirstRecord.TabStop = true;
			this.radioV2FirstRecord.Text = "第一条记录";
			this.radioV2FirstRecord.UseVisualStyleBackColor = true;
			// 
			// lblDcrV2Step
			// 
			this.lblDcrV2Step.AutoSize = true;
			this.lblDcrV2Step.Location = new System.Drawing.Point(85, 10);
			this.lblDcrV2Step.Name = "lblDcrV2Step";
			this.lblDcrV2Step.Size = new System.Drawing.Size(29, 12);
			this.lblDcrV2Step.TabIndex = 2;
			this.lblDcrV2Step.Text = "工步";
			// 
			// TextBoxStepV2
			// 
			this.TextBoxStepV2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxStepV2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxStepV2.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxStepV2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxStepV2.Location = new System.Drawing.Point(35, 5);
			this.TextBoxStepV2.Name = "TextBoxStepV2";
			this.TextBoxStepV2.Size = new System.Drawing.Size(47, 23);
			this.TextBoxStepV2.TabIndex = 1;
			this.TextBoxStepV2.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxStepV2.TextEncode")));
			this.TextBoxStepV2.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// lblDcrV2StepFrom
			// 
			this.lblDcrV2StepFrom.AutoSize = true;
			this.lblDcrV2StepFrom.Location = new System.Drawing.Point(12, 9);
			this.lblDcrV2StepFrom.Name = "lblDcrV2StepFrom";
			this.lblDcrV2StepFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrV2StepFrom.TabIndex = 0;
			this.lblDcrV2StepFrom.Text = "第";
			// 
			// groupDcrV1
			// 
			this.groupDcrV1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupDcrV1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupDcrV1.Controls.Add(this.lblDcrV1Cycle);
			this.groupDcrV1.Controls.Add(this.TextBoxCycleV1);
			this.groupDcrV1.Controls.Add(this.lblDcrV1CycleFrom);
			this.groupDcrV1.Controls.Add(this.lblV1Time);
			this.groupDcrV1.Controls.Add(this.txtV1Time);
			this.groupDcrV1.Controls.Add(this.radioV1Time);
			this.groupDcrV1.Controls.Add(this.lblV1Seq);
			this.groupDcrV1.Controls.Add(this.txtV1Seq);
			this.groupDcrV1.Controls.Add(this.radioV1Seq);
			this.groupDcrV1.Controls.Add(this.radioV1LastRecord);
			this.groupDcrV1.Controls.Add(this.radioV1FirstRecord);
			this.groupDcrV1.Controls.Add(this.lblDcrV1Step);
			this.groupDcrV1.Controls.Add(this.TextBoxStepV1);
			this.groupDcrV1.Controls.Add(this.lblDcrV1StepFrom);
			this.groupDcrV1.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupDcrV1.DrawTitleBox = false;
			this.groupDcrV1.Location = new System.Drawing.Point(8, 208);
			this.groupDcrV1.Name = "groupDcrV1";
			this.groupDcrV1.Size = new System.Drawing.Size(417, 78);
			this.groupDcrV1.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupDcrV1.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupDcrV1.Style.BackColorGradientAngle = 90;
			this.groupDcrV1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV1.Style.BorderBottomWidth = 1;
			this.groupDcrV1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupDcrV1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV1.Style.BorderLeftWidth = 1;
			this.groupDcrV1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV1.Style.BorderRightWidth = 1;
			this.groupDcrV1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV1.Style.BorderTopWidth = 1;
			this.groupDcrV1.Style.CornerDiameter = 4;
			this.groupDcrV1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupDcrV1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupDcrV1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupDcrV1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrV1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrV1.TabIndex = 34;
			this.groupDcrV1.Text = "电压V1取值";
			// 
			// lblDcrV1Cycle
			// 
			this.lblDcrV1Cycle.AutoSize = true;
			this.lblDcrV1Cycle.Location = new System.Drawing.Point(85, 32);
			this.lblDcrV1Cycle.Name = "lblDcrV1Cycle";
			this.lblDcrV1Cycle.Size = new System.Drawing.Size(29, 12);
			this.lblDcrV1Cycle.TabIndex = 19;
			this.lblDcrV1Cycle.Text = "循环";
			this.lblDcrV1Cycle.Visible = false;
			// 
			// TextBoxCycleV1
			// 
			this.TextBoxCycleV1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCycleV1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCycleV1.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCycleV1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCycleV1.Location = new System.Drawing.Point(35, 29);
			this.TextBoxCycleV1.Name = "TextBoxCycleV1";
			this.TextBoxCycleV1.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCycleV1.TabIndex = 18;
			this.TextBoxCycleV1.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCycleV1.TextEncode")));
			this.TextBoxCycleV1.TextInputType = CommonCtrl.LimitTextBox.InputType.numberInt;
			this.TextBoxCycleV1.Visible = false;
			// 
			// lblDcrV1CycleFrom
			// 
			this.lblDcrV1CycleFrom.AutoSize = true;
			this.lblDcrV1CycleFrom.Location = new System.Drawing.Point(12, 32);
			this.lblDcrV1CycleFrom.Name = "lblDcrV1CycleFrom";
			this.lblDcrV1CycleFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrV1CycleFrom.TabIndex = 17;
			this.lblDcrV1CycleFrom.Text = "第";
			this.lblDcrV1CycleFrom.Visible = false;
			// 
			// lblV1Time
			// 
			this.lblV1Time.AutoSize = true;
			this.lblV1Time.Location = new System.Drawing.Point(359, 32);
			this.lblV1Time.Name = "lblV1Time";
			this.lblV1Time.Size = new System.Drawing.Size(41, 12);
			this.lblV1Time.TabIndex = 16;
			this.lblV1Time.Text = "ms记录";
			this.lblV1Time.Visible = false;
			// 
			// txtV1Time
			// 
			this.txtV1Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtV1Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV1Time.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtV1Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtV1Time.Location = new System.Drawing.Point(307, 27);
			this.txtV1Time.Name = "txtV1Time";
			this.txtV1Time.ReadOnly = true;
			this.txtV1Time.Size = new System.Drawing.Size(47, 23);
			this.txtV1Time.TabIndex = 15;
			this.txtV1Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV1Time.TextEncode")));
			this.txtV1Time.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtV1Time.Visible = false;
			// 
			// radioV1Time
			// 
			this.radioV1Time.AutoSize = true;
			this.radioV1Time.Location = new System.Drawing.Point(266, 31);
			this.radioV1Time.Name = "radioV1Time";
			this.radioV1Time.Size = new System.Drawing.Size(35, 16);
			this.radioV1Time.TabIndex = 14;
			this.radioV1Time.TabStop = true;
			this.radioV1Time.Text = "第";
			this.radioV1Time.UseVisualStyleBackColor = true;
			this.radioV1Time.Visible = false;
			this.radioV1Time.CheckedChanged += new System.EventHandler(this.radioV1Time_CheckedChanged);
			// 
			// lblV1Seq
			// 
			this.lblV1Seq.AutoSize = true;
			this.lblV1Seq.Location = new System.Drawing.Point(216, 32);
			this.lblV1Seq.Name = "lblV1Seq";
			this.lblV1Seq.Size = new System.Drawing.Size(41, 12);
			this.lblV1Seq.TabIndex = 13;
			this.lblV1Seq.Text = "条记录";
			this.lblV1Seq.Visible = false;
			// 
			// txtV1Seq
			// 
			this.txtV1Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtV1Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV1Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtV1Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtV1Seq.Location = new System.Drawing.Point(164, 27);
			this.txtV1Seq.Name = "txtV1Seq";
			this.txtV1Seq.ReadOnly = true;
			this.txtV1Seq.Size = new System.Drawing.Size(47, 23);
			this.txtV1Seq.TabIndex = 12;
			this.txtV1Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV1Seq.TextEncode")));
			this.txtV1Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtV1Seq.Visible = false;
			// 
			// radioV1Seq
			// 
			this.radioV1Seq.AutoSize = true;
			this.radioV1Seq.Location = new System.Drawing.Point(123, 31);
			this.radioV1Seq.Name = "radioV1Seq";
			this.radioV1Seq.Size = new System.Drawing.Size(35, 16);
			this.radioV1Seq.TabIndex = 11;
			this.radioV1Seq.TabStop = true;
			this.radioV1Seq.Text = "第";
			this.radioV1Seq.UseVisualStyleBackColor = true;
			this.radioV1Seq.Visible = false;
			this.radioV1Seq.CheckedChanged += new System.EventHandler(this.radioV1Seq_CheckedChanged);
			// 
			// radioV1LastRecord
			// 
			this.radioV1LastRecord.AutoSize = true;
			this.radioV1LastRecord.Location = new System.Drawing.Point(266, 7);
			this.radioV1LastRecord.Name = "radioV1LastRecord";
			this.radioV1LastRecord.Size = new System.Drawing.Size(95, 16);
			this.radioV1LastRecord.TabIndex = 4;
			this.radioV1LastRecord.TabStop = true;
			this.radioV1LastRecord.Text = "最后一条记录";
			this.radioV1LastRecord.UseVisualStyleBackColor = true;
			// 
			// radioV1FirstRecord
			// 
			this.radioV1FirstRecord.AutoSize = true;
			this.radioV1FirstRecord.Location = new System.Drawing.Point(123, 7);
			this.radioV1FirstRecord.Name = "radioV1FirstRecord";
			this.radioV1FirstRecord.Size = new System.Drawing.Size(83, 16);
			this.radioV1FirstRecord.TabIndex = 3;
			this.radioV1FirstRecord.TabStop = true;
			this.radioV1FirstRecord.Text = "第一条记录";
			this.radioV1FirstRecord.UseVisualStyleBackColor = true;
			// 
			// lblDcrV1Step
			// 
			this.lblDcrV1Step.AutoSize = true;
			this.lblDcrV1Step.Location = new System.Drawing.Point(85, 8);
			this.lblDcrV1Step.Name = "lblDcrV1Step";
			this.lblDcrV1Step.Size = new System.Drawing.Size(29, 12);
			this.lblDcrV1Step.TabIndex = 2;
			this.lblDcrV1Step.Text = "工步";
			// 
			// TextBoxStepV1
			// 
			this.TextBoxStepV1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxStepV1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxStepV1.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxStepV1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxStepV1.Location = new System.Drawing.Point(35, 5);
			this.TextBoxStepV1.Name = "TextBoxStepV1";
			this.TextBoxStepV1.Size = new System.Drawing.Size(47, 23);
			this.TextBoxStepV1.TabIndex = 1;
			this.TextBoxStepV1.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxStepV1.TextEncode")));
			this.TextBoxStepV1.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// lblDcrV1StepFrom
			// 
			this.lblDcrV1StepFrom.AutoSize = true;
			this.lblDcrV1StepFrom.Location = new System.Drawing.Point(12, 9);
			this.lblDcrV1StepFrom.Name = "lblDcrV1StepFrom";
			this.lblDcrV1StepFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrV1StepFrom.TabIndex = 0;
			this.lblDcrV1StepFrom.Text = "第";
			// 
			// groupInputV
			// 
			this.groupInputV.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupInputV.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupInputV.Controls.Add(this.TextBoxDcrEndV);
			this.groupInputV.Controls.Add(this.lblDcrInputEndV);
			this.groupInputV.Controls.Add(this.lblDcrInputStartV);
			this.groupInputV.Controls.Add(this.TextBoxDcrStartV);
			this.groupInputV.Controls.Add(this.radioISelectInput);
			this.groupInputV.Controls.Add(this.lblDcrInputCycle);
			this.groupInputV.Controls.Add(this.TextBoxDcrinputCycle);
			this.groupInputV.Controls.Add(this.lblDcrInputCycleFrom);
			this.groupInputV.Controls.Add(this.lblDcrInputStep);
			this.groupInputV.Controls.Add(this.TextBoxDcrinputstep);
			this.groupInputV.Controls.Add(this.lblDcrInputStepFrom);
			this.groupInputV.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupInputV.DrawTitleBox = false;
			this.groupInputV.Location = new System.Drawing.Point(8, 531);
			this.groupInputV.Name = "groupInputV";
			this.groupInputV.Size = new System.Drawing.Size(417, 79);
			this.groupInputV.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupInputV.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupInputV.Style.BackColorGradientAngle = 90;
			this.groupInputV.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupInputV.Style.BorderBottomWidth = 1;
			this.groupInputV.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupInputV.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupInputV.Style.BorderLeftWidth = 1;
			this.groupInputV.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupInputV.Style.BorderRightWidth = 1;
			this.groupInputV.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupInputV.Style.BorderTopWidth = 1;
			this.groupInputV.Style.CornerDiameter = 4;
			this.groupInputV.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupInputV.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupInputV.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupInputV.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupInputV.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupInputV.TabIndex = 39;
			this.groupInputV.Text = "手动输入电压值";
			this.groupInputV.Visible = false;
			// 
			// TextBoxDcrEndV
			// 
			this.TextBoxDcrEndV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxDcrEndV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxDcrEndV.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxDcrEndV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxDcrEndV.Location = new System.Drawing.Point(352, 30);
			this.TextBoxDcrEndV.Name = "TextBoxDcrEndV";
			this.TextBoxDcrEndV.ReadOnly = true;
			this.TextBoxDcrEndV.Size = new System.Drawing.Size(52, 23);
			this.TextBoxDcrEndV.TabIndex = 30;
			this.TextBoxDcrEndV.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxDcrEndV.TextEncode")));
			this.TextBoxDcrEndV.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			this.TextBoxDcrEndV.Visible = false;
			// 
			// lblDcrInputEndV
			// 
			this.lblDcrInputEndV.AutoEllipsis = true;
			this.lblDcrInputEndV.Location = new System.Drawing.Point(265, 33);
			this.lblDcrInputEndV.Name = "lblDcrInputEndV";
			this.lblDcrInputEndV.Size = new System.Drawing.Size(89, 12);
			this.lblDcrInputEndV.TabIndex = 29;
			this.lblDcrInputEndV.Text = "结束电压值(V):";
			this.lblDcrInputEndV.Visible = false;
			// 
			// lblDcrInputStartV
			// 
			this.lblDcrInputStartV.AutoEllipsis = true;
			this.lblDcrInputStartV.Location = new System.Drawing.Point(121, 32);
			this.lblDcrInputStartV.Name = "lblDcrInputStartV";
			this.lblDcrInputStartV.Size = new System.Drawing.Size(89, 12);
			this.lblDcrInputStartV.TabIndex = 28;
			this.lblDcrInputStartV.Text = "起始电压值(V):";
			this.lblDcrInputStartV.Visible = false;
			// 
			// TextBoxDcrStartV
			// 
			this.TextBoxDcrStartV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxDcrStartV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxDcrStartV.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxDcrStartV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxDcrStartV.Location = new System.Drawing.Point(210, 29);
			this.TextBoxDcrStartV.Name = "TextBoxDcrStartV";
			this.TextBoxDcrStartV.ReadOnly = true;
			this.TextBoxDcrStartV.Size = new System.Drawing.Size(52, 23);
			this.TextBoxDcrStartV.TabIndex = 27;
			this.TextBoxDcrStartV.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxDcrStartV.TextEncode")));
			this.TextBoxDcrStartV.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			this.TextBoxDcrStartV.Visible = false;
			// 
			// radioISelectInput
			// 
			this.radioISelectInput.AutoSize = true;
			this.radioISelectInput.Location = new System.Drawing.Point(123, 8);
			this.radioISelectInput.Name = "radioISelectInput";
			this.radioISelectInput.Size = new System.Drawing.Size(71, 16);
			this.radioISelectInput.TabIndex = 26;
			this.radioISelectInput.TabStop = true;
			this.radioISelectInput.Text = "输入电压";
			this.radioISelectInput.UseVisualStyleBackColor = true;
			this.radioISelectInput.Visible = false;
			this.radioISelectInput.Click += new System.EventHandler(this.radioISelectInput_Click);
			// 
			// lblDcrInputCycle
			// 
			this.lblDcrInputCycle.AutoSize = true;
			this.lblDcrInputCycle.Location = new System.Drawing.Point(89, 32);
			this.lblDcrInputCycle.Name = "lblDcrInputCycle";
			this.lblDcrInputCycle.Size = new System.Drawing.Size(29, 12);
			this.lblDcrInputCycle.TabIndex = 25;
			this.lblDcrInputCycle.Text = "循环";
			this.lblDcrInputCycle.Visible = false;
			// 
			// TextBoxDcrinputCycle
			// 
			this.TextBoxDcrinputCycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxDcrinputCycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxDcrinputCycle.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxDcrinputCycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxDcrinputCycle.Location = new System.Drawing.Point(35, 29);
			this.TextBoxDcrinputCycle.Name = "TextBoxDcrinputCycle";
			this.TextBoxDcrinputCycle.Size = new System.Drawing.Size(47, 23);
			this.TextBoxDcrinputCycle.TabIndex = 24;
			this.TextBoxDcrinputCycle.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxDcrinputCycle.TextEncode")));
			this.TextBoxDcrinputCycle.TextInputType = CommonCtrl.LimitTextBox.InputType.numberInt;
			this.TextBoxDcrinputCycle.Visible = false;
			// 
			// lblDcrInputCycleFrom
			// 
			this.lblDcrInputCycleFrom.AutoSize = true;
			this.lblDcrInputCycleFrom.Location = new System.Drawing.Point(12, 32);
			this.lblDcrInputCycleFrom.Name = "lblDcrInputCycleFrom";
			this.lblDcrInputCycleFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrInputCycleFrom.TabIndex = 23;
			this.lblDcrInputCycleFrom.Text = "第";
			this.lblDcrInputCycleFrom.Visible = false;
			// 
			// lblDcrInputStep
			// 
			this.lblDcrInputStep.AutoSize = true;
			this.lblDcrInputStep.Location = new System.Drawing.Point(89, 10);
			this.lblDcrInputStep.Name = "lblDcrInputStep";
			this.lblDcrInputStep.Size = new System.Drawing.Size(29, 12);
			this.lblDcrInputStep.TabIndex = 22;
			this.lblDcrInputStep.Text = "工步";
			this.lblDcrInputStep.Visible = false;
			// 
			// TextBoxDcrinputstep
			// 
			this.TextBoxDcrinputstep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxDcrinputstep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxDcrinputstep.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxDcrinputstep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxDcrinputstep.Location = new System.Drawing.Point(35, 5);
			this.TextBoxDcrinputstep.Name = "TextBoxDcrinputstep";
			this.TextBoxDcrinputstep.Size = new System.Drawing.Size(47, 23);
			this.TextBoxDcrinputstep.TabIndex = 21;
			this.TextBoxDcrinputstep.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxDcrinputstep.TextEncode")));
			this.TextBoxDcrinputstep.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.TextBoxDcrinputstep.Visible = false;
			// 
			// lblDcrInputStepFrom
			// 
			this.lblDcrInputStepFrom.AutoSize = true;
			this.lblDcrInputStepFrom.Location = new System.Drawing.Point(12, 10);
			this.lblDcrInputStepFrom.Name = "lblDcrInputStepFrom";
			this.lblDcrInputStepFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrInputStepFrom.TabIndex = 20;
			this.lblDcrInputStepFrom.Text = "第";
			this.lblDcrInputStepFrom.Visible = false;
			// 
			// groupIntputI
			// 
			this.groupIntputI.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupIntputI.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupIntputI.Controls.Add(this.lblDCRI2Intput);
			this.groupIntputI.Controls.Add(this.lblCapI1Intput);
			this.groupIntputI.Controls.Add(this.TextBoxDCRI2);
			this.groupIntputI.Controls.Add(this.TextBoxCapI1);
			this.groupIntputI.Controls.Add(this.lblDCRInputI2From);
			this.groupIntputI.Controls.Add(this.lblCapInputI1From);
			this.groupIntputI.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupIntputI.DrawTitleBox = false;
			this.groupIntputI.Location = new System.Drawing.Point(8, 700);
			this.groupIntputI.Name = "groupIntputI";
			this.groupIntputI.Size = new System.Drawing.Size(417, 57);
			this.groupIntputI.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupIntputI.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupIntputI.Style.BackColorGradientAngle = 90;
			this.groupIntputI.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupIntputI.Style.BorderBottomWidth = 1;
			this.groupIntputI.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupIntputI.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupIntputI.Style.BorderLeftWidth = 1;
			this.groupIntputI.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupIntputI.Style.BorderRightWidth = 1;
			this.groupIntputI.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupIntputI.Style.BorderTopWidth = 1;
			this.groupIntputI.Style.CornerDiameter = 4;
			this.groupIntputI.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupIntputI.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupIntputI.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupIntputI.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupIntputI.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupIntputI.TabIndex = 35;
			this.groupIntputI.Text = "手动输入电流值";
			this.groupIntputI.Visible = false;
			// 
			// lblDCRI2Intput
			// 
			this.lblDCRI2Intput.AutoSize = true;
			this.lblDCRI2Intput.Location = new System.Drawing.Point(376, 3);
			this.lblDCRI2Intput.Name = "lblDCRI2Intput";
			this.lblDCRI2Intput.Size = new System.Drawing.Size(11, 12);
			this.lblDCRI2Intput.TabIndex = 34;
			this.lblDCRI2Intput.Text = "A";
			// 
			// lblCapI1Intput
			// 
			this.lblCapI1Intput.AutoSize = true;
			this.lblCapI1Intput.Location = new System.Drawing.Point(173, 3);
			this.lblCapI1Intput.Name = "lblCapI1Intput";
			this.lblCapI1Intput.Size = new System.Drawing.Size(11, 12);
			this.lblCapI1Intput.TabIndex = 33;
			this.lblCapI1Intput.Text = "A";
			// 
			// TextBoxDCRI2
			// 
			this.TextBoxDCRI2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxDCRI2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxDCRI2.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxDCRI2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxDCRI2.Location = new System.Drawing.Point(307, 0);
			this.TextBoxDCRI2.Name = "TextBoxDCRI2";
			this.TextBoxDCRI2.Size = new System.Drawing.Size(66, 23);
			this.TextBoxDCRI2.TabIndex = 32;
			this.TextBoxDCRI2.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxDCRI2.TextEncode")));
			this.TextBoxDCRI2.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			// 
			// TextBoxCapI1
			// 
			this.TextBoxCapI1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCapI1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCapI1.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCapI1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCapI1.Location = new System.Drawing.Point(104, 0);
			this.TextBoxCapI1.Name = "TextBoxCapI1";
			this.TextBoxCapI1.Size = new System.Drawing.Size(66, 23);
			this.TextBoxCapI1.TabIndex = 31;
			this.TextBoxCapI1.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCapI1.TextEncode")));
			this.TextBoxCapI1.TextInputType = CommonCtrl.LimitTextBox.InputType.numberSignal;
			// 
			// lblDCRInputI2From
			// 
			this.lblDCRInputI2From.AutoSize = true;
			this.lblDCRInputI2From.Location = new System.Drawing.Point(216, 3);
			this.lblDCRInputI2From.Name = "lblDCRInputI2From";
			this.lblDCRInputI2From.Size = new System.Drawing.Size(95, 12);
			this.lblDCRInputI2From.TabIndex = 30;
			this.lblDCRInputI2From.Text = "内阻计算电流I2:";
			// 
			// lblCapInputI1From
			// 
			this.lblCapInputI1From.AutoSize = true;
			this.lblCapInputI1From.Location = new System.Drawing.Point(12, 3);
			this.lblCapInputI1From.Name = "lblCapInputI1From";
			this.lblCapInputI1From.Size = new System.Drawing.Size(95, 12);
			this.lblCapInputI1From.TabIndex = 29;
			this.lblCapInputI1From.Text = "容量计算电流I1:";
			// 
			// groupDcrV3
			// 
			this.groupDcrV3.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupDcrV3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupDcrV3.Controls.Add(this.lblDcrV3Cycle);
			this.groupDcrV3.Controls.Add(this.TextBoxCycleV3);
			this.groupDcrV3.Controls.Add(this.lblDcrV3CycleFrom);
			this.groupDcrV3.Controls.Add(this.lblV3Time);
			this.groupDcrV3.Controls.Add(this.txtV3Time);
			this.groupDcrV3.Controls.Add(this.radioV3Time);
			this.groupDcrV3.Controls.Add(this.lblV3Seq);
			this.groupDcrV3.Controls.Add(this.txtV3Seq);
			this.groupDcrV3.Controls.Add(this.radioV3Seq);
			this.groupDcrV3.Controls.Add(this.radioV3LastRecord);
			this.groupDcrV3.Controls.Add(this.radioV3FirstRecord);
			this.groupDcrV3.Controls.Add(this.lblDcrV3Step);
			this.groupDcrV3.Controls.Add(this.TextBoxStepV3);
			this.groupDcrV3.Controls.Add(this.lblDcrV3StepFrom);
			this.groupDcrV3.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupDcrV3.DrawTitleBox = false;
			this.groupDcrV3.Location = new System.Drawing.Point(8, 616);
			this.groupDcrV3.Name = "groupDcrV3";
			this.groupDcrV3.Size = new System.Drawing.Size(417, 78);
			this.groupDcrV3.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupDcrV3.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupDcrV3.Style.BackColorGradientAngle = 90;
			this.groupDcrV3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV3.Style.BorderBottomWidth = 1;
			this.groupDcrV3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupDcrV3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV3.Style.BorderLeftWidth = 1;
			this.groupDcrV3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV3.Style.BorderRightWidth = 1;
			this.groupDcrV3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV3.Style.BorderTopWidth = 1;
			this.groupDcrV3.Style.CornerDiameter = 4;
			this.groupDcrV3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupDcrV3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupDcrV3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupDcrV3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrV3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrV3.TabIndex = 40;
			this.groupDcrV3.Text = "电压V3取值";
			this.groupDcrV3.Visible = false;
			// 
			// lblDcrV3Cycle
			// 
			this.lblDcrV3Cycle.AutoSize = true;
			this.lblDcrV3Cycle.Location = new System.Drawing.Point(85, 32);
			this.lblDcrV3Cycle.Name = "lblDcrV3Cycle";
			this.lblDcrV3Cycle.Size = new System.Drawing.Size(29, 12);
			this.lblDcrV3Cycle.TabIndex = 19;
			this.lblDcrV3Cycle.Text = "循环";
			this.lblDcrV3Cycle.Visible = false;
			// 
			// TextBoxCycleV3
			// 
			this.TextBoxCycleV3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCycleV3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCycleV3.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCycleV3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCycleV3.Location = new System.Drawing.Point(35, 29);
			this.TextBoxCycleV3.Name = "TextBoxCycleV3";
			this.TextBoxCycleV3.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCycleV3.TabIndex = 18;
			this.TextBoxCycleV3.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCycleV3.TextEncode")));
			this.TextBoxCycleV3.TextInputType = CommonCtrl.LimitTextBox.InputType.numberInt;
			this.TextBoxCycleV3.Visible = false;
			// 
			// lblDcrV3CycleFrom
			// 
			this.lblDcrV3CycleFrom.AutoSize = true;
			this.lblDcrV3CycleFrom.Location = new System.Drawing.Point(12, 32);
			this.lblDcrV3CycleFrom.Name = "lblDcrV3CycleFrom";
			this.lblDcrV3CycleFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrV3CycleFrom.TabIndex = 17;
			this.lblDcrV3CycleFrom.Text = "第";
			this.lblDcrV3CycleFrom.Visible = false;
			// 
			// lblV3Time
			// 
			this.lblV3Time.AutoSize = true;
			this.lblV3Time.Location = new System.Drawing.Point(359, 32);
			this.lblV3Time.Name = "lblV3Time";
			this.lblV3Time.Size = new System.Drawing.Size(41, 12);
			this.lblV3Time.TabIndex = 16;
			this.lblV3Time.Text = "ms记录";
			this.lblV3Time.Visible = false;
			// 
			// txtV3Time
			// 
			this.txtV3Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtV3Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV3Time.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtV3Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtV3Time.Location = new System.Drawing.Point(307, 27);
			this.txtV3Time.Name = "txtV3Time";
			this.txtV3Time.ReadOnly = true;
			this.txtV3Time.Size = new System.Drawing.Size(47, 23);
			this.txtV3Time.TabIndex = 15;
			this.txtV3Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV3Time.TextEncode")));
			this.txtV3Time.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtV3Time.Visible = false;
			// 
			// radioV3Time
			// 
			this.radioV3Time.AutoSize = true;
			this.radioV3Time.Location = new System.Drawing.Point(266, 31);
			this.radioV3Time.Name = "radioV3Time";
			this.radioV3Time.Size = new System.Drawing.Size(35, 16);
			this.radioV3Time.TabIndex = 14;
			this.radioV3Time.TabStop = true;
			this.radioV3Time.Text = "第";
			this.radioV3Time.UseVisualStyleBackColor = true;
			this.radioV3Time.Visible = false;
			this.radioV3Time.CheckedChanged += new System.EventHandler(this.radioV3Time_CheckedChanged);
			// 
			// lblV3Seq
			// 
			this.lblV3Seq.AutoSize = true;
			this.lblV3Seq.Location = new System.Drawing.Point(216, 32);
			this.lblV3Seq.Name = "lblV3Seq";
			this.lblV3Seq.Size = new System.Drawing.Size(41, 12);
			this.lblV3Seq.TabIndex = 13;
			this.lblV3Seq.Text = "条记录";
			// 
			// txtV3Seq
			// 
			this.txtV3Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtV3Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV3Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtV3Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtV3Seq.Location = new System.Drawing.Point(164, 27);
			this.txtV3Seq.Name = "txtV3Seq";
			this.txtV3Seq.ReadOnly = true;
			this.txtV3Seq.Size = new System.Drawing.Size(47, 23);
			this.txtV3Seq.TabIndex = 12;
			this.txtV3Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV3Seq.TextEncode")));
			this.txtV3Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// radioV3Seq
			// 
			this.radioV3Seq.AutoSize = true;
			this.radioV3Seq.Location = new System.Drawing.Point(123, 31);
			this.radioV3Seq.Name = "radioV3Seq";
			this.radioV3Seq.Size = new System.Drawing.Size(35, 16);
			this.radioV3Seq.TabIndex = 11;
			this.radioV3Seq.TabStop = true;
			this.radioV3Seq.Text = "第";
			this.radioV3Seq.UseVisualStyleBackColor = true;
			this.radioV3Seq.CheckedChanged += new System.EventHandler(this.radioV3Seq_CheckedChanged);
			// 
			// radioV3LastRecord
			// 
			this.radioV3LastRecord.AutoSize = true;
			this.radioV3LastRecord.Location = new System.Drawing.Point(266, 7);
			this.radioV3LastRecord.Name = "radioV3LastRecord";
			this.radioV3LastRecord.Size = new System.Drawing.Size(95, 16);
			this.radioV3LastRecord.TabIndex = 4;
			this.radioV3LastRecord.TabStop = true;
			this.radioV3LastRecord.Text = "最后一条记录";
			this.radioV3LastRecord.UseVisualStyleBackColor = true;
			// 
			// radioV3FirstRecord
			// 
			this.radioV3FirstRecord.AutoSize = true;
			this.radioV3FirstRecord.Location = new System.Drawing.Point(123, 7);
			this.radioV3FirstRecord.Name = "radioV3FirstRecord";
			this.radioV3FirstRecord.Size = new System.Drawing.Size(83, 16);
			this.radioV3FirstRecord.TabIndex = 3;
			this.radioV3FirstRecord.TabStop = true;
			this.radioV3FirstRecord.Text = "第一条记录";
			this.radioV3FirstRecord.UseVisualStyleBackColor = true;
			// 
			// lblDcrV3Step
			// 
			this.lblDcrV3Step.AutoSize = true;
			this.lblDcrV3Step.Location = new System.Drawing.Point(85, 8);
			this.lblDcrV3Step.Name = "lblDcrV3Step";
			this.lblDcrV3Step.Size = new System.Drawing.Size(29, 12);
			this.lblDcrV3Step.TabIndex = 2;
			this.lblDcrV3Step.Text = "工步";
			// 
			// TextBoxStepV3
			// 
			this.TextBoxStepV3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxStepV3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxStepV3.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxStepV3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxStepV3.Location = new System.Drawing.Point(35, 5);
			this.TextBoxStepV3.Name = "TextBoxStepV3";
			this.TextBoxStepV3.Size = new System.Drawing.Size(47, 23);
			this.TextBoxStepV3.TabIndex = 1;
			this.TextBoxStepV3.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxStepV3.TextEncode")));
			this.TextBoxStepV3.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// lblDcrV3StepFrom
			// 
			this.lblDcrV3StepFrom.AutoSize = true;
			this.lblDcrV3StepFrom.Location = new System.Drawing.Point(12, 9);
			this.lblDcrV3StepFrom.Name = "lblDcrV3StepFrom";
			this.lblDcrV3StepFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrV3StepFrom.TabIndex = 0;
			this.lblDcrV3StepFrom.Text = "第";
			// 
			// toolTip1
			// 
			this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
			// 
			// groupDcrV4
			// 
			this.groupDcrV4.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupDcrV4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupDcrV4.Controls.Add(this.lblDcrV4Cycle);
			this.groupDcrV4.Controls.Add(this.TextBoxCycleV4);
			this.groupDcrV4.Controls.Add(this.lblDcrV4CycleFrom);
			this.groupDcrV4.Controls.Add(this.lblV4Time);
			this.groupDcrV4.Controls.Add(this.txtV4Time);
			this.groupDcrV4.Controls.Add(this.radioV4Time);
			this.groupDcrV4.Controls.Add(this.lblV4Seq);
			this.groupDcrV4.Controls.Add(this.txtV4Seq);
			this.groupDcrV4.Controls.Add(this.radioV4Seq);
			this.groupDcrV4.Controls.Add(this.radioV4LastRecord);
			this.groupDcrV4.Controls.Add(this.radioV4FirstRecord);
			this.groupDcrV4.Controls.Add(this.lblDcrV4Step);
			this.groupDcrV4.Controls.Add(this.TextBoxStepV4);
			this.groupDcrV4.Controls.Add(this.lblDcrV4StepFrom);
			this.groupDcrV4.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupDcrV4.DrawTitleBox = false;
			this.groupDcrV4.Location = new System.Drawing.Point(8, 763);
			this.groupDcrV4.Name = "groupDcrV4";
			this.groupDcrV4.Size = new System.Drawing.Size(417, 78);
			this.groupDcrV4.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupDcrV4.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupDcrV4.Style.BackColorGradientAngle = 90;
			this.groupDcrV4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV4.Style.BorderBottomWidth = 1;
			this.groupDcrV4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupDcrV4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV4.Style.BorderLeftWidth = 1;
			this.groupDcrV4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV4.Style.BorderRightWidth = 1;
			this.groupDcrV4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrV4.Style.BorderTopWidth = 1;
			this.groupDcrV4.Style.CornerDiameter = 4;
			this.groupDcrV4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupDcrV4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupDcrV4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupDcrV4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrV4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrV4.TabIndex = 41;
			this.groupDcrV4.Text = "分选电压判断条件";
			this.groupDcrV4.Visible = false;
			// 
			// lblDcrV4Cycle
			// 
			this.lblDcrV4Cycle.AutoSize = true;
			this.lblDcrV4Cycle.Location = new System.Drawing.Point(85, 32);
			this.lblDcrV4Cycle.Name = "lblDcrV4Cycle";
			this.lblDcrV4Cycle.Size = new System.Drawing.Size(29, 12);
			this.lblDcrV4Cycle.TabIndex = 19;
			this.lblDcrV4Cycle.Text = "循环";
			this.lblDcrV4Cycle.Visible = false;
			// 
			// TextBoxCycleV4
			// 
			this.TextBoxCycleV4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCycleV4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCycleV4.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCycleV4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCycleV4.Location = new System.Drawing.Point(35, 29);
			this.TextBoxCycleV4.Name = "TextBoxCycleV4";
			this.TextBoxCycleV4.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCycleV4.TabIndex = 18;
			this.TextBoxCycleV4.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCycleV4.TextEncode")));
			this.TextBoxCycleV4.TextInputType = CommonCtrl.LimitTextBox.InputType.numberInt;
			this.TextBoxCycleV4.Visible = false;
			// 
			// lblDcrV4CycleFrom
			// 
			this.lblDcrV4CycleFrom.AutoSize = true;
			this.lblDcrV4CycleFrom.Location = new System.Drawing.Point(12, 32);
			this.lblDcrV4CycleFrom.Name = "lblDcrV4CycleFrom";
			this.lblDcrV4CycleFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrV4CycleFrom.TabIndex = 17;
			this.lblDcrV4CycleFrom.Text = "第";
			this.lblDcrV4CycleFrom.Visible = false;
			// 
			// lblV4Time
			// 
			this.lblV4Time.AutoSize = true;
			this.lblV4Time.Location = new System.Drawing.Point(359, 32);
			this.lblV4Time.Name = "lblV4Time";
			this.lblV4Time.Size = new System.Drawing.Size(41, 12);
			this.lblV4Time.TabIndex = 16;
			this.lblV4Time.Text = "ms记录";
			// 
			// txtV4Time
			// 
			this.txtV4Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtV4Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV4Time.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtV4Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtV4Time.Location = new System.Drawing.Point(307, 27);
			this.txtV4Time.Name = "txtV4Time";
			this.txtV4Time.ReadOnly = true;
			this.txtV4Time.Size = new System.Drawing.Size(47, 23);
			this.txtV4Time.TabIndex = 15;
			this.txtV4Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV4Time.TextEncode")));
			this.txtV4Time.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// radioV4Time
			// 
			this.radioV4Time.AutoSize = true;
			this.radioV4Time.Location = new System.Drawing.Point(266, 31);
			this.radioV4Time.Name = "radioV4Time";
			this.radioV4Time.Size = new System.Drawing.Size(35, 16);
			this.radioV4Time.TabIndex = 14;
			this.radioV4Time.TabStop = true;
			this.radioV4Time.Text = "第";
			this.radioV4Time.UseVisualStyleBackColor = true;
			this.radioV4Time.CheckedChanged += new System.EventHandler(this.radioV4Time_CheckedChanged);
			// 
			// lblV4Seq
			// 
			this.lblV4Seq.AutoSize = true;
			this.lblV4Seq.Location = new System.Drawing.Point(216, 32);
			this.lblV4Seq.Name = "lblV4Seq";
			this.lblV4Seq.Size = new System.Drawing.Size(41, 12);
			this.lblV4Seq.TabIndex = 13;
			this.lblV4Seq.Text = "条记录";
			// 
			// txtV4Seq
			// 
			this.txtV4Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtV4Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV4Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtV4Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtV4Seq.Location = new System.Drawing.Point(164, 27);
			this.txtV4Seq.Name = "txtV4Seq";
			this.txtV4Seq.ReadOnly = true;
			this.txtV4Seq.Size = new System.Drawing.Size(47, 23);
			this.txtV4Seq.TabIndex = 12;
			this.txtV4Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV4Seq.TextEncode")));
			this.txtV4Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// radioV4Seq
			// 
			this.radioV4Seq.AutoSize = true;
			this.radioV4Seq.Location = new System.Drawing.Point(123, 31);
			this.radioV4Seq.Name = "radioV4Seq";
			this.radioV4Seq.Size = new System.Drawing.Size(35, 16);
			this.radioV4Seq.TabIndex = 11;
			this.radioV4Seq.TabStop = true;
			this.radioV4Seq.Text = "第";
			this.radioV4Seq.UseVisualStyleBackColor = true;
			this.radioV4Seq.CheckedChanged += new System.EventHandler(this.radioV4Seq_CheckedChanged);
			// 
			// radioV4LastRecord
			// 
			this.radioV4LastRecord.AutoSize = true;
			this.radioV4LastRecord.Location = new System.Drawing.Point(266, 7);
			this.radioV4LastRecord.Name = "radioV4LastRecord";
			this.radioV4LastRecord.Size = new System.Drawing.Size(95, 16);
			this.radioV4LastRecord.TabIndex = 4;
			this.radioV4LastRecord.TabStop = true;
			this.radioV4LastRecord.Text = "最后一条记录";
			this.radioV4LastRecord.UseVisualStyleBackColor = true;
			// 
			// radioV4FirstRecord
			// 
			this.radioV4FirstRecord.AutoSize = true;
			this.radioV4FirstRecord.Location = new System.Drawing.Point(123, 7);
			this.radioV4FirstRecord.Name = "radioV4FirstRecord";
			this.radioV4FirstRecord.Size = new System.Drawing.Size(83, 16);
			this.radioV4FirstRecord.TabIndex = 3;
			this.radioV4FirstRecord.TabStop = true;
			this.radioV4FirstRecord.Text = "第一条记录";
			this.radioV4FirstRecord.UseVisualStyleBackColor = true;
			// 
			// lblDcrV4Step
			// 
			this.lblDcrV4Step.AutoSize = true;
			this.lblDcrV4Step.Location = new System.Drawing.Point(85, 8);
			this.lblDcrV4Step.Name = "lblDcrV4Step";
			this.lblDcrV4Step.Size = new System.Drawing.Size(29, 12);
			this.lblDcrV4Step.TabIndex = 2;
			this.lblDcrV4Step.Text = "工步";
			// 
			// TextBoxStepV4
			// 
			this.TextBoxStepV4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxStepV4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxStepV4.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxStepV4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxStepV4.Location = new System.Drawing.Point(35, 5);
			this.TextBoxStepV4.Name = "TextBoxStepV4";
			this.TextBoxStepV4.Size = new System.Drawing.Size(47, 23);
			this.TextBoxStepV4.TabIndex = 1;
			this.TextBoxStepV4.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxStepV4.TextEncode")));
			this.TextBoxStepV4.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// lblDcrV4StepFrom
			// 
			this.lblDcrV4StepFrom.AutoSize = true;
			this.lblDcrV4StepFrom.Location = new System.Drawing.Point(12, 9);
			this.lblDcrV4StepFrom.Name = "lblDcrV4StepFrom";
			this.lblDcrV4StepFrom.Size = new System.Drawing.Size(17, 12);
			this.lblDcrV4StepFrom.TabIndex = 0;
			this.lblDcrV4StepFrom.Text = "第";
			// 
			// grpDcirOffset
			// 
			this.grpDcirOffset.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
			this.grpDcirOffset.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
			this.grpDcirOffset.Controls.Add(this.pnlWCF);
			this.grpDcirOffset.Controls.Add(this.ckbIsUseDcirOffset);
			this.grpDcirOffset.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.grpDcirOffset.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.grpDcirOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
			this.grpDcirOffset.Location = new System.Drawing.Point(8, 847);
			this.grpDcirOffset.Name = "grpDcirOffset";
			this.grpDcirOffset.Size = new System.Drawing.Size(418, 105);
			this.grpDcirOffset.TabIndex = 51;
			this.grpDcirOffset.TabStop = false;
			this.grpDcirOffset.Visible = false;
			// 
			// pnlWCF
			// 
			this.pnlWCF.Controls.Add(this.labelPlace);
			this.pnlWCF.Controls.Add(this.limitTextBoxNumber);
			this.pnlWCF.Controls.Add(this.labelPre);
			this.pnlWCF.Controls.Add(this.checkBoxFileMatchesBarcode);
			this.pnlWCF.Controls.Add(this.comboBoxDcirOffsetFileChange);
			this.pnlWCF.Controls.Add(this.labelDcirOffsetFileChange);
			this.pnlWCF.Controls.Add(this.labelDcirOffsetFilePath);
			this.pnlWCF.Controls.Add(this.btnSelDcirOffsetFilePath);
			this.pnlWCF.Controls.Add(this.TextBoxDcirOffsetFilePath);
			this.pnlWCF.Location = new System.Drawing.Point(6, 19);
			this.pnlWCF.Name = "pnlWCF";
			this.pnlWCF.Size = new System.Drawing.Size(406, 81);
			this.pnlWCF.TabIndex = 37;
			// 
			// labelPlace
			// 
			this.labelPlace.AutoSize = true;
			this.labelPlace.ForeColor = System.Drawing.Color.Black;
			this.labelPlace.Location = new System.Drawing.Point(193, 59);
			this.labelPlace.Name = "labelPlace";
			this.labelPlace.Size = new System.Drawing.Size(24, 17);
			this.labelPlace.TabIndex = 47;
			this.labelPlace.Text = "位)";
			// 
			// limitTextBoxNumber
			// 
			this.limitTextBoxNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.limitTextBoxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.limitTextBoxNumber.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.limitTextBoxNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.limitTextBoxNumber.Location = new System.Drawing.Point(170, 55);
			this.limitTextBoxNumber.Name = "limitTextBoxNumber";
			this.limitTextBoxNumber.Size = new System.Drawing.Size(19, 23);
			this.limitTextBoxNumber.TabIndex = 46;
			this.limitTextBoxNumber.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxNumber.TextEncode")));
			this.limitTextBoxNumber.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// labelPre
			// 
			this.labelPre.AutoSize = true;
			this.labelPre.ForeColor = System.Drawing.Color.Black;
			this.labelPre.Location = new System.Drawing.Point(147, 59);
			this.labelPre.Name = "labelPre";
			this.labelPre.Size = new System.Drawing.Size(24, 17);
			this.labelPre.TabIndex = 45;
			this.labelPre.Text = "(前";
			// 
			// checkBoxFileMatchesBarcode
			// 
			this.checkBoxFileMatchesBarcode.AutoSize = true;
			this.checkBoxFileMatchesBarcode.ForeColor = System.Drawing.Color.Black;
			this.checkBoxFileMatchesBarcode.Location = new System.Drawing.Point(6, 57);
			this.checkBoxFileMatchesBarcode.Name = "checkBoxFileMatchesBarcode";
			this.checkBoxFileMatchesBarcode.Size = new System.Drawing.Size(147, 21);
			this.checkBoxFileMatchesBarcode.TabIndex = 44;
			this.checkBoxFileMatchesBarcode.Text = "补偿文件名与条码匹配";
			this.checkBoxFileMatchesBarcode.UseVisualStyleBackColor = true;
			this.checkBoxFileMatchesBarcode.CheckedChanged += new System.EventHandler(this.checkBoxFileMatchesBarcode_CheckedChanged);
			// 
			// comboBoxDcirOffsetFileChange
			// 
			this.comboBoxDcirOffsetFileChange.FormattingEnabled = true;
			this.comboBoxDcirOffsetFileChange.ItemHeight = 17;
			this.comboBoxDcirOffsetFileChange.Location = new System.Drawing.Point(115, 30);
			this.comboBoxDcirOffsetFileChange.Name = "comboBoxDcirOffsetFileChange";
			this.comboBoxDcirOffsetFileChange.Size = new System.Drawing.Size(245, 25);
			this.comboBoxDcirOffsetFileChange.TabIndex = 43;
			// 
			// labelDcirOffsetFileChange
			// 
			this.labelDcirOffsetFileChange.AutoSize = true;
			this.labelDcirOffsetFileChange.ForeColor = System.Drawing.Color.Black;
			this.labelDcirOffsetFileChange.Location = new System.Drawing.Point(4, 33);
			this.labelDcirOffsetFileChange.Name = "labelDcirOffsetFileChange";
			this.labelDcirOffsetFileChange.Size = new System.Drawing.Size(83, 17);
			this.labelDcirOffsetFileChange.TabIndex = 31;
			this.labelDcirOffsetFileChange.Text = "补偿文件选择:";
			// 
			// labelDcirOffsetFilePath
			// 
			this.labelDcirOffsetFilePath.AutoSize = true;
			this.labelDcirOffsetFilePath.ForeColor = System.Drawing.Color.Black;
			this.labelDcirOffsetFilePath.Location = new System.Drawing.Point(4, 7);
			this.labelDcirOffsetFilePath.Name = "labelDcirOffsetFilePath";
			this.labelDcirOffsetFilePath.Size = new System.Drawing.Size(107, 17);
			this.labelDcirOffsetFilePath.TabIndex = 30;
			this.labelDcirOffsetFilePath.Text = "补偿参数文件路径:";
			// 
			// btnSelDcirOffsetFilePath
			// 
			this.btnSelDcirOffsetFilePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSelDcirOffsetFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelDcirOffsetFilePath.Location = new System.Drawing.Point(369, 3);
			this.btnSelDcirOffsetFilePath.Name = "btnSelDcirOffsetFilePath";
			this.btnSelDcirOffsetFilePath.Size = new System.Drawing.Size(31, 23);
			this.btnSelDcirOffsetFilePath.TabIndex = 26;
			this.btnSelDcirOffsetFilePath.Text = "...";
			this.btnSelDcirOffsetFilePath.Click += new System.EventHandler(this.btnSelDcirOffsetFilePath_Click);
			// 
			// TextBoxDcirOffsetFilePath
			// 
			this.TextBoxDcirOffsetFilePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxDcirOffsetFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxDcirOffsetFilePath.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxDcirOffsetFilePath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxDcirOffsetFilePath.Location = new System.Drawing.Point(115, 4);
			this.TextBoxDcirOffsetFilePath.Name = "TextBoxDcirOffsetFilePath";
			this.TextBoxDcirOffsetFilePath.Size = new System.Drawing.Size(245, 23);
			this.TextBoxDcirOffsetFilePath.TabIndex = 25;
			this.TextBoxDcirOffsetFilePath.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxDcirOffsetFilePath.TextEncode")));
			// 
			// ckbIsUseDcirOffset
			// 
			this.ckbIsUseDcirOffset.AutoSize = true;
			this.ckbIsUseDcirOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
			this.ckbIsUseDcirOffset.Location = new System.Drawing.Point(6, 2);
			this.ckbIsUseDcirOffset.Name = "ckbIsUseDcirOffset";
			this.ckbIsUseDcirOffset.Size = new System.Drawing.Size(128, 21);
			this.ckbIsUseDcirOffset.TabIndex = 36;
			this.ckbIsUseDcirOffset.Text = "是否启用DCIR补偿";
			this.ckbIsUseDcirOffset.UseVisualStyleBackColor = true;
			this.ckbIsUseDcirOffset.CheckedChanged += new System.EventHandler(this.ckbIsUseDcirOffset_CheckedChanged);
			// 
			// panelExBorder2
			// 
			this.panelExBorder2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
			this.panelExBorder2.Location = new System.Drawing.Point(14, 1139);
			this.panelExBorder2.Name = "panelExBorder2";
			this.panelExBorder2.Size = new System.Drawing.Size(105, 27);
			this.panelExBorder2.TabIndex = 85;
			this.panelExBorder2.Visible = false;
			// 
			// groupDcrI3
			// 
			this.groupDcrI3.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupDcrI3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupDcrI3.Controls.Add(this.lblDcrICycle3);
			this.groupDcrI3.Controls.Add(this.TextBoxCycle3);
			this.groupDcrI3.Controls.Add(this.lblDcrICycleFrom3);
			this.groupDcrI3.Controls.Add(this.lblI3Time);
			this.groupDcrI3.Controls.Add(this.txtI3Time);
			this.groupDcrI3.Controls.Add(this.radioI3Time);
			this.groupDcrI3.Controls.Add(this.lblI3Seq);
			this.groupDcrI3.Controls.Add(this.txtI3Seq);
			this.groupDcrI3.Controls.Add(this.radioI3Seq);
			this.groupDcrI3.Controls.Add(this.radioILastRecord3);
			this.groupDcrI3.Controls.Add(this.radioIFirstRecord3);
			this.groupDcrI3.Controls.Add(this.lblDcrIStep3);
			this.groupDcrI3.Controls.Add(this.TextBoxCurrent3);
			this.groupDcrI3.Controls.Add(this.lblDcrIStepFrom3);
			this.groupDcrI3.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupDcrI3.DrawTitleBox = false;
			this.groupDcrI3.Location = new System.Drawing.Point(12, 958);
			this.groupDcrI3.Name = "groupDcrI3";
			this.groupDcrI3.Size = new System.Drawing.Size(417, 78);
			this.groupDcrI3.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupDcrI3.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupDcrI3.Style.BackColorGradientAngle = 90;
			this.groupDcrI3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI3.Style.BorderBottomWidth = 1;
			this.groupDcrI3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupDcrI3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI3.Style.BorderLeftWidth = 1;
			this.groupDcrI3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI3.Style.BorderRightWidth = 1;
			this.groupDcrI3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI3.Style.BorderTopWidth = 1;
			this.groupDcrI3.Style.CornerDiameter = 4;
			this.groupDcrI3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupDcrI3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupDcrI3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupDcrI3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrI3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrI3.TabIndex = 86;
			this.groupDcrI3.Text = "电流I3取值";
			this.groupDcrI3.Visible = false;
			// 
			// lblDcrICycle3
			// 
			this.lblDcrICycle3.AutoSize = true;
			this.lblDcrICycle3.Location = new System.Drawing.Point(85, 32);
			this.lblDcrICycle3.Name = "lblDcrICycle3";
			this.lblDcrICycle3.Size = new System.Drawing.Size(29, 12);
			this.lblDcrICycle3.TabIndex = 19;
			this.lblDcrICycle3.Text = "循环";
			this.lblDcrICycle3.Visible = false;
			// 
			// TextBoxCycle3
			// 
			this.TextBoxCycle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCycle3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCycle3.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCycle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCycle3.Location = new System.Drawing.Point(35, 29);
			this.TextBoxCycle3.Name = "TextBoxCycle3";
			this.TextBoxCycle3.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCycle3.TabIndex = 18;
			this.TextBoxCycle3.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCycle3.TextEncode")));
			this.TextBoxCycle3.TextInputType = CommonCtrl.LimitTextBox.InputType.numberInt;
			this.TextBoxCycle3.Visible = false;
			// 
			// lblDcrICycleFrom3
			// 
			this.lblDcrICycleFrom3.AutoSize = true;
			this.lblDcrICycleFrom3.Location = new System.Drawing.Point(12, 32);
			this.lblDcrICycleFrom3.Name = "lblDcrICycleFrom3";
			this.lblDcrICycleFrom3.Size = new System.Drawing.Size(17, 12);
			this.lblDcrICycleFrom3.TabIndex = 17;
			this.lblDcrICycleFrom3.Text = "第";
			this.lblDcrICycleFrom3.Visible = false;
			// 
			// lblI3Time
			// 
			this.lblI3Time.AutoSize = true;
			this.lblI3Time.Location = new System.Drawing.Point(359, 32);
			this.lblI3Time.Name = "lblI3Time";
			this.lblI3Time.Size = new System.Drawing.Size(41, 12);
			this.lblI3Time.TabIndex = 16;
			this.lblI3Time.Text = "ms记录";
			this.lblI3Time.Visible = false;
			// 
			// txtI3Time
			// 
			this.txtI3Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtI3Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtI3Time.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtI3Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtI3Time.Location = new System.Drawing.Point(307, 27);
			this.txtI3Time.Name = "txtI3Time";
			this.txtI3Time.ReadOnly = true;
			this.txtI3Time.Size = new System.Drawing.Size(47, 23);
			this.txtI3Time.TabIndex = 15;
			this.txtI3Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtI3Time.TextEncode")));
			this.txtI3Time.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtI3Time.Visible = false;
			// 
			// radioI3Time
			// 
			this.radioI3Time.AutoSize = true;
			this.radioI3Time.Location = new System.Drawing.Point(266, 31);
			this.radioI3Time.Name = "radioI3Time";
			this.radioI3Time.Size = new System.Drawing.Size(35, 16);
			this.radioI3Time.TabIndex = 14;
			this.radioI3Time.TabStop = true;
			this.radioI3Time.Text = "第";
			this.radioI3Time.UseVisualStyleBackColor = true;
			this.radioI3Time.Visible = false;
			this.radioI3Time.CheckedChanged += new System.EventHandler(this.radioI3Time_CheckedChanged);
			// 
			// lblI3Seq
			// 
			this.lblI3Seq.AutoSize = true;
			this.lblI3Seq.Location = new System.Drawing.Point(216, 32);
			this.lblI3Seq.Name = "lblI3Seq";
			this.lblI3Seq.Size = new System.Drawing.Size(41, 12);
			this.lblI3Seq.TabIndex = 13;
			this.lblI3Seq.Text = "条记录";
			// 
			// txtI3Seq
			// 
			this.txtI3Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtI3Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtI3Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtI3Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtI3Seq.Location = new System.Drawing.Point(164, 27);
			this.txtI3Seq.Name = "txtI3Seq";
			this.txtI3Seq.ReadOnly = true;
			this.txtI3Seq.Size = new System.Drawing.Size(47, 23);
			this.txtI3Seq.TabIndex = 12;
			this.txtI3Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtI3Seq.TextEncode")));
			this.txtI3Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// radioI3Seq
			// 
			this.radioI3Seq.AutoSize = true;
			this.radioI3Seq.Location = new System.Drawing.Point(123, 31);
			this.radioI3Seq.Name = "radioI3Seq";
			this.radioI3Seq.Size = new System.Drawing.Size(35, 16);
			this.radioI3Seq.TabIndex = 11;
			this.radioI3Seq.TabStop = true;
			this.radioI3Seq.Text = "第";
			this.radioI3Seq.UseVisualStyleBackColor = true;
			this.radioI3Seq.CheckedChanged += new System.EventHandler(this.radioI3Seq_CheckedChanged);
			// 
			// radioILastRecord3
			// 
			this.radioILastRecord3.AutoSize = true;
			this.radioILastRecord3.Location = new System.Drawing.Point(266, 7);
			this.radioILastRecord3.Name = "radioILastRecord3";
			this.radioILastRecord3.Size = new System.Drawing.Size(95, 16);
			this.radioILastRecord3.TabIndex = 4;
			this.radioILastRecord3.TabStop = true;
			this.radioILastRecord3.Text = "最后一条记录";
			this.radioILastRecord3.UseVisualStyleBackColor = true;
			// 
			// radioIFirstRecord3
			// 
			this.radioIFirstRecord3.AutoSize = true;
			this.radioIFirstRecord3.Location = new System.Drawing.Point(123, 7);
			this.radioIFirstRecord3.Name = "radioIFirstRecord3";
			this.radioIFirstRecord3.Size = new System.Drawing.Size(83, 16);
			this.radioIFirstRecord3.TabIndex = 3;
			this.radioIFirstRecord3.TabStop = true;
			this.radioIFirstRecord3.Text = "第一条记录";
			this.radioIFirstRecord3.UseVisualStyleBackColor = true;
			// 
			// lblDcrIStep3
			// 
			this.lblDcrIStep3.AutoSize = true;
			this.lblDcrIStep3.Location = new System.Drawing.Point(85, 8);
			this.lblDcrIStep3.Name = "lblDcrIStep3";
			this.lblDcrIStep3.Size = new System.Drawing.Size(29, 12);
			this.lblDcrIStep3.TabIndex = 2;
			this.lblDcrIStep3.Text = "工步";
			// 
			// TextBoxCurrent3
			// 
			this.TextBoxCurrent3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCurrent3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCurrent3.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCurrent3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCurrent3.Location = new System.Drawing.Point(35, 5);
			this.TextBoxCurrent3.Name = "TextBoxCurrent3";
			this.TextBoxCurrent3.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCurrent3.TabIndex = 1;
			this.TextBoxCurrent3.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCurrent3.TextEncode")));
			this.TextBoxCurrent3.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// lblDcrIStepFrom3
			// 
			this.lblDcrIStepFrom3.AutoSize = true;
			this.lblDcrIStepFrom3.Location = new System.Drawing.Point(12, 9);
			this.lblDcrIStepFrom3.Name = "lblDcrIStepFrom3";
			this.lblDcrIStepFrom3.Size = new System.Drawing.Size(17, 12);
			this.lblDcrIStepFrom3.TabIndex = 0;
			this.lblDcrIStepFrom3.Text = "第";
			// 
			// groupDcrI4
			// 
			this.groupDcrI4.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupDcrI4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupDcrI4.Controls.Add(this.lblDcrICycle4);
			this.groupDcrI4.Controls.Add(this.TextBoxCycle4);
			this.groupDcrI4.Controls.Add(this.lblDcrICycleFrom4);
			this.groupDcrI4.Controls.Add(this.lblI4Time);
			this.groupDcrI4.Controls.Add(this.txtI4Time);
			this.groupDcrI4.Controls.Add(this.radioI4Time);
			this.groupDcrI4.Controls.Add(this.lblI4Seq);
			this.groupDcrI4.Controls.Add(this.txtI4Seq);
			this.groupDcrI4.Controls.Add(this.radioI4Seq);
			this.groupDcrI4.Controls.Add(this.radioILastRecord4);
			this.groupDcrI4.Controls.Add(this.radioIFirstRecord4);
			this.groupDcrI4.Controls.Add(this.lblDcrIStep4);
			this.groupDcrI4.Controls.Add(this.TextBoxCurrent4);
			this.groupDcrI4.Controls.Add(this.lblDcrIStepFrom4);
			this.groupDcrI4.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupDcrI4.DrawTitleBox = false;
			this.groupDcrI4.Location = new System.Drawing.Point(14, 1042);
			this.groupDcrI4.Name = "groupDcrI4";
			this.groupDcrI4.Size = new System.Drawing.Size(417, 78);
			this.groupDcrI4.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupDcrI4.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupDcrI4.Style.BackColorGradientAngle = 90;
			this.groupDcrI4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI4.Style.BorderBottomWidth = 1;
			this.groupDcrI4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupDcrI4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI4.Style.BorderLeftWidth = 1;
			this.groupDcrI4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI4.Style.BorderRightWidth = 1;
			this.groupDcrI4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupDcrI4.Style.BorderTopWidth = 1;
			this.groupDcrI4.Style.CornerDiameter = 4;
			this.groupDcrI4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupDcrI4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupDcrI4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupDcrI4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrI4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupDcrI4.TabIndex = 87;
			this.groupDcrI4.Text = "电流I4取值";
			this.groupDcrI4.Visible = false;
			// 
			// lblDcrICycle4
			// 
			this.lblDcrICycle4.AutoSize = true;
			this.lblDcrICycle4.Location = new System.Drawing.Point(85, 32);
			this.lblDcrICycle4.Name = "lblDcrICycle4";
			this.lblDcrICycle4.Size = new System.Drawing.Size(29, 12);
			this.lblDcrICycle4.TabIndex = 19;
			this.lblDcrICycle4.Text = "循环";
			this.lblDcrICycle4.Visible = false;
			// 
			// TextBoxCycle4
			// 
			this.TextBoxCycle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCycle4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCycle4.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCycle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCycle4.Location = new System.Drawing.Point(35, 29);
			this.TextBoxCycle4.Name = "TextBoxCycle4";
			this.TextBoxCycle4.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCycle4.TabIndex = 18;
			this.TextBoxCycle4.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCycle4.TextEncode")));
			this.TextBoxCycle4.TextInputType = CommonCtrl.LimitTextBox.InputType.numberInt;
			this.TextBoxCycle4.Visible = false;
			// 
			// lblDcrICycleFrom4
			// 
			this.lblDcrICycleFrom4.AutoSize = true;
			this.lblDcrICycleFrom4.Location = new System.Drawing.Point(12, 32);
			this.lblDcrICycleFrom4.Name = "lblDcrICycleFrom4";
			this.lblDcrICycleFrom4.Size = new System.Drawing.Size(17, 12);
			this.lblDcrICycleFrom4.TabIndex = 17;
			this.lblDcrICycleFrom4.Text = "第";
			this.lblDcrICycleFrom4.Visible = false;
			// 
			// lblI4Time
			// 
			this.lblI4Time.AutoSize = true;
			this.lblI4Time.Location = new System.Drawing.Point(359, 32);
			this.lblI4Time.Name = "lblI4Time";
			this.lblI4Time.Size = new System.Drawing.Size(41, 12);
			this.lblI4Time.TabIndex = 16;
			this.lblI4Time.Text = "ms记录";
			this.lblI4Time.Visible = false;
			// 
			// txtI4Time
			// 
			this.txtI4Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtI4Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtI4Time.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtI4Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtI4Time.Location = new System.Drawing.Point(307, 27);
			this.txtI4Time.Name = "txtI4Time";
			this.txtI4Time.ReadOnly = true;
			this.txtI4Time.Size = new System.Drawing.Size(47, 23);
			this.txtI4Time.TabIndex = 15;
			this.txtI4Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtI4Time.TextEncode")));
			this.txtI4Time.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			this.txtI4Time.Visible = false;
			// 
			// radioI4Time
			// 
			this.radioI4Time.AutoSize = true;
			this.radioI4Time.Location = new System.Drawing.Point(266, 31);
			this.radioI4Time.Name = "radioI4Time";
			this.radioI4Time.Size = new System.Drawing.Size(35, 16);
			this.radioI4Time.TabIndex = 14;
			this.radioI4Time.TabStop = true;
			this.radioI4Time.Text = "第";
			this.radioI4Time.UseVisualStyleBackColor = true;
			this.radioI4Time.Visible = false;
			this.radioI4Time.CheckedChanged += new System.EventHandler(this.radioI4Time_CheckedChanged);
			// 
			// lblI4Seq
			// 
			this.lblI4Seq.AutoSize = true;
			this.lblI4Seq.Location = new System.Drawing.Point(216, 32);
			this.lblI4Seq.Name = "lblI4Seq";
			this.lblI4Seq.Size = new System.Drawing.Size(41, 12);
			this.lblI4Seq.TabIndex = 13;
			this.lblI4Seq.Text = "条记录";
			// 
			// txtI4Seq
			// 
			this.txtI4Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtI4Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtI4Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtI4Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtI4Seq.Location = new System.Drawing.Point(164, 27);
			this.txtI4Seq.Name = "txtI4Seq";
			this.txtI4Seq.ReadOnly = true;
			this.txtI4Seq.Size = new System.Drawing.Size(47, 23);
			this.txtI4Seq.TabIndex = 12;
			this.txtI4Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtI4Seq.TextEncode")));
			this.txtI4Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// radioI4Seq
			// 
			this.radioI4Seq.AutoSize = true;
			this.radioI4Seq.Location = new System.Drawing.Point(123, 31);
			this.radioI4Seq.Name = "radioI4Seq";
			this.radioI4Seq.Size = new System.Drawing.Size(35, 16);
			this.radioI4Seq.TabIndex = 11;
			this.radioI4Seq.TabStop = true;
			this.radioI4Seq.Text = "第";
			this.radioI4Seq.UseVisualStyleBackColor = true;
			this.radioI4Seq.CheckedChanged += new System.EventHandler(this.radioI4Seq_CheckedChanged);
			// 
			// radioILastRecord4
			// 
			this.radioILastRecord4.AutoSize = true;
			this.radioILastRecord4.Location = new System.Drawing.Point(266, 7);
			this.radioILastRecord4.Name = "radioILastRecord4";
			this.radioILastRecord4.Size = new System.Drawing.Size(95, 16);
			this.radioILastRecord4.TabIndex = 4;
			this.radioILastRecord4.TabStop = true;
			this.radioILastRecord4.Text = "最后一条记录";
			this.radioILastRecord4.UseVisualStyleBackColor = true;
			// 
			// radioIFirstRecord4
			// 
			this.radioIFirstRecord4.AutoSize = true;
			this.radioIFirstRecord4.Location = new System.Drawing.Point(123, 7);
			this.radioIFirstRecord4.Name = "radioIFirstRecord4";
			this.radioIFirstRecord4.Size = new System.Drawing.Size(83, 16);
			this.radioIFirstRecord4.TabIndex = 3;
			this.radioIFirstRecord4.TabStop = true;
			this.radioIFirstRecord4.Text = "第一条记录";
			this.radioIFirstRecord4.UseVisualStyleBackColor = true;
			// 
			// lblDcrIStep4
			// 
			this.lblDcrIStep4.AutoSize = true;
			this.lblDcrIStep4.Location = new System.Drawing.Point(85, 8);
			this.lblDcrIStep4.Name = "lblDcrIStep4";
			this.lblDcrIStep4.Size = new System.Drawing.Size(29, 12);
			this.lblDcrIStep4.TabIndex = 2;
			this.lblDcrIStep4.Text = "工步";
			// 
			// TextBoxCurrent4
			// 
			this.TextBoxCurrent4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.TextBoxCurrent4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxCurrent4.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.TextBoxCurrent4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.TextBoxCurrent4.Location = new System.Drawing.Point(35, 5);
			this.TextBoxCurrent4.Name = "TextBoxCurrent4";
			this.TextBoxCurrent4.Size = new System.Drawing.Size(47, 23);
			this.TextBoxCurrent4.TabIndex = 1;
			this.TextBoxCurrent4.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxCurrent4.TextEncode")));
			this.TextBoxCurrent4.TextInputType = CommonCtrl.LimitTextBox.InputType.numberIntAndNull;
			// 
			// lblDcrIStepFrom4
			// 
			this.lblDcrIStepFrom4.AutoSize = true;
			this.lblDcrIStepFrom4.Location = new System.Drawing.Point(12, 9);
			this.lblDcrIStepFrom4.Name = "lblDcrIStepFrom4";
			this.lblDcrIStepFrom4.Size = new System.Drawing.Size(17, 12);
			this.lblDcrIStepFrom4.TabIndex = 0;
			this.lblDcrIStepFrom4.Text = "第";
			// 
			// AutoLineConfigDCR
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(546, 544);
			this.Controls.Add(this.groupDcrI4);
			this.Controls.Add(this.groupDcrI3);
			this.Controls.Add(this.panelExBorder2);
			this.Controls.Add(this.grpDcirOffset);
			this.Controls.Add(this.groupDcrV4);
			this.Controls.Add(this.groupDcrV3);
			this.Controls.Add(this.groupIntputI);
			this.Controls.Add(this.groupInputV);
			this.Controls.Add(this.groupDcrI2);
			this.Controls.Add(this.groupPanelTemp);
			this.Controls.Add(this.groupDcrI);
			this.Controls.Add(this.groupDcrV2);
			this.Controls.Add(this.groupDcrV1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "AutoLineConfigDCR";
			this.Text = "AutoLineConfigDCR";
			this.groupDcrI2.ResumeLayout(false);
			this.groupDcrI2.PerformLayout();
			this.groupPanelTemp.ResumeLayout(false);
			this.groupPanelTemp.PerformLayout();
			this.groupDcrI.ResumeLayout(false);
			this.groupDcrI.PerformLayout();
			this.groupDcrV2.ResumeLayout(false);
			this.groupDcrV2.PerformLayout();
			this.groupDcrV1.ResumeLayout(false);
			this.groupDcrV1.PerformLayout();
			this.groupInputV.ResumeLayout(false);
			this.groupInputV.PerformLayout();
			this.groupIntputI.ResumeLayout(false);
			this.groupIntputI.PerformLayout();
			this.groupDcrV3.ResumeLayout(false);
			this.groupDcrV3.PerformLayout();
			this.groupDcrV4.ResumeLayout(false);
			this.groupDcrV4.PerformLayout();
			this.grpDcirOffset.ResumeLayout(false);
			this.grpDcirOffset.PerformLayout();
			this.pnlWCF.ResumeLayout(false);
			this.pnlWCF.PerformLayout();
			this.groupDcrI3.ResumeLayout(false);
			this.groupDcrI3.PerformLayout();
			this.groupDcrI4.ResumeLayout(false);
			this.groupDcrI4.PerformLayout();
			this.ResumeLayout(false);

        }
    }
}
