namespace Steps
{
    public partial class ExportCustom : CommonCtrl.FormEx
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportCustom));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageUnit = new System.Windows.Forms.TabPage();
            this.panelUnitAppend = new System.Windows.Forms.Panel();
            this.checkBoxWithUnit = new System.Windows.Forms.CheckBox();
            this.rbUnitNextRow = new System.Windows.Forms.RadioButton();
            this.rbUnitAppendTitle = new System.Windows.Forms.RadioButton();
            this.checkBoxUnitFunction = new System.Windows.Forms.CheckBox();
            this.tabPageChlInfo = new System.Windows.Forms.TabPage();
            this.dataGridViewStepInfo = new CommonCtrl.DataGridViewNF();
            this.colChlInfoCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colChlInfoValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageCycle = new System.Windows.Forms.TabPage();
            this.lblCycleDataStartRow = new System.Windows.Forms.Label();
            this.txtCycleDataStartRow = new CommonCtrl.LimitTextBox();
            this.btnDownCycle = new System.Windows.Forms.Button();
            this.btnUpCycle = new System.Windows.Forms.Button();
            this.panelCycleParam = new System.Windows.Forms.Panel();
            this.dataGridViewCycle = new CommonCtrl.DataGridViewNF();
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
            this.lblStepDataStartRow = new System.Windows.Forms.Label();
            this.txtStepDataStartRow = new CommonCtrl.LimitTextBox();
            this.btnDownStep = new System.Windows.Forms.Button();
            this.btnUpStep = new System.Windows.Forms.Button();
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
            this.colStepTitleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStepTitleParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepTitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageRecord = new System.Windows.Forms.TabPage();
            this.lblDetailDataStartRow = new System.Windows.Forms.Label();
            this.txtDetailDataStartRow = new CommonCtrl.LimitTextBox();
            this.btnDownDetail = new System.Windows.Forms.Button();
            this.btnUpDetail = new System.Windows.Forms.Button();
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
            this.colRecordTitleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRecordTitleParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordTitleCustom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageCurve = new System.Windows.Forms.TabPage();
            this.btnAddCurve = new System.Windows.Forms.Button();
            this.panelCurve = new System.Windows.Forms.Panel();
            this.advTreeCurve = new DevComponents.AdvTree.AdvTree();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.contextMenuStripCurve = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDelCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.tabPageAux = new System.Windows.Forms.TabPage();
            this.lblAuxDataStartRow = new System.Windows.Forms.Label();
            this.txtAuxDataStartRow = new CommonCtrl.LimitTextBox();
            this.dataGridViewAux = new CommonCtrl.DataGridViewNF();
            this.colSelectAux = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAuxParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxExcelSet = new System.Windows.Forms.GroupBox();
            this.lblSheetNameFree = new System.Windows.Forms.Label();
            this.txtSheetNameFree = new CommonCtrl.LimitTextBox();
            this.checkBoxFree = new System.Windows.Forms.CheckBox();
            this.lblSheetNameLog = new System.Windows.Forms.Label();
            this.txtSheetNameLog = new CommonCtrl.LimitTextBox();
            this.checkBoxLog = new System.Windows.Forms.CheckBox();
            this.lblSheetNameUnit = new System.Windows.Forms.Label();
            this.txtSheetNameUnit = new CommonCtrl.LimitTextBox();
            this.checkBoxUnit = new System.Windows.Forms.CheckBox();
            this.lblSheetNameAux = new System.Windows.Forms.Label();
            this.lblSheetNameCurve = new System.Windows.Forms.Label();
            this.lblSheetNameRecord = new System.Windows.Forms.Label();
            this.lblSheetNameStep = new System.Windows.Forms.Label();
            this.lblSheetNameCycle = new System.Windows.Forms.Label();
            this.lblSheetNameChlInfo = new System.Windows.Forms.Label();
            this.txtSheetNameAux = new CommonCtrl.LimitTextBox();
            this.txtSheetNameCurve = new CommonCtrl.LimitTextBox();
            this.txtSheetNameRecord = new CommonCtrl.LimitTextBox();
            this.txtSheetNameStep = new CommonCtrl.LimitTextBox();
            this.txtSheetNameCycle = new CommonCtrl.LimitTextBox();
            this.txtSheetNameChlInfo = new CommonCtrl.LimitTextBox();
            this.checkBoxAux = new System.Windows.Forms.CheckBox();
            this.checkBoxCurve = new System.Windows.Forms.CheckBox();
            this.checkBoxRecord = new System.Windows.Forms.CheckBox();
            this.checkBoxStep = new System.Windows.Forms.CheckBox();
            this.checkBoxCycle = new System.Windows.Forms.CheckBox();
            this.checkBoxChlInfo = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxTxtSet = new System.Windows.Forms.GroupBox();
            this.radioButtonDetail = new System.Windows.Forms.RadioButton();
            this.radioButtonStep = new System.Windows.Forms.RadioButton();
            this.radioButtonCycle = new System.Windows.Forms.RadioButton();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageUnit.SuspendLayout();
            this.panelUnitAppend.SuspendLayout();
            this.tabPageChlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepInfo)).BeginInit();
            this.contextMenuStripSelect.SuspendLayout();
            this.tabPageCycle.SuspendLayout();
            this.panelCycleParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCycle)).BeginInit();
            this.groupBoxCycleRange.SuspendLayout();
            this.tabPageStep.SuspendLayout();
            this.groupBoxStepType.SuspendLayout();
            this.groupBoxStepRange.SuspendLayout();
            this.panelStepParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStep)).BeginInit();
            this.tabPageRecord.SuspendLayout();
            this.groupBoxStepTypeDetail.SuspendLayout();
            this.groupBoxStepRangeDetail.SuspendLayout();
            this.groupBoxCycleRangeDetail.SuspendLayout();
            this.panelDetailParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecord)).BeginInit();
            this.tabPageCurve.SuspendLayout();
            this.panelCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCurve)).BeginInit();
            this.contextMenuStripCurve.SuspendLayout();
            this.tabPageAux.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAux)).BeginInit();
            this.groupBoxExcelSet.SuspendLayout();
            this.groupBoxTxtSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Size = new System.Drawing.Size(580, 26);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(89, 12);
            this.lblTitle.Text = "自定义报表设置";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageUnit);
            this.tabControl.Controls.Add(this.tabPageChlInfo);
            this.tabControl.Controls.Add(this.tabPageCycle);
            this.tabControl.Controls.Add(this.tabPageStep);
            this.tabControl.Controls.Add(this.tabPageRecord);
            this.tabControl.Controls.Add(this.tabPageCurve);
            this.tabControl.Controls.Add(this.tabPageAux);
            this.tabControl.Location = new System.Drawing.Point(2, 32);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(579, 329);
            this.tabControl.TabIndex = 6;
            // 
            // tabPageUnit
            // 
            this.tabPageUnit.Controls.Add(this.panelUnitAppend);
            this.tabPageUnit.Controls.Add(this.checkBoxUnitFunction);
            this.tabPageUnit.Location = new System.Drawing.Point(4, 22);
            this.tabPageUnit.Name = "tabPageUnit";
            this.tabPageUnit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUnit.Size = new System.Drawing.Size(571, 303);
            this.tabPageUnit.TabIndex = 6;
            this.tabPageUnit.Text = "单位";
            this.tabPageUnit.UseVisualStyleBackColor = true;
            // 
            // panelUnitAppend
            // 
            this.panelUnitAppend.Controls.Add(this.checkBoxWithUnit);
            this.panelUnitAppend.Controls.Add(this.rbUnitNextRow);
            this.panelUnitAppend.Controls.Add(this.rbUnitAppendTitle);
            this.panelUnitAppend.Location = new System.Drawing.Point(44, 113);
            this.panelUnitAppend.Name = "panelUnitAppend";
            this.panelUnitAppend.Size = new System.Drawing.Size(493, 100);
            this.panelUnitAppend.TabIndex = 11;
            // 
            // checkBoxWithUnit
            // 
            this.checkBoxWithUnit.AutoSize = true;
            this.checkBoxWithUnit.Location = new System.Drawing.Point(10, 3);
            this.checkBoxWithUnit.Name = "checkBoxWithUnit";
            this.checkBoxWithUnit.Size = new System.Drawing.Size(156, 16);
            this.checkBoxWithUnit.TabIndex = 6;
            this.checkBoxWithUnit.Text = "测试数据表头是否带单位";
            this.checkBoxWithUnit.UseVisualStyleBackColor = true;
            this.checkBoxWithUnit.CheckedChanged += new System.EventHandler(this.checkBoxWithUnit_CheckedChanged);
            // 
            // rbUnitNextRow
            // 
            this.rbUnitNextRow.AutoSize = true;
            this.rbUnitNextRow.Enabled = false;
            this.rbUnitNextRow.Location = new System.Drawing.Point(29, 60);
            this.rbUnitNextRow.Name = "rbUnitNextRow";
            this.rbUnitNextRow.Size = new System.Drawing.Size(107, 16);
            this.rbUnitNextRow.TabIndex = 9;
            this.rbUnitNextRow.Text = "跟随表头下一行";
            this.rbUnitNextRow.UseVisualStyleBackColor = true;
            // 
            // rbUnitAppendTitle
            // 
            this.rbUnitAppendTitle.AutoSize = true;
            this.rbUnitAppendTitle.Checked = true;
            this.rbUnitAppendTitle.Enabled = false;
            this.rbUnitAppendTitle.Location = new System.Drawing.Point(29, 31);
            this.rbUnitAppendTitle.Name = "rbUnitAppendTitle";
            this.rbUnitAppendTitle.Size = new System.Drawing.Size(107, 16);
            this.rbUnitAppendTitle.TabIndex = 8;
            this.rbUnitAppendTitle.TabStop = true;
            this.rbUnitAppendTitle.Text = "跟随在表头后面";
            this.rbUnitAppendTitle.UseVisualStyleBackColor = true;
            // 
            // checkBoxUnitFunction
            // 
            this.checkBoxUnitFunction.AutoSize = true;
            this.checkBoxUnitFunction.Location = new System.Drawing.Point(55, 76);
            this.checkBoxUnitFunction.Name = "checkBoxUnitFunction";
            this.checkBoxUnitFunction.Size = new System.Drawing.Size(96, 16);
            this.checkBoxUnitFunction.TabIndex = 7;
            this.checkBoxUnitFunction.Text = "单位方案清单";
            this.checkBoxUnitFunction.UseVisualStyleBackColor = true;
            // 
            // tabPageChlInfo
            // 
            this.tabPageChlInfo.Controls.Add(this.dataGridViewStepInfo);
            this.tabPageChlInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageChlInfo.Name = "tabPageChlInfo";
            this.tabPageChlInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChlInfo.Size = new System.Drawing.Size(571, 303);
            this.tabPageChlInfo.TabIndex = 0;
            this.tabPageChlInfo.Text = "通道信息";
            this.tabPageChlInfo.UseVisualStyleBackColor = true;
            // 
            // dataGridViewStepInfo
            // 
            this.dataGridViewStepInfo.AllowUserToAddRows = false;
            this.dataGridViewStepInfo.AllowUserToResizeRows = false;
            this.dataGridViewStepInfo.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewStepInfo.bIntervalColor = false;
            this.dataGridViewStepInfo.bNeedDisableGray = false;
            this.dataGridViewStepInfo.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewStepInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChlInfoCheck,
            this.colChlInfoValue});
            this.dataGridViewStepInfo.ContextMenuStrip = this.contextMenuStripSelect;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStepInfo.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewStepInfo.EnableHeadersVisualStyles = false;
            this.dataGridViewStepInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStepInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStepInfo.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewStepInfo.Name = "dataGridViewStepInfo";
            this.dataGridViewStepInfo.ReDrawHead = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStepInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewStepInfo.RowHeadersVisible = false;
            this.dataGridViewStepInfo.RowTemplate.Height = 23;
            this.dataGridViewStepInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStepInfo.Size = new System.Drawing.Size(559, 291);
            this.dataGridViewStepInfo.TabIndex = 0;
            // 
            // colChlInfoCheck
            // 
            this.colChlInfoCheck.FillWeight = 70F;
            this.colChlInfoCheck.HeaderText = "选择";
            this.colChlInfoCheck.MinimumWidth = 70;
            this.colChlInfoCheck.Name = "colChlInfoCheck";
            this.colChlInfoCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChlInfoCheck.Width = 70;
            // 
            // colChlInfoValue
            // 
            this.colChlInfoValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChlInfoValue.HeaderText = "参数";
            this.colChlInfoValue.Name = "colChlInfoValue";
            this.colChlInfoValue.ReadOnly = true;
            this.colChlInfoValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripSelect
            // 
            this.contextMenuStripSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSelect,
            this.MenuItemCancel});
            this.contextMenuStripSelect.Name = "contextMenuStripSelect";
            this.contextMenuStripSelect.Size = new System.Drawing.Size(101, 48);
            // 
            // MenuItemSelect
            // 
            this.MenuItemSelect.Name = "MenuItemSelect";
            this.MenuItemSelect.Size = new System.Drawing.Size(100, 22);
            this.MenuItemSelect.Text = "选择";
            this.MenuItemSelect.Click += new System.EventHandler(this.MenuItemSelect_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // tabPageCycle
            // 
            this.tabPageCycle.Controls.Add(this.lblCycleDataStartRow);
            this.tabPageCycle.Controls.Add(this.txtCycleDataStartRow);
            this.tabPageCycle.Controls.Add(this.btnDownCycle);
            this.tabPageCycle.Controls.Add(this.btnUpCycle);
            this.tabPageCycle.Controls.Add(this.panelCycleParam);
            this.tabPageCycle.Controls.Add(this.groupBoxCycleRange);
            this.tabPageCycle.Location = new System.Drawing.Point(4, 22);
            this.tabPageCycle.Name = "tabPageCycle";
            this.tabPageCycle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCycle.Size = new System.Drawing.Size(571, 303);
            this.tabPageCycle.TabIndex = 1;
            this.tabPageCycle.Text = "循环层";
            this.tabPageCycle.UseVisualStyleBackColor = true;
            // 
            // lblCycleDataStartRow
            // 
            this.lblCycleDataStartRow.AutoSize = true;
            this.lblCycleDataStartRow.Location = new System.Drawing.Point(13, 198);
            this.lblCycleDataStartRow.Name = "lblCycleDataStartRow";
            this.lblCycleDataStartRow.Size = new System.Drawing.Size(53, 12);
            this.lblCycleDataStartRow.TabIndex = 95;
            this.lblCycleDataStartRow.Text = "起始行号";
            // 
            // txtCycleDataStartRow
            // 
            this.txtCycleDataStartRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleDataStartRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleDataStartRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleDataStartRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleDataStartRow.Location = new System.Drawing.Point(109, 192);
            this.txtCycleDataStartRow.Max = 100000D;
            this.txtCycleDataStartRow.MaxLength = 10;
            this.txtCycleDataStartRow.Name = "txtCycleDataStartRow";
            this.txtCycleDataStartRow.Size = new System.Drawing.Size(78, 23);
            this.txtCycleDataStartRow.TabIndex = 94;
            this.txtCycleDataStartRow.Text = "1";
            this.txtCycleDataStartRow.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleDataStartRow.TextEncode")));
            this.txtCycleDataStartRow.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // btnDownCycle
            // 
            this.btnDownCycle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownCycle.Location = new System.Drawing.Point(541, 143);
            this.btnDownCycle.Name = "btnDownCycle";
            this.btnDownCycle.Size = new System.Drawing.Size(27, 23);
            this.btnDownCycle.TabIndex = 93;
            this.btnDownCycle.Text = "↓";
            this.btnDownCycle.Click += new System.EventHandler(this.btnDownCycle_Click);
            // 
            // btnUpCycle
            // 
            this.btnUpCycle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpCycle.Location = new System.Drawing.Point(541, 109);
            this.btnUpCycle.Name = "btnUpCycle";
            this.btnUpCycle.Size = new System.Drawing.Size(27, 23);
            this.btnUpCycle.TabIndex = 92;
            this.btnUpCycle.Text = "↑";
            this.btnUpCycle.Click += new System.EventHandler(this.btnUpCycle_Click);
            // 
            // panelCycleParam
            // 
            this.panelCycleParam.Controls.Add(this.dataGridViewCycle);
            this.panelCycleParam.Location = new System.Drawing.Point(212, 3);
            this.panelCycleParam.Name = "panelCycleParam";
            this.panelCycleParam.Size = new System.Drawing.Size(326, 294);
            this.panelCycleParam.TabIndex = 1;
            // 
            // dataGridViewCycle
            // 
            this.dataGridViewCycle.AllowUserToAddRows = false;
            this.dataGridViewCycle.AllowUserToResizeRows = false;
            this.dataGridViewCycle.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCycle.bIntervalColor = false;
            this.dataGridViewCycle.bNeedDisableGray = false;
            this.dataGridViewCycle.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCycle.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCycle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewCycle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCycle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCycleTitleCheck,
            this.colCycleTitleParam,
            this.colCycleTitleCustom});
            this.dataGridViewCycle.ContextMenuStrip = this.contextMenuStripSelect;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCycle.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewCycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCycle.EnableHeadersVisualStyles = false;
            this.dataGridViewCycle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCycle.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCycle.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCycle.Name = "dataGridViewCycle";
            this.dataGridViewCycle.ReDrawHead = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCycle.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewCycle.RowHeadersVisible = false;
            this.dataGridViewCycle.RowTemplate.Height = 23;
            this.dataGridViewCycle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCycle.Size = new System.Drawing.Size(326, 294);
            this.dataGridViewCycle.TabIndex = 1;
            this.dataGridViewCycle.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCycle_CellValueChanged);
            this.dataGridViewCycle.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewCycle_CurrentCellDirtyStateChanged);
            this.dataGridViewCycle.SelectionChanged += new System.EventHandler(this.dataGridViewCycle_SelectionChanged);
            // 
            // colCycleTitleCheck
            // 
            this.colCycleTitleCheck.FillWeight = 70F;
            this.colCycleTitleCheck.HeaderText = "选择";
            this.colCycleTitleCheck.MinimumWidth = 70;
            this.colCycleTitleCheck.Name = "colCycleTitleCheck";
            this.colCycleTitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCycleTitleCheck.Width = 70;
            // 
            // colCycleTitleParam
            // 
            this.colCycleTitleParam.HeaderText = "参数";
            this.colCycleTitleParam.Name = "colCycleTitleParam";
            this.colCycleTitleParam.ReadOnly = true;
            this.colCycleTitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCycleTitleParam.Width = 120;
            // 
            // colCycleTitleCustom
            // 
            this.colCycleTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCycleTitleCustom.HeaderText = "自定义表头";
            this.colCycleTitleCustom.Name = "colCycleTitleCustom";
            this.colCycleTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBoxCycleRange
            // 
            this.groupBoxCycleRange.Controls.Add(this.txtCycleRangeTo);
            this.groupBoxCycleRange.Controls.Add(this.lblCycleRangeTo);
            this.groupBoxCycleRange.Controls.Add(this.txtCycleRangeFrom);
            this.groupBoxCycleRange.Controls.Add(this.rbCycleRangeFrom);
            this.groupBoxCycleRange.Controls.Add(this.rbCycleRangeAll);
            this.groupBoxCycleRange.Location = new System.Drawing.Point(11, 47);
            this.groupBoxCycleRange.Name = "groupBoxCycleRange";
            this.groupBoxCycleRange.Size = new System.Drawing.Size(190, 114);
            this.groupBoxCycleRange.TabIndex = 0;
            this.groupBoxCycleRange.TabStop = false;
            this.groupBoxCycleRange.Text = "循环范围";
            // 
            // txtCycleRangeTo
            // 
            this.txtCycleRangeTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleRangeTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleRangeTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleRangeTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleRangeTo.Location = new System.Drawing.Point(132, 61);
            this.txtCycleRangeTo.MaxLength = 10;
            this.txtCycleRangeTo.Name = "txtCycleRangeTo";
            this.txtCycleRangeTo.Size = new System.Drawing.Size(44, 23);
            this.txtCycleRangeTo.TabIndex = 16;
            this.txtCycleRangeTo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleRangeTo.TextEncode")));
            this.txtCycleRangeTo.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // lblCycleRangeTo
            // 
            this.lblCycleRangeTo.AutoSize = true;
            this.lblCycleRangeTo.Location = new System.Drawing.Point(109, 67);
            this.lblCycleRangeTo.Name = "lblCycleRangeTo";
            this.lblCycleRangeTo.Size = new System.Drawing.Size(17, 12);
            this.lblCycleRangeTo.TabIndex = 15;
            this.lblCycleRangeTo.Text = "到";
            // 
            // txtCycleRangeFrom
            // 
            this.txtCycleRangeFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleRangeFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleRangeFrom.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleRangeFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleRangeFrom.Location = new System.Drawing.Point(59, 61);
            this.txtCycleRangeFrom.MaxLength = 10;
            this.txtCycleRangeFrom.Name = "txtCycleRangeFrom";
            this.txtCycleRangeFrom.Size = new System.Drawing.Size(44, 23);
            this.txtCycleRangeFrom.TabIndex = 14;
            this.txtCycleRangeFrom.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleRangeFrom.TextEncode")));
            this.txtCycleRangeFrom.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // rbCycleRangeFrom
            // 
            this.rbCycleRangeFrom.AutoSize = true;
            this.rbCycleRangeFrom.Location = new System.Drawing.Point(9, 63);
            this.rbCycleRangeFrom.Name = "rbCycleRangeFrom";
            this.rbCycleRangeFrom.Size = new System.Drawing.Size(35, 16);
            this.rbCycleRangeFrom.TabIndex = 2;
            this.rbCycleRangeFrom.TabStop = true;
            this.rbCycleRangeFrom.Text = "从";
            this.rbCycleRangeFrom.UseVisualStyleBackColor = true;
            this.rbCycleRangeFrom.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // rbCycleRangeAll
            // 
            this.rbCycleRangeAll.AutoSize = true;
            this.rbCycleRangeAll.Location = new System.Drawing.Point(9, 31);
            this.rbCycleRangeAll.Name = "rbCycleRangeAll";
            this.rbCycleRangeAll.Size = new System.Drawing.Size(71, 16);
            this.rbCycleRangeAll.TabIndex = 1;
            this.rbCycleRangeAll.TabStop = true;
            this.rbCycleRangeAll.Text = "所有循环";
            this.rbCycleRangeAll.UseVisualStyleBackColor = true;
            this.rbCycleRangeAll.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // tabPageStep
            // 
            this.tabPageStep.Controls.Add(this.lblStepDataStartRow);
            this.tabPageStep.Controls.Add(this.txtStepDataStartRow);
            this.tabPageStep.Controls.Add(this.btnDownStep);
            this.tabPageStep.Controls.Add(this.btnUpStep);
            this.tabPageStep.Controls.Add(this.groupBoxStepType);
            this.tabPageStep.Controls.Add(this.groupBoxStepRange);
            this.tabPageStep.Controls.Add(this.panelStepParam);
            this.tabPageStep.Location = new System.Drawing.Point(4, 22);
            this.tabPageStep.Name = "tabPageStep";
            this.tabPageStep.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep.Size = new System.Drawing.Size(571, 303);
            this.tabPageStep.TabIndex = 2;
            this.tabPageStep.Text = "工步层";
            this.tabPageStep.UseVisualStyleBackColor = true;
            // 
            // lblStepDataStartRow
            // 
            this.lblStepDataStartRow.AutoSize = true;
            this.lblStepDataStartRow.Location = new System.Drawing.Point(13, 261);
            this.lblStepDataStartRow.Name = "lblStepDataStartRow";
            this.lblStepDataStartRow.Size = new System.Drawing.Size(53, 12);
            this.lblStepDataStartRow.TabIndex = 97;
            this.lblStepDataStartRow.Text = "起始行号";
            // 
            // txtStepDataStartRow
            // 
            this.txtStepDataStartRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDataStartRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDataStartRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDataStartRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDataStartRow.Location = new System.Drawing.Point(106, 256);
            this.txtStepDataStartRow.Max = 100000D;
            this.txtStepDataStartRow.MaxLength = 10;
            this.txtStepDataStartRow.Name = "txtStepDataStartRow";
            this.txtStepDataStartRow.Size = new System.Drawing.Size(81, 23);
            this.txtStepDataStartRow.TabIndex = 96;
            this.txtStepDataStartRow.Text = "1";
            this.txtStepDataStartRow.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDataStartRow.TextEncode")));
            this.txtStepDataStartRow.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // btnDownStep
            // 
            this.btnDownStep.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownStep.Location = new System.Drawing.Point(541, 143);
            this.btnDownStep.Name = "btnDownStep";
            this.btnDownStep.Size = new System.Drawing.Size(27, 23);
            this.btnDownStep.TabIndex = 95;
            this.btnDownStep.Text = "↓";
            this.btnDownStep.Click += new System.EventHandler(this.btnDownStep_Click);
            // 
            // btnUpStep
            // 
            this.btnUpStep.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpStep.Location = new System.Drawing.Point(541, 109);
            this.btnUpStep.Name = "btnUpStep";
            this.btnUpStep.Size = new System.Drawing.Size(27, 23);
            this.btnUpStep.TabIndex = 94;
            this.btnUpStep.Text = "↑";
            this.btnUpStep.Click += new System.EventHandler(this.btnUpStep_Click);
            // 
            // groupBoxStepType
            // 
            this.groupBoxStepType.Controls.Add(this.cbDChgStep);
            this.groupBoxStepType.Controls.Add(this.cbChgStep);
            this.groupBoxStepType.Controls.Add(this.rbSomeStepType);
            this.groupBoxStepType.Controls.Add(this.rbAllStepType);
            this.groupBoxStepType.Location = new System.Drawing.Point(11, 114);
            this.groupBoxStepType.Name = "groupBoxStepType";
            this.groupBoxStepType.Size = new System.Drawing.Size(190, 125);
            this.groupBoxStepType.TabIndex = 4;
            this.groupBoxStepType.TabStop = false;
            this.groupBoxStepType.Text = "工步类型";
            // 
            // cbDChgStep
            // 
            this.cbDChgStep.AutoSize = true;
            this.cbDChgStep.Location = new System.Drawing.Point(107, 91);
            this.cbDChgStep.Name = "cbDChgStep";
            this.cbDChgStep.Size = new System.Drawing.Size(48, 16);
            this.cbDChgStep.TabIndex = 6;
            this.cbDChgStep.Text = "放电";
            this.cbDChgStep.UseVisualStyleBackColor = true;
            // 
            // cbChgStep
            // 
            this.cbChgStep.AutoSize = true;
            this.cbChgStep.Location = new System.Drawing.Point(33, 91);
            this.cbChgStep.Name = "cbChgStep";
            this.cbChgStep.Size = new System.Drawing.Size(48, 16);
            this.cbChgStep.TabIndex = 5;
            this.cbChgStep.Text = "充电";
            this.cbChgStep.UseVisualStyleBackColor = true;
            // 
            // rbSomeStepType
            // 
            this.rbSomeStepType.AutoSize = true;
            this.rbSomeStepType.Location = new System.Drawing.Point(9, 59);
            this.rbSomeStepType.Name = "rbSomeStepType";
            this.rbSomeStepType.Size = new System.Drawing.Size(95, 16);
            this.rbSomeStepType.TabIndex = 2;
            this.rbSomeStepType.TabStop = true;
            this.rbSomeStepType.Text = "部分工步类型";
            this.rbSomeStepType.UseVisualStyleBackColor = true;
            this.rbSomeStepType.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // rbAllStepType
            // 
            this.rbAllStepType.AutoSize = true;
            this.rbAllStepType.Location = new System.Drawing.Point(9, 31);
            this.rbAllStepType.Name = "rbAllStepType";
            this.rbAllStepType.Size = new System.Drawing.Size(95, 16);
            this.rbAllStepType.TabIndex = 1;
            this.rbAllStepType.TabStop = true;
            this.rbAllStepType.Text = "所有工步类型";
            this.rbAllStepType.UseVisualStyleBackColor = true;
            this.rbAllStepType.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // groupBoxStepRange
            // 
            this.groupBoxStepRange.Controls.Add(this.txtStepTo);
            this.groupBoxStepRange.Controls.Add(this.lblStepTo);
            this.groupBoxStepRange.Controls.Add(this.txtStepFrom);
            this.groupBoxStepRange.Controls.Add(this.rbStepFrom);
            this.groupBoxStepRange.Controls.Add(this.rbAllStep);
            this.groupBoxStepRange.Location = new System.Drawing.Point(11, 11);
            this.groupBoxStepRange.Name = "groupBoxStepRange";
            this.groupBoxStepRange.Size = new System.Drawing.Size(190, 95);
            this.groupBoxStepRange.TabIndex = 3;
            this.groupBoxStepRange.TabStop = false;
            this.groupBoxStepRange.Text = "工步范围";
            // 
            // txtStepTo
            // 
            this.txtStepTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepTo.Location = new System.Drawing.Point(132, 61);
            this.txtStepTo.MaxLength = 10;
            this.txtStepTo.Name = "txtStepTo";
            this.txtStepTo.Size = new System.Drawing.Size(44, 23);
            this.txtStepTo.TabIndex = 16;
            this.txtStepTo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepTo.TextEncode")));
            this.txtStepTo.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // lblStepTo
            // 
            this.lblStepTo.AutoSize = true;
            this.lblStepTo.Location = new System.Drawing.Point(109, 67);
            this.lblStepTo.Name = "lblStepTo";
            this.lblStepTo.Size = new System.Drawing.Size(17, 12);
            this.lblStepTo.TabIndex = 15;
            this.lblStepTo.Text = "到";
            // 
            // txtStepFrom
            // 
            this.txtStepFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepFrom.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepFrom.Location = new System.Drawing.Point(59, 61);
            this.txtStepFrom.MaxLength = 10;
            this.txtStepFrom.Name = "txtStepFrom";
            this.txtStepFrom.Size = new System.Drawing.Size(44, 23);
            this.txtStepFrom.TabIndex = 14;
            this.txtStepFrom.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepFrom.TextEncode")));
            this.txtStepFrom.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // rbStepFrom
            // 
            this.rbStepFrom.AutoSize = true;
            this.rbStepFrom.Location = new System.Drawing.Point(9, 63);
            this.rbStepFrom.Name = "rbStepFrom";
            this.rbStepFrom.Size = new System.Drawing.Size(35, 16);
            this.rbStepFrom.TabIndex = 2;
            this.rbStepFrom.TabStop = true;
            this.rbStepFrom.Text = "从";
            this.rbStepFrom.UseVisualStyleBackColor = true;
            this.rbStepFrom.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // rbAllStep
            // 
            this.rbAllStep.AutoSize = true;
            this.rbAllStep.Location = new System.Drawing.Point(9, 31);
            this.rbAllStep.Name = "rbAllStep";
            this.rbAllStep.Size = new System.Drawing.Size(71, 16);
            this.rbAllStep.TabIndex = 1;
            this.rbAllStep.TabStop = true;
            this.rbAllStep.Text = "所有工步";
            this.rbAllStep.UseVisualStyleBackColor = true;
            this.rbAllStep.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // panelStepParam
            // 
            this.panelStepParam.Controls.Add(this.dataGridViewStep);
            this.panelStepParam.Location = new System.Drawing.Point(212, 3);
            this.panelStepParam.Name = "panelStepParam";
            this.panelStepParam.Size = new System.Drawing.Size(326, 294);
            this.panelStepParam.TabIndex = 2;
            // 
            // dataGridViewStep
            // 
            this.dataGridViewStep.AllowUserToAddRows = false;
            this.dataGridViewStep.AllowUserToResizeRows = false;
            this.dataGridViewStep.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewStep.bIntervalColor = false;
            this.dataGridViewStep.bNeedDisableGray = false;
            this.dataGridViewStep.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStep.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewStep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepTitleCheck,
            this.colStepTitleParam,
            this.colStepTitleCustom});
            this.dataGridViewStep.ContextMenuStrip = this.contextMenuStripSelect;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStep.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStep.EnableHeadersVisualStyles = false;
            this.dataGridViewStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewStep.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewStep.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewStep.Name = "dataGridViewStep";
            this.dataGridViewStep.ReDrawHead = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStep.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewStep.RowHeadersVisible = false;
            this.dataGridViewStep.RowTemplate.Height = 23;
            this.dataGridViewStep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStep.Size = new System.Drawing.Size(326, 294);
            this.dataGridViewStep.TabIndex = 2;
            this.dataGridViewStep.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStep_CellValueChanged);
            this.dataGridViewStep.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewStep_CurrentCellDirtyStateChanged);
            this.dataGridViewStep.SelectionChanged += new System.EventHandler(this.dataGridViewStep_SelectionChanged);
            // 
            // colStepTitleCheck
            // 
            this.colStepTitleCheck.FillWeight = 70F;
            this.colStepTitleCheck.HeaderText = "选择";
            this.colStepTitleCheck.MinimumWidth = 70;
            this.colStepTitleCheck.Name = "colStepTitleCheck";
            this.colStepTitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStepTitleCheck.Width = 70;
            // 
            // colStepTitleParam
            // 
            this.colStepTitleParam.HeaderText = "参数";
            this.colStepTitleParam.Name = "colStepTitleParam";
            this.colStepTitleParam.ReadOnly = true;
            this.colStepTitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepTitleParam.Width = 120;
            // 
            // colStepTitleCustom
            // 
            this.colStepTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepTitleCustom.HeaderText = "自定义表头";
            this.colStepTitleCustom.Name = "colStepTitleCustom";
            this.colStepTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPageRecord
            // 
            this.tabPageRecord.Controls.Add(this.lblDetailDataStartRow);
            this.tabPageRecord.Controls.Add(this.txtDetailDataStartRow);
            this.tabPageRecord.Controls.Add(this.btnDownDetail);
            this.tabPageRecord.Controls.Add(this.btnUpDetail);
            this.tabPageRecord.Controls.Add(this.groupBoxStepTypeDetail);
            this.tabPageRecord.Controls.Add(this.groupBoxStepRangeDetail);
            this.tabPageRecord.Controls.Add(this.groupBoxCycleRangeDetail);
            this.tabPageRecord.Controls.Add(this.panelDetailParam);
            this.tabPageRecord.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecord.Name = "tabPageRecord";
            this.tabPageRecord.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecord.Size = new System.Drawing.Size(571, 303);
            this.tabPageRecord.TabIndex = 3;
            this.tabPageRecord.Text = "记录层";
            this.tabPageRecord.UseVisualStyleBackColor = true;
            // 
            // lblDetailDataStartRow
            // 
            this.lblDetailDataStartRow.AutoSize = true;
            this.lblDetailDataStartRow.Location = new System.Drawing.Point(15, 279);
            this.lblDetailDataStartRow.Name = "lblDetailDataStartRow";
            this.lblDetailDataStartRow.Size = new System.Drawing.Size(53, 12);
            this.lblDetailDataStartRow.TabIndex = 97;
            this.lblDetailDataStartRow.Text = "起始行号";
            // 
            // txtDetailDataStartRow
            // 
            this.txtDetailDataStartRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDetailDataStartRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDetailDataStartRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDetailDataStartRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDetailDataStartRow.Location = new System.Drawing.Point(107, 273);
            this.txtDetailDataStartRow.Max = 100000D;
            this.txtDetailDataStartRow.MaxLength = 10;
            this.txtDetailDataStartRow.Name = "txtDetailDataStartRow";
            this.txtDetailDataStartRow.Size = new System.Drawing.Size(80, 23);
            this.txtDetailDataStartRow.TabIndex = 96;
            this.txtDetailDataStartRow.Text = "1";
            this.txtDetailDataStartRow.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDetailDataStartRow.TextEncode")));
            this.txtDetailDataStartRow.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // btnDownDetail
            // 
            this.btnDownDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownDetail.Location = new System.Drawing.Point(541, 143);
            this.btnDownDetail.Name = "btnDownDetail";
            this.btnDownDetail.Size = new System.Drawing.Size(27, 23);
            this.btnDownDetail.TabIndex = 95;
            this.btnDownDetail.Text = "↓";
            this.btnDownDetail.Click += new System.EventHandler(this.btnDownDetail_Click);
            // 
            // btnUpDetail
            // 
            this.btnUpDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpDetail.Location = new System.Drawing.Point(541, 109);
            this.btnUpDetail.Name = "btnUpDetail";
            this.btnUpDetail.Size = new System.Drawing.Size(27, 23);
            this.btnUpDetail.TabIndex = 94;
            this.btnUpDetail.Text = "↑";
            this.btnUpDetail.Click += new System.EventHandler(this.btnUpDetail_Click);
            // 
            // groupBoxStepTypeDetail
            // 
            this.groupBoxStepTypeDetail.Controls.Add(this.cbDChgStepDetail);
            this.groupBoxStepTypeDetail.Controls.Add(this.cbChgStepDetail);
            this.groupBoxStepTypeDetail.Controls.Add(this.rbSomeStepTypeDetail);
            this.groupBoxStepTypeDetail.Controls.Add(this.rbAllStepTypeDetail);
            this.groupBoxStepTypeDetail.Location = new System.Drawing.Point(11, 173);
            this.groupBoxStepTypeDetail.Name = "groupBoxStepTypeDetail";
            this.groupBoxStepTypeDetail.Size = new System.Drawing.Size(190, 89);
            this.groupBoxStepTypeDetail.TabIndex = 6;
            this.groupBoxStepTypeDetail.TabStop = false;
            this.groupBoxStepTypeDetail.Text = "工步类型";
            // 
            // cbDChgStepDetail
            // 
            this.cbDChgStepDetail.AutoSize = true;
            this.cbDChgStepDetail.Location = new System.Drawing.Point(107, 67);
            this.cbDChgStepDetail.Name = "cbDChgStepDetail";
            this.cbDChgStepDetail.Size = new System.Drawing.Size(48, 16);
            this.cbDChgStepDetail.TabIndex = 6;
            this.cbDChgStepDetail.Text = "放电";
            this.cbDChgStepDetail.UseVisualStyleBackColor = true;
            // 
            // cbChgStepDetail
            // 
            this.cbChgStepDetail.AutoSize = true;
            this.cbChgStepDetail.Location = new System.Drawing.Point(33, 67);
            this.cbChgStepDetail.Name = "cbChgStepDetail";
            this.cbChgStepDetail.Size = new System.Drawing.Size(48, 16);
            this.cbChgStepDetail.TabIndex = 5;
            this.cbChgStepDetail.Text = "充电";
            this.cbChgStepDetail.UseVisualStyleBackColor = true;
            // 
            // rbSomeStepTypeDetail
            // 
            this.rbSomeStepTypeDetail.AutoSize = true;
            this.rbSomeStepTypeDetail.Location = new System.Drawing.Point(9, 43);
            this.rbSomeStepTypeDetail.Name = "rbSomeStepTypeDetail";
            this.rbSomeStepTypeDetail.Size = new System.Drawing.Size(95, 16);
            this.rbSomeStepTypeDetail.TabIndex = 2;
            this.rbSomeStepTypeDetail.TabStop = true;
            this.rbSomeStepTypeDetail.Text = "部分工步类型";
            this.rbSomeStepTypeDetail.UseVisualStyleBackColor = true;
            this.rbSomeStepTypeDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // rbAllStepTypeDetail
            // 
            this.rbAllStepTypeDetail.AutoSize = true;
            this.rbAllStepTypeDetail.Location = new System.Drawing.Point(9, 20);
            this.rbAllStepTypeDetail.Name = "rbAllStepTypeDetail";
            this.rbAllStepTypeDetail.Size = new System.Drawing.Size(95, 16);
            this.rbAllStepTypeDetail.TabIndex = 1;
            this.rbAllStepTypeDetail.TabStop = true;
            this.rbAllStepTypeDetail.Text = "所有工步类型";
            this.rbAllStepTypeDetail.UseVisualStyleBackColor = true;
            this.rbAllStepTypeDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // groupBoxStepRangeDetail
            // 
            this.groupBoxStepRangeDetail.Controls.Add(this.txtStepToDetail);
            this.groupBoxStepRangeDetail.Controls.Add(this.lblStepToDetail);
            this.groupBoxStepRangeDetail.Controls.Add(this.txtStepFromDetail);
            this.groupBoxStepRangeDetail.Controls.Add(this.rbStepFromDetail);
            this.groupBoxStepRangeDetail.Controls.Add(this.rbAllStepDetail);
            this.groupBoxStepRangeDetail.Location = new System.Drawing.Point(11, 93);
            this.groupBoxStepRangeDetail.Name = "groupBoxStepRangeDetail";
            this.groupBoxStepRangeDetail.Size = new System.Drawing.Size(190, 75);
            this.groupBoxStepRangeDetail.TabIndex = 5;
            this.groupBoxStepRangeDetail.TabStop = false;
            this.groupBoxStepRangeDetail.Text = "工步范围";
            // 
            // txtStepToDetail
            // 
            this.txtStepToDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepToDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepToDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepToDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepToDetail.Location = new System.Drawing.Point(132, 46);
            this.txtStepToDetail.MaxLength = 10;
            this.txtStepToDetail.Name = "txtStepToDetail";
            this.txtStepToDetail.Size = new System.Drawing.Size(44, 23);
            this.txtStepToDetail.TabIndex = 16;
            this.txtStepToDetail.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepToDetail.TextEncode")));
            this.txtStepToDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // lblStepToDetail
            // 
            this.lblStepToDetail.AutoSize = true;
            this.lblStepToDetail.Location = new System.Drawing.Point(109, 52);
            this.lblStepToDetail.Name = "lblStepToDetail";
            this.lblStepToDetail.Size = new System.Drawing.Size(17, 12);
            this.lblStepToDetail.TabIndex = 15;
            this.lblStepToDetail.Text = "到";
            // 
            // txtStepFromDetail
            // 
            this.txtStepFromDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepFromDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepFromDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepFromDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepFromDetail.Location = new System.Drawing.Point(59, 46);
            this.txtStepFromDetail.MaxLength = 10;
            this.txtStepFromDetail.Name = "txtStepFromDetail";
            this.txtStepFromDetail.Size = new System.Drawing.Size(44, 23);
            this.txtStepFromDetail.TabIndex = 14;
            this.txtStepFromDetail.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepFromDetail.TextEncode")));
            this.txtStepFromDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // rbStepFromDetail
            // 
            this.rbStepFromDetail.AutoSize = true;
            this.rbStepFromDetail.Location = new System.Drawing.Point(9, 48);
            this.rbStepFromDetail.Name = "rbStepFromDetail";
            this.rbStepFromDetail.Size = new System.Drawing.Size(35, 16);
            this.rbStepFromDetail.TabIndex = 2;
            this.rbStepFromDetail.TabStop = true;
            this.rbStepFromDetail.Text = "从";
            this.rbStepFromDetail.UseVisualStyleBackColor = true;
            this.rbStepFromDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // rbAllStepDetail
            // 
            this.rbAllStepDetail.AutoSize = true;
            this.rbAllStepDetail.Location = new System.Drawing.Point(9, 22);
            this.rbAllStepDetail.Name = "rbAllStepDetail";
            this.rbAllStepDetail.Size = new System.Drawing.Size(71, 16);
            this.rbAllStepDetail.TabIndex = 1;
            this.rbAllStepDetail.TabStop = true;
            this.rbAllStepDetail.Text = "所有工步";
            this.rbAllStepDetail.UseVisualStyleBackColor = true;
            this.rbAllStepDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // groupBoxCycleRangeDetail
            // 
            this.groupBoxCycleRangeDetail.Controls.Add(this.txtCycleToDetail);
            this.groupBoxCycleRangeDetail.Controls.Add(this.lblCycleToDetail);
            this.groupBoxCycleRangeDetail.Controls.Add(this.txtCycleFromDetail);
            this.groupBoxCycleRangeDetail.Controls.Add(this.rbCycleFromDetail);
            this.groupBoxCycleRangeDetail.Controls.Add(this.rbAllCycleDetail);
            this.groupBoxCycleRangeDetail.Location = new System.Drawing.Point(11, 11);
            this.groupBoxCycleRangeDetail.Name = "groupBoxCycleRangeDetail";
            this.groupBoxCycleRangeDetail.Size = new System.Drawing.Size(190, 77);
            this.groupBoxCycleRangeDetail.TabIndex = 3;
            this.groupBoxCycleRangeDetail.TabStop = false;
            this.groupBoxCycleRangeDetail.Text = "循环范围";
            // 
            // txtCycleToDetail
            // 
            this.txtCycleToDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleToDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleToDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleToDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleToDetail.Location = new System.Drawing.Point(132, 47);
            this.txtCycleToDetail.MaxLength = 10;
            this.txtCycleToDetail.Name = "txtCycleToDetail";
            this.txtCycleToDetail.Size = new System.Drawing.Size(44, 23);
            this.txtCycleToDetail.TabIndex = 16;
            this.txtCycleToDetail.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleToDetail.TextEncode")));
            this.txtCycleToDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // lblCycleToDetail
            // 
            this.lblCycleToDetail.AutoSize = true;
            this.lblCycleToDetail.Location = new System.Drawing.Point(109, 53);
            this.lblCycleToDetail.Name = "lblCycleToDetail";
            this.lblCycleToDetail.Size = new System.Drawing.Size(17, 12);
            this.lblCycleToDetail.TabIndex = 15;
            this.lblCycleToDetail.Text = "到";
            // 
            // txtCycleFromDetail
            // 
            this.txtCycleFromDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleFromDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleFromDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleFromDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleFromDetail.Location = new System.Drawing.Point(59, 47);
            this.txtCycleFromDetail.MaxLength = 10;
            this.txtCycleFromDetail.Name = "txtCycleFromDetail";
            this.txtCycleFromDetail.Size = new System.Drawing.Size(44, 23);
            this.txtCycleFromDetail.TabIndex = 14;
            this.txtCycleFromDetail.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleFromDetail.TextEncode")));
            this.txtCycleFromDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // rbCycleFromDetail
            // 
            this.rbCycleFromDetail.AutoSize = true;
            this.rbCycleFromDetail.Location = new System.Drawing.Point(9, 49);
            this.rbCycleFromDetail.Name = "rbCycleFromDetail";
            this.rbCycleFromDetail.Size = new System.Drawing.Size(35, 16);
            this.rbCycleFromDetail.TabIndex = 2;
            this.rbCycleFromDetail.TabStop = true;
            this.rbCycleFromDetail.Text = "从";
            this.rbCycleFromDetail.UseVisualStyleBackColor = true;
            this.rbCycleFromDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // rbAllCycleDetail
            // 
            this.rbAllCycleDetail.AutoSize = true;
            this.rbAllCycleDetail.Location = new System.Drawing.Point(9, 24);
            this.rbAllCycleDetail.Name = "rbAllCycleDetail";
            this.rbAllCycleDetail.Size = new System.Drawing.Size(71, 16);
            this.rbAllCycleDetail.TabIndex = 1;
            this.rbAllCycleDetail.TabStop = true;
            this.rbAllCycleDetail.Text = "所有循环";
            this.rbAllCycleDetail.UseVisualStyleBackColor = true;
            this.rbAllCycleDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // panelDetailParam
            // 
            this.panelDetailParam.Controls.Add(this.dataGridViewRecord);
            this.panelDetailParam.Location = new System.Drawing.Point(212, 3);
            this.panelDetailParam.Name = "panelDetailParam";
            this.panelDetailParam.Size = new System.Drawing.Size(326, 294);
            this.panelDetailParam.TabIndex = 2;
            // 
            // dataGridViewRecord
            // 
            this.dataGridViewRecord.AllowUserToAddRows = false;
            this.dataGridViewRecord.AllowUserToResizeRows = false;
            this.dataGridViewRecord.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewRecord.bIntervalColor = false;
            this.dataGridViewRecord.bNeedDisableGray = false;
            this.dataGridViewRecord.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecord.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRecordTitleCheck,
            this.colRecordTitleParam,
            this.colRecordTitleCustom});
            this.dataGridViewRecord.ContextMenuStrip = this.contextMenuStripSelect;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRecord.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRecord.EnableHeadersVisualStyles = false;
            this.dataGridViewRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRecord.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewRecord.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRecord.Name = "dataGridViewRecord";
            this.dataGridViewRecord.ReDrawHead = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRecord.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewRecord.RowHeadersVisible = false;
            this.dataGridViewRecord.RowTemplate.Height = 23;
            this.dataGridViewRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRecord.Size = new System.Drawing.Size(326, 294);
            this.dataGridViewRecord.TabIndex = 3;
            this.dataGridViewRecord.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRecord_CellValueChanged);
            this.dataGridViewRecord.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewRecord_CurrentCellDirtyStateChanged);
            this.dataGridViewRecord.SelectionChanged += new System.EventHandler(this.dataGridViewRecord_SelectionChanged);
            // 
            // colRecordTitleCheck
            // 
            this.colRecordTitleCheck.FillWeight = 70F;
            this.colRecordTitleCheck.HeaderText = "选择";
            this.colRecordTitleCheck.MinimumWidth = 70;
            this.colRecordTitleCheck.Name = "colRecordTitleCheck";
            this.colRecordTitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRecordTitleCheck.Width = 70;
            // 
            // colRecordTitleParam
            // 
            this.colRecordTitleParam.HeaderText = "参数";
            this.colRecordTitleParam.Name = "colRecordTitleParam";
            this.colRecordTitleParam.ReadOnly = true;
            this.colRecordTitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRecordTitleParam.Width = 120;
            // 
            // colRecordTitleCustom
            // 
            this.colRecordTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRecordTitleCustom.HeaderText = "自定义表头";
            this.colRecordTitleCustom.Name = "colRecordTitleCustom";
            this.colRecordTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPageCurve
            // 
            this.tabPageCurve.Controls.Add(this.btnAddCurve);
            this.tabPageCurve.Controls.Add(this.panelCurve);
            this.tabPageCurve.Location = new System.Drawing.Point(4, 22);
            this.tabPageCurve.Name = "tabPageCurve";
            this.tabPageCurve.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCurve.Size = new System.Drawing.Size(571, 303);
            this.tabPageCurve.TabIndex = 4;
            this.tabPageCurve.Text = "曲线";
            this.tabPageCurve.UseVisualStyleBackColor = true;
            // 
            // btnAddCurve
            // 
            this.btnAddCurve.Location = new System.Drawing.Point(26, 32);
            this.btnAddCurve.Name = "btnAddCurve";
            this.btnAddCurve.Size = new System.Drawing.Size(128, 31);
            this.btnAddCurve.TabIndex = 0;
            this.btnAddCurve.Text = "添加曲线";
            this.btnAddCurve.UseVisualStyleBackColor = true;
            this.btnAddCurve.Click += new System.EventHandler(this.btnAddCurve_Click);
            // 
            // panelCurve
            // 
            this.panelCurve.Controls.Add(this.advTreeCurve);
            this.panelCurve.Location = new System.Drawing.Point(172, 4);
            this.panelCurve.Name = "panelCurve";
            this.panelCurve.Size = new System.Drawing.Size(392, 294);
            this.panelCurve.TabIndex = 3;
            // 
            // advTreeCurve
            // 
            this.advTreeCurve.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeCurve.AllowDrop = true;
            this.advTreeCurve.AllowExternalDrop = false;
            this.advTreeCurve.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeCurve.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeCurve.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeCurve.CellStyleDefault = this.elementStyle1;
            this.advTreeCurve.ContextMenuStrip = this.contextMenuStripCurve;
            this.advTreeCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeCurve.DragDropEnabled = false;
            this.advTreeCurve.ExpandWidth = 5;
            this.advTreeCurve.Location = new System.Drawing.Point(0, 0);
            this.advTreeCurve.Name = "advTreeCurve";
            this.advTreeCurve.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.advTreeCurve.NodesConnector = this.nodeConnector1;
            this.advTreeCurve.NodeStyle = this.elementStyle1;
            this.advTreeCurve.NodeStyleMouseOver = this.elementStyle2;
            this.advTreeCurve.NodeStyleSelected = this.elementStyle2;
            this.advTreeCurve.PathSeparator = ";";
            this.advTreeCurve.SelectionBox = false;
            this.advTreeCurve.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
            this.advTreeCurve.Size = new System.Drawing.Size(392, 294);
            this.advTreeCurve.Styles.Add(this.elementStyle1);
            this.advTreeCurve.Styles.Add(this.elementStyle2);
            this.advTreeCurve.TabIndex = 1;
            this.advTreeCurve.Text = "advTree1";
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // contextMenuStripCurve
            // 
            this.contextMenuStripCurve.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDelCurve});
            this.contextMenuStripCurve.Name = "contextMenuStripCurve";
            this.contextMenuStripCurve.Size = new System.Drawing.Size(101, 26);
            this.contextMenuStripCurve.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCurve_Opening);
            // 
            // MenuItemDelCurve
            // 
            this.MenuItemDelCurve.Name = "MenuItemDelCurve";
            this.MenuItemDelCurve.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDelCurve.Text = "删除";
            this.MenuItemDelCurve.Click += new System.EventHandler(this.MenuItemDelCurve_Click);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Text = "node1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle2.BackColor2 = System.Drawing.SystemColors.ActiveBorder;
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            // 
            // tabPageAux
            // 
            this.tabPageAux.Controls.Add(this.lblAuxDataStartRow);
            this.tabPageAux.Controls.Add(this.txtAuxDataStartRow);
            this.tabPageAux.Controls.Add(this.dataGridViewAux);
            this.tabPageAux.Location = new System.Drawing.Point(4, 22);
            this.tabPageAux.Name = "tabPageAux";
            this.tabPageAux.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAux.Size = new System.Drawing.Size(571, 303);
            this.tabPageAux.TabIndex = 5;
            this.tabPageAux.Text = "辅助通道";
            this.tabPageAux.UseVisualStyleBackColor = true;
            // 
            // lblAuxDataStartRow
            // 
            this.lblAuxDataStartRow.AutoSize = true;
            this.lblAuxDataStartRow.Location = new System.Drawing.Point(17, 149);
            this.lblAuxDataStartRow.Name = "lblAuxDataStartRow";
            this.lblAuxDataStartRow.Size = new System.Drawing.Size(53, 12);
            this.lblAuxDataStartRow.TabIndex = 99;
            this.lblAuxDataStartRow.Text = "起始行号";
            // 
            // txtAuxDataStartRow
            // 
            this.txtAuxDataStartRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAuxDataStartRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuxDataStartRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAuxDataStartRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAuxDataStartRow.Location = new System.Drawing.Point(107, 143);
            this.txtAuxDataStartRow.Max = 100000D;
            this.txtAuxDataStartRow.MaxLength = 10;
            this.txtAuxDataStartRow.Name = "txtAuxDataStartRow";
            this.txtAuxDataStartRow.Size = new System.Drawing.Size(84, 23);
            this.txtAuxDataStartRow.TabIndex = 98;
            this.txtAuxDataStartRow.Text = "1";
            this.txtAuxDataStartRow.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAuxDataStartRow.TextEncode")));
            this.txtAuxDataStartRow.TextInputType = CommonCtrl.LimitTextBox.InputType.气压;
            // 
            // dataGridViewAux
            // 
            this.dataGridViewAux.AllowUserToAddRows = false;
            this.dataGridViewAux.AllowUserToResizeRows = false;
            this.dataGridViewAux.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewAux.bIntervalColor = false;
            this.dataGridViewAux.bNeedDisableGray = false;
            this.dataGridViewAux.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAux.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAux.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewAux.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAux.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelectAux,
            this.colAuxParam});
            this.dataGridViewAux.ContextMenuStrip = this.contextMenuStripSelect;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAux.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewAux.EnableHeadersVisualStyles = false;
            this.dataGridViewAux.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewAux.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewAux.Location = new System.Drawing.Point(208, 6);
            this.dataGridViewAux.Name = "dataGridViewAux";
            this.dataGridViewAux.ReDrawHead = false;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAux.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewAux.RowHeadersVisible = false;
            this.dataGridViewAux.RowTemplate.Height = 23;
            this.dataGridViewAux.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAux.Size = new System.Drawing.Size(357, 291);
            this.dataGridViewAux.TabIndex = 1;
            // 
            // colSelectAux
            // 
            this.colSelectAux.FillWeight = 70F;
            this.colSelectAux.HeaderText = "选择";
            this.colSelectAux.MinimumWidth = 70;
            this.colSelectAux.Name = "colSelectAux";
            this.colSelectAux.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colAuxParam
            // 
            this.colAuxParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuxParam.HeaderText = "参数";
            this.colAuxParam.Name = "colAuxParam";
            this.colAuxParam.ReadOnly = true;
            this.colAuxParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBoxExcelSet
            // 
            this.groupBoxExcelSet.Controls.Add(this.lblSheetNameFree);
            this.groupBoxExcelSet.Controls.Add(this.txtSheetNameFree);
            this.groupBoxExcelSet.Controls.Add(this.checkBoxFree);
            this.groupBoxExcelSet.Controls.Add(this.lblSheetNameLog);
            this.groupBoxExcelSet.Controls.Add(this.txtSheetNameLog);
            this.groupBoxExcelSet.Controls.Add(this.checkBoxLog);
            this.groupBoxExcelSet.Controls.Add(this.lblSheetNameUnit);
            this.groupBoxExcelSet.Controls.Add(this.txtSheetNameUnit);
            this.groupBoxExcelSet.Controls.Add(this.checkBoxUnit);
            this.groupBoxExcelSet.Controls.Add(this.lblSheetNameAux);
            this.groupBoxExcelSet.Controls.Add(this.lblSheetNameCurve);
            this.groupBoxExcelSet.Controls.Add(this.lblSheetNameRecord);
            this.groupBoxExcelSet.Controls.Add(this.lblSheetNameStep);
            this.groupBoxExcelSet.Controls.Add(this.lblSheetNameCycle);
            this.groupBoxExcelSet.Controls.Add(this.lblSheetNameChlInfo);
            this.groupBoxExcelSet.Controls.Add(this.txtSheetNameAux);
            this.groupBoxExcelSet.Controls.Add(this.txtSheetNameCurve);
            this.groupBoxExcelSet.Controls.Add(this.txtSheetNameRecord);
            this.groupBoxExcelSet.Controls.Add(this.txtSheetNameStep);
            this.groupBoxExcelSet.Controls.Add(this.txtSheetNameCycle);
            this.groupBoxExcelSet.Controls.Add(this.txtSheetNameChlInfo);
            this.groupBoxExcelSet.Controls.Add(this.checkBoxAux);
            this.groupBoxExcelSet.Controls.Add(this.checkBoxCurve);
            this.groupBoxExcelSet.Controls.Add(this.checkBoxRecord);
            this.groupBoxExcelSet.Controls.Add(this.checkBoxStep);
            this.groupBoxExcelSet.Controls.Add(this.checkBoxCycle);
            this.groupBoxExcelSet.Controls.Add(this.checkBoxChlInfo);
            this.groupBoxExcelSet.Location = new System.Drawing.Point(2, 367);
            this.groupBoxExcelSet.Name = "groupBoxExcelSet";
            this.groupBoxExcelSet.Size = new System.Drawing.Size(575, 234);
            this.groupBoxExcelSet.TabIndex = 7;
            this.groupBoxExcelSet.TabStop = false;
            this.groupBoxExcelSet.Text = "Excel设置";
            // 
            // lblSheetNameFree
            // 
            this.lblSheetNameFree.AutoSize = true;
            this.lblSheetNameFree.Location = new System.Drawing.Point(318, 207);
            this.lblSheetNameFree.Name = "lblSheetNameFree";
            this.lblSheetNameFree.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameFree.TabIndex = 27;
            this.lblSheetNameFree.Text = "Sheet标签名称";
            // 
            // txtSheetNameFree
            // 
            this.txtSheetNameFree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSheetNameFree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNameFree.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSheetNameFree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSheetNameFree.Location = new System.Drawing.Point(212, 201);
            this.txtSheetNameFree.MaxLength = 31;
            this.txtSheetNameFree.Name = "txtSheetNameFree";
            this.txtSheetNameFree.RegexValue = ":\\/?*[]";
            this.txtSheetNameFree.Size = new System.Drawing.Size(100, 23);
            this.txtSheetNameFree.TabIndex = 26;
            this.txtSheetNameFree.Text = "idle";
            this.txtSheetNameFree.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSheetNameFree.TextEncode")));
            this.txtSheetNameFree.TextInputType = CommonCtrl.LimitTextBox.InputType.汉字与空格非法字符;
            // 
            // checkBoxFree
            // 
            this.checkBoxFree.AutoSize = true;
            this.checkBoxFree.Location = new System.Drawing.Point(26, 206);
            this.checkBoxFree.Name = "checkBoxFree";
            this.checkBoxFree.Size = new System.Drawing.Size(72, 16);
            this.checkBoxFree.TabIndex = 25;
            this.checkBoxFree.Text = "闲时数据";
            this.checkBoxFree.UseVisualStyleBackColor = true;
            // 
            // lblSheetNameLog
            // 
            this.lblSheetNameLog.AutoSize = true;
            this.lblSheetNameLog.Location = new System.Drawing.Point(318, 183);
            this.lblSheetNameLog.Name = "lblSheetNameLog";
            this.lblSheetNameLog.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameLog.TabIndex = 24;
            this.lblSheetNameLog.Text = "Sheet标签名称";
            // 
            // txtSheetNameLog
            // 
            this.txtSheetNameLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSheetNameLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNameLog.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSheetNameLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSheetNameLog.Location = new System.Drawing.Point(212, 177);
            this.txtSheetNameLog.MaxLength = 31;
            this.txtSheetNameLog.Name = "txtSheetNameLog";
            this.txtSheetNameLog.RegexValue = ":\\/?*[]";
            this.txtSheetNameLog.Size = new System.Drawing.Size(100, 23);
            this.txtSheetNameLog.TabIndex = 23;
            this.txtSheetNameLog.Text = "log";
            this.txtSheetNameLog.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSheetNameLog.TextEncode")));
            this.txtSheetNameLog.TextInputType = CommonCtrl.LimitTextBox.InputType.汉字与空格非法字符;
            // 
            // checkBoxLog
            // 
            this.checkBoxLog.AutoSize = true;
            this.checkBoxLog.Location = new System.Drawing.Point(26, 182);
            this.checkBoxLog.Name = "checkBoxLog";
            this.checkBoxLog.Size = new System.Drawing.Size(48, 16);
            this.checkBoxLog.TabIndex = 22;
            this.checkBoxLog.Text = "日志";
            this.checkBoxLog.UseVisualStyleBackColor = true;
            // 
            // lblSheetNameUnit
            // 
            this.lblSheetNameUnit.AutoSize = true;
            this.lblSheetNameUnit.Location = new System.Drawing.Point(318, 15);
            this.lblSheetNameUnit.Name = "lblSheetNameUnit";
            this.lblSheetNameUnit.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameUnit.TabIndex = 21;
            this.lblSheetNameUnit.Text = "Sheet标签名称";
            // 
            // txtSheetNameUnit
            // 
            this.txtSheetNameUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSheetNameUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNameUnit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSheetNameUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSheetNameUnit.Location = new System.Drawing.Point(212, 9);
            this.txtSheetNameUnit.MaxLength = 31;
            this.txtSheetNameUnit.Name = "txtSheetNameUnit";
            this.txtSheetNameUnit.RegexValue = ":\\/?*[]";
            this.txtSheetNameUnit.Size = new System.Drawing.Size(100, 23);
            this.txtSheetNameUnit.TabIndex = 20;
            this.txtSheetNameUnit.Text = "test";
            this.txtSheetNameUnit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSheetNameUnit.TextEncode")));
            this.txtSheetNameUnit.TextInputType = CommonCtrl.LimitTextBox.InputType.汉字与空格非法字符;
            // 
            // checkBoxUnit
            // 
            this.checkBoxUnit.AutoSize = true;
            this.checkBoxUnit.Checked = true;
            this.checkBoxUnit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUnit.Location = new System.Drawing.Point(26, 14);
            this.checkBoxUnit.Name = "checkBoxUnit";
            this.checkBoxUnit.Size = new System.Drawing.Size(48, 16);
            this.checkBoxUnit.TabIndex = 19;
            this.checkBoxUnit.Text = "单位";
            this.checkBoxUnit.UseVisualStyleBackColor = true;
            // 
            // lblSheetNameAux
            // 
            this.lblSheetNameAux.AutoSize = true;
            this.lblSheetNameAux.Location = new System.Drawing.Point(318, 159);
            this.lblSheetNameAux.Name = "lblSheetNameAux";
            this.lblSheetNameAux.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameAux.TabIndex = 18;
            this.lblSheetNameAux.Text = "Sheet标签名称";
            // 
            // lblSheetNameCurve
            // 
            this.lblSheetNameCurve.AutoSize = true;
            this.lblSheetNameCurve.Location = new System.Drawing.Point(318, 136);
            this.lblSheetNameCurve.Name = "lblSheetNameCurve";
            this.lblSheetNameCurve.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameCurve.TabIndex = 17;
            this.lblSheetNameCurve.Text = "Sheet标签名称";
            // 
            // lblSheetNameRecord
            // 
            this.lblSheetNameRecord.AutoSize = true;
            this.lblSheetNameRecord.Location = new System.Drawing.Point(318, 110);
            this.lblSheetNameRecord.Name = "lblSheetNameRecord";
            this.lblSheetNameRecord.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameRecord.TabIndex = 16;
            this.lblSheetNameRecord.Text = "Sheet标签名称";
            // 
            // lblSheetNameStep
            // 
            this.lblSheetNameStep.AutoSize = true;
            this.lblSheetNameStep.Location = new System.Drawing.Point(318, 87);
            this.lblSheetNameStep.Name = "lblSheetNameStep";
            this.lblSheetNameStep.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameStep.TabIndex = 15;
            this.lblSheetNameStep.Text = "Sheet标签名称";
            // 
            // lblSheetNameCycle
            // 
            this.lblSheetNameCycle.AutoSize = true;
            this.lblSheetNameCycle.Location = new System.Drawing.Point(318, 63);
            this.lblSheetNameCycle.Name = "lblSheetNameCycle";
            this.lblSheetNameCycle.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameCycle.TabIndex = 14;
            this.lblSheetNameCycle.Text = "Sheet标签名称";
            // 
            // lblSheetNameChlInfo
            // 
            this.lblSheetNameChlInfo.AutoSize = true;
            this.lblSheetNameChlInfo.Location = new System.Drawing.Point(318, 39);
            this.lblSheetNameChlInfo.Name = "lblSheetNameChlInfo";
            this.lblSheetNameChlInfo.Size = new System.Drawing.Size(83, 12);
            this.lblSheetNameChlInfo.TabIndex = 13;
            this.lblSheetNameChlInfo.Text = "Sheet标签名称";
            // 
            // txtSheetNameAux
            // 
            this.txtSheetNameAux.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSheetNameAux.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNameAux.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSheetNameAux.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSheetNameAux.Location = new System.Drawing.Point(212, 153);
            this.txtSheetNameAux.MaxLength = 31;
            this.txtSheetNameAux.Name = "txtSheetNameAux";
            this.txtSheetNameAux.RegexValue = ":\\/?*[]";
            this.txtSheetNameAux.Size = new System.Drawing.Size(100, 23);
            this.txtSheetNameAux.TabIndex = 12;
            this.txtSheetNameAux.Text = "aux";
            this.txtSheetNameAux.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSheetNameAux.TextEncode")));
            this.txtSheetNameAux.TextInputType = CommonCtrl.LimitTextBox.InputType.汉字与空格非法字符;
            // 
            // txtSheetNameCurve
            // 
            this.txtSheetNameCurve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSheetNameCurve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNameCurve.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSheetNameCurve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSheetNameCurve.Location = new System.Drawing.Point(212, 129);
            this.txtSheetNameCurve.MaxLength = 31;
            this.txtSheetNameCurve.Name = "txtSheetNameCurve";
            this.txtSheetNameCurve.RegexValue = ":\\/?*[]";
            this.txtSheetNameCurve.Size = new System.Drawing.Size(100, 23);
            this.txtSheetNameCurve.TabIndex = 11;
            this.txtSheetNameCurve.Text = "curve";
            this.txtSheetNameCurve.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSheetNameCurve.TextEncode")));
            this.txtSheetNameCurve.TextInputType = CommonCtrl.LimitTextBox.InputType.汉字与空格非法字符;
            // 
            // txtSheetNameRecord
            // 
            this.txtSheetNameRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSheetNameRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNameRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSheetNameRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSheetNameRecord.Location = new System.Drawing.Point(212, 105);
            this.txtSheetNameRecord.MaxLength = 31;
            this.txtSheetNameRecord.Name = "txtSheetNameRecord";
            this.txtSheetNameRecord.RegexValue = ":\\/?*[]";
            this.txtSheetNameRecord.Size = new System.Drawing.Size(100, 23);
            this.txtSheetNameRecord.TabIndex = 10;
            this.txtSheetNameRecord.Text = "record";
            this.txtSheetNameRecord.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSheetNameRecord.TextEncode")));
            this.txtSheetNameRecord.TextInputType = CommonCtrl.LimitTextBox.InputType.汉字与空格非法字符;
            // 
            // txtSheetNameStep
            // 
            this.txtSheetNameStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSheetNameStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNameStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSheetNameStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSheetNameStep.Location = new System.Drawing.Point(212, 81);
            this.txtSheetNameStep.MaxLength = 31;
            this.txtSheetNameStep.Name = "txtSheetNameStep";
            this.txtSheetNameStep.RegexValue = ":\\/?*[]";
            this.txtSheetNameStep.Size = new System.Drawing.Size(100, 23);
            this.txtSheetNameStep.TabIndex = 9;
            this.txtSheetNameStep.Text = "step";
            this.txtSheetNameStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSheetNameStep.TextEncode")));
            this.txtSheetNameStep.TextInputType = CommonCtrl.LimitTextBox.InputType.汉字与空格非法字符;
            // 
            // txtSheetNameCycle
            // 
            this.txtSheetNameCycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSheetNameCycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNameCycle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSheetNameCycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSheetNameCycle.Location = new System.Drawing.Point(212, 57);
            this.txtSheetNameCycle.MaxLength = 31;
            this.txtSheetNameCycle.Name = "txtSheetNameCycle";
            this.txtSheetNameCycle.RegexValue = ":\\/?*[]";
            this.txtSheetNameCycle.Size = new System.Drawing.Size(100, 23);
            this.txtSheetNameCycle.TabIndex = 8;
            this.txtSheetNameCycle.Text = "cycle";
            this.txtSheetNameCycle.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSheetNameCycle.TextEncode")));
            this.txtSheetNameCycle.TextInputType = CommonCtrl.LimitTextBox.InputType.汉字与空格非法字符;
            // 
            // txtSheetNameChlInfo
            // 
            this.txtSheetNameChlInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSheetNameChlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNameChlInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSheetNameChlInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSheetNameChlInfo.Location = new System.Drawing.Point(212, 33);
            this.txtSheetNameChlInfo.MaxLength = 31;
            this.txtSheetNameChlInfo.Name = "txtSheetNameChlInfo";
            this.txtSheetNameChlInfo.RegexValue = ":\\/?*[]";
            this.txtSheetNameChlInfo.Size = new System.Drawing.Size(100, 23);
            this.txtSheetNameChlInfo.TabIndex = 7;
            this.txtSheetNameChlInfo.Text = "test";
            this.txtSheetNameChlInfo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSheetNameChlInfo.TextEncode")));
            this.txtSheetNameChlInfo.TextInputType = CommonCtrl.LimitTextBox.InputType.汉字与空格非法字符;
            // 
            // checkBoxAux
            // 
            this.checkBoxAux.AutoSize = true;
            this.checkBoxAux.Location = new System.Drawing.Point(26, 158);
            this.checkBoxAux.Name = "checkBoxAux";
            this.checkBoxAux.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAux.TabIndex = 5;
            this.checkBoxAux.Text = "辅助通道";
            this.checkBoxAux.UseVisualStyleBackColor = true;
            // 
            // checkBoxCurve
            // 
            this.checkBoxCurve.AutoSize = true;
            this.checkBoxCurve.Location = new System.Drawing.Point(26, 134);
            this.checkBoxCurve.Name = "checkBoxCurve";
            this.checkBoxCurve.Size = new System.Drawing.Size(48, 16);
            this.checkBoxCurve.TabIndex = 4;
            this.checkBoxCurve.Text = "曲线";
            this.checkBoxCurve.UseVisualStyleBackColor = true;
            // 
            // checkBoxRecord
            // 
            this.checkBoxRecord.AutoSize = true;
            this.checkBoxRecord.Location = new System.Drawing.Point(26, 110);
            this.checkBoxRecord.Name = "checkBoxRecord";
            this.checkBoxRecord.Size = new System.Drawing.Size(60, 16);
            this.checkBoxRecord.TabIndex = 3;
            this.checkBoxRecord.Text = "记录层";
            this.checkBoxRecord.UseVisualStyleBackColor = true;
            // 
            // checkBoxStep
            // 
            this.checkBoxStep.AutoSize = true;
            this.checkBoxStep.Location = new System.Drawing.Point(26, 86);
            this.checkBoxStep.Name = "checkBoxStep";
            this.checkBoxStep.Size = new System.Drawing.Size(60, 16);
            this.checkBoxStep.TabIndex = 2;
            this.checkBoxStep.Text = "工步层";
            this.checkBoxStep.UseVisualStyleBackColor = true;
            // 
            // checkBoxCycle
            // 
            this.checkBoxCycle.AutoSize = true;
            this.checkBoxCycle.Location = new System.Drawing.Point(26, 62);
            this.checkBoxCycle.Name = "checkBoxCycle";
            this.checkBoxCycle.Size = new System.Drawing.Size(60, 16);
            this.checkBoxCycle.TabIndex = 1;
            this.checkBoxCycle.Text = "循环层";
            this.checkBoxCycle.UseVisualStyleBackColor = true;
            // 
            // checkBoxChlInfo
            // 
            this.checkBoxChlInfo.AutoSize = true;
            this.checkBoxChlInfo.Location = new System.Drawing.Point(26, 38);
            this.checkBoxChlInfo.Name = "checkBoxChlInfo";
            this.checkBoxChlInfo.Size = new System.Drawing.Size(72, 16);
            this.checkBoxChlInfo.TabIndex = 0;
            this.checkBoxChlInfo.Text = "通道信息";
            this.checkBoxChlInfo.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(400, 607);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(495, 607);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBoxTxtSet
            // 
            this.groupBoxTxtSet.Controls.Add(this.radioButtonDetail);
            this.groupBoxTxtSet.Controls.Add(this.radioButtonStep);
            this.groupBoxTxtSet.Controls.Add(this.radioButtonCycle);
            this.groupBoxTxtSet.Location = new System.Drawing.Point(12, 610);
            this.groupBoxTxtSet.Name = "groupBoxTxtSet";
            this.groupBoxTxtSet.Size = new System.Drawing.Size(214, 160);
            this.groupBoxTxtSet.TabIndex = 10;
            this.groupBoxTxtSet.TabStop = false;
            this.groupBoxTxtSet.Text = "TXT设置";
            this.groupBoxTxtSet.Visible = false;
            // 
            // radioButtonDetail
            // 
            this.radioButtonDetail.AutoSize = true;
            this.radioButtonDetail.Location = new System.Drawing.Point(26, 102);
            this.radioButtonDetail.Name = "radioButtonDetail";
            this.radioButtonDetail.Size = new System.Drawing.Size(59, 16);
            this.radioButtonDetail.TabIndex = 2;
            this.radioButtonDetail.Text = "记录层";
            this.radioButtonDetail.UseVisualStyleBackColor = true;
            // 
            // radioButtonStep
            // 
            this.radioButtonStep.AutoSize = true;
            this.radioButtonStep.Location = new System.Drawing.Point(26, 71);
            this.radioButtonStep.Name = "radioButtonStep";
            this.radioButtonStep.Size = new System.Drawing.Size(59, 16);
            this.radioButtonStep.TabIndex = 1;
            this.radioButtonStep.Text = "工步层";
            this.radioButtonStep.UseVisualStyleBackColor = true;
            // 
            // radioButtonCycle
            // 
            this.radioButtonCycle.AutoSize = true;
            this.radioButtonCycle.Checked = true;
            this.radioButtonCycle.Location = new System.Drawing.Point(26, 40);
            this.radioButtonCycle.Name = "radioButtonCycle";
            this.radioButtonCycle.Size = new System.Drawing.Size(59, 16);
            this.radioButtonCycle.TabIndex = 0;
            this.radioButtonCycle.TabStop = true;
            this.radioButtonCycle.Text = "循环层";
            this.radioButtonCycle.UseVisualStyleBackColor = true;
            // 
            // ExportCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 638);
            this.Controls.Add(this.groupBoxTxtSet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxExcelSet);
            this.Controls.Add(this.tabControl);
            this.EnableResize = false;
            this.HeadHeight = 26;
            this.MaxBox = false;
            this.MaximizeBox = false;
            this.MinBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportCustom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义报表设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportCustom_FormClosing);
            this.Load += new System.EventHandler(this.ExportCustom_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.groupBoxExcelSet, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.groupBoxTxtSet, 0);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageUnit.ResumeLayout(false);
            this.tabPageUnit.PerformLayout();
            this.panelUnitAppend.ResumeLayout(false);
            this.panelUnitAppend.PerformLayout();
            this.tabPageChlInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepInfo)).EndInit();
            this.contextMenuStripSelect.ResumeLayout(false);
            this.tabPageCycle.ResumeLayout(false);
            this.tabPageCycle.PerformLayout();
            this.panelCycleParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCycle)).EndInit();
            this.groupBoxCycleRange.ResumeLayout(false);
            this.groupBoxCycleRange.PerformLayout();
            this.tabPageStep.ResumeLayout(false);
            this.tabPageStep.PerformLayout();
            this.groupBoxStepType.ResumeLayout(false);
            this.groupBoxStepType.PerformLayout();
            this.groupBoxStepRange.ResumeLayout(false);
            this.groupBoxStepRange.PerformLayout();
            this.panelStepParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStep)).EndInit();
            this.tabPageRecord.ResumeLayout(false);
            this.tabPageRecord.PerformLayout();
            this.groupBoxStepTypeDetail.ResumeLayout(false);
            this.groupBoxStepTypeDetail.PerformLayout();
            this.groupBoxStepRangeDetail.ResumeLayout(false);
            this.groupBoxStepRangeDetail.PerformLayout();
            this.groupBoxCycleRangeDetail.ResumeLayout(false);
            this.groupBoxCycleRangeDetail.PerformLayout();
            this.panelDetailParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecord)).EndInit();
            this.tabPageCurve.ResumeLayout(false);
            this.panelCurve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCurve)).EndInit();
            this.contextMenuStripCurve.ResumeLayout(false);
            this.tabPageAux.ResumeLayout(false);
            this.tabPageAux.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAux)).EndInit();
            this.groupBoxExcelSet.ResumeLayout(false);
            this.groupBoxExcelSet.PerformLayout();
            this.groupBoxTxtSet.ResumeLayout(false);
            this.groupBoxTxtSet.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
