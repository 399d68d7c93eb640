namespace BTS.MiniCell352
{
    partial class MiniCell
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiniCell));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.richTextBoxOutput = new System.Windows.Forms.RichTextBox();
            this.contextMenuOutput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemOutputCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOutputClear = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemOutputSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewHistoryLog = new System.Windows.Forms.ToolStripMenuItem();
            this.richTextBoxAbnormalInfo = new System.Windows.Forms.RichTextBox();
            this.richTextBoxFixErrorInfo = new System.Windows.Forms.RichTextBox();
            this.dataGridViewFloorTemp = new CommonCtrl.DataGridViewNF();
            this.colFloorID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.barStatus = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerFixtureStatus = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelFixtureStatus = new DevComponents.DotNetBar.PanelEx();
            this.dataGridViewFixtureStatus = new DataGridViewMerge();
            this.panelDockContainerFloorTemp = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelFloorTemp = new DevComponents.DotNetBar.PanelEx();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItemFixtureStatus = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemFloorTemp = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemDcr = new DevComponents.DotNetBar.DockContainerItem();
            this.barOutPut = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerOutput = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelOutput = new DevComponents.DotNetBar.PanelEx();
            this.panelDockContainerMES = new DevComponents.DotNetBar.PanelDockContainer();
            this.richTextBoxMES = new System.Windows.Forms.RichTextBox();
            this.panelDockContainerDPL = new DevComponents.DotNetBar.PanelDockContainer();
            this.richTextBoxDpl = new System.Windows.Forms.RichTextBox();
            this.panelDockContainerAbnormalInfo = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelAbnormalInfo = new DevComponents.DotNetBar.PanelEx();
            this.panelDockContainerFixErrorInfo = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelFixErrorInfo = new DevComponents.DotNetBar.PanelEx();
            this.panelDockContainerFire = new DevComponents.DotNetBar.PanelDockContainer();
            this.richTextBoxFire = new System.Windows.Forms.RichTextBox();
            this.dockContainerItemOutput = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemMES = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemDPL = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemAbnormalInfo = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemFixErrorInfo = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemFire = new DevComponents.DotNetBar.DockContainerItem();
            this.contextMenuStripUpgradeZwj = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemReserveUpgradeZwj = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemReserveUpgreadXwj = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemUpgradeStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.batStatus = new DevComponents.DotNetBar.Bar();
            this.lblStatus = new DevComponents.DotNetBar.LabelItem();
            this.btnItemFire = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemStart = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemStop = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnStatistical = new DevComponents.DotNetBar.ButtonItem();
            this.btnLog = new DevComponents.DotNetBar.ButtonItem();
            this.btnQueryMesLock = new DevComponents.DotNetBar.ButtonItem();
            this.btnMesErrList = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemResetAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTrayCode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTrayFinish = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripScanBarcode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.manualEntryBarcodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripmanualEntryStepPath = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripProcessRequest = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripProcessRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripCancelReq = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripManualExport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripBed = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemOpenBed = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseBed = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenHighVacuum = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseHighVacuum = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenLowVacuum = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseLowVacuum = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenSlight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseSlight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenHighVacuumLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseHighVacuumLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenLowVacuumLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseLowVacuumLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenSlightLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseSlightLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenHighVacuumRight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseHighVacuumRight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenLowVacuumRight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseLowVacuumRight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenSlightRight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseSlightRight = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripLeakRate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemViewBlockUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewLeakRate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewNegativePressCali = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripShowMicroPositive = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripLineMode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemlineMode = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripLineState = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItempLineState = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripEntryTrayRetest = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripBedTFE = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemOpenBedTFE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseBedTFE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenHighVacuumTFE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseHighVacuumTFE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenLowVacuumTFE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseLowVacuumTFE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenSlightTFE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseSlightTFE = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripOrderTools = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemOrderCali = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOrderNegaPress = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripLocationFunc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemUnlock = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInLock = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOutLock = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOutInLock = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemLockReason = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAbnromalOut = new System.Windows.Forms.ToolStripMenuItem();
            this.timerFixError = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripResendProcess = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemResend = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemModifyPLC = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripWX = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemTrayOut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemUpCaliResult = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPlus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripDFD = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemEntryBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.ctiGetProcessFilePathAndStepByTrayIdServiceService1 = new AutoLine.WebReference_CapStep.CtiGetProcessFilePathAndStepByTrayIdServiceService();
            this.contextMenuStripChlCheck = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemChlCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripOperator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOperator = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemChlCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFloorTemp)).BeginInit();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).BeginInit();
            this.barStatus.SuspendLayout();
            this.panelDockContainerFixtureStatus.SuspendLayout();
            this.panelFixtureStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixtureStatus)).BeginInit();
            this.panelDockContainerFloorTemp.SuspendLayout();
            this.panelFloorTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barOutPut)).BeginInit();
            this.barOutPut.SuspendLayout();
            this.panelDockContainerOutput.SuspendLayout();
            this.panelOutput.SuspendLayout();
            this.panelDockContainerMES.SuspendLayout();
            this.panelDockContainerDPL.SuspendLayout();
            this.panelDockContainerAbnormalInfo.SuspendLayout();
            this.panelAbnormalInfo.SuspendLayout();
            this.panelDockContainerFixErrorInfo.SuspendLayout();
            this.panelFixErrorInfo.SuspendLayout();
            this.panelDockContainerFire.SuspendLayout();
            this.contextMenuStripUpgradeZwj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batStatus)).BeginInit();
            this.contextMenuStripTray.SuspendLayout();
            this.contextMenuStripScanBarcode.SuspendLayout();
            this.contextMenuStripProcessRequest.SuspendLayout();
            this.contextMenuStripBed.SuspendLayout();
            this.contextMenuStripLeakRate.SuspendLayout();
            this.contextMenuStripLineMode.SuspendLayout();
            this.contextMenuStripLineState.SuspendLayout();
            this.contextMenuStripBedTFE.SuspendLayout();
            this.contextMenuStripOrderTools.SuspendLayout();
            this.contextMenuStripLocationFunc.SuspendLayout();
            this.contextMenuStripResendProcess.SuspendLayout();
            this.contextMenuStripWX.SuspendLayout();
            this.contextMenuStripDFD.SuspendLayout();
            this.contextMenuStripChlCheck.SuspendLayout();
            this.contextMenuStripOperator.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBoxOutput
            // 
            this.richTextBoxOutput.ContextMenuStrip = this.contextMenuOutput;
            this.richTextBoxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxOutput.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxOutput.Name = "richTextBoxOutput";
            this.richTextBoxOutput.ReadOnly = true;
            this.richTextBoxOutput.Size = new System.Drawing.Size(1294, 100);
            this.richTextBoxOutput.TabIndex = 0;
            this.richTextBoxOutput.Text = "";
            // 
            // contextMenuOutput
            // 
            this.contextMenuOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemOutputCopy, this.MenuItemOutputClear, this.StripMenuItemOutputSave, this.MenuItemViewHistoryLog });
            this.contextMenuOutput.Name = "contextMenuOutput";
            this.contextMenuOutput.Size = new System.Drawing.Size(149, 92);
            // 
            // MenuItemOutputCopy
            // 
            this.MenuItemOutputCopy.Name = "MenuItemOutputCopy";
            this.MenuItemOutputCopy.Size = new System.Drawing.Size(148, 22);
            this.MenuItemOutputCopy.Text = "复制";
            this.MenuItemOutputCopy.Click += new System.EventHandler(this.MenuItemOutputCopy_Click);
            // 
            // MenuItemOutputClear
            // 
            this.MenuItemOutputClear.Name = "MenuItemOutputClear";
            this.MenuItemOutputClear.Size = new System.Drawing.Size(148, 22);
            this.MenuItemOutputClear.Text = "清空";
            this.MenuItemOutputClear.Click += new System.EventHandler(this.MenuItemOutputClear_Click);
            // 
            // StripMenuItemOutputSave
            // 
            this.StripMenuItemOutputSave.Name = "StripMenuItemOutputSave";
            this.StripMenuItemOutputSave.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemOutputSave.Text = "保存";
            this.StripMenuItemOutputSave.Click += new System.EventHandler(this.StripMenuItemOutputSave_Click);
            // 
            // MenuItemViewHistoryLog
            // 
            this.MenuItemViewHistoryLog.Name = "MenuItemViewHistoryLog";
            this.MenuItemViewHistoryLog.Size = new System.Drawing.Size(148, 22);
            this.MenuItemViewHistoryLog.Text = "查看历史日志";
            this.MenuItemViewHistoryLog.Click += new System.EventHandler(this.MenuItemViewHistoryLog_Click);
            // 
            // richTextBoxAbnormalInfo
            // 
            this.richTextBoxAbnormalInfo.ContextMenuStrip = this.contextMenuOutput;
            this.richTextBoxAbnormalInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxAbnormalInfo.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxAbnormalInfo.Name = "richTextBoxAbnormalInfo";
            this.richTextBoxAbnormalInfo.ReadOnly = true;
            this.richTextBoxAbnormalInfo.Size = new System.Drawing.Size(1294, 100);
            this.richTextBoxAbnormalInfo.TabIndex = 0;
            this.richTextBoxAbnormalInfo.Text = "";
            // 
            // richTextBoxFixErrorInfo
            // 
            this.richTextBoxFixErrorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxFixErrorInfo.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxFixErrorInfo.Name = "richTextBoxFixErrorInfo";
            this.richTextBoxFixErrorInfo.ReadOnly = true;
            this.richTextBoxFixErrorInfo.Size = new System.Drawing.Size(1294, 100);
            this.richTextBoxFixErrorInfo.TabIndex = 0;
            this.richTextBoxFixErrorInfo.Text = "";
            // 
            // dataGridViewFloorTemp
            // 
            this.dataGridViewFloorTemp.AllowUserToAddRows = false;
            this.dataGridViewFloorTemp.AllowUserToResizeRows = false;
            this.dataGridViewFloorTemp.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewFloorTemp.bIntervalColor = false;
            this.dataGridViewFloorTemp.bNeedDisableGray = false;
            this.dataGridViewFloorTemp.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFloorTemp.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFloorTemp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFloorTemp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFloorTemp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colFloorID, this.dataGridViewTextBoxColumn9 });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFloorTemp.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFloorTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFloorTemp.EnableHeadersVisualStyles = false;
            this.dataGridViewFloorTemp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFloorTemp.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewFloorTemp.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewFloorTemp.Name = "dataGridViewFloorTemp";
            this.dataGridViewFloorTemp.ReDrawHead = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFloorTemp.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewFloorTemp.RowHeadersVisible = false;
            this.dataGridViewFloorTemp.RowTemplate.Height = 23;
            this.dataGridViewFloorTemp.Size = new System.Drawing.Size(1294, 407);
            this.dataGridViewFloorTemp.TabIndex = 1;
            this.dataGridViewFloorTemp.VirtualMode = true;
            this.dataGridViewFloorTemp.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFloorTemp_CellValueNeeded);
            // 
            // colFloorID
            // 
            this.colFloorID.HeaderText = "层板号";
            this.colFloorID.Name = "colFloorID";
            this.colFloorID.ReadOnly = true;
            this.colFloorID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFloorID.Width = 60;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn9.HeaderText = "";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.BackColor = System.Drawing.SystemColors.Control;
            this.dockSite1.BackColor2 = System.Drawing.SystemColors.Control;
            this.dockSite1.Controls.Add(this.barStatus);
            this.dockSite1.Controls.Add(this.barOutPut);
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barStatus, 1378, 440),
            new DevComponents.DotNetBar.DocumentBarContainer(this.barOutPut, 1378, 131)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSite1.Location = new System.Drawing.Point(0, 0);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(1300, 572);
            this.dockSite1.TabIndex = 24;
            this.dockSite1.TabStop = false;
            // 
            // barStatus
            // 
            this.barStatus.AccessibleDescription = "DotNetBar Bar (barStatus)";
            this.barStatus.AccessibleName = "DotNetBar Bar";
            this.barStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barStatus.AlwaysDisplayDockTab = true;
            this.barStatus.CanCustomize = false;
            this.barStatus.CanDockBottom = false;
            this.barStatus.CanDockDocument = true;
            this.barStatus.CanDockLeft = false;
            this.barStatus.CanDockRight = false;
            this.barStatus.CanDockTop = false;
            this.barStatus.CanUndock = false;
            this.barStatus.Controls.Add(this.panelDockContainerFixtureStatus);
            this.barStatus.Controls.Add(this.panelDockContainerFloorTemp);
            this.barStatus.Controls.Add(this.panelDockContainer1);
            this.barStatus.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.barStatus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barStatus.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemFixtureStatus,
            this.dockContainerItemFloorTemp,
            this.dockContainerItemDcr});
            this.barStatus.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barStatus.Location = new System.Drawing.Point(0, 0);
            this.barStatus.Name = "barStatus";
            this.barStatus.SelectedDockTab = 0;
            this.barStatus.Size = new System.Drawing.Size(1300, 438);
            this.barStatus.Stretch = true;
            this.barStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.barStatus.TabIndex = 2;
            this.barStatus.TabStop = false;
            // 
            // panelDockContainerFixtureStatus
            // 
            this.panelDockContainerFixtureStatus.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainerFixtureStatus.Controls.Add(this.panelFixtureStatus);
            this.panelDockContainerFixtureStatus.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerFixtureStatus.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerFixtureStatus.Name = "panelDockContainerFixtureStatus";
            this.panelDockContainerFixtureStatus.Size = new System.Drawing.Size(1294, 407);
            this.panelDockContainerFixtureStatus.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerFixtureStatus.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerFixtureStatus.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelDockContainerFixtureStatus.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerFixtureStatus.Style.GradientAngle = 90;
            this.panelDockContainerFixtureStatus.TabIndex = 5;
            // 
            // panelFixtureStatus
            // 
            this.panelFixtureStatus.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFixtureStatus.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelFixtureStatus.Controls.Add(this.dataGridViewFixtureStatus);
            this.panelFixtureStatus.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelFixtureStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFixtureStatus.Location = new System.Drawing.Point(0, 0);
            this.panelFixtureStatus.Name = "panelFixtureStatus";
            this.panelFixtureStatus.Size = new System.Drawing.Size(1294, 407);
            this.panelFixtureStatus.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFixtureStatus.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelFixtureStatus.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelFixtureStatus.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelFixtureStatus.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFixtureStatus.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFixtureStatus.Style.GradientAngle = 90;
            this.panelFixtureStatus.TabIndex = 2;
            this.panelFixtureStatus.Text = "panelEx2";
            // 
            // dataGridViewFixtureStatus
            // 
            this.dataGridViewFixtureStatus.AllowUserToAddRows = false;
            this.dataGridViewFixtureStatus.AllowUserToResizeRows = false;
            this.dataGridViewFixtureStatus.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewFixtureStatus.bIntervalColor = false;
            this.dataGridViewFixtureStatus.bNeedDisableGray = false;
            this.dataGridViewFixtureStatus.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFixtureStatus.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFixtureStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewFixtureStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFixtureStatus.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewFixtureStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFixtureStatus.EnableHeadersVisualStyles = false;
            this.dataGridViewFixtureStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFixtureStatus.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewFixtureStatus.IsMargeRowCountPlus = false;
            this.dataGridViewFixtureStatus.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewFixtureStatus.MargeRowCount = 3;
            this.dataGridViewFixtureStatus.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridViewFixtureStatus.MergeColumnNames")));
            this.dataGridViewFixtureStatus.Name = "dataGridViewFixtureStatus";
            this.dataGridViewFixtureStatus.ReDrawHead = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFixtureStatus.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewFixtureStatus.RowHeadersWidth = 20;
            this.dataGridViewFixtureStatus.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewFixtureStatus.RowTemplate.Height = 23;
            this.dataGridViewFixtureStatus.Size = new System.Drawing.Size(1294, 407);
            this.dataGridViewFixtureStatus.TabIndex = 1;
            this.dataGridViewFixtureStatus.VirtualMode = true;
            this.dataGridViewFixtureStatus.xjWriteHard = false;
            this.dataGridViewFixtureStatus.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFixtureStatus_CellDoubleClick);
            this.dataGridViewFixtureStatus.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFixtureStatus_CellMouseClick);
            this.dataGridViewFixtureStatus.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFixtureView_CellValueNeeded);
            this.dataGridViewFixtureStatus.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFixtureStatus_ColumnHeaderMouseClick);
            this.dataGridViewFixtureStatus.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewFixtureStatus_RowPostPaint);
            this.dataGridViewFixtureStatus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewFixtureStatus_MouseClick);
            // 
            // panelDockContainerFloorTemp
            // 
            this.panelDockContainerFloorTemp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainerFloorTemp.Controls.Add(this.panelFloorTemp);
            this.panelDockContainerFloorTemp.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerFloorTemp.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerFloorTemp.Name = "panelDockContainerFloorTemp";
            this.panelDockContainerFloorTemp.Size = new System.Drawing.Size(1294, 407);
            this.panelDockContainerFloorTemp.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerFloorTemp.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerFloorTemp.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelDockContainerFloorTemp.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerFloorTemp.Style.GradientAngle = 90;
            this.panelDockContainerFloorTemp.TabIndex = 7;
            // 
            // panelFloorTemp
            // 
            this.panelFloorTemp.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFloorTemp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelFloorTemp.Controls.Add(this.dataGridViewFloorTemp);
            this.panelFloorTemp.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelFloorTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFloorTemp.Location = new System.Drawing.Point(0, 0);
            this.panelFloorTemp.Name = "panelFloorTemp";
            this.panelFloorTemp.Size = new System.Drawing.Size(1294, 407);
            this.panelFloorTemp.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFloorTemp.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelFloorTemp.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelFloorTemp.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelFloorTemp.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFloorTemp.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFloorTemp.Style.GradientAngle = 90;
            this.panelFloorTemp.TabIndex = 2;
            this.panelFloorTemp.Text = "panelEx3";
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainer1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(1294, 407);
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.TabIndex = 9;
            // 
            // dockContainerItemFixtureStatus
            // 
            this.dockContainerItemFixtureStatus.Control = this.panelDockContainerFixtureStatus;
            this.dockContainerItemFixtureStatus.Name = "dockContainerItemFixtureStatus";
            this.dockContainerItemFixtureStatus.Text = "夹具状态";
            // 
            // dockContainerItemFloorTemp
            // 
            this.dockContainerItemFloorTemp.Control = this.panelDockContainerFloorTemp;
            this.dockContainerItemFloorTemp.Name = "dockContainerItemFloorTemp";
            this.dockContainerItemFloorTemp.Text = "层板温度";
            // 
            // dockContainerItemDcr
            // 
            this.dockContainerItemDcr.Control = this.panelDockContainer1;
            this.dockContainerItemDcr.Name = "dockContainerItemDcr";
            this.dockContainerItemDcr.Text = "DCR测试";
            // 
            // barOutPut
            // 
            this.barOutPut.AccessibleDescription = "DotNetBar Bar (barOutPut)";
            this.barOutPut.AccessibleName = "DotNetBar Bar";
            this.barOutPut.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barOutPut.AlwaysDisplayDockTab = true;
            this.barOutPut.CanCustomize = false;
            this.barOutPut.CanDockBottom = false;
            this.barOutPut.CanDockDocument = true;
            this.barOutPut.CanDockLeft = false;
            this.barOutPut.CanDockRight = false;
            this.barOutPut.CanDockTop = false;
            this.barOutPut.CanUndock = false;
            this.barOutPut.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.barOutPut.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.barOutPut.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.barOutPut.ColorScheme.ItemExpandedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.barOutPut.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.barOutPut.ColorScheme.MenuUnusedSide = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.barOutPut.Controls.Add(this.panelDockContainerOutput);
            this.barOutPut.Controls.Add(this.panelDockContainerMES);
            this.barOutPut.Controls.Add(this.panelDockContainerDPL);
            this.barOutPut.Controls.Add(this.panelDockContainerAbnormalInfo);
            this.barOutPut.Controls.Add(this.panelDockContainerFixErrorInfo);
            this.barOutPut.Controls.Add(this.panelDockContainerFire);
            this.barOutPut.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.barOutPut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barOutPut.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemOutput,
            this.dockContainerItemMES,
            this.dockContainerItemDPL,
            this.dockContainerItemAbnormalInfo,
            this.dockContainerItemFixErrorInfo,
            this.dockContainerItemFire});
            this.barOutPut.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barOutPut.Location = new System.Drawing.Point(0, 441);
            this.barOutPut.Name = "barOutPut";
            this.barOutPut.SelectedDockTab = 0;
            this.barOutPut.Size = new System.Drawing.Size(1300, 131);
            this.barOutPut.Stretch = true;
            this.barOutPut.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.barOutPut.TabIndex = 3;
            this.barOutPut.TabStop = false;
            // 
            // panelDockContainerOutput
            // 
            this.panelDockContainerOutput.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainerOutput.Controls.Add(this.panelOutput);
            this.panelDockContainerOutput.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerOutput.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerOutput.Name = "panelDockContainerOutput";
            this.panelDockContainerOutput.Size = new System.Drawing.Size(1294, 100);
            this.panelDockContainerOutput.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerOutput.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerOutput.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelDockContainerOutput.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerOutput.Style.GradientAngle = 90;
            this.panelDockContainerOutput.TabIndex = 9;
            // 
            // panelOutput
            // 
            this.panelOutput.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelOutput.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelOutput.Controls.Add(this.richTextBoxOutput);
            this.panelOutput.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOutput.Location = new System.Drawing.Point(0, 0);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.Size = new System.Drawing.Size(1294, 100);
            this.panelOutput.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelOutput.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelOutput.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelOutput.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelOutput.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelOutput.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelOutput.Style.GradientAngle = 90;
            this.panelOutput.TabIndex = 2;
            this.panelOutput.Text = "panelEx6";
            // 
            // panelDockContainerMES
            // 
            this.panelDockContainerMES.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainerMES.Controls.Add(this.richTextBoxMES);
            this.panelDockContainerMES.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerMES.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerMES.Name = "panelDockContainerMES";
            this.panelDockContainerMES.Size = new System.Drawing.Size(1294, 100);
            this.panelDockContainerMES.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerMES.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerMES.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerMES.Style.GradientAngle = 90;
            this.panelDockContainerMES.TabIndex = 11;
            // 
            // richTextBoxMES
            // 
            this.richTextBoxMES.ContextMenuStrip = this.contextMenuOutput;
            this.richTextBoxMES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxMES.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxMES.Name = "richTextBoxMES";
            this.richTextBoxMES.ReadOnly = true;
            this.richTextBoxMES.Size = new System.Drawing.Size(1294, 100);
            this.richTextBoxMES.TabIndex = 1;
            this.richTextBoxMES.Text = "";
            // 
            // panelDockContainerDPL
            // 
            this.panelDockContainerDPL.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainerDPL.Controls.Add(this.richTextBoxDpl);
            this.panelDockContainerDPL.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerDPL.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerDPL.Name = "panelDockContainerDPL";
            this.panelDockContainerDPL.Size = new System.Drawing.Size(1294, 100);
            this.panelDockContainerDPL.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerDPL.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerDPL.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerDPL.Style.GradientAngle = 90;
            this.panelDockContainerDPL.TabIndex = 12;
            // 
            // richTextBoxDpl
            // 
            this.richTextBoxDpl.ContextMenuStrip = this.contextMenuOutput;
            this.richTextBoxDpl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxDpl.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxDpl.Name = "richTextBoxDpl";
            this.richTextBoxDpl.ReadOnly = true;
            this.richTextBoxDpl.Size = new System.Drawing.Size(1294, 100);
            this.richTextBoxDpl.TabIndex = 2;
            this.richTextBoxDpl.Text = "";
            // 
            // panelDockContainerAbnormalInfo
            // 
            this.panelDockContainerAbnormalInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainerAbnormalInfo.Controls.Add(this.panelAbnormalInfo);
            this.panelDockContainerAbnormalInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerAbnormalInfo.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerAbnormalInfo.Name = "panelDockContainerAbnormalInfo";
            this.panelDockContainerAbnormalInfo.Size = new System.Drawing.Size(1294, 100);
            this.panelDockContainerAbnormalInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerAbnormalInfo.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerAbnormalInfo.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelDockContainerAbnormalInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerAbnormalInfo.Style.GradientAngle = 90;
            this.panelDockContainerAbnormalInfo.TabIndex = 9;
            // 
            // panelAbnormalInfo
            // 
            this.panelAbnormalInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelAbnormalInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelAbnormalInfo.Controls.Add(this.richTextBoxAbnormalInfo);
            this.panelAbnormalInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelAbnormalInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAbnormalInfo.Location = new System.Drawing.Point(0, 0);
            this.panelAbnormalInfo.Name = "panelAbnormalInfo";
            this.panelAbnormalInfo.Size = new System.Drawing.Size(1294, 100);
            this.panelAbnormalInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelAbnormalInfo.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelAbnormalInfo.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelAbnormalInfo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelAbnormalInfo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelAbnormalInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelAbnormalInfo.Style.GradientAngle = 90;
            this.panelAbnormalInfo.TabIndex = 2;
            this.panelAbnormalInfo.Text = "panelEx7";
            // 
            // panelDockContainerFixErrorInfo
            // 
            this.panelDockContainerFixErrorInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainerFixErrorInfo.Controls.Add(this.panelFixErrorInfo);
            this.panelDockContainerFixErrorInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerFixErrorInfo.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerFixErrorInfo.Name = "panelDockContainerFixErrorInfo";
            this.panelDockContainerFixErrorInfo.Size = new System.Drawing.Size(1294, 100);
            this.panelDockContainerFixErrorInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerFixErrorInfo.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerFixErrorInfo.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelDockContainerFixErrorInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerFixErrorInfo.Style.GradientAngle = 90;
            this.panelDockContainerFixErrorInfo.TabIndex = 9;
            // 
            // panelFixErrorInfo
            // 
            this.panelFixErrorInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFixErrorInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelFixErrorInfo.Controls.Add(this.richTextBoxFixErrorInfo);
            this.panelFixErrorInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelFixErrorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFixErrorInfo.Location = new System.Drawing.Point(0, 0);
            this.panelFixErrorInfo.Name = "panelFixErrorInfo";
            this.panelFixErrorInfo.Size = new System.Drawing.Size(1294, 100);
            this.panelFixErrorInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFixErrorInfo.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelFixErrorInfo.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelFixErrorInfo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelFixErrorInfo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFixErrorInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFixErrorInfo.Style.GradientAngle = 90;
            this.panelFixErrorInfo.TabIndex = 2;
            this.panelFixErrorInfo.Text = "panelEx7";
            // 
            // panelDockContainerFire
            // 
            this.panelDockContainerFire.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainerFire.Controls.Add(this.richTextBoxFire);
            this.panelDockContainerFire.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerFire.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerFire.Name = "panelDockContainerFire";
            this.panelDockContainerFire.Size = new System.Drawing.Size(1294, 100);
            this.panelDockContainerFire.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerFire.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerFire.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelDockContainerFire.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerFire.Style.GradientAngle = 90;
            this.panelDockContainerFire.TabIndex = 14;
            // 
            // richTextBoxFire
            // 
            this.richTextBoxFire.ContextMenuStrip = this.contextMenuOutput;
            this.richTextBoxFire.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxFire.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxFire.Name = "richTextBoxFire";
            this.richTextBoxFire.ReadOnly = true;
            this.richTextBoxFire.Size = new System.Drawing.Size(1294, 100);
            this.richTextBoxFire.TabIndex = 1;
            this.richTextBoxFire.Text = "";
            // 
            // dockContainerItemOutput
            // 
            this.dockContainerItemOutput.Control = this.panelDockContainerOutput;
            this.dockContainerItemOutput.Name = "dockContainerItemOutput";
            this.dockContainerItemOutput.Text = "输出信息";
            // 
            // dockContainerItemMES
            // 
            this.dockContainerItemMES.Control = this.panelDockContainerMES;
            this.dockContainerItemMES.Name = "dockContainerItemMES";
            this.dockContainerItemMES.Text = "MES信息";
            // 
            // dockContainerItemDPL
            // 
            this.dockContainerItemDPL.Control = this.panelDockContainerDPL;
            this.dockContainerItemDPL.Name = "dockContainerItemDPL";
            this.dockContainerItemDPL.Text = "物流信息";
            // 
            // dockContainerItemAbnormalInfo
            // 
            this.dockContainerItemAbnormalInfo.Control = this.panelDockContainerAbnormalInfo;
            this.dockContainerItemAbnormalInfo.Name = "dockContainerItemAbnormalInfo";
            this.dockContainerItemAbnormalInfo.Text = "异常信息";
            // 
            // dockContainerItemFixErrorInfo
            // 
            this.dockContainerItemFixErrorInfo.Control = this.panelDockContainerFixErrorInfo;
            this.dockContainerItemFixErrorInfo.Name = "dockContainerItemFixErrorInfo";
            this.dockContainerItemFixErrorInfo.Text = "库位异常统计";
            // 
            // dockContainerItemFire
            // 
            this.dockContainerItemFire.Control = this.panelDockContainerFire;
            this.dockContainerItemFire.Name = "dockContainerItemFire";
            this.dockContainerItemFire.Text = "火警信息";
            // 
            // contextMenuStripUpgradeZwj
            // 
            this.contextMenuStripUpgradeZwj.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemReserveUpgradeZwj, this.MenuItemReserveUpgreadXwj, this.MenuItemUpgradeStatus });
            this.contextMenuStripUpgradeZwj.Name = "contextMenuStripFixStatus";
            this.contextMenuStripUpgradeZwj.Size = new System.Drawing.Size(173, 70);
            this.contextMenuStripUpgradeZwj.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripUpgradeZwj_Opening);
            // 
            // MenuItemReserveUpgradeZwj
            // 
            this.MenuItemReserveUpgradeZwj.Name = "MenuItemReserveUpgradeZwj";
            this.MenuItemReserveUpgradeZwj.Size = new System.Drawing.Size(172, 22);
            this.MenuItemReserveUpgradeZwj.Text = "预约升级中位机";
            this.MenuItemReserveUpgradeZwj.Click += new System.EventHandler(this.MenuItemReserveUpgradeZwj_Click);
            // 
            // MenuItemReserveUpgreadXwj
            // 
            this.MenuItemReserveUpgreadXwj.Name = "MenuItemReserveUpgreadXwj";
            this.MenuItemReserveUpgreadXwj.Size = new System.Drawing.Size(172, 22);
            this.MenuItemReserveUpgreadXwj.Text = "预约升级下位机";
            this.MenuItemReserveUpgreadXwj.Click += new System.EventHandler(this.MenuItemReserveUpgreadXwj_Click);
            // 
            // MenuItemUpgradeStatus
            // 
            this.MenuItemUpgradeStatus.Name = "MenuItemUpgradeStatus";
            this.MenuItemUpgradeStatus.Size = new System.Drawing.Size(172, 22);
            this.MenuItemUpgradeStatus.Text = "查看升级列表状态";
            this.MenuItemUpgradeStatus.Click += new System.EventHandler(this.MenuItemUpgradeStatus_Click);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.BackColor2 = System.Drawing.SystemColors.Control;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 572);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(1300, 0);
            this.barBottomDockSite.TabIndex = 23;
            this.barBottomDockSite.TabStop = false;
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AllowUserBarCustomize = false;
            this.dotNetBarManager1.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager1.FillDockSite = this.dockSite1;
            this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite2;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite3;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite4;
            this.dotNetBarManager1.TopDockSite = this.barTopDockSite;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.BackColor2 = System.Drawing.SystemColors.Control;
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 0);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 572);
            this.barLeftDockSite.TabIndex = 20;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.BackColor2 = System.Drawing.SystemColors.Control;
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.Location = new System.Drawing.Point(1300, 0);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 572);
            this.barRightDockSite.TabIndex = 21;
            this.barRightDockSite.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.BackColor2 = System.Drawing.SystemColors.Control;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite5.Location = new System.Drawing.Point(0, 572);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(1300, 0);
            this.dockSite5.TabIndex = 28;
            this.dockSite5.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.BackColor2 = System.Drawing.SystemColors.Control;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite2.Location = new System.Drawing.Point(0, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 572);
            this.dockSite2.TabIndex = 25;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.BackColor2 = System.Drawing.SystemColors.Control;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite3.Location = new System.Drawing.Point(1300, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(0, 572);
            this.dockSite3.TabIndex = 26;
            this.dockSite3.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.BackColor2 = System.Drawing.SystemColors.Control;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite4.Location = new System.Drawing.Point(0, 0);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(1300, 0);
            this.dockSite4.TabIndex = 27;
            this.dockSite4.TabStop = false;
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.BackColor2 = System.Drawing.SystemColors.Control;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(1300, 0);
            this.barTopDockSite.TabIndex = 22;
            this.barTopDockSite.TabStop = false;
            // 
            // batStatus
            // 
            this.batStatus.AntiAlias = true;
            this.batStatus.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.batStatus.CanCustomize = false;
            this.batStatus.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.batStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.batStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.batStatus.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblStatus,
            this.btnItemFire,
            this.btnItemStart,
            this.btnItemStop,
            this.btnItemSet,
            this.btnStatistical,
            this.btnLog,
            this.btnQueryMesLock,
            this.btnMesErrList,
            this.labelItem1});
            this.batStatus.Location = new System.Drawing.Point(0, 572);
            this.batStatus.Name = "batStatus";
            this.batStatus.Size = new System.Drawing.Size(1300, 28);
            this.batStatus.Stretch = true;
            this.batStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.batStatus.TabIndex = 26;
            this.batStatus.TabStop = false;
            this.batStatus.Text = "bar1";
            // 
            // lblStatus
            // 
            this.lblStatus.CanCustomize = false;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "labelItem1";
            // 
            // btnItemFire
            // 
            this.btnItemFire.CanCustomize = false;
            this.btnItemFire.Image = ((System.Drawing.Image)(resources.GetObject("btnItemFire.Image")));
            this.btnItemFire.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnItemFire.Name = "btnItemFire";
            this.btnItemFire.Text = "火警";
            this.btnItemFire.Tooltip = "火警";
            this.btnItemFire.Visible = false;
            this.btnItemFire.Click += new System.EventHandler(this.btnItemFire_Click);
            // 
            // btnItemStart
            // 
            this.btnItemStart.CanCustomize = false;
            this.btnItemStart.Image = ((System.Drawing.Image)(resources.GetObject("btnItemStart.Image")));
            this.btnItemStart.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnItemStart.Name = "btnItemStart";
            this.btnItemStart.Text = "buttonItem1";
            this.btnItemStart.Tooltip = "启动自动调度";
            this.btnItemStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnItemStop
            // 
            this.btnItemStop.CanCustomize = false;
            this.btnItemStop.Image = ((System.Drawing.Image)(resources.GetObject("btnItemStop.Image")));
            this.btnItemStop.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnItemStop.Name = "btnItemStop";
            this.btnItemStop.Text = "buttonItem1";
            this.btnItemStop.Tooltip = "停止自动调度";
            this.btnItemStop.Click += new System.EventHandler(this.btnItemStop_Click);
            // 
            // btnItemSet
            // 
            this.btnItemSet.CanCustomize = false;
            this.btnItemSet.Image = ((System.Drawing.Image)(resources.GetObject("btnItemSet.Image")));
            this.btnItemSet.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnItemSet.Name = "btnItemSet";
            this.btnItemSet.Text = "buttonItem1";
            this.btnItemSet.Tooltip = "设置调度参数";
            this.btnItemSet.Click += new System.EventHandler(this.btnConfigSetting_Click);
            // 
            // btnStatistical
            // 
            this.btnStatistical.CanCustomize = false;
            this.btnStatistical.Image = ((System.Drawing.Image)(resources.GetObject("btnStatistical.Image")));
            this.btnStatistical.Name = "btnStatistical";
            this.btnStatistical.Text = "产量统计";
            this.btnStatistical.Tooltip = "产量统计";
            this.btnStatistical.Click += new System.EventHandler(this.btnStatistical_Click);
            // 
            // btnLog
            // 
            this.btnLog.CanCustomize = false;
            this.btnLog.Image = ((System.Drawing.Image)(resources.GetObject("btnLog.Image")));
            this.btnLog.Name = "btnLog";
            this.btnLog.Text = "buttonItem1";
            this.btnLog.Tooltip = "日志查询";
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnQueryMesLock
            // 
            this.btnQueryMesLock.CanCustomize = false;
            this.btnQueryMesLock.Image = ((System.Drawing.Image)(resources.GetObject("btnQueryMesLock.Image")));
            this.btnQueryMesLock.Name = "btnQueryMesLock";
            this.btnQueryMesLock.Text = "查询锁定通道";
            this.btnQueryMesLock.Tooltip = "查询MES通道锁定";
            this.btnQueryMesLock.Click += new System.EventHandler(this.btnQueryLockChl_Click);
            // 
            // btnMesErrList
            // 
            this.btnMesErrList.CanCustomize = false;
            this.btnMesErrList.Image = ((System.Drawing.Image)(resources.GetObject("btnMesErrList.Image")));
            this.btnMesErrList.Name = "btnMesErrList";
            this.btnMesErrList.Text = "buttonItem1";
            this.btnMesErrList.Tooltip = "MES异常消息列表";
            this.btnMesErrList.Click += new System.EventHandler(this.btnMesErrList_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.CanCustomize = false;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "  ";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "reserve");
            this.imageList1.Images.SetKeyName(1, "upgread");
            this.imageList1.Images.SetKeyName(2, "failed");
            this.imageList1.Images.SetKeyName(3, "finish");
            this.imageList1.Images.SetKeyName(4, "storageLock");
            // 
            // contextMenuStripTray
            // 
            this.contextMenuStripTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemResetAlarm, this.MenuItemTrayCode, this.MenuItemTrayFinish });
            this.contextMenuStripTray.Name = "contextMenuStripFix";
            this.contextMenuStripTray.Size = new System.Drawing.Size(161, 70);
            // 
            // MenuItemResetAlarm
            // 
            this.MenuItemResetAlarm.Name = "MenuItemResetAlarm";
            this.MenuItemResetAlarm.Size = new System.Drawing.Size(160, 22);
            this.MenuItemResetAlarm.Text = "复位蜂鸣器报警";
            this.MenuItemResetAlarm.Click += new System.EventHandler(this.MenuItemResetAlarm_Click);
            // 
            // MenuItemTrayCode
            // 
            this.MenuItemTrayCode.Name = "MenuItemTrayCode";
            this.MenuItemTrayCode.Size = new System.Drawing.Size(160, 22);
            this.MenuItemTrayCode.Text = "输入托盘条码";
            this.MenuItemTrayCode.Click += new System.EventHandler(this.MenuItemTrayCode_Click);
            // 
            // MenuItemTrayFinish
            // 
            this.MenuItemTrayFinish.Name = "MenuItemTrayFinish";
            this.MenuItemTrayFinish.Size = new System.Drawing.Size(160, 22);
            this.MenuItemTrayFinish.Text = "放料完成";
            this.MenuItemTrayFinish.Click += new System.EventHandler(this.MenuItemTrayFinish_Click);
            // 
            // contextMenuStripScanBarcode
            // 
            this.contextMenuStripScanBarcode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.manualEntryBarcodeToolStripMenuItem, this.ToolStripmanualEntryStepPath });
            this.contextMenuStripScanBarcode.Name = "contextMenuStripJigRightKey";
            this.contextMenuStripScanBarcode.Size = new System.Drawing.Size(173, 48);
            this.contextMenuStripScanBarcode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripScanBarcode_Opening);
            // 
            // manualEntryBarcodeToolStripMenuItem
            // 
            this.manualEntryBarcodeToolStripMenuItem.Name = "manualEntryBarcodeToolStripMenuItem";
            this.manualEntryBarcodeToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.manualEntryBarcodeToolStripMenuItem.Text = "手动录入条码";
            this.manualEntryBarcodeToolStripMenuItem.Click += new System.EventHandler(this.manualEntryBarcodeToolStripMenuItem_Click);
            // 
            // ToolStripmanualEntryStepPath
            // 
            this.ToolStripmanualEntryStepPath.Name = "ToolStripmanualEntryStepPath";
            this.ToolStripmanualEntryStepPath.Size = new System.Drawing.Size(172, 22);
            this.ToolStripmanualEntryStepPath.Text = "手动录入工步路径";
            this.ToolStripmanualEntryStepPath.Click += new System.EventHandler(this.ToolStripmanualEntryStepPath_Click);
            // 
            // contextMenuStripProcessRequest
            // 
            this.contextMenuStripProcessRequest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripProcessRequest, this.ToolStripCancelReq, this.ToolStripManualExport });
            this.contextMenuStripProcessRequest.Name = "contextMenuStripProcessRequest";
            this.contextMenuStripProcessRequest.Size = new System.Drawing.Size(149, 70);
            this.contextMenuStripProcessRequest.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripProcessRequest_Opening);
            // 
            // ToolStripProcessRequest
            // 
            this.ToolStripProcessRequest.Name = "ToolStripProcessRequest";
            this.ToolStripProcessRequest.Size = new System.Drawing.Size(148, 22);
            this.ToolStripProcessRequest.Text = "流程请求";
            this.ToolStripProcessRequest.Click += new System.EventHandler(this.ToolStripProcessRequest_Click);
            // 
            // ToolStripCancelReq
            // 
            this.ToolStripCancelReq.Name = "ToolStripCancelReq";
            this.ToolStripCancelReq.Size = new System.Drawing.Size(148, 22);
            this.ToolStripCancelReq.Text = "取消流程请求";
            this.ToolStripCancelReq.Click += new System.EventHandler(this.ToolStripCancelReq_Click);
            // 
            // ToolStripManualExport
            // 
            this.ToolStripManualExport.Name = "ToolStripManualExport";
            this.ToolStripManualExport.Size = new System.Drawing.Size(148, 22);
            this.ToolStripManualExport.Text = "手动导出";
            this.ToolStripManualExport.Click += new System.EventHandler(this.ToolStripManualExport_Click);
            // 
            // contextMenuStripBed
            // 
            this.contextMenuStripBed.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemOpenBed, this.MenuItemCloseBed, this.MenuItemOpenHighVacuum, this.MenuItemCloseHighVacuum, this.MenuItemOpenLowVacuum, this.MenuItemCloseLowVacuum, this.MenuItemOpenSlight, this.MenuItemCloseSlight, this.MenuItemOpenHighVacuumLeft, this.MenuItemCloseHighVacuumLeft, this.MenuItemOpenLowVacuumLeft, this.MenuItemCloseLowVacuumLeft, this.MenuItemOpenSlightLeft, this.MenuItemCloseSlightLeft, this.MenuItemOpenHighVacuumRight, this.MenuItemCloseHighVacuumRight, this.MenuItemOpenLowVacuumRight, this.MenuItemCloseLowVacuumRight, this.MenuItemOpenSlightRight, this.MenuItemCloseSlightRight });
            this.contextMenuStripBed.Name = "contextMenuStripBed";
            this.contextMenuStripBed.Size = new System.Drawing.Size(157, 444);
            this.contextMenuStripBed.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBed_Opening);
            // 
            // MenuItemOpenBed
            // 
            this.MenuItemOpenBed.Name = "MenuItemOpenBed";
            this.MenuItemOpenBed.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenBed.Text = "打开压床";
            this.MenuItemOpenBed.Visible = false;
            this.MenuItemOpenBed.Click += new System.EventHandler(this.MenuItemOpenBed_Click);
            // 
            // MenuItemCloseBed
            // 
            this.MenuItemCloseBed.Name = "MenuItemCloseBed";
            this.MenuItemCloseBed.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseBed.Text = "关闭压床";
            this.MenuItemCloseBed.Visible = false;
            this.MenuItemCloseBed.Click += new System.EventHandler(this.MenuItemCloseBed_Click);
            // 
            // MenuItemOpenHighVacuum
            // 
            this.MenuItemOpenHighVacuum.Name = "MenuItemOpenHighVacuum";
            this.MenuItemOpenHighVacuum.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenHighVacuum.Text = "打开高真空";
            this.MenuItemOpenHighVacuum.Visible = false;
            this.MenuItemOpenHighVacuum.Click += new System.EventHandler(this.MenuItemOpenHighVacuum_Click);
            // 
            // MenuItemCloseHighVacuum
            // 
            this.MenuItemCloseHighVacuum.Name = "MenuItemCloseHighVacuum";
            this.MenuItemCloseHighVacuum.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseHighVacuum.Text = "关闭高真空";
            this.MenuItemCloseHighVacuum.Visible = false;
            this.MenuItemCloseHighVacuum.Click += new System.EventHandler(this.MenuItemCloseHighVacuum_Click);
            // 
            // MenuItemOpenLowVacuum
            // 
            this.MenuItemOpenLowVacuum.Name = "MenuItemOpenLowVacuum";
            this.MenuItemOpenLowVacuum.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenLowVacuum.Text = "打开低真空";
            this.MenuItemOpenLowVacuum.Visible = false;
            this.MenuItemOpenLowVacuum.Click += new System.EventHandler(this.MenuItemOpenLowVacuum_Click);
            // 
            // MenuItemCloseLowVacuum
            // 
            this.MenuItemCloseLowVacuum.Name = "MenuItemCloseLowVacuum";
            this.MenuItemCloseLowVacuum.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseLowVacuum.Text = "关闭低真空";
            this.MenuItemCloseLowVacuum.Visible = false;
            this.MenuItemCloseLowVacuum.Click += new System.EventHandler(this.MenuItemCloseLowVacuum_Click);
            // 
            // MenuItemOpenSlight
            // 
            this.MenuItemOpenSlight.Name = "MenuItemOpenSlight";
            this.MenuItemOpenSlight.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenSlight.Text = "打开微正压";
            this.MenuItemOpenSlight.Visible = false;
            this.MenuItemOpenSlight.Click += new System.EventHandler(this.MenuItemOpenSlight_Click);
            // 
            // MenuItemCloseSlight
            // 
            this.MenuItemCloseSlight.Name = "MenuItemCloseSlight";
            this.MenuItemCloseSlight.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseSlight.Text = "关闭微正压";
            this.MenuItemCloseSlight.Visible = false;
            this.MenuItemCloseSlight.Click += new System.EventHandler(this.MenuItemCloseSlight_Click);
            // 
            // MenuItemOpenHighVacuumLeft
            // 
            this.MenuItemOpenHighVacuumLeft.Name = "MenuItemOpenHighVacuumLeft";
            this.MenuItemOpenHighVacuumLeft.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenHighVacuumLeft.Text = "打开高真空(左)";
            this.MenuItemOpenHighVacuumLeft.Visible = false;
            this.MenuItemOpenHighVacuumLeft.Click += new System.EventHandler(this.MenuItemOpenHighVacuumLeft_Click);
            // 
            // MenuItemCloseHighVacuumLeft
            // 
            this.MenuItemCloseHighVacuumLeft.Name = "MenuItemCloseHighVacuumLeft";
            this.MenuItemCloseHighVacuumLeft.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseHighVacuumLeft.Text = "关闭高真空(左)";
            this.MenuItemCloseHighVacuumLeft.Visible = false;
            this.MenuItemCloseHighVacuumLeft.Click += new System.EventHandler(this.MenuItemCloseHighVacuumLeft_Click);
            // 
            // MenuItemOpenLowVacuumLeft
            // 
            this.MenuItemOpenLowVacuumLeft.Name = "MenuItemOpenLowVacuumLeft";
            this.MenuItemOpenLowVacuumLeft.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenLowVacuumLeft.Text = "打开低真空(左)";
            this.MenuItemOpenLowVacuumLeft.Visible = false;
            this.MenuItemOpenLowVacuumLeft.Click += new System.EventHandler(this.MenuItemOpenLowVacuumLeft_Click);
            // 
            // MenuItemCloseLowVacuumLeft
            // 
            this.MenuItemCloseLowVacuumLeft.Name = "MenuItemCloseLowVacuumLeft";
            this.MenuItemCloseLowVacuumLeft.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseLowVacuumLeft.Text = "关闭低真空(左)";
            this.MenuItemCloseLowVacuumLeft.Visible = false;
            this.MenuItemCloseLowVacuumLeft.Click += new System.EventHandler(this.MenuItemCloseLowVacuumLeft_Click);
            // 
            // MenuItemOpenSlightLeft
            // 
            this.MenuItemOpenSlightLeft.Name = "MenuItemOpenSlightLeft";
            this.MenuItemOpenSlightLeft.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenSlightLeft.Text = "打开微正压(左)";
            this.MenuItemOpenSlightLeft.Visible = false;
            this.MenuItemOpenSlightLeft.Click += new System.EventHandler(this.MenuItemOpenSlightLeft_Click);
            // 
            // MenuItemCloseSlightLeft
            // 
            this.MenuItemCloseSlightLeft.Name = "MenuItemCloseSlightLeft";
            this.MenuItemCloseSlightLeft.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseSlightLeft.Text = "关闭微正压(左)";
            this.MenuItemCloseSlightLeft.Visible = false;
            this.MenuItemCloseSlightLeft.Click += new System.EventHandler(this.MenuItemCloseSlightLeft_Click);
            // 
            // MenuItemOpenHighVacuumRight
            // 
            this.MenuItemOpenHighVacuumRight.Name = "MenuItemOpenHighVacuumRight";
            this.MenuItemOpenHighVacuumRight.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenHighVacuumRight.Text = "打开高真空(右)";
            this.MenuItemOpenHighVacuumRight.Visible = false;
            this.MenuItemOpenHighVacuumRight.Click += new System.EventHandler(this.MenuItemOpenHighVacuumRight_Click);
            // 
            // MenuItemCloseHighVacuumRight
            // 
            this.MenuItemCloseHighVacuumRight.Name = "MenuItemCloseHighVacuumRight";
            this.MenuItemCloseHighVacuumRight.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseHighVacuumRight.Text = "关闭高真空(右)";
            this.MenuItemCloseHighVacuumRight.Visible = false;
            this.MenuItemCloseHighVacuumRight.Click += new System.EventHandler(this.MenuItemCloseHighVacuumRight_Click);
            // 
            // MenuItemOpenLowVacuumRight
            // 
            this.MenuItemOpenLowVacuumRight.Name = "MenuItemOpenLowVacuumRight";
            this.MenuItemOpenLowVacuumRight.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenLowVacuumRight.Text = "打开低真空(右)";
            this.MenuItemOpenLowVacuumRight.Visible = false;
            this.MenuItemOpenLowVacuumRight.Click += new System.EventHandler(this.MenuItemOpenLowVacuumRight_Click);
            // 
            // MenuItemCloseLowVacuumRight
            // 
            this.MenuItemCloseLowVacuumRight.Name = "MenuItemCloseLowVacuumRight";
            this.MenuItemCloseLowVacuumRight.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseLowVacuumRight.Text = "关闭低真空(右)";
            this.MenuItemCloseLowVacuumRight.Visible = false;
            this.MenuItemCloseLowVacuumRight.Click += new System.EventHandler(this.MenuItemCloseLowVacuumRight_Click);
            // 
            // MenuItemOpenSlightRight
            // 
            this.MenuItemOpenSlightRight.Name = "MenuItemOpenSlightRight";
            this.MenuItemOpenSlightRight.Size = new System.Drawing.Size(156, 22);
            this.MenuItemOpenSlightRight.Text = "打开微正压(右)";
            this.MenuItemOpenSlightRight.Visible = false;
            this.MenuItemOpenSlightRight.Click += new System.EventHandler(this.MenuItemOpenSlightRight_Click);
            // 
            // MenuItemCloseSlightRight
            // 
            this.MenuItemCloseSlightRight.Name = "MenuItemCloseSlightRight";
            this.MenuItemCloseSlightRight.Size = new System.Drawing.Size(156, 22);
            this.MenuItemCloseSlightRight.Text = "关闭微正压(右)";
            this.MenuItemCloseSlightRight.Visible = false;
            this.MenuItemCloseSlightRight.Click += new System.EventHandler(this.MenuItemCloseSlightRight_Click);
            // 
            // contextMenuStripLeakRate
            // 
            this.contextMenuStripLeakRate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemViewBlockUp, this.MenuItemViewLeakRate, this.MenuItemViewNegativePressCali, this.ToolStripShowMicroPositive });
            this.contextMenuStripLeakRate.Name = "contextMenuStripLeakRate";
            this.contextMenuStripLeakRate.Size = new System.Drawing.Size(149, 92);
            // 
            // MenuItemViewBlockUp
            // 
            this.MenuItemViewBlockUp.Name = "MenuItemViewBlockUp";
            this.MenuItemViewBlockUp.Size = new System.Drawing.Size(148, 22);
            this.MenuItemViewBlockUp.Text = "查看测堵";
            this.MenuItemViewBlockUp.Click += new System.EventHandler(this.MenuItemViewBlockUp_Click);
            // 
            // MenuItemViewLeakRate
            // 
            this.MenuItemViewLeakRate.Name = "MenuItemViewLeakRate";
            this.MenuItemViewLeakRate.Size = new System.Drawing.Size(148, 22);
            this.MenuItemViewLeakRate.Text = "查看测漏";
            this.MenuItemViewLeakRate.Click += new System.EventHandler(this.MenuItemViewLeakRate_Click);
            // 
            // MenuItemViewNegativePressCali
            // 
            this.MenuItemViewNegativePressCali.Name = "MenuItemViewNegativePressCali";
            this.MenuItemViewNegativePressCali.Size = new System.Drawing.Size(148, 22);
            this.MenuItemViewNegativePressCali.Text = "查看负压校准";
            this.MenuItemViewNegativePressCali.Click += new System.EventHandler(this.MenuItemViewNegativePressCali_Click);
            // 
            // ToolStripShowMicroPositive
            // 
            this.ToolStripShowMicroPositive.Name = "ToolStripShowMicroPositive";
            this.ToolStripShowMicroPositive.Size = new System.Drawing.Size(148, 22);
            this.ToolStripShowMicroPositive.Text = "查看微正压";
            this.ToolStripShowMicroPositive.Click += new System.EventHandler(this.ToolStripShowMicroPositive_Click);
            // 
            // contextMenuStripLineMode
            // 
            this.contextMenuStripLineMode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemlineMode });
            this.contextMenuStripLineMode.Name = "contextMenuOutput";
            this.contextMenuStripLineMode.Size = new System.Drawing.Size(125, 26);
            // 
            // MenuItemlineMode
            // 
            this.MenuItemlineMode.Name = "MenuItemlineMode";
            this.MenuItemlineMode.Size = new System.Drawing.Size(124, 22);
            this.MenuItemlineMode.Text = "产线模式";
            this.MenuItemlineMode.Click += new System.EventHandler(this.MenuItemlineMode_Click);
            // 
            // contextMenuStripLineState
            // 
            this.contextMenuStripLineState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItempLineState, this.ToolStripEntryTrayRetest });
            this.contextMenuStripLineState.Name = "contextMenuOutput";
            this.contextMenuStripLineState.Size = new System.Drawing.Size(149, 48);
            this.contextMenuStripLineState.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLineState_Opening);
            // 
            // MenuItempLineState
            // 
            this.MenuItempLineState.Name = "MenuItempLineState";
            this.MenuItempLineState.Size = new System.Drawing.Size(148, 22);
            this.MenuItempLineState.Text = "产线状态";
            this.MenuItempLineState.Click += new System.EventHandler(this.MenuItempLineState_Click);
            // 
            // ToolStripEntryTrayRetest
            // 
            this.ToolStripEntryTrayRetest.Name = "ToolStripEntryTrayRetest";
            this.ToolStripEntryTrayRetest.Size = new System.Drawing.Size(148, 22);
            this.ToolStripEntryTrayRetest.Text = "录入托盘复测";
            this.ToolStripEntryTrayRetest.Click += new System.EventHandler(this.ToolStripEntryTrayRetest_Click);
            // 
            // contextMenuStripBedTFE
            // 
            this.contextMenuStripBedTFE.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemOpenBedTFE, this.MenuItemCloseBedTFE, this.MenuItemOpenHighVacuumTFE, this.MenuItemCloseHighVacuumTFE, this.MenuItemOpenLowVacuumTFE, this.MenuItemCloseLowVacuumTFE, this.MenuItemOpenSlightTFE, this.MenuItemCloseSlightTFE });
            this.contextMenuStripBedTFE.Name = "contextMenuStripBed";
            this.contextMenuStripBedTFE.Size = new System.Drawing.Size(137, 180);
            this.contextMenuStripBedTFE.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBed_Opening);
            // 
            // MenuItemOpenBedTFE
            // 
            this.MenuItemOpenBedTFE.Name = "MenuItemOpenBedTFE";
            this.MenuItemOpenBedTFE.Size = new System.Drawing.Size(136, 22);
            this.MenuItemOpenBedTFE.Text = "打开压床";
            this.MenuItemOpenBedTFE.Click += new System.EventHandler(this.MenuItemOpenBed_Click);
            // 
            // MenuItemCloseBedTFE
            // 
            this.MenuItemCloseBedTFE.Name = "MenuItemCloseBedTFE";
            this.MenuItemCloseBedTFE.Size = new System.Drawing.Size(136, 22);
            this.MenuItemCloseBedTFE.Text = "关闭压床";
            this.MenuItemCloseBedTFE.Click += new System.EventHandler(this.MenuItemCloseBed_Click);
            // 
            // MenuItemOpenHighVacuumTFE
            // 
            this.MenuItemOpenHighVacuumTFE.Name = "MenuItemOpenHighVacuumTFE";
            this.MenuItemOpenHighVacuumTFE.Size = new System.Drawing.Size(136, 22);
            this.MenuItemOpenHighVacuumTFE.Text = "打开高真空";
            this.MenuItemOpenHighVacuumTFE.Click += new System.EventHandler(this.MenuItemOpenHighVacuumTFE_Click);
            // 
            // MenuItemCloseHighVacuumTFE
            // 
            this.MenuItemCloseHighVacuumTFE.Name = "MenuItemCloseHighVacuumTFE";
            this.MenuItemCloseHighVacuumTFE.Size = new System.Drawing.Size(136, 22);
            this.MenuItemCloseHighVacuumTFE.Text = "关闭高真空";
            this.MenuItemCloseHighVacuumTFE.Click += new System.EventHandler(this.MenuItemCloseHighVacuumTFE_Click);
            // 
            // MenuItemOpenLowVacuumTFE
            // 
            this.MenuItemOpenLowVacuumTFE.Name = "MenuItemOpenLowVacuumTFE";
            this.MenuItemOpenLowVacuumTFE.Size = new System.Drawing.Size(136, 22);
            this.MenuItemOpenLowVacuumTFE.Text = "打开低真空";
            this.MenuItemOpenLowVacuumTFE.Click += new System.EventHandler(this.MenuItemOpenLowVacuumTFE_Click);
            // 
            // MenuItemCloseLowVacuumTFE
            // 
            this.MenuItemCloseLowVacuumTFE.Name = "MenuItemCloseLowVacuumTFE";
            this.MenuItemCloseLowVacuumTFE.Size = new System.Drawing.Size(136, 22);
            this.MenuItemCloseLowVacuumTFE.Text = "关闭低真空";
            this.MenuItemCloseLowVacuumTFE.Click += new System.EventHandler(this.MenuItemCloseLowVacuumTFE_Click);
            // 
            // MenuItemOpenSlightTFE
            // 
            this.MenuItemOpenSlightTFE.Name = "MenuItemOpenSlightTFE";
            this.MenuItemOpenSlightTFE.Size = new System.Drawing.Size(136, 22);
            this.MenuItemOpenSlightTFE.Text = "打开微正压";
            this.MenuItemOpenSlightTFE.Click += new System.EventHandler(this.MenuItemOpenSlightTFE_Click);
            // 
            // MenuItemCloseSlightTFE
            // 
            this.MenuItemCloseSlightTFE.Name = "MenuItemCloseSlightTFE";
            this.MenuItemCloseSlightTFE.Size = new System.Drawing.Size(136, 22);
            this.MenuItemCloseSlightTFE.Text = "关闭微正压";
            this.MenuItemCloseSlightTFE.Click += new System.EventHandler(this.MenuItemCloseSlightTFE_Click);
            // 
            // contextMenuStripOrderTools
            // 
            this.contextMenuStripOrderTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemOrderCali, this.MenuItemOrderNegaPress });
            this.contextMenuStripOrderTools.Name = "contextMenuStripOrderTools";
            this.contextMenuStripOrderTools.Size = new System.Drawing.Size(173, 48);
            this.contextMenuStripOrderTools.Click += new System.EventHandler(this.contextMenuStripOrderTools_Click);
            // 
            // MenuItemOrderCali
            // 
            this.MenuItemOrderCali.Name = "MenuItemOrderCali";
            this.MenuItemOrderCali.Size = new System.Drawing.Size(172, 22);
            this.MenuItemOrderCali.Text = "预约电源校准工装";
            // 
            // MenuItemOrderNegaPress
            // 
            this.MenuItemOrderNegaPress.Name = "MenuItemOrderNegaPress";
            this.MenuItemOrderNegaPress.Size = new System.Drawing.Size(172, 22);
            this.MenuItemOrderNegaPress.Text = "预约负压校准工装";
            this.MenuItemOrderNegaPress.Click += new System.EventHandler(this.MenuItemOrderNegaPress_Click);
            // 
            // contextMenuStripLocationFunc
            // 
            this.contextMenuStripLocationFunc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemUnlock, this.MenuItemInLock, this.MenuItemOutLock, this.MenuItemOutInLock, this.ToolStripMenuItemLockReason, this.MenuItemAbnromalOut });
            this.contextMenuStripLocationFunc.Name = "contextMenuStripLocationLock";
            this.contextMenuStripLocationFunc.Size = new System.Drawing.Size(125, 136);
            // 
            // MenuItemUnlock
            // 
            this.MenuItemUnlock.Name = "MenuItemUnlock";
            this.MenuItemUnlock.Size = new System.Drawing.Size(124, 22);
            this.MenuItemUnlock.Text = "解除锁定";
            this.MenuItemUnlock.Click += new System.EventHandler(this.MenuItemUnlock_Click);
            // 
            // MenuItemInLock
            // 
            this.MenuItemInLock.Name = "MenuItemInLock";
            this.MenuItemInLock.Size = new System.Drawing.Size(124, 22);
            this.MenuItemInLock.Text = "入库锁定";
            this.MenuItemInLock.Click += new System.EventHandler(this.MenuItemInLock_Click);
            // 
            // MenuItemOutLock
            // 
            this.MenuItemOutLock.Name = "MenuItemOutLock";
            this.MenuItemOutLock.Size = new System.Drawing.Size(124, 22);
            this.MenuItemOutLock.Text = "出库锁定";
            this.MenuItemOutLock.Click += new System.EventHandler(this.MenuItemOutLock_Click);
            // 
            // MenuItemOutInLock
            // 
            this.MenuItemOutInLock.Name = "MenuItemOutInLock";
            this.MenuItemOutInLock.Size = new System.Drawing.Size(124, 22);
            this.MenuItemOutInLock.Text = "出入锁定";
            this.MenuItemOutInLock.Click += new System.EventHandler(this.MenuItemOutInLock_Click);
            // 
            // ToolStripMenuItemLockReason
            // 
            this.ToolStripMenuItemLockReason.Name = "ToolStripMenuItemLockReason";
            this.ToolStripMenuItemLockReason.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemLockReason.Text = "锁定原因";
            this.ToolStripMenuItemLockReason.Click += new System.EventHandler(this.ToolStripMenuItemLockReason_Click);
            // 
            // MenuItemAbnromalOut
            // 
            this.MenuItemAbnromalOut.Name = "MenuItemAbnromalOut";
            this.MenuItemAbnromalOut.Size = new System.Drawing.Size(124, 22);
            this.MenuItemAbnromalOut.Text = "异常出库";
            this.MenuItemAbnromalOut.Click += new System.EventHandler(this.MenuItemAbnromalOut_Click);
            // 
            // timerFixError
            // 
            this.timerFixError.Tick += new System.EventHandler(this.timerFixError_Tick);
            // 
            // contextMenuStripResendProcess
            // 
            this.contextMenuStripResendProcess.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItemResend, this.ToolStripMenuItemQuery, this.ToolStripMenuItemModifyPLC, this.ToolStripMenuItemChlCheck });
            this.contextMenuStripResendProcess.Name = "contextMenuStripJigRightKey";
            this.contextMenuStripResendProcess.Size = new System.Drawing.Size(181, 114);
            // 
            // toolStripMenuItemResend
            // 
            this.toolStripMenuItemResend.Name = "toolStripMenuItemResend";
            this.toolStripMenuItemResend.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemResend.Text = "重发流程";
            this.toolStripMenuItemResend.Click += new System.EventHandler(this.toolStripMenuItemResend_Click);
            // 
            // ToolStripMenuItemQuery
            // 
            this.ToolStripMenuItemQuery.Name = "ToolStripMenuItemQuery";
            this.ToolStripMenuItemQuery.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemQuery.Text = "查序列号";
            this.ToolStripMenuItemQuery.Click += new System.EventHandler(this.ToolStripMenuItemQuery_Click);
            // 
            // ToolStripMenuItemModifyPLC
            // 
            this.ToolStripMenuItemModifyPLC.Name = "ToolStripMenuItemModifyPLC";
            this.ToolStripMenuItemModifyPLC.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemModifyPLC.Text = "修改PLC";
            this.ToolStripMenuItemModifyPLC.Click += new System.EventHandler(this.ToolStripMenuItemModifyPLC_Click);
            // 
            // contextMenuStripWX
            // 
            this.contextMenuStripWX.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemTrayOut, this.ToolStripMenuItemUpCaliResult });
            this.contextMenuStripWX.Name = "contextMenuStripFix";
            this.contextMenuStripWX.Size = new System.Drawing.Size(173, 48);
            // 
            // MenuItemTrayOut
            // 
            this.MenuItemTrayOut.Name = "MenuItemTrayOut";
            this.MenuItemTrayOut.Size = new System.Drawing.Size(172, 22);
            this.MenuItemTrayOut.Text = "强制出盘";
            this.MenuItemTrayOut.Click += new System.EventHandler(this.MenuItemTrayOut_Click);
            // 
            // ToolStripMenuItemUpCaliResult
            // 
            this.ToolStripMenuItemUpCaliResult.Name = "ToolStripMenuItemUpCaliResult";
            this.ToolStripMenuItemUpCaliResult.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemUpCaliResult.Text = "手动上抛校准结果";
            this.ToolStripMenuItemUpCaliResult.Click += new System.EventHandler(this.ToolStripMenuItemUpResult_Click);
            // 
            // cmsPlus
            // 
            this.cmsPlus.Name = "contextMenuStripJigRightKey";
            this.cmsPlus.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStripDFD
            // 
            this.contextMenuStripDFD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItemEntryBarcode, this.ToolStripMenuItemExportData });
            this.contextMenuStripDFD.Name = "contextMenuStripJigRightKey";
            this.contextMenuStripDFD.Size = new System.Drawing.Size(149, 48);
            // 
            // toolStripMenuItemEntryBarcode
            // 
            this.toolStripMenuItemEntryBarcode.Name = "toolStripMenuItemEntryBarcode";
            this.toolStripMenuItemEntryBarcode.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemEntryBarcode.Text = "手动录入条码";
            this.toolStripMenuItemEntryBarcode.Click += new System.EventHandler(this.manualEntryBarcodeToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemExportData
            // 
            this.ToolStripMenuItemExportData.Name = "ToolStripMenuItemExportData";
            this.ToolStripMenuItemExportData.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemExportData.Text = "导出历史数据";
            this.ToolStripMenuItemExportData.Click += new System.EventHandler(this.ToolStripMenuItemExportData_Click);
            // 
            // ctiGetProcessFilePathAndStepByTrayIdServiceService1
            // 
            this.ctiGetProcessFilePathAndStepByTrayIdServiceService1.Credentials = null;
            this.ctiGetProcessFilePathAndStepByTrayIdServiceService1.Url = "http://mes-server.example:50700/meswebservice/CtiGetProcessFilePathAndSt" +
    "epByTrayIdServiceService";
            this.ctiGetProcessFilePathAndStepByTrayIdServiceService1.UseDefaultCredentials = false;
            // 
            // contextMenuStripChlCheck
            // 
            this.contextMenuStripChlCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemChlCheck });
            this.contextMenuStripChlCheck.Name = "contextMenuStripChlCheck";
            this.contextMenuStripChlCheck.Size = new System.Drawing.Size(173, 26);
            // 
            // MenuItemChlCheck
            // 
            this.MenuItemChlCheck.Name = "MenuItemChlCheck";
            this.MenuItemChlCheck.Size = new System.Drawing.Size(172, 22);
            this.MenuItemChlCheck.Text = "通道交叉自动点检";
            this.MenuItemChlCheck.Click += new System.EventHandler(this.MenuItemChlCheck_Click);
            // 
            // contextMenuStripOperator
            // 
            this.contextMenuStripOperator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItemOperator });
            this.contextMenuStripOperator.Name = "contextMenuStripOperator";
            this.contextMenuStripOperator.Size = new System.Drawing.Size(113, 26);
            // 
            // toolStripMenuItemOperator
            // 
            this.toolStripMenuItemOperator.Name = "toolStripMenuItemOperator";
            this.toolStripMenuItemOperator.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItemOperator.Text = "操作员";
            this.toolStripMenuItemOperator.Click += new System.EventHandler(this.toolStripMenuItemOperator_Click);
            // 
            // ToolStripMenuItemChlCheck
            // 
            this.ToolStripMenuItemChlCheck.Name = "ToolStripMenuItemChlCheck";
            this.ToolStripMenuItemChlCheck.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemChlCheck.Text = "通道交叉点检";
            this.ToolStripMenuItemChlCheck.Click += new System.EventHandler(this.ToolStripMenuItemChlCheck_Click);
            // 
            // MiniCell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 600);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.batStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MiniCell";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PIEF调度连接工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrame_FormClosing);
            this.Load += new System.EventHandler(this.MainFrame_Load);
            this.contextMenuOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFloorTemp)).EndInit();
            this.dockSite1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).EndInit();
            this.barStatus.ResumeLayout(false);
            this.panelDockContainerFixtureStatus.ResumeLayout(false);
            this.panelFixtureStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFixtureStatus)).EndInit();
            this.panelDockContainerFloorTemp.ResumeLayout(false);
            this.panelFloorTemp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barOutPut)).EndInit();
            this.barOutPut.ResumeLayout(false);
            this.panelDockContainerOutput.ResumeLayout(false);
            this.panelOutput.ResumeLayout(false);
            this.panelDockContainerMES.ResumeLayout(false);
            this.panelDockContainerDPL.ResumeLayout(false);
            this.panelDockContainerAbnormalInfo.ResumeLayout(false);
            this.panelAbnormalInfo.ResumeLayout(false);
            this.panelDockContainerFixErrorInfo.ResumeLayout(false);
            this.panelFixErrorInfo.ResumeLayout(false);
            this.panelDockContainerFire.ResumeLayout(false);
            this.contextMenuStripUpgradeZwj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.batStatus)).EndInit();
            this.contextMenuStripTray.ResumeLayout(false);
            this.contextMenuStripScanBarcode.ResumeLayout(false);
            this.contextMenuStripProcessRequest.ResumeLayout(false);
            this.contextMenuStripBed.ResumeLayout(false);
            this.contextMenuStripLeakRate.ResumeLayout(false);
            this.contextMenuStripLineMode.ResumeLayout(false);
            this.contextMenuStripLineState.ResumeLayout(false);
            this.contextMenuStripBedTFE.ResumeLayout(false);
            this.contextMenuStripOrderTools.ResumeLayout(false);
            this.contextMenuStripLocationFunc.ResumeLayout(false);
            this.contextMenuStripResendProcess.ResumeLayout(false);
            this.contextMenuStripWX.ResumeLayout(false);
            this.contextMenuStripDFD.ResumeLayout(false);
            this.contextMenuStripChlCheck.ResumeLayout(false);
            this.contextMenuStripOperator.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
