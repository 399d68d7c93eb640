namespace Steps
{
    partial class PulseWnd9s
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PulseWnd9s));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.menuOnList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDelRow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMode = new System.Windows.Forms.Label();
            this.numericUpDownPreview = new System.Windows.Forms.NumericUpDown();
            this.lblPulseCycleRecGaps = new System.Windows.Forms.Label();
            this.lblPreview = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rBtnPulseTime = new System.Windows.Forms.RadioButton();
            this.rBtnCycleCount = new System.Windows.Forms.RadioButton();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.txtPulseCycleRecGaps = new CommonCtrl.LimitTextBox();
            this.txtPulseTime = new CommonCtrl.LimitTextBox();
            this.txtCycleCount = new CommonCtrl.LimitTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pulseNoteMsg = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelPulse = new System.Windows.Forms.Panel();
            this.dataGridView1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colWidth = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colVolteUpLimit = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colVolteLowLimit = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colUpLimit = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colLowLimit = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCutoffVolt = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.menuOnList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreview)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelPulse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackColor = System.Drawing.SystemColors.Control;
            this.chart1.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(102)))), ((int)(((byte)(115)))));
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Triangle;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(839, 227);
            this.chart1.TabIndex = 0;
            title1.Name = "Title1";
            this.chart1.Titles.Add(title1);
            // 
            // menuOnList
            // 
            this.menuOnList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCopy,
            this.MenuItemInsert,
            this.toolStripSeparator1,
            this.MenuItemDelRow,
            this.MenuItemDelAll});
            this.menuOnList.Name = "contextMenuStrip1";
            this.menuOnList.Size = new System.Drawing.Size(137, 98);
            this.menuOnList.Opening += new System.ComponentModel.CancelEventHandler(this.menuOnList_Opening);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new System.Drawing.Size(136, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemInsert
            // 
            this.MenuItemInsert.Name = "MenuItemInsert";
            this.MenuItemInsert.Size = new System.Drawing.Size(136, 22);
            this.MenuItemInsert.Text = "插入";
            this.MenuItemInsert.Click += new System.EventHandler(this.MenuItemInsert_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // MenuItemDelRow
            // 
            this.MenuItemDelRow.Name = "MenuItemDelRow";
            this.MenuItemDelRow.Size = new System.Drawing.Size(136, 22);
            this.MenuItemDelRow.Text = "删除选择行";
            this.MenuItemDelRow.Click += new System.EventHandler(this.MenuItemDelRow_Click);
            // 
            // MenuItemDelAll
            // 
            this.MenuItemDelAll.Name = "MenuItemDelAll";
            this.MenuItemDelAll.Size = new System.Drawing.Size(136, 22);
            this.MenuItemDelAll.Text = "删除所有行";
            this.MenuItemDelAll.Click += new System.EventHandler(this.MenuItemDelAll_Click);
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(7, 19);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(56, 17);
            this.lblMode.TabIndex = 2;
            this.lblMode.Text = "脉冲模式";
            // 
            // numericUpDownPreview
            // 
            this.numericUpDownPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownPreview.Location = new System.Drawing.Point(895, 25);
            this.numericUpDownPreview.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownPreview.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPreview.Name = "numericUpDownPreview";
            this.numericUpDownPreview.Size = new System.Drawing.Size(55, 23);
            this.numericUpDownPreview.TabIndex = 5;
            this.numericUpDownPreview.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPreview.ValueChanged += new System.EventHandler(this.numericUpDownPreview_ValueChanged);
            // 
            // lblPulseCycleRecGaps
            // 
            this.lblPulseCycleRecGaps.AutoSize = true;
            this.lblPulseCycleRecGaps.Location = new System.Drawing.Point(7, 144);
            this.lblPulseCycleRecGaps.Name = "lblPulseCycleRecGaps";
            this.lblPulseCycleRecGaps.Size = new System.Drawing.Size(80, 17);
            this.lblPulseCycleRecGaps.TabIndex = 8;
            this.lblPulseCycleRecGaps.Text = "周期记录间隔";
            // 
            // lblPreview
            // 
            this.lblPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreview.AutoSize = true;
            this.lblPreview.Location = new System.Drawing.Point(843, 29);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(32, 17);
            this.lblPreview.TabIndex = 9;
            this.lblPreview.Text = "预览";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rBtnPulseTime);
            this.panel1.Controls.Add(this.rBtnCycleCount);
            this.panel1.Controls.Add(this.comboBoxMode);
            this.panel1.Controls.Add(this.txtPulseCycleRecGaps);
            this.panel1.Controls.Add(this.lblMode);
            this.panel1.Controls.Add(this.txtPulseTime);
            this.panel1.Controls.Add(this.txtCycleCount);
            this.panel1.Controls.Add(this.lblPulseCycleRecGaps);
            this.panel1.Location = new System.Drawing.Point(742, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 276);
            this.panel1.TabIndex = 15;
            // 
            // rBtnPulseTime
            // 
            this.rBtnPulseTime.AutoSize = true;
            this.rBtnPulseTime.Location = new System.Drawing.Point(7, 101);
            this.rBtnPulseTime.Name = "rBtnPulseTime";
            this.rBtnPulseTime.Size = new System.Drawing.Size(74, 21);
            this.rBtnPulseTime.TabIndex = 16;
            this.rBtnPulseTime.Text = "脉冲时间";
            this.rBtnPulseTime.UseVisualStyleBackColor = true;
            this.rBtnPulseTime.Click += new System.EventHandler(this.rBtnPulseTime_Click);
            // 
            // rBtnCycleCount
            // 
            this.rBtnCycleCount.AutoSize = true;
            this.rBtnCycleCount.Checked = true;
            this.rBtnCycleCount.Location = new System.Drawing.Point(7, 58);
            this.rBtnCycleCount.Name = "rBtnCycleCount";
            this.rBtnCycleCount.Size = new System.Drawing.Size(74, 21);
            this.rBtnCycleCount.TabIndex = 15;
            this.rBtnCycleCount.TabStop = true;
            this.rBtnCycleCount.Text = "周期个数";
            this.rBtnCycleCount.UseVisualStyleBackColor = true;
            this.rBtnCycleCount.Click += new System.EventHandler(this.rBtnCycleCount_Click);
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.ItemHeight = 17;
            this.comboBoxMode.Location = new System.Drawing.Point(109, 14);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(106, 25);
            this.comboBoxMode.TabIndex = 3;
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            // 
            // txtPulseCycleRecGaps
            // 
            this.txtPulseCycleRecGaps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPulseCycleRecGaps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPulseCycleRecGaps.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPulseCycleRecGaps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPulseCycleRecGaps.Location = new System.Drawing.Point(109, 137);
            this.txtPulseCycleRecGaps.Max = 2147483647D;
            this.txtPulseCycleRecGaps.MaxLength = 10;
            this.txtPulseCycleRecGaps.Min = 1D;
            this.txtPulseCycleRecGaps.Name = "txtPulseCycleRecGaps";
            this.txtPulseCycleRecGaps.Size = new System.Drawing.Size(106, 23);
            this.txtPulseCycleRecGaps.TabIndex = 14;
            this.txtPulseCycleRecGaps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPulseCycleRecGaps.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPulseCycleRecGaps.TextEncode")));
            this.txtPulseCycleRecGaps.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInterger;
            // 
            // txtPulseTime
            // 
            this.txtPulseTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPulseTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPulseTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPulseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPulseTime.Location = new System.Drawing.Point(109, 95);
            this.txtPulseTime.MaxLength = 13;
            this.txtPulseTime.Name = "txtPulseTime";
            this.txtPulseTime.RegexValue = "0123456789";
            this.txtPulseTime.Size = new System.Drawing.Size(106, 23);
            this.txtPulseTime.TabIndex = 13;
            this.txtPulseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPulseTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPulseTime.TextEncode")));
            this.txtPulseTime.Leave += new System.EventHandler(this.txtPulseTime_Leave);
            // 
            // txtCycleCount
            // 
            this.txtCycleCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleCount.Location = new System.Drawing.Point(109, 53);
            this.txtCycleCount.Max = 4000000000D;
            this.txtCycleCount.MaxLength = 10;
            this.txtCycleCount.Min = 1D;
            this.txtCycleCount.Name = "txtCycleCount";
            this.txtCycleCount.Size = new System.Drawing.Size(106, 23);
            this.txtCycleCount.TabIndex = 4;
            this.txtCycleCount.Text = "1";
            this.txtCycleCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCycleCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleCount.TextEncode")));
            this.txtCycleCount.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInterger;
            this.txtCycleCount.TextChanged += new System.EventHandler(this.txtCycleCount_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.pulseNoteMsg);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.chart1);
            this.panel2.Controls.Add(this.numericUpDownPreview);
            this.panel2.Controls.Add(this.lblPreview);
            this.panel2.Location = new System.Drawing.Point(12, 290);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(965, 254);
            this.panel2.TabIndex = 16;
            // 
            // pulseNoteMsg
            // 
            this.pulseNoteMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pulseNoteMsg.AutoSize = true;
            this.pulseNoteMsg.Location = new System.Drawing.Point(5, 237);
            this.pulseNoteMsg.Name = "pulseNoteMsg";
            this.pulseNoteMsg.Size = new System.Drawing.Size(325, 17);
            this.pulseNoteMsg.TabIndex = 12;
            this.pulseNoteMsg.Text = "注: 仅<脉段1>电流值符号可更改(\"+\"脉冲充电,\"-\"脉冲放电)";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(864, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 27);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(864, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 27);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelPulse
            // 
            this.panelPulse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPulse.Controls.Add(this.panel1);
            this.panelPulse.Controls.Add(this.panel2);
            this.panelPulse.Controls.Add(this.dataGridView1);
            this.panelPulse.Location = new System.Drawing.Point(0, 0);
            this.panelPulse.Name = "panelPulse";
            this.panelPulse.Size = new System.Drawing.Size(989, 552);
            this.panelPulse.TabIndex = 17;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridView1.bIntervalColor = false;
            this.dataGridView1.bNeedDisableGray = false;
            this.dataGridView1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle22.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridView1.ColumnHeadersHeight = 22;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colMode,
            this.colWidth,
            this.colVolteUpLimit,
            this.colVolteLowLimit,
            this.colUpLimit,
            this.colLowLimit,
            this.colCutoffVolt,
            this.colFill});
            this.dataGridView1.ContextMenuStrip = this.menuOnList;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableCellValueChanged = true;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridView1.Location = new System.Drawing.Point(12, 8);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReDrawHead = false;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(724, 276);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            this.dataGridView1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValuePushed);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // colIndex
            // 
            this.colIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle19;
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 35;
            // 
            // colMode
            // 
            this.colMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMode.DefaultCellStyle = dataGridViewCellStyle20;
            this.colMode.HeaderText = "电流(mA)";
            this.colMode.Name = "colMode";
            this.colMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMode.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colMode.Width = 90;
            // 
            // colWidth
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colWidth.DefaultCellStyle = dataGridViewCellStyle21;
            this.colWidth.HeaderText = "脉宽(ms.μs)";
            this.colWidth.Name = "colWidth";
            this.colWidth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWidth.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colWidth.Width = 90;
            // 
            // colVolteUpLimit
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colVolteUpLimit.DefaultCellStyle = dataGridViewCellStyle23;
            this.colVolteUpLimit.HeaderText = "电压上限(V)";
            this.colVolteUpLimit.Name = "colVolteUpLimit";
            this.colVolteUpLimit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVolteUpLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colVolteUpLimit.Width = 90;
            // 
            // colVolteLowLimit
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colVolteLowLimit.DefaultCellStyle = dataGridViewCellStyle24;
            this.colVolteLowLimit.HeaderText = "电压下限(V)";
            this.colVolteLowLimit.Name = "colVolteLowLimit";
            this.colVolteLowLimit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVolteLowLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colVolteLowLimit.Width = 90;
            // 
            // colUpLimit
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colUpLimit.DefaultCellStyle = dataGridViewCellStyle25;
            this.colUpLimit.HeaderText = "电流上限(mA)";
            this.colUpLimit.Name = "colUpLimit";
            this.colUpLimit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUpLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colUpLimit.Width = 105;
            // 
            // colLowLimit
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLowLimit.DefaultCellStyle = dataGridViewCellStyle26;
            this.colLowLimit.HeaderText = "电流下限(mA)";
            this.colLowLimit.Name = "colLowLimit";
            this.colLowLimit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLowLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colLowLimit.Width = 105;
            // 
            // colCutoffVolt
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCutoffVolt.DefaultCellStyle = dataGridViewCellStyle27;
            this.colCutoffVolt.HeaderText = "截止电压(V)";
            this.colCutoffVolt.Name = "colCutoffVolt";
            this.colCutoffVolt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCutoffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.colCutoffVolt.Width = 90;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            this.colFill.DefaultCellStyle = dataGridViewCellStyle28;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PulseWnd9s
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(989, 552);
            this.Controls.Add(this.panelPulse);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PulseWnd9s";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "脉冲";
            this.Load += new System.EventHandler(this.PulseWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.menuOnList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreview)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelPulse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private CommonCtrl.DataGridViewNF dataGridView1;
        private System.Windows.Forms.Label lblMode;
        private CommonCtrl.LimitTextBox txtCycleCount;
        private System.Windows.Forms.NumericUpDown numericUpDownPreview;
        private System.Windows.Forms.Label lblPulseCycleRecGaps;
        private System.Windows.Forms.Label lblPreview;
        private CommonCtrl.LimitTextBox txtPulseTime;
        private CommonCtrl.LimitTextBox txtPulseCycleRecGaps;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.ContextMenuStrip menuOnList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsert;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.Panel panelPulse;
        private System.Windows.Forms.RadioButton rBtnPulseTime;
        private System.Windows.Forms.RadioButton rBtnCycleCount;
        private System.Windows.Forms.Label pulseNoteMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMode;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colWidth;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colVolteUpLimit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colVolteLowLimit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colUpLimit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colLowLimit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCutoffVolt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelRow;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelAll;
    }
}
