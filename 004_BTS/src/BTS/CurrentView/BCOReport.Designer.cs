namespace BTS.CurrentView
{
    partial class BCOReport
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BCOReport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageTimeDisPlay = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.groupParameter = new System.Windows.Forms.GroupBox();
            this.dataGridViewExportMode = new CommonCtrl.DataGridViewNF();
            this.colExportIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExportCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colExportValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupCycleSetting = new System.Windows.Forms.GroupBox();
            this.pnlStepType = new System.Windows.Forms.Panel();
            this.rbtnReset = new System.Windows.Forms.RadioButton();
            this.rbtnDisCharge = new System.Windows.Forms.RadioButton();
            this.txtStepNumber = new CommonCtrl.LimitTextBox();
            this.lblStepNumber = new System.Windows.Forms.Label();
            this.groupGraph = new System.Windows.Forms.GroupBox();
            this.dataGridViewggrahX = new CommonCtrl.DataGridViewNF();
            this.colExporgrahtXIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExporgrahXCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colExporgrahXValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewggrahY = new CommonCtrl.DataGridViewNF();
            this.colExporgrahtIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExporgrahCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colExporgrahValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblYaxis = new System.Windows.Forms.Label();
            this.lblXaxis = new System.Windows.Forms.Label();
            this.chkGraph = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnExportDir = new System.Windows.Forms.Button();
            this.txtExportDir = new System.Windows.Forms.TextBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tabPageCycleDisPlay = new System.Windows.Forms.TabPage();
            this.tabPageUnit = new System.Windows.Forms.TabPage();
            this.txtRadioEng = new CommonCtrl.LimitTextBox();
            this.txtRadioCap = new CommonCtrl.LimitTextBox();
            this.txtRadioCurr = new CommonCtrl.LimitTextBox();
            this.txtRadioVolt = new CommonCtrl.LimitTextBox();
            this.txtRadioTime = new CommonCtrl.LimitTextBox();
            this.lblUnit = new DevComponents.DotNetBar.LabelX();
            this.lblRadio = new DevComponents.DotNetBar.LabelX();
            this.lblEng = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEng = new System.Windows.Forms.ComboBox();
            this.lblCap = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCap = new System.Windows.Forms.ComboBox();
            this.lblCurr = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCurr = new System.Windows.Forms.ComboBox();
            this.lblVolt = new DevComponents.DotNetBar.LabelX();
            this.comboBoxVolt = new System.Windows.Forms.ComboBox();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.comboBoxTime = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPageTimeDisPlay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExportMode)).BeginInit();
            this.groupCycleSetting.SuspendLayout();
            this.pnlStepType.SuspendLayout();
            this.groupGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewggrahX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewggrahY)).BeginInit();
            this.tabPageUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageTimeDisPlay);
            this.tabControl1.Controls.Add(this.tabPageCycleDisPlay);
            this.tabControl1.Controls.Add(this.tabPageUnit);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(815, 554);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageTimeDisPlay
            // 
            this.tabPageTimeDisPlay.Controls.Add(this.panel1);
            this.tabPageTimeDisPlay.Location = new System.Drawing.Point(4, 22);
            this.tabPageTimeDisPlay.Name = "tabPageTimeDisPlay";
            this.tabPageTimeDisPlay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTimeDisPlay.Size = new System.Drawing.Size(807, 528);
            this.tabPageTimeDisPlay.TabIndex = 0;
            this.tabPageTimeDisPlay.Text = "记录层";
            this.tabPageTimeDisPlay.UseVisualStyleBackColor = true;
            this.tabPageTimeDisPlay.Leave += new System.EventHandler(this.tabPageCycleDisPlay_Leave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.circularProgress1);
            this.panel1.Controls.Add(this.groupParameter);
            this.panel1.Controls.Add(this.groupCycleSetting);
            this.panel1.Controls.Add(this.groupGraph);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnExportDir);
            this.panel1.Controls.Add(this.txtExportDir);
            this.panel1.Controls.Add(this.txtFileName);
            this.panel1.Controls.Add(this.lblDir);
            this.panel1.Controls.Add(this.lblFileName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 450);
            this.panel1.TabIndex = 0;
            // 
            // circularProgress1
            // 
            this.circularProgress1.BackColor = System.Drawing.Color.White;
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress1.Location = new System.Drawing.Point(325, 227);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.PieBorderLight = System.Drawing.Color.White;
            this.circularProgress1.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Pie;
            this.circularProgress1.ProgressColor = System.Drawing.Color.SpringGreen;
            this.circularProgress1.ProgressTextVisible = true;
            this.circularProgress1.Size = new System.Drawing.Size(94, 94);
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 0;
            this.circularProgress1.Visible = false;
            // 
            // groupParameter
            // 
            this.groupParameter.Controls.Add(this.dataGridViewExportMode);
            this.groupParameter.Location = new System.Drawing.Point(0, 24);
            this.groupParameter.Name = "groupParameter";
            this.groupParameter.Size = new System.Drawing.Size(238, 255);
            this.groupParameter.TabIndex = 1;
            this.groupParameter.TabStop = false;
            this.groupParameter.Text = "导出参数";
            // 
            // dataGridViewExportMode
            // 
            this.dataGridViewExportMode.AllowUserToAddRows = false;
            this.dataGridViewExportMode.AllowUserToResizeRows = false;
            this.dataGridViewExportMode.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewExportMode.bIntervalColor = false;
            this.dataGridViewExportMode.bNeedDisableGray = false;
            this.dataGridViewExportMode.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewExportMode.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewExportMode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewExportMode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExportMode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colExportIndex,
            this.colExportCheck,
            this.colExportValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewExportMode.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewExportMode.EnableHeadersVisualStyles = false;
            this.dataGridViewExportMode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewExportMode.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewExportMode.Location = new System.Drawing.Point(2, 48);
            this.dataGridViewExportMode.MultiSelect = false;
            this.dataGridViewExportMode.Name = "dataGridViewExportMode";
            this.dataGridViewExportMode.ReDrawHead = false;
            this.dataGridViewExportMode.RowHeadersVisible = false;
            this.dataGridViewExportMode.RowTemplate.Height = 23;
            this.dataGridViewExportMode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewExportMode.Size = new System.Drawing.Size(229, 196);
            this.dataGridViewExportMode.TabIndex = 37;
            // 
            // colExportIndex
            // 
            this.colExportIndex.HeaderText = "序号";
            this.colExportIndex.Name = "colExportIndex";
            this.colExportIndex.ReadOnly = true;
            this.colExportIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colExportIndex.Width = 60;
            // 
            // colExportCheck
            // 
            this.colExportCheck.HeaderText = "选择";
            this.colExportCheck.Name = "colExportCheck";
            this.colExportCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colExportCheck.Width = 60;
            // 
            // colExportValue
            // 
            this.colExportValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colExportValue.HeaderText = "参数";
            this.colExportValue.Name = "colExportValue";
            this.colExportValue.ReadOnly = true;
            this.colExportValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupCycleSetting
            // 
            this.groupCycleSetting.Controls.Add(this.pnlStepType);
            this.groupCycleSetting.Controls.Add(this.txtStepNumber);
            this.groupCycleSetting.Controls.Add(this.lblStepNumber);
            this.groupCycleSetting.ForeColor = System.Drawing.Color.Black;
            this.groupCycleSetting.Location = new System.Drawing.Point(0, 292);
            this.groupCycleSetting.Name = "groupCycleSetting";
            this.groupCycleSetting.Size = new System.Drawing.Size(733, 51);
            this.groupCycleSetting.TabIndex = 40;
            this.groupCycleSetting.TabStop = false;
            this.groupCycleSetting.Text = "循环统计";
            // 
            // pnlStepType
            // 
            this.pnlStepType.Controls.Add(this.rbtnReset);
            this.pnlStepType.Controls.Add(this.rbtnDisCharge);
            this.pnlStepType.Location = new System.Drawing.Point(277, 18);
            this.pnlStepType.Name = "pnlStepType";
            this.pnlStepType.Size = new System.Drawing.Size(174, 24);
            this.pnlStepType.TabIndex = 63;
            // 
            // rbtnReset
            // 
            this.rbtnReset.AutoSize = true;
            this.rbtnReset.Location = new System.Drawing.Point(105, 5);
            this.rbtnReset.Name = "rbtnReset";
            this.rbtnReset.Size = new System.Drawing.Size(47, 16);
            this.rbtnReset.TabIndex = 1;
            this.rbtnReset.TabStop = true;
            this.rbtnReset.Text = "搁置";
            this.rbtnReset.UseVisualStyleBackColor = true;
            // 
            // rbtnDisCharge
            // 
            this.rbtnDisCharge.AutoSize = true;
            this.rbtnDisCharge.Location = new System.Drawing.Point(13, 5);
            this.rbtnDisCharge.Name = "rbtnDisCharge";
            this.rbtnDisCharge.Size = new System.Drawing.Size(47, 16);
            this.rbtnDisCharge.TabIndex = 0;
            this.rbtnDisCharge.TabStop = true;
            this.rbtnDisCharge.Text = "放电";
            this.rbtnDisCharge.UseVisualStyleBackColor = true;
            // 
            // txtStepNumber
            // 
            this.txtStepNumber.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtStepNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepNumber.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepNumber.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtStepNumber.Location = new System.Drawing.Point(111, 19);
            this.txtStepNumber.Max = 50D;
            this.txtStepNumber.Min = 0D;
            this.txtStepNumber.Name = "txtStepNumber";
            this.txtStepNumber.Size = new System.Drawing.Size(80, 23);
            this.txtStepNumber.TabIndex = 59;
            this.txtStepNumber.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepNumber.TextEncode")));
            this.txtStepNumber.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblStepNumber
            // 
            this.lblStepNumber.AutoSize = true;
            this.lblStepNumber.Location = new System.Drawing.Point(6, 25);
            this.lblStepNumber.Name = "lblStepNumber";
            this.lblStepNumber.Size = new System.Drawing.Size(65, 12);
            this.lblStepNumber.TabIndex = 5;
            this.lblStepNumber.Text = "循环工步数";
            this.toolTip1.SetToolTip(this.lblStepNumber, "Used to customize the cycle number");
            // 
            // groupGraph
            // 
            this.groupGraph.Controls.Add(this.dataGridViewggrahX);
            this.groupGraph.Controls.Add(this.dataGridViewggrahY);
            this.groupGraph.Controls.Add(this.lblYaxis);
            this.groupGraph.Controls.Add(this.lblXaxis);
            this.groupGraph.Controls.Add(this.chkGraph);
            this.groupGraph.Location = new System.Drawing.Point(244, 24);
            this.groupGraph.Name = "groupGraph";
            this.groupGraph.Size = new System.Drawing.Size(489, 255);
            this.groupGraph.TabIndex = 39;
            this.groupGraph.TabStop = false;
            // 
            // dataGridViewggrahX
            // 
            this.dataGridViewggrahX.AllowUserToAddRows = false;
            this.dataGridViewggrahX.AllowUserToResizeRows = false;
            this.dataGridViewggrahX.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewggrahX.bIntervalColor = false;
            this.dataGridViewggrahX.bNeedDisableGray = false;
            this.dataGridViewggrahX.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewggrahX.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewggrahX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewggrahX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewggrahX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colExporgrahtXIndex,
            this.colExporgrahXCheck,
            this.colExporgrahXValue});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewggrahX.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewggrahX.EnableHeadersVisualStyles = false;
            this.dataGridViewggrahX.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewggrahX.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewggrahX.Location = new System.Drawing.Point(6, 48);
            this.dataGridViewggrahX.MultiSelect = false;
            this.dataGridViewggrahX.Name = "dataGridViewggrahX";
            this.dataGridViewggrahX.ReDrawHead = false;
            this.dataGridViewggrahX.RowHeadersVisible = false;
            this.dataGridViewggrahX.RowTemplate.Height = 23;
            this.dataGridViewggrahX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewggrahX.Size = new System.Drawing.Size(229, 196);
            this.dataGridViewggrahX.TabIndex = 23;
            // 
            // colExporgrahtXIndex
            // 
            this.colExporgrahtXIndex.HeaderText = "序号";
            this.colExporgrahtXIndex.Name = "colExporgrahtXIndex";
            this.colExporgrahtXIndex.ReadOnly = true;
            this.colExporgrahtXIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colExporgrahtXIndex.Width = 60;
            // 
            // colExporgrahXCheck
            // 
            this.colExporgrahXCheck.HeaderText = "选择";
            this.colExporgrahXCheck.Name = "colExporgrahXCheck";
            this.colExporgrahXCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colExporgrahXCheck.Width = 60;
            // 
            // colExporgrahXValue
            // 
            this.colExporgrahXValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colExporgrahXValue.HeaderText = "参数";
            this.colExporgrahXValue.Name = "colExporgrahXValue";
            this.colExporgrahXValue.ReadOnly = true;
            this.colExporgrahXValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewggrahY
            // 
            this.dataGridViewggrahY.AllowUserToAddRows = false;
            this.dataGridViewggrahY.AllowUserToResizeRows = false;
            this.dataGridViewggrahY.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewggrahY.bIntervalColor = false;
            this.dataGridViewggrahY.bNeedDisableGray = false;
            this.dataGridViewggrahY.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewggrahY.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewggrahY.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewggrahY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewggrahY.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colExporgrahtIndex,
            this.colExporgrahCheck,
            this.colExporgrahValue});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewggrahY.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewggrahY.EnableHeadersVisualStyles = false;
            this.dataGridViewggrahY.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewggrahY.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewggrahY.Location = new System.Drawing.Point(250, 48);
            this.dataGridViewggrahY.MultiSelect = false;
            this.dataGridViewggrahY.Name = "dataGridViewggrahY";
            this.dataGridViewggrahY.ReDrawHead = false;
            this.dataGridViewggrahY.RowHeadersVisible = false;
            this.dataGridViewggrahY.RowTemplate.Height = 23;
            this.dataGridViewggrahY.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewggrahY.Size = new System.Drawing.Size(229, 196);
            this.dataGridViewggrahY.TabIndex = 23;
            // 
            // colExporgrahtIndex
            // 
            this.colExporgrahtIndex.HeaderText = "序号";
            this.colExporgrahtIndex.Name = "colExporgrahtIndex";
            this.colExporgrahtIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colExporgrahtIndex.Width = 60;
            // 
            // colExporgrahCheck
            // 
            this.colExporgrahCheck.HeaderText = "选择";
            this.colExporgrahCheck.Name = "colExporgrahCheck";
            this.colExporgrahCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colExporgrahCheck.Width = 60;
            // 
            // colExporgrahValue
            // 
            this.colExporgrahValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colExporgrahValue.HeaderText = "参数";
            this.colExporgrahValue.Name = "colExporgrahValue";
            this.colExporgrahValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblYaxis
            // 
            this.lblYaxis.AutoSize = true;
            this.lblYaxis.Location = new System.Drawing.Point(248, 29);
            this.lblYaxis.Name = "lblYaxis";
            this.lblYaxis.Size = new System.Drawing.Size(29, 12);
            this.lblYaxis.TabIndex = 24;
            this.lblYaxis.Text = "Y轴:";
            // 
            // lblXaxis
            // 
            this.lblXaxis.AutoSize = true;
            this.lblXaxis.Location = new System.Drawing.Point(6, 29);
            this.lblXaxis.Name = "lblXaxis";
            this.lblXaxis.Size = new System.Drawing.Size(29, 12);
            this.lblXaxis.TabIndex = 26;
            this.lblXaxis.Text = "X轴:";
            // 
            // chkGraph
            // 
            this.chkGraph.AutoSize = true;
            this.chkGraph.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.chkGraph.ForeColor = System.Drawing.Color.Black;
            this.chkGraph.Location = new System.Drawing.Point(34, 0);
            this.chkGraph.Name = "chkGraph";
            this.chkGraph.Size = new System.Drawing.Size(72, 16);
            this.chkGraph.TabIndex = 35;
            this.chkGraph.Text = "导出图表";
            this.chkGraph.UseVisualStyleBackColor = false;
            this.chkGraph.CheckedChanged += new System.EventHandler(this.chkGraph_CheckedChanged);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(665, 392);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(68, 23);
            this.btnExport.TabIndex = 32;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportDir
            // 
            this.btnExportDir.Location = new System.Drawing.Point(599, 392);
            this.btnExportDir.Name = "btnExportDir";
            this.btnExportDir.Size = new System.Drawing.Size(47, 23);
            this.btnExportDir.TabIndex = 33;
            this.btnExportDir.Text = "...";
            this.btnExportDir.UseVisualStyleBackColor = true;
            this.btnExportDir.Click += new System.EventHandler(this.btnExportDir_Click);
            // 
            // txtExportDir
            // 
            this.txtExportDir.Location = new System.Drawing.Point(111, 393);
            this.txtExportDir.Name = "txtExportDir";
            this.txtExportDir.Size = new System.Drawing.Size(480, 21);
            this.txtExportDir.TabIndex = 30;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(111, 360);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(480, 21);
            this.txtFileName.TabIndex = 31;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(6, 397);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(53, 12);
            this.lblDir.TabIndex = 28;
            this.lblDir.Text = "导出路径";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(6, 363);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(41, 12);
            this.lblFileName.TabIndex = 29;
            this.lblFileName.Text = "文件名";
            // 
            // tabPageCycleDisPlay
            // 
            this.tabPageCycleDisPlay.Location = new System.Drawing.Point(4, 22);
            this.tabPageCycleDisPlay.Name = "tabPageCycleDisPlay";
            this.tabPageCycleDisPlay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCycleDisPlay.Size = new System.Drawing.Size(807, 528);
            this.tabPageCycleDisPlay.TabIndex = 1;
            this.tabPageCycleDisPlay.Text = "工步层";
            this.tabPageCycleDisPlay.UseVisualStyleBackColor = true;
            this.tabPageCycleDisPlay.Leave += new System.EventHandler(this.tabPageCycleDisPlay_Leave);
            // 
            // tabPageUnit
            // 
            this.tabPageUnit.Controls.Add(this.txtRadioEng);
            this.tabPageUnit.Controls.Add(this.txtRadioCap);
            this.tabPageUnit.Controls.Add(this.txtRadioCurr);
            this.tabPageUnit.Controls.Add(this.txtRadioVolt);
            this.tabPageUnit.Controls.Add(this.txtRadioTime);
            this.tabPageUnit.Controls.Add(this.lblUnit);
            this.tabPageUnit.Controls.Add(this.lblRadio);
            this.tabPageUnit.Controls.Add(this.lblEng);
            this.tabPageUnit.Controls.Add(this.comboBoxEng);
            this.tabPageUnit.Controls.Add(this.lblCap);
            this.tabPageUnit.Controls.Add(this.comboBoxCap);
            this.tabPageUnit.Controls.Add(this.lblCurr);
            this.tabPageUnit.Controls.Add(this.comboBoxCurr);
            this.tabPageUnit.Controls.Add(this.lblVolt);
            this.tabPageUnit.Controls.Add(this.comboBoxVolt);
            this.tabPageUnit.Controls.Add(this.lblTime);
            this.tabPageUnit.Controls.Add(this.comboBoxTime);
            this.tabPageUnit.Location = new System.Drawing.Point(4, 22);
            this.tabPageUnit.Name = "tabPageUnit";
            this.tabPageUnit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUnit.Size = new System.Drawing.Size(807, 528);
            this.tabPageUnit.TabIndex = 2;
            this.tabPageUnit.Text = "单位";
            this.tabPageUnit.UseVisualStyleBackColor = true;
            // 
            // txtRadioEng
            // 
            this.txtRadioEng.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtRadioEng.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioEng.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioEng.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtRadioEng.Location = new System.Drawing.Point(376, 202);
            this.txtRadioEng.Max = 9D;
            this.txtRadioEng.Min = 0D;
            this.txtRadioEng.Name = "txtRadioEng";
            this.txtRadioEng.Size = new System.Drawing.Size(68, 23);
            this.txtRadioEng.TabIndex = 59;
            this.txtRadioEng.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioEng.TextEncode")));
            this.txtRadioEng.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioCap
            // 
            this.txtRadioCap.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtRadioCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioCap.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtRadioCap.Location = new System.Drawing.Point(376, 175);
            this.txtRadioCap.Max = 9D;
            this.txtRadioCap.Min = 0D;
            this.txtRadioCap.Name = "txtRadioCap";
            this.txtRadioCap.Size = new System.Drawing.Size(68, 23);
            this.txtRadioCap.TabIndex = 58;
            this.txtRadioCap.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioCap.TextEncode")));
            this.txtRadioCap.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioCurr
            // 
            this.txtRadioCurr.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtRadioCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioCurr.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtRadioCurr.Location = new System.Drawing.Point(376, 148);
            this.txtRadioCurr.Max = 9D;
            this.txtRadioCurr.Min = 0D;
            this.txtRadioCurr.Name = "txtRadioCurr";
            this.txtRadioCurr.Size = new System.Drawing.Size(68, 23);
            this.txtRadioCurr.TabIndex = 57;
            this.txtRadioCurr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioCurr.TextEncode")));
            this.txtRadioCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioVolt
            // 
            this.txtRadioVolt.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtRadioVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioVolt.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtRadioVolt.Location = new System.Drawing.Point(376, 121);
            this.txtRadioVolt.Max = 9D;
            this.txtRadioVolt.Min = 0D;
            this.txtRadioVolt.Name = "txtRadioVolt";
            this.txtRadioVolt.Size = new System.Drawing.Size(68, 23);
            this.txtRadioVolt.TabIndex = 56;
            this.txtRadioVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioVolt.TextEncode")));
            this.txtRadioVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtRadioTime
            // 
            this.txtRadioTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtRadioTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRadioTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRadioTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtRadioTime.Location = new System.Drawing.Point(376, 93);
            this.txtRadioTime.Max = 9D;
            this.txtRadioTime.Min = 0D;
            this.txtRadioTime.Name = "txtRadioTime";
            this.txtRadioTime.Size = new System.Drawing.Size(68, 23);
            this.txtRadioTime.TabIndex = 55;
            this.txtRadioTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRadioTime.TextEncode")));
            this.txtRadioTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnit.Location = new System.Drawing.Point(239, 65);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(31, 18);
            this.lblUnit.TabIndex = 54;
            this.lblUnit.Text = "单位";
            // 
            // lblRadio
            // 
            this.lblRadio.AutoSize = true;
            this.lblRadio.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRadio.Location = new System.Drawing.Point(380, 65);
            this.lblRadio.Name = "lblRadio";
            this.lblRadio.Size = new System.Drawing.Size(68, 18);
            this.lblRadio.TabIndex = 53;
            this.lblRadio.Text = "小数点位数";
            // 
            // lblEng
            // 
            this.lblEng.AutoSize = true;
            this.lblEng.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEng.Location = new System.Drawing.Point(120, 202);
            this.lblEng.Name = "lblEng";
            this.lblEng.Size = new System.Drawing.Size(31, 18);
            this.lblEng.TabIndex = 48;
            this.lblEng.Text = "能量";
            // 
            // comboBoxEng
            // 
            this.comboBoxEng.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEng.FormattingEnabled = true;
            this.comboBoxEng.ItemHeight = 12;
            this.comboBoxEng.Location = new System.Drawing.Point(239, 202);
            this.comboBoxEng.Name = "comboBoxEng";
            this.comboBoxEng.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEng.TabIndex = 47;
            // 
            // lblCap
            // 
            this.lblCap.AutoSize = true;
            this.lblCap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCap.Location = new System.Drawing.Point(120, 175);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(31, 18);
            this.lblCap.TabIndex = 46;
            this.lblCap.Text = "容量";
            // 
            // comboBoxCap
            // 
            this.comboBoxCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCap.FormattingEnabled = true;
            this.comboBoxCap.ItemHeight = 12;
            this.comboBoxCap.Location = new System.Drawing.Point(239, 175);
            this.comboBoxCap.Name = "comboBoxCap";
            this.comboBoxCap.Size = new System.Drawing.Size(121, 20);
            this.comboBoxCap.TabIndex = 45;
            // 
            // lblCurr
            // 
            this.lblCurr.AutoSize = true;
            this.lblCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurr.Location = new System.Drawing.Point(120, 148);
            this.lblCurr.Name = "lblCurr";
            this.lblCurr.Size = new System.Drawing.Size(31, 18);
            this.lblCurr.TabIndex = 44;
            this.lblCurr.Text = "电流";
            // 
            // comboBoxCurr
            // 
            this.comboBoxCurr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurr.FormattingEnabled = true;
            this.comboBoxCurr.ItemHeight = 12;
            this.comboBoxCurr.Location = new System.Drawing.Point(239, 148);
            this.comboBoxCurr.Name = "comboBoxCurr";
            this.comboBoxCurr.Size = new System.Drawing.Size(121, 20);
            this.comboBoxCurr.TabIndex = 43;
            // 
            // lblVolt
            // 
            this.lblVolt.AutoSize = true;
            this.lblVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVolt.Location = new System.Drawing.Point(120, 121);
            this.lblVolt.Name = "lblVolt";
            this.lblVolt.Size = new System.Drawing.Size(31, 18);
            this.lblVolt.TabIndex = 42;
            this.lblVolt.Text = "电压";
            // 
            // comboBoxVolt
            // 
            this.comboBoxVolt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVolt.FormattingEnabled = true;
            this.comboBoxVolt.ItemHeight = 12;
            this.comboBoxVolt.Location = new System.Drawing.Point(239, 121);
            this.comboBoxVolt.Name = "comboBoxVolt";
            this.comboBoxVolt.Size = new System.Drawing.Size(121, 20);
            this.comboBoxVolt.TabIndex = 41;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(120, 93);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 18);
            this.lblTime.TabIndex = 40;
            this.lblTime.Text = "时间";
            // 
            // comboBoxTime
            // 
            this.comboBoxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTime.FormattingEnabled = true;
            this.comboBoxTime.ItemHeight = 12;
            this.comboBoxTime.Location = new System.Drawing.Point(239, 93);
            this.comboBoxTime.Name = "comboBoxTime";
            this.comboBoxTime.Size = new System.Drawing.Size(121, 20);
            this.comboBoxTime.TabIndex = 39;
            this.comboBoxTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxTime_SelectedIndexChanged);
            // 
            // BCOReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 492);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BCOReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BCOReport";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BCOReport_FormClosing);
            this.Load += new System.EventHandler(this.BCOReport_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageTimeDisPlay.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExportMode)).EndInit();
            this.groupCycleSetting.ResumeLayout(false);
            this.groupCycleSetting.PerformLayout();
            this.pnlStepType.ResumeLayout(false);
            this.pnlStepType.PerformLayout();
            this.groupGraph.ResumeLayout(false);
            this.groupGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewggrahX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewggrahY)).EndInit();
            this.tabPageUnit.ResumeLayout(false);
            this.tabPageUnit.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageTimeDisPlay;
        private System.Windows.Forms.TabPage tabPageCycleDisPlay;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupGraph;
        private CommonCtrl.DataGridViewNF dataGridViewggrahY;
        private System.Windows.Forms.Label lblYaxis;
        private System.Windows.Forms.Label lblXaxis;
        private CommonCtrl.DataGridViewNF dataGridViewExportMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExportIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colExportCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExportValue;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
        private System.Windows.Forms.CheckBox chkGraph;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnExportDir;
        private System.Windows.Forms.TextBox txtExportDir;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.Label lblFileName;
        private CommonCtrl.DataGridViewNF dataGridViewggrahX;
        private System.Windows.Forms.TabPage tabPageUnit;
        private System.Windows.Forms.GroupBox groupParameter;
        private System.Windows.Forms.GroupBox groupCycleSetting;
        private System.Windows.Forms.Label lblStepNumber;
        private CommonCtrl.LimitTextBox txtRadioEng;
        private CommonCtrl.LimitTextBox txtRadioCap;
        private CommonCtrl.LimitTextBox txtRadioCurr;
        private CommonCtrl.LimitTextBox txtRadioVolt;
        private CommonCtrl.LimitTextBox txtRadioTime;
        private DevComponents.DotNetBar.LabelX lblUnit;
        private DevComponents.DotNetBar.LabelX lblRadio;
        private DevComponents.DotNetBar.LabelX lblEng;
        private System.Windows.Forms.ComboBox comboBoxEng;
        private DevComponents.DotNetBar.LabelX lblCap;
        private System.Windows.Forms.ComboBox comboBoxCap;
        private DevComponents.DotNetBar.LabelX lblCurr;
        private System.Windows.Forms.ComboBox comboBoxCurr;
        private DevComponents.DotNetBar.LabelX lblVolt;
        private System.Windows.Forms.ComboBox comboBoxVolt;
        private DevComponents.DotNetBar.LabelX lblTime;
        private System.Windows.Forms.ComboBox comboBoxTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExporgrahtIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colExporgrahCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExporgrahValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExporgrahtXIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colExporgrahXCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExporgrahXValue;
        private CommonCtrl.LimitTextBox txtStepNumber;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pnlStepType;
        private System.Windows.Forms.RadioButton rbtnReset;
        private System.Windows.Forms.RadioButton rbtnDisCharge;
    }
}
