namespace Interface.CustomReport
{
    partial class CustomReportSetWnd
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBoxExcelSet = new System.Windows.Forms.GroupBox();
            this.pnlSheet = new System.Windows.Forms.Panel();
            this.lblCustomJudgmentResults = new System.Windows.Forms.Label();
            this.txtSheetNameResults = new System.Windows.Forms.TextBox();
            this.lblSheetNameDCIR = new System.Windows.Forms.Label();
            this.txtSheetNameDCIR = new System.Windows.Forms.TextBox();
            this.txtSheetNameChlInfo = new System.Windows.Forms.TextBox();
            this.txtSheetNameCycle = new System.Windows.Forms.TextBox();
            this.lblSheetNameAux = new System.Windows.Forms.Label();
            this.txtSheetNameStep = new System.Windows.Forms.TextBox();
            this.lblSheetNameRecord = new System.Windows.Forms.Label();
            this.txtSheetNameRecord = new System.Windows.Forms.TextBox();
            this.lblSheetNameStep = new System.Windows.Forms.Label();
            this.txtSheetNameAux = new System.Windows.Forms.TextBox();
            this.lblSheetNameCycle = new System.Windows.Forms.Label();
            this.lblSheetNameChlInfo = new System.Windows.Forms.Label();
            this.pnlCsv = new System.Windows.Forms.Panel();
            this.rbCustomJudgmentResults = new System.Windows.Forms.RadioButton();
            this.radioButtonDCIR = new System.Windows.Forms.RadioButton();
            this.radioButtonAux = new System.Windows.Forms.RadioButton();
            this.radioButtonChlInfo = new System.Windows.Forms.RadioButton();
            this.radioButtonRecord = new System.Windows.Forms.RadioButton();
            this.radioButtonCycle = new System.Windows.Forms.RadioButton();
            this.radioButtonStep = new System.Windows.Forms.RadioButton();
            this.pnlExcel = new System.Windows.Forms.Panel();
            this.checkBoxCustomJudgmentResults = new System.Windows.Forms.CheckBox();
            this.checkBoxDCIR = new System.Windows.Forms.CheckBox();
            this.checkBoxChlInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxCycle = new System.Windows.Forms.CheckBox();
            this.checkBoxStep = new System.Windows.Forms.CheckBox();
            this.checkBoxRecord = new System.Windows.Forms.CheckBox();
            this.checkBoxAux = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageChlInfo = new System.Windows.Forms.TabPage();
            this.dataGridViewStepInfo = new CommonCtrl.DataGridViewNF();
            this.colChlInfoIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlInfoCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colChlInfoValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlInfoTitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageCycle = new System.Windows.Forms.TabPage();
            this.panelCycleParam = new System.Windows.Forms.Panel();
            this.dataGridViewCycle = new CommonCtrl.DataGridViewNF();
            this.colCycleIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCycleTitleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCycleTitleParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCycleTitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxCycleRange = new System.Windows.Forms.GroupBox();
            this.txtCycleRangeTo = new CommonCtrl.LimitTextBox();
            this.lblCycleRangeTo = new System.Windows.Forms.Label();
            this.txtCycleRangeFrom = new CommonCtrl.LimitTextBox();
            this.rbCycleRangeFrom = new System.Windows.Forms.RadioButton();
            this.rbCycleRangeAll = new System.Windows.Forms.RadioButton();
            this.tabPageStep = new System.Windows.Forms.TabPage();
            this.groupBoxCycTpye = new System.Windows.Forms.GroupBox();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.rbDC_CC = new System.Windows.Forms.RadioButton();
            this.rbCC_DC = new System.Windows.Forms.RadioButton();
            this.groupBoxStepType = new System.Windows.Forms.GroupBox();
            this.cbDChgStep = new System.Windows.Forms.CheckBox();
            this.cbChgStep = new System.Windows.Forms.CheckBox();
            this.rbSomeStepType = new System.Windows.Forms.RadioButton();
            this.rbAllStepType = new System.Windows.Forms.RadioButton();
            this.groupBoxStepRange = new System.Windows.Forms.GroupBox();
            this.txtStepTo = new CommonCtrl.LimitTextBox();
            this.lblStepTo = new System.Windows.Forms.Label();
            this.txtStepFrom = new CommonCtrl.LimitTextBox();
            this.rbStepFrom = new System.Windows.Forms.RadioButton();
            this.rbAllStep = new System.Windows.Forms.RadioButton();
            this.panelStepParam = new System.Windows.Forms.Panel();
            this.dataGridViewStep = new CommonCtrl.DataGridViewNF();
            this.colStepIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepTitleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepTitleParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepTitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageRecord = new System.Windows.Forms.TabPage();
            this.grbOter = new System.Windows.Forms.GroupBox();
            this.checkBoxMainAuxMerge = new System.Windows.Forms.CheckBox();
            this.groupBoxStepTypeDetail = new System.Windows.Forms.GroupBox();
            this.cbDChgStepDetail = new System.Windows.Forms.CheckBox();
            this.cbChgStepDetail = new System.Windows.Forms.CheckBox();
            this.rbSomeStepTypeDetail = new System.Windows.Forms.RadioButton();
            this.rbAllStepTypeDetail = new System.Windows.Forms.RadioButton();
            this.groupBoxStepRangeDetail = new System.Windows.Forms.GroupBox();
            this.txtStepToDetail = new CommonCtrl.LimitTextBox();
            this.lblStepToDetail = new System.Windows.Forms.Label();
            this.txtStepFromDetail = new CommonCtrl.LimitTextBox();
            this.rbStepFromDetail = new System.Windows.Forms.RadioButton();
            this.rbAllStepDetail = new System.Windows.Forms.RadioButton();
            this.groupBoxCycleRangeDetail = new System.Windows.Forms.GroupBox();
            this.txtCycleToDetail = new CommonCtrl.LimitTextBox();
            this.lblCycleToDetail = new System.Windows.Forms.Label();
            this.txtCycleFromDetail = new CommonCtrl.LimitTextBox();
            this.rbCycleFromDetail = new System.Windows.Forms.RadioButton();
            this.rbAllCycleDetail = new System.Windows.Forms.RadioButton();
            this.panelDetailParam = new System.Windows.Forms.Panel();
            this.dataGridViewRecord = new CommonCtrl.DataGridViewNF();
            this.colRecordIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordTitleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRecordTitleParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordTitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageAux = new System.Windows.Forms.TabPage();
            this.dataGridViewAux = new CommonCtrl.DataGridViewNF();
            this.colAuxIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelectAux = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAuxParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuxTitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageDCIR = new System.Windows.Forms.TabPage();
            this.ndDCIRExportID = new System.Windows.Forms.NumericUpDown();
            this.lblDCIRExportID = new System.Windows.Forms.Label();
            this.dataGridViewDCIR = new CommonCtrl.DataGridViewNF();
            this.colDCIRIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDCIRtitleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDCIRtitleParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDCIRtitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageCustomJudgmentResults = new System.Windows.Forms.TabPage();
            this.ndTotalstepsID = new System.Windows.Forms.NumericUpDown();
            this.lblTotalstepsID = new System.Windows.Forms.Label();
            this.ndCapacityID_1 = new System.Windows.Forms.NumericUpDown();
            this.lblCapacityID_1 = new System.Windows.Forms.Label();
            this.ndVoltageID_1 = new System.Windows.Forms.NumericUpDown();
            this.lblVoltageID_1 = new System.Windows.Forms.Label();
            this.dataGridViewCustomJudgmentResults = new CommonCtrl.DataGridViewNF();
            this.colResultsIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelectResults = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colResultsParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultsTitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.groupBoxExcelSet.SuspendLayout();
            this.pnlSheet.SuspendLayout();
            this.pnlCsv.SuspendLayout();
            this.pnlExcel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageChlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepInfo)).BeginInit();
            this.tabPageCycle.SuspendLayout();
            this.panelCycleParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCycle)).BeginInit();
            this.groupBoxCycleRange.SuspendLayout();
            this.tabPageStep.SuspendLayout();
            this.groupBoxCycTpye.SuspendLayout();
            this.groupBoxStepType.SuspendLayout();
            this.groupBoxStepRange.SuspendLayout();
            this.panelStepParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStep)).BeginInit();
            this.tabPageRecord.SuspendLayout();
            this.grbOter.SuspendLayout();
            this.groupBoxStepTypeDetail.SuspendLayout();
            this.groupBoxStepRangeDetail.SuspendLayout();
            this.groupBoxCycleRangeDetail.SuspendLayout();
            this.panelDetailParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecord)).BeginInit();
            this.tabPageAux.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAux)).BeginInit();
            this.tabPageDCIR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndDCIRExportID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDCIR)).BeginInit();
            this.tabPageCustomJudgmentResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndTotalstepsID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndCapacityID_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndVoltageID_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomJudgmentResults)).BeginInit();
            this.SuspendLayout();

            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(582, 616);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(487, 616);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.groupBoxExcelSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxExcelSet.Controls.Add(this.pnlSheet);
            this.groupBoxExcelSet.Controls.Add(this.pnlCsv);
            this.groupBoxExcelSet.Controls.Add(this.pnlExcel);
            this.groupBoxExcelSet.Location = new System.Drawing.Point(16, 419);
            this.groupBoxExcelSet.Name = "groupBoxExcelSet";
            this.groupBoxExcelSet.Size = new System.Drawing.Size(642, 185);
            this.groupBoxExcelSet.TabIndex = 11;
            this.groupBoxExcelSet.TabStop = false;
            this.groupBoxExcelSet.Text = "Excel设置";

            this.pnlSheet.Controls.Add(this.lblCustomJudgmentResults);
            this.pnlSheet.Controls.Add(this.txtSheetNameResults);
            this.pnlSheet.Controls.Add(this.lblSheetNameDCIR);
            this.pnlSheet.Controls.Add(this.txtSheetNameDCIR);
            this.pnlSheet.Controls.Add(this.txtSheetNameChlInfo);
            this.pnlSheet.Controls.Add(this.txtSheetNameCycle);
            this.pnlSheet.Controls.Add(this.lblSheetNameAux);
            this.pnlSheet.Controls.Add(this.txtSheetNameStep);
            this.pnlSheet.Controls.Add(this.lblSheetNameRecord);
            this.pnlSheet.Controls.Add(this.txtSheetNameRecord);
            this.pnlSheet.Controls.Add(this.lblSheetNameStep);
            this.pnlSheet.Controls.Add(this.txtSheetNameAux);
            this.pnlSheet.Controls.Add(this.lblSheetNameCycle);
            this.pnlSheet.Controls.Add(this.lblSheetNameChlInfo);
            this.pnlSheet.Location = new System.Drawing.Point(177, 15);
            this.pnlSheet.Name = "pnlSheet";
            this.pnlSheet.Size = new System.Drawing.Size(213, 164);
            this.pnlSheet.TabIndex = 25;

            this.lblCustomJudgmentResults.AutoSize = true;
            this.lblCustomJudgmentResults.Location = new System.Drawing.Point(114, 144);
            this.lblCustomJudgmentResults.Name = "lblCustomJudgmentResults";
            this.lblCustomJudgmentResults.Size = new System.Drawing.Size(83, 12);
            this.lblCustomJudgmentResults.TabIndex = 22;
            this.lblCustomJudgmentResults.Text = "Sheet标签名称";

            this.txtSheetNameResults.Location = new System.Drawing.Point(8, 142);
            this.txtSheetNameResults.Name = "txtSheetNameResults";
            this.txtSheetNameResults.Size = new System.Drawing.Size(100, 21);
            this.txtSheetNameResults.TabIndex = 21;
            this.txtSheetNameResults.Text = "CustomResults";

            this.lblSheetNameDCIR.AutoSize = true;
            this.lblSheetNameDCIR.Location = new System.Drawing.Point(114, 121);
            this.lblSheetNameDCIR.Name = "lblSheetNameDCIR";
            this.lblSheetNameDCIR.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameDCIR.TabIndex = 20;
            this.lblSheetNameDCIR.Text = "Sheet标签名称";

            this.txtSheetNameDCIR.Location = new System.Drawing.Point(8, 119);
            this.txtSheetNameDCIR.Name = "txtSheetNameDCIR";
            this.txtSheetNameDCIR.Size = new System.Drawing.Size(100, 21);
            this.txtSheetNameDCIR.TabIndex = 19;
            this.txtSheetNameDCIR.Text = "DCIR";

            this.txtSheetNameChlInfo.Location = new System.Drawing.Point(8, 4);
            this.txtSheetNameChlInfo.Name = "txtSheetNameChlInfo";
            this.txtSheetNameChlInfo.Size = new System.Drawing.Size(100, 21);
            this.txtSheetNameChlInfo.TabIndex = 7;
            this.txtSheetNameChlInfo.Text = "test";

            this.txtSheetNameCycle.Location = new System.Drawing.Point(8, 27);
            this.txtSheetNameCycle.Name = "txtSheetNameCycle";
            this.txtSheetNameCycle.Size = new System.Drawing.Size(100, 21);
            this.txtSheetNameCycle.TabIndex = 8;
            this.txtSheetNameCycle.Text = "cycle";

            this.lblSheetNameAux.AutoSize = true;
            this.lblSheetNameAux.Location = new System.Drawing.Point(114, 97);
            this.lblSheetNameAux.Name = "lblSheetNameAux";
            this.lblSheetNameAux.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameAux.TabIndex = 18;
            this.lblSheetNameAux.Text = "Sheet标签名称";

            this.txtSheetNameStep.Location = new System.Drawing.Point(8, 50);
            this.txtSheetNameStep.Name = "txtSheetNameStep";
            this.txtSheetNameStep.Size = new System.Drawing.Size(100, 21);
            this.txtSheetNameStep.TabIndex = 9;
            this.txtSheetNameStep.Text = "step";

            this.lblSheetNameRecord.AutoSize = true;
            this.lblSheetNameRecord.Location = new System.Drawing.Point(114, 75);
            this.lblSheetNameRecord.Name = "lblSheetNameRecord";
            this.lblSheetNameRecord.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameRecord.TabIndex = 16;
            this.lblSheetNameRecord.Text = "Sheet标签名称";

            this.txtSheetNameRecord.Location = new System.Drawing.Point(8, 73);
            this.txtSheetNameRecord.Name = "txtSheetNameRecord";
            this.txtSheetNameRecord.Size = new System.Drawing.Size(100, 21);
            this.txtSheetNameRecord.TabIndex = 10;
            this.txtSheetNameRecord.Text = "record";

            this.lblSheetNameStep.AutoSize = true;
            this.lblSheetNameStep.Location = new System.Drawing.Point(114, 52);
            this.lblSheetNameStep.Name = "lblSheetNameStep";
            this.lblSheetNameStep.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameStep.TabIndex = 15;
            this.lblSheetNameStep.Text = "Sheet标签名称";

            this.txtSheetNameAux.Location = new System.Drawing.Point(8, 96);
            this.txtSheetNameAux.Name = "txtSheetNameAux";
            this.txtSheetNameAux.Size = new System.Drawing.Size(100, 21);
            this.txtSheetNameAux.TabIndex = 12;
            this.txtSheetNameAux.Text = "aux";

            this.lblSheetNameCycle.AutoSize = true;
            this.lblSheetNameCycle.Location = new System.Drawing.Point(114, 30);
            this.lblSheetNameCycle.Name = "lblSheetNameCycle";
            this.lblSheetNameCycle.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameCycle.TabIndex = 14;
            this.lblSheetNameCycle.Text = "Sheet标签名称";

            this.lblSheetNameChlInfo.AutoSize = true;
            this.lblSheetNameChlInfo.Location = new System.Drawing.Point(114, 8);
            this.lblSheetNameChlInfo.Name = "lblSheetNameChlInfo";
            this.lblSheetNameChlInfo.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameChlInfo.TabIndex = 13;
            this.lblSheetNameChlInfo.Text = "Sheet标签名称";

            this.pnlCsv.Controls.Add(this.rbCustomJudgmentResults);
            this.pnlCsv.Controls.Add(this.radioButtonDCIR);
            this.pnlCsv.Controls.Add(this.radioButtonAux);
            this.pnlCsv.Controls.Add(this.radioButtonChlInfo);
            this.pnlCsv.Controls.Add(this.radioButtonRecord);
            this.pnlCsv.Controls.Add(this.radioButtonCycle);
            this.pnlCsv.Controls.Add(this.radioButtonStep);
            this.pnlCsv.Location = new System.Drawing.Point(498, 15);
            this.pnlCsv.Name = "pnlCsv";
            this.pnlCsv.Size = new System.Drawing.Size(133, 164);
            this.pnlCsv.TabIndex = 20;

            this.rbCustomJudgmentResults.AutoSize = true;
            this.rbCustomJudgmentResults.Location = new System.Drawing.Point(10, 139);
            this.rbCustomJudgmentResults.Name = "rbCustomJudgmentResults";
            this.rbCustomJudgmentResults.Size = new System.Drawing.Size(107, 16);
            this.rbCustomJudgmentResults.TabIndex = 31;
            this.rbCustomJudgmentResults.Text = "自定义判断结果";
            this.rbCustomJudgmentResults.UseVisualStyleBackColor = true;

            this.radioButtonDCIR.AutoSize = true;
            this.radioButtonDCIR.Location = new System.Drawing.Point(10, 118);
            this.radioButtonDCIR.Name = "radioButtonDCIR";
            this.radioButtonDCIR.Size = new System.Drawing.Size(47, 16);
            this.radioButtonDCIR.TabIndex = 30;
            this.radioButtonDCIR.Text = "DCIR";
            this.radioButtonDCIR.UseVisualStyleBackColor = true;

            this.radioButtonAux.AutoSize = true;
            this.radioButtonAux.Location = new System.Drawing.Point(10, 96);
            this.radioButtonAux.Name = "radioButtonAux";
            this.radioButtonAux.Size = new System.Drawing.Size(71, 16);
            this.radioButtonAux.TabIndex = 29;
            this.radioButtonAux.Text = "辅助通道";
            this.radioButtonAux.UseVisualStyleBackColor = true;

            this.radioButtonChlInfo.AutoSize = true;
            this.radioButtonChlInfo.Location = new System.Drawing.Point(10, 8);
            this.radioButtonChlInfo.Name = "radioButtonChlInfo";
            this.radioButtonChlInfo.Size = new System.Drawing.Size(71, 16);
            this.radioButtonChlInfo.TabIndex = 25;
            this.radioButtonChlInfo.Text = "通道信息";
            this.radioButtonChlInfo.UseVisualStyleBackColor = true;

            this.radioButtonRecord.AutoSize = true;
            this.radioButtonRecord.Location = new System.Drawing.Point(10, 74);
            this.radioButtonRecord.Name = "radioButtonRecord";
            this.radioButtonRecord.Size = new System.Drawing.Size(59, 16);
            this.radioButtonRecord.TabIndex = 28;
            this.radioButtonRecord.Text = "记录层";
            this.radioButtonRecord.UseVisualStyleBackColor = true;

            this.radioButtonCycle.AutoSize = true;
            this.radioButtonCycle.Location = new System.Drawing.Point(10, 30);
            this.radioButtonCycle.Name = "radioButtonCycle";
            this.radioButtonCycle.Size = new System.Drawing.Size(59, 16);
            this.radioButtonCycle.TabIndex = 26;
            this.radioButtonCycle.Text = "循环层";
            this.radioButtonCycle.UseVisualStyleBackColor = true;

            this.radioButtonStep.AutoSize = true;
            this.radioButtonStep.Location = new System.Drawing.Point(10, 52);
            this.radioButtonStep.Name = "radioButtonStep";
            this.radioButtonStep.Size = new System.Drawing.Size(59, 16);
            this.radioButtonStep.TabIndex = 27;
            this.radioButtonStep.Text = "工步层";
            this.radioButtonStep.UseVisualStyleBackColor = true;

            this.pnlExcel.Controls.Add(this.checkBoxCustomJudgmentResults);
            this.pnlExcel.Controls.Add(this.checkBoxDCIR);
            this.pnlExcel.Controls.Add(this.checkBoxChlInfo);
            this.pnlExcel.Controls.Add(this.checkBoxCycle);
            this.pnlExcel.Controls.Add(this.checkBoxStep);
            this.pnlExcel.Controls.Add(this.checkBoxRecord);
            this.pnlExcel.Controls.Add(this.checkBoxAux);
            this.pnlExcel.Location = new System.Drawing.Point(11, 15);
            this.pnlExcel.Name = "pnlExcel";
            this.pnlExcel.Size = new System.Drawing.Size(133, 164);
            this.pnlExcel.TabIndex = 19;

            this.checkBoxCustomJudgmentResults.AutoSize = true;
            this.checkBoxCustomJudgmentResults.Location = new System.Drawing.Point(10, 139);
            this.checkBoxCustomJudgmentResults.Name = "checkBoxCustomJudgmentResults";
            this.checkBoxCustomJudgmentResults.Size = new System.Drawing.Size(108, 16);
            this.checkBoxCustomJudgmentResults.TabIndex = 7;
            this.checkBoxCustomJudgmentResults.Text = "自定义判断结果";
            this.checkBoxCustomJudgmentResults.UseVisualStyleBackColor = true;

            this.checkBoxDCIR.AutoSize = true;
            this.checkBoxDCIR.Location = new System.Drawing.Point(10, 117);
            this.checkBoxDCIR.Name = "checkBoxDCIR";
            this.checkBoxDCIR.Size = new System.Drawing.Size(48, 16);
            this.checkBoxDCIR.TabIndex = 6;
            this.checkBoxDCIR.Text = "DCIR";
            this.checkBoxDCIR.UseVisualStyleBackColor = true;

            this.checkBoxChlInfo.AutoSize = true;
            this.checkBoxChlInfo.Location = new System.Drawing.Point(10, 7);
            this.checkBoxChlInfo.Name = "checkBoxChlInfo";
            this.checkBoxChlInfo.Size = new System.Drawing.Size(72, 16);
            this.checkBoxChlInfo.TabIndex = 0;
            this.checkBoxChlInfo.Text = "通道信息";
            this.checkBoxChlInfo.UseVisualStyleBackColor = true;

            this.checkBoxCycle.AutoSize = true;
            this.checkBoxCycle.Location = new System.Drawing.Point(10, 29);
            this.checkBoxCycle.Name = "checkBoxCycle";
            this.checkBoxCycle.Size = new System.Drawing.Size(60, 16);
            this.checkBoxCycle.TabIndex = 1;
            this.checkBoxCycle.Text = "循环层";
            this.checkBoxCycle.UseVisualStyleBackColor = true;

            this.checkBoxStep.AutoSize = true;
            this.checkBoxStep.Location = new System.Drawing.Point(10, 51);
            this.checkBoxStep.Name = "checkBoxStep";
            this.checkBoxStep.Size = new System.Drawing.Size(60, 16);
            this.checkBoxStep.TabIndex = 2;
            this.checkBoxStep.Text = "工步层";
            this.checkBoxStep.UseVisualStyleBackColor = true;

            this.checkBoxRecord.AutoSize = true;
            this.checkBoxRecord.Location = new System.Drawing.Point(10, 73);
            this.checkBoxRecord.Name = "checkBoxRecord";
            this.checkBoxRecord.Size = new System.Drawing.Size(60, 16);
            this.checkBoxRecord.TabIndex = 3;
            this.checkBoxRecord.Text = "记录层";
            this.checkBoxRecord.UseVisualStyleBackColor = true;

            this.checkBoxAux.AutoSize = true;
            this.checkBoxAux.Location = new System.Drawing.Point(10, 95);
            this.checkBoxAux.Name = "checkBoxAux";
            this.checkBoxAux.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAux.TabIndex = 5;
            this.checkBoxAux.Text = "辅助通道";
            this.checkBoxAux.UseVisualStyleBackColor = true;

            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageChlInfo);
            this.tabControl.Controls.Add(this.tabPageCycle);
            this.tabControl.Controls.Add(this.tabPageStep);
            this.tabControl.Controls.Add(this.tabPageRecord);
            this.tabControl.Controls.Add(this.tabPageAux);
            this.tabControl.Controls.Add(this.tabPageDCIR);
            this.tabControl.Controls.Add(this.tabPageCustomJudgmentResults);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(579, 401);
            this.tabControl.TabIndex = 10;

            this.tabPageChlInfo.Controls.Add(this.dataGridViewStepInfo);
            this.tabPageChlInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageChlInfo.Name = "tabPageChlInfo";
            this.tabPageChlInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChlInfo.Size = new System.Drawing.Size(571, 375);
            this.tabPageChlInfo.TabIndex = 0;
            this.tabPageChlInfo.Text = "通道信息";
            this.tabPageChlInfo.UseVisualStyleBackColor = true;

            this.dataGridViewStepInfo.AllowUserToAddRows = false;
            this.dataGridViewStepInfo.AllowUserToDeleteRows = false;
            this.dataGridViewStepInfo.AllowUserToResizeRows = false;
            this.dataGridViewStepInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewStepInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChlInfoIndex,
            this.colChlInfoCheck,
            this.colChlInfoValue,
            this.colChlInfoTitleCustom});
            this.dataGridViewStepInfo.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewStepInfo.Name = "dataGridViewStepInfo";
            this.dataGridViewStepInfo.RowHeadersVisible = false;
            this.dataGridViewStepInfo.RowTemplate.Height = 23;
            this.dataGridViewStepInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStepInfo.Size = new System.Drawing.Size(559, 355);
            this.dataGridViewStepInfo.TabIndex = 0;

            this.colChlInfoIndex.HeaderText = "序号";
            this.colChlInfoIndex.Name = "colChlInfoIndex";
            this.colChlInfoIndex.ReadOnly = true;
            this.colChlInfoIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlInfoIndex.Width = 50;

            this.colChlInfoCheck.FillWeight = 70F;
            this.colChlInfoCheck.HeaderText = "选择";
            this.colChlInfoCheck.MinimumWidth = 70;
            this.colChlInfoCheck.Name = "colChlInfoCheck";
            this.colChlInfoCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChlInfoCheck.Width = 70;

            this.colChlInfoValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChlInfoValue.HeaderText = "参数";
            this.colChlInfoValue.Name = "colChlInfoValue";
            this.colChlInfoValue.ReadOnly = true;
            this.colChlInfoValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colChlInfoTitleCustom.HeaderText = "自定义表头";
            this.colChlInfoTitleCustom.Name = "colChlInfoTitleCustom";
            this.colChlInfoTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.tabPageCycle.Controls.Add(this.panelCycleParam);
            this.tabPageCycle.Controls.Add(this.groupBoxCycleRange);
            this.tabPageCycle.Location = new System.Drawing.Point(4, 22);
            this.tabPageCycle.Name = "tabPageCycle";
            this.tabPageCycle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCycle.Size = new System.Drawing.Size(571, 375);
            this.tabPageCycle.TabIndex = 1;
            this.tabPageCycle.Text = "循环层";
            this.tabPageCycle.UseVisualStyleBackColor = true;

            this.panelCycleParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCycleParam.Controls.Add(this.dataGridViewCycle);
            this.panelCycleParam.Location = new System.Drawing.Point(212, 3);
            this.panelCycleParam.Name = "panelCycleParam";
            this.panelCycleParam.Size = new System.Drawing.Size(352, 358);
            this.panelCycleParam.TabIndex = 1;

            this.dataGridViewCycle.AllowUserToAddRows = false;
            this.dataGridViewCycle.AllowUserToDeleteRows = false;
            this.dataGridViewCycle.AllowUserToResizeRows = false;
            this.dataGridViewCycle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCycle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCycle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCycleIndex,
            this.colCycleTitleCheck,
            this.colCycleTitleParam,
            this.colCycleTitleCustom});
            this.dataGridViewCycle.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCycle.Name = "dataGridViewCycle";
            this.dataGridViewCycle.RowHeadersVisible = false;
            this.dataGridViewCycle.RowTemplate.Height = 23;
            this.dataGridViewCycle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCycle.Size = new System.Drawing.Size(352, 358);
            this.dataGridViewCycle.TabIndex = 1;

            this.colCycleIndex.HeaderText = "序号";
            this.colCycleIndex.Name = "colCycleIndex";
            this.colCycleIndex.ReadOnly = true;
            this.colCycleIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCycleIndex.Width = 50;

            this.colCycleTitleCheck.FillWeight = 70F;
            this.colCycleTitleCheck.HeaderText = "选择";
            this.colCycleTitleCheck.MinimumWidth = 70;
            this.colCycleTitleCheck.Name = "colCycleTitleCheck";
            this.colCycleTitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCycleTitleCheck.Width = 70;

            this.colCycleTitleParam.HeaderText = "参数";
            this.colCycleTitleParam.Name = "colCycleTitleParam";
            this.colCycleTitleParam.ReadOnly = true;
            this.colCycleTitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCycleTitleParam.Width = 120;

            this.colCycleTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCycleTitleCustom.HeaderText = "自定义表头";
            this.colCycleTitleCustom.Name = "colCycleTitleCustom";
            this.colCycleTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.groupBoxCycleRange.Controls.Add(this.txtCycleRangeTo);
            this.groupBoxCycleRange.Controls.Add(this.lblCycleRangeTo);
            this.groupBoxCycleRange.Controls.Add(this.txtCycleRangeFrom);
            this.groupBoxCycleRange.Controls.Add(this.rbCycleRangeFrom);
            this.groupBoxCycleRange.Controls.Add(this.rbCycleRangeAll);
            this.groupBoxCycleRange.Enabled = false;
            this.groupBoxCycleRange.Location = new System.Drawing.Point(11, 103);
            this.groupBoxCycleRange.Name = "groupBoxCycleRange";
            this.groupBoxCycleRange.Size = new System.Drawing.Size(190, 137);
            this.groupBoxCycleRange.TabIndex = 0;
            this.groupBoxCycleRange.TabStop = false;
            this.groupBoxCycleRange.Text = "循环范围";

            this.txtCycleRangeTo.Location = new System.Drawing.Point(132, 61);
            this.txtCycleRangeTo.MaxLength = 10;
            this.txtCycleRangeTo.Name = "txtCycleRangeTo";
            this.txtCycleRangeTo.Size = new System.Drawing.Size(44, 21);
            this.txtCycleRangeTo.TabIndex = 16;
            this.txtCycleRangeTo.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;

            this.lblCycleRangeTo.AutoSize = true;
            this.lblCycleRangeTo.Location = new System.Drawing.Point(109, 67);
            this.lblCycleRangeTo.Name = "lblCycleRangeTo";
            this.lblCycleRangeTo.Size = new System.Drawing.Size(17, 12);
            this.lblCycleRangeTo.TabIndex = 15;
            this.lblCycleRangeTo.Text = "到";

            this.txtCycleRangeFrom.Location = new System.Drawing.Point(59, 61);
            this.txtCycleRangeFrom.MaxLength = 10;
            this.txtCycleRangeFrom.Name = "txtCycleRangeFrom";
            this.txtCycleRangeFrom.Size = new System.Drawing.Size(44, 21);
            this.txtCycleRangeFrom.TabIndex = 14;
            this.txtCycleRangeFrom.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;

            this.rbCycleRangeFrom.AutoSize = true;
            this.rbCycleRangeFrom.Location = new System.Drawing.Point(9, 63);
            this.rbCycleRangeFrom.Name = "rbCycleRangeFrom";
            this.rbCycleRangeFrom.Size = new System.Drawing.Size(35, 16);
            this.rbCycleRangeFrom.TabIndex = 2;
            this.rbCycleRangeFrom.TabStop = true;
            this.rbCycleRangeFrom.Text = "从";
            this.rbCycleRangeFrom.UseVisualStyleBackColor = true;

            this.rbCycleRangeAll.AutoSize = true;
            this.rbCycleRangeAll.Location = new System.Drawing.Point(9, 31);
            this.rbCycleRangeAll.Name = "rbCycleRangeAll";
            this.rbCycleRangeAll.Size = new System.Drawing.Size(71, 16);
            this.rbCycleRangeAll.TabIndex = 1;
            this.rbCycleRangeAll.TabStop = true;
            this.rbCycleRangeAll.Text = "所有循环";
            this.rbCycleRangeAll.UseVisualStyleBackColor = true;

            this.tabPageStep.Controls.Add(this.groupBoxCycTpye);
            this.tabPageStep.Controls.Add(this.groupBoxStepType);
            this.tabPageStep.Controls.Add(this.groupBoxStepRange);
            this.tabPageStep.Controls.Add(this.panelStepParam);
            this.tabPageStep.Location = new System.Drawing.Point(4, 22);
            this.tabPageStep.Name = "tabPageStep";
            this.tabPageStep.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep.Size = new System.Drawing.Size(571, 375);
            this.tabPageStep.TabIndex = 2;
            this.tabPageStep.Text = "工步层";
            this.tabPageStep.UseVisualStyleBackColor = true;

            this.groupBoxCycTpye.Controls.Add(this.rbNormal);
            this.groupBoxCycTpye.Controls.Add(this.rbDC_CC);
            this.groupBoxCycTpye.Controls.Add(this.rbCC_DC);
            this.groupBoxCycTpye.Location = new System.Drawing.Point(11, 249);
            this.groupBoxCycTpye.Name = "groupBoxCycTpye";
            this.groupBoxCycTpye.Size = new System.Drawing.Size(190, 112);
            this.groupBoxCycTpye.TabIndex = 17;
            this.groupBoxCycTpye.TabStop = false;
            this.groupBoxCycTpye.Text = "循环统计方式";

            this.rbNormal.AutoSize = true;
            this.rbNormal.Location = new System.Drawing.Point(8, 85);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(95, 16);
            this.rbNormal.TabIndex = 3;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "工步默认方式";
            this.rbNormal.UseVisualStyleBackColor = true;

            this.rbDC_CC.AutoSize = true;
            this.rbDC_CC.Location = new System.Drawing.Point(9, 58);
            this.rbDC_CC.Name = "rbDC_CC";
            this.rbDC_CC.Size = new System.Drawing.Size(95, 16);
            this.rbDC_CC.TabIndex = 2;
            this.rbDC_CC.TabStop = true;
            this.rbDC_CC.Text = "先放电后充电";
            this.rbDC_CC.UseVisualStyleBackColor = true;

            this.rbCC_DC.AutoSize = true;
            this.rbCC_DC.Location = new System.Drawing.Point(9, 31);
            this.rbCC_DC.Name = "rbCC_DC";
            this.rbCC_DC.Size = new System.Drawing.Size(95, 16);
            this.rbCC_DC.TabIndex = 1;
            this.rbCC_DC.TabStop = true;
            this.rbCC_DC.Text = "先充电后放电";
            this.rbCC_DC.UseVisualStyleBackColor = true;

            this.groupBoxStepType.Controls.Add(this.cbDChgStep);
            this.groupBoxStepType.Controls.Add(this.cbChgStep);
            this.groupBoxStepType.Controls.Add(this.rbSomeStepType);
            this.groupBoxStepType.Controls.Add(this.rbAllStepType);
            this.groupBoxStepType.Enabled = false;
            this.groupBoxStepType.Location = new System.Drawing.Point(11, 116);
            this.groupBoxStepType.Name = "groupBoxStepType";
            this.groupBoxStepType.Size = new System.Drawing.Size(190, 125);
            this.groupBoxStepType.TabIndex = 4;
            this.groupBoxStepType.TabStop = false;
            this.groupBoxStepType.Text = "工步类型";

            this.cbDChgStep.AutoSize = true;
            this.cbDChgStep.Location = new System.Drawing.Point(107, 91);
            this.cbDChgStep.Name = "cbDChgStep";
            this.cbDChgStep.Size = new System.Drawing.Size(48, 16);
            this.cbDChgStep.TabIndex = 6;
            this.cbDChgStep.Text = "放电";
            this.cbDChgStep.UseVisualStyleBackColor = true;

            this.cbChgStep.AutoSize = true;
            this.cbChgStep.Location = new System.Drawing.Point(33, 91);
            this.cbChgStep.Name = "cbChgStep";
            this.cbChgStep.Size = new System.Drawing.Size(48, 16);
            this.cbChgStep.TabIndex = 5;
            this.cbChgStep.Text = "充电";
            this.cbChgStep.UseVisualStyleBackColor = true;

            this.rbSomeStepType.AutoSize = true;
            this.rbSomeStepType.Location = new System.Drawing.Point(9, 59);
            this.rbSomeStepType.Name = "rbSomeStepType";
            this.rbSomeStepType.Size = new System.Drawing.Size(95, 16);
            this.rbSomeStepType.TabIndex = 2;
            this.rbSomeStepType.TabStop = true;
            this.rbSomeStepType.Text = "部分工步类型";
            this.rbSomeStepType.UseVisualStyleBackColor = true;

            this.rbAllStepType.AutoSize = true;
            this.rbAllStepType.Location = new System.Drawing.Point(9, 31);
            this.rbAllStepType.Name = "rbAllStepType";
            this.rbAllStepType.Size = new System.Drawing.Size(95, 16);
            this.rbAllStepType.TabIndex = 1;
            this.rbAllStepType.TabStop = true;
            this.rbAllStepType.Text = "所有工步类型";
            this.rbAllStepType.UseVisualStyleBackColor = true;

            this.groupBoxStepRange.Controls.Add(this.txtStepTo);
            this.groupBoxStepRange.Controls.Add(this.lblStepTo);
            this.groupBoxStepRange.Controls.Add(this.txtStepFrom);
            this.groupBoxStepRange.Controls.Add(this.rbStepFrom);
            this.groupBoxStepRange.Controls.Add(this.rbAllStep);
            this.groupBoxStepRange.Enabled = false;
            this.groupBoxStepRange.Location = new System.Drawing.Point(11, 14);
            this.groupBoxStepRange.Name = "groupBoxStepRange";
            this.groupBoxStepRange.Size = new System.Drawing.Size(190, 95);
            this.groupBoxStepRange.TabIndex = 3;
            this.groupBoxStepRange.TabStop = false;
            this.groupBoxStepRange.Text = "工步范围";

            this.txtStepTo.Location = new System.Drawing.Point(132, 61);
            this.txtStepTo.MaxLength = 10;
            this.txtStepTo.Name = "txtStepTo";
            this.txtStepTo.Size = new System.Drawing.Size(44, 21);
            this.txtStepTo.TabIndex = 16;
            this.txtStepTo.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;

            this.lblStepTo.AutoSize = true;
            this.lblStepTo.Location = new System.Drawing.Point(109, 67);
            this.lblStepTo.Name = "lblStepTo";
            this.lblStepTo.Size = new System.Drawing.Size(17, 12);
            this.lblStepTo.TabIndex = 15;
            this.lblStepTo.Text = "到";

            this.txtStepFrom.Location = new System.Drawing.Point(59, 61);
            this.txtStepFrom.MaxLength = 10;
            this.txtStepFrom.Name = "txtStepFrom";
            this.txtStepFrom.Size = new System.Drawing.Size(44, 21);
            this.txtStepFrom.TabIndex = 14;
            this.txtStepFrom.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;

            this.rbStepFrom.AutoSize = true;
            this.rbStepFrom.Location = new System.Drawing.Point(9, 63);
            this.rbStepFrom.Name = "rbStepFrom";
            this.rbStepFrom.Size = new System.Drawing.Size(35, 16);
            this.rbStepFrom.TabIndex = 2;
            this.rbStepFrom.TabStop = true;
            this.rbStepFrom.Text = "从";
            this.rbStepFrom.UseVisualStyleBackColor = true;

            this.rbAllStep.AutoSize = true;
            this.rbAllStep.Location = new System.Drawing.Point(9, 31);
            this.rbAllStep.Name = "rbAllStep";
            this.rbAllStep.Size = new System.Drawing.Size(71, 16);
            this.rbAllStep.TabIndex = 1;
            this.rbAllStep.TabStop = true;
            this.rbAllStep.Text = "所有工步";
            this.rbAllStep.UseVisualStyleBackColor = true;

            this.panelStepParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStepParam.Controls.Add(this.dataGridViewStep);
            this.panelStepParam.Location = new System.Drawing.Point(212, 3);
            this.panelStepParam.Name = "panelStepParam";
            this.panelStepParam.Size = new System.Drawing.Size(352, 358);
            this.panelStepParam.TabIndex = 2;

            this.dataGridViewStep.AllowUserToAddRows = false;
            this.dataGridViewStep.AllowUserToDeleteRows = false;
            this.dataGridViewStep.AllowUserToResizeRows = false;
            this.dataGridViewStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewStep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepIndex,
            this.colStepTitleCheck,
            this.colStepTitleParam,
            this.colStepTitleCustom});
            this.dataGridViewStep.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewStep.Name = "dataGridViewStep";
            this.dataGridViewStep.RowHeadersVisible = false;
            this.dataGridViewStep.RowTemplate.Height = 23;
            this.dataGridViewStep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStep.Size = new System.Drawing.Size(352, 358);
            this.dataGridViewStep.TabIndex = 2;

            this.colStepIndex.HeaderText = "序号";
            this.colStepIndex.Name = "colStepIndex";
            this.colStepIndex.ReadOnly = true;
            this.colStepIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepIndex.Width = 50;

            this.colStepTitleCheck.FillWeight = 70F;
            this.colStepTitleCheck.HeaderText = "选择";
            this.colStepTitleCheck.MinimumWidth = 70;
            this.colStepTitleCheck.Name = "colStepTitleCheck";
            this.colStepTitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStepTitleCheck.Width = 70;

            this.colStepTitleParam.HeaderText = "参数";
            this.colStepTitleParam.Name = "colStepTitleParam";
            this.colStepTitleParam.ReadOnly = true;
            this.colStepTitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepTitleParam.Width = 120;

            this.colStepTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepTitleCustom.HeaderText = "自定义表头";
            this.colStepTitleCustom.Name = "colStepTitleCustom";
            this.colStepTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.tabPageRecord.Controls.Add(this.grbOter);
            this.tabPageRecord.Controls.Add(this.groupBoxStepTypeDetail);
            this.tabPageRecord.Controls.Add(this.groupBoxStepRangeDetail);
            this.tabPageRecord.Controls.Add(this.groupBoxCycleRangeDetail);
            this.tabPageRecord.Controls.Add(this.panelDetailParam);
            this.tabPageRecord.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecord.Name = "tabPageRecord";
            this.tabPageRecord.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecord.Size = new System.Drawing.Size(571, 375);
            this.tabPageRecord.TabIndex = 3;
            this.tabPageRecord.Text = "记录层";
            this.tabPageRecord.UseVisualStyleBackColor = true;

            this.grbOter.Controls.Add(this.checkBoxMainAuxMerge);
            this.grbOter.Location = new System.Drawing.Point(11, 285);
            this.grbOter.Name = "grbOter";
            this.grbOter.Size = new System.Drawing.Size(190, 72);
            this.grbOter.TabIndex = 21;
            this.grbOter.TabStop = false;
            this.grbOter.Text = "其他";

            this.checkBoxMainAuxMerge.AutoSize = true;
            this.checkBoxMainAuxMerge.Location = new System.Drawing.Point(10, 20);
            this.checkBoxMainAuxMerge.Name = "checkBoxMainAuxMerge";
            this.checkBoxMainAuxMerge.Size = new System.Drawing.Size(96, 16);
            this.checkBoxMainAuxMerge.TabIndex = 18;
            this.checkBoxMainAuxMerge.Text = "主辅数据合并";
            this.checkBoxMainAuxMerge.UseVisualStyleBackColor = true;

            this.groupBoxStepTypeDetail.Controls.Add(this.cbDChgStepDetail);
            this.groupBoxStepTypeDetail.Controls.Add(this.cbChgStepDetail);
            this.groupBoxStepTypeDetail.Controls.Add(this.rbSomeStepTypeDetail);
            this.groupBoxStepTypeDetail.Controls.Add(this.rbAllStepTypeDetail);
            this.groupBoxStepTypeDetail.Enabled = false;
            this.groupBoxStepTypeDetail.Location = new System.Drawing.Point(11, 182);
            this.groupBoxStepTypeDetail.Name = "groupBoxStepTypeDetail";
            this.groupBoxStepTypeDetail.Size = new System.Drawing.Size(190, 97);
            this.groupBoxStepTypeDetail.TabIndex = 6;
            this.groupBoxStepTypeDetail.TabStop = false;
            this.groupBoxStepTypeDetail.Text = "工步类型";

            this.cbDChgStepDetail.AutoSize = true;
            this.cbDChgStepDetail.Location = new System.Drawing.Point(107, 71);
            this.cbDChgStepDetail.Name = "cbDChgStepDetail";
            this.cbDChgStepDetail.Size = new System.Drawing.Size(48, 16);
            this.cbDChgStepDetail.TabIndex = 6;
            this.cbDChgStepDetail.Text = "放电";
            this.cbDChgStepDetail.UseVisualStyleBackColor = true;

            this.cbChgStepDetail.AutoSize = true;
            this.cbChgStepDetail.Location = new System.Drawing.Point(33, 71);
            this.cbChgStepDetail.Name = "cbChgStepDetail";
            this.cbChgStepDetail.Size = new System.Drawing.Size(48, 16);
            this.cbChgStepDetail.TabIndex = 5;
            this.cbChgStepDetail.Text = "充电";
            this.cbChgStepDetail.UseVisualStyleBackColor = true;

            this.rbSomeStepTypeDetail.AutoSize = true;
            this.rbSomeStepTypeDetail.Location = new System.Drawing.Point(9, 43);
            this.rbSomeStepTypeDetail.Name = "rbSomeStepTypeDetail";
            this.rbSomeStepTypeDetail.Size = new System.Drawing.Size(95, 16);
            this.rbSomeStepTypeDetail.TabIndex = 2;
            this.rbSomeStepTypeDetail.TabStop = true;
            this.rbSomeStepTypeDetail.Text = "部分工步类型";
            this.rbSomeStepTypeDetail.UseVisualStyleBackColor = true;

            this.rbAllStepTypeDetail.AutoSize = true;
            this.rbAllStepTypeDetail.Location = new System.Drawing.Point(9, 20);
            this.rbAllStepTypeDetail.Name = "rbAllStepTypeDetail";
            this.rbAllStepTypeDetail.Size = new System.Drawing.Size(95, 16);
            this.rbAllStepTypeDetail.TabIndex = 1;
            this.rbAllStepTypeDetail.TabStop = true;
            this.rbAllStepTypeDetail.Text = "所有工步类型";
            this.rbAllStepTypeDetail.UseVisualStyleBackColor = true;

            this.groupBoxStepRangeDetail.Controls.Add(this.txtStepToDetail);
            this.groupBoxStepRangeDetail.Controls.Add(this.lblStepToDetail);
            this.groupBoxStepRangeDetail.Controls.Add(this.txtStepFromDetail);
            this.groupBoxStepRangeDetail.Controls.Add(this.rbStepFromDetail);
            this.groupBoxStepRangeDetail.Controls.Add(this.rbAllStepDetail);
            this.groupBoxStepRangeDetail.Enabled = false;
            this.groupBoxStepRangeDetail.Location = new System.Drawing.Point(11, 101);
            this.groupBoxStepRangeDetail.Name = "groupBoxStepRangeDetail";
            this.groupBoxStepRangeDetail.Size = new System.Drawing.Size(190, 75);
            this.groupBoxStepRangeDetail.TabIndex = 5;
            this.groupBoxStepRangeDetail.TabStop = false;
            this.groupBoxStepRangeDetail.Text = "工步范围";

            this.txtStepToDetail.Location = new System.Drawing.Point(132, 46);
            this.txtStepToDetail.MaxLength = 10;
            this.txtStepToDetail.Name = "txtStepToDetail";
            this.txtStepToDetail.Size = new System.Drawing.Size(44, 21);
            this.txtStepToDetail.TabIndex = 16;
            this.txtStepToDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;

            this.lblStepToDetail.AutoSize = true;
            this.lblStepToDetail.Location = new System.Drawing.Point(109, 52);
            this.lblStepToDetail.Name = "lblStepToDetail";
            this.lblStepToDetail.Size = new System.Drawing.Size(17, 12);
            this.lblStepToDetail.TabIndex = 15;
            this.lblStepToDetail.Text = "到";

            this.txtStepFromDetail.Location = new System.Drawing.Point(59, 46);
            this.txtStepFromDetail.MaxLength = 10;
            this.txtStepFromDetail.Name = "txtStepFromDetail";
            this.txtStepFromDetail.Size = new System.Drawing.Size(44, 21);
            this.txtStepFromDetail.TabIndex = 14;
            this.txtStepFromDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;

            this.rbStepFromDetail.AutoSize = true;
            this.rbStepFromDetail.Location = new System.Drawing.Point(9, 48);
            this.rbStepFromDetail.Name = "rbStepFromDetail";
            this.rbStepFromDetail.Size = new System.Drawing.Size(35, 16);
            this.rbStepFromDetail.TabIndex = 2;
            this.rbStepFromDetail.TabStop = true;
            this.rbStepFromDetail.Text = "从";
            this.rbStepFromDetail.UseVisualStyleBackColor = true;

            this.rbAllStepDetail.AutoSize = true;
            this.rbAllStepDetail.Location = new System.Drawing.Point(9, 22);
            this.rbAllStepDetail.Name = "rbAllStepDetail";
            this.rbAllStepDetail.Size = new System.Drawing.Size(71, 16);
            this.rbAllStepDetail.TabIndex = 1;
            this.rbAllStepDetail.TabStop = true;
            this.rbAllStepDetail.Text = "所有工步";
            this.rbAllStepDetail.UseVisualStyleBackColor = true;

            this.groupBoxCycleRangeDetail.Controls.Add(this.txtCycleToDetail);
            this.groupBoxCycleRangeDetail.Controls.Add(this.lblCycleToDetail);
            this.groupBoxCycleRangeDetail.Controls.Add(this.txtCycleFromDetail);
            this.groupBoxCycleRangeDetail.Controls.Add(this.rbCycleFromDetail);
            this.groupBoxCycleRangeDetail.Controls.Add(this.rbAllCycleDetail);
            this.groupBoxCycleRangeDetail.Enabled = false;
            this.groupBoxCycleRangeDetail.Location = new System.Drawing.Point(11, 18);
            this.groupBoxCycleRangeDetail.Name = "groupBoxCycleRangeDetail";
            this.groupBoxCycleRangeDetail.Size = new System.Drawing.Size(190, 77);
            this.groupBoxCycleRangeDetail.TabIndex = 3;
            this.groupBoxCycleRangeDetail.TabStop = false;
            this.groupBoxCycleRangeDetail.Text = "循环范围";

            this.txtCycleToDetail.Location = new System.Drawing.Point(132, 47);
            this.txtCycleToDetail.MaxLength = 10;
            this.txtCycleToDetail.Name = "txtCycleToDetail";
            this.txtCycleToDetail.Size = new System.Drawing.Size(44, 21);
            this.txtCycleToDetail.TabIndex = 16;
            this.txtCycleToDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;

            this.lblCycleToDetail.AutoSize = true;
            this.lblCycleToDetail.Location = new System.Drawing.Point(109, 53);
            this.lblCycleToDetail.Name = "lblCycleToDetail";
            this.lblCycleToDetail.Size = new System.Drawing.Size(17, 12);
            this.lblCycleToDetail.TabIndex = 15;
            this.lblCycleToDetail.Text = "到";

            this.txtCycleFromDetail.Location = new System.Drawing.Point(59, 47);
            this.txtCycleFromDetail.MaxLength = 10;
            this.txtCycleFromDetail.Name = "txtCycleFromDetail";
            this.txtCycleFromDetail.Size = new System.Drawing.Size(44, 21);
            this.txtCycleFromDetail.TabIndex = 14;
            this.txtCycleFromDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;

            this.rbCycleFromDetail.AutoSize = true;
            this.rbCycleFromDetail.Location = new System.Drawing.Point(9, 49);
            this.rbCycleFromDetail.Name = "rbCycleFromDetail";
            this.rbCycleFromDetail.Size = new System.Drawing.Size(35, 16);
            this.rbCycleFromDetail.TabIndex = 2;
            this.rbCycleFromDetail.TabStop = true;
            this.rbCycleFromDetail.Text = "从";
            this.rbCycleFromDetail.UseVisualStyleBackColor = true;

            this.rbAllCycleDetail.AutoSize = true;
            this.rbAllCycleDetail.Location = new System.Drawing.Point(9, 24);
            this.rbAllCycleDetail.Name = "rbAllCycleDetail";
            this.rbAllCycleDetail.Size = new System.Drawing.Size(71, 16);
            this.rbAllCycleDetail.TabIndex = 1;
            this.rbAllCycleDetail.TabStop = true;
            this.rbAllCycleDetail.Text = "所有循环";
            this.rbAllCycleDetail.UseVisualStyleBackColor = true;

            this.panelDetailParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDetailParam.Controls.Add(this.dataGridViewRecord);
            this.panelDetailParam.Location = new System.Drawing.Point(212, 3);
            this.panelDetailParam.Name = "panelDetailParam";
            this.panelDetailParam.Size = new System.Drawing.Size(352, 358);
            this.panelDetailParam.TabIndex = 2;

            this.dataGridViewRecord.AllowUserToAddRows = false;
            this.dataGridViewRecord.AllowUserToDeleteRows = false;
            this.dataGridViewRecord.AllowUserToResizeRows = false;
            this.dataGridViewRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRecordIndex,
            this.colRecordTitleCheck,
            this.colRecordTitleParam,
            this.colRecordTitleCustom});
            this.dataGridViewRecord.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRecord.Name = "dataGridViewRecord";
            this.dataGridViewRecord.RowHeadersVisible = false;
            this.dataGridViewRecord.RowTemplate.Height = 23;
            this.dataGridViewRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRecord.Size = new System.Drawing.Size(352, 358);
            this.dataGridViewRecord.TabIndex = 3;

            this.colRecordIndex.HeaderText = "序号";
            this.colRecordIndex.Name = "colRecordIndex";
            this.colRecordIndex.ReadOnly = true;
            this.colRecordIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRecordIndex.Width = 50;

            this.colRecordTitleCheck.FillWeight = 70F;
            this.colRecordTitleCheck.HeaderText = "选择";
            this.colRecordTitleCheck.MinimumWidth = 70;
            this.colRecordTitleCheck.Name = "colRecordTitleCheck";
            this.colRecordTitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRecordTitleCheck.Width = 70;

            this.colRecordTitleParam.HeaderText = "参数";
            this.colRecordTitleParam.Name = "colRecordTitleParam";
            this.colRecordTitleParam.ReadOnly = true;
            this.colRecordTitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRecordTitleParam.Width = 120;

            this.colRecordTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRecordTitleCustom.HeaderText = "自定义表头";
            this.colRecordTitleCustom.Name = "colRecordTitleCustom";
            this.colRecordTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.tabPageAux.Controls.Add(this.dataGridViewAux);
            this.tabPageAux.Location = new System.Drawing.Point(4, 22);
            this.tabPageAux.Name = "tabPageAux";
            this.tabPageAux.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAux.Size = new System.Drawing.Size(571, 375);
            this.tabPageAux.TabIndex = 5;
            this.tabPageAux.Text = "辅助通道";
            this.tabPageAux.UseVisualStyleBackColor = true;

            this.dataGridViewAux.AllowUserToAddRows = false;
            this.dataGridViewAux.AllowUserToDeleteRows = false;
            this.dataGridViewAux.AllowUserToResizeRows = false;
            this.dataGridViewAux.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewAux.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAux.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAuxIndex,
            this.colSelectAux,
            this.colAuxParam,
            this.colAuxTitleCustom});
            this.dataGridViewAux.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewAux.Name = "dataGridViewAux";
            this.dataGridViewAux.RowHeadersVisible = false;
            this.dataGridViewAux.RowTemplate.Height = 23;
            this.dataGridViewAux.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAux.Size = new System.Drawing.Size(559, 363);
            this.dataGridViewAux.TabIndex = 1;

            this.colAuxIndex.HeaderText = "序号";
            this.colAuxIndex.Name = "colAuxIndex";
            this.colAuxIndex.ReadOnly = true;
            this.colAuxIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAuxIndex.Width = 50;

            this.colSelectAux.FillWeight = 70F;
            this.colSelectAux.HeaderText = "选择";
            this.colSelectAux.MinimumWidth = 70;
            this.colSelectAux.Name = "colSelectAux";
            this.colSelectAux.Resizable = System.Windows.Forms.DataGridViewTriState.True;

            this.colAuxParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuxParam.HeaderText = "参数";
            this.colAuxParam.Name = "colAuxParam";
            this.colAuxParam.ReadOnly = true;
            this.colAuxParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colAuxTitleCustom.HeaderText = "自定义表头";
            this.colAuxTitleCustom.Name = "colAuxTitleCustom";

            this.tabPageDCIR.Controls.Add(this.ndDCIRExportID);
            this.tabPageDCIR.Controls.Add(this.lblDCIRExportID);
            this.tabPageDCIR.Controls.Add(this.dataGridViewDCIR);
            this.tabPageDCIR.Location = new System.Drawing.Point(4, 22);
            this.tabPageDCIR.Name = "tabPageDCIR";
            this.tabPageDCIR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDCIR.Size = new System.Drawing.Size(571, 375);
            this.tabPageDCIR.TabIndex = 6;
            this.tabPageDCIR.Text = "DCIR";
            this.tabPageDCIR.UseVisualStyleBackColor = true;

            this.ndDCIRExportID.Location = new System.Drawing.Point(83, 168);
            this.ndDCIRExportID.Name = "ndDCIRExportID";
            this.ndDCIRExportID.Size = new System.Drawing.Size(63, 21);
            this.ndDCIRExportID.TabIndex = 6;

            this.lblDCIRExportID.AutoSize = true;
            this.lblDCIRExportID.Location = new System.Drawing.Point(12, 172);
            this.lblDCIRExportID.Name = "lblDCIRExportID";
            this.lblDCIRExportID.Size = new System.Drawing.Size(65, 12);
            this.lblDCIRExportID.TabIndex = 5;
            this.lblDCIRExportID.Text = "DCIR导出ID";

            this.dataGridViewDCIR.AllowUserToAddRows = false;
            this.dataGridViewDCIR.AllowUserToDeleteRows = false;
            this.dataGridViewDCIR.AllowUserToResizeRows = false;
            this.dataGridViewDCIR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDCIR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDCIR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDCIRIndex,
            this.colDCIRtitleCheck,
            this.colDCIRtitleParam,
            this.colDCIRtitleCustom});
            this.dataGridViewDCIR.Location = new System.Drawing.Point(213, 9);
            this.dataGridViewDCIR.Name = "dataGridViewDCIR";
            this.dataGridViewDCIR.RowHeadersVisible = false;
            this.dataGridViewDCIR.RowTemplate.Height = 23;
            this.dataGridViewDCIR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDCIR.Size = new System.Drawing.Size(352, 366);
            this.dataGridViewDCIR.TabIndex = 4;

            this.colDCIRIndex.HeaderText = "序号";
            this.colDCIRIndex.Name = "colDCIRIndex";
            this.colDCIRIndex.ReadOnly = true;
            this.colDCIRIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDCIRIndex.Width = 50;

            this.colDCIRtitleCheck.FillWeight = 70F;
            this.colDCIRtitleCheck.HeaderText = "选择";
            this.colDCIRtitleCheck.MinimumWidth = 70;
            this.colDCIRtitleCheck.Name = "colDCIRtitleCheck";
            this.colDCIRtitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDCIRtitleCheck.Width = 70;

            this.colDCIRtitleParam.HeaderText = "参数";
            this.colDCIRtitleParam.Name = "colDCIRtitleParam";
            this.colDCIRtitleParam.ReadOnly = true;
            this.colDCIRtitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDCIRtitleParam.Width = 120;

            this.colDCIRtitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDCIRtitleCustom.HeaderText = "自定义表头";
            this.colDCIRtitleCustom.Name = "colDCIRtitleCustom";
            this.colDCIRtitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.tabPageCustomJudgmentResults.Controls.Add(this.ndTotalstepsID);
            this.tabPageCustomJudgmentResults.Controls.Add(this.lblTotalstepsID);
            this.tabPageCustomJudgmentResults.Controls.Add(this.ndCapacityID_1);
            this.tabPageCustomJudgmentResults.Controls.Add(this.lblCapacityID_1);
            this.tabPageCustomJudgmentResults.Controls.Add(this.ndVoltageID_1);
            this.tabPageCustomJudgmentResults.Controls.Add(this.lblVoltageID_1);
            this.tabPageCustomJudgmentResults.Controls.Add(this.dataGridViewCustomJudgmentResults);
            this.tabPageCustomJudgmentResults.Location = new System.Drawing.Point(4, 22);
            this.tabPageCustomJudgmentResults.Name = "tabPageCustomJudgmentResults";
            this.tabPageCustomJudgmentResults.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCustomJudgmentResults.Size = new System.Drawing.Size(571, 375);
            this.tabPageCustomJudgmentResults.TabIndex = 7;
            this.tabPageCustomJudgmentResults.Text = "自定义判断结果";
            this.tabPageCustomJudgmentResults.UseVisualStyleBackColor = true;

            this.ndTotalstepsID.Location = new System.Drawing.Point(104, 233);
            this.ndTotalstepsID.Name = "ndTotalstepsID";
            this.ndTotalstepsID.Size = new System.Drawing.Size(63, 21);
            this.ndTotalstepsID.TabIndex = 13;

            this.lblTotalstepsID.AutoSize = true;
            this.lblTotalstepsID.Location = new System.Drawing.Point(9, 235);
            this.lblTotalstepsID.Name = "lblTotalstepsID";
            this.lblTotalstepsID.Size = new System.Drawing.Size(89, 12);
            this.lblTotalstepsID.TabIndex = 12;
            this.lblTotalstepsID.Text = "工步总数导出ID";

            this.ndCapacityID_1.Location = new System.Drawing.Point(104, 199);
            this.ndCapacityID_1.Name = "ndCapacityID_1";
            this.ndCapacityID_1.Size = new System.Drawing.Size(63, 21);
            this.ndCapacityID_1.TabIndex = 11;

            this.lblCapacityID_1.AutoSize = true;
            this.lblCapacityID_1.Location = new System.Drawing.Point(9, 201);
            this.lblCapacityID_1.Name = "lblCapacityID_1";
            this.lblCapacityID_1.Size = new System.Drawing.Size(71, 12);
            this.lblCapacityID_1.TabIndex = 10;
            this.lblCapacityID_1.Text = "容量1导出ID";

            this.ndVoltageID_1.Location = new System.Drawing.Point(104, 165);
            this.ndVoltageID_1.Name = "ndVoltageID_1";
            this.ndVoltageID_1.Size = new System.Drawing.Size(63, 21);
            this.ndVoltageID_1.TabIndex = 9;

            this.lblVoltageID_1.AutoSize = true;
            this.lblVoltageID_1.Location = new System.Drawing.Point(9, 167);
            this.lblVoltageID_1.Name = "lblVoltageID_1";
            this.lblVoltageID_1.Size = new System.Drawing.Size(71, 12);
            this.lblVoltageID_1.TabIndex = 8;
            this.lblVoltageID_1.Text = "电压1导出ID";

            this.dataGridViewCustomJudgmentResults.AllowUserToAddRows = false;
            this.dataGridViewCustomJudgmentResults.AllowUserToDeleteRows = false;
            this.dataGridViewCustomJudgmentResults.AllowUserToResizeRows = false;
            this.dataGridViewCustomJudgmentResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCustomJudgmentResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCustomJudgmentResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResultsIndex,
            this.colSelectResults,
            this.colResultsParam,
            this.colResultsTitleCustom});
            this.dataGridViewCustomJudgmentResults.Location = new System.Drawing.Point(210, 4);
            this.dataGridViewCustomJudgmentResults.Name = "dataGridViewCustomJudgmentResults";
            this.dataGridViewCustomJudgmentResults.RowHeadersVisible = false;
            this.dataGridViewCustomJudgmentResults.RowTemplate.Height = 23;
            this.dataGridViewCustomJudgmentResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCustomJudgmentResults.Size = new System.Drawing.Size(352, 366);
            this.dataGridViewCustomJudgmentResults.TabIndex = 7;

            this.colResultsIndex.HeaderText = "序号";
            this.colResultsIndex.Name = "colResultsIndex";
            this.colResultsIndex.ReadOnly = true;
            this.colResultsIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colResultsIndex.Width = 50;

            this.colSelectResults.FillWeight = 70F;
            this.colSelectResults.HeaderText = "选择";
            this.colSelectResults.MinimumWidth = 70;
            this.colSelectResults.Name = "colSelectResults";
            this.colSelectResults.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSelectResults.Width = 70;

            this.colResultsParam.HeaderText = "参数";
            this.colResultsParam.Name = "colResultsParam";
            this.colResultsParam.ReadOnly = true;
            this.colResultsParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colResultsParam.Width = 120;

            this.colResultsTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResultsTitleCustom.HeaderText = "自定义表头";
            this.colResultsTitleCustom.Name = "colResultsTitleCustom";
            this.colResultsTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(603, 210);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(53, 23);
            this.btnDown.TabIndex = 24;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);

            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(603, 170);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(53, 23);
            this.btnUp.TabIndex = 23;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 651);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxExcelSet);
            this.Controls.Add(this.tabControl);
            this.Name = "CustomReportSetWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义报表设置";
            this.Load += new System.EventHandler(this.CustomReportSetWnd_Load);
            this.groupBoxExcelSet.ResumeLayout(false);
            this.pnlSheet.ResumeLayout(false);
            this.pnlSheet.PerformLayout();
            this.pnlCsv.ResumeLayout(false);
            this.pnlCsv.PerformLayout();
            this.pnlExcel.ResumeLayout(false);
            this.pnlExcel.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageChlInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepInfo)).EndInit();
            this.tabPageCycle.ResumeLayout(false);
            this.panelCycleParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCycle)).EndInit();
            this.groupBoxCycleRange.ResumeLayout(false);
            this.groupBoxCycleRange.PerformLayout();
            this.tabPageStep.ResumeLayout(false);
            this.groupBoxCycTpye.ResumeLayout(false);
            this.groupBoxCycTpye.PerformLayout();
            this.groupBoxStepType.ResumeLayout(false);
            this.groupBoxStepType.PerformLayout();
            this.groupBoxStepRange.ResumeLayout(false);
            this.groupBoxStepRange.PerformLayout();
            this.panelStepParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStep)).EndInit();
            this.tabPageRecord.ResumeLayout(false);
            this.grbOter.ResumeLayout(false);
            this.grbOter.PerformLayout();
            this.groupBoxStepTypeDetail.ResumeLayout(false);
            this.groupBoxStepTypeDetail.PerformLayout();
            this.groupBoxStepRangeDetail.ResumeLayout(false);
            this.groupBoxStepRangeDetail.PerformLayout();
            this.groupBoxCycleRangeDetail.ResumeLayout(false);
            this.groupBoxCycleRangeDetail.PerformLayout();
            this.panelDetailParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecord)).EndInit();
            this.tabPageAux.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAux)).EndInit();
            this.tabPageDCIR.ResumeLayout(false);
            this.tabPageDCIR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndDCIRExportID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDCIR)).EndInit();
            this.tabPageCustomJudgmentResults.ResumeLayout(false);
            this.tabPageCustomJudgmentResults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndTotalstepsID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndCapacityID_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndVoltageID_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomJudgmentResults)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBoxExcelSet;
        private System.Windows.Forms.Label lblSheetNameAux;
        private System.Windows.Forms.Label lblSheetNameRecord;
        private System.Windows.Forms.Label lblSheetNameStep;
        private System.Windows.Forms.Label lblSheetNameCycle;
        private System.Windows.Forms.Label lblSheetNameChlInfo;
        private System.Windows.Forms.TextBox txtSheetNameAux;
        private System.Windows.Forms.TextBox txtSheetNameRecord;
        private System.Windows.Forms.TextBox txtSheetNameStep;
        private System.Windows.Forms.TextBox txtSheetNameCycle;
        private System.Windows.Forms.TextBox txtSheetNameChlInfo;
        private System.Windows.Forms.CheckBox checkBoxAux;
        private System.Windows.Forms.CheckBox checkBoxRecord;
        private System.Windows.Forms.CheckBox checkBoxStep;
        private System.Windows.Forms.CheckBox checkBoxCycle;
        private System.Windows.Forms.CheckBox checkBoxChlInfo;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageChlInfo;
        private CommonCtrl.DataGridViewNF dataGridViewStepInfo;
        private System.Windows.Forms.TabPage tabPageCycle;
        private System.Windows.Forms.Panel panelCycleParam;
        private CommonCtrl.DataGridViewNF dataGridViewCycle;
        private System.Windows.Forms.GroupBox groupBoxCycleRange;
        private CommonCtrl.LimitTextBox txtCycleRangeTo;
        private System.Windows.Forms.Label lblCycleRangeTo;
        private CommonCtrl.LimitTextBox txtCycleRangeFrom;
        private System.Windows.Forms.RadioButton rbCycleRangeFrom;
        private System.Windows.Forms.RadioButton rbCycleRangeAll;
        private System.Windows.Forms.TabPage tabPageStep;
        private System.Windows.Forms.GroupBox groupBoxStepType;
        private System.Windows.Forms.CheckBox cbDChgStep;
        private System.Windows.Forms.CheckBox cbChgStep;
        private System.Windows.Forms.RadioButton rbSomeStepType;
        private System.Windows.Forms.RadioButton rbAllStepType;
        private System.Windows.Forms.GroupBox groupBoxStepRange;
        private CommonCtrl.LimitTextBox txtStepTo;
        private System.Windows.Forms.Label lblStepTo;
        private CommonCtrl.LimitTextBox txtStepFrom;
        private System.Windows.Forms.RadioButton rbStepFrom;
        private System.Windows.Forms.RadioButton rbAllStep;
        private System.Windows.Forms.Panel panelStepParam;
        private CommonCtrl.DataGridViewNF dataGridViewStep;
        private System.Windows.Forms.TabPage tabPageRecord;
        private System.Windows.Forms.GroupBox groupBoxStepTypeDetail;
        private System.Windows.Forms.CheckBox cbDChgStepDetail;
        private System.Windows.Forms.CheckBox cbChgStepDetail;
        private System.Windows.Forms.RadioButton rbSomeStepTypeDetail;
        private System.Windows.Forms.RadioButton rbAllStepTypeDetail;
        private System.Windows.Forms.GroupBox groupBoxStepRangeDetail;
        private CommonCtrl.LimitTextBox txtStepToDetail;
        private System.Windows.Forms.Label lblStepToDetail;
        private CommonCtrl.LimitTextBox txtStepFromDetail;
        private System.Windows.Forms.RadioButton rbStepFromDetail;
        private System.Windows.Forms.RadioButton rbAllStepDetail;
        private System.Windows.Forms.GroupBox groupBoxCycleRangeDetail;
        private CommonCtrl.LimitTextBox txtCycleToDetail;
        private System.Windows.Forms.Label lblCycleToDetail;
        private CommonCtrl.LimitTextBox txtCycleFromDetail;
        private System.Windows.Forms.RadioButton rbCycleFromDetail;
        private System.Windows.Forms.RadioButton rbAllCycleDetail;
        private System.Windows.Forms.Panel panelDetailParam;
        private CommonCtrl.DataGridViewNF dataGridViewRecord;
        private System.Windows.Forms.TabPage tabPageAux;
        private CommonCtrl.DataGridViewNF dataGridViewAux;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Panel pnlSheet;
        private System.Windows.Forms.Panel pnlCsv;
        private System.Windows.Forms.RadioButton radioButtonAux;
        private System.Windows.Forms.RadioButton radioButtonChlInfo;
        private System.Windows.Forms.RadioButton radioButtonRecord;
        private System.Windows.Forms.RadioButton radioButtonCycle;
        private System.Windows.Forms.RadioButton radioButtonStep;
        private System.Windows.Forms.Panel pnlExcel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCycleIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCycleTitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCycleTitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCycleTitleCustom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRecordTitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordTitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordTitleCustom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuxIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelectAux;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuxParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuxTitleCustom;
        private System.Windows.Forms.CheckBox checkBoxMainAuxMerge;
        private System.Windows.Forms.GroupBox grbOter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlInfoIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChlInfoCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlInfoValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlInfoTitleCustom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepTitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepTitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepTitleCustom;
        private System.Windows.Forms.Label lblSheetNameDCIR;
        private System.Windows.Forms.TextBox txtSheetNameDCIR;
        private System.Windows.Forms.RadioButton radioButtonDCIR;
        private System.Windows.Forms.CheckBox checkBoxDCIR;
        private System.Windows.Forms.TabPage tabPageDCIR;
        private System.Windows.Forms.NumericUpDown ndDCIRExportID;
        private System.Windows.Forms.Label lblDCIRExportID;
        private CommonCtrl.DataGridViewNF dataGridViewDCIR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDCIRIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDCIRtitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDCIRtitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDCIRtitleCustom;
        private System.Windows.Forms.Label lblCustomJudgmentResults;
        private System.Windows.Forms.TextBox txtSheetNameResults;
        private System.Windows.Forms.RadioButton rbCustomJudgmentResults;
        private System.Windows.Forms.CheckBox checkBoxCustomJudgmentResults;
        private System.Windows.Forms.TabPage tabPageCustomJudgmentResults;
        private System.Windows.Forms.NumericUpDown ndCapacityID_1;
        private System.Windows.Forms.Label lblCapacityID_1;
        private System.Windows.Forms.NumericUpDown ndVoltageID_1;
        private System.Windows.Forms.Label lblVoltageID_1;
        private CommonCtrl.DataGridViewNF dataGridViewCustomJudgmentResults;
        private System.Windows.Forms.NumericUpDown ndTotalstepsID;
        private System.Windows.Forms.Label lblTotalstepsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultsIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelectResults;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultsParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultsTitleCustom;
        private System.Windows.Forms.GroupBox groupBoxCycTpye;
        private System.Windows.Forms.RadioButton rbDC_CC;
        private System.Windows.Forms.RadioButton rbCC_DC;
        private System.Windows.Forms.RadioButton rbNormal;
    }
}
