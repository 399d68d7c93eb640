namespace Steps
{
    public partial class StepConfigSet : CommonCtrl.FormEx
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepConfigSet));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            panelStay = new System.Windows.Forms.Panel();
            this.lblStepCurrAbsDefaultUnit = new System.Windows.Forms.Label();
            this.txtStepCurrAbsDefault = new CommonCtrl.LimitTextBox();
            this.lblStepCurrAbsDefault = new System.Windows.Forms.Label();
            this.txtRs485Count = new CommonCtrl.LimitTextBox();
            this.labRs485Count = new System.Windows.Forms.Label();
            this.txtCanDbcCount = new CommonCtrl.LimitTextBox();
            this.labCanDbcCount = new System.Windows.Forms.Label();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepDCToDVNo = new System.Windows.Forms.RadioButton();
            this.checkBoxStepDCToDVYes = new System.Windows.Forms.RadioButton();
            this.lblStepDCToDV = new System.Windows.Forms.Label();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepDCToDVCurrNo = new System.Windows.Forms.RadioButton();
            this.checkBoxStepDCToDVCurrYes = new System.Windows.Forms.RadioButton();
            this.lblStepDCToDVCurr = new System.Windows.Forms.Label();
            this.panelStepCCToCVCurr = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCCToCVCurrNo = new System.Windows.Forms.RadioButton();
            this.checkBoxStepCCToCVCurrYes = new System.Windows.Forms.RadioButton();
            this.lblStepCCToCVCurr = new System.Windows.Forms.Label();
            this.panelMagnification = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxNominalSpecificCap = new System.Windows.Forms.RadioButton();
            this.checkBoxNominalCap = new System.Windows.Forms.RadioButton();
            this.lblMagnificationValue = new System.Windows.Forms.Label();
            this.panelbignessJudge = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxcutofflimitNO = new System.Windows.Forms.RadioButton();
            this.checkcutofflimit = new System.Windows.Forms.RadioButton();
            this.lblcutofflimitJudge = new System.Windows.Forms.Label();
            this.checkBoxCheckWhenSave = new System.Windows.Forms.CheckBox();
            this.panelStepCCCVDCChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCCCVDCChgNoCutoffCurr = new System.Windows.Forms.RadioButton();
            this.checkBoxStepCCCVDCChgCutoffCurr = new System.Windows.Forms.RadioButton();
            this.lblStepCCCVDCChg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxStepHideCtrlStepID = new System.Windows.Forms.CheckBox();
            this.btnStepPTN = new System.Windows.Forms.Button();
            this.txtStepPTN = new System.Windows.Forms.TextBox();
            this.lblStepPTN = new System.Windows.Forms.Label();
            this.checkBoxStepPTN = new System.Windows.Forms.CheckBox();
            this.txtStepDefaultCurrL = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultCurrL = new System.Windows.Forms.Label();
            this.txtStepDefaultCurrH = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultCurrH = new System.Windows.Forms.Label();
            this.txtStepDefaultVoltL = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultVoltL = new System.Windows.Forms.Label();
            this.txtStepDefaultVoltH = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultVoltH = new System.Windows.Forms.Label();
            this.checkBoxStepMustSetRemark = new System.Windows.Forms.CheckBox();
            this.checkBoxStepMustSetSn = new System.Windows.Forms.CheckBox();
            this.checkBoxStepMustSetCreator = new System.Windows.Forms.CheckBox();
            this.lblStepMustSet = new System.Windows.Forms.Label();
            this.dataGridViewMustSet = new CommonCtrl.DataGridViewNF();
            this.colStepMustStepCheckGloble = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepMustSetCheckSingle = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepMustSetTipOnly = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepMustSetValueType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxStepLoadAtlPrtInSingleStep = new System.Windows.Forms.CheckBox();
            this.txtStepMinRecord = new CommonCtrl.LimitTextBox();
            this.lblStepMinRecord = new System.Windows.Forms.Label();
            this.panelStepCCToCV = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCCToCVNo = new System.Windows.Forms.RadioButton();
            this.checkBoxStepCCToCVYes = new System.Windows.Forms.RadioButton();
            this.lblStepCCToCV = new System.Windows.Forms.Label();
            this.panelStepRecordRangeLimit = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepRecordRangeLimitForbit = new System.Windows.Forms.RadioButton();
            this.checkBoxStepRecordRangeLimitTip = new System.Windows.Forms.RadioButton();
            this.checkBoxStepRecordRangeLimitNoTip = new System.Windows.Forms.RadioButton();
            this.lblStepRecordRangeLimit = new System.Windows.Forms.Label();
            this.panelStepRangeLimit = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepRangeLimitForbit = new System.Windows.Forms.RadioButton();
            this.checkBoxStepRangeLimitTip = new System.Windows.Forms.RadioButton();
            this.checkBoxStepRangeLimitNoTip = new System.Windows.Forms.RadioButton();
            this.lblStepRangeLimit = new System.Windows.Forms.Label();
            this.lblStepRangePercentUnit = new System.Windows.Forms.Label();
            this.txtStepRangePercent = new CommonCtrl.LimitTextBox();
            this.lblStepRangePercent = new System.Windows.Forms.Label();
            this.panelStepPCCCVChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepPCCCVChgNoCutoffCurr = new System.Windows.Forms.RadioButton();
            this.checkBoxStepPCCCVChgCutoffCurr = new System.Windows.Forms.RadioButton();
            this.lblStepPCCCVChg = new System.Windows.Forms.Label();
            this.panelStepCVDChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCVDChgNoCutoffCurr = new System.Windows.Forms.RadioButton();
            this.checkBoxStepCVDChgCutoffCurr = new System.Windows.Forms.RadioButton();
            this.lblStepCVDChg = new System.Windows.Forms.Label();
            this.panelStepCVChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCVChgNoCutoffCurr = new System.Windows.Forms.RadioButton();
            this.checkBoxStepCVChgCutoffCurr = new System.Windows.Forms.RadioButton();
            this.lblStepCVChg = new System.Windows.Forms.Label();
            this.panelStepCCCVChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCCCVChgNoCutoffCurr = new System.Windows.Forms.RadioButton();
            this.checkBoxStepCCCVChgCutoffCurr = new System.Windows.Forms.RadioButton();
            this.lblStepCCCVChg = new System.Windows.Forms.Label();
            this.txtStepDefaultRecord = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultRecord = new System.Windows.Forms.Label();
            this.dataGridViewStepType = new CommonCtrl.DataGridViewNF();
            this.colStepTypeCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepBackColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepTypeCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panelStepValue = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewTabHide = new CommonCtrl.DataGridViewNF();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHide = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnStepColUp = new CommonCtrl.ButtonEx();
            this.btnStepColDown = new CommonCtrl.ButtonEx();
            this.btnStepColToRightAll = new CommonCtrl.ButtonEx();
            this.btnStepColToRigth = new CommonCtrl.ButtonEx();
            this.btnStepColToLeftAll = new CommonCtrl.ButtonEx();
            this.btnStepColToLeft = new CommonCtrl.ButtonEx();
            this.dataGridViewStepColHide = new CommonCtrl.DataGridViewNF();
            this.colStepColHide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewStepColShow = new CommonCtrl.DataGridViewNF();
            this.colStepColShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panelUnit = new System.Windows.Forms.Panel();
            this.lblRange4Unit = new System.Windows.Forms.Label();
            this.txtRange4 = new CommonCtrl.LimitTextBox();
            this.lblRange4 = new System.Windows.Forms.Label();
            this.lblRange3Unit = new System.Windows.Forms.Label();
            this.txtRange3 = new CommonCtrl.LimitTextBox();
            this.lblRange3 = new System.Windows.Forms.Label();
            this.lblRange2Unit = new System.Windows.Forms.Label();
            this.txtRange2 = new CommonCtrl.LimitTextBox();
            this.lblRange2 = new System.Windows.Forms.Label();
            this.lblRange1Unit = new System.Windows.Forms.Label();
            this.txtRange1 = new CommonCtrl.LimitTextBox();
            this.lblRange1 = new System.Windows.Forms.Label();
            this.lblMultiRange = new System.Windows.Forms.Label();
            this.txtRadioLength = new CommonCtrl.LimitTextBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.comboBoxLength = new System.Windows.Forms.ComboBox();
            this.txtRadioPa = new CommonCtrl.LimitTextBox();
            this.txtRadioF = new CommonCtrl.LimitTextBox();
            this.txtRadioWeight = new CommonCtrl.LimitTextBox();
            this.txtRadioTemp = new CommonCtrl.LimitTextBox();
            this.txtRadioIr = new CommonCtrl.LimitTextBox();
            this.txtRadioPow = new CommonCtrl.LimitTextBox();
            this.txtRadioEng = new CommonCtrl.LimitTextBox();
            this.txtRadioCap = new CommonCtrl.LimitTextBox();
            this.txtRadioCurr = new CommonCtrl.LimitTextBox();
            this.txtRadioVolt = new CommonCtrl.LimitTextBox();
            this.txtRadioTime = new CommonCtrl.LimitTextBox();
            this.lblRadio2 = new System.Windows.Forms.Label();
            this.lblRadio1 = new System.Windows.Forms.Label();
            this.lblStepTime = new System.Windows.Forms.Label();
            this.comboBoxStepTime = new System.Windows.Forms.ComboBox();
            this.lblRangeAuxTempUnit = new System.Windows.Forms.Label();
            this.lblRangeCurrUnit = new System.Windows.Forms.Label();
            this.lblUnitAuxVoltUnit = new System.Windows.Forms.Label();
            this.lblRangeVoltUnit = new System.Windows.Forms.Label();
            this.txtRangeAuxTemp = new CommonCtrl.LimitTextBox();
            this.txtRangeCurr = new CommonCtrl.LimitTextBox();
            this.txtRangeAuxVolt = new CommonCtrl.LimitTextBox();
            this.txtRangeVolt = new CommonCtrl.LimitTextBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblRangeAuxTemp = new System.Windows.Forms.Label();
            this.lblRangeAuxVolt = new System.Windows.Forms.Label();
            this.lblRangeVolt = new System.Windows.Forms.Label();
            this.lblRangeCurr = new System.Windows.Forms.Label();
            this.lblPa = new System.Windows.Forms.Label();
            this.comboBoxPa = new System.Windows.Forms.ComboBox();
            this.lblF = new System.Windows.Forms.Label();
            this.comboBoxF = new System.Windows.Forms.ComboBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.comboBoxWeight = new System.Windows.Forms.ComboBox();
            this.lblTemp = new System.Windows.Forms.Label();
            this.comboBoxTemp = new System.Windows.Forms.ComboBox();
            this.lblIR = new System.Windows.Forms.Label();
            this.comboBoxIR = new System.Windows.Forms.ComboBox();
            this.lblPow = new System.Windows.Forms.Label();
            this.comboBoxPow = new System.Windows.Forms.ComboBox();
            this.lblEng = new System.Windows.Forms.Label();
            this.comboBoxEng = new System.Windows.Forms.ComboBox();
            this.lblCap = new System.Windows.Forms.Label();
            this.comboBoxCap = new System.Windows.Forms.ComboBox();
            this.lblCurr = new System.Windows.Forms.Label();
            this.comboBoxCurr = new System.Windows.Forms.ComboBox();
            this.lblVolt = new System.Windows.Forms.Label();
            this.comboBoxVolt = new System.Windows.Forms.ComboBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.comboBoxTime = new System.Windows.Forms.ComboBox();
            this.btnOK = new CommonCtrl.ButtonEx();
            this.btnCancel = new CommonCtrl.ButtonEx();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton0001 = new System.Windows.Forms.RadioButton();
            this.btnImport = new CommonCtrl.ButtonEx();
            this.btnExport = new CommonCtrl.ButtonEx();
            this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanelUnit = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItemUnit = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelStay = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItemStay = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelStep = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItemStep = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelStepType = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItemStepType = new DevComponents.DotNetBar.SuperTabItem();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            panelStay.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelStepCCToCVCurr.SuspendLayout();
            this.panelMagnification.SuspendLayout();
            this.panelbignessJudge.SuspendLayout();
            this.panelStepCCCVDCChg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMustSet)).BeginInit();
            this.panelStepCCToCV.SuspendLayout();
            this.panelStepRecordRangeLimit.SuspendLayout();
            this.panelStepRangeLimit.SuspendLayout();
            this.panelStepPCCCVChg.SuspendLayout();
            this.panelStepCVDChg.SuspendLayout();
            this.panelStepCVChg.SuspendLayout();
            this.panelStepCCCVChg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepType)).BeginInit();
            panelStepValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTabHide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepColHide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepColShow)).BeginInit();
            panelUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.superTabControlPanelUnit.SuspendLayout();
            this.superTabControlPanelStay.SuspendLayout();
            this.superTabControlPanelStep.SuspendLayout();
            this.superTabControlPanelStepType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Size = new System.Drawing.Size(833, 22);
            this.lblTitle.Size = new System.Drawing.Size(29, 12);
            this.lblTitle.Text = "设置";
            // 
            // panelStay
            // 
            panelStay.AutoScroll = true;
            panelStay.BackColor = System.Drawing.SystemColors.Control;
            panelStay.Controls.Add(this.lblStepCurrAbsDefaultUnit);
            panelStay.Controls.Add(this.txtStepCurrAbsDefault);
            panelStay.Controls.Add(this.lblStepCurrAbsDefault);
            panelStay.Controls.Add(this.txtRs485Count);
            panelStay.Controls.Add(this.labRs485Count);
            panelStay.Controls.Add(this.txtCanDbcCount);
            panelStay.Controls.Add(this.labCanDbcCount);
            panelStay.Controls.Add(this.panelEx2);
            panelStay.Controls.Add(this.lblStepDCToDV);
            panelStay.Controls.Add(this.panelEx1);
            panelStay.Controls.Add(this.lblStepDCToDVCurr);
            panelStay.Controls.Add(this.panelStepCCToCVCurr);
            panelStay.Controls.Add(this.lblStepCCToCVCurr);
            panelStay.Controls.Add(this.panelMagnification);
            panelStay.Controls.Add(this.lblMagnificationValue);
            panelStay.Controls.Add(this.panelbignessJudge);
            panelStay.Controls.Add(this.lblcutofflimitJudge);
            panelStay.Controls.Add(this.checkBoxCheckWhenSave);
            panelStay.Controls.Add(this.panelStepCCCVDCChg);
            panelStay.Controls.Add(this.lblStepCCCVDCChg);
            panelStay.Controls.Add(this.label1);
            panelStay.Controls.Add(this.checkBoxStepHideCtrlStepID);
            panelStay.Controls.Add(this.btnStepPTN);
            panelStay.Controls.Add(this.txtStepPTN);
            panelStay.Controls.Add(this.lblStepPTN);
            panelStay.Controls.Add(this.checkBoxStepPTN);
            panelStay.Controls.Add(this.txtStepDefaultCurrL);
            panelStay.Controls.Add(this.lblStepDefaultCurrL);
            panelStay.Controls.Add(this.txtStepDefaultCurrH);
            panelStay.Controls.Add(this.lblStepDefaultCurrH);
            panelStay.Controls.Add(this.txtStepDefaultVoltL);
            panelStay.Controls.Add(this.lblStepDefaultVoltL);
            panelStay.Controls.Add(this.txtStepDefaultVoltH);
            panelStay.Controls.Add(this.lblStepDefaultVoltH);
            panelStay.Controls.Add(this.checkBoxStepMustSetRemark);
            panelStay.Controls.Add(this.checkBoxStepMustSetSn);
            panelStay.Controls.Add(this.checkBoxStepMustSetCreator);
            panelStay.Controls.Add(this.lblStepMustSet);
            panelStay.Controls.Add(this.dataGridViewMustSet);
            panelStay.Controls.Add(this.checkBoxStepLoadAtlPrtInSingleStep);
            panelStay.Controls.Add(this.txtStepMinRecord);
            panelStay.Controls.Add(this.lblStepMinRecord);
            panelStay.Controls.Add(this.panelStepCCToCV);
            panelStay.Controls.Add(this.lblStepCCToCV);
            panelStay.Controls.Add(this.panelStepRecordRangeLimit);
            panelStay.Controls.Add(this.lblStepRecordRangeLimit);
            panelStay.Controls.Add(this.panelStepRangeLimit);
            panelStay.Controls.Add(this.lblStepRangeLimit);
            panelStay.Controls.Add(this.lblStepRangePercentUnit);
            panelStay.Controls.Add(this.txtStepRangePercent);
            panelStay.Controls.Add(this.lblStepRangePercent);
            panelStay.Controls.Add(this.panelStepPCCCVChg);
            panelStay.Controls.Add(this.lblStepPCCCVChg);
            panelStay.Controls.Add(this.panelStepCVDChg);
            panelStay.Controls.Add(this.lblStepCVDChg);
            panelStay.Controls.Add(this.panelStepCVChg);
            panelStay.Controls.Add(this.lblStepCVChg);
            panelStay.Controls.Add(this.panelStepCCCVChg);
            panelStay.Controls.Add(this.lblStepCCCVChg);
            panelStay.Controls.Add(this.txtStepDefaultRecord);
            panelStay.Controls.Add(this.lblStepDefaultRecord);
            panelStay.Dock = System.Windows.Forms.DockStyle.Fill;
            panelStay.Location = new System.Drawing.Point(0, 0);
            panelStay.Name = "panelStay";
            panelStay.Size = new System.Drawing.Size(735, 342);
            panelStay.TabIndex = 0;
            panelStay.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // lblStepCurrAbsDefaultUnit
            // 
            this.lblStepCurrAbsDefaultUnit.AutoSize = true;
            this.lblStepCurrAbsDefaultUnit.Location = new System.Drawing.Point(362, 196);
            this.lblStepCurrAbsDefaultUnit.Name = "lblStepCurrAbsDefaultUnit";
            this.lblStepCurrAbsDefaultUnit.Size = new System.Drawing.Size(11, 12);
            this.lblStepCurrAbsDefaultUnit.TabIndex = 130;
            this.lblStepCurrAbsDefaultUnit.Text = "%";
            // 
            // txtStepCurrAbsDefault
            // 
            this.txtStepCurrAbsDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtStepCurrAbsDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepCurrAbsDefault.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepCurrAbsDefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepCurrAbsDefault.Location = new System.Drawing.Point(296, 192);
            this.txtStepCurrAbsDefault.Max = 100D;
            this.txtStepCurrAbsDefault.MaxLength = 40;
            this.txtStepCurrAbsDefault.Min = 0D;
            this.txtStepCurrAbsDefault.Name = "txtStepCurrAbsDefault";
            this.txtStepCurrAbsDefault.Size = new System.Drawing.Size(64, 23);
            this.txtStepCurrAbsDefault.TabIndex = 129;
            this.txtStepCurrAbsDefault.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepCurrAbsDefault.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepCurrAbsDefault.TextEncode")));
            this.txtStepCurrAbsDefault.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // lblStepCurrAbsDefault
            // 
            this.lblStepCurrAbsDefault.AutoEllipsis = true;
            this.lblStepCurrAbsDefault.Location = new System.Drawing.Point(31, 195);
            this.lblStepCurrAbsDefault.Name = "lblStepCurrAbsDefault";
            this.lblStepCurrAbsDefault.Size = new System.Drawing.Size(259, 26);
            this.lblStepCurrAbsDefault.TabIndex = 128;
            this.lblStepCurrAbsDefault.Text = "电流超差保护绝对值默认为量程的";
            // 
            // txtRs485Count
            // 
            this.txtRs485Count.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRs485Count.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRs485Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRs485Count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRs485Count.Location = new System.Drawing.Point(296, 245);
            this.txtRs485Count.Max = 8D;
            this.txtRs485Count.MaxLength = 40;
            this.txtRs485Count.Min = 0D;
            this.txtRs485Count.Name = "txtRs485Count";
            this.txtRs485Count.Size = new System.Drawing.Size(64, 23);
            this.txtRs485Count.TabIndex = 127;
            this.txtRs485Count.Text = "0";
            this.txtRs485Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRs485Count.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRs485Count.TextEncode")));
            this.txtRs485Count.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // labRs485Count
            // 
            this.labRs485Count.AutoSize = true;
            this.labRs485Count.Location = new System.Drawing.Point(31, 248);
            this.labRs485Count.Name = "labRs485Count";
            this.labRs485Count.Size = new System.Drawing.Size(95, 12);
            this.labRs485Count.TabIndex = 126;
            this.labRs485Count.Text = "RS485总线个数：";
            // 
            // txtCanDbcCount
            // 
            this.txtCanDbcCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtCanDbcCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCanDbcCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCanDbcCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCanDbcCount.Location = new System.Drawing.Point(296, 218);
            this.txtCanDbcCount.Max = 8D;
            this.txtCanDbcCount.MaxLength = 40;
            this.txtCanDbcCount.Min = 0D;
            this.txtCanDbcCount.Name = "txtCanDbcCount";
            this.txtCanDbcCount.Size = new System.Drawing.Size(64, 23);
            this.txtCanDbcCount.TabIndex = 125;
            this.txtCanDbcCount.Text = "1";
            this.txtCanDbcCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCanDbcCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCanDbcCount.TextEncode")));
            this.txtCanDbcCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // labCanDbcCount
            // 
            this.labCanDbcCount.AutoSize = true;
            this.labCanDbcCount.Location = new System.Drawing.Point(31, 221);
            this.labCanDbcCount.Name = "labCanDbcCount";
            this.labCanDbcCount.Size = new System.Drawing.Size(83, 12);
            this.labCanDbcCount.TabIndex = 124;
            this.labCanDbcCount.Text = "CAN总线个数：";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.checkBoxStepDCToDVNo);
            this.panelEx2.Controls.Add(this.checkBoxStepDCToDVYes);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Location = new System.Drawing.Point(55, 1018);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(438, 51);
            // 
            // 
            // 
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 123;
            // 
            // checkBoxStepDCToDVNo
            // 
            this.checkBoxStepDCToDVNo.AutoSize = true;
            this.checkBoxStepDCToDVNo.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepDCToDVNo.Name = "checkBoxStepDCToDVNo";
            this.checkBoxStepDCToDVNo.Size = new System.Drawing.Size(35, 16);
            this.checkBoxStepDCToDVNo.TabIndex = 9;
            this.checkBoxStepDCToDVNo.Text = "否";
            // 
            // checkBoxStepDCToDVYes
            // 
            this.checkBoxStepDCToDVYes.AutoSize = true;
            this.checkBoxStepDCToDVYes.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepDCToDVYes.Name = "checkBoxStepDCToDVYes";
            this.checkBoxStepDCToDVYes.Size = new System.Drawing.Size(35, 16);
            this.checkBoxStepDCToDVYes.TabIndex = 8;
            this.checkBoxStepDCToDVYes.Text = "是";
            // 
            // lblStepDCToDV
            // 
            this.lblStepDCToDV.AutoSize = true;
            this.lblStepDCToDV.Location = new System.Drawing.Point(31, 995);
            this.lblStepDCToDV.Name = "lblStepDCToDV";
            this.lblStepDCToDV.Size = new System.Drawing.Size(305, 12);
            this.lblStepDCToDV.TabIndex = 122;
            this.lblStepDCToDV.Text = "是否将恒流放电的截止电压赋值给恒压放电的限制电压：";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.checkBoxStepDCToDVCurrNo);
            this.panelEx1.Controls.Add(this.checkBoxStepDCToDVCurrYes);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Location = new System.Drawing.Point(55, 1101);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(438, 51);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 123;
            // 
            // checkBoxStepDCToDVCurrNo
            // 
            this.checkBoxStepDCToDVCurrNo.AutoSize = true;
            this.checkBoxStepDCToDVCurrNo.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepDCToDVCurrNo.Name = "checkBoxStepDCToDVCurrNo";
            this.checkBoxStepDCToDVCurrNo.Size = new System.Drawing.Size(35, 16);
            this.checkBoxStepDCToDVCurrNo.TabIndex = 9;
            this.checkBoxStepDCToDVCurrNo.Text = "否";
            // 
            // checkBoxStepDCToDVCurrYes
            // 
            this.checkBoxStepDCToDVCurrYes.AutoSize = true;
            this.checkBoxStepDCToDVCurrYes.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepDCToDVCurrYes.Name = "checkBoxStepDCToDVCurrYes";
            this.checkBoxStepDCToDVCurrYes.Size = new System.Drawing.Size(35, 16);
            this.checkBoxStepDCToDVCurrYes.TabIndex = 8;
            this.checkBoxStepDCToDVCurrYes.Text = "是";
            // 
            // lblStepDCToDVCurr
            // 
            this.lblStepDCToDVCurr.AutoSize = true;
            this.lblStepDCToDVCurr.Location = new System.Drawing.Point(31, 1078);
            this.lblStepDCToDVCurr.Name = "lblStepDCToDVCurr";
            this.lblStepDCToDVCurr.Size = new System.Drawing.Size(293, 12);
            this.lblStepDCToDVCurr.TabIndex = 122;
            this.lblStepDCToDVCurr.Text = "是否将恒流放电的电流值赋值给恒压放电的限制电流：";
            // 
            // panelStepCCToCVCurr
            // 
            this.panelStepCCToCVCurr.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCCToCVCurr.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCCToCVCurr.Controls.Add(this.checkBoxStepCCToCVCurrNo);
            this.panelStepCCToCVCurr.Controls.Add(this.checkBoxStepCCToCVCurrYes);
            this.panelStepCCToCVCurr.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCCToCVCurr.Location = new System.Drawing.Point(55, 937);
            this.panelStepCCToCVCurr.Name = "panelStepCCToCVCurr";
            this.panelStepCCToCVCurr.Size = new System.Drawing.Size(438, 51);
            // 
            // 
            // 
            this.panelStepCCToCVCurr.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCCToCVCurr.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCToCVCurr.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCToCVCurr.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCCToCVCurr.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCCToCVCurr.Style.GradientAngle = 90;
            this.panelStepCCToCVCurr.TabIndex = 121;
            // 
            // checkBoxStepCCToCVCurrNo
            // 
            this.checkBoxStepCCToCVCurrNo.AutoSize = true;
            this.checkBoxStepCCToCVCurrNo.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepCCToCVCurrNo.Name = "checkBoxStepCCToCVCurrNo";
            this.checkBoxStepCCToCVCurrNo.Size = new System.Drawing.Size(35, 16);
            this.checkBoxStepCCToCVCurrNo.TabIndex = 9;
            this.checkBoxStepCCToCVCurrNo.Text = "否";
            // 
            // checkBoxStepCCToCVCurrYes
            // 
            this.checkBoxStepCCToCVCurrYes.AutoSize = true;
            this.checkBoxStepCCToCVCurrYes.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepCCToCVCurrYes.Name = "checkBoxStepCCToCVCurrYes";
            this.checkBoxStepCCToCVCurrYes.Size = new System.Drawing.Size(35, 16);
            this.checkBoxStepCCToCVCurrYes.TabIndex = 8;
            this.checkBoxStepCCToCVCurrYes.Text = "是";
            // 
            // lblStepCCToCVCurr
            // 
            this.lblStepCCToCVCurr.AutoSize = true;
            this.lblStepCCToCVCurr.Location = new System.Drawing.Point(31, 914);
            this.lblStepCCToCVCurr.Name = "lblStepCCToCVCurr";
            this.lblStepCCToCVCurr.Size = new System.Drawing.Size(293, 12);
            this.lblStepCCToCVCurr.TabIndex = 120;
            this.lblStepCCToCVCurr.Text = "是否将恒流充电的电流值赋值给恒压充电的限制电流：";
            // 
            // panelMagnification
            // 
            this.panelMagnification.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelMagnification.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelMagnification.Controls.Add(this.checkBoxNominalSpecificCap);
            this.panelMagnification.Controls.Add(this.checkBoxNominalCap);
            this.panelMagnification.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelMagnification.Location = new System.Drawing.Point(54, 1268);
            this.panelMagnification.Name = "panelMagnification";
            this.panelMagnification.Size = new System.Drawing.Size(438, 51);
            // 
            // 
            // 
            this.panelMagnification.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMagnification.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelMagnification.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelMagnification.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelMagnification.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMagnification.Style.GradientAngle = 90;
            this.panelMagnification.TabIndex = 119;
            // 
            // checkBoxNominalSpecificCap
            // 
            this.checkBoxNominalSpecificCap.AutoSize = true;
            this.checkBoxNominalSpecificCap.Location = new System.Drawing.Point(3, 25);
            this.checkBoxNominalSpecificCap.Name = "checkBoxNominalSpecificCap";
            this.checkBoxNominalSpecificCap.Size = new System.Drawing.Size(83, 16);
            this.checkBoxNominalSpecificCap.TabIndex = 9;
            this.checkBoxNominalSpecificCap.Text = "标称比容量";
            // 
            // checkBoxNominalCap
            // 
            this.checkBoxNominalCap.AutoSize = true;
            this.checkBoxNominalCap.Location = new System.Drawing.Point(3, 3);
            this.checkBoxNominalCap.Name = "checkBoxNominalCap";
            this.checkBoxNominalCap.Size = new System.Drawing.Size(71, 16);
            this.checkBoxNominalCap.TabIndex = 8;
            this.checkBoxNominalCap.Text = "标称容量";
            // 
            // lblMagnificationValue
            // 
            this.lblMagnificationValue.AutoSize = true;
            this.lblMagnificationValue.Location = new System.Drawing.Point(30, 1245);
            this.lblMagnificationValue.Name = "lblMagnificationValue";
            this.lblMagnificationValue.Size = new System.Drawing.Size(89, 12);
            this.lblMagnificationValue.TabIndex = 118;
            this.lblMagnificationValue.Text = "倍率工步参数：";
            // 
            // panelbignessJudge
            // 
            this.panelbignessJudge.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelbignessJudge.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelbignessJudge.Controls.Add(this.checkBoxcutofflimitNO);
            this.panelbignessJudge.Controls.Add(this.checkcutofflimit);
            this.panelbignessJudge.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelbignessJudge.Location = new System.Drawing.Point(55, 1183);
            this.panelbignessJudge.Name = "panelbignessJudge";
            this.panelbignessJudge.Size = new System.Drawing.Size(438, 51);
            // 
            // 
            // 
            this.panelbignessJudge.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelbignessJudge.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelbignessJudge.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelbignessJudge.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelbignessJudge.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelbignessJudge.Style.GradientAngle = 90;
            this.panelbignessJudge.TabIndex = 117;
            // 
            // checkBoxcutofflimitNO
            // 
            this.checkBoxcutofflimitNO.AutoSize = true;
            this.checkBoxcutofflimitNO.Location = new System.Drawing.Point(3, 25);
            this.checkBoxcutofflimitNO.Name = "checkBoxcutofflimitNO";
            this.checkBoxcutofflimitNO.Size = new System.Drawing.Size(35, 16);
            this.checkBoxcutofflimitNO.TabIndex = 9;
            this.checkBoxcutofflimitNO.Text = "否";
            // 
            // checkcutofflimit
            // 
            this.checkcutofflimit.AutoSize = true;
            this.checkcutofflimit.Location = new System.Drawing.Point(3, 3);
            this.checkcutofflimit.Name = "checkcutofflimit";
            this.checkcutofflimit.Size = new System.Drawing.Size(35, 16);
            this.checkcutofflimit.TabIndex = 8;
            this.checkcutofflimit.Text = "是";
            // 
            // lblcutofflimitJudge
            // 
            this.lblcutofflimitJudge.AutoSize = true;
            this.lblcutofflimitJudge.Location = new System.Drawing.Point(31, 1161);
            this.lblcutofflimitJudge.Name = "lblcutofflimitJudge";
            this.lblcutofflimitJudge.Size = new System.Drawing.Size(221, 12);
            this.lblcutofflimitJudge.TabIndex = 116;
            this.lblcutofflimitJudge.Text = "是否必须判断截止电流与限制电流大小：";
            // 
            // checkBoxCheckWhenSave
            // 
            this.checkBoxCheckWhenSave.AutoSize = true;
            this.checkBoxCheckWhenSave.Location = new System.Drawing.Point(31, 1755);
            this.checkBoxCheckWhenSave.Name = "checkBoxCheckWhenSave";
            this.checkBoxCheckWhenSave.Size = new System.Drawing.Size(180, 16);
            this.checkBoxCheckWhenSave.TabIndex = 115;
            this.checkBoxCheckWhenSave.Text = "保存工步时是否检查工步参数";
            // 
            // panelStepCCCVDCChg
            // 
            this.panelStepCCCVDCChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCCCVDCChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCCCVDCChg.Controls.Add(this.checkBoxStepCCCVDCChgNoCutoffCurr);
            this.panelStepCCCVDCChg.Controls.Add(this.checkBoxStepCCCVDCChgCutoffCurr);
            this.panelStepCCCVDCChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCCCVDCChg.Location = new System.Drawing.Point(54, 359);
            this.panelStepCCCVDCChg.Name = "panelStepCCCVDCChg";
            this.panelStepCCCVDCChg.Size = new System.Drawing.Size(438, 49);
            // 
            // 
            // 
            this.panelStepCCCVDCChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCCCVDCChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCCVDCChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCCVDCChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCCCVDCChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCCCVDCChg.Style.GradientAngle = 90;
            this.panelStepCCCVDCChg.TabIndex = 114;
            // 
            // checkBoxStepCCCVDCChgNoCutoffCurr
            // 
            this.checkBoxStepCCCVDCChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Name = "checkBoxStepCCCVDCChgNoCutoffCurr";
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Size = new System.Drawing.Size(131, 16);
            this.checkBoxStepCCCVDCChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Text = "可以不设置截止电流";
            // 
            // checkBoxStepCCCVDCChgCutoffCurr
            // 
            this.checkBoxStepCCCVDCChgCutoffCurr.AutoSize = true;
            this.checkBoxStepCCCVDCChgCutoffCurr.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepCCCVDCChgCutoffCurr.Name = "checkBoxStepCCCVDCChgCutoffCurr";
            this.checkBoxStepCCCVDCChgCutoffCurr.Size = new System.Drawing.Size(119, 16);
            this.checkBoxStepCCCVDCChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCCCVDCChgCutoffCurr.Text = "必须设置截止电流";
            // 
            // lblStepCCCVDCChg
            // 
            this.lblStepCCCVDCChg.AutoSize = true;
            this.lblStepCCCVDCChg.Location = new System.Drawing.Point(31, 341);
            this.lblStepCCCVDCChg.Name = "lblStepCCCVDCChg";
            this.lblStepCCCVDCChg.Size = new System.Drawing.Size(113, 12);
            this.lblStepCCCVDCChg.TabIndex = 113;
            this.lblStepCCCVDCChg.Text = "恒流恒压放电工步：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(367, 1830);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 112;
            // 
            // checkBoxStepHideCtrlStepID
            // 
            this.checkBoxStepHideCtrlStepID.AutoSize = true;
            this.checkBoxStepHideCtrlStepID.Location = new System.Drawing.Point(36, 1359);
            this.checkBoxStepHideCtrlStepID.Name = "checkBoxStepHideCtrlStepID";
            this.checkBoxStepHideCtrlStepID.Size = new System.Drawing.Size(132, 16);
            this.checkBoxStepHideCtrlStepID.TabIndex = 111;
            this.checkBoxStepHideCtrlStepID.Text = "控制工步隐藏工步号";
            // 
            // btnStepPTN
            // 
            this.btnStepPTN.Location = new System.Drawing.Point(454, 1808);
            this.btnStepPTN.Name = "btnStepPTN";
            this.btnStepPTN.Size = new System.Drawing.Size(32, 23);
            this.btnStepPTN.TabIndex = 110;
            this.btnStepPTN.Text = "...";
            this.btnStepPTN.UseVisualStyleBackColor = true;
            this.btnStepPTN.Click += new System.EventHandler(this.btnStepPTN_Click);
            // 
            // txtStepPTN
            // 
            this.txtStepPTN.Location = new System.Drawing.Point(63, 1809);
            this.txtStepPTN.Name = "txtStepPTN";
            this.txtStepPTN.Size = new System.Drawing.Size(391, 21);
            this.txtStepPTN.TabIndex = 109;
            // 
            // lblStepPTN
            // 
            this.lblStepPTN.AutoSize = true;
            this.lblStepPTN.Location = new System.Drawing.Point(28, 1814);
            this.lblStepPTN.Name = "lblStepPTN";
            this.lblStepPTN.Size = new System.Drawing.Size(29, 12);
            this.lblStepPTN.TabIndex = 108;
            this.lblStepPTN.Text = "PTN:";
            // 
            // checkBoxStepPTN
            // 
            this.checkBoxStepPTN.AutoSize = true;
            this.checkBoxStepPTN.Location = new System.Drawing.Point(31, 1779);
            this.checkBoxStepPTN.Name = "checkBoxStepPTN";
            this.checkBoxStepPTN.Size = new System.Drawing.Size(162, 16);
            this.checkBoxStepPTN.TabIndex = 107;
            this.checkBoxStepPTN.Text = "工步管理允许修改PTN路径";
            // 
            // txtStepDefaultCurrL
            // 
            this.txtStepDefaultCurrL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtStepDefaultCurrL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultCurrL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultCurrL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultCurrL.Location = new System.Drawing.Point(296, 139);
            this.txtStepDefaultCurrL.Max = 99999D;
            this.txtStepDefaultCurrL.MaxLength = 40;
            this.txtStepDefaultCurrL.Min = -99999D;
            this.txtStepDefaultCurrL.Name = "txtStepDefaultCurrL";
            this.txtStepDefaultCurrL.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultCurrL.TabIndex = 106;
            this.txtStepDefaultCurrL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultCurrL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultCurrL.TextEncode")));
            this.txtStepDefaultCurrL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblStepDefaultCurrL
            // 
            this.lblStepDefaultCurrL.AutoSize = true;
            this.lblStepDefaultCurrL.Location = new System.Drawing.Point(31, 144);
            this.lblStepDefaultCurrL.Name = "lblStepDefaultCurrL";
            this.lblStepDefaultCurrL.Size = new System.Drawing.Size(143, 12);
            this.lblStepDefaultCurrL.TabIndex = 105;
            this.lblStepDefaultCurrL.Text = "电流下限保护默认值(A)：";
            // 
            // txtStepDefaultCurrH
            // 
            this.txtStepDefaultCurrH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtStepDefaultCurrH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultCurrH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultCurrH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultCurrH.Location = new System.Drawing.Point(296, 112);
            this.txtStepDefaultCurrH.Max = 99999D;
            this.txtStepDefaultCurrH.MaxLength = 40;
            this.txtStepDefaultCurrH.Min = -99999D;
            this.txtStepDefaultCurrH.Name = "txtStepDefaultCurrH";
            this.txtStepDefaultCurrH.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultCurrH.TabIndex = 104;
            this.txtStepDefaultCurrH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultCurrH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultCurrH.TextEncode")));
            this.txtStepDefaultCurrH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblStepDefaultCurrH
            // 
            this.lblStepDefaultCurrH.AutoSize = true;
            this.lblStepDefaultCurrH.Location = new System.Drawing.Point(31, 117);
            this.lblStepDefaultCurrH.Name = "lblStepDefaultCurrH";
            this.lblStepDefaultCurrH.Size = new System.Drawing.Size(143, 12);
            this.lblStepDefaultCurrH.TabIndex = 103;
            this.lblStepDefaultCurrH.Text = "电流上限保护默认值(A)：";
            // 
            // txtStepDefaultVoltL
            // 
            this.txtStepDefaultVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtStepDefaultVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultVoltL.Location = new System.Drawing.Point(296, 87);
            this.txtStepDefaultVoltL.Max = 99999D;
            this.txtStepDefaultVoltL.MaxLength = 40;
            this.txtStepDefaultVoltL.Min = -99999D;
            this.txtStepDefaultVoltL.Name = "txtStepDefaultVoltL";
            this.txtStepDefaultVoltL.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultVoltL.TabIndex = 102;
            this.txtStepDefaultVoltL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultVoltL.TextEncode")));
            this.txtStepDefaultVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblStepDefaultVoltL
            // 
            this.lblStepDefaultVoltL.AutoSize = true;
            this.lblStepDefaultVoltL.Location = new System.Drawing.Point(31, 92);
            this.lblStepDefaultVoltL.Name = "lblStepDefaultVoltL";
            this.lblStepDefaultVoltL.Size = new System.Drawing.Size(143, 12);
            this.lblStepDefaultVoltL.TabIndex = 101;
            this.lblStepDefaultVoltL.Text = "电压下限保护默认值(V)：";
            // 
            // txtStepDefaultVoltH
            // 
            this.txtStepDefaultVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtStepDefaultVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultVoltH.Location = new System.Drawing.Point(296, 61);
            this.txtStepDefaultVoltH.Max = 99999D;
            this.txtStepDefaultVoltH.MaxLength = 40;
            this.txtStepDefaultVoltH.Min = -99999D;
            this.txtStepDefaultVoltH.Name = "txtStepDefaultVoltH";
            this.txtStepDefaultVoltH.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultVoltH.TabIndex = 100;
            this.txtStepDefaultVoltH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultVoltH.TextEncode")));
            this.txtStepDefaultVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblStepDefaultVoltH
            // 
            this.lblStepDefaultVoltH.AutoSize = true;
            this.lblStepDefaultVoltH.Location = new System.Drawing.Point(31, 64);
            this.lblStepDefaultVoltH.Name = "lblStepDefaultVoltH";
            this.lblStepDefaultVoltH.Size = new System.Drawing.Size(143, 12);
            this.lblStepDefaultVoltH.TabIndex = 99;
            this.lblStepDefaultVoltH.Text = "电压上限保护默认值(V)：";
            // 
            // checkBoxStepMustSetRemark
            // 
            this.checkBoxStepMustSetRemark.AutoSize = true;
            this.checkBoxStepMustSetRemark.Location = new System.Drawing.Point(31, 1731);
            this.checkBoxStepMustSetRemark.Name = "checkBoxStepMustSetRemark";
            this.checkBoxStepMustSetRemark.Size = new System.Drawing.Size(96, 16);
            this.checkBoxStepMustSetRemark.TabIndex = 98;
            this.checkBoxStepMustSetRemark.Text = "必须设置备注";
            // 
            // checkBoxStepMustSetSn
            // 
            this.checkBoxStepMustSetSn.AutoSize = true;
            this.checkBoxStepMustSetSn.Location = new System.Drawing.Point(31, 1707);
            this.checkBoxStepMustSetSn.Name = "checkBoxStepMustSetSn";
            this.checkBoxStepMustSetSn.Size = new System.Drawing.Size(96, 16);
            this.checkBoxStepMustSetSn.TabIndex = 97;
            this.checkBoxStepMustSetSn.Text = "必须设置批号";
            // 
            // checkBoxStepMustSetCreator
            // 
            this.checkBoxStepMustSetCreator.AutoSize = true;
            this.checkBoxStepMustSetCreator.Location = new System.Drawing.Point(31, 1683);
            this.checkBoxStepMustSetCreator.Name = "checkBoxStepMustSetCreator";
            this.checkBoxStepMustSetCreator.Size = new System.Drawing.Size(108, 16);
            this.checkBoxStepMustSetCreator.TabIndex = 96;
            this.checkBoxStepMustSetCreator.Text = "必须设置创建者";
            // 
            // lblStepMustSet
            // 
            this.lblStepMustSet.AutoSize = true;
            this.lblStepMustSet.Location = new System.Drawing.Point(33, 1396);
            this.lblStepMustSet.Name = "lblStepMustSet";
            this.lblStepMustSet.Size = new System.Drawing.Size(89, 12);
            this.lblStepMustSet.TabIndex = 95;
            this.lblStepMustSet.Text = "工步参数必设：";
            // 
            // dataGridViewMustSet
            // 
            this.dataGridViewMustSet.AllowUserToAddRows = false;
            this.dataGridViewMustSet.AllowUserToResizeColumns = false;
            this.dataGridViewMustSet.AllowUserToResizeRows = false;
            this.dataGridViewMustSet.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewMustSet.bIntervalColor = false;
            this.dataGridViewMustSet.bNeedDisableGray = false;
            this.dataGridViewMustSet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMustSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMustSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMustSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMustSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepMustStepCheckGloble,
            this.colStepMustSetCheckSingle,
            this.colStepMustSetTipOnly,
            this.colStepMustSetValueType});

            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMustSet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMustSet.EnableHeadersVisualStyles = false;
            this.dataGridViewMustSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewMustSet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewMustSet.Location = new System.Drawing.Point(55, 1423);
            this.dataGridViewMustSet.MultiSelect = false;
            this.dataGridViewMustSet.Name = "dataGridViewMustSet";
            this.dataGridViewMustSet.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMustSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMustSet.RowHeadersVisible = false;
            this.dataGridViewMustSet.RowTemplate.Height = 23;
            this.dataGridViewMustSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMustSet.Size = new System.Drawing.Size(387, 245);
            this.dataGridViewMustSet.TabIndex = 94;
            // 
            // colStepMustStepCheckGloble
            // 
            this.colStepMustStepCheckGloble.HeaderText = "全局";
            this.colStepMustStepCheckGloble.Name = "colStepMustStepCheckGloble";
            this.colStepMustStepCheckGloble.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepMustStepCheckGloble.Width = 60;
            // 
            // colStepMustSetCheckSingle
            // 
            this.colStepMustSetCheckSingle.HeaderText = "单工步";
            this.colStepMustSetCheckSingle.Name = "colStepMustSetCheckSingle";
            this.colStepMustSetCheckSingle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepMustSetCheckSingle.Width = 60;
            // 
            // colStepMustSetTipOnly
            // 
            this.colStepMustSetTipOnly.HeaderText = "仅提示";
            this.colStepMustSetTipOnly.Name = "colStepMustSetTipOnly";
            this.colStepMustSetTipOnly.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepMustSetTipOnly.Width = 60;
            // 
            // colStepMustSetValueType
            // 
            this.colStepMustSetValueType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepMustSetValueType.HeaderText = "参数类型";
            this.colStepMustSetValueType.Name = "colStepMustSetValueType";
            this.colStepMustSetValueType.ReadOnly = true;
            this.colStepMustSetValueType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            // 
            // checkBoxStepLoadAtlPrtInSingleStep
            // 
            this.checkBoxStepLoadAtlPrtInSingleStep.AutoSize = true;
            this.checkBoxStepLoadAtlPrtInSingleStep.Location = new System.Drawing.Point(36, 1335);
            this.checkBoxStepLoadAtlPrtInSingleStep.Name = "checkBoxStepLoadAtlPrtInSingleStep";
            this.checkBoxStepLoadAtlPrtInSingleStep.Size = new System.Drawing.Size(180, 16);
            this.checkBoxStepLoadAtlPrtInSingleStep.TabIndex = 93;
            this.checkBoxStepLoadAtlPrtInSingleStep.Text = "允许单工步编辑高级保护参数";
            this.checkBoxStepLoadAtlPrtInSingleStep.UseVisualStyleBackColor = true;
            this.checkBoxStepLoadAtlPrtInSingleStep.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // txtStepMinRecord
            // 
            this.txtStepMinRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtStepMinRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepMinRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepMinRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepMinRecord.Location = new System.Drawing.Point(296, 36);
            this.txtStepMinRecord.MaxLength = 10;
            this.txtStepMinRecord.Min = 0D;
            this.txtStepMinRecord.Name = "txtStepMinRecord";
            this.txtStepMinRecord.Size = new System.Drawing.Size(64, 23);
            this.txtStepMinRecord.TabIndex = 92;
            this.txtStepMinRecord.Text = "100";
            this.txtStepMinRecord.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepMinRecord.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepMinRecord.TextEncode")));
            this.txtStepMinRecord.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // lblStepMinRecord
            // 
            this.lblStepMinRecord.AutoSize = true;
            this.lblStepMinRecord.Location = new System.Drawing.Point(31, 41);
            this.lblStepMinRecord.Name = "lblStepMinRecord";
            this.lblStepMinRecord.Size = new System.Drawing.Size(155, 12);
            this.lblStepMinRecord.TabIndex = 91;
            this.lblStepMinRecord.Text = "工步时间间隔最小值（ms）:";
            this.lblStepMinRecord.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // panelStepCCToCV
            // 
            this.panelStepCCToCV.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCCToCV.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCCToCV.Controls.Add(this.checkBoxStepCCToCVNo);
            this.panelStepCCToCV.Controls.Add(this.checkBoxStepCCToCVYes);
            this.panelStepCCToCV.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCCToCV.Location = new System.Drawing.Point(55, 852);
            this.panelStepCCToCV.Name = "panelStepCCToCV";
            this.panelStepCCToCV.Size = new System.Drawing.Size(438, 51);
            // 
            // 
            // 
            this.panelStepCCToCV.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCCToCV.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCToCV.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCToCV.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCCToCV.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCCToCV.Style.GradientAngle = 90;
            this.panelStepCCToCV.TabIndex = 90;
            this.panelStepCCToCV.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepCCToCVNo
            // 
            this.checkBoxStepCCToCVNo.AutoSize = true;
            this.checkBoxStepCCToCVNo.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepCCToCVNo.Name = "checkBoxStepCCToCVNo";
            this.checkBoxStepCCToCVNo.Size = new System.Drawing.Size(35, 16);
            this.checkBoxStepCCToCVNo.TabIndex = 9;
            this.checkBoxStepCCToCVNo.Text = "否";
            this.checkBoxStepCCToCVNo.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepCCToCVYes
            // 
            this.checkBoxStepCCToCVYes.AutoSize = true;
            this.checkBoxStepCCToCVYes.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepCCToCVYes.Name = "checkBoxStepCCToCVYes";
            this.checkBoxStepCCToCVYes.Size = new System.Drawing.Size(35, 16);
            this.checkBoxStepCCToCVYes.TabIndex = 8;
            this.checkBoxStepCCToCVYes.Text = "是";
            this.checkBoxStepCCToCVYes.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // lblStepCCToCV
            // 
            this.lblStepCCToCV.AutoSize = true;
            this.lblStepCCToCV.Location = new System.Drawing.Point(31, 829);
            this.lblStepCCToCV.Name = "lblStepCCToCV";
            this.lblStepCCToCV.Size = new System.Drawing.Size(305, 12);
            this.lblStepCCToCV.TabIndex = 89;
            this.lblStepCCToCV.Text = "是否将恒流充电的截止电压赋值给恒压充电的限制电压：";
            this.lblStepCCToCV.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // panelStepRecordRangeLimit
            // 
            this.panelStepRecordRangeLimit.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepRecordRangeLimit.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStepRecordRangeLimit.Controls.Add(this.checkBoxStepRecordRangeLimitForbit);
            this.panelStepRecordRangeLimit.Controls.Add(this.checkBoxStepRecordRangeLimitTip);
            this.panelStepRecordRangeLimit.Controls.Add(this.checkBoxStepRecordRangeLimitNoTip);
            this.panelStepRecordRangeLimit.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepRecordRangeLimit.Location = new System.Drawing.Point(54, 752);
            this.panelStepRecordRangeLimit.Name = "panelStepRecordRangeLimit";
            this.panelStepRecordRangeLimit.Size = new System.Drawing.Size(438, 67);
            // 
            // 
            // 
            this.panelStepRecordRangeLimit.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepRecordRangeLimit.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepRecordRangeLimit.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepRecordRangeLimit.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepRecordRangeLimit.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepRecordRangeLimit.Style.GradientAngle = 90;
            this.panelStepRecordRangeLimit.TabIndex = 86;
            this.panelStepRecordRangeLimit.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepRecordRangeLimitForbit
            // 
            this.checkBoxStepRecordRangeLimitForbit.AutoSize = true;
            this.checkBoxStepRecordRangeLimitForbit.Location = new System.Drawing.Point(3, 46);
            this.checkBoxStepRecordRangeLimitForbit.Name = "checkBoxStepRecordRangeLimitForbit";
            this.checkBoxStepRecordRangeLimitForbit.Size = new System.Drawing.Size(47, 16);
            this.checkBoxStepRecordRangeLimitForbit.TabIndex = 10;
            this.checkBoxStepRecordRangeLimitForbit.Text = "禁止";
            this.checkBoxStepRecordRangeLimitForbit.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepRecordRangeLimitTip
            // 
            this.checkBoxStepRecordRangeLimitTip.AutoSize = true;
            this.checkBoxStepRecordRangeLimitTip.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepRecordRangeLimitTip.Name = "checkBoxStepRecordRangeLimitTip";
            this.checkBoxStepRecordRangeLimitTip.Size = new System.Drawing.Size(47, 16);
            this.checkBoxStepRecordRangeLimitTip.TabIndex = 9;
            this.checkBoxStepRecordRangeLimitTip.Text = "提示";
            this.checkBoxStepRecordRangeLimitTip.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepRecordRangeLimitNoTip
            // 
            this.checkBoxStepRecordRangeLimitNoTip.AutoSize = true;
            this.checkBoxStepRecordRangeLimitNoTip.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepRecordRangeLimitNoTip.Name = "checkBoxStepRecordRangeLimitNoTip";
            this.checkBoxStepRecordRangeLimitNoTip.Size = new System.Drawing.Size(59, 16);
            this.checkBoxStepRecordRangeLimitNoTip.TabIndex = 8;
            this.checkBoxStepRecordRangeLimitNoTip.Text = "不处理";
            this.checkBoxStepRecordRangeLimitNoTip.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // lblStepRecordRangeLimit
            // 
            this.lblStepRecordRangeLimit.AutoSize = true;
            this.lblStepRecordRangeLimit.Location = new System.Drawing.Point(31, 734);
            this.lblStepRecordRangeLimit.Name = "lblStepRecordRangeLimit";
            this.lblStepRecordRangeLimit.Size = new System.Drawing.Size(161, 12);
            this.lblStepRecordRangeLimit.TabIndex = 85;
            this.lblStepRecordRangeLimit.Text = "记录条件小于量程千分之二：";
            this.lblStepRecordRangeLimit.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // panelStepRangeLimit
            // 
            this.panelStepRangeLimit.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepRangeLimit.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStepRangeLimit.Controls.Add(this.checkBoxStepRangeLimitForbit);
            this.panelStepRangeLimit.Controls.Add(this.checkBoxStepRangeLimitTip);
            this.panelStepRangeLimit.Controls.Add(this.checkBoxStepRangeLimitNoTip);
            this.panelStepRangeLimit.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepRangeLimit.Location = new System.Drawing.Point(54, 655);
            this.panelStepRangeLimit.Name = "panelStepRangeLimit";
            this.panelStepRangeLimit.Size = new System.Drawing.Size(438, 67);
            // 
            // 
            // 
            this.panelStepRangeLimit.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepRangeLimit.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepRangeLimit.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepRangeLimit.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepRangeLimit.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepRangeLimit.Style.GradientAngle = 90;
            this.panelStepRangeLimit.TabIndex = 84;
            this.panelStepRangeLimit.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepRangeLimitForbit
            // 
            this.checkBoxStepRangeLimitForbit.AutoSize = true;
            this.checkBoxStepRangeLimitForbit.Location = new System.Drawing.Point(3, 46);
            this.checkBoxStepRangeLimitForbit.Name = "checkBoxStepRangeLimitForbit";
            this.checkBoxStepRangeLimitForbit.Size = new System.Drawing.Size(47, 16);
            this.checkBoxStepRangeLimitForbit.TabIndex = 10;
            this.checkBoxStepRangeLimitForbit.Text = "禁止";
            this.checkBoxStepRangeLimitForbit.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepRangeLimitTip
            // 
            this.checkBoxStepRangeLimitTip.AutoSize = true;
            this.checkBoxStepRangeLimitTip.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepRangeLimitTip.Name = "checkBoxStepRangeLimitTip";
            this.checkBoxStepRangeLimitTip.Size = new System.Drawing.Size(47, 16);
            this.checkBoxStepRangeLimitTip.TabIndex = 9;
            this.checkBoxStepRangeLimitTip.Text = "提示";
            this.checkBoxStepRangeLimitTip.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepRangeLimitNoTip
            // 
            this.checkBoxStepRangeLimitNoTip.AutoSize = true;
            this.checkBoxStepRangeLimitNoTip.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepRangeLimitNoTip.Name = "checkBoxStepRangeLimitNoTip";
            this.checkBoxStepRangeLimitNoTip.Size = new System.Drawing.Size(59, 16);
            this.checkBoxStepRangeLimitNoTip.TabIndex = 8;
            this.checkBoxStepRangeLimitNoTip.Text = "不处理";
            this.checkBoxStepRangeLimitNoTip.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // lblStepRangeLimit
            // 
            this.lblStepRangeLimit.AutoSize = true;
            this.lblStepRangeLimit.Location = new System.Drawing.Point(31, 637);
            this.lblStepRangeLimit.Name = "lblStepRangeLimit";
            this.lblStepRangeLimit.Size = new System.Drawing.Size(161, 12);
            this.lblStepRangeLimit.TabIndex = 83;
            this.lblStepRangeLimit.Text = "工步参数小于量程千分之二：";
            this.lblStepRangeLimit.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // lblStepRangePercentUnit
            // 
            this.lblStepRangePercentUnit.AutoSize = true;
            this.lblStepRangePercentUnit.Location = new System.Drawing.Point(362, 168);
            this.lblStepRangePercentUnit.Name = "lblStepRangePercentUnit";
            this.lblStepRangePercentUnit.Size = new System.Drawing.Size(11, 12);
            this.lblStepRangePercentUnit.TabIndex = 82;
            this.lblStepRangePercentUnit.Text = "%";
            this.lblStepRangePercentUnit.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // txtStepRangePercent
            // 
            this.txtStepRangePercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtStepRangePercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepRangePercent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepRangePercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepRangePercent.Location = new System.Drawing.Point(296, 166);
            this.txtStepRangePercent.Max = 1000D;
            this.txtStepRangePercent.MaxLength = 40;
            this.txtStepRangePercent.Min = 0D;
            this.txtStepRangePercent.Name = "txtStepRangePercent";
            this.txtStepRangePercent.Size = new System.Drawing.Size(64, 23);
            this.txtStepRangePercent.TabIndex = 81;
            this.txtStepRangePercent.Text = "100";
            this.txtStepRangePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepRangePercent.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepRangePercent.TextEncode")));
            this.txtStepRangePercent.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblStepRangePercent
            // 
            this.lblStepRangePercent.AutoSize = true;
            this.lblStepRangePercent.Location = new System.Drawing.Point(31, 169);
            this.lblStepRangePercent.Name = "lblStepRangePercent";
            this.lblStepRangePercent.Size = new System.Drawing.Size(185, 12);
            this.lblStepRangePercent.TabIndex = 80;
            this.lblStepRangePercent.Text = "保护条件可设置的最大值为量程的";
            this.lblStepRangePercent.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // panelStepPCCCVChg
            // 
            this.panelStepPCCCVChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepPCCCVChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStepPCCCVChg.Controls.Add(this.checkBoxStepPCCCVChgNoCutoffCurr);
            this.panelStepPCCCVChg.Controls.Add(this.checkBoxStepPCCCVChgCutoffCurr);
            this.panelStepPCCCVChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepPCCCVChg.Location = new System.Drawing.Point(54, 580);
            this.panelStepPCCCVChg.Name = "panelStepPCCCVChg";
            this.panelStepPCCCVChg.Size = new System.Drawing.Size(438, 49);
            // 
            // 
            // 
            this.panelStepPCCCVChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepPCCCVChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepPCCCVChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepPCCCVChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepPCCCVChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepPCCCVChg.Style.GradientAngle = 90;
            this.panelStepPCCCVChg.TabIndex = 79;
            // 
            // checkBoxStepPCCCVChgNoCutoffCurr
            // 
            this.checkBoxStepPCCCVChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepPCCCVChgNoCutoffCurr.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepPCCCVChgNoCutoffCurr.Name = "checkBoxStepPCCCVChgNoCutoffCurr";
            this.checkBoxStepPCCCVChgNoCutoffCurr.Size = new System.Drawing.Size(131, 16);
            this.checkBoxStepPCCCVChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepPCCCVChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepPCCCVChgNoCutoffCurr.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepPCCCVChgCutoffCurr
            // 
            this.checkBoxStepPCCCVChgCutoffCurr.AutoSize = true;
            this.checkBoxStepPCCCVChgCutoffCurr.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepPCCCVChgCutoffCurr.Name = "checkBoxStepPCCCVChgCutoffCurr";
            this.checkBoxStepPCCCVChgCutoffCurr.Size = new System.Drawing.Size(119, 16);
            this.checkBoxStepPCCCVChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepPCCCVChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepPCCCVChgCutoffCurr.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // lblStepPCCCVChg
            // 
            this.lblStepPCCCVChg.AutoSize = true;
            this.lblStepPCCCVChg.Location = new System.Drawing.Point(31, 562);
            this.lblStepPCCCVChg.Name = "lblStepPCCCVChg";
            this.lblStepPCCCVChg.Size = new System.Drawing.Size(149, 12);
            this.lblStepPCCCVChg.TabIndex = 78;
            this.lblStepPCCCVChg.Text = "电池组恒流恒压充电工步：";
            this.lblStepPCCCVChg.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // panelStepCVDChg
            // 
            this.panelStepCVDChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCVDChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCVDChg.Controls.Add(this.checkBoxStepCVDChgNoCutoffCurr);
            this.panelStepCVDChg.Controls.Add(this.checkBoxStepCVDChgCutoffCurr);
            this.panelStepCVDChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCVDChg.Location = new System.Drawing.Point(54, 506);
            this.panelStepCVDChg.Name = "panelStepCVDChg";
            this.panelStepCVDChg.Size = new System.Drawing.Size(438, 49);
            // 
            // 
            // 
            this.panelStepCVDChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCVDChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCVDChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCVDChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCVDChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCVDChg.Style.GradientAngle = 90;
            this.panelStepCVDChg.TabIndex = 77;
            this.panelStepCVDChg.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepCVDChgNoCutoffCurr
            // 
            this.checkBoxStepCVDChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepCVDChgNoCutoffCurr.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepCVDChgNoCutoffCurr.Name = "checkBoxStepCVDChgNoCutoffCurr";
            this.checkBoxStepCVDChgNoCutoffCurr.Size = new System.Drawing.Size(131, 16);
            this.checkBoxStepCVDChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCVDChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCVDChgNoCutoffCurr.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepCVDChgCutoffCurr
            // 
            this.checkBoxStepCVDChgCutoffCurr.AutoSize = true;
            this.checkBoxStepCVDChgCutoffCurr.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepCVDChgCutoffCurr.Name = "checkBoxStepCVDChgCutoffCurr";
            this.checkBoxStepCVDChgCutoffCurr.Size = new System.Drawing.Size(119, 16);
            this.checkBoxStepCVDChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCVDChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCVDChgCutoffCurr.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // lblStepCVDChg
            // 
            this.lblStepCVDChg.AutoSize = true;
            this.lblStepCVDChg.Location = new System.Drawing.Point(31, 488);
            this.lblStepCVDChg.Name = "lblStepCVDChg";
            this.lblStepCVDChg.Size = new System.Drawing.Size(89, 12);
            this.lblStepCVDChg.TabIndex = 76;
            this.lblStepCVDChg.Text = "恒压放电工步：";
            this.lblStepCVDChg.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // panelStepCVChg
            // 
            this.panelStepCVChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCVChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCVChg.Controls.Add(this.checkBoxStepCVChgNoCutoffCurr);
            this.panelStepCVChg.Controls.Add(this.checkBoxStepCVChgCutoffCurr);
            this.panelStepCVChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCVChg.Location = new System.Drawing.Point(54, 433);
            this.panelStepCVChg.Name = "panelStepCVChg";
            this.panelStepCVChg.Size = new System.Drawing.Size(438, 49);
            // 
            // 
            // 
            this.panelStepCVChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCVChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCVChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCVChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCVChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCVChg.Style.GradientAngle = 90;
            this.panelStepCVChg.TabIndex = 75;
            this.panelStepCVChg.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepCVChgNoCutoffCurr
            // 
            this.checkBoxStepCVChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepCVChgNoCutoffCurr.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepCVChgNoCutoffCurr.Name = "checkBoxStepCVChgNoCutoffCurr";
            this.checkBoxStepCVChgNoCutoffCurr.Size = new System.Drawing.Size(131, 16);
            this.checkBoxStepCVChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCVChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCVChgNoCutoffCurr.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepCVChgCutoffCurr
            // 
            this.checkBoxStepCVChgCutoffCurr.AutoSize = true;
            this.checkBoxStepCVChgCutoffCurr.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepCVChgCutoffCurr.Name = "checkBoxStepCVChgCutoffCurr";
            this.checkBoxStepCVChgCutoffCurr.Size = new System.Drawing.Size(119, 16);
            this.checkBoxStepCVChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCVChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCVChgCutoffCurr.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // lblStepCVChg
            // 
            this.lblStepCVChg.AutoSize = true;
            this.lblStepCVChg.Location = new System.Drawing.Point(31, 415);
            this.lblStepCVChg.Name = "lblStepCVChg";
            this.lblStepCVChg.Size = new System.Drawing.Size(89, 12);
            this.lblStepCVChg.TabIndex = 74;
            this.lblStepCVChg.Text = "恒压充电工步：";
            this.lblStepCVChg.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // panelStepCCCVChg
            // 
            this.panelStepCCCVChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCCCVChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelStepCCCVChg.Controls.Add(this.checkBoxStepCCCVChgNoCutoffCurr);
            this.panelStepCCCVChg.Controls.Add(this.checkBoxStepCCCVChgCutoffCurr);
            this.panelStepCCCVChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCCCVChg.Location = new System.Drawing.Point(54, 287);
            this.panelStepCCCVChg.Name = "panelStepCCCVChg";
            this.panelStepCCCVChg.Size = new System.Drawing.Size(438, 49);
            // 
            // 
            // 
            this.panelStepCCCVChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCCCVChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCCVChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCCVChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCCCVChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCCCVChg.Style.GradientAngle = 90;
            this.panelStepCCCVChg.TabIndex = 73;
            this.panelStepCCCVChg.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepCCCVChgNoCutoffCurr
            // 
            this.checkBoxStepCCCVChgNoCutoffCurr.AutoSize = true;
            this.checkBoxStepCCCVChgNoCutoffCurr.Location = new System.Drawing.Point(3, 25);
            this.checkBoxStepCCCVChgNoCutoffCurr.Name = "checkBoxStepCCCVChgNoCutoffCurr";
            this.checkBoxStepCCCVChgNoCutoffCurr.Size = new System.Drawing.Size(131, 16);
            this.checkBoxStepCCCVChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCCCVChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCCCVChgNoCutoffCurr.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // checkBoxStepCCCVChgCutoffCurr
            // 
            this.checkBoxStepCCCVChgCutoffCurr.AutoSize = true;
            this.checkBoxStepCCCVChgCutoffCurr.Location = new System.Drawing.Point(3, 3);
            this.checkBoxStepCCCVChgCutoffCurr.Name = "checkBoxStepCCCVChgCutoffCurr";
            this.checkBoxStepCCCVChgCutoffCurr.Size = new System.Drawing.Size(119, 16);
            this.checkBoxStepCCCVChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCCCVChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCCCVChgCutoffCurr.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // lblStepCCCVChg
            // 
            this.lblStepCCCVChg.AutoSize = true;
            this.lblStepCCCVChg.Location = new System.Drawing.Point(31, 269);
            this.lblStepCCCVChg.Name = "lblStepCCCVChg";
            this.lblStepCCCVChg.Size = new System.Drawing.Size(113, 12);
            this.lblStepCCCVChg.TabIndex = 72;
            this.lblStepCCCVChg.Text = "恒流恒压充电工步：";
            this.lblStepCCCVChg.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // txtStepDefaultRecord
            // 
            this.txtStepDefaultRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtStepDefaultRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultRecord.Location = new System.Drawing.Point(296, 10);
            this.txtStepDefaultRecord.MaxLength = 40;
            this.txtStepDefaultRecord.Min = 0D;
            this.txtStepDefaultRecord.Name = "txtStepDefaultRecord";
            this.txtStepDefaultRecord.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultRecord.TabIndex = 71;
            this.txtStepDefaultRecord.Text = "30000";
            this.txtStepDefaultRecord.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultRecord.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultRecord.TextEncode")));
            this.txtStepDefaultRecord.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // lblStepDefaultRecord
            // 
            this.lblStepDefaultRecord.AutoSize = true;
            this.lblStepDefaultRecord.Location = new System.Drawing.Point(31, 13);
            this.lblStepDefaultRecord.Name = "lblStepDefaultRecord";
            this.lblStepDefaultRecord.Size = new System.Drawing.Size(155, 12);
            this.lblStepDefaultRecord.TabIndex = 70;
            this.lblStepDefaultRecord.Text = "工步时间间隔默认值（ms）:";
            this.lblStepDefaultRecord.Click += new System.EventHandler(this.panelStay_Click);
            // 
            // dataGridViewStepType
            // 
            this.dataGridViewStepType.AllowUserToAddRows = false;
            this.dataGridViewStepType.AllowUserToResizeColumns = false;
            this.dataGridViewStepType.AllowUserToResizeRows = false;
            this.dataGridViewStepType.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewStepType.bIntervalColor = false;
            this.dataGridViewStepType.bNeedDisableGray = false;
            this.dataGridViewStepType.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepType.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewStepType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepTypeCheck,
            this.colStepType,
            this.colStepBackColor,
            this.colStepTypeCustom});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepType.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewStepType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStepType.EnableHeadersVisualStyles = false;
            this.dataGridViewStepType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepType.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStepType.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewStepType.Name = "dataGridViewStepType";
            this.dataGridViewStepType.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepType.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewStepType.RowHeadersVisible = false;
            this.dataGridViewStepType.RowTemplate.Height = 23;
            this.dataGridViewStepType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewStepType.Size = new System.Drawing.Size(735, 342);
            this.dataGridViewStepType.TabIndex = 67;
            this.dataGridViewStepType.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStepType_CellDoubleClick);
            this.dataGridViewStepType.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewStepType_CellPainting);
            this.dataGridViewStepType.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewStepType_CellValidating);

            this.colStepTypeCheck.HeaderText = "选择";
            this.colStepTypeCheck.Name = "colStepTypeCheck";
            this.colStepTypeCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepTypeCheck.Width = 60;
            // 
            // colStepType
            // 
            this.colStepType.HeaderText = "工步类型";
            this.colStepType.Name = "colStepType";
            this.colStepType.ReadOnly = true;
            this.colStepType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepType.Width = 150;
            // 
            // colStepBackColor
            // 
            this.colStepBackColor.HeaderText = "背景色";
            this.colStepBackColor.Name = "colStepBackColor";
            this.colStepBackColor.ReadOnly = true;
            this.colStepBackColor.Width = 150;
            // 
            // colStepTypeCustom
            // 
            this.colStepTypeCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepTypeCustom.HeaderText = "自定义名称";
            this.colStepTypeCustom.Name = "colStepTypeCustom";
            // 
            // panelStepValue
            // 
            panelStepValue.AutoScroll = true;
            panelStepValue.BackColor = System.Drawing.SystemColors.Control;
            panelStepValue.Controls.Add(this.label2);
            panelStepValue.Controls.Add(this.dataGridViewTabHide);
            panelStepValue.Controls.Add(this.btnStepColUp);
            panelStepValue.Controls.Add(this.btnStepColDown);
            panelStepValue.Controls.Add(this.btnStepColToRightAll);
            panelStepValue.Controls.Add(this.btnStepColToRigth);
            panelStepValue.Controls.Add(this.btnStepColToLeftAll);
            panelStepValue.Controls.Add(this.btnStepColToLeft);
            panelStepValue.Controls.Add(this.dataGridViewStepColHide);
            panelStepValue.Controls.Add(this.dataGridViewStepColShow);
            panelStepValue.Dock = System.Windows.Forms.DockStyle.Fill;
            panelStepValue.Location = new System.Drawing.Point(0, 0);
            panelStepValue.Name = "panelStepValue";
            panelStepValue.Size = new System.Drawing.Size(735, 342);
            panelStepValue.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(282, 531);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 80;
            // 
            // dataGridViewTabHide
            // 
            this.dataGridViewTabHide.AllowUserToAddRows = false;
            this.dataGridViewTabHide.AllowUserToDeleteRows = false;
            this.dataGridViewTabHide.AllowUserToResizeColumns = false;
            this.dataGridViewTabHide.AllowUserToResizeRows = false;
            this.dataGridViewTabHide.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewTabHide.bIntervalColor = false;
            this.dataGridViewTabHide.bNeedDisableGray = false;
            this.dataGridViewTabHide.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTabHide.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTabHide.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTabHide.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTabHide.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colHide});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTabHide.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTabHide.EnableHeadersVisualStyles = false;
            this.dataGridViewTabHide.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewTabHide.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTabHide.Location = new System.Drawing.Point(137, 326);
            this.dataGridViewTabHide.Name = "dataGridViewTabHide";
            this.dataGridViewTabHide.ReDrawHead = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTabHide.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTabHide.RowHeadersVisible = false;
            this.dataGridViewTabHide.RowTemplate.Height = 23;
            this.dataGridViewTabHide.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTabHide.Size = new System.Drawing.Size(387, 192);
            this.dataGridViewTabHide.TabIndex = 79;
            this.dataGridViewTabHide.VirtualMode = true;
            this.dataGridViewTabHide.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTabHide_CellValueNeeded);
            this.dataGridViewTabHide.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTabHide_CellValuePushed);
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 280;
            // 
            // colHide
            // 
            this.colHide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colHide.DefaultCellStyle = dataGridViewCellStyle10;
            this.colHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colHide.HeaderText = "隐藏";
            this.colHide.Name = "colHide";
            // 
            // btnStepColUp
            // 
            this.btnStepColUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStepColUp.Location = new System.Drawing.Point(297, 143);
            this.btnStepColUp.Name = "btnStepColUp";
            this.btnStepColUp.Size = new System.Drawing.Size(61, 23);
            this.btnStepColUp.TabIndex = 78;
            this.btnStepColUp.Text = "↑";
            this.btnStepColUp.Click += new System.EventHandler(this.btnStepColUp_Click);
            // 
            // btnStepColDown
            // 
            this.btnStepColDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStepColDown.Location = new System.Drawing.Point(297, 176);
            this.btnStepColDown.Name = "btnStepColDown";
            this.btnStepColDown.Size = new System.Drawing.Size(61, 23);
            this.btnStepColDown.TabIndex = 77;
            this.btnStepColDown.Text = "↓";
            this.btnStepColDown.Click += new System.EventHandler(this.btnStepColDown_Click);
            // 
            // btnStepColToRightAll
            // 
            this.btnStepColToRightAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColToRightAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStepColToRightAll.Location = new System.Drawing.Point(297, 100);
            this.btnStepColToRightAll.Name = "btnStepColToRightAll";
            this.btnStepColToRightAll.Size = new System.Drawing.Size(61, 23);
            this.btnStepColToRightAll.TabIndex = 76;
            this.btnStepColToRightAll.Text = ">>";
            this.btnStepColToRightAll.Click += new System.EventHandler(this.btnToRightAll_Click);
            // 
            // btnStepColToRigth
            // 
            this.btnStepColToRigth.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColToRigth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStepColToRigth.Location = new System.Drawing.Point(297, 61);
            this.btnStepColToRigth.Name = "btnStepColToRigth";
            this.btnStepColToRigth.Size = new System.Drawing.Size(61, 23);
            this.btnStepColToRigth.TabIndex = 75;
            this.btnStepColToRigth.Text = ">";
            this.btnStepColToRigth.Click += new System.EventHandler(this.btnToRigth_Click);
            // 
            // btnStepColToLeftAll
            // 
            this.btnStepColToLeftAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColToLeftAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStepColToLeftAll.Location = new System.Drawing.Point(297, 257);
            this.btnStepColToLeftAll.Name = "btnStepColToLeftAll";
            this.btnStepColToLeftAll.Size = new System.Drawing.Size(61, 23);
            this.btnStepColToLeftAll.TabIndex = 74;
            this.btnStepColToLeftAll.Text = "<<";
            this.btnStepColToLeftAll.Click += new System.EventHandler(this.btnToLeftAll_Click);
            // 
            // btnStepColToLeft
            // 
            this.btnStepColToLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepColToLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStepColToLeft.Location = new System.Drawing.Point(297, 222);
            this.btnStepColToLeft.Name = "btnStepColToLeft";
            this.btnStepColToLeft.Size = new System.Drawing.Size(61, 23);
            this.btnStepColToLeft.TabIndex = 73;
            this.btnStepColToLeft.Text = "<";
            this.btnStepColToLeft.Click += new System.EventHandler(this.btnToLeft_Click);
            // 
            // dataGridViewStepColHide
            // 
            this.dataGridViewStepColHide.AllowUserToAddRows = false;
            this.dataGridViewStepColHide.AllowUserToDeleteRows = false;
            this.dataGridViewStepColHide.AllowUserToResizeColumns = false;
            this.dataGridViewStepColHide.AllowUserToResizeRows = false;
            this.dataGridViewStepColHide.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewStepColHide.bIntervalColor = false;
            this.dataGridViewStepColHide.bNeedDisableGray = false;
            this.dataGridViewStepColHide.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColHide.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColHide.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewStepColHide.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepColHide.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepColHide});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepColHide.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewStepColHide.EnableHeadersVisualStyles = false;
            this.dataGridViewStepColHide.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepColHide.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStepColHide.Location = new System.Drawing.Point(373, 33);
            this.dataGridViewStepColHide.Name = "dataGridViewStepColHide";
            this.dataGridViewStepColHide.ReDrawHead = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColHide.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewStepColHide.RowHeadersVisible = false;
            this.dataGridViewStepColHide.RowTemplate.Height = 23;
            this.dataGridViewStepColHide.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStepColHide.Size = new System.Drawing.Size(151, 264);
            this.dataGridViewStepColHide.TabIndex = 72;
            // 
            // colStepColHide
            // 
            this.colStepColHide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepColHide.HeaderText = "隐藏";
            this.colStepColHide.Name = "colStepColHide";
            this.colStepColHide.ReadOnly = true;
            this.colStepColHide.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewStepColShow
            // 
            this.dataGridViewStepColShow.AllowUserToAddRows = false;
            this.dataGridViewStepColShow.AllowUserToDeleteRows = false;
            this.dataGridViewStepColShow.AllowUserToResizeColumns = false;
            this.dataGridViewStepColShow.AllowUserToResizeRows = false;
            this.dataGridViewStepColShow.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewStepColShow.bIntervalColor = false;
            this.dataGridViewStepColShow.bNeedDisableGray = false;
            this.dataGridViewStepColShow.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColShow.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColShow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewStepColShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepColShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepColShow});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepColShow.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewStepColShow.EnableHeadersVisualStyles = false;
            this.dataGridViewStepColShow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepColShow.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStepColShow.Location = new System.Drawing.Point(137, 33);
            this.dataGridViewStepColShow.Name = "dataGridViewStepColShow";
            this.dataGridViewStepColShow.ReDrawHead = false;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepColShow.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewStepColShow.RowHeadersVisible = false;
            this.dataGridViewStepColShow.RowTemplate.Height = 23;
            this.dataGridViewStepColShow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStepColShow.Size = new System.Drawing.Size(147, 264);
            this.dataGridViewStepColShow.TabIndex = 71;
            // 
            // colStepColShow
            // 
            this.colStepColShow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colStepColShow.DefaultCellStyle = dataGridViewCellStyle17;
            this.colStepColShow.HeaderText = "显示";
            this.colStepColShow.Name = "colStepColShow";
            this.colStepColShow.ReadOnly = true;
            this.colStepColShow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelUnit
            // 
            panelUnit.AutoSize = true;
            panelUnit.BackColor = System.Drawing.SystemColors.Control;
            panelUnit.Controls.Add(this.lblRange4Unit);
            panelUnit.Controls.Add(this.txtRange4);
            panelUnit.Controls.Add(this.lblRange4);
            panelUnit.Controls.Add(this.lblRange3Unit);
            panelUnit.Controls.Add(this.txtRange3);
            panelUnit.Controls.Add(this.lblRange3);
            panelUnit.Controls.Add(this.lblRange2Unit);
            panelUnit.Controls.Add(this.txtRange2);
            panelUnit.Controls.Add(this.lblRange2);
            panelUnit.Controls.Add(this.lblRange1Unit);
            panelUnit.Controls.Add(this.txtRange1);
            panelUnit.Controls.Add(this.lblRange1);
            panelUnit.Controls.Add(this.lblMultiRange);
            panelUnit.Controls.Add(this.txtRadioLength);
            panelUnit.Controls.Add(this.lblLength);
            panelUnit.Controls.Add(this.comboBoxLength);
            panelUnit.Controls.Add(this.txtRadioPa);
            panelUnit.Controls.Add(this.txtRadioF);
            panelUnit.Controls.Add(this.txtRadioWeight);
            panelUnit.Controls.Add(this.txtRadioTemp);
            panelUnit.Controls.Add(this.txtRadioIr);
            panelUnit.Controls.Add(this.txtRadioPow);
            panelUnit.Controls.Add(this.txtRadioEng);
            panelUnit.Controls.Add(this.txtRadioCap);
            panelUnit.Controls.Add(this.txtRadioCurr);
            panelUnit.Controls.Add(this.txtRadioVolt);
            panelUnit.Controls.Add(this.txtRadioTime);
            panelUnit.Controls.Add(this.lblRadio2);
            panelUnit.Controls.Add(this.lblRadio1);
            panelUnit.Controls.Add(this.lblStepTime);
            panelUnit.Controls.Add(this.comboBoxStepTime);
            panelUnit.Controls.Add(this.lblRangeAuxTempUnit);
            panelUnit.Controls.Add(this.lblRangeCurrUnit);
            panelUnit.Controls.Add(this.lblUnitAuxVoltUnit);
            panelUnit.Controls.Add(this.lblRangeVoltUnit);
            panelUnit.Controls.Add(this.txtRangeAuxTemp);
            panelUnit.Controls.Add(this.txtRangeCurr);
            panelUnit.Controls.Add(this.txtRangeAuxVolt);
            panelUnit.Controls.Add(this.txtRangeVolt);
            panelUnit.Controls.Add(this.lblRange);
            panelUnit.Controls.Add(this.lblUnit);
            panelUnit.Controls.Add(this.lblRangeAuxTemp);
            panelUnit.Controls.Add(this.lblRangeAuxVolt);
            panelUnit.Controls.Add(this.lblRangeVolt);
            panelUnit.Controls.Add(this.lblRangeCurr);
            panelUnit.Controls.Add(this.lblPa);
            panelUnit.Controls.Add(this.comboBoxPa);
            panelUnit.Controls.Add(this.lblF);
            panelUnit.Controls.Add(this.comboBoxF);
            panelUnit.Controls.Add(this.lblWeight);
            panelUnit.Controls.Add(this.comboBoxWeight);
            panelUnit.Controls.Add(this.lblTemp);
            panelUnit.Controls.Add(this.comboBoxTemp);
            panelUnit.Controls.Add(this.lblIR);
            panelUnit.Controls.Add(this.comboBoxIR);
            panelUnit.Controls.Add(this.lblPow);
            panelUnit.Controls.Add(this.comboBoxPow);
            panelUnit.Controls.Add(this.lblEng);
            panelUnit.Controls.Add(this.comboBoxEng);
            panelUnit.Controls.Add(this.lblCap);
            panelUnit.Controls.Add(this.comboBoxCap);
            panelUnit.Controls.Add(this.lblCurr);
            panelUnit.Controls.Add(this.comboBoxCurr);
            panelUnit.Controls.Add(this.lblVolt);
            panelUnit.Controls.Add(this.comboBoxVolt);
            panelUnit.Controls.Add(this.lblTime);
            panelUnit.Controls.Add(this.comboBoxTime);
            panelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            panelUnit.Location = new System.Drawing.Point(0, 0);
            panelUnit.Name = "panelUnit";
            panelUnit.Size = new System.Drawing.Size(735, 342);
            panelUnit.TabIndex = 1;
            // 
            // lblRange4Unit
            // 
            this.lblRange4Unit.AutoSize = true;
            this.lblRange4Unit.Location = new System.Drawing.Point(571, 301);
            this.lblRange4Unit.Name = "lblRange4Unit";
            this.lblRange4Unit.Size = new System.Drawing.Size(17, 12);
            this.lblRange4Unit.TabIndex = 100;
            this.lblRange4Unit.Text = "mA";
            // 
            // txtRange4
            // 
            this.txtRange4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRange4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRange4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRange4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRange4.Location = new System.Drawing.Point(448, 295);
            this.txtRange4.Max = 9999999D;
            this.txtRange4.Min = 0D;
            this.txtRange4.Name = "txtRange4";
            this.txtRange4.Size = new System.Drawing.Size(113, 23);
            this.txtRange4.TabIndex = 99;
            this.txtRange4.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRange4.TextEncode")));
            this.txtRange4.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // lblRange4
            // 
            this.lblRange4.AutoSize = true;
            this.lblRange4.Location = new System.Drawing.Point(351, 301);
            this.lblRange4.Name = "lblRange4";
            this.lblRange4.Size = new System.Drawing.Size(35, 12);
            this.lblRange4.TabIndex = 98;
            this.lblRange4.Text = "量程4";
            // 
            // lblRange3Unit
            // 
            this.lblRange3Unit.AutoSize = true;
            this.lblRange3Unit.Location = new System.Drawing.Point(257, 303);
            this.lblRange3Unit.Name = "lblRange3Unit";
            this.lblRange3Unit.Size = new System.Drawing.Size(17, 12);
            this.lblRange3Unit.TabIndex = 97;
            this.lblRange3Unit.Text = "mA";
            // 
            // txtRange3
            // 
            this.txtRange3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRange3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRange3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRange3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRange3.Location = new System.Drawing.Point(131, 300);
            this.txtRange3.Max = 9999999D;
            this.txtRange3.Min = 0D;
            this.txtRange3.Name = "txtRange3";
            this.txtRange3.Size = new System.Drawing.Size(116, 23);
            this.txtRange3.TabIndex = 96;
            this.txtRange3.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRange3.TextEncode")));
            this.txtRange3.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // lblRange3
            // 
            this.lblRange3.AutoSize = true;
            this.lblRange3.Location = new System.Drawing.Point(23, 306);
            this.lblRange3.Name = "lblRange3";
            this.lblRange3.Size = new System.Drawing.Size(35, 12);
            this.lblRange3.TabIndex = 95;
            this.lblRange3.Text = "量程3";
            // 
            // lblRange2Unit
            // 
            this.lblRange2Unit.AutoSize = true;
            this.lblRange2Unit.Location = new System.Drawing.Point(571, 278);
            this.lblRange2Unit.Name = "lblRange2Unit";
            this.lblRange2Unit.Size = new System.Drawing.Size(17, 12);
            this.lblRange2Unit.TabIndex = 94;
            this.lblRange2Unit.Text = "mA";
            // 
            // txtRange2
            // 
            this.txtRange2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRange2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRange2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRange2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRange2.Location = new System.Drawing.Point(448, 272);
            this.txtRange2.Max = 9999999D;
            this.txtRange2.Min = 0D;
            this.txtRange2.Name = "txtRange2";
            this.txtRange2.Size = new System.Drawing.Size(113, 23);
            this.txtRange2.TabIndex = 93;
            this.txtRange2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRange2.TextEncode")));
            this.txtRange2.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // lblRange2
            // 
            this.lblRange2.AutoSize = true;
            this.lblRange2.Location = new System.Drawing.Point(351, 278);
            this.lblRange2.Name = "lblRange2";
            this.lblRange2.Size = new System.Drawing.Size(35, 12);
            this.lblRange2.TabIndex = 92;
            this.lblRange2.Text = "量程2";
            // 
            // lblRange1Unit
            // 
            this.lblRange1Unit.AutoSize = true;
            this.lblRange1Unit.Location = new System.Drawing.Point(257, 279);
            this.lblRange1Unit.Name = "lblRange1Unit";
            this.lblRange1Unit.Size = new System.Drawing.Size(17, 12);
            this.lblRange1Unit.TabIndex = 91;
            this.lblRange1Unit.Text = "mA";
            // 
            // txtRange1
            // 
            this.txtRange1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRange1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRange1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRange1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRange1.Location = new System.Drawing.Point(131, 276);
            this.txtRange1.Max = 9999999D;
            this.txtRange1.Min = 0D;
            this.txtRange1.Name = "txtRange1";
            this.txtRange1.Size = new System.Drawing.Size(116, 23);
            this.txtRange1.TabIndex = 90;
            this.txtRange1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRange1.TextEncode")));
            this.txtRange1.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // lblRange1
            // 
            this.lblRange1.AutoSize = true;
            this.lblRange1.Location = new System.Drawing.Point(23, 282);
            this.lblRange1.Name = "lblRange1";
            this.lblRange1.Size = new System.Drawing.Size(35, 12);
            this.lblRange1.TabIndex = 89;
            this.lblRange1.Text = "量程1";
            // 
            // lblMultiRange
            // 
            this.lblMultiRange.AutoSize = true;
            this.lblMultiRange.Location = new System.Drawing.Point(9, 263);
            this.lblMultiRange.Name = "lblMultiRange";
            this.lblMultiRange.Size = new System.Drawing.Size(41, 12);
            this.lblMultiRange.TabIndex = 88;
            this.lblMultiRange.Text = "多量程";
            // 
            // txtRadioLength
            // 
            this.txtRadioLength.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioLength.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioLength.Location = new System.Drawing.Point(570, 143);
            this.txtRadioLength.Max = 9D;
            this.txtRadioLength.Min = 0D;
            this.txtRadioLength.Name = "txtRadioLength";
            this.txtRadioLength.Size = new System.Drawing.Size(68, 23);
            this.txtRadioLength.TabIndex = 87;
            this.txtRadioLength.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioLength.TextEncode")));
            this.txtRadioLength.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(351, 150);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(29, 12);
            this.lblLength.TabIndex = 86;
            this.lblLength.Text = "长度";
            // 
            // comboBoxLength
            // 
            this.comboBoxLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLength.FormattingEnabled = true;
            this.comboBoxLength.ItemHeight = 12;
            this.comboBoxLength.Location = new System.Drawing.Point(448, 144);
            this.comboBoxLength.Name = "comboBoxLength";
            this.comboBoxLength.Size = new System.Drawing.Size(113, 20);
            this.comboBoxLength.TabIndex = 85;
            // 
            // txtRadioPa
            // 
            this.txtRadioPa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioPa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioPa.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioPa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioPa.Location = new System.Drawing.Point(570, 120);
            this.txtRadioPa.Max = 9D;
            this.txtRadioPa.Min = 0D;
            this.txtRadioPa.Name = "txtRadioPa";
            this.txtRadioPa.Size = new System.Drawing.Size(68, 23);
            this.txtRadioPa.TabIndex = 84;
            this.txtRadioPa.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioPa.TextEncode")));
            this.txtRadioPa.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioF
            // 
            this.txtRadioF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioF.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioF.Location = new System.Drawing.Point(570, 97);
            this.txtRadioF.Max = 9D;
            this.txtRadioF.Min = 0D;
            this.txtRadioF.Name = "txtRadioF";
            this.txtRadioF.Size = new System.Drawing.Size(68, 23);
            this.txtRadioF.TabIndex = 83;
            this.txtRadioF.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioF.TextEncode")));
            this.txtRadioF.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioWeight
            // 
            this.txtRadioWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioWeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioWeight.Location = new System.Drawing.Point(570, 74);
            this.txtRadioWeight.Max = 9D;
            this.txtRadioWeight.Min = 0D;
            this.txtRadioWeight.Name = "txtRadioWeight";
            this.txtRadioWeight.Size = new System.Drawing.Size(68, 23);
            this.txtRadioWeight.TabIndex = 82;
            this.txtRadioWeight.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioWeight.TextEncode")));
            this.txtRadioWeight.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioTemp
            // 
            this.txtRadioTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioTemp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioTemp.Location = new System.Drawing.Point(570, 51);
            this.txtRadioTemp.Max = 9D;
            this.txtRadioTemp.Min = 0D;
            this.txtRadioTemp.Name = "txtRadioTemp";
            this.txtRadioTemp.Size = new System.Drawing.Size(68, 23);
            this.txtRadioTemp.TabIndex = 81;
            this.txtRadioTemp.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioTemp.TextEncode")));
            this.txtRadioTemp.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioIr
            // 
            this.txtRadioIr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioIr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioIr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioIr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioIr.Location = new System.Drawing.Point(570, 28);
            this.txtRadioIr.Max = 9D;
            this.txtRadioIr.Min = 0D;
            this.txtRadioIr.Name = "txtRadioIr";
            this.txtRadioIr.Size = new System.Drawing.Size(68, 23);
            this.txtRadioIr.TabIndex = 80;
            this.txtRadioIr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioIr.TextEncode")));
            this.txtRadioIr.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioPow
            // 
            this.txtRadioPow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioPow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioPow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioPow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioPow.Location = new System.Drawing.Point(254, 144);
            this.txtRadioPow.Max = 9D;
            this.txtRadioPow.Min = 0D;
            this.txtRadioPow.Name = "txtRadioPow";
            this.txtRadioPow.Size = new System.Drawing.Size(68, 23);
            this.txtRadioPow.TabIndex = 78;
            this.txtRadioPow.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioPow.TextEncode")));
            this.txtRadioPow.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioEng
            // 
            this.txtRadioEng.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioEng.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioEng.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioEng.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioEng.Location = new System.Drawing.Point(254, 120);
            this.txtRadioEng.Max = 9D;
            this.txtRadioEng.Min = 0D;
            this.txtRadioEng.Name = "txtRadioEng";
            this.txtRadioEng.Size = new System.Drawing.Size(68, 23);
            this.txtRadioEng.TabIndex = 77;
            this.txtRadioEng.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioEng.TextEncode")));
            this.txtRadioEng.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioCap
            // 
            this.txtRadioCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioCap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioCap.Location = new System.Drawing.Point(254, 97);
            this.txtRadioCap.Max = 9D;
            this.txtRadioCap.Min = 0D;
            this.txtRadioCap.Name = "txtRadioCap";
            this.txtRadioCap.Size = new System.Drawing.Size(68, 23);
            this.txtRadioCap.TabIndex = 76;
            this.txtRadioCap.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioCap.TextEncode")));
            this.txtRadioCap.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioCurr
            // 
            this.txtRadioCurr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioCurr.Location = new System.Drawing.Point(254, 74);
            this.txtRadioCurr.Max = 9D;
            this.txtRadioCurr.Min = 0D;
            this.txtRadioCurr.Name = "txtRadioCurr";
            this.txtRadioCurr.Size = new System.Drawing.Size(68, 23);
            this.txtRadioCurr.TabIndex = 75;
            this.txtRadioCurr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioCurr.TextEncode")));
            this.txtRadioCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioVolt
            // 
            this.txtRadioVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioVolt.Location = new System.Drawing.Point(254, 51);
            this.txtRadioVolt.Max = 9D;
            this.txtRadioVolt.Min = 0D;
            this.txtRadioVolt.Name = "txtRadioVolt";
            this.txtRadioVolt.Size = new System.Drawing.Size(68, 23);
            this.txtRadioVolt.TabIndex = 74;
            this.txtRadioVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioVolt.TextEncode")));
            this.txtRadioVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioTime
            // 
            this.txtRadioTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRadioTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRadioTime.Location = new System.Drawing.Point(254, 27);
            this.txtRadioTime.Max = 9D;
            this.txtRadioTime.Min = 0D;
            this.txtRadioTime.Name = "txtRadioTime";
            this.txtRadioTime.Size = new System.Drawing.Size(68, 23);
            this.txtRadioTime.TabIndex = 73;
            this.txtRadioTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioTime.TextEncode")));
            this.txtRadioTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblRadio2
            // 
            this.lblRadio2.AutoSize = true;
            this.lblRadio2.Location = new System.Drawing.Point(568, 7);
            this.lblRadio2.Name = "lblRadio2";
            this.lblRadio2.Size = new System.Drawing.Size(65, 12);
            this.lblRadio2.TabIndex = 72;
            this.lblRadio2.Text = "小数点位数";
            // 
            // lblRadio1
            // 
            this.lblRadio1.AutoSize = true;
            this.lblRadio1.Location = new System.Drawing.Point(252, 7);
            this.lblRadio1.Name = "lblRadio1";
            this.lblRadio1.Size = new System.Drawing.Size(65, 12);
            this.lblRadio1.TabIndex = 71;
            this.lblRadio1.Text = "小数点位数";
            // 
            // lblStepTime
            // 
            this.lblStepTime.AutoSize = true;
            this.lblStepTime.Location = new System.Drawing.Point(23, 174);
            this.lblStepTime.Name = "lblStepTime";
            this.lblStepTime.Size = new System.Drawing.Size(77, 12);
            this.lblStepTime.TabIndex = 70;
            this.lblStepTime.Text = "工步编辑时间";
            // 
            // comboBoxStepTime
            // 
            this.comboBoxStepTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStepTime.FormattingEnabled = true;
            this.comboBoxStepTime.ItemHeight = 12;
            this.comboBoxStepTime.Location = new System.Drawing.Point(131, 168);
            this.comboBoxStepTime.Name = "comboBoxStepTime";
            this.comboBoxStepTime.Size = new System.Drawing.Size(113, 20);
            this.comboBoxStepTime.TabIndex = 69;
            // 
            // lblRangeAuxTempUnit
            // 
            this.lblRangeAuxTempUnit.AutoSize = true;
            this.lblRangeAuxTempUnit.Location = new System.Drawing.Point(571, 240);
            this.lblRangeAuxTempUnit.Name = "lblRangeAuxTempUnit";
            this.lblRangeAuxTempUnit.Size = new System.Drawing.Size(17, 12);
            this.lblRangeAuxTempUnit.TabIndex = 68;
            this.lblRangeAuxTempUnit.Text = "℃";
            // 
            // lblRangeCurrUnit
            // 
            this.lblRangeCurrUnit.AutoSize = true;
            this.lblRangeCurrUnit.Location = new System.Drawing.Point(257, 239);
            this.lblRangeCurrUnit.Name = "lblRangeCurrUnit";
            this.lblRangeCurrUnit.Size = new System.Drawing.Size(17, 12);
            this.lblRangeCurrUnit.TabIndex = 67;
            this.lblRangeCurrUnit.Text = "mA";
            // 
            // lblUnitAuxVoltUnit
            // 
            this.lblUnitAuxVoltUnit.AutoSize = true;
            this.lblUnitAuxVoltUnit.Location = new System.Drawing.Point(571, 217);
            this.lblUnitAuxVoltUnit.Name = "lblUnitAuxVoltUnit";
            this.lblUnitAuxVoltUnit.Size = new System.Drawing.Size(11, 12);
            this.lblUnitAuxVoltUnit.TabIndex = 66;
            this.lblUnitAuxVoltUnit.Text = "V";
            // 
            // lblRangeVoltUnit
            // 
            this.lblRangeVoltUnit.AutoSize = true;
            this.lblRangeVoltUnit.Location = new System.Drawing.Point(257, 217);
            this.lblRangeVoltUnit.Name = "lblRangeVoltUnit";
            this.lblRangeVoltUnit.Size = new System.Drawing.Size(11, 12);
            this.lblRangeVoltUnit.TabIndex = 65;
            this.lblRangeVoltUnit.Text = "V";
            // 
            // txtRangeAuxTemp
            // 
            this.txtRangeAuxTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRangeAuxTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRangeAuxTemp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRangeAuxTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRangeAuxTemp.Location = new System.Drawing.Point(448, 236);
            this.txtRangeAuxTemp.Max = 999999D;
            this.txtRangeAuxTemp.Min = 1D;
            this.txtRangeAuxTemp.Name = "txtRangeAuxTemp";
            this.txtRangeAuxTemp.Size = new System.Drawing.Size(113, 23);
            this.txtRangeAuxTemp.TabIndex = 64;
            this.txtRangeAuxTemp.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRangeAuxTemp.TextEncode")));
            this.txtRangeAuxTemp.TextInputType = CommonCtrl.LimitTextBox.InputType.LetterAndFloat;
            // 
            // txtRangeCurr
            // 
            this.txtRangeCurr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRangeCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRangeCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRangeCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRangeCurr.Location = new System.Drawing.Point(131, 236);
            this.txtRangeCurr.Max = 9999999D;
            this.txtRangeCurr.Min = 0D;
            this.txtRangeCurr.Name = "txtRangeCurr";
            this.txtRangeCurr.Size = new System.Drawing.Size(116, 23);
            this.txtRangeCurr.TabIndex = 63;
            this.txtRangeCurr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRangeCurr.TextEncode")));
            this.txtRangeCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // txtRangeAuxVolt
            // 
            this.txtRangeAuxVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRangeAuxVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRangeAuxVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRangeAuxVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRangeAuxVolt.Location = new System.Drawing.Point(448, 212);
            this.txtRangeAuxVolt.Max = 999999D;
            this.txtRangeAuxVolt.Min = 1D;
            this.txtRangeAuxVolt.Name = "txtRangeAuxVolt";
            this.txtRangeAuxVolt.Size = new System.Drawing.Size(113, 23);
            this.txtRangeAuxVolt.TabIndex = 62;
            this.txtRangeAuxVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRangeAuxVolt.TextEncode")));
            this.txtRangeAuxVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.LetterAndFloat;
            // 
            // txtRangeVolt
            // 
            this.txtRangeVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); ;
            this.txtRangeVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRangeVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRangeVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRangeVolt.Location = new System.Drawing.Point(131, 212);
            this.txtRangeVolt.Max = 999999D;
            this.txtRangeVolt.Min = 1D;
            this.txtRangeVolt.Name = "txtRangeVolt";
            this.txtRangeVolt.Size = new System.Drawing.Size(116, 23);
            this.txtRangeVolt.TabIndex = 61;
            this.txtRangeVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRangeVolt.TextEncode")));
            this.txtRangeVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.LetterAndFloat;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(9, 197);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(29, 12);
            this.lblRange.TabIndex = 60;
            this.lblRange.Text = "量程";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(9, 10);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 59;
            this.lblUnit.Text = "单位";
            // 
            // lblRangeAuxTemp
            // 
            this.lblRangeAuxTemp.AutoSize = true;
            this.lblRangeAuxTemp.Location = new System.Drawing.Point(351, 241);
            this.lblRangeAuxTemp.Name = "lblRangeAuxTemp";
            this.lblRangeAuxTemp.Size = new System.Drawing.Size(77, 12);
            this.lblRangeAuxTemp.TabIndex = 58;
            this.lblRangeAuxTemp.Text = "辅助通道温度";
            // 
            // lblRangeAuxVolt
            // 
            this.lblRangeAuxVolt.AutoSize = true;
            this.lblRangeAuxVolt.Location = new System.Drawing.Point(351, 217);
            this.lblRangeAuxVolt.Name = "lblRangeAuxVolt";
            this.lblRangeAuxVolt.Size = new System.Drawing.Size(77, 12);
            this.lblRangeAuxVolt.TabIndex = 57;
            this.lblRangeAuxVolt.Text = "辅助通道电压";
            // 
            // lblRangeVolt
            // 
            this.lblRangeVolt.AutoSize = true;
            this.lblRangeVolt.Location = new System.Drawing.Point(23, 218);
            this.lblRangeVolt.Name = "lblRangeVolt";
            this.lblRangeVolt.Size = new System.Drawing.Size(29, 12);
            this.lblRangeVolt.TabIndex = 56;
            this.lblRangeVolt.Text = "电压";
            // 
            // lblRangeCurr
            // 
            this.lblRangeCurr.AutoSize = true;
            this.lblRangeCurr.Location = new System.Drawing.Point(23, 242);
            this.lblRangeCurr.Name = "lblRangeCurr";
            this.lblRangeCurr.Size = new System.Drawing.Size(29, 12);
            this.lblRangeCurr.TabIndex = 55;
            this.lblRangeCurr.Text = "电流";
            // 
            // lblPa
            // 
            this.lblPa.AutoSize = true;
            this.lblPa.Location = new System.Drawing.Point(351, 127);
            this.lblPa.Name = "lblPa";
            this.lblPa.Size = new System.Drawing.Size(29, 12);
            this.lblPa.TabIndex = 49;
            this.lblPa.Text = "气压";
            // 
            // comboBoxPa
            // 
            this.comboBoxPa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPa.FormattingEnabled = true;
            this.comboBoxPa.ItemHeight = 12;
            this.comboBoxPa.Location = new System.Drawing.Point(448, 121);
            this.comboBoxPa.Name = "comboBoxPa";
            this.comboBoxPa.Size = new System.Drawing.Size(113, 20);
            this.comboBoxPa.TabIndex = 48;
            // 
            // lblF
            // 
            this.lblF.AutoSize = true;
            this.lblF.Location = new System.Drawing.Point(351, 102);
            this.lblF.Name = "lblF";
            this.lblF.Size = new System.Drawing.Size(29, 12);
            this.lblF.TabIndex = 47;
            this.lblF.Text = "电容";
            // 
            // comboBoxF
            // 
            this.comboBoxF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxF.FormattingEnabled = true;
            this.comboBoxF.ItemHeight = 12;
            this.comboBoxF.Location = new System.Drawing.Point(448, 98);
            this.comboBoxF.Name = "comboBoxF";
            this.comboBoxF.Size = new System.Drawing.Size(113, 20);
            this.comboBoxF.TabIndex = 46;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(351, 79);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(29, 12);
            this.lblWeight.TabIndex = 45;
            this.lblWeight.Text = "重量";
            // 
            // comboBoxWeight
            // 
            this.comboBoxWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeight.FormattingEnabled = true;
            this.comboBoxWeight.ItemHeight = 12;
            this.comboBoxWeight.Location = new System.Drawing.Point(448, 75);
            this.comboBoxWeight.Name = "comboBoxWeight";
            this.comboBoxWeight.Size = new System.Drawing.Size(113, 20);
            this.comboBoxWeight.TabIndex = 44;
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Location = new System.Drawing.Point(351, 56);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(29, 12);
            this.lblTemp.TabIndex = 43;
            this.lblTemp.Text = "温度";
            // 
            // comboBoxTemp
            // 
            this.comboBoxTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemp.FormattingEnabled = true;
            this.comboBoxTemp.ItemHeight = 12;
            this.comboBoxTemp.Location = new System.Drawing.Point(448, 52);
            this.comboBoxTemp.Name = "comboBoxTemp";
            this.comboBoxTemp.Size = new System.Drawing.Size(113, 20);
            this.comboBoxTemp.TabIndex = 42;
            // 
            // lblIR
            // 
            this.lblIR.AutoEllipsis = true;
            this.lblIR.Location = new System.Drawing.Point(351, 33);
            this.lblIR.Name = "lblIR";
            this.lblIR.Size = new System.Drawing.Size(91, 17);
            this.lblIR.TabIndex = 41;
            this.lblIR.Text = "内阻";
            // 
            // comboBoxIR
            // 
            this.comboBoxIR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIR.FormattingEnabled = true;
            this.comboBoxIR.ItemHeight = 12;
            this.comboBoxIR.Location = new System.Drawing.Point(448, 29);
            this.comboBoxIR.Name = "comboBoxIR";
            this.comboBoxIR.Size = new System.Drawing.Size(113, 20);
            this.comboBoxIR.TabIndex = 40;
            // 
            // lblPow
            // 
            this.lblPow.AutoSize = true;
            this.lblPow.Location = new System.Drawing.Point(23, 151);
            this.lblPow.Name = "lblPow";
            this.lblPow.Size = new System.Drawing.Size(29, 12);
            this.lblPow.TabIndex = 39;
            this.lblPow.Text = "功率";
            // 
            // comboBoxPow
            // 
            this.comboBoxPow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPow.FormattingEnabled = true;
            this.comboBoxPow.ItemHeight = 12;
            this.comboBoxPow.Location = new System.Drawing.Point(131, 145);
            this.comboBoxPow.Name = "comboBoxPow";
            this.comboBoxPow.Size = new System.Drawing.Size(113, 20);
            this.comboBoxPow.TabIndex = 38;
            // 
            // lblEng
            // 
            this.lblEng.AutoSize = true;
            this.lblEng.Location = new System.Drawing.Point(23, 127);
            this.lblEng.Name = "lblEng";
            this.lblEng.Size = new System.Drawing.Size(29, 12);
            this.lblEng.TabIndex = 37;
            this.lblEng.Text = "能量";
            // 
            // comboBoxEng
            // 
            this.comboBoxEng.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEng.FormattingEnabled = true;
            this.comboBoxEng.ItemHeight = 12;
            this.comboBoxEng.Location = new System.Drawing.Point(131, 121);
            this.comboBoxEng.Name = "comboBoxEng";
            this.comboBoxEng.Size = new System.Drawing.Size(113, 20);
            this.comboBoxEng.TabIndex = 36;
            // 
            // lblCap
            // 
            this.lblCap.AutoSize = true;
            this.lblCap.Location = new System.Drawing.Point(23, 104);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(29, 12);
            this.lblCap.TabIndex = 35;
            this.lblCap.Text = "容量";
            // 
            // comboBoxCap
            // 
            this.comboBoxCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCap.FormattingEnabled = true;
            this.comboBoxCap.ItemHeight = 12;
            this.comboBoxCap.Location = new System.Drawing.Point(131, 98);
            this.comboBoxCap.Name = "comboBoxCap";
            this.comboBoxCap.Size = new System.Drawing.Size(113, 20);
            this.comboBoxCap.TabIndex = 34;
            // 
            // lblCurr
            // 
            this.lblCurr.AutoSize = true;
            this.lblCurr.Location = new System.Drawing.Point(23, 81);
            this.lblCurr.Name = "lblCurr";
            this.lblCurr.Size = new System.Drawing.Size(29, 12);
            this.lblCurr.TabIndex = 33;
            this.lblCurr.Text = "电流";
            // 
            // comboBoxCurr
            // 
            this.comboBoxCurr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurr.FormattingEnabled = true;
            this.comboBoxCurr.ItemHeight = 12;
            this.comboBoxCurr.Location = new System.Drawing.Point(131, 75);
            this.comboBoxCurr.Name = "comboBoxCurr";
            this.comboBoxCurr.Size = new System.Drawing.Size(113, 20);
            this.comboBoxCurr.TabIndex = 32;
            // 
            // lblVolt
            // 
            this.lblVolt.AutoSize = true;
            this.lblVolt.Location = new System.Drawing.Point(23, 58);
            this.lblVolt.Name = "lblVolt";
            this.lblVolt.Size = new System.Drawing.Size(29, 12);
            this.lblVolt.TabIndex = 31;
            this.lblVolt.Text = "电压";
            // 
            // comboBoxVolt
            // 
            this.comboBoxVolt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVolt.FormattingEnabled = true;
            this.comboBoxVolt.ItemHeight = 12;
            this.comboBoxVolt.Location = new System.Drawing.Point(131, 52);
            this.comboBoxVolt.Name = "comboBoxVolt";
            this.comboBoxVolt.Size = new System.Drawing.Size(113, 20);
            this.comboBoxVolt.TabIndex = 30;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(23, 35);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(29, 12);
            this.lblTime.TabIndex = 29;
            this.lblTime.Text = "时间";
            // 
            // comboBoxTime
            // 
            this.comboBoxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTime.FormattingEnabled = true;
            this.comboBoxTime.ItemHeight = 12;
            this.comboBoxTime.Location = new System.Drawing.Point(131, 29);
            this.comboBoxTime.Name = "comboBoxTime";
            this.comboBoxTime.Size = new System.Drawing.Size(113, 20);
            this.comboBoxTime.TabIndex = 28;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(660, 373);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(748, 373);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(228, 308);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(47, 16);
            this.radioButton1.TabIndex = 79;
            this.radioButton1.Text = "EVTATIA";
            this.radioButton1.Visible = false;
            // 
            // radioButton0001
            // 
            this.radioButton0001.AutoSize = true;
            this.radioButton0001.Location = new System.Drawing.Point(228, 308);
            this.radioButton0001.Name = "radioButton0001";
            this.radioButton0001.Size = new System.Drawing.Size(47, 16);
            this.radioButton0001.TabIndex = 79;
            this.radioButton0001.Text = "EVTATIA";
            this.radioButton0001.Visible = false;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImport.Location = new System.Drawing.Point(14, 373);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Location = new System.Drawing.Point(101, 373);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));

            // 
            // 
            // 
            this.tabControl.ControlBox.CanCustomize = false;

            // 
            // 
            // 
            this.tabControl.ControlBox.CloseBox.CanCustomize = false;
            this.tabControl.ControlBox.CloseBox.Name = "";

            // 
            // 
            // 
            this.tabControl.ControlBox.MenuBox.CanCustomize = false;
            this.tabControl.ControlBox.MenuBox.Name = "";
            this.tabControl.ControlBox.Name = "";
            this.tabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabControl.ControlBox.MenuBox,
            this.tabControl.ControlBox.CloseBox});
            this.tabControl.Controls.Add(this.superTabControlPanelStep);
            this.tabControl.Controls.Add(this.superTabControlPanelStepType);
            this.tabControl.Controls.Add(this.superTabControlPanelUnit);
            this.tabControl.Controls.Add(this.superTabControlPanelStay);
            this.tabControl.Location = new System.Drawing.Point(2, 23);
            this.tabControl.Name = "tabControl";
            this.tabControl.ReorderTabsEnabled = true;
            this.tabControl.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl.SelectedTabIndex = 2;
            this.tabControl.Size = new System.Drawing.Size(834, 342);
            this.tabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabControl.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl.TabIndex = 13;
            this.tabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemUnit,
            this.superTabItemStay,
            this.superTabItemStep,
            this.superTabItemStepType});
            this.tabControl.Text = "superTabControl1";
            // 
            // superTabControlPanelUnit
            // 
            this.superTabControlPanelUnit.Controls.Add(panelUnit);
            this.superTabControlPanelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelUnit.Location = new System.Drawing.Point(99, 0);
            this.superTabControlPanelUnit.Name = "superTabControlPanelUnit";
            this.superTabControlPanelUnit.Size = new System.Drawing.Size(735, 342);
            this.superTabControlPanelUnit.TabIndex = 1;
            this.superTabControlPanelUnit.TabItem = this.superTabItemUnit;
            // 
            // superTabItemUnit
            // 
            this.superTabItemUnit.AttachedControl = this.superTabControlPanelUnit;
            this.superTabItemUnit.CanCustomize = false;
            this.superTabItemUnit.GlobalItem = false;
            this.superTabItemUnit.Name = "superTabItemUnit";
            this.superTabItemUnit.Text = "单位定制";
            // 
            // superTabControlPanelStay
            // 
            this.superTabControlPanelStay.Controls.Add(panelStay);
            this.superTabControlPanelStay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelStay.Location = new System.Drawing.Point(99, 0);
            this.superTabControlPanelStay.Name = "superTabControlPanelStay";
            this.superTabControlPanelStay.Size = new System.Drawing.Size(735, 342);
            this.superTabControlPanelStay.TabIndex = 0;
            this.superTabControlPanelStay.TabItem = this.superTabItemStay;
            // 
            // superTabItemStay
            // 
            this.superTabItemStay.AttachedControl = this.superTabControlPanelStay;
            this.superTabItemStay.CanCustomize = false;
            this.superTabItemStay.GlobalItem = false;
            this.superTabItemStay.Name = "superTabItemStay";
            this.superTabItemStay.Text = "防呆设置";
            // 
            // superTabControlPanelStep
            // 
            this.superTabControlPanelStep.Controls.Add(panelStepValue);
            this.superTabControlPanelStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelStep.Location = new System.Drawing.Point(99, 0);
            this.superTabControlPanelStep.Name = "superTabControlPanelStep";
            this.superTabControlPanelStep.Size = new System.Drawing.Size(735, 342);
            this.superTabControlPanelStep.TabIndex = 0;
            this.superTabControlPanelStep.TabItem = this.superTabItemStep;
            // 
            // superTabItemStep
            // 
            this.superTabItemStep.AttachedControl = this.superTabControlPanelStep;
            this.superTabItemStep.CanCustomize = false;
            this.superTabItemStep.GlobalItem = false;
            this.superTabItemStep.Name = "superTabItemStep";
            this.superTabItemStep.Text = "工步参数设置";
            // 
            // superTabControlPanelStepType
            // 
            this.superTabControlPanelStepType.Controls.Add(this.dataGridViewStepType);
            this.superTabControlPanelStepType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelStepType.Location = new System.Drawing.Point(99, 0);
            this.superTabControlPanelStepType.Name = "superTabControlPanelStepType";
            this.superTabControlPanelStepType.Size = new System.Drawing.Size(735, 342);
            this.superTabControlPanelStepType.TabIndex = 0;
            this.superTabControlPanelStepType.TabItem = this.superTabItemStepType;
            // 
            // superTabItemStepType
            // 
            this.superTabItemStepType.AttachedControl = this.superTabControlPanelStepType;
            this.superTabItemStepType.CanCustomize = false;
            this.superTabItemStepType.GlobalItem = false;
            this.superTabItemStepType.Name = "superTabItemStepType";
            this.superTabItemStepType.Text = "工步类型设置";
            // 
            // StepConfigSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(837, 407);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.HeadHeight = 22;
            this.MaxBox = false;
            this.MinBox = false;
            this.Name = "StepConfigSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.StepConfigSet_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            panelStay.ResumeLayout(false);
            panelStay.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelStepCCToCVCurr.ResumeLayout(false);
            this.panelStepCCToCVCurr.PerformLayout();
            this.panelMagnification.ResumeLayout(false);
            this.panelMagnification.PerformLayout();
            this.panelbignessJudge.ResumeLayout(false);
            this.panelbignessJudge.PerformLayout();
            this.panelStepCCCVDCChg.ResumeLayout(false);
            this.panelStepCCCVDCChg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMustSet)).EndInit();
            this.panelStepCCToCV.ResumeLayout(false);
            this.panelStepCCToCV.PerformLayout();
            this.panelStepRecordRangeLimit.ResumeLayout(false);
            this.panelStepRecordRangeLimit.PerformLayout();
            this.panelStepRangeLimit.ResumeLayout(false);
            this.panelStepRangeLimit.PerformLayout();
            this.panelStepPCCCVChg.ResumeLayout(false);
            this.panelStepPCCCVChg.PerformLayout();
            this.panelStepCVDChg.ResumeLayout(false);
            this.panelStepCVDChg.PerformLayout();
            this.panelStepCVChg.ResumeLayout(false);
            this.panelStepCVChg.PerformLayout();
            this.panelStepCCCVChg.ResumeLayout(false);
            this.panelStepCCCVChg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepType)).EndInit();
            panelStepValue.ResumeLayout(false);
            panelStepValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTabHide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepColHide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepColShow)).EndInit();
            panelUnit.ResumeLayout(false);
            panelUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.superTabControlPanelUnit.ResumeLayout(false);
            this.superTabControlPanelUnit.PerformLayout();
            this.superTabControlPanelStay.ResumeLayout(false);
            this.superTabControlPanelStep.ResumeLayout(false);
            this.superTabControlPanelStepType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
