namespace BTS.Download
{
    partial class BackupWnd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CommonCtrl.DataGridViewNF dataGridViewCurr;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItemHis;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItemCurr;
        private CommonCtrl.DataGridViewNF dataGridViewHis;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private Steps.ButtonSub btnQuery;
        private DevComponents.DotNetBar.ButtonItem btnSubShowWeek;
        private DevComponents.DotNetBar.ButtonItem btnSubMonth;
        private DevComponents.DotNetBar.ButtonItem btnSubRange;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCurr;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenFolderCurr;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHis;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenFolderHis;
        private System.Windows.Forms.ToolStripMenuItem MenuItemViewTaskCurr;
        private System.Windows.Forms.ToolStripMenuItem MenuItemViewTaskHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDir;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastRunTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNextBackupOnTimeCurr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndexHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDirHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTimeHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastRunTimeHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatusHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFillHis;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModify;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            DevComponents.DotNetBar.Rendering.SuperTabColorTable superTabColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable superTabControlBoxStateColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable superTabControlBoxStateColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable superTabControlBoxStateColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCurr = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDir = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastRunTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNextBackupOnTimeCurr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripCurr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModify = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewTaskCurr = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenFolderCurr = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnQuery = new Steps.ButtonSub();
            this.btnSubShowWeek = new DevComponents.DotNetBar.ButtonItem();
            this.btnSubMonth = new DevComponents.DotNetBar.ButtonItem();
            this.btnSubRange = new DevComponents.DotNetBar.ButtonItem();
            this.dataGridViewHis = new CommonCtrl.DataGridViewNF();
            this.colIndexHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDirHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTimeHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastRunTimeHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatusHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFillHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripHis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemViewTaskHis = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenFolderHis = new System.Windows.Forms.ToolStripMenuItem();
            this.superTabItemHis = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItemCurr = new DevComponents.DotNetBar.SuperTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCurr)).BeginInit();
            this.contextMenuStripCurr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHis)).BeginInit();
            this.contextMenuStripHis.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewCurr
            // 
            this.dataGridViewCurr.AllowUserToAddRows = false;
            this.dataGridViewCurr.AllowUserToResizeRows = false;
            this.dataGridViewCurr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCurr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colChl,
            this.colDir,
            this.colStartTime,
            this.colLastRunTime,
            this.colLastResult,
            this.colNextBackupOnTimeCurr,
            this.colStatus,
            this.colFill});
            this.dataGridViewCurr.ContextMenuStrip = this.contextMenuStripCurr;
            this.dataGridViewCurr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCurr.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCurr.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCurr.Name = "dataGridViewCurr";
            this.dataGridViewCurr.ReDrawHead = false;
            this.dataGridViewCurr.RowHeadersVisible = false;
            this.dataGridViewCurr.RowTemplate.Height = 23;
            this.dataGridViewCurr.Size = new System.Drawing.Size(1011, 488);
            this.dataGridViewCurr.TabIndex = 6;
            this.dataGridViewCurr.VirtualMode = true;
            this.dataGridViewCurr.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCurr_CellDoubleClick);
            this.dataGridViewCurr.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTask_CellValueNeeded);
            this.dataGridViewCurr.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewCurr_ColumnHeaderMouseDoubleClick);
            // 
            // colIndex
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colChl
            // 
            this.colChl.HeaderText = "通道";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 200;
            // 
            // colDir
            // 
            this.colDir.HeaderText = "备份路径";
            this.colDir.Name = "colDir";
            this.colDir.ReadOnly = true;
            this.colDir.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDir.Width = 200;
            // 
            // colStartTime
            // 
            this.colStartTime.HeaderText = "任务添加时间";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartTime.Width = 120;
            // 
            // colLastRunTime
            // 
            this.colLastRunTime.HeaderText = "上次执行时间";
            this.colLastRunTime.Name = "colLastRunTime";
            this.colLastRunTime.ReadOnly = true;
            this.colLastRunTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLastRunTime.Width = 120;
            // 
            // colLastResult
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLastResult.DefaultCellStyle = dataGridViewCellStyle2;
            this.colLastResult.HeaderText = "上次执行结果";
            this.colLastResult.Name = "colLastResult";
            this.colLastResult.ReadOnly = true;
            this.colLastResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNextBackupOnTimeCurr
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNextBackupOnTimeCurr.DefaultCellStyle = dataGridViewCellStyle3;
            this.colNextBackupOnTimeCurr.HeaderText = "下次定时备份时间";
            this.colNextBackupOnTimeCurr.Name = "colNextBackupOnTimeCurr";
            this.colNextBackupOnTimeCurr.ReadOnly = true;
            this.colNextBackupOnTimeCurr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNextBackupOnTimeCurr.Width = 110;
            // 
            // colStatus
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle4;
            this.colStatus.HeaderText = "状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStatus.Width = 80;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            // 
            // contextMenuStripCurr
            // 
            this.contextMenuStripCurr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAdd,
            this.MenuItemModify,
            this.MenuItemDel,
            this.MenuItemViewTaskCurr,
            this.MenuItemOpenFolderCurr,
            this.MenuItemImport,
            this.MenuItemExport});
            this.contextMenuStripCurr.Name = "contextMenuStripCurr";
            this.contextMenuStripCurr.Size = new System.Drawing.Size(149, 158);
            this.contextMenuStripCurr.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCurr_Opening);
            // 
            // MenuItemAdd
            // 
            this.MenuItemAdd.Name = "MenuItemAdd";
            this.MenuItemAdd.Size = new System.Drawing.Size(148, 22);
            this.MenuItemAdd.Text = "添加";
            this.MenuItemAdd.Click += new System.EventHandler(this.MenuItemAdd_Click);
            // 
            // MenuItemModify
            // 
            this.MenuItemModify.Name = "MenuItemModify";
            this.MenuItemModify.Size = new System.Drawing.Size(148, 22);
            this.MenuItemModify.Text = "修改";
            this.MenuItemModify.Click += new System.EventHandler(this.MenuItemModify_Click);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // MenuItemViewTaskCurr
            // 
            this.MenuItemViewTaskCurr.Name = "MenuItemViewTaskCurr";
            this.MenuItemViewTaskCurr.Size = new System.Drawing.Size(148, 22);
            this.MenuItemViewTaskCurr.Text = "查看任务信息";
            this.MenuItemViewTaskCurr.Click += new System.EventHandler(this.MenuItemViewTaskCurr_Click);
            // 
            // MenuItemOpenFolderCurr
            // 
            this.MenuItemOpenFolderCurr.Name = "MenuItemOpenFolderCurr";
            this.MenuItemOpenFolderCurr.Size = new System.Drawing.Size(148, 22);
            this.MenuItemOpenFolderCurr.Text = "打开文件夹";
            this.MenuItemOpenFolderCurr.Click += new System.EventHandler(this.MenuItemOpenFolder_Click);
            // 
            // MenuItemImport
            // 
            this.MenuItemImport.Name = "MenuItemImport";
            this.MenuItemImport.Size = new System.Drawing.Size(148, 22);
            this.MenuItemImport.Text = "导入";
            this.MenuItemImport.Click += new System.EventHandler(this.MenuItemImport_Click);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(148, 22);
            this.MenuItemExport.Text = "导出";
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CanCustomize = false;
            this.superTabControl1.ControlBox.CloseBox.CanCustomize = false;
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.CanCustomize = false;
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(1011, 516);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 7;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemCurr,
            this.superTabItemHis});
            superTabControlBoxStateColorTable1.Background = System.Drawing.SystemColors.Control;
            superTabColorTable1.ControlBoxDefault = superTabControlBoxStateColorTable1;
            superTabControlBoxStateColorTable2.Background = System.Drawing.Color.White;
            superTabColorTable1.ControlBoxMouseOver = superTabControlBoxStateColorTable2;
            superTabControlBoxStateColorTable3.Background = System.Drawing.Color.White;
            superTabColorTable1.ControlBoxPressed = superTabControlBoxStateColorTable3;
            this.superTabControl1.TabStripColor = superTabColorTable1;
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.panelEx2);
            this.superTabControlPanel2.Controls.Add(this.dataGridViewHis);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(1011, 488);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItemHis;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnQuery);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 439);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1011, 49);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 8;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnQuery.Location = new System.Drawing.Point(806, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(182, 40);
            this.btnQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnQuery.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSubShowWeek,
            this.btnSubMonth,
            this.btnSubRange});
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询一周内备份信息";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnSubShowWeek
            // 
            this.btnSubShowWeek.CanCustomize = false;
            this.btnSubShowWeek.GlobalItem = false;
            this.btnSubShowWeek.Name = "btnSubShowWeek";
            this.btnSubShowWeek.Text = "查询一周内备份信息";
            this.btnSubShowWeek.Click += new System.EventHandler(this.btnSubShowWeek_Click);
            // 
            // btnSubMonth
            // 
            this.btnSubMonth.CanCustomize = false;
            this.btnSubMonth.GlobalItem = false;
            this.btnSubMonth.Name = "btnSubMonth";
            this.btnSubMonth.Text = "查询一个月内备份信息";
            this.btnSubMonth.Click += new System.EventHandler(this.btnSubMonth_Click);
            // 
            // btnSubRange
            // 
            this.btnSubRange.CanCustomize = false;
            this.btnSubRange.GlobalItem = false;
            this.btnSubRange.Name = "btnSubRange";
            this.btnSubRange.Text = "查询范围";
            this.btnSubRange.Click += new System.EventHandler(this.btnSubRange_Click);
            // 
            // dataGridViewHis
            // 
            this.dataGridViewHis.AllowUserToAddRows = false;
            this.dataGridViewHis.AllowUserToResizeRows = false;
            this.dataGridViewHis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewHis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndexHis,
            this.colChlHis,
            this.colDirHis,
            this.colStartTimeHis,
            this.colLastRunTimeHis,
            this.colStatusHis,
            this.colFillHis});
            this.dataGridViewHis.ContextMenuStrip = this.contextMenuStripHis;
            this.dataGridViewHis.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewHis.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewHis.Name = "dataGridViewHis";
            this.dataGridViewHis.ReDrawHead = false;
            this.dataGridViewHis.RowHeadersVisible = false;
            this.dataGridViewHis.RowTemplate.Height = 23;
            this.dataGridViewHis.Size = new System.Drawing.Size(1011, 437);
            this.dataGridViewHis.TabIndex = 7;
            this.dataGridViewHis.VirtualMode = true;
            this.dataGridViewHis.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewHis_CellMouseDoubleClick);
            this.dataGridViewHis.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewHis_CellValueNeeded);
            this.dataGridViewHis.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewHis_ColumnHeaderMouseDoubleClick);
            // 
            // colIndexHis
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndexHis.DefaultCellStyle = dataGridViewCellStyle5;
            this.colIndexHis.HeaderText = "序号";
            this.colIndexHis.Name = "colIndexHis";
            this.colIndexHis.ReadOnly = true;
            this.colIndexHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndexHis.Width = 50;
            // 
            // colChlHis
            // 
            this.colChlHis.HeaderText = "通道";
            this.colChlHis.Name = "colChlHis";
            this.colChlHis.ReadOnly = true;
            this.colChlHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlHis.Width = 200;
            // 
            // colDirHis
            // 
            this.colDirHis.HeaderText = "备份路径";
            this.colDirHis.Name = "colDirHis";
            this.colDirHis.ReadOnly = true;
            this.colDirHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDirHis.Width = 200;
            // 
            // colStartTimeHis
            // 
            this.colStartTimeHis.HeaderText = "任务添加时间";
            this.colStartTimeHis.Name = "colStartTimeHis";
            this.colStartTimeHis.ReadOnly = true;
            this.colStartTimeHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartTimeHis.Width = 120;
            // 
            // colLastRunTimeHis
            // 
            this.colLastRunTimeHis.HeaderText = "最后一次执行时间";
            this.colLastRunTimeHis.Name = "colLastRunTimeHis";
            this.colLastRunTimeHis.ReadOnly = true;
            this.colLastRunTimeHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLastRunTimeHis.Width = 120;
            // 
            // colStatusHis
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colStatusHis.DefaultCellStyle = dataGridViewCellStyle6;
            this.colStatusHis.HeaderText = "状态";
            this.colStatusHis.Name = "colStatusHis";
            this.colStatusHis.ReadOnly = true;
            this.colStatusHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStatusHis.Width = 60;
            // 
            // colFillHis
            // 
            this.colFillHis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFillHis.HeaderText = "";
            this.colFillHis.Name = "colFillHis";
            this.colFillHis.ReadOnly = true;
            // 
            // contextMenuStripHis
            // 
            this.contextMenuStripHis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemViewTaskHis,
            this.MenuItemOpenFolderHis});
            this.contextMenuStripHis.Name = "contextMenuStripHis";
            this.contextMenuStripHis.Size = new System.Drawing.Size(149, 48);
            this.contextMenuStripHis.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripHis_Opening);
            // 
            // MenuItemViewTaskHis
            // 
            this.MenuItemViewTaskHis.Name = "MenuItemViewTaskHis";
            this.MenuItemViewTaskHis.Size = new System.Drawing.Size(148, 22);
            this.MenuItemViewTaskHis.Text = "查看任务信息";
            this.MenuItemViewTaskHis.Click += new System.EventHandler(this.MenuItemViewTaskHis_Click);
            // 
            // MenuItemOpenFolderHis
            // 
            this.MenuItemOpenFolderHis.Name = "MenuItemOpenFolderHis";
            this.MenuItemOpenFolderHis.Size = new System.Drawing.Size(148, 22);
            this.MenuItemOpenFolderHis.Text = "打开文件夹";
            this.MenuItemOpenFolderHis.Click += new System.EventHandler(this.MenuItemOpenFolderHis_Click);
            // 
            // superTabItemHis
            // 
            this.superTabItemHis.AttachedControl = this.superTabControlPanel2;
            this.superTabItemHis.CanCustomize = false;
            this.superTabItemHis.GlobalItem = false;
            this.superTabItemHis.Name = "superTabItemHis";
            this.superTabItemHis.Text = "历史";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.dataGridViewCurr);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(1011, 488);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItemCurr;
            // 
            // superTabItemCurr
            // 
            this.superTabItemCurr.AttachedControl = this.superTabControlPanel1;
            this.superTabItemCurr.CanCustomize = false;
            this.superTabItemCurr.GlobalItem = false;
            this.superTabItemCurr.Name = "superTabItemCurr";
            this.superTabItemCurr.Text = "当前";
            // 
            // BackupWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 516);
            this.Controls.Add(this.superTabControl1);
            this.Name = "BackupWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动备份";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupWnd_FormClosing);
            this.Load += new System.EventHandler(this.BackupWnd_Load);
            this.VisibleChanged += new System.EventHandler(this.BackupWnd_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCurr)).EndInit();
            this.contextMenuStripCurr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHis)).EndInit();
            this.contextMenuStripHis.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
