namespace BTS.MiniCell352
{
    partial class ExportSigmaWnd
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
            this.groupPanelParameter = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioButtonBarcodeExport = new System.Windows.Forms.RadioButton();
            this.radioButtonChannelExport = new System.Windows.Forms.RadioButton();
            this.radioButtonTestNameExport = new System.Windows.Forms.RadioButton();
            this.groupBoxBarcodeExport = new CommonCtrl.GroupBoxExBorder();
            this.btnBarcodeDir = new System.Windows.Forms.Button();
            this.txtBarcodeDir = new System.Windows.Forms.TextBox();
            this.radioButtonBarcodeFile = new System.Windows.Forms.RadioButton();
            this.radioButtonBarcode = new System.Windows.Forms.RadioButton();
            this.textBoxBarcode = new System.Windows.Forms.TextBox();
            this.groupBoxChannelExport = new CommonCtrl.GroupBoxExBorder();
            this.ProgressExportSigma = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.txtChlID = new CommonCtrl.LimitTextBox();
            this.txtUnitID = new CommonCtrl.LimitTextBox();
            this.txtDevID = new CommonCtrl.LimitTextBox();
            this.lbltxtChlID = new System.Windows.Forms.Label();
            this.lbltxtUnitID = new System.Windows.Forms.Label();
            this.lbltxtDevID = new System.Windows.Forms.Label();
            this.numericUpDownDay = new System.Windows.Forms.NumericUpDown();
            this.lbltxtTo = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lbltxtDay = new System.Windows.Forms.Label();
            this.radioButtonFrom = new System.Windows.Forms.RadioButton();
            this.radioButtonLast = new System.Windows.Forms.RadioButton();
            this.groupBoxTestNameExport = new CommonCtrl.GroupBoxExBorder();
            this.limitTxtStepCnt = new CommonCtrl.LimitTextBox();
            this.rdoSpecialStep = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.txtTestName = new System.Windows.Forms.TextBox();
            this.lblTestName = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupPanelParameter.SuspendLayout();
            this.groupBoxBarcodeExport.SuspendLayout();
            this.groupBoxChannelExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).BeginInit();
            this.groupBoxTestNameExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelParameter
            // 
            this.groupPanelParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelParameter.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelParameter.Controls.Add(this.radioButtonBarcodeExport);
            this.groupPanelParameter.Controls.Add(this.radioButtonChannelExport);
            this.groupPanelParameter.Controls.Add(this.radioButtonTestNameExport);
            this.groupPanelParameter.Controls.Add(this.groupBoxBarcodeExport);
            this.groupPanelParameter.Controls.Add(this.groupBoxChannelExport);
            this.groupPanelParameter.Controls.Add(this.groupBoxTestNameExport);
            this.groupPanelParameter.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelParameter.DrawTitleBox = false;
            this.groupPanelParameter.Location = new System.Drawing.Point(12, 9);
            this.groupPanelParameter.Name = "groupPanelParameter";
            this.groupPanelParameter.Size = new System.Drawing.Size(369, 338);
            this.groupPanelParameter.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.Style.BackColorGradientAngle = 90;
            this.groupPanelParameter.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderBottomWidth = 1;
            this.groupPanelParameter.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelParameter.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderLeftWidth = 1;
            this.groupPanelParameter.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderRightWidth = 1;
            this.groupPanelParameter.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderTopWidth = 1;
            this.groupPanelParameter.Style.CornerDiameter = 4;
            this.groupPanelParameter.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelParameter.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelParameter.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelParameter.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParameter.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParameter.TabIndex = 70;
            // 
            // radioButtonBarcodeExport
            // 
            this.radioButtonBarcodeExport.AutoSize = true;
            this.radioButtonBarcodeExport.Location = new System.Drawing.Point(9, 235);
            this.radioButtonBarcodeExport.Name = "radioButtonBarcodeExport";
            this.radioButtonBarcodeExport.Size = new System.Drawing.Size(83, 16);
            this.radioButtonBarcodeExport.TabIndex = 18;
            this.radioButtonBarcodeExport.Text = "条码名导出";
            this.radioButtonBarcodeExport.UseVisualStyleBackColor = true;
            this.radioButtonBarcodeExport.CheckedChanged += new System.EventHandler(this.radioButtonBarcodeExport_CheckedChanged);
            // 
            // radioButtonChannelExport
            // 
            this.radioButtonChannelExport.AutoSize = true;
            this.radioButtonChannelExport.Location = new System.Drawing.Point(9, 118);
            this.radioButtonChannelExport.Name = "radioButtonChannelExport";
            this.radioButtonChannelExport.Size = new System.Drawing.Size(83, 16);
            this.radioButtonChannelExport.TabIndex = 17;
            this.radioButtonChannelExport.Text = "通道号导出";
            this.radioButtonChannelExport.UseVisualStyleBackColor = true;
            this.radioButtonChannelExport.CheckedChanged += new System.EventHandler(this.radioButtonChennelExport_CheckedChanged);
            // 
            // radioButtonTestNameExport
            // 
            this.radioButtonTestNameExport.AutoSize = true;
            this.radioButtonTestNameExport.Checked = true;
            this.radioButtonTestNameExport.Location = new System.Drawing.Point(9, 9);
            this.radioButtonTestNameExport.Name = "radioButtonTestNameExport";
            this.radioButtonTestNameExport.Size = new System.Drawing.Size(83, 16);
            this.radioButtonTestNameExport.TabIndex = 16;
            this.radioButtonTestNameExport.TabStop = true;
            this.radioButtonTestNameExport.Text = "化成名导出";
            this.radioButtonTestNameExport.UseVisualStyleBackColor = true;
            this.radioButtonTestNameExport.CheckedChanged += new System.EventHandler(this.radioButtonTestNameExport_CheckedChanged);
            // 
            // groupBoxBarcodeExport
            // 
            this.groupBoxBarcodeExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBarcodeExport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxBarcodeExport.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxBarcodeExport.Controls.Add(this.btnBarcodeDir);
            this.groupBoxBarcodeExport.Controls.Add(this.txtBarcodeDir);
            this.groupBoxBarcodeExport.Controls.Add(this.radioButtonBarcodeFile);
            this.groupBoxBarcodeExport.Controls.Add(this.radioButtonBarcode);
            this.groupBoxBarcodeExport.Controls.Add(this.textBoxBarcode);
            this.groupBoxBarcodeExport.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxBarcodeExport.Location = new System.Drawing.Point(27, 235);
            this.groupBoxBarcodeExport.Name = "groupBoxBarcodeExport";
            this.groupBoxBarcodeExport.Size = new System.Drawing.Size(330, 79);
            this.groupBoxBarcodeExport.TabIndex = 15;
            this.groupBoxBarcodeExport.TabStop = false;
            // 
            // btnBarcodeDir
            // 
            this.btnBarcodeDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBarcodeDir.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBarcodeDir.Location = new System.Drawing.Point(292, 45);
            this.btnBarcodeDir.Name = "btnBarcodeDir";
            this.btnBarcodeDir.Size = new System.Drawing.Size(31, 23);
            this.btnBarcodeDir.TabIndex = 73;
            this.btnBarcodeDir.Text = "...";
            this.btnBarcodeDir.Click += new System.EventHandler(this.btnBarcodeDir_Click);
            // 
            // txtBarcodeDir
            // 
            this.txtBarcodeDir.Location = new System.Drawing.Point(97, 47);
            this.txtBarcodeDir.Name = "txtBarcodeDir";
            this.txtBarcodeDir.Size = new System.Drawing.Size(194, 21);
            this.txtBarcodeDir.TabIndex = 20;
            // 
            // radioButtonBarcodeFile
            // 
            this.radioButtonBarcodeFile.AutoSize = true;
            this.radioButtonBarcodeFile.Location = new System.Drawing.Point(8, 49);
            this.radioButtonBarcodeFile.Name = "radioButtonBarcodeFile";
            this.radioButtonBarcodeFile.Size = new System.Drawing.Size(83, 16);
            this.radioButtonBarcodeFile.TabIndex = 19;
            this.radioButtonBarcodeFile.Text = "条码文件：";
            this.radioButtonBarcodeFile.UseVisualStyleBackColor = true;
            this.radioButtonBarcodeFile.CheckedChanged += new System.EventHandler(this.radioButtonBarcodeFile_CheckedChanged);
            // 
            // radioButtonBarcode
            // 
            this.radioButtonBarcode.AutoSize = true;
            this.radioButtonBarcode.Checked = true;
            this.radioButtonBarcode.Location = new System.Drawing.Point(8, 22);
            this.radioButtonBarcode.Name = "radioButtonBarcode";
            this.radioButtonBarcode.Size = new System.Drawing.Size(83, 16);
            this.radioButtonBarcode.TabIndex = 18;
            this.radioButtonBarcode.TabStop = true;
            this.radioButtonBarcode.Text = "电芯条码：";
            this.radioButtonBarcode.UseVisualStyleBackColor = true;
            this.radioButtonBarcode.CheckedChanged += new System.EventHandler(this.radioButtonBarcode_CheckedChanged);
            // 
            // textBoxBarcode
            // 
            this.textBoxBarcode.Location = new System.Drawing.Point(97, 20);
            this.textBoxBarcode.MaxLength = 40;
            this.textBoxBarcode.Name = "textBoxBarcode";
            this.textBoxBarcode.Size = new System.Drawing.Size(227, 21);
            this.textBoxBarcode.TabIndex = 7;
            // 
            // groupBoxChannelExport
            // 
            this.groupBoxChannelExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxChannelExport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxChannelExport.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxChannelExport.Controls.Add(this.ProgressExportSigma);
            this.groupBoxChannelExport.Controls.Add(this.txtChlID);
            this.groupBoxChannelExport.Controls.Add(this.txtUnitID);
            this.groupBoxChannelExport.Controls.Add(this.txtDevID);
            this.groupBoxChannelExport.Controls.Add(this.lbltxtChlID);
            this.groupBoxChannelExport.Controls.Add(this.lbltxtUnitID);
            this.groupBoxChannelExport.Controls.Add(this.lbltxtDevID);
            this.groupBoxChannelExport.Controls.Add(this.numericUpDownDay);
            this.groupBoxChannelExport.Controls.Add(this.lbltxtTo);
            this.groupBoxChannelExport.Controls.Add(this.dateTimePickerTo);
            this.groupBoxChannelExport.Controls.Add(this.dateTimePickerFrom);
            this.groupBoxChannelExport.Controls.Add(this.lbltxtDay);
            this.groupBoxChannelExport.Controls.Add(this.radioButtonFrom);
            this.groupBoxChannelExport.Controls.Add(this.radioButtonLast);
            this.groupBoxChannelExport.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxChannelExport.Location = new System.Drawing.Point(27, 119);
            this.groupBoxChannelExport.Name = "groupBoxChannelExport";
            this.groupBoxChannelExport.Size = new System.Drawing.Size(330, 103);
            this.groupBoxChannelExport.TabIndex = 14;
            this.groupBoxChannelExport.TabStop = false;
            // 
            // ProgressExportSigma
            // 
            this.ProgressExportSigma.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ProgressExportSigma.BackColor = System.Drawing.Color.Transparent;
            this.ProgressExportSigma.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressExportSigma.Location = new System.Drawing.Point(107, 9);
            this.ProgressExportSigma.Name = "ProgressExportSigma";
            this.ProgressExportSigma.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressExportSigma.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressExportSigma.Size = new System.Drawing.Size(83, 83);
            this.ProgressExportSigma.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressExportSigma.TabIndex = 60;
            this.ProgressExportSigma.Visible = false;
            // 
            // txtChlID
            // 
            this.txtChlID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChlID.Location = new System.Drawing.Point(56, 72);
            this.txtChlID.MaxLength = 2;
            this.txtChlID.Name = "txtChlID";
            this.txtChlID.Size = new System.Drawing.Size(46, 21);
            this.txtChlID.TabIndex = 12;
            this.txtChlID.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // txtUnitID
            // 
            this.txtUnitID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUnitID.BackColor = System.Drawing.SystemColors.Window;
            this.txtUnitID.Location = new System.Drawing.Point(56, 46);
            this.txtUnitID.MaxLength = 2;
            this.txtUnitID.Name = "txtUnitID";
            this.txtUnitID.Size = new System.Drawing.Size(46, 21);
            this.txtUnitID.TabIndex = 11;
            this.txtUnitID.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // txtDevID
            // 
            this.txtDevID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDevID.Location = new System.Drawing.Point(56, 21);
            this.txtDevID.MaxLength = 3;
            this.txtDevID.Name = "txtDevID";
            this.txtDevID.Size = new System.Drawing.Size(46, 21);
            this.txtDevID.TabIndex = 10;
            this.txtDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lbltxtChlID
            // 
            this.lbltxtChlID.AutoSize = true;
            this.lbltxtChlID.Location = new System.Drawing.Point(5, 75);
            this.lbltxtChlID.Name = "lbltxtChlID";
            this.lbltxtChlID.Size = new System.Drawing.Size(41, 12);
            this.lbltxtChlID.TabIndex = 9;
            this.lbltxtChlID.Text = "通道号";
            // 
            // lbltxtUnitID
            // 
            this.lbltxtUnitID.AutoSize = true;
            this.lbltxtUnitID.Location = new System.Drawing.Point(5, 49);
            this.lbltxtUnitID.Name = "lbltxtUnitID";
            this.lbltxtUnitID.Size = new System.Drawing.Size(41, 12);
            this.lbltxtUnitID.TabIndex = 8;
            this.lbltxtUnitID.Text = "单元号";
            // 
            // lbltxtDevID
            // 
            this.lbltxtDevID.AutoSize = true;
            this.lbltxtDevID.Location = new System.Drawing.Point(5, 25);
            this.lbltxtDevID.Name = "lbltxtDevID";
            this.lbltxtDevID.Size = new System.Drawing.Size(41, 12);
            this.lbltxtDevID.TabIndex = 7;
            this.lbltxtDevID.Text = "设备号";
            // 
            // numericUpDownDay
            // 
            this.numericUpDownDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDay.Location = new System.Drawing.Point(206, 19);
            this.numericUpDownDay.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDay.Name = "numericUpDownDay";
            this.numericUpDownDay.Size = new System.Drawing.Size(91, 21);
            this.numericUpDownDay.TabIndex = 6;
            this.numericUpDownDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbltxtTo
            // 
            this.lbltxtTo.AutoSize = true;
            this.lbltxtTo.Location = new System.Drawing.Point(173, 74);
            this.lbltxtTo.Name = "lbltxtTo";
            this.lbltxtTo.Size = new System.Drawing.Size(17, 12);
            this.lbltxtTo.TabIndex = 6;
            this.lbltxtTo.Text = "至";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerTo.Location = new System.Drawing.Point(206, 69);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(118, 21);
            this.dateTimePickerTo.TabIndex = 5;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFrom.Location = new System.Drawing.Point(206, 43);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(118, 21);
            this.dateTimePickerFrom.TabIndex = 2;
            this.dateTimePickerFrom.Value = new System.DateTime(2018, 10, 9, 0, 0, 0, 0);
            // 
            // lbltxtDay
            // 
            this.lbltxtDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbltxtDay.AutoSize = true;
            this.lbltxtDay.Location = new System.Drawing.Point(303, 24);
            this.lbltxtDay.Name = "lbltxtDay";
            this.lbltxtDay.Size = new System.Drawing.Size(17, 12);
            this.lbltxtDay.TabIndex = 4;
            this.lbltxtDay.Text = "天";
            // 
            // radioButtonFrom
            // 
            this.radioButtonFrom.AutoSize = true;
            this.radioButtonFrom.Location = new System.Drawing.Point(157, 44);
            this.radioButtonFrom.Name = "radioButtonFrom";
            this.radioButtonFrom.Size = new System.Drawing.Size(35, 16);
            this.radioButtonFrom.TabIndex = 3;
            this.radioButtonFrom.Text = "从";
            this.radioButtonFrom.UseVisualStyleBackColor = true;
            this.radioButtonFrom.CheckedChanged += new System.EventHandler(this.radioButtonFrom_CheckedChanged);
            // 
            // radioButtonLast
            // 
            this.radioButtonLast.AutoSize = true;
            this.radioButtonLast.Checked = true;
            this.radioButtonLast.Location = new System.Drawing.Point(157, 22);
            this.radioButtonLast.Name = "radioButtonLast";
            this.radioButtonLast.Size = new System.Drawing.Size(47, 16);
            this.radioButtonLast.TabIndex = 2;
            this.radioButtonLast.TabStop = true;
            this.radioButtonLast.Text = "最近";
            this.radioButtonLast.UseVisualStyleBackColor = true;
            this.radioButtonLast.CheckedChanged += new System.EventHandler(this.radioButtonLast_CheckedChanged);
            // 
            // groupBoxTestNameExport
            // 
            this.groupBoxTestNameExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTestNameExport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxTestNameExport.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxTestNameExport.Controls.Add(this.limitTxtStepCnt);
            this.groupBoxTestNameExport.Controls.Add(this.rdoSpecialStep);
            this.groupBoxTestNameExport.Controls.Add(this.rdoAll);
            this.groupBoxTestNameExport.Controls.Add(this.txtTestName);
            this.groupBoxTestNameExport.Controls.Add(this.lblTestName);
            this.groupBoxTestNameExport.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxTestNameExport.Location = new System.Drawing.Point(27, 11);
            this.groupBoxTestNameExport.Name = "groupBoxTestNameExport";
            this.groupBoxTestNameExport.Size = new System.Drawing.Size(330, 96);
            this.groupBoxTestNameExport.TabIndex = 13;
            this.groupBoxTestNameExport.TabStop = false;
            // 
            // limitTxtStepCnt
            // 
            this.limitTxtStepCnt.Enabled = false;
            this.limitTxtStepCnt.Location = new System.Drawing.Point(119, 67);
            this.limitTxtStepCnt.MaxLength = 3;
            this.limitTxtStepCnt.Name = "limitTxtStepCnt";
            this.limitTxtStepCnt.Size = new System.Drawing.Size(51, 21);
            this.limitTxtStepCnt.TabIndex = 10;
            this.limitTxtStepCnt.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // rdoSpecialStep
            // 
            this.rdoSpecialStep.AutoSize = true;
            this.rdoSpecialStep.Location = new System.Drawing.Point(15, 69);
            this.rdoSpecialStep.Name = "rdoSpecialStep";
            this.rdoSpecialStep.Size = new System.Drawing.Size(95, 16);
            this.rdoSpecialStep.TabIndex = 9;
            this.rdoSpecialStep.Text = "导出指定步次";
            this.rdoSpecialStep.UseVisualStyleBackColor = true;
            this.rdoSpecialStep.CheckedChanged += new System.EventHandler(this.rdoSpecialStep_CheckedChanged);
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new System.Drawing.Point(15, 46);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(95, 16);
            this.rdoAll.TabIndex = 8;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "导出所有步次";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // txtTestName
            // 
            this.txtTestName.Location = new System.Drawing.Point(84, 18);
            this.txtTestName.MaxLength = 40;
            this.txtTestName.Name = "txtTestName";
            this.txtTestName.Size = new System.Drawing.Size(239, 21);
            this.txtTestName.TabIndex = 7;
            // 
            // lblTestName
            // 
            this.lblTestName.AutoSize = true;
            this.lblTestName.Location = new System.Drawing.Point(13, 22);
            this.lblTestName.Name = "lblTestName";
            this.lblTestName.Size = new System.Drawing.Size(53, 12);
            this.lblTestName.TabIndex = 6;
            this.lblTestName.Text = "化成名：";
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Location = new System.Drawing.Point(264, 353);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 72;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ExportSigmaWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(393, 388);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.groupPanelParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ExportSigmaWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出Sigma和Mean";
            this.Load += new System.EventHandler(this.ExportSigmaWnd_Load);
            this.groupPanelParameter.ResumeLayout(false);
            this.groupPanelParameter.PerformLayout();
            this.groupBoxBarcodeExport.ResumeLayout(false);
            this.groupBoxBarcodeExport.PerformLayout();
            this.groupBoxChannelExport.ResumeLayout(false);
            this.groupBoxChannelExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).EndInit();
            this.groupBoxTestNameExport.ResumeLayout(false);
            this.groupBoxTestNameExport.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelParameter;
        private System.Windows.Forms.TextBox textBoxBarcode;
        private CommonCtrl.LimitTextBox txtChlID;
        private CommonCtrl.LimitTextBox txtUnitID;
        private CommonCtrl.LimitTextBox txtDevID;
        private System.Windows.Forms.Label lbltxtChlID;
        private System.Windows.Forms.Label lbltxtUnitID;
        private System.Windows.Forms.Label lbltxtDevID;
        private System.Windows.Forms.NumericUpDown numericUpDownDay;
        private System.Windows.Forms.Label lbltxtTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lbltxtDay;
        private System.Windows.Forms.RadioButton radioButtonFrom;
        private System.Windows.Forms.RadioButton radioButtonLast;
        private CommonCtrl.LimitTextBox limitTxtStepCnt;
        private System.Windows.Forms.RadioButton rdoSpecialStep;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.TextBox txtTestName;
        private System.Windows.Forms.Label lblTestName;
        private System.Windows.Forms.RadioButton radioButtonBarcodeExport;
        private System.Windows.Forms.RadioButton radioButtonChannelExport;
        private System.Windows.Forms.RadioButton radioButtonTestNameExport;
        private System.Windows.Forms.Button btnExport;
        private CommonCtrl.GroupBoxExBorder groupBoxBarcodeExport;
        private CommonCtrl.GroupBoxExBorder groupBoxChannelExport;
        private CommonCtrl.GroupBoxExBorder groupBoxTestNameExport;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressExportSigma;
        private System.Windows.Forms.RadioButton radioButtonBarcodeFile;
        private System.Windows.Forms.RadioButton radioButtonBarcode;
        private System.Windows.Forms.TextBox txtBarcodeDir;
        private System.Windows.Forms.Button btnBarcodeDir;
    }
}
