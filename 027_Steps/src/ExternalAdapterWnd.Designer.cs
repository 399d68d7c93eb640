namespace Steps
{
    public partial class ExternalAdapterWnd : CommonCtrl.FormEx
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalAdapterWnd));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MenuStripSet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemEscapeCharacter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDataConvertTool = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCheckTool = new System.Windows.Forms.ToolStripMenuItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpen = new DevComponents.DotNetBar.ButtonItem();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.comboBoxSelectDev = new System.Windows.Forms.ComboBox();
            this.lblSelectDev = new DevComponents.DotNetBar.LabelX();
            this.txtLevSyncTimeout = new CommonCtrl.LimitTextBox();
            this.btnOK = new CommonCtrl.ButtonEx();
            this.lblLevSyncTimeout = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelBody = new System.Windows.Forms.Panel();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeft = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerFileManager = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelFileManager = new System.Windows.Forms.Panel();
            this.dataGridViewFile = new CommonCtrl.DataGridViewNF();
            this.colFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripFileManager = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModifyFileName = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopyFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFolderDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnFolderAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectRoot = new DevComponents.DotNetBar.ButtonX();
            this.btnFolderSet = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxFileFolder = new System.Windows.Forms.ComboBox();
            this.txtFileRoot = new System.Windows.Forms.TextBox();
            this.panelDockContainerGlobalFunCmdRead = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelGlobalFunCmdRead = new System.Windows.Forms.Panel();
            this.btnGlobalFunCmdRead = new System.Windows.Forms.Button();
            this.splitContainerGlobalFunCmdRead = new System.Windows.Forms.SplitContainer();
            this.dataGridViewFunRead = new CommonCtrl.DataGridViewNF();
            this.colFunReadIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunReadFunName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunReadUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunReadFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewFunReadCollection = new CommonCtrl.DataGridViewNF();
            this.colFunReadCollectionIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunReadCollectionPlc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunReadCollectionLevelIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunReadCollectionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunReadCollectionFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDockContainerGlobalFunCmdWrite = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelGlobalFunCmdWrite = new System.Windows.Forms.Panel();
            this.btnGlobalFunCmdWrite = new System.Windows.Forms.Button();
            this.splitContainerGlobalFunCmdWrite = new System.Windows.Forms.SplitContainer();
            this.dataGridViewFunWrite = new CommonCtrl.DataGridViewNF();
            this.colFunWriteIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunWriteFunName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunWriteUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunWriteFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewFunWriteCollection = new CommonCtrl.DataGridViewNF();
            this.colFunWriteCollectionIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunWriteCollectionPlc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunWriteCollectionLevelIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunWriteCollectionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunWriteCollectionFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDockContainerDataExport = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelDataExport = new System.Windows.Forms.Panel();
            this.btnDataExportStatVarSet = new System.Windows.Forms.Button();
            this.splitContainerDataExport = new System.Windows.Forms.SplitContainer();
            this.dataGridViewDataExportStatVar = new CommonCtrl.DataGridViewNF();
            this.colDataExportIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataExportName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataExportStatLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataExportUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataExportFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDataExportSignal = new CommonCtrl.DataGridViewNF();
            this.colDataExportSignalIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataExportSignalPlc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataExportSignalLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataExportSignalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataExportSignalFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDockContainerAssociationProtects = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelAssociationProtects = new System.Windows.Forms.Panel();
            this.dataGridViewProtects = new CommonCtrl.DataGridViewNF();
            this.colProtectsIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProtectsPlc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProtectsLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProtectsTypes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProtectsExtraAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProtectsContinue = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colProtectsFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripProtects = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ProtectsMenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.ProtectsMenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.ProtectsMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ProtectsMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ProtectsMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ProtectsMenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ProtectsMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDockContainerUpload = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelUpload = new System.Windows.Forms.Panel();
            this.dataGridViewThirdSysInfo = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlcIndex = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colLevelNum = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colExtDevType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRunStatus = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRunCode = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripThirdSysInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.dockContainerItemFileManager = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemGlobalFunCmdRead = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemGlobalFunCmdWrite = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemDataExport = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemAssociationProtects = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemUpload = new DevComponents.DotNetBar.DockContainerItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSiteRigth = new DevComponents.DotNetBar.DockSite();
            this.dockSiteLeft = new DevComponents.DotNetBar.DockSite();
            this.dockSiteTop = new DevComponents.DotNetBar.DockSite();
            this.dockSiteBottom = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRight = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerPlcInfo = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelPlcBase = new System.Windows.Forms.Panel();
            this.flowLayoutPanelCommErrJudgeLogic = new System.Windows.Forms.FlowLayoutPanel();
            this.panelErrMax = new System.Windows.Forms.Panel();
            this.txtErrMax = new CommonCtrl.LimitTextBox();
            this.lblErrMax = new DevComponents.DotNetBar.LabelX();
            this.panelStopComTime = new System.Windows.Forms.Panel();
            this.txtStopComTime = new CommonCtrl.LimitTextBox();
            this.lblStopComTime = new DevComponents.DotNetBar.LabelX();
            this.panelStopComErrMax = new System.Windows.Forms.Panel();
            this.txtStopComErrMax = new CommonCtrl.LimitTextBox();
            this.lblStopComErrMax = new DevComponents.DotNetBar.LabelX();
            this.panelContinueErrCnt = new System.Windows.Forms.Panel();
            this.txtContinueErrCnt = new CommonCtrl.LimitTextBox();
            this.lblContinueErrCnt = new DevComponents.DotNetBar.LabelX();
            this.panelOfflineTime = new System.Windows.Forms.Panel();
            this.txtOfflineTime = new CommonCtrl.LimitTextBox();
            this.lblOfflineTime = new DevComponents.DotNetBar.LabelX();
            this.panelNormalTimeLen = new System.Windows.Forms.Panel();
            this.txtNormalTimeLen = new CommonCtrl.LimitTextBox();
            this.lblNormalTimeLen = new DevComponents.DotNetBar.LabelX();
            this.panelOfflineCntInNormalTime = new System.Windows.Forms.Panel();
            this.txtOfflineCntInNormalTime = new CommonCtrl.LimitTextBox();
            this.lblOfflineCntInNormalTime = new DevComponents.DotNetBar.LabelX();
            this.panelProtoType = new System.Windows.Forms.Panel();
            this.comboBoxProtoType = new System.Windows.Forms.ComboBox();
            this.lblProtoType = new DevComponents.DotNetBar.LabelX();
            this.panelComType = new System.Windows.Forms.Panel();
            this.comboBoxComType = new System.Windows.Forms.ComboBox();
            this.labComType = new DevComponents.DotNetBar.LabelX();
            this.panelCSType = new System.Windows.Forms.Panel();
            this.comboBoxCSType = new System.Windows.Forms.ComboBox();
            this.lblCSType = new DevComponents.DotNetBar.LabelX();
            this.panelIP = new System.Windows.Forms.Panel();
            this.txtIP = new CommonCtrl.LimitTextBox();
            this.lblIP = new DevComponents.DotNetBar.LabelX();
            this.panelPort = new System.Windows.Forms.Panel();
            this.txtPort = new CommonCtrl.LimitTextBox();
            this.lblPort = new DevComponents.DotNetBar.LabelX();
            this.panelDevAddr = new System.Windows.Forms.Panel();
            this.txtDevAddr = new CommonCtrl.LimitTextBox();
            this.lblDevAddr = new DevComponents.DotNetBar.LabelX();
            this.panelCommInterval = new System.Windows.Forms.Panel();
            this.txtFrameCommInterval = new CommonCtrl.LimitTextBox();
            this.lblFrameCommInterval = new DevComponents.DotNetBar.LabelX();
            this.panelCommTimeout = new System.Windows.Forms.Panel();
            this.txtCommTimeout = new CommonCtrl.LimitTextBox();
            this.lblCommTimeout = new DevComponents.DotNetBar.LabelX();
            this.panelRepeactReadNum = new System.Windows.Forms.Panel();
            this.txtRepeactReadNum = new CommonCtrl.LimitTextBox();
            this.lblRepeactReadNum = new DevComponents.DotNetBar.LabelX();
            this.panelPlcRemark = new System.Windows.Forms.Panel();
            this.txtPlcRemark = new CommonCtrl.LimitTextBox();
            this.lblPlcRemark = new DevComponents.DotNetBar.LabelX();
            this.panelEmpty = new System.Windows.Forms.Panel();
            this.panelErrJudge = new System.Windows.Forms.Panel();
            this.lblErrJudge = new DevComponents.DotNetBar.LabelX();
            this.panelLogicType = new System.Windows.Forms.Panel();
            this.comboBoxLogicType = new System.Windows.Forms.ComboBox();
            this.lblLogicType = new DevComponents.DotNetBar.LabelX();
            this.dockContainerItemPlcInfo = new DevComponents.DotNetBar.DockContainerItem();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.panelTabCtrl = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.MenuStripSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.barLeftDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barLeft)).BeginInit();
            this.barLeft.SuspendLayout();
            this.panelDockContainerFileManager.SuspendLayout();
            this.panelFileManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFile)).BeginInit();
            this.contextMenuStripFileManager.SuspendLayout();
            this.panelDockContainerGlobalFunCmdRead.SuspendLayout();
            this.panelGlobalFunCmdRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGlobalFunCmdRead)).BeginInit();
            this.splitContainerGlobalFunCmdRead.Panel1.SuspendLayout();
            this.splitContainerGlobalFunCmdRead.Panel2.SuspendLayout();
            this.splitContainerGlobalFunCmdRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunReadCollection)).BeginInit();
            this.panelDockContainerGlobalFunCmdWrite.SuspendLayout();
            this.panelGlobalFunCmdWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGlobalFunCmdWrite)).BeginInit();
            this.splitContainerGlobalFunCmdWrite.Panel1.SuspendLayout();
            this.splitContainerGlobalFunCmdWrite.Panel2.SuspendLayout();
            this.splitContainerGlobalFunCmdWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunWriteCollection)).BeginInit();
            this.panelDockContainerDataExport.SuspendLayout();
            this.panelDataExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDataExport)).BeginInit();
            this.splitContainerDataExport.Panel1.SuspendLayout();
            this.splitContainerDataExport.Panel2.SuspendLayout();
            this.splitContainerDataExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataExportStatVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataExportSignal)).BeginInit();
            this.panelDockContainerAssociationProtects.SuspendLayout();
            this.panelAssociationProtects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProtects)).BeginInit();
            this.MenuStripProtects.SuspendLayout();
            this.panelDockContainerUpload.SuspendLayout();
            this.panelUpload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewThirdSysInfo)).BeginInit();
            this.MenuStripThirdSysInfo.SuspendLayout();
            this.barRightDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barRight)).BeginInit();
            this.barRight.SuspendLayout();
            this.panelDockContainerPlcInfo.SuspendLayout();
            this.panelPlcBase.SuspendLayout();
            this.flowLayoutPanelCommErrJudgeLogic.SuspendLayout();
            this.panelErrMax.SuspendLayout();
            this.panelStopComTime.SuspendLayout();
            this.panelStopComErrMax.SuspendLayout();
            this.panelContinueErrCnt.SuspendLayout();
            this.panelOfflineTime.SuspendLayout();
            this.panelNormalTimeLen.SuspendLayout();
            this.panelOfflineCntInNormalTime.SuspendLayout();
            this.panelProtoType.SuspendLayout();
            this.panelComType.SuspendLayout();
            this.panelCSType.SuspendLayout();
            this.panelIP.SuspendLayout();
            this.panelPort.SuspendLayout();
            this.panelDevAddr.SuspendLayout();
            this.panelCommInterval.SuspendLayout();
            this.panelCommTimeout.SuspendLayout();
            this.panelRepeactReadNum.SuspendLayout();
            this.panelPlcRemark.SuspendLayout();
            this.panelErrJudge.SuspendLayout();
            this.panelLogicType.SuspendLayout();
            this.panelTabCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Size = new System.Drawing.Size(1197, 43);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(116, 17);
            this.lblTitle.Text = "外部设备转换器配置";
            // 
            // contextMenuStripSet
            // 
            this.MenuStripSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNew,
            this.MenuItemOpen,
            this.toolStripSeparator1,
            this.MenuItemSave,
            this.MenuItemSaveAs,
            this.toolStripSeparator7,
            this.MenuItemEscapeCharacter,
            this.toolStripSeparator8,
            this.MenuItemDataConvertTool,
            this.MenuItemCheckTool});
            this.MenuStripSet.Name = "contextMenuStripSet";
            this.MenuStripSet.Size = new System.Drawing.Size(149, 176);
            // 
            // MenuItemNew
            // 
            this.MenuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemNew.Image")));
            this.MenuItemNew.Name = "MenuItemNew";
            this.MenuItemNew.Size = new System.Drawing.Size(148, 22);
            this.MenuItemNew.Text = "新建";
            this.MenuItemNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOpen.Image")));
            this.MenuItemOpen.Name = "MenuItemOpen";
            this.MenuItemOpen.Size = new System.Drawing.Size(148, 22);
            this.MenuItemOpen.Text = "打开";
            this.MenuItemOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSave.Image")));
            this.MenuItemSave.Name = "MenuItemSave";
            this.MenuItemSave.Size = new System.Drawing.Size(148, 22);
            this.MenuItemSave.Text = "保存";
            this.MenuItemSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MenuItemSaveAs
            // 
            this.MenuItemSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSaveAs.Image")));
            this.MenuItemSaveAs.Name = "MenuItemSaveAs";
            this.MenuItemSaveAs.Size = new System.Drawing.Size(148, 22);
            this.MenuItemSaveAs.Text = "另存为";
            this.MenuItemSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(145, 6);
            // 
            // MenuItemEscapeCharacter
            // 
            this.MenuItemEscapeCharacter.Name = "MenuItemEscapeCharacter";
            this.MenuItemEscapeCharacter.Size = new System.Drawing.Size(148, 22);
            this.MenuItemEscapeCharacter.Text = "转义字符表";
            this.MenuItemEscapeCharacter.Click += new System.EventHandler(this.MenuItemEscapeCharacter_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(145, 6);
            // 
            // MenuItemDataConvertTool
            // 
            this.MenuItemDataConvertTool.Name = "MenuItemDataConvertTool";
            this.MenuItemDataConvertTool.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDataConvertTool.Text = "数据转换工具";
            this.MenuItemDataConvertTool.Click += new System.EventHandler(this.MenuItemDataConvertTool_Click);
            // 
            // MenuItemCheckTool
            // 
            this.MenuItemCheckTool.Name = "MenuItemCheckTool";
            this.MenuItemCheckTool.Size = new System.Drawing.Size(148, 22);
            this.MenuItemCheckTool.Text = "校验工具";
            this.MenuItemCheckTool.Click += new System.EventHandler(this.MenuItemCheckTool_Click);
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.BackColor = System.Drawing.Color.Transparent;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.MenuBar;
            this.bar1.CanCustomize = false;
            this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bar1.Font = new System.Drawing.Font("宋体", 9F);
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew,
            this.btnOpen,
            this.btnSave,
            this.btnSaveAs});
            this.bar1.Location = new System.Drawing.Point(568, 11);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(113, 24);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabIndex = 86;
            this.bar1.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.CanCustomize = false;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "新建";
            this.btnNew.Tooltip = "新建";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.CanCustomize = false;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "打开";
            this.btnOpen.Tooltip = "打开";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.CanCustomize = false;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Tooltip = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.CanCustomize = false;
            this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Text = "另存为";
            this.btnSaveAs.Tooltip = "另存为";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.SystemColors.Window;
            this.panelBottom.Controls.Add(this.comboBoxSelectDev);
            this.panelBottom.Controls.Add(this.lblSelectDev);
            this.panelBottom.Controls.Add(this.txtLevSyncTimeout);
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Controls.Add(this.lblLevSyncTimeout);
            this.panelBottom.Controls.Add(this.bar1);
            this.panelBottom.Location = new System.Drawing.Point(0, 713);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1198, 43);
            this.panelBottom.TabIndex = 88;
            // 
            // comboBoxSelectDev
            // 
            this.comboBoxSelectDev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSelectDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.comboBoxSelectDev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSelectDev.FormattingEnabled = true;
            this.comboBoxSelectDev.Location = new System.Drawing.Point(908, 11);
            this.comboBoxSelectDev.Name = "comboBoxSelectDev";
            this.comboBoxSelectDev.Size = new System.Drawing.Size(122, 25);
            this.comboBoxSelectDev.TabIndex = 205;
            // 
            // lblSelectDev
            // 
            this.lblSelectDev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lblSelectDev.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelectDev.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblSelectDev.Location = new System.Drawing.Point(775, 6);
            this.lblSelectDev.Name = "lblSelectDev";
            this.lblSelectDev.Size = new System.Drawing.Size(127, 32);
            this.lblSelectDev.TabIndex = 206;
            this.lblSelectDev.Text = "选择设备";
            this.lblSelectDev.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblSelectDev.WordWrap = true;
            // 
            // txtLevSyncTimeout
            // 
            this.txtLevSyncTimeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLevSyncTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLevSyncTimeout.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLevSyncTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLevSyncTimeout.Location = new System.Drawing.Point(185, 11);
            this.txtLevSyncTimeout.Max = 3600D;
            this.txtLevSyncTimeout.MaxLength = 4;
            this.txtLevSyncTimeout.Min = 0D;
            this.txtLevSyncTimeout.Name = "txtLevSyncTimeout";
            this.txtLevSyncTimeout.Size = new System.Drawing.Size(97, 23);
            this.txtLevSyncTimeout.TabIndex = 196;
            this.txtLevSyncTimeout.Text = "10";
            this.txtLevSyncTimeout.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLevSyncTimeout.TextEncode")));
            this.txtLevSyncTimeout.TextInputType = CommonCtrl.LimitTextBox.InputType.Num;
            this.txtLevSyncTimeout.TextChanged += new System.EventHandler(txt_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(1059, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(121, 32);
            this.btnOK.TabIndex = 79;
            this.btnOK.Text = "下发设置";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblLevSyncTimeout
            // 
            // 
            // 
            // 
            this.lblLevSyncTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLevSyncTimeout.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblLevSyncTimeout.Location = new System.Drawing.Point(7, 6);
            this.lblLevSyncTimeout.Name = "lblLevSyncTimeout";
            this.lblLevSyncTimeout.Size = new System.Drawing.Size(174, 32);
            this.lblLevSyncTimeout.TabIndex = 194;
            this.lblLevSyncTimeout.Text = "层同步超时时间(s)";
            this.lblLevSyncTimeout.WordWrap = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(250, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel1.Size = new System.Drawing.Size(685, 713);
            this.panel1.TabIndex = 73;
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.Controls.Add(this.panel1);
            this.panelBody.Controls.Add(this.barLeftDockSite);
            this.panelBody.Controls.Add(this.barTopDockSite);
            this.panelBody.Controls.Add(this.barBottomDockSite);
            this.panelBody.Controls.Add(this.dockSiteRigth);
            this.panelBody.Controls.Add(this.dockSiteLeft);
            this.panelBody.Controls.Add(this.dockSiteTop);
            this.panelBody.Controls.Add(this.dockSiteBottom);
            this.panelBody.Controls.Add(this.barRightDockSite);
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1198, 713);
            this.panelBody.TabIndex = 74;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.BackColor = System.Drawing.SystemColors.Control;
            this.barLeftDockSite.Controls.Add(this.barLeft);
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barLeft, 247, 713)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 0);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(250, 713);
            this.barLeftDockSite.TabIndex = 14;
            this.barLeftDockSite.TabStop = false;
            // 
            // barLeft
            // 
            this.barLeft.AccessibleDescription = "DotNetBar Bar (barLeft)";
            this.barLeft.AccessibleName = "DotNetBar Bar";
            this.barLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barLeft.AutoSyncBarCaption = true;
            this.barLeft.BackColor = System.Drawing.SystemColors.Control;
            this.barLeft.CanCustomize = false;
            this.barLeft.CanDockBottom = false;
            this.barLeft.CanDockTop = false;
            this.barLeft.CanMove = false;
            this.barLeft.CanUndock = false;
            this.barLeft.ColorScheme.BarBackground = System.Drawing.SystemColors.Control;
            this.barLeft.ColorScheme.BarCaptionBackground = System.Drawing.SystemColors.Control;
            this.barLeft.Controls.Add(this.panelDockContainerFileManager);
            this.barLeft.Controls.Add(this.panelDockContainerGlobalFunCmdRead);
            this.barLeft.Controls.Add(this.panelDockContainerGlobalFunCmdWrite);
            this.barLeft.Controls.Add(this.panelDockContainerDataExport);
            this.barLeft.Controls.Add(this.panelDockContainerAssociationProtects);
            this.barLeft.Controls.Add(this.panelDockContainerUpload);
            this.barLeft.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barLeft.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barLeft.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemFileManager,
            this.dockContainerItemGlobalFunCmdRead,
            this.dockContainerItemGlobalFunCmdWrite,
            this.dockContainerItemDataExport,
            this.dockContainerItemAssociationProtects,
            this.dockContainerItemUpload});
            this.barLeft.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barLeft.Location = new System.Drawing.Point(0, 0);
            this.barLeft.Name = "barLeft";
            this.barLeft.SelectedDockTab = 0;
            this.barLeft.SingleLineColor = System.Drawing.SystemColors.Control;
            this.barLeft.Size = new System.Drawing.Size(247, 713);
            this.barLeft.Stretch = true;
            this.barLeft.TabIndex = 1;
            this.barLeft.TabStop = false;
            this.barLeft.Text = "文件管理";
            this.barLeft.TabIndexChanged += new System.EventHandler(this.barLeft_TabIndexChanged);
            // 
            // panelDockContainerFileManager
            // 
            this.panelDockContainerFileManager.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerFileManager.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerFileManager.Controls.Add(this.panelFileManager);
            this.panelDockContainerFileManager.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerFileManager.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerFileManager.Name = "panelDockContainerFileManager";
            this.panelDockContainerFileManager.Size = new System.Drawing.Size(241, 659);
            this.panelDockContainerFileManager.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerFileManager.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerFileManager.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerFileManager.Style.GradientAngle = 90;
            this.panelDockContainerFileManager.TabIndex = 2;
            // 
            // panelFileManager
            // 
            this.panelFileManager.BackColor = System.Drawing.SystemColors.Control;
            this.panelFileManager.Controls.Add(this.dataGridViewFile);
            this.panelFileManager.Controls.Add(this.btnFolderDelete);
            this.panelFileManager.Controls.Add(this.btnFolderAdd);
            this.panelFileManager.Controls.Add(this.btnSelectRoot);
            this.panelFileManager.Controls.Add(this.btnFolderSet);
            this.panelFileManager.Controls.Add(this.comboBoxFileFolder);
            this.panelFileManager.Controls.Add(this.txtFileRoot);
            this.panelFileManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFileManager.Location = new System.Drawing.Point(0, 0);
            this.panelFileManager.Name = "panelFileManager";
            this.panelFileManager.Size = new System.Drawing.Size(241, 659);
            this.panelFileManager.TabIndex = 1;
            // 
            // dataGridViewFile
            // 
            this.dataGridViewFile.AllowUserToAddRows = false;
            this.dataGridViewFile.AllowUserToDeleteRows = false;
            this.dataGridViewFile.AllowUserToResizeColumns = false;
            this.dataGridViewFile.AllowUserToResizeRows = false;
            this.dataGridViewFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFile.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewFile.bIntervalColor = false;
            this.dataGridViewFile.bNeedDisableGray = false;
            this.dataGridViewFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewFile.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFile.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFile.ColumnHeadersHeight = 22;
            this.dataGridViewFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFile});
            this.dataGridViewFile.ContextMenuStrip = this.contextMenuStripFileManager;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFile.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFile.EnableCellValueChanged = true;
            this.dataGridViewFile.EnableHeadersVisualStyles = false;
            this.dataGridViewFile.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFile.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewFile.Location = new System.Drawing.Point(7, 67);
            this.dataGridViewFile.MultiSelect = false;
            this.dataGridViewFile.Name = "dataGridViewFile";
            this.dataGridViewFile.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFile.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewFile.RowHeadersVisible = false;
            this.dataGridViewFile.RowTemplate.Height = 23;
            this.dataGridViewFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewFile.Size = new System.Drawing.Size(223, 589);
            this.dataGridViewFile.TabIndex = 69;
            this.dataGridViewFile.VirtualMode = true;
            this.dataGridViewFile.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFile_CellValueNeeded);
            this.dataGridViewFile.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewFile_DataError);
            this.dataGridViewFile.SelectionChanged += new System.EventHandler(this.dataGridViewFile_SelectionChanged);
            this.dataGridViewFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewFile_KeyDown);
            this.dataGridViewFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewFile_MouseClick);
            // 
            // colFile
            // 
            this.colFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFile.HeaderText = "文件列表";
            this.colFile.Name = "colFile";
            this.colFile.ReadOnly = true;
            this.colFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripFileManager
            // 
            this.contextMenuStripFileManager.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripFileManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDeleteFile,
            this.MenuItemModifyFileName,
            this.MenuItemOpenDir,
            this.toolStripSeparator3,
            this.MenuItemCopyFile,
            this.MenuItemPaseFile});
            this.contextMenuStripFileManager.Name = "contextMenuStripStepManager";
            this.contextMenuStripFileManager.Size = new System.Drawing.Size(173, 120);
            this.contextMenuStripFileManager.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFileManager_Opening);
            // 
            // MenuItemDeleteFile
            // 
            this.MenuItemDeleteFile.Name = "MenuItemDeleteFile";
            this.MenuItemDeleteFile.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDeleteFile.Text = "删除";
            this.MenuItemDeleteFile.Click += new System.EventHandler(this.MenuItemDeleteFile_Click);
            // 
            // MenuItemModifyFileName
            // 
            this.MenuItemModifyFileName.Name = "MenuItemModifyFileName";
            this.MenuItemModifyFileName.Size = new System.Drawing.Size(172, 22);
            this.MenuItemModifyFileName.Text = "修改文件名";
            this.MenuItemModifyFileName.Click += new System.EventHandler(this.MenuItemModifyFileName_Click);
            // 
            // MenuItemOpenDir
            // 
            this.MenuItemOpenDir.Name = "MenuItemOpenDir";
            this.MenuItemOpenDir.Size = new System.Drawing.Size(172, 22);
            this.MenuItemOpenDir.Text = "打开文件所在位置";
            this.MenuItemOpenDir.Click += new System.EventHandler(this.MenuItemOpenDir_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemCopyFile
            // 
            this.MenuItemCopyFile.Name = "MenuItemCopyFile";
            this.MenuItemCopyFile.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCopyFile.Text = "复制";
            this.MenuItemCopyFile.Click += new System.EventHandler(this.MenuItemCopyFile_Click);
            // 
            // MenuItemPaseFile
            // 
            this.MenuItemPaseFile.Name = "MenuItemPaseFile";
            this.MenuItemPaseFile.Size = new System.Drawing.Size(172, 22);
            this.MenuItemPaseFile.Text = "粘贴";
            this.MenuItemPaseFile.Click += new System.EventHandler(this.MenuItemPaseFile_Click);
            // 
            // btnFolderDelete
            // 
            this.btnFolderDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFolderDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnFolderDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFolderDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderDelete.Image")));
            this.btnFolderDelete.Location = new System.Drawing.Point(186, 37);
            this.btnFolderDelete.Name = "btnFolderDelete";
            this.btnFolderDelete.Size = new System.Drawing.Size(22, 23);
            this.btnFolderDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFolderDelete.TabIndex = 8;
            this.btnFolderDelete.Tooltip = "删除";
            this.btnFolderDelete.Click += new System.EventHandler(this.btnFolderDelete_Click);
            // 
            // btnFolderAdd
            // 
            this.btnFolderAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFolderAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnFolderAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFolderAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderAdd.Image")));
            this.btnFolderAdd.Location = new System.Drawing.Point(162, 37);
            this.btnFolderAdd.Name = "btnFolderAdd";
            this.btnFolderAdd.Size = new System.Drawing.Size(22, 23);
            this.btnFolderAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFolderAdd.TabIndex = 7;
            this.btnFolderAdd.Tooltip = "添加";
            this.btnFolderAdd.Click += new System.EventHandler(this.btnFolderAdd_Click);
            // 
            // btnSelectRoot
            // 
            this.btnSelectRoot.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectRoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectRoot.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectRoot.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelectRoot.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectRoot.Image")));
            this.btnSelectRoot.Location = new System.Drawing.Point(213, 8);
            this.btnSelectRoot.Name = "btnSelectRoot";
            this.btnSelectRoot.Size = new System.Drawing.Size(22, 23);
            this.btnSelectRoot.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSelectRoot.TabIndex = 6;
            this.btnSelectRoot.Tooltip = "选择根目录";
            this.btnSelectRoot.Click += new System.EventHandler(this.btnSelectRoot_Click);
            // 
            // btnFolderSet
            // 
            this.btnFolderSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFolderSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderSet.BackColor = System.Drawing.Color.Transparent;
            this.btnFolderSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFolderSet.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderSet.Image")));
            this.btnFolderSet.Location = new System.Drawing.Point(212, 37);
            this.btnFolderSet.Name = "btnFolderSet";
            this.btnFolderSet.Size = new System.Drawing.Size(22, 23);
            this.btnFolderSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFolderSet.TabIndex = 5;
            this.btnFolderSet.Tooltip = "设置";
            this.btnFolderSet.Click += new System.EventHandler(this.btnFolderSet_Click);
            // 
            // comboBoxFileFolder
            // 
            this.comboBoxFileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFileFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileFolder.FormattingEnabled = true;
            this.comboBoxFileFolder.Location = new System.Drawing.Point(7, 38);
            this.comboBoxFileFolder.Name = "comboBoxFileFolder";
            this.comboBoxFileFolder.Size = new System.Drawing.Size(149, 25);
            this.comboBoxFileFolder.TabIndex = 3;
            this.comboBoxFileFolder.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileFolder_SelectedIndexChanged);
            // 
            // txtFileRoot
            // 
            this.txtFileRoot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileRoot.Location = new System.Drawing.Point(8, 10);
            this.txtFileRoot.Name = "txtFileRoot";
            this.txtFileRoot.ReadOnly = true;
            this.txtFileRoot.Size = new System.Drawing.Size(209, 23);
            this.txtFileRoot.TabIndex = 1;
            // 
            // panelDockContainerGlobalFunCmdRead
            // 
            this.panelDockContainerGlobalFunCmdRead.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerGlobalFunCmdRead.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerGlobalFunCmdRead.Controls.Add(this.panelGlobalFunCmdRead);
            this.panelDockContainerGlobalFunCmdRead.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerGlobalFunCmdRead.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerGlobalFunCmdRead.Name = "panelDockContainerGlobalFunCmdRead";
            this.panelDockContainerGlobalFunCmdRead.Size = new System.Drawing.Size(241, 659);
            this.panelDockContainerGlobalFunCmdRead.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerGlobalFunCmdRead.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerGlobalFunCmdRead.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerGlobalFunCmdRead.Style.GradientAngle = 90;
            this.panelDockContainerGlobalFunCmdRead.TabIndex = 2;
            // 
            // panelGlobalFunCmdRead
            // 
            this.panelGlobalFunCmdRead.BackColor = System.Drawing.SystemColors.Control;
            this.panelGlobalFunCmdRead.Controls.Add(this.btnGlobalFunCmdRead);
            this.panelGlobalFunCmdRead.Controls.Add(this.splitContainerGlobalFunCmdRead);
            this.panelGlobalFunCmdRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGlobalFunCmdRead.Location = new System.Drawing.Point(0, 0);
            this.panelGlobalFunCmdRead.Name = "panelGlobalFunCmdRead";
            this.panelGlobalFunCmdRead.Size = new System.Drawing.Size(241, 659);
            this.panelGlobalFunCmdRead.TabIndex = 2;
            // 
            // btnGlobalFunCmdRead
            // 
            this.btnGlobalFunCmdRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGlobalFunCmdRead.Location = new System.Drawing.Point(4, 4);
            this.btnGlobalFunCmdRead.Name = "btnGlobalFunCmdRead";
            this.btnGlobalFunCmdRead.Size = new System.Drawing.Size(233, 23);
            this.btnGlobalFunCmdRead.TabIndex = 80;
            this.btnGlobalFunCmdRead.Text = "读功能设置";
            this.btnGlobalFunCmdRead.UseVisualStyleBackColor = true;
            this.btnGlobalFunCmdRead.Click += new System.EventHandler(this.btnGlobalFunCmdRead_Click);
            // 
            // splitContainerGlobalFunCmdRead
            // 
            this.splitContainerGlobalFunCmdRead.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerGlobalFunCmdRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerGlobalFunCmdRead.Location = new System.Drawing.Point(0, 31);
            this.splitContainerGlobalFunCmdRead.Name = "splitContainerGlobalFunCmdRead";
            this.splitContainerGlobalFunCmdRead.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerGlobalFunCmdRead.Panel1
            // 
            this.splitContainerGlobalFunCmdRead.Panel1.Controls.Add(this.dataGridViewFunRead);
            // 
            // splitContainerGlobalFunCmdRead.Panel2
            // 
            this.splitContainerGlobalFunCmdRead.Panel2.Controls.Add(this.dataGridViewFunReadCollection);
            this.splitContainerGlobalFunCmdRead.Size = new System.Drawing.Size(241, 628);
            this.splitContainerGlobalFunCmdRead.SplitterDistance = 304;
            this.splitContainerGlobalFunCmdRead.TabIndex = 77;
            // 
            // dataGridViewFunRead
            // 
            this.dataGridViewFunRead.AllowUserToAddRows = false;
            this.dataGridViewFunRead.AllowUserToDeleteRows = false;
            this.dataGridViewFunRead.AllowUserToResizeRows = false;
            this.dataGridViewFunRead.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFunRead.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewFunRead.bIntervalColor = false;
            this.dataGridViewFunRead.bNeedDisableGray = false;
            this.dataGridViewFunRead.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewFunRead.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunRead.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewFunRead.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFunRead.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewFunRead.ColumnHeadersHeight = 25;
            this.dataGridViewFunRead.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFunRead.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFunReadIndex,
            this.colFunReadFunName,
            this.colFunReadUnit,
            this.colFunReadFill});
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
