namespace BTS.CurrentView
{
    partial class LgExport
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblRootDir = new System.Windows.Forms.Label();
            this.lblTestNameDir = new DevComponents.DotNetBar.LabelX();
            this.lblTestName = new System.Windows.Forms.Label();
            this.txtRootDir = new System.Windows.Forms.TextBox();
            this.comboBoxTestNameDir = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSortByTimeUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSortByTimeDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSortByNameUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSortByNameDown = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxTestName = new System.Windows.Forms.ComboBox();
            this.dataGridViewTest = new CommonCtrl.DataGridViewNF();
            this.colTestName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAddSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAddSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAddAll = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxLeft = new System.Windows.Forms.GroupBox();
            this.groupBoxRight = new System.Windows.Forms.GroupBox();
            this.groupBoxExport = new System.Windows.Forms.GroupBox();
            this.btnExportRss = new System.Windows.Forms.Button();
            this.btnExoprt = new System.Windows.Forms.Button();
            this.btnCurve = new System.Windows.Forms.Button();
            this.groupBoxAxis = new System.Windows.Forms.GroupBox();
            this.lblY = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.comboBoxY4Unit = new System.Windows.Forms.ComboBox();
            this.comboBoxY3Unit = new System.Windows.Forms.ComboBox();
            this.comboBoxY2Unit = new System.Windows.Forms.ComboBox();
            this.comboBoxY1Unit = new System.Windows.Forms.ComboBox();
            this.comboBoxXUnit = new System.Windows.Forms.ComboBox();
            this.comboBoxY4 = new System.Windows.Forms.ComboBox();
            this.comboBoxY3 = new System.Windows.Forms.ComboBox();
            this.comboBoxY2 = new System.Windows.Forms.ComboBox();
            this.comboBoxY1 = new System.Windows.Forms.ComboBox();
            this.comboBoxX = new System.Windows.Forms.ComboBox();
            this.groupBoxData = new System.Windows.Forms.GroupBox();
            this.radioButtonNormal = new System.Windows.Forms.RadioButton();
            this.radioBtnDChgChg = new System.Windows.Forms.RadioButton();
            this.radioBtnChgDChg = new System.Windows.Forms.RadioButton();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.checkBoxRest = new System.Windows.Forms.CheckBox();
            this.checkBoxDChg = new System.Windows.Forms.CheckBox();
            this.checkBoxChg = new System.Windows.Forms.CheckBox();
            this.groupBoxCycle = new System.Windows.Forms.GroupBox();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtInterval = new CommonCtrl.LimitTextBox();
            this.txtTo = new CommonCtrl.LimitTextBox();
            this.txtFrom = new CommonCtrl.LimitTextBox();
            this.listBoxTask = new System.Windows.Forms.ListBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTest)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBoxLeft.SuspendLayout();
            this.groupBoxRight.SuspendLayout();
            this.groupBoxExport.SuspendLayout();
            this.groupBoxAxis.SuspendLayout();
            this.groupBoxData.SuspendLayout();
            this.groupBoxMode.SuspendLayout();
            this.groupBoxCycle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRootDir
            // 
            this.lblRootDir.AutoSize = true;
            this.lblRootDir.Location = new System.Drawing.Point(22, 25);
            this.lblRootDir.Name = "lblRootDir";
            this.lblRootDir.Size = new System.Drawing.Size(41, 12);
            this.lblRootDir.TabIndex = 0;
            this.lblRootDir.Text = "根目录";
            // 
            // lblTestNameDir
            // 
            this.lblTestNameDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTestNameDir.ForeColor = System.Drawing.SystemColors.MenuText;
            this.lblTestNameDir.Location = new System.Drawing.Point(22, 57);
            this.lblTestNameDir.Name = "lblTestNameDir";
            this.lblTestNameDir.Size = new System.Drawing.Size(82, 29);
            this.lblTestNameDir.TabIndex = 1;
            this.lblTestNameDir.Text = "测试名目录";
            this.lblTestNameDir.WordWrap = true;
            // 
            // lblTestName
            // 
            this.lblTestName.AutoSize = true;
            this.lblTestName.Location = new System.Drawing.Point(22, 109);
            this.lblTestName.Name = "lblTestName";
            this.lblTestName.Size = new System.Drawing.Size(41, 12);
            this.lblTestName.TabIndex = 2;
            this.lblTestName.Text = "测试名";
            // 
            // txtRootDir
            // 
            this.txtRootDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRootDir.Location = new System.Drawing.Point(110, 20);
            this.txtRootDir.Name = "txtRootDir";
            this.txtRootDir.ReadOnly = true;
            this.txtRootDir.Size = new System.Drawing.Size(293, 21);
            this.txtRootDir.TabIndex = 3;
            // 
            // comboBoxTestNameDir
            // 
            this.comboBoxTestNameDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTestNameDir.ContextMenuStrip = this.contextMenuStrip2;
            this.comboBoxTestNameDir.FormattingEnabled = true;
            this.comboBoxTestNameDir.ItemHeight = 12;
            this.comboBoxTestNameDir.Location = new System.Drawing.Point(110, 60);
            this.comboBoxTestNameDir.Name = "comboBoxTestNameDir";
            this.comboBoxTestNameDir.Size = new System.Drawing.Size(293, 20);
            this.comboBoxTestNameDir.TabIndex = 4;
            this.comboBoxTestNameDir.SelectedIndexChanged += new System.EventHandler(this.comboBoxTestNameDir_SelectedIndexChanged);
            this.comboBoxTestNameDir.TextChanged += new System.EventHandler(this.comboBoxTestNameDir_TextChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSortByTimeUp,
            this.MenuItemSortByTimeDown,
            this.MenuItemSortByNameUp,
            this.MenuItemSortByNameDown});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(137, 92);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // MenuItemSortByTimeUp
            // 
            this.MenuItemSortByTimeUp.Name = "MenuItemSortByTimeUp";
            this.MenuItemSortByTimeUp.Size = new System.Drawing.Size(136, 22);
            this.MenuItemSortByTimeUp.Text = "按时间升序";
            this.MenuItemSortByTimeUp.Click += new System.EventHandler(this.MenuItemSortByTimeUp_Click);
            // 
            // MenuItemSortByTimeDown
            // 
            this.MenuItemSortByTimeDown.Name = "MenuItemSortByTimeDown";
            this.MenuItemSortByTimeDown.Size = new System.Drawing.Size(136, 22);
            this.MenuItemSortByTimeDown.Text = "按时间降序";
            this.MenuItemSortByTimeDown.Click += new System.EventHandler(this.MenuItemSortByTimeDown_Click);
            // 
            // MenuItemSortByNameUp
            // 
            this.MenuItemSortByNameUp.Name = "MenuItemSortByNameUp";
            this.MenuItemSortByNameUp.Size = new System.Drawing.Size(136, 22);
            this.MenuItemSortByNameUp.Text = "按名称升序";
            this.MenuItemSortByNameUp.Click += new System.EventHandler(this.MenuItemSortByNameUp_Click);
            // 
            // MenuItemSortByNameDown
            // 
            this.MenuItemSortByNameDown.Name = "MenuItemSortByNameDown";
            this.MenuItemSortByNameDown.Size = new System.Drawing.Size(136, 22);
            this.MenuItemSortByNameDown.Text = "按名称降序";
            this.MenuItemSortByNameDown.Click += new System.EventHandler(this.MenuItemSortByNameDown_Click);
            // 
            // comboBoxTestName
            // 
            this.comboBoxTestName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTestName.ContextMenuStrip = this.contextMenuStrip2;
            this.comboBoxTestName.FormattingEnabled = true;
            this.comboBoxTestName.ItemHeight = 12;
            this.comboBoxTestName.Location = new System.Drawing.Point(110, 102);
            this.comboBoxTestName.Name = "comboBoxTestName";
            this.comboBoxTestName.Size = new System.Drawing.Size(293, 20);
            this.comboBoxTestName.TabIndex = 5;
            this.comboBoxTestName.SelectedIndexChanged += new System.EventHandler(this.comboBoxTestName_SelectedIndexChanged);
            this.comboBoxTestName.TextChanged += new System.EventHandler(this.comboBoxTestName_TextChanged);
            // 
            // dataGridViewTest
            // 
            this.dataGridViewTest.AllowUserToAddRows = false;
            this.dataGridViewTest.AllowUserToResizeRows = false;
            this.dataGridViewTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewTest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTestName,
            this.colDevType,
            this.colChl,
            this.colCycle});
            this.dataGridViewTest.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewTest.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewTest.Location = new System.Drawing.Point(24, 148);
            this.dataGridViewTest.Name = "dataGridViewTest";
            this.dataGridViewTest.ReDrawHead = false;
            this.dataGridViewTest.RowHeadersVisible = false;
            this.dataGridViewTest.RowTemplate.Height = 23;
            this.dataGridViewTest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTest.Size = new System.Drawing.Size(389, 461);
            this.dataGridViewTest.TabIndex = 6;
            this.dataGridViewTest.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTest_CellDoubleClick);
            // 
            // colTestName
            // 
            this.colTestName.HeaderText = "测试名";
            this.colTestName.Name = "colTestName";
            this.colTestName.ReadOnly = true;
            this.colTestName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTestName.Width = 150;
            // 
            // colDevType
            // 
            this.colDevType.HeaderText = "设备类型";
            this.colDevType.Name = "colDevType";
            this.colDevType.ReadOnly = true;
            this.colDevType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevType.Visible = false;
            // 
            // colChl
            // 
            this.colChl.HeaderText = "通道";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCycle
            // 
            this.colCycle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCycle.HeaderText = "循环次数";
            this.colCycle.Name = "colCycle";
            this.colCycle.ReadOnly = true;
            this.colCycle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAddSelectAll,
            this.MenuItemAddSelect,
            this.MenuItemAddAll});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            // 
            // MenuItemAddSelectAll
            // 
            this.MenuItemAddSelectAll.Name = "MenuItemAddSelectAll";
            this.MenuItemAddSelectAll.Size = new System.Drawing.Size(124, 22);
            this.MenuItemAddSelectAll.Text = "选择全部";
            this.MenuItemAddSelectAll.Click += new System.EventHandler(this.MenuItemAddSelectAll_Click);
            // 
            // MenuItemAddSelect
            // 
            this.MenuItemAddSelect.Name = "MenuItemAddSelect";
            this.MenuItemAddSelect.Size = new System.Drawing.Size(124, 22);
            this.MenuItemAddSelect.Text = "添加选中";
            this.MenuItemAddSelect.Click += new System.EventHandler(this.MenuItemAddSelect_Click);
            // 
            // MenuItemAddAll
            // 
            this.MenuItemAddAll.Name = "MenuItemAddAll";
            this.MenuItemAddAll.Size = new System.Drawing.Size(124, 22);
            this.MenuItemAddAll.Text = "添加所有";
            this.MenuItemAddAll.Click += new System.EventHandler(this.MenuItemAddAll_Click);
            // 
            // groupBoxLeft
            // 
            this.groupBoxLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLeft.Controls.Add(this.dataGridViewTest);
            this.groupBoxLeft.Controls.Add(this.lblRootDir);
            this.groupBoxLeft.Controls.Add(this.comboBoxTestName);
            this.groupBoxLeft.Controls.Add(this.lblTestNameDir);
            this.groupBoxLeft.Controls.Add(this.comboBoxTestNameDir);
            this.groupBoxLeft.Controls.Add(this.lblTestName);
            this.groupBoxLeft.Controls.Add(this.txtRootDir);
            this.groupBoxLeft.Location = new System.Drawing.Point(12, 12);
            this.groupBoxLeft.Name = "groupBoxLeft";
            this.groupBoxLeft.Size = new System.Drawing.Size(445, 629);
            this.groupBoxLeft.TabIndex = 7;
            this.groupBoxLeft.TabStop = false;
            this.groupBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // groupBoxRight
            // 
            this.groupBoxRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRight.Controls.Add(this.groupBoxExport);
            this.groupBoxRight.Controls.Add(this.groupBoxAxis);
            this.groupBoxRight.Controls.Add(this.groupBoxData);
            this.groupBoxRight.Controls.Add(this.groupBoxMode);
            this.groupBoxRight.Controls.Add(this.groupBoxCycle);
            this.groupBoxRight.Location = new System.Drawing.Point(463, 12);
            this.groupBoxRight.Name = "groupBoxRight";
            this.groupBoxRight.Size = new System.Drawing.Size(472, 629);
            this.groupBoxRight.TabIndex = 8;
            this.groupBoxRight.TabStop = false;
            this.groupBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // groupBoxExport
            // 
            this.groupBoxExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxExport.Controls.Add(this.btnExportRss);
            this.groupBoxExport.Controls.Add(this.btnExoprt);
            this.groupBoxExport.Controls.Add(this.btnCurve);
            this.groupBoxExport.Location = new System.Drawing.Point(6, 552);
            this.groupBoxExport.Name = "groupBoxExport";
            this.groupBoxExport.Size = new System.Drawing.Size(452, 62);
            this.groupBoxExport.TabIndex = 4;
            this.groupBoxExport.TabStop = false;
            this.groupBoxExport.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // btnExportRss
            // 
            this.btnExportRss.Location = new System.Drawing.Point(306, 20);
            this.btnExportRss.Name = "btnExportRss";
            this.btnExportRss.Size = new System.Drawing.Size(134, 23);
            this.btnExportRss.TabIndex = 13;
            this.btnExportRss.Text = "Rss/wRss";
            this.btnExportRss.UseVisualStyleBackColor = true;
            this.btnExportRss.Click += new System.EventHandler(this.btnExportRss_Click);
            // 
            // btnExoprt
            // 
            this.btnExoprt.Location = new System.Drawing.Point(160, 20);
            this.btnExoprt.Name = "btnExoprt";
            this.btnExoprt.Size = new System.Drawing.Size(134, 23);
            this.btnExoprt.TabIndex = 12;
            this.btnExoprt.Text = "导出报表";
            this.btnExoprt.UseVisualStyleBackColor = true;
            this.btnExoprt.Click += new System.EventHandler(this.btnExoprt_Click);
            // 
            // btnCurve
            // 
            this.btnCurve.Location = new System.Drawing.Point(13, 20);
            this.btnCurve.Name = "btnCurve";
            this.btnCurve.Size = new System.Drawing.Size(134, 23);
            this.btnCurve.TabIndex = 11;
            this.btnCurve.Text = "生成曲线";
            this.btnCurve.UseVisualStyleBackColor = true;
            this.btnCurve.Click += new System.EventHandler(this.btnCurve_Click);
            // 
            // groupBoxAxis
            // 
            this.groupBoxAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxAxis.Controls.Add(this.lblY);
            this.groupBoxAxis.Controls.Add(this.lblX);
            this.groupBoxAxis.Controls.Add(this.comboBoxY4Unit);
            this.groupBoxAxis.Controls.Add(this.comboBoxY3Unit);
            this.groupBoxAxis.Controls.Add(this.comboBoxY2Unit);
            this.groupBoxAxis.Controls.Add(this.comboBoxY1Unit);
            this.groupBoxAxis.Controls.Add(this.comboBoxXUnit);
            this.groupBoxAxis.Controls.Add(this.comboBoxY4);
            this.groupBoxAxis.Controls.Add(this.comboBoxY3);
            this.groupBoxAxis.Controls.Add(this.comboBoxY2);
            this.groupBoxAxis.Controls.Add(this.comboBoxY1);
            this.groupBoxAxis.Controls.Add(this.comboBoxX);
            this.groupBoxAxis.Location = new System.Drawing.Point(6, 387);
            this.groupBoxAxis.Name = "groupBoxAxis";
            this.groupBoxAxis.Size = new System.Drawing.Size(452, 159);
            this.groupBoxAxis.TabIndex = 3;
            this.groupBoxAxis.TabStop = false;
            this.groupBoxAxis.Text = "坐标轴设置";
            this.groupBoxAxis.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Location = new System.Drawing.Point(27, 53);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(17, 12);
            this.lblY.TabIndex = 16;
            this.lblY.Text = "Y:";
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Location = new System.Drawing.Point(27, 26);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(17, 12);
            this.lblX.TabIndex = 15;
            this.lblX.Text = "X:";
            // 
            // comboBoxY4Unit
            // 
            this.comboBoxY4Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY4Unit.FormattingEnabled = true;
            this.comboBoxY4Unit.ItemHeight = 12;
            this.comboBoxY4Unit.Location = new System.Drawing.Point(243, 128);
            this.comboBoxY4Unit.Name = "comboBoxY4Unit";
            this.comboBoxY4Unit.Size = new System.Drawing.Size(123, 20);
            this.comboBoxY4Unit.TabIndex = 14;
            // 
            // comboBoxY3Unit
            // 
            this.comboBoxY3Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY3Unit.FormattingEnabled = true;
            this.comboBoxY3Unit.ItemHeight = 12;
            this.comboBoxY3Unit.Location = new System.Drawing.Point(243, 101);
            this.comboBoxY3Unit.Name = "comboBoxY3Unit";
            this.comboBoxY3Unit.Size = new System.Drawing.Size(123, 20);
            this.comboBoxY3Unit.TabIndex = 13;
            // 
            // comboBoxY2Unit
            // 
            this.comboBoxY2Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY2Unit.FormattingEnabled = true;
            this.comboBoxY2Unit.ItemHeight = 12;
            this.comboBoxY2Unit.Location = new System.Drawing.Point(243, 74);
            this.comboBoxY2Unit.Name = "comboBoxY2Unit";
            this.comboBoxY2Unit.Size = new System.Drawing.Size(123, 20);
            this.comboBoxY2Unit.TabIndex = 12;
            // 
            // comboBoxY1Unit
            // 
            this.comboBoxY1Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY1Unit.FormattingEnabled = true;
            this.comboBoxY1Unit.ItemHeight = 12;
            this.comboBoxY1Unit.Location = new System.Drawing.Point(243, 47);
            this.comboBoxY1Unit.Name = "comboBoxY1Unit";
            this.comboBoxY1Unit.Size = new System.Drawing.Size(123, 20);
            this.comboBoxY1Unit.TabIndex = 11;
            // 
            // comboBoxXUnit
            // 
            this.comboBoxXUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxXUnit.FormattingEnabled = true;
            this.comboBoxXUnit.ItemHeight = 12;
            this.comboBoxXUnit.Location = new System.Drawing.Point(243, 20);
            this.comboBoxXUnit.Name = "comboBoxXUnit";
            this.comboBoxXUnit.Size = new System.Drawing.Size(123, 20);
            this.comboBoxXUnit.TabIndex = 10;
            // 
            // comboBoxY4
            // 
            this.comboBoxY4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY4.FormattingEnabled = true;
            this.comboBoxY4.ItemHeight = 12;
            this.comboBoxY4.Location = new System.Drawing.Point(86, 128);
            this.comboBoxY4.Name = "comboBoxY4";
            this.comboBoxY4.Size = new System.Drawing.Size(123, 20);
            this.comboBoxY4.TabIndex = 9;
            this.comboBoxY4.SelectedIndexChanged += new System.EventHandler(this.comboBoxY4_SelectedIndexChanged);
            // 
            // comboBoxY3
            // 
            this.comboBoxY3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY3.FormattingEnabled = true;
            this.comboBoxY3.ItemHeight = 12;
            this.comboBoxY3.Location = new System.Drawing.Point(86, 101);
            this.comboBoxY3.Name = "comboBoxY3";
            this.comboBoxY3.Size = new System.Drawing.Size(123, 20);
            this.comboBoxY3.TabIndex = 8;
            this.comboBoxY3.SelectedIndexChanged += new System.EventHandler(this.comboBoxY3_SelectedIndexChanged);
            // 
            // comboBoxY2
            // 
            this.comboBoxY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY2.FormattingEnabled = true;
            this.comboBoxY2.ItemHeight = 12;
            this.comboBoxY2.Location = new System.Drawing.Point(86, 74);
            this.comboBoxY2.Name = "comboBoxY2";
            this.comboBoxY2.Size = new System.Drawing.Size(123, 20);
            this.comboBoxY2.TabIndex = 7;
            this.comboBoxY2.SelectedIndexChanged += new System.EventHandler(this.comboBoxY2_SelectedIndexChanged);
            // 
            // comboBoxY1
            // 
            this.comboBoxY1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY1.FormattingEnabled = true;
            this.comboBoxY1.ItemHeight = 12;
            this.comboBoxY1.Location = new System.Drawing.Point(86, 47);
            this.comboBoxY1.Name = "comboBoxY1";
            this.comboBoxY1.Size = new System.Drawing.Size(123, 20);
            this.comboBoxY1.TabIndex = 6;
            this.comboBoxY1.SelectedIndexChanged += new System.EventHandler(this.comboBoxY1_SelectedIndexChanged);
            // 
            // comboBoxX
            // 
            this.comboBoxX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxX.FormattingEnabled = true;
            this.comboBoxX.ItemHeight = 12;
            this.comboBoxX.Location = new System.Drawing.Point(86, 20);
            this.comboBoxX.Name = "comboBoxX";
            this.comboBoxX.Size = new System.Drawing.Size(123, 20);
            this.comboBoxX.TabIndex = 5;
            this.comboBoxX.SelectedIndexChanged += new System.EventHandler(this.comboBoxX_SelectedIndexChanged);
            // 
            // groupBoxData
            // 
            this.groupBoxData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxData.Controls.Add(this.radioButtonNormal);
            this.groupBoxData.Controls.Add(this.radioBtnDChgChg);
            this.groupBoxData.Controls.Add(this.radioBtnChgDChg);
            this.groupBoxData.Location = new System.Drawing.Point(6, 328);
            this.groupBoxData.Name = "groupBoxData";
            this.groupBoxData.Size = new System.Drawing.Size(452, 53);
            this.groupBoxData.TabIndex = 2;
            this.groupBoxData.TabStop = false;
            this.groupBoxData.Text = "统计方式";
            this.groupBoxData.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // radioButtonNormal
            // 
            this.radioButtonNormal.AutoSize = true;
            this.radioButtonNormal.Checked = true;
            this.radioButtonNormal.Location = new System.Drawing.Point(14, 20);
            this.radioButtonNormal.Name = "radioButtonNormal";
            this.radioButtonNormal.Size = new System.Drawing.Size(95, 16);
            this.radioButtonNormal.TabIndex = 2;
            this.radioButtonNormal.TabStop = true;
            this.radioButtonNormal.Text = "工步默认方式";
            this.radioButtonNormal.UseVisualStyleBackColor = true;
            this.radioButtonNormal.CheckedChanged += new System.EventHandler(this.radioButtonNormal_CheckedChanged);
            // 
            // radioBtnDChgChg
            // 
            this.radioBtnDChgChg.AutoSize = true;
            this.radioBtnDChgChg.Location = new System.Drawing.Point(293, 20);
            this.radioBtnDChgChg.Name = "radioBtnDChgChg";
            this.radioBtnDChgChg.Size = new System.Drawing.Size(71, 16);
            this.radioBtnDChgChg.TabIndex = 1;
            this.radioBtnDChgChg.Text = "先放后充";
            this.radioBtnDChgChg.UseVisualStyleBackColor = true;
            this.radioBtnDChgChg.CheckedChanged += new System.EventHandler(this.radioBtnDChgChg_CheckedChanged);
            // 
            // radioBtnChgDChg
            // 
            this.radioBtnChgDChg.AutoSize = true;
            this.radioBtnChgDChg.Location = new System.Drawing.Point(144, 20);
            this.radioBtnChgDChg.Name = "radioBtnChgDChg";
            this.radioBtnChgDChg.Size = new System.Drawing.Size(71, 16);
            this.radioBtnChgDChg.TabIndex = 0;
            this.radioBtnChgDChg.Text = "先充后放";
            this.radioBtnChgDChg.UseVisualStyleBackColor = true;
            this.radioBtnChgDChg.CheckedChanged += new System.EventHandler(this.radioBtnChgDChg_CheckedChanged);
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxMode.Controls.Add(this.checkBoxRest);
            this.groupBoxMode.Controls.Add(this.checkBoxDChg);
            this.groupBoxMode.Controls.Add(this.checkBoxChg);
            this.groupBoxMode.Location = new System.Drawing.Point(6, 267);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(452, 55);
            this.groupBoxMode.TabIndex = 1;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "模式";
            this.groupBoxMode.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // checkBoxRest
            // 
            this.checkBoxRest.AutoSize = true;
            this.checkBoxRest.Checked = true;
            this.checkBoxRest.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRest.Location = new System.Drawing.Point(293, 20);
            this.checkBoxRest.Name = "checkBoxRest";
            this.checkBoxRest.Size = new System.Drawing.Size(48, 16);
            this.checkBoxRest.TabIndex = 2;
            this.checkBoxRest.Text = "搁置";
            this.checkBoxRest.UseVisualStyleBackColor = true;
            this.checkBoxRest.CheckedChanged += new System.EventHandler(this.checkBoxRest_CheckedChanged);
            // 
            // checkBoxDChg
            // 
            this.checkBoxDChg.AutoSize = true;
            this.checkBoxDChg.Checked = true;
            this.checkBoxDChg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDChg.Location = new System.Drawing.Point(144, 20);
            this.checkBoxDChg.Name = "checkBoxDChg";
            this.checkBoxDChg.Size = new System.Drawing.Size(48, 16);
            this.checkBoxDChg.TabIndex = 1;
            this.checkBoxDChg.Text = "放电";
            this.checkBoxDChg.UseVisualStyleBackColor = true;
            this.checkBoxDChg.CheckedChanged += new System.EventHandler(this.checkBoxDChg_CheckedChanged);
            // 
            // checkBoxChg
            // 
            this.checkBoxChg.AutoSize = true;
            this.checkBoxChg.Checked = true;
            this.checkBoxChg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxChg.Location = new System.Drawing.Point(14, 20);
            this.checkBoxChg.Name = "checkBoxChg";
            this.checkBoxChg.Size = new System.Drawing.Size(48, 16);
            this.checkBoxChg.TabIndex = 0;
            this.checkBoxChg.Text = "充电";
            this.checkBoxChg.UseVisualStyleBackColor = true;
            this.checkBoxChg.CheckedChanged += new System.EventHandler(this.checkBoxChg_CheckedChanged);
            // 
            // groupBoxCycle
            // 
            this.groupBoxCycle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCycle.Controls.Add(this.btnDeleteAll);
            this.groupBoxCycle.Controls.Add(this.btnDel);
            this.groupBoxCycle.Controls.Add(this.btnAdd);
            this.groupBoxCycle.Controls.Add(this.txtInterval);
            this.groupBoxCycle.Controls.Add(this.txtTo);
            this.groupBoxCycle.Controls.Add(this.txtFrom);
            this.groupBoxCycle.Controls.Add(this.listBoxTask);
            this.groupBoxCycle.Controls.Add(this.lblInterval);
            this.groupBoxCycle.Controls.Add(this.lblTo);
            this.groupBoxCycle.Controls.Add(this.lblFrom);
            this.groupBoxCycle.Location = new System.Drawing.Point(6, 20);
            this.groupBoxCycle.Name = "groupBoxCycle";
            this.groupBoxCycle.Size = new System.Drawing.Size(460, 241);
            this.groupBoxCycle.TabIndex = 0;
            this.groupBoxCycle.TabStop = false;
            this.groupBoxCycle.Text = "循环选项";
            this.groupBoxCycle.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(344, 167);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteAll.TabIndex = 11;
            this.btnDeleteAll.Text = "删除全部";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(344, 128);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 10;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(344, 93);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "增加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(227, 66);
            this.txtInterval.MaxLength = 10;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(100, 21);
            this.txtInterval.TabIndex = 8;
            this.txtInterval.Text = "1";
            this.txtInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(121, 66);
            this.txtTo.MaxLength = 10;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(100, 21);
            this.txtTo.TabIndex = 7;
            this.txtTo.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(15, 66);
            this.txtFrom.MaxLength = 10;
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(100, 21);
            this.txtFrom.TabIndex = 6;
            this.txtFrom.Text = "1";
            this.txtFrom.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // listBoxTask
            // 
            this.listBoxTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxTask.FormattingEnabled = true;
            this.listBoxTask.ItemHeight = 12;
            this.listBoxTask.Location = new System.Drawing.Point(15, 93);
            this.listBoxTask.Name = "listBoxTask";
            this.listBoxTask.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxTask.Size = new System.Drawing.Size(323, 136);
            this.listBoxTask.TabIndex = 5;
            this.listBoxTask.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxTask_MouseDoubleClick);
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(225, 40);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(29, 12);
            this.lblInterval.TabIndex = 4;
            this.lblInterval.Text = "间隔";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(119, 40);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "至";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(13, 40);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(17, 12);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "从";
            // 
            // LgExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(947, 665);
            this.Controls.Add(this.groupBoxRight);
            this.Controls.Add(this.groupBoxLeft);
            this.MinimumSize = new System.Drawing.Size(900, 700);
            this.Name = "LgExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据导出";
            this.Load += new System.EventHandler(this.ExportLg_Load);
            this.VisibleChanged += new System.EventHandler(this.LgExport_VisibleChanged);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTest)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBoxLeft.ResumeLayout(false);
            this.groupBoxLeft.PerformLayout();
            this.groupBoxRight.ResumeLayout(false);
            this.groupBoxExport.ResumeLayout(false);
            this.groupBoxAxis.ResumeLayout(false);
            this.groupBoxAxis.PerformLayout();
            this.groupBoxData.ResumeLayout(false);
            this.groupBoxData.PerformLayout();
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            this.groupBoxCycle.ResumeLayout(false);
            this.groupBoxCycle.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblRootDir;
        private DevComponents.DotNetBar.LabelX lblTestNameDir;
        private System.Windows.Forms.Label lblTestName;
        private System.Windows.Forms.TextBox txtRootDir;
        private System.Windows.Forms.ComboBox comboBoxTestNameDir;
        private System.Windows.Forms.ComboBox comboBoxTestName;
        private CommonCtrl.DataGridViewNF dataGridViewTest;
        private System.Windows.Forms.GroupBox groupBoxLeft;
        private System.Windows.Forms.GroupBox groupBoxRight;
        private System.Windows.Forms.GroupBox groupBoxExport;
        private System.Windows.Forms.GroupBox groupBoxAxis;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.ComboBox comboBoxY4Unit;
        private System.Windows.Forms.ComboBox comboBoxY3Unit;
        private System.Windows.Forms.ComboBox comboBoxY2Unit;
        private System.Windows.Forms.ComboBox comboBoxY1Unit;
        private System.Windows.Forms.ComboBox comboBoxXUnit;
        private System.Windows.Forms.ComboBox comboBoxY4;
        private System.Windows.Forms.ComboBox comboBoxY3;
        private System.Windows.Forms.ComboBox comboBoxY2;
        private System.Windows.Forms.ComboBox comboBoxY1;
        private System.Windows.Forms.ComboBox comboBoxX;
        private System.Windows.Forms.GroupBox groupBoxData;
        private System.Windows.Forms.RadioButton radioBtnDChgChg;
        private System.Windows.Forms.RadioButton radioBtnChgDChg;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.CheckBox checkBoxRest;
        private System.Windows.Forms.CheckBox checkBoxDChg;
        private System.Windows.Forms.CheckBox checkBoxChg;
        private System.Windows.Forms.GroupBox groupBoxCycle;
        private CommonCtrl.LimitTextBox txtInterval;
        private CommonCtrl.LimitTextBox txtTo;
        private CommonCtrl.LimitTextBox txtFrom;
        private System.Windows.Forms.ListBox listBoxTask;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTestName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCycle;
        private System.Windows.Forms.RadioButton radioButtonNormal;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddSelectAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSortByTimeUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSortByTimeDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSortByNameUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSortByNameDown;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnCurve;
        private System.Windows.Forms.Button btnExoprt;
        private System.Windows.Forms.Button btnExportRss;
    }
}
