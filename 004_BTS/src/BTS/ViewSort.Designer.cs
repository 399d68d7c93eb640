namespace BTS
{
    partial class ViewSort
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSort));
            this.tabItemResult = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelResult = new CommonCtrl.PanelNF();
            this.contextMenuStripSavePicture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuStripSavePointsForFigure = new System.Windows.Forms.ToolStripMenuItem();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblSortResultTitle = new System.Windows.Forms.Label();
            this.panelPieChart = new CommonCtrl.PieChartControl();
            this.panelLight = new CommonCtrl.PanelNF();
            this.panelLightDisplay = new CommonCtrl.PanelNF();
            this.splitContainerSortResult = new System.Windows.Forms.SplitContainer();
            this.dataGridViewResult = new CommonCtrl.DataGridViewNF();
            this.colSortResultSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colResultGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBatteryCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSortResultLigth = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewResultDetail = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripResultDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemResultDetailCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.progressSort = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.tabItemCondition = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewSortRange = new CommonCtrl.DataGridViewNF();
            this.colGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripSortRange = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAddRange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemDelRange = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelAllRange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemSaveMode = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemLoadMode = new System.Windows.Forms.ToolStripMenuItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnSort = new CommonCtrl.ButtonExYellow();
            this.devTree = new DevComponents.AdvTree.AdvTree();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.imageListOnline = new System.Windows.Forms.ImageList(this.components);
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.tabControlSort = new DevComponents.DotNetBar.TabControl();
            this.imageListLigth = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlPanel2.SuspendLayout();
            this.panelResult.SuspendLayout();
            this.contextMenuStripSavePicture.SuspendLayout();
            this.panelLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSortResult)).BeginInit();
            this.splitContainerSortResult.Panel1.SuspendLayout();
            this.splitContainerSortResult.Panel2.SuspendLayout();
            this.splitContainerSortResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultDetail)).BeginInit();
            this.contextMenuStripResultDetail.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSortRange)).BeginInit();
            this.contextMenuStripSortRange.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSort)).BeginInit();
            this.tabControlSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabItemResult
            // 
            this.tabItemResult.AttachedControl = this.tabControlPanel2;
            this.tabItemResult.Name = "tabItemResult";
            this.tabItemResult.Text = "分选结果";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.panelResult);
            this.tabControlPanel2.Controls.Add(this.panelLight);
            this.tabControlPanel2.Controls.Add(this.splitContainerSortResult);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(927, 398);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItemResult;
            // 
            // panelResult
            // 
            this.panelResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelResult.BackColor = System.Drawing.SystemColors.Control;
            this.panelResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelResult.ContextMenuStrip = this.contextMenuStripSavePicture;
            this.panelResult.Controls.Add(this.lblResult);
            this.panelResult.Controls.Add(this.lblSortResultTitle);
            this.panelResult.Controls.Add(this.panelPieChart);
            this.panelResult.Location = new System.Drawing.Point(529, 4);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(386, 308);
            this.panelResult.TabIndex = 37;
            // 
            // contextMenuStripSavePicture
            // 
            this.contextMenuStripSavePicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStripSavePointsForFigure});
            this.contextMenuStripSavePicture.Name = "contextMenuStripSavePicture";
            this.contextMenuStripSavePicture.Size = new System.Drawing.Size(149, 26);
            // 
            // MenuStripSavePointsForFigure
            // 
            this.MenuStripSavePointsForFigure.Name = "MenuStripSavePointsForFigure";
            this.MenuStripSavePointsForFigure.Size = new System.Drawing.Size(148, 22);
            this.MenuStripSavePointsForFigure.Text = "保存分容饼图";
            this.MenuStripSavePointsForFigure.Click += new System.EventHandler(this.MenuStripSavePointsForFigure_Click);
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(296, 80);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(85, 208);
            this.lblResult.TabIndex = 36;
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSortResultTitle
            // 
            this.lblSortResultTitle.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSortResultTitle.Location = new System.Drawing.Point(3, 8);
            this.lblSortResultTitle.Name = "lblSortResultTitle";
            this.lblSortResultTitle.Size = new System.Drawing.Size(378, 52);
            this.lblSortResultTitle.TabIndex = 35;
            this.lblSortResultTitle.Text = "分选结果";
            this.lblSortResultTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPieChart
            // 
            this.panelPieChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPieChart.BackColor = System.Drawing.Color.Transparent;
            this.panelPieChart.Location = new System.Drawing.Point(3, 80);
            this.panelPieChart.Name = "panelPieChart";
            this.panelPieChart.Size = new System.Drawing.Size(287, 208);
            this.panelPieChart.TabIndex = 34;
            this.panelPieChart.ToolTips = null;
            // 
            // panelLight
            // 
            this.panelLight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLight.AutoScroll = true;
            this.panelLight.BackColor = System.Drawing.SystemColors.Control;
            this.panelLight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLight.Controls.Add(this.panelLightDisplay);
            this.panelLight.Location = new System.Drawing.Point(4, 4);
            this.panelLight.Name = "panelLight";
            this.panelLight.Size = new System.Drawing.Size(519, 308);
            this.panelLight.TabIndex = 36;
            this.panelLight.Click += new System.EventHandler(this.panelLightDisplay_Click);
            this.panelLight.Resize += new System.EventHandler(this.panelLight_Resize);
            // 
            // panelLightDisplay
            // 
            this.panelLightDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLightDisplay.BackColor = System.Drawing.Color.Transparent;
            this.panelLightDisplay.Location = new System.Drawing.Point(0, 2);
            this.panelLightDisplay.Name = "panelLightDisplay";
            this.panelLightDisplay.Size = new System.Drawing.Size(516, 302);
            this.panelLightDisplay.TabIndex = 37;
            this.panelLightDisplay.Click += new System.EventHandler(this.panelLightDisplay_Click);
            this.panelLightDisplay.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLight_Paint);
            this.panelLightDisplay.MouseLeave += new System.EventHandler(this.panelLight_MouseLeave);
            this.panelLightDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelLight_MouseMove);
            // 
            // splitContainerSortResult
            // 
            this.splitContainerSortResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerSortResult.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerSortResult.Location = new System.Drawing.Point(1, 318);
            this.splitContainerSortResult.Name = "splitContainerSortResult";
            // 
            // splitContainerSortResult.Panel1
            // 
            this.splitContainerSortResult.Panel1.Controls.Add(this.dataGridViewResult);
            // 
            // splitContainerSortResult.Panel2
            // 
            this.splitContainerSortResult.Panel2.Controls.Add(this.dataGridViewResultDetail);
            this.splitContainerSortResult.Size = new System.Drawing.Size(925, 79);
            this.splitContainerSortResult.SplitterDistance = 216;
            this.splitContainerSortResult.TabIndex = 0;
            // 
            // dataGridViewResult
            // 
            this.dataGridViewResult.AllowUserToAddRows = false;
            this.dataGridViewResult.AllowUserToResizeRows = false;
            this.dataGridViewResult.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewResult.bIntervalColor = false;
            this.dataGridViewResult.bNeedDisableGray = false;
            this.dataGridViewResult.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSortResultSelect,
            this.colResultGrade,
            this.colBatteryCount,
            this.colSortResultLigth});
            this.dataGridViewResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewResult.EnableHeadersVisualStyles = false;
            this.dataGridViewResult.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewResult.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewResult.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewResult.Name = "dataGridViewResult";
            this.dataGridViewResult.ReDrawHead = false;
            this.dataGridViewResult.RowHeadersVisible = false;
            this.dataGridViewResult.RowTemplate.Height = 23;
            this.dataGridViewResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewResult.Size = new System.Drawing.Size(216, 79);
            this.dataGridViewResult.TabIndex = 1;
            this.dataGridViewResult.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewResult_CellValueChanged);
            this.dataGridViewResult.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewResult_CurrentCellDirtyStateChanged);
            // 
            // colSortResultSelect
            // 
            this.colSortResultSelect.HeaderText = "选择";
            this.colSortResultSelect.Name = "colSortResultSelect";
            this.colSortResultSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSortResultSelect.Width = 50;
            // 
            // colResultGrade
            // 
            this.colResultGrade.HeaderText = "等级";
            this.colResultGrade.Name = "colResultGrade";
            this.colResultGrade.ReadOnly = true;
            this.colResultGrade.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultGrade.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colResultGrade.Width = 50;
            // 
            // colBatteryCount
            // 
            this.colBatteryCount.HeaderText = "电池个数";
            this.colBatteryCount.Name = "colBatteryCount";
            this.colBatteryCount.ReadOnly = true;
            this.colBatteryCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBatteryCount.Width = 65;
            // 
            // colSortResultLigth
            // 
            this.colSortResultLigth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSortResultLigth.HeaderText = "点灯";
            this.colSortResultLigth.Name = "colSortResultLigth";
            this.colSortResultLigth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewResultDetail
            // 
            this.dataGridViewResultDetail.AllowUserToAddRows = false;
            this.dataGridViewResultDetail.AllowUserToResizeRows = false;
            this.dataGridViewResultDetail.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewResultDetail.bIntervalColor = false;
            this.dataGridViewResultDetail.bNeedDisableGray = false;
            this.dataGridViewResultDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewResultDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResultDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colDevChl});
            this.dataGridViewResultDetail.ContextMenuStrip = this.contextMenuStripResultDetail;
            this.dataGridViewResultDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewResultDetail.EnableHeadersVisualStyles = false;
            this.dataGridViewResultDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewResultDetail.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewResultDetail.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewResultDetail.Name = "dataGridViewResultDetail";
            this.dataGridViewResultDetail.ReadOnly = true;
            this.dataGridViewResultDetail.ReDrawHead = false;
            this.dataGridViewResultDetail.RowHeadersVisible = false;
            this.dataGridViewResultDetail.RowTemplate.Height = 23;
            this.dataGridViewResultDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewResultDetail.Size = new System.Drawing.Size(705, 79);
            this.dataGridViewResultDetail.TabIndex = 2;
            // 
            // colIndex
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 60;
            // 
            // colDevChl
            // 
            this.colDevChl.HeaderText = "设备-通道";
            this.colDevChl.Name = "colDevChl";
            this.colDevChl.ReadOnly = true;
            this.colDevChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripResultDetail
            // 
            this.contextMenuStripResultDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemResultDetailCopy});
            this.contextMenuStripResultDetail.Name = "contextMenuStripResultDetail";
            this.contextMenuStripResultDetail.Size = new System.Drawing.Size(101, 26);
            // 
            // StripMenuItemResultDetailCopy
            // 
            this.StripMenuItemResultDetailCopy.Name = "StripMenuItemResultDetailCopy";
            this.StripMenuItemResultDetailCopy.Size = new System.Drawing.Size(100, 22);
            this.StripMenuItemResultDetailCopy.Text = "复制";
            this.StripMenuItemResultDetailCopy.Click += new System.EventHandler(this.StripMenuItemResultDetailCopy_Click);
            // 
            // progressSort
            // 
            this.progressSort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressSort.BackColor = System.Drawing.Color.White;
            this.progressSort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressSort.Location = new System.Drawing.Point(331, 68);
            this.progressSort.Name = "progressSort";
            this.progressSort.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            this.progressSort.ProgressColor = System.Drawing.Color.MediumSpringGreen;
            this.progressSort.ProgressTextColor = System.Drawing.Color.Lime;
            this.progressSort.ProgressTextVisible = true;
            this.progressSort.Size = new System.Drawing.Size(224, 224);
            this.progressSort.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressSort.TabIndex = 3;
            this.progressSort.Visible = false;
            // 
            // tabItemCondition
            // 
            this.tabItemCondition.AttachedControl = this.tabControlPanel1;
            this.tabItemCondition.Name = "tabItemCondition";
            this.tabItemCondition.Text = "分选条件";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.panel1);
            this.tabControlPanel1.Controls.Add(this.panelEx2);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(927, 398);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItemCondition;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressSort);
            this.panel1.Controls.Add(this.dataGridViewSortRange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(925, 361);
            this.panel1.TabIndex = 5;
            // 
            // dataGridViewSortRange
            // 
            this.dataGridViewSortRange.AllowUserToAddRows = false;
            this.dataGridViewSortRange.AllowUserToResizeRows = false;
            this.dataGridViewSortRange.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewSortRange.bIntervalColor = false;
            this.dataGridViewSortRange.bNeedDisableGray = false;
            this.dataGridViewSortRange.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSortRange.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewSortRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSortRange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGrade});
            this.dataGridViewSortRange.ContextMenuStrip = this.contextMenuStripSortRange;
            this.dataGridViewSortRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSortRange.EnableHeadersVisualStyles = false;
            this.dataGridViewSortRange.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewSortRange.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewSortRange.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSortRange.Name = "dataGridViewSortRange";
            this.dataGridViewSortRange.ReDrawHead = false;
            this.dataGridViewSortRange.RowHeadersVisible = false;
            this.dataGridViewSortRange.RowTemplate.Height = 23;
            this.dataGridViewSortRange.Size = new System.Drawing.Size(925, 361);
            this.dataGridViewSortRange.TabIndex = 0;
            this.dataGridViewSortRange.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSortRange_CellEndEdit);
            // 
            // colGrade
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colGrade.DefaultCellStyle = dataGridViewCellStyle2;
            this.colGrade.HeaderText = "等级";
            this.colGrade.Name = "colGrade";
            this.colGrade.ReadOnly = true;
            this.colGrade.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGrade.Width = 60;
            // 
            // contextMenuStripSortRange
            // 
            this.contextMenuStripSortRange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAddRange,
            this.toolStripSeparator1,
            this.ToolStripMenuItemDelRange,
            this.ToolStripMenuItemDelAllRange,
            this.toolStripSeparator2,
            this.ToolStripMenuItemSaveMode,
            this.ToolStripMenuItemLoadMode});
            this.contextMenuStripSortRange.Name = "contextMenuStripSortRange";
            this.contextMenuStripSortRange.Size = new System.Drawing.Size(149, 126);
            // 
            // ToolStripMenuItemAddRange
            // 
            this.ToolStripMenuItemAddRange.Name = "ToolStripMenuItemAddRange";
            this.ToolStripMenuItemAddRange.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemAddRange.Text = "添加分选区间";
            this.ToolStripMenuItemAddRange.Click += new System.EventHandler(this.ToolStripMenuItemAddRange_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // ToolStripMenuItemDelRange
            // 
            this.ToolStripMenuItemDelRange.Name = "ToolStripMenuItemDelRange";
            this.ToolStripMenuItemDelRange.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemDelRange.Text = "删除选中";
            this.ToolStripMenuItemDelRange.Click += new System.EventHandler(this.ToolStripMenuItemDelRange_Click);
            // 
            // ToolStripMenuItemDelAllRange
            // 
            this.ToolStripMenuItemDelAllRange.Name = "ToolStripMenuItemDelAllRange";
            this.ToolStripMenuItemDelAllRange.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemDelAllRange.Text = "删除全部";
            this.ToolStripMenuItemDelAllRange.Click += new System.EventHandler(this.ToolStripMenuItemDelAllRange_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // ToolStripMenuItemSaveMode
            // 
            this.ToolStripMenuItemSaveMode.Name = "ToolStripMenuItemSaveMode";
            this.ToolStripMenuItemSaveMode.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemSaveMode.Text = "保存模板";
            this.ToolStripMenuItemSaveMode.Click += new System.EventHandler(this.ToolStripMenuItemSaveMode_Click);
            // 
            // ToolStripMenuItemLoadMode
            // 
            this.ToolStripMenuItemLoadMode.Name = "ToolStripMenuItemLoadMode";
            this.ToolStripMenuItemLoadMode.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemLoadMode.Text = "加载模板";
            this.ToolStripMenuItemLoadMode.Click += new System.EventHandler(this.ToolStripMenuItemLoadMode_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnSort);
            this.panelEx2.Controls.Add(this.devTree);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(1, 362);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(925, 35);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 7;
            // 
            // btnSort
            // 
            this.btnSort.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSort.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSort.BackColor = System.Drawing.SystemColors.Control;
            this.btnSort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnSort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.btnSort.Location = new System.Drawing.Point(421, 4);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(75, 23);
            this.btnSort.TabIndex = 4;
            this.btnSort.Text = "分选";
            this.btnSort.UseVisualStyleBackColor = false;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // devTree
            // 
            this.devTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.devTree.AllowDrop = true;
            this.devTree.AllowExternalDrop = false;
            this.devTree.AlternateRowColor = System.Drawing.Color.Transparent;
            this.devTree.BackColor = System.Drawing.Color.Maroon;
            this.devTree.BackgroundStyle.Class = "TreeBorderKey";
            this.devTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.devTree.CellStyleDefault = this.elementStyle1;
            this.devTree.DragDropEnabled = false;
            this.devTree.DragDropNodeCopyEnabled = false;
            this.devTree.GridLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.devTree.ImageList = this.imageListOnline;
            this.devTree.Location = new System.Drawing.Point(63, 4);
            this.devTree.Name = "devTree";
            this.devTree.NodesConnector = this.nodeConnector1;
            this.devTree.NodeStyle = this.elementStyle1;
            this.devTree.PathSeparator = ";";
            this.devTree.Size = new System.Drawing.Size(84, 20);
            this.devTree.Styles.Add(this.elementStyle1);
            this.devTree.Styles.Add(this.elementStyle2);
            this.devTree.TabIndex = 2;
            this.devTree.Text = "advTree1";
            this.devTree.TileGroupLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.devTree.Visible = false;
            this.devTree.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.devTree_AfterCheck);
            this.devTree.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.devTree_AfterCollapse);
            this.devTree.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.devTree_AfterExpand);
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // imageListOnline
            // 
            this.imageListOnline.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOnline.ImageStream")));
            this.imageListOnline.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOnline.Images.SetKeyName(0, "finish");
            this.imageListOnline.Images.SetKeyName(1, "offline");
            this.imageListOnline.Images.SetKeyName(2, "offlineClose");
            this.imageListOnline.Images.SetKeyName(3, "offlineOpen");
            this.imageListOnline.Images.SetKeyName(4, "OnlineClose");
            this.imageListOnline.Images.SetKeyName(5, "OnlineOpen");
            this.imageListOnline.Images.SetKeyName(6, "running");
            this.imageListOnline.Images.SetKeyName(7, "protected");
            this.imageListOnline.Images.SetKeyName(8, "stop");
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Description = "Blue";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // tabControlSort
            // 
            this.tabControlSort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tabControlSort.CanReorderTabs = true;
            this.tabControlSort.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabControlSort.ColorScheme.TabBackground2 = System.Drawing.SystemColors.Control;
            this.tabControlSort.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(230)))), ((int)(((byte)(249))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(220)))), ((int)(((byte)(248))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(208)))), ((int)(((byte)(245))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(229)))), ((int)(((byte)(247))))), 1F)});
            this.tabControlSort.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            this.tabControlSort.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254))))), 1F)});
            this.tabControlSort.Controls.Add(this.tabControlPanel1);
            this.tabControlSort.Controls.Add(this.tabControlPanel2);
            this.tabControlSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSort.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlSort.Location = new System.Drawing.Point(0, 0);
            this.tabControlSort.Name = "tabControlSort";
            this.tabControlSort.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControlSort.SelectedTabIndex = 0;
            this.tabControlSort.Size = new System.Drawing.Size(927, 423);
            this.tabControlSort.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabControlSort.TabIndex = 5;
            this.tabControlSort.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlSort.Tabs.Add(this.tabItemCondition);
            this.tabControlSort.Tabs.Add(this.tabItemResult);
            this.tabControlSort.Text = "容量分选";
            // 
            // imageListLigth
            // 
            this.imageListLigth.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLigth.ImageStream")));
            this.imageListLigth.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLigth.Images.SetKeyName(0, "ligth");
            this.imageListLigth.Images.SetKeyName(1, "unligth");
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 50000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.UseFading = false;
            // 
            // ViewSort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(927, 423);
            this.Controls.Add(this.tabControlSort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ViewSort";
            this.Text = "ViewSort";
            this.Load += new System.EventHandler(this.ViewSort_Load);
            this.tabControlPanel2.ResumeLayout(false);
            this.panelResult.ResumeLayout(false);
            this.contextMenuStripSavePicture.ResumeLayout(false);
            this.panelLight.ResumeLayout(false);
            this.splitContainerSortResult.Panel1.ResumeLayout(false);
            this.splitContainerSortResult.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSortResult)).EndInit();
            this.splitContainerSortResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultDetail)).EndInit();
            this.contextMenuStripResultDetail.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSortRange)).EndInit();
            this.contextMenuStripSortRange.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSort)).EndInit();
            this.tabControlSort.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.TabItem tabItemResult;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private System.Windows.Forms.SplitContainer splitContainerSortResult;
        private CommonCtrl.DataGridViewNF dataGridViewResult;
        private DevComponents.DotNetBar.Controls.CircularProgress progressSort;
        private CommonCtrl.DataGridViewNF dataGridViewResultDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevChl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripResultDetail;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemResultDetailCopy;
        private DevComponents.DotNetBar.TabItem tabItemCondition;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private CommonCtrl.ButtonExYellow btnSort;
        private DevComponents.AdvTree.AdvTree devTree;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private CommonCtrl.DataGridViewNF dataGridViewSortRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGrade;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSortRange;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddRange;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelRange;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelAllRange;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveMode;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLoadMode;
        private DevComponents.DotNetBar.TabControl tabControlSort;
        private System.Windows.Forms.ImageList imageListOnline;
        private CommonCtrl.PieChartControl panelPieChart;
        private CommonCtrl.PanelNF panelLight;
        private System.Windows.Forms.ImageList imageListLigth;
        private CommonCtrl.PanelNF panelResult;
        private System.Windows.Forms.Label lblSortResultTitle;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.ToolTip toolTip1;
        private CommonCtrl.PanelNF panelLightDisplay;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSavePicture;
        private System.Windows.Forms.ToolStripMenuItem MenuStripSavePointsForFigure;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSortResultSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBatteryCount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSortResultLigth;
    }
}
