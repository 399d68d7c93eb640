namespace Steps
{
    partial class SimStepWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimStepWnd));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSimPath = new DevComponents.DotNetBar.LabelX();
            this.lblCurrCol = new DevComponents.DotNetBar.LabelX();
            this.lblTimeCol = new DevComponents.DotNetBar.LabelX();
            this.lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.lblOverride = new DevComponents.DotNetBar.LabelX();
            this.lblEndRow = new DevComponents.DotNetBar.LabelX();
            this.lblBeginRow = new DevComponents.DotNetBar.LabelX();
            this.lblSimMode = new DevComponents.DotNetBar.LabelX();
            this.lblValueUnit = new DevComponents.DotNetBar.LabelX();
            this.groupExeclSetting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtCurrCol = new CommonCtrl.LimitTextBox();
            this.txtTimeCol = new CommonCtrl.LimitTextBox();
            this.txtSimPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBeginRow = new CommonCtrl.LimitTextBox();
            this.txtEndRow = new CommonCtrl.LimitTextBox();
            this.txtMult = new CommonCtrl.LimitTextBox();
            this.cmbSimMode = new System.Windows.Forms.ComboBox();
            this.cmbTimeUnit = new System.Windows.Forms.ComboBox();
            this.cmbValueUnit = new System.Windows.Forms.ComboBox();
            this.btnSelSim = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.groupPanelCurve = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewX1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanelList = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelParam = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblOldPath = new DevComponents.DotNetBar.LabelX();
            this.txtOldPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSimData = new DevComponents.DotNetBar.LabelX();
            this.comboBoxResourceType = new System.Windows.Forms.ComboBox();
            this.groupExeclSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.contextMenuStripChart.SuspendLayout();
            this.groupPanelCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.groupPanelList.SuspendLayout();
            this.groupPanelParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSimPath
            // 
            this.lblSimPath.AutoSize = true;
            this.lblSimPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSimPath.Location = new System.Drawing.Point(12, 13);
            this.lblSimPath.Name = "lblSimPath";
            this.lblSimPath.Size = new System.Drawing.Size(93, 18);
            this.lblSimPath.TabIndex = 0;
            this.lblSimPath.Text = "工况文件路径：";
            // 
            // lblCurrCol
            // 
            this.lblCurrCol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrCol.Location = new System.Drawing.Point(401, 6);
            this.lblCurrCol.Name = "lblCurrCol";
            this.lblCurrCol.Size = new System.Drawing.Size(99, 23);
            this.lblCurrCol.TabIndex = 3;
            this.lblCurrCol.Text = "电流所在列：";
            // 
            // lblTimeCol
            // 
            this.lblTimeCol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeCol.Location = new System.Drawing.Point(81, 5);
            this.lblTimeCol.Name = "lblTimeCol";
            this.lblTimeCol.Size = new System.Drawing.Size(99, 23);
            this.lblTimeCol.TabIndex = 4;
            this.lblTimeCol.Text = "时间所在列：";
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AutoSize = true;
            this.lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeUnit.Location = new System.Drawing.Point(238, 95);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(68, 18);
            this.lblTimeUnit.TabIndex = 5;
            this.lblTimeUnit.Text = "时间单位：";
            // 
            // lblOverride
            // 
            this.lblOverride.AutoSize = true;
            this.lblOverride.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOverride.Location = new System.Drawing.Point(463, 69);
            this.lblOverride.Name = "lblOverride";
            this.lblOverride.Size = new System.Drawing.Size(44, 18);
            this.lblOverride.TabIndex = 6;
            this.lblOverride.Text = "倍率：";
            // 
            // lblEndRow
            // 
            this.lblEndRow.AutoSize = true;
            this.lblEndRow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndRow.Location = new System.Drawing.Point(238, 69);
            this.lblEndRow.Name = "lblEndRow";
            this.lblEndRow.Size = new System.Drawing.Size(68, 18);
            this.lblEndRow.TabIndex = 7;
            this.lblEndRow.Text = "结束行号：";
            // 
            // lblBeginRow
            // 
            this.lblBeginRow.AutoSize = true;
            this.lblBeginRow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBeginRow.Location = new System.Drawing.Point(12, 69);
            this.lblBeginRow.Name = "lblBeginRow";
            this.lblBeginRow.Size = new System.Drawing.Size(68, 18);
            this.lblBeginRow.TabIndex = 8;
            this.lblBeginRow.Text = "开始行号：";
            // 
            // lblSimMode
            // 
            this.lblSimMode.AutoSize = true;
            this.lblSimMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSimMode.Location = new System.Drawing.Point(14, 95);
            this.lblSimMode.Name = "lblSimMode";
            this.lblSimMode.Size = new System.Drawing.Size(68, 18);
            this.lblSimMode.TabIndex = 9;
            this.lblSimMode.Text = "模式选择：";
            // 
            // lblValueUnit
            // 
            this.lblValueUnit.AutoSize = true;
            this.lblValueUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValueUnit.Location = new System.Drawing.Point(463, 95);
            this.lblValueUnit.Name = "lblValueUnit";
            this.lblValueUnit.Size = new System.Drawing.Size(68, 18);
            this.lblValueUnit.TabIndex = 10;
            this.lblValueUnit.Text = "电流单位：";
            // 
            // groupExeclSetting
            // 
            this.groupExeclSetting.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupExeclSetting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupExeclSetting.Controls.Add(this.txtCurrCol);
            this.groupExeclSetting.Controls.Add(this.txtTimeCol);
            this.groupExeclSetting.Controls.Add(this.lblTimeCol);
            this.groupExeclSetting.Controls.Add(this.lblCurrCol);
            this.groupExeclSetting.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupExeclSetting.DrawTitleBox = false;
            this.groupExeclSetting.Location = new System.Drawing.Point(12, 175);
            this.groupExeclSetting.Name = "groupExeclSetting";
            this.groupExeclSetting.Size = new System.Drawing.Size(677, 54);
            this.groupExeclSetting.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupExeclSetting.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupExeclSetting.Style.BackColorGradientAngle = 90;
            this.groupExeclSetting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupExeclSetting.Style.BorderBottomWidth = 1;
            this.groupExeclSetting.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupExeclSetting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupExeclSetting.Style.BorderLeftWidth = 1;
            this.groupExeclSetting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupExeclSetting.Style.BorderRightWidth = 1;
            this.groupExeclSetting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupExeclSetting.Style.BorderTopWidth = 1;
            this.groupExeclSetting.Style.CornerDiameter = 4;
            this.groupExeclSetting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupExeclSetting.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupExeclSetting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupExeclSetting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupExeclSetting.TabIndex = 11;
            this.groupExeclSetting.Text = "Excel文件设置";
            // 
            // txtCurrCol
            // 
            this.txtCurrCol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCurrCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrCol.Enabled = false;
            this.txtCurrCol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCurrCol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCurrCol.Location = new System.Drawing.Point(506, 5);
            this.txtCurrCol.MaxLength = 2;
            this.txtCurrCol.Name = "txtCurrCol";
            this.txtCurrCol.Size = new System.Drawing.Size(100, 23);
            this.txtCurrCol.TabIndex = 20;
            this.txtCurrCol.Text = "B";
            this.txtCurrCol.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCurrCol.TextEncode")));
            // 
            // txtTimeCol
            // 
            this.txtTimeCol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTimeCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeCol.Enabled = false;
            this.txtTimeCol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTimeCol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTimeCol.Location = new System.Drawing.Point(186, 5);
            this.txtTimeCol.MaxLength = 2;
            this.txtTimeCol.Name = "txtTimeCol";
            this.txtTimeCol.Size = new System.Drawing.Size(100, 23);
            this.txtTimeCol.TabIndex = 21;
            this.txtTimeCol.Text = "A";
            this.txtTimeCol.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTimeCol.TextEncode")));
            // 
            // txtSimPath
            // 
            this.txtSimPath.Border.Class = "TextBoxBorder";
            this.txtSimPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSimPath.Location = new System.Drawing.Point(117, 9);
            this.txtSimPath.Name = "txtSimPath";
            this.txtSimPath.PreventEnterBeep = true;
            this.txtSimPath.ReadOnly = true;
            this.txtSimPath.Size = new System.Drawing.Size(518, 21);
            this.txtSimPath.TabIndex = 12;
            this.txtSimPath.TextChanged += new System.EventHandler(this.txtSimPath_TextChanged);
            // 
            // txtBeginRow
            // 
            this.txtBeginRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBeginRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBeginRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBeginRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBeginRow.Location = new System.Drawing.Point(126, 66);
            this.txtBeginRow.Max = 100000D;
            this.txtBeginRow.Min = 1D;
            this.txtBeginRow.Name = "txtBeginRow";
            this.txtBeginRow.Size = new System.Drawing.Size(72, 23);
            this.txtBeginRow.TabIndex = 14;
            this.txtBeginRow.Text = "1";
            this.txtBeginRow.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBeginRow.TextEncode")));
            this.txtBeginRow.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // txtEndRow
            // 
            this.txtEndRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtEndRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtEndRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtEndRow.Location = new System.Drawing.Point(355, 65);
            this.txtEndRow.Max = 1000000D;
            this.txtEndRow.Min = 1D;
            this.txtEndRow.Name = "txtEndRow";
            this.txtEndRow.Size = new System.Drawing.Size(72, 23);
            this.txtEndRow.TabIndex = 15;
            this.txtEndRow.Text = "1000";
            this.txtEndRow.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEndRow.TextEncode")));
            this.txtEndRow.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // txtMult
            // 
            this.txtMult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMult.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMult.Location = new System.Drawing.Point(566, 65);
            this.txtMult.Max = 100000D;
            this.txtMult.Min = 0.0001D;
            this.txtMult.Name = "txtMult";
            this.txtMult.Size = new System.Drawing.Size(72, 23);
            this.txtMult.TabIndex = 16;
            this.txtMult.Text = "1";
            this.txtMult.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMult.TextEncode")));
            this.txtMult.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // cmbSimMode
            // 
            this.cmbSimMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSimMode.FormattingEnabled = true;
            this.cmbSimMode.ItemHeight = 12;
            this.cmbSimMode.Location = new System.Drawing.Point(126, 93);
            this.cmbSimMode.Name = "cmbSimMode";
            this.cmbSimMode.Size = new System.Drawing.Size(72, 20);
            this.cmbSimMode.TabIndex = 17;
            this.cmbSimMode.SelectedIndexChanged += new System.EventHandler(this.cmbSimMode_SelectedIndexChanged);
            // 
            // cmbTimeUnit
            // 
            this.cmbTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeUnit.FormattingEnabled = true;
            this.cmbTimeUnit.ItemHeight = 12;
            this.cmbTimeUnit.Location = new System.Drawing.Point(355, 92);
            this.cmbTimeUnit.Name = "cmbTimeUnit";
            this.cmbTimeUnit.Size = new System.Drawing.Size(72, 20);
            this.cmbTimeUnit.TabIndex = 18;
            // 
            // cmbValueUnit
            // 
            this.cmbValueUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValueUnit.FormattingEnabled = true;
            this.cmbValueUnit.ItemHeight = 12;
            this.cmbValueUnit.Location = new System.Drawing.Point(566, 92);
            this.cmbValueUnit.Name = "cmbValueUnit";
            this.cmbValueUnit.Size = new System.Drawing.Size(72, 20);
            this.cmbValueUnit.TabIndex = 19;
            // 
            // btnSelSim
            // 
            this.btnSelSim.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelSim.Location = new System.Drawing.Point(638, 8);
            this.btnSelSim.Name = "btnSelSim";
            this.btnSelSim.Size = new System.Drawing.Size(26, 23);
            this.btnSelSim.TabIndex = 21;
            this.btnSelSim.Text = "...";
            this.btnSelSim.Click += new System.EventHandler(this.btnSelSim_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(416, 457);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(201, 457);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            this.chart1.BorderSkin.BackColor = System.Drawing.Color.Empty;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Triangle;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ContextMenuStrip = this.contextMenuStripChart;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(418, 184);
            this.chart1.TabIndex = 24;
            this.chart1.Text = "chart1";
            title1.Name = "Title1";
            this.chart1.Titles.Add(title1);
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemRefresh,
            this.MenuItemExport});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(101, 48);
            this.contextMenuStripChart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripChart_Opening);
            // 
            // StripMenuItemRefresh
            // 
            this.StripMenuItemRefresh.Name = "StripMenuItemRefresh";
            this.StripMenuItemRefresh.Size = new System.Drawing.Size(100, 22);
            this.StripMenuItemRefresh.Text = "刷新";
            this.StripMenuItemRefresh.Click += new System.EventHandler(this.StripMenuItemRefresh_Click);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(100, 22);
            this.MenuItemExport.Text = "导出";
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            // 
            // groupPanelCurve
            // 
            this.groupPanelCurve.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCurve.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCurve.Controls.Add(this.chart1);
            this.groupPanelCurve.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCurve.DrawTitleBox = false;
            this.groupPanelCurve.Location = new System.Drawing.Point(12, 234);
            this.groupPanelCurve.Name = "groupPanelCurve";
            this.groupPanelCurve.Size = new System.Drawing.Size(428, 212);
            this.groupPanelCurve.Style.BackColorGradientAngle = 90;
            this.groupPanelCurve.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurve.Style.BorderBottomWidth = 1;
            this.groupPanelCurve.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.groupPanelCurve.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurve.Style.BorderLeftWidth = 1;
            this.groupPanelCurve.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurve.Style.BorderRightWidth = 1;
            this.groupPanelCurve.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCurve.Style.BorderTopWidth = 1;
            this.groupPanelCurve.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCurve.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCurve.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCurve.TabIndex = 25;
            this.groupPanelCurve.Text = "曲线显示";
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewX1.bIntervalColor = false;
            this.dataGridViewX1.bNeedDisableGray = false;
            this.dataGridViewX1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colTime,
            this.colValue});
            this.dataGridViewX1.ContextMenuStrip = this.contextMenuStripChart;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReDrawHead = false;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.Size = new System.Drawing.Size(237, 188);
            this.dataGridViewX1.TabIndex = 26;
            this.dataGridViewX1.VirtualMode = true;
            this.dataGridViewX1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewX1_CellValueNeeded);
            // 
            // colIndex
            // 
            this.colIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime.Width = 80;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "参数";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colValue.Width = 80;
            // 
            // groupPanelList
            // 
            this.groupPanelList.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelList.Controls.Add(this.dataGridViewX1);
            this.groupPanelList.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelList.DrawTitleBox = false;
            this.groupPanelList.Location = new System.Drawing.Point(446, 234);
            this.groupPanelList.Name = "groupPanelList";
            this.groupPanelList.Size = new System.Drawing.Size(243, 212);
            this.groupPanelList.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelList.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelList.Style.BackColorGradientAngle = 90;
            this.groupPanelList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelList.Style.BorderBottomWidth = 1;
            this.groupPanelList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelList.Style.BorderLeftWidth = 1;
            this.groupPanelList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelList.Style.BorderRightWidth = 1;
            this.groupPanelList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelList.Style.BorderTopWidth = 1;
            this.groupPanelList.Style.CornerDiameter = 4;
            this.groupPanelList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelList.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelList.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelList.TabIndex = 27;
            this.groupPanelList.Text = "列表显示";
            // 
            // groupPanelParam
            // 
            this.groupPanelParam.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelParam.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelParam.Controls.Add(this.lblOldPath);
            this.groupPanelParam.Controls.Add(this.txtOldPath);
            this.groupPanelParam.Controls.Add(this.lblSimData);
            this.groupPanelParam.Controls.Add(this.comboBoxResourceType);
            this.groupPanelParam.Controls.Add(this.lblSimPath);
            this.groupPanelParam.Controls.Add(this.lblTimeUnit);
            this.groupPanelParam.Controls.Add(this.lblOverride);
            this.groupPanelParam.Controls.Add(this.lblEndRow);
            this.groupPanelParam.Controls.Add(this.lblBeginRow);
            this.groupPanelParam.Controls.Add(this.lblSimMode);
            this.groupPanelParam.Controls.Add(this.btnSelSim);
            this.groupPanelParam.Controls.Add(this.lblValueUnit);
            this.groupPanelParam.Controls.Add(this.cmbValueUnit);
            this.groupPanelParam.Controls.Add(this.txtSimPath);
            this.groupPanelParam.Controls.Add(this.cmbTimeUnit);
            this.groupPanelParam.Controls.Add(this.txtBeginRow);
            this.groupPanelParam.Controls.Add(this.cmbSimMode);
            this.groupPanelParam.Controls.Add(this.txtEndRow);
            this.groupPanelParam.Controls.Add(this.txtMult);
            this.groupPanelParam.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelParam.DrawTitleBox = false;
            this.groupPanelParam.Location = new System.Drawing.Point(12, 3);
            this.groupPanelParam.Name = "groupPanelParam";
            this.groupPanelParam.Size = new System.Drawing.Size(677, 170);
            this.groupPanelParam.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelParam.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelParam.Style.BackColorGradientAngle = 90;
            this.groupPanelParam.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParam.Style.BorderBottomWidth = 1;
            this.groupPanelParam.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelParam.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParam.Style.BorderLeftWidth = 1;
            this.groupPanelParam.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParam.Style.BorderRightWidth = 1;
            this.groupPanelParam.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParam.Style.BorderTopWidth = 1;
            this.groupPanelParam.Style.CornerDiameter = 4;
            this.groupPanelParam.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelParam.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelParam.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParam.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParam.TabIndex = 28;
            this.groupPanelParam.Text = "参数设置";
            // 
            // lblOldPath
            // 
            this.lblOldPath.AutoSize = true;
            this.lblOldPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOldPath.Location = new System.Drawing.Point(12, 42);
            this.lblOldPath.Name = "lblOldPath";
            this.lblOldPath.Size = new System.Drawing.Size(68, 18);
            this.lblOldPath.TabIndex = 24;
            this.lblOldPath.Text = "原始路径：";
            // 
            // txtOldPath
            // 
            this.txtOldPath.Border.Class = "TextBoxBorder";
            this.txtOldPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOldPath.Location = new System.Drawing.Point(117, 38);
            this.txtOldPath.Name = "txtOldPath";
            this.txtOldPath.PreventEnterBeep = true;
            this.txtOldPath.ReadOnly = true;
            this.txtOldPath.Size = new System.Drawing.Size(518, 21);
            this.txtOldPath.TabIndex = 25;
            // 
            // lblSimData
            // 
            this.lblSimData.AutoSize = true;
            this.lblSimData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSimData.Location = new System.Drawing.Point(14, 123);
            this.lblSimData.Name = "lblSimData";
            this.lblSimData.Size = new System.Drawing.Size(68, 18);
            this.lblSimData.TabIndex = 22;
            this.lblSimData.Text = "工况数据：";
            // 
            // comboBoxResourceType
            // 
            this.comboBoxResourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResourceType.FormattingEnabled = true;
            this.comboBoxResourceType.ItemHeight = 12;
            this.comboBoxResourceType.Location = new System.Drawing.Point(126, 121);
            this.comboBoxResourceType.Name = "comboBoxResourceType";
            this.comboBoxResourceType.Size = new System.Drawing.Size(160, 20);
            this.comboBoxResourceType.TabIndex = 23;
            // 
            // SimStepWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(701, 484);
            this.Controls.Add(this.groupPanelParam);
            this.Controls.Add(this.groupPanelList);
            this.Controls.Add(this.groupPanelCurve);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupExeclSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimStepWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "工况设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimStepWnd_FormClosing);
            this.Load += new System.EventHandler(this.EditSimStep_Load);
            this.groupExeclSetting.ResumeLayout(false);
            this.groupExeclSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.contextMenuStripChart.ResumeLayout(false);
            this.groupPanelCurve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.groupPanelList.ResumeLayout(false);
            this.groupPanelParam.ResumeLayout(false);
            this.groupPanelParam.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblSimPath;
        private DevComponents.DotNetBar.LabelX lblCurrCol;
        private DevComponents.DotNetBar.LabelX lblTimeCol;
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private DevComponents.DotNetBar.LabelX lblOverride;
        private DevComponents.DotNetBar.LabelX lblEndRow;
        private DevComponents.DotNetBar.LabelX lblBeginRow;
        private DevComponents.DotNetBar.LabelX lblSimMode;
        private DevComponents.DotNetBar.LabelX lblValueUnit;
        private DevComponents.DotNetBar.Controls.GroupPanel groupExeclSetting;
        private CommonCtrl.LimitTextBox txtCurrCol;
        private CommonCtrl.LimitTextBox txtTimeCol;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSimPath;
        private CommonCtrl.LimitTextBox txtBeginRow;
        private CommonCtrl.LimitTextBox txtEndRow;
        private CommonCtrl.LimitTextBox txtMult;
        private System.Windows.Forms.ComboBox cmbSimMode;
        private System.Windows.Forms.ComboBox cmbTimeUnit;
        private System.Windows.Forms.ComboBox cmbValueUnit;
        private System.Windows.Forms.Button btnSelSim;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCurve;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemRefresh;
        private CommonCtrl.DataGridViewNF dataGridViewX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelParam;
        private DevComponents.DotNetBar.LabelX lblSimData;
        private System.Windows.Forms.ComboBox comboBoxResourceType;
        private DevComponents.DotNetBar.LabelX lblOldPath;
        private DevComponents.DotNetBar.Controls.TextBoxX txtOldPath;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
    }
}
