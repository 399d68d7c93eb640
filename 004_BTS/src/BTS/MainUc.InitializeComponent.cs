namespace BTS
{
    public partial class MainUc : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUc));
            pnlShow = new System.Windows.Forms.Panel();
            panelChlView = new System.Windows.Forms.Panel();
            panelViewList = new System.Windows.Forms.Panel();
            panelViewSmall = new ChlView.PanelChlView();
            panelViewMiddle = new ChlView.PanelChlView();
            panelViewGrad = new System.Windows.Forms.Panel();
            panelViewTeam = new System.Windows.Forms.Panel();
            btnViewHelp = new DevComponents.DotNetBar.ButtonItem();
            btnAbout = new DevComponents.DotNetBar.ButtonItem();
            btnRegedit = new DevComponents.DotNetBar.ButtonItem();
            btnDownloadLog = new DevComponents.DotNetBar.ButtonItem();
            btnBuildTest = new DevComponents.DotNetBar.ButtonItem();
            btnBtsDa = new DevComponents.DotNetBar.ButtonItem();
            btnPrtSet = new DevComponents.DotNetBar.ButtonItem();
            btnFlowSet = new DevComponents.DotNetBar.ButtonItem();
            btnGlobalPrt = new DevComponents.DotNetBar.ButtonItem();
            btnEmail = new DevComponents.DotNetBar.ButtonItem();
            btnSystemSetting = new DevComponents.DotNetBar.ButtonItem();
            btnExit = new DevComponents.DotNetBar.ButtonItem();
            btnChineseSimplified = new DevComponents.DotNetBar.ButtonItem();
            btnChineseTraditional = new DevComponents.DotNetBar.ButtonItem();
            btnEnglish = new DevComponents.DotNetBar.ButtonItem();
            btnKorean = new DevComponents.DotNetBar.ButtonItem();
            btnLogin = new DevComponents.DotNetBar.ButtonItem();
            btnPwd = new DevComponents.DotNetBar.ButtonItem();
            btnLoginOut = new DevComponents.DotNetBar.ButtonItem();
            btnUserManager = new DevComponents.DotNetBar.ButtonItem();
            btnAuthorityMode = new DevComponents.DotNetBar.ButtonItem();
            btnAuthorityLocalMode = new DevComponents.DotNetBar.ButtonItem();
            btnAuthorityServiceMode = new DevComponents.DotNetBar.ButtonItem();
            btnBtsDaEx = new DevComponents.DotNetBar.ButtonItem();
            btnZwjList = new DevComponents.DotNetBar.ButtonItem();
            btnDelHisData = new DevComponents.DotNetBar.ButtonItem();
            btnCali = new DevComponents.DotNetBar.ButtonItem();
            advTree1 = new DevComponents.AdvTree.AdvTree();
            dotNetBarManagerDev = new DevComponents.DotNetBar.DotNetBarManager(components);
            dockSite4Menu = new DevComponents.DotNetBar.DockSite();
            dockSite1Menu = new DevComponents.DotNetBar.DockSite();
            dockSite2Menu = new DevComponents.DotNetBar.DockSite();
            dockSite3Menu = new DevComponents.DotNetBar.DockSite();
            contextMenuStripChlColor = new System.Windows.Forms.ContextMenuStrip(components);
            StripMenuItemChlColorUndo = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStripDevTree = new System.Windows.Forms.ContextMenuStrip(components);
            StripMenuItemAddSvr = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemDelSvr = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemDelOfflineDev = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemDelAllOfflineDev = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemModifyCombMap = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemModifyRemark = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemUpdateZwjAll = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemUpdateZwj3X = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemRestoreZwjStatus = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemRestartZwj = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemUpdateXwjAll = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemViewZwjXwj = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemClearAlarm = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            StripMenuItemViewMESBind = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemDevManager = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemSvrConfig = new System.Windows.Forms.ToolStripMenuItem();
            imageListOnline = new System.Windows.Forms.ImageList(components);
            nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            tabItemCurr = new DevComponents.DotNetBar.TabItem(components);
            tabItemHis = new DevComponents.DotNetBar.TabItem(components);
            imageListCurrHis = new System.Windows.Forms.ImageList(components);
            imageListView = new System.Windows.Forms.ImageList(components);
            panelCurrent = new System.Windows.Forms.Panel();
            panelHistory = new System.Windows.Forms.Panel();
            contextMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(components);
            MenuItemEixt = new System.Windows.Forms.ToolStripMenuItem();
            imageListBeep = new System.Windows.Forms.ImageList(components);
            panelPief = new System.Windows.Forms.Panel();
            panelView = new System.Windows.Forms.Panel();
            contextMenuStripCombMap = new System.Windows.Forms.ContextMenuStrip(components);
            MenuItemAddCombMap = new System.Windows.Forms.ToolStripMenuItem();
            imageListWarning = new System.Windows.Forms.ImageList(components);
            node5 = new DevComponents.AdvTree.Node();
            node6 = new DevComponents.AdvTree.Node();
            node2 = new DevComponents.AdvTree.Node();
            node4 = new DevComponents.AdvTree.Node();
            node3 = new DevComponents.AdvTree.Node();
            pnlLeft = new CommonCtrl.PanelExBorderRight();
            wbsImplService1 = new Steps.WebReference.WbsImplService();
            panelChlView.SuspendLayout();
            contextMenuStripChlColor.SuspendLayout();
            contextMenuStripDevTree.SuspendLayout();
            panelCurrent.SuspendLayout();
            contextMenuStripNotifyIcon.SuspendLayout();
            panelView.SuspendLayout();
            contextMenuStripCombMap.SuspendLayout();
            pnlLeft.SuspendLayout();
            pnlShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)advTree1).BeginInit();
            SuspendLayout();
            // 
            // pnlShow
            // 
            pnlShow.Anchor =  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left;
            pnlShow.AutoSize = true;
            pnlShow.Controls.Add(advTree1);
            pnlShow.Location = new System.Drawing.Point(0, 0);
            pnlShow.Name = "pnlShow";
            pnlShow.Size = new System.Drawing.Size(188, 700);
            pnlShow.TabIndex = 138;
            // 
            // panelChlView
            // 
            panelChlView.AutoScroll = true;
            panelChlView.BackColor = System.Drawing.Color.Silver;
            panelChlView.Controls.Add(panelViewList);
            panelChlView.Controls.Add(panelViewSmall);
            panelChlView.Controls.Add(panelViewMiddle);
            panelChlView.Controls.Add(panelViewGrad);
            panelChlView.Controls.Add(panelViewTeam);
            panelChlView.Dock =  System.Windows.Forms.DockStyle.Fill;
            panelChlView.Location = new System.Drawing.Point(0, 0);
            panelChlView.Name = "panelChlView";
            panelChlView.Size = new System.Drawing.Size(1059, 700);
            panelChlView.TabIndex = 129;
            panelChlView.Click += panelChlView_Click;
            panelChlView.MouseWheel += BtnView_MouseWheel;
            // 
            // panelViewList
            // 
            panelViewList.BackColor = System.Drawing.SystemColors.Control;
            panelViewList.Dock =  System.Windows.Forms.DockStyle.Fill;
            panelViewList.Location = new System.Drawing.Point(0, 0);
            panelViewList.Name = "panelViewList";
            panelViewList.Size = new System.Drawing.Size(1059, 700);
            panelViewList.TabIndex = 1;
            panelViewList.Text = "列表";
            panelViewList.Visible = false;
            panelViewList.Click += panelChlView_Click;
            // 
            // panelViewSmall
            // 
            panelViewSmall.AutoLineConfig = null;
            panelViewSmall.BackColor = System.Drawing.Color.Silver;
            panelViewSmall.Dock =  System.Windows.Forms.DockStyle.Fill;
            panelViewSmall.Location = new System.Drawing.Point(0, 0);
            panelViewSmall.Name = "panelViewSmall";
            panelViewSmall.Size = new System.Drawing.Size(1059, 700);
            panelViewSmall.SysConfig = null;
            panelViewSmall.TabIndex = 3;
            panelViewSmall.Visible = false;
            panelViewSmall.FormationCmdEvent +=  new ChlView.FormationCmd(panelViewSmall_FormationCmdEvent);
            panelViewSmall.Click += panelChlView_Click;
            panelViewSmall.MouseDoubleClick +=  new System.Windows.Forms.MouseEventHandler(panelViewSmall_MouseDoubleClick);
            // 
            // panelViewMiddle
            // 
            panelViewMiddle.AutoLineConfig = null;
            panelViewMiddle.BackColor = System.Drawing.Color.Silver;
            panelViewMiddle.Dock =  System.Windows.Forms.DockStyle.Fill;
            panelViewMiddle.Location = new System.Drawing.Point(0, 0);
            panelViewMiddle.Name = "panelViewMiddle";
            panelViewMiddle.Size = new System.Drawing.Size(1059, 700);
            panelViewMiddle.SysConfig = null;
            panelViewMiddle.TabIndex = 2;
            panelViewMiddle.Visible = false;
            panelViewMiddle.FormationCmdEvent +=  new ChlView.FormationCmd(panelViewSmall_FormationCmdEvent);
            panelViewMiddle.Click += panelChlView_Click;
            panelViewMiddle.MouseDoubleClick +=  new System.Windows.Forms.MouseEventHandler(panelViewSmall_MouseDoubleClick);
            // 
            // panelViewGrad
            // 
            panelViewGrad.BackColor = System.Drawing.SystemColors.Control;
            panelViewGrad.Dock =  System.Windows.Forms.DockStyle.Fill;
            panelViewGrad.Location = new System.Drawing.Point(0, 0);
            panelViewGrad.Name = "panelViewGrad";
            panelViewGrad.Size = new System.Drawing.Size(1059, 700);
            panelViewGrad.TabIndex = 1;
            panelViewGrad.Text = "分选";
            panelViewGrad.Visible = false;
            panelViewGrad.Click += panelChlView_Click;
            // 
            // panelViewTeam
            // 
            panelViewTeam.BackColor = System.Drawing.SystemColors.Control;
            panelViewTeam.Location = new System.Drawing.Point(439, 106);
            panelViewTeam.Name = "panelViewTeam";
            panelViewTeam.Size = new System.Drawing.Size(114, 69);
            panelViewTeam.TabIndex = 1;
            panelViewTeam.Text = "配组";
            panelViewTeam.Visible = false;
            panelViewTeam.Click += panelChlView_Click;
            // 
            // btnViewHelp
            // 
            btnViewHelp.CanCustomize = false;
            btnViewHelp.Name = "btnViewHelp";
            btnViewHelp.Text = "查看帮助(&V)";
            btnViewHelp.Click += btnViewHelp_Click;
            // 
            // btnAbout
            // 
            btnAbout.CanCustomize = false;
            btnAbout.Image = (System.Drawing.Image)resources.GetObject("btnAbout.Image");
            btnAbout.Name = "btnAbout";
            btnAbout.Text = "关于 BTS(&A)";
            btnAbout.Click += btnAbout_Click;
            // 
            // btnRegedit
            // 
            btnRegedit.CanCustomize = false;
            btnRegedit.Name = "btnRegedit";
            btnRegedit.Text = "注册";
            btnRegedit.Click += btnRegedit_Click;
            // 
            // btnDownloadLog
            // 
            btnDownloadLog.CanCustomize = false;
            btnDownloadLog.Name = "btnDownloadLog";
            btnDownloadLog.Text = "下载日志";
            btnDownloadLog.Click += btnDownloadLog_Click;
            // 
            // btnBuildTest
            // 
            btnBuildTest.CanCustomize = false;
            btnBuildTest.Name = "btnBuildTest";
            btnBuildTest.Text = "工步编辑器";
            btnBuildTest.Click += btnBuildTest_Click;
            // 
            // btnBtsDa
            // 
            btnBtsDa.CanCustomize = false;
            btnBtsDa.Name = "btnBtsDa";
            btnBtsDa.Text = "BTSDA";
            btnBtsDa.Click += btnBtsDa_Click;
            // 
            // btnPrtSet
            // 
            btnPrtSet.CanCustomize = false;
            btnPrtSet.Name = "btnPrtSet";
            btnPrtSet.Text = "保护参数设置";
            btnPrtSet.Click += btnPrtSet_Click;
            // 
            // btnFlowSet
            // 
            btnFlowSet.CanCustomize = false;
            btnFlowSet.Name = "btnFlowSet";
            btnFlowSet.Text = "流程类型设置";
            btnFlowSet.Click += btnFlowSet_Click;
            // 
            // btnGlobalPrt
            // 
            btnGlobalPrt.CanCustomize = false;
            btnGlobalPrt.Name = "btnGlobalPrt";
            btnGlobalPrt.Text = "全局保护参数设置";
            btnGlobalPrt.Click += btnGlobalPrt_Click;
            // 
            // btnEmail
            // 
            btnEmail.CanCustomize = false;
            btnEmail.Name = "btnEmail";
            btnEmail.Text = "邮箱设置";
            btnEmail.Visible = false;
            btnEmail.Click += btnEmail_Click;
            // 
            // btnSystemSetting
            // 
            btnSystemSetting.CanCustomize = false;
            btnSystemSetting.Name = "btnSystemSetting";
            btnSystemSetting.Text = "系统设置";
            btnSystemSetting.Click += btnSystemSetting_Click;
            // 
            // btnExit
            // 
            btnExit.CanCustomize = false;
            btnExit.Image = (System.Drawing.Image)resources.GetObject("btnExit.Image");
            btnExit.Name = "btnExit";
            btnExit.Text = "退出";
            btnExit.Click += btnExit_Click;
            // 
            // btnChineseSimplified
            // 
            btnChineseSimplified.CanCustomize = false;
            btnChineseSimplified.Name = "btnChineseSimplified";
            btnChineseSimplified.Text = "中文(简体)";
            btnChineseSimplified.Click += btnChineseSimplified_Click;
            // 
            // btnChineseTraditional
            // 
            btnChineseTraditional.CanCustomize = false;
            btnChineseTraditional.Name = "btnChineseTraditional";
            btnChineseTraditional.Text = "中文(繁體)";
            btnChineseTraditional.Click += btnChineseTraditional_Click;
            // 
            // btnEnglish
            // 
            btnEnglish.CanCustomize = false;
            btnEnglish.Name = "btnEnglish";
            btnEnglish.Text = "English";
            btnEnglish.Click += btnEnglish_Click;
            // 
            // btnKorean
            // 
            btnKorean.CanCustomize = false;
            btnKorean.Name = "btnKorean";
            btnKorean.Text = "한국어";
            btnKorean.Click += btnKorean_Click;
            // 
            // btnLogin
            // 
            btnLogin.CanCustomize = false;
            btnLogin.Name = "btnLogin";
            btnLogin.Text = "用户登录";
            btnLogin.Click += btnLogin_Click;
            // 
            // btnPwd
            // 
            btnPwd.CanCustomize = false;
            btnPwd.Name = "btnPwd";
            btnPwd.Text = "密码更改";
            btnPwd.Click += btnPwd_Click;
            // 
            // btnLoginOut
            // 
            btnLoginOut.CanCustomize = false;
            btnLoginOut.Name = "btnLoginOut";
            btnLoginOut.Text = "用户注销";
            btnLoginOut.Click += btnLoginOut_Click;
            // 
            // btnUserManager
            // 
            btnUserManager.CanCustomize = false;
            btnUserManager.Name = "btnUserManager";
            btnUserManager.Text = "用户管理";
            btnUserManager.Click += btnUserManager_Click;
            // 
            // btnAuthorityMode
            // 
            btnAuthorityMode.CanCustomize = false;
            btnAuthorityMode.Name = "btnAuthorityMode";
            btnAuthorityMode.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { btnAuthorityLocalMode, btnAuthorityServiceMode });
            btnAuthorityMode.Text = "权限模式";
            // 
            // btnAuthorityLocalMode
            // 
            btnAuthorityLocalMode.CanCustomize = false;
            btnAuthorityLocalMode.Name = "btnAuthorityLocalMode";
            btnAuthorityLocalMode.Text = "本地模式";
            btnAuthorityLocalMode.Click += btnAuthorityLocalMode_Click;
            // 
            // btnAuthorityServiceMode
            // 
            btnAuthorityServiceMode.CanCustomize = false;
            btnAuthorityServiceMode.Name = "btnAuthorityServiceMode";
            btnAuthorityServiceMode.Text = "服务器模式";
            btnAuthorityServiceMode.Click += btnAuthorityServiceMode_Click;
            // 
            // btnBtsDaEx
            // 
            btnBtsDaEx.CanCustomize = false;
            btnBtsDaEx.Name = "btnBtsDaEx";
            btnBtsDaEx.Text = "BTSDAEx";
            btnBtsDaEx.Click += btnBtsDaEx_Click;
            // 
            // btnZwjList
            // 
            btnZwjList.CanCustomize = false;
            btnZwjList.Name = "btnZwjList";
            btnZwjList.Text = "中位机列表";
            btnZwjList.Click += btnZwjList_Click;
            // 
            // btnDelHisData
            // 
            btnDelHisData.CanCustomize = false;
            btnDelHisData.Name = "btnDelHisData";
            btnDelHisData.Text = "删除历史数据";
            btnDelHisData.Click += btnDelHisData_Click;
            // 
            // btnCali
            // 
            btnCali.CanCustomize = false;
            btnCali.Name = "btnCali";
            btnCali.Text = "校准";
            btnCali.Click += btnCali_Click;
            // 
            // advTree1
            // 
            advTree1.AccessibleRole =  System.Windows.Forms.AccessibleRole.Outline;
            advTree1.AllowDrop = true;
            advTree1.AllowExternalDrop = false;
            advTree1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            advTree1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            advTree1.BackgroundStyle.Class = "TreeBorderKey";
            advTree1.BackgroundStyle.CornerType =  DevComponents.DotNetBar.eCornerType.Square;
            advTree1.ContextMenuStrip = contextMenuStripDevTree;
            advTree1.Cursor =  System.Windows.Forms.Cursors.Default;
            advTree1.Dock =  System.Windows.Forms.DockStyle.Fill;
            advTree1.DragDropEnabled = false;
            advTree1.DragDropNodeCopyEnabled = false;
            advTree1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            advTree1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            advTree1.ImageList = imageListOnline;
            advTree1.Location = new System.Drawing.Point(0, 0);
            advTree1.Name = "advTree1";
            advTree1.NodesConnector = nodeConnector1;
            advTree1.NodeStyle = elementStyle1;
            advTree1.NodeStyleMouseOver = elementStyle2;
            advTree1.NodeStyleSelected = elementStyle2;
            advTree1.PathSeparator = ";";
            advTree1.Size = new System.Drawing.Size(188, 700);
            advTree1.TabIndex = 0;
            advTree1.Text = "advTree1";
            advTree1.AfterCollapse +=  new DevComponents.AdvTree.AdvTreeNodeEventHandler(advTree1_AfterCollapse);
            advTree1.AfterExpand +=  new DevComponents.AdvTree.AdvTreeNodeEventHandler(advTree1_AfterExpand);
            advTree1.NodeClick +=  new DevComponents.AdvTree.TreeNodeMouseEventHandler(advTree1_NodeClick);
            advTree1.SelectedIndexChanged +=  new System.EventHandler(advTree1_SelectedIndexChanged);
            // 
            // dotNetBarManagerDev
            // 
            dotNetBarManagerDev.AllowUserBarCustomize = false;
            dotNetBarManagerDev.BottomDockSite = null;
            dotNetBarManagerDev.LeftDockSite = null;
            dotNetBarManagerDev.MdiSystemItemVisible = false;
            dotNetBarManagerDev.ParentForm = null;
            dotNetBarManagerDev.RightDockSite = null;
            dotNetBarManagerDev.Style =  DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            dotNetBarManagerDev.ToolbarBottomDockSite = dockSite4Menu;
            dotNetBarManagerDev.ToolbarLeftDockSite = dockSite1Menu;
            dotNetBarManagerDev.ToolbarRightDockSite = dockSite2Menu;
            dotNetBarManagerDev.ToolbarTopDockSite = dockSite3Menu;
            dotNetBarManagerDev.TopDockSite = null;
            // 
            // dockSite4Menu
            // 
            dockSite4Menu.AccessibleRole =  System.Windows.Forms.AccessibleRole.Window;
            dockSite4Menu.BackColor2 = System.Drawing.SystemColors.Control;
            dockSite4Menu.Dock =  System.Windows.Forms.DockStyle.Bottom;
            dockSite4Menu.Location = new System.Drawing.Point(0, 700);
            dockSite4Menu.Name = "dockSite4Menu";
            dockSite4Menu.Size = new System.Drawing.Size(1250, 0);
            dockSite4Menu.TabIndex = 136;
            dockSite4Menu.TabStop = false;
            // 
            // dockSite1Menu
            // 
            dockSite1Menu.AccessibleRole =  System.Windows.Forms.AccessibleRole.Window;
            dockSite1Menu.BackColor2 = System.Drawing.SystemColors.Control;
            dockSite1Menu.Dock =  System.Windows.Forms.DockStyle.Left;
            dockSite1Menu.Location = new System.Drawing.Point(0, 0);
            dockSite1Menu.Name = "dockSite1Menu";
            dockSite1Menu.Size = new System.Drawing.Size(0, 700);
            dockSite1Menu.TabIndex = 133;
            dockSite1Menu.TabStop = false;
            // 
            // dockSite2Menu
            // 
            dockSite2Menu.AccessibleRole =  System.Windows.Forms.AccessibleRole.Window;
            dockSite2Menu.BackColor2 = System.Drawing.SystemColors.Control;
            dockSite2Menu.Dock =  System.Windows.Forms.DockStyle.Right;
            dockSite2Menu.Location = new System.Drawing.Point(1250, 0);
            dockSite2Menu.Name = "dockSite2Menu";
            dockSite2Menu.Size = new System.Drawing.Size(0, 700);
            dockSite2Menu.TabIndex = 134;
            dockSite2Menu.TabStop = false;
            // 
            // dockSite3Menu
            // 
            dockSite3Menu.AccessibleRole =  System.Windows.Forms.AccessibleRole.Window;
            dockSite3Menu.BackColor = System.Drawing.SystemColors.Control;
            dockSite3Menu.BackColor2 = System.Drawing.SystemColors.Control;
            dockSite3Menu.ContextMenuStrip = contextMenuStripChlColor;
            dockSite3Menu.Dock =  System.Windows.Forms.DockStyle.Top;
            dockSite3Menu.Location = new System.Drawing.Point(0, 0);
            dockSite3Menu.Name = "dockSite3Menu";
            dockSite3Menu.Size = new System.Drawing.Size(1250, 0);
            dockSite3Menu.TabIndex = 135;
            dockSite3Menu.TabStop = false;
            // 
            // contextMenuStripChlColor
            // 
            contextMenuStripChlColor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { StripMenuItemChlColorUndo });
            contextMenuStripChlColor.Name = "contextMenuStripChlColor";
            contextMenuStripChlColor.Size = new System.Drawing.Size(101, 26);
            // 
            // StripMenuItemChlColorUndo
            // 
            StripMenuItemChlColorUndo.Name = "StripMenuItemChlColorUndo";
            StripMenuItemChlColorUndo.Size = new System.Drawing.Size(100, 22);
            StripMenuItemChlColorUndo.Text = "撤销";
            StripMenuItemChlColorUndo.Click += StripMenuItemChlColorUndo_Click;
            // 
            // contextMenuStripDevTree
            // 
            contextMenuStripDevTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { StripMenuItemAddSvr, StripMenuItemDelSvr, StripMenuItemDelOfflineDev, StripMenuItemDelAllOfflineDev, MenuItemModifyCombMap, MenuItemModifyRemark, StripMenuItemUpdateZwjAll, StripMenuItemUpdateZwj3X, StripMenuItemRestoreZwjStatus, StripMenuItemRestartZwj, StripMenuItemUpdateXwjAll, StripMenuItemViewZwjXwj, StripMenuItemClearAlarm, StripMenuItemVersion, StripMenuItemViewMESBind, MenuItemDevManager, MenuItemSvrConfig });
            contextMenuStripDevTree.Name = "contextMenuStripDevTree";
            contextMenuStripDevTree.Size = new System.Drawing.Size(190, 378);
            contextMenuStripDevTree.Opening +=  new System.ComponentModel.CancelEventHandler(contextMenuStripDevTree_Opening);
            // 
            // StripMenuItemAddSvr
            // 
            StripMenuItemAddSvr.Name = "StripMenuItemAddSvr";
            StripMenuItemAddSvr.Size = new System.Drawing.Size(189, 22);
            StripMenuItemAddSvr.Text = "添加服务器";
            StripMenuItemAddSvr.Click += StripMenuItemAddSvr_Click;
            // 
            // StripMenuItemDelSvr
            // 
            StripMenuItemDelSvr.Name = "StripMenuItemDelSvr";
            StripMenuItemDelSvr.Size = new System.Drawing.Size(189, 22);
            StripMenuItemDelSvr.Text = "删除服务器";
            StripMenuItemDelSvr.Click += StripMenuItemDelSvr_Click;
            // 
            // StripMenuItemDelOfflineDev
            // 
            StripMenuItemDelOfflineDev.Name = "StripMenuItemDelOfflineDev";
            StripMenuItemDelOfflineDev.Size = new System.Drawing.Size(189, 22);
            StripMenuItemDelOfflineDev.Text = "删除";
            StripMenuItemDelOfflineDev.Click += StripMenuItemDelOfflineDev_Click;
            // 
            // StripMenuItemDelAllOfflineDev
            // 
            StripMenuItemDelAllOfflineDev.Name = "StripMenuItemDelAllOfflineDev";
            StripMenuItemDelAllOfflineDev.Size = new System.Drawing.Size(189, 22);
            StripMenuItemDelAllOfflineDev.Text = "删除所有脱机设备";
            StripMenuItemDelAllOfflineDev.Click += StripMenuItemDelAllOfflineDev_Click;
            // 
            // MenuItemModifyCombMap
            // 
            MenuItemModifyCombMap.Name = "MenuItemModifyCombMap";
            MenuItemModifyCombMap.Size = new System.Drawing.Size(189, 22);
            MenuItemModifyCombMap.Text = "修改超级映射";
            MenuItemModifyCombMap.Click += MenuItemModifyCombMap_Click;
            // 
            // MenuItemModifyRemark
            // 
            MenuItemModifyRemark.Name = "MenuItemModifyRemark";
            MenuItemModifyRemark.Size = new System.Drawing.Size(189, 22);
            MenuItemModifyRemark.Text = "修改备注信息";
            MenuItemModifyRemark.Click += MenuItemModifyRemark_Click;
            // 
            // StripMenuItemUpdateZwjAll
            // 
            StripMenuItemUpdateZwjAll.Name = "StripMenuItemUpdateZwjAll";
            StripMenuItemUpdateZwjAll.Size = new System.Drawing.Size(189, 22);
            StripMenuItemUpdateZwjAll.Text = "升级中位机";
            StripMenuItemUpdateZwjAll.Click += StripMenuItemUpdateZwjAll_Click;
            // 
            // StripMenuItemUpdateZwj3X
            // 
            StripMenuItemUpdateZwj3X.Name = "StripMenuItemUpdateZwj3X";
            StripMenuItemUpdateZwj3X.Size = new System.Drawing.Size(189, 22);
            StripMenuItemUpdateZwj3X.Text = "升级3.X中位机";
            StripMenuItemUpdateZwj3X.Visible = false;
            StripMenuItemUpdateZwj3X.Click += StripMenuItemUpdateZwj3X_Click;
            // 
            // StripMenuItemRestoreZwjStatus
            // 
            StripMenuItemRestoreZwjStatus.Name = "StripMenuItemRestoreZwjStatus";
            StripMenuItemRestoreZwjStatus.Size = new System.Drawing.Size(189, 22);
            StripMenuItemRestoreZwjStatus.Text = "恢复中位机备份状态";
            StripMenuItemRestoreZwjStatus.Visible = false;
            StripMenuItemRestoreZwjStatus.Click += StripMenuItemRestoreZwjStatus_Click;
            // 
            // StripMenuItemRestartZwj
            // 
            StripMenuItemRestartZwj.Name = "StripMenuItemRestartZwj";
            StripMenuItemRestartZwj.Size = new System.Drawing.Size(189, 22);
            StripMenuItemRestartZwj.Text = "重启中位机";
            StripMenuItemRestartZwj.Click += StripMenuItemRestartZwj_Click;
            // 
            // StripMenuItemUpdateXwjAll
            // 
            StripMenuItemUpdateXwjAll.Name = "StripMenuItemUpdateXwjAll";
            StripMenuItemUpdateXwjAll.Size = new System.Drawing.Size(189, 22);
            StripMenuItemUpdateXwjAll.Text = "升级下位机";
            StripMenuItemUpdateXwjAll.Click += StripMenuItemUpdateXwjAll_Click;
            // 
            // StripMenuItemViewZwjXwj
            // 
            StripMenuItemViewZwjXwj.Name = "StripMenuItemViewZwjXwj";
            StripMenuItemViewZwjXwj.Size = new System.Drawing.Size(189, 22);
            StripMenuItemViewZwjXwj.Text = "设置和显示中/下位机";
            StripMenuItemViewZwjXwj.Click += StripMenuItemViewZwjXwj_Click;
            // 
            // StripMenuItemClearAlarm
            // 
            StripMenuItemClearAlarm.Name = "StripMenuItemClearAlarm";
            StripMenuItemClearAlarm.Size = new System.Drawing.Size(189, 22);
            StripMenuItemClearAlarm.Text = "声光报警复位";
            StripMenuItemClearAlarm.Click += StripMenuItemClearAlarm_Click;
            // 
            // StripMenuItemVersion
            // 
            StripMenuItemVersion.Name = "StripMenuItemVersion";
            StripMenuItemVersion.Size = new System.Drawing.Size(189, 22);
            StripMenuItemVersion.Text = "版本信息";
            StripMenuItemVersion.Click += StripMenuItemVersion_Click;
            // 
            // StripMenuItemViewMESBind
            // 
            StripMenuItemViewMESBind.Name = "StripMenuItemViewMESBind";
            StripMenuItemViewMESBind.Size = new System.Drawing.Size(189, 22);
            StripMenuItemViewMESBind.Text = "查看MES绑定关系";
            StripMenuItemViewMESBind.Click += StripMenuItemViewMESBind_Click;
            // 
            // MenuItemDevManager
            // 
            MenuItemDevManager.Name = "MenuItemDevManager";
            MenuItemDevManager.Size = new System.Drawing.Size(189, 22);
            MenuItemDevManager.Text = "资产管理";
            MenuItemDevManager.Click += MenuItemDevManager_Click;
            // 
            // MenuItemSvrConfig
            // 
            MenuItemSvrConfig.Name = "MenuItemSvrConfig";
            MenuItemSvrConfig.Size = new System.Drawing.Size(189, 22);
            MenuItemSvrConfig.Text = "修改服务器配置";
            MenuItemSvrConfig.Click += MenuItemSvrConfig_Click;
            // 
            // imageListOnline
            // 
            imageListOnline.ImageStream = ( System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListOnline.ImageStream");
            imageListOnline.TransparentColor = System.Drawing.Color.Transparent;
            imageListOnline.Images.SetKeyName(0, "finish");
            imageListOnline.Images.SetKeyName(1, "offline");
            imageListOnline.Images.SetKeyName(2, "offlineClose");
            imageListOnline.Images.SetKeyName(3, "offlineOpen");
            imageListOnline.Images.SetKeyName(4, "OnlineClose");
            imageListOnline.Images.SetKeyName(5, "OnlineOpen");
            imageListOnline.Images.SetKeyName(6, "Forbit");
            imageListOnline.Images.SetKeyName(7, "running");
            imageListOnline.Images.SetKeyName(8, "protected");
            imageListOnline.Images.SetKeyName(9, "stop");
            imageListOnline.Images.SetKeyName(10, "empty");
            imageListOnline.Images.SetKeyName(11, "warning");
            imageListOnline.Images.SetKeyName(12, "ForbitOffline");
            // 
            // nodeConnector1
            // 
            nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            elementStyle1.CornerType =  DevComponents.DotNetBar.eCornerType.Square;
            elementStyle1.Name = "elementStyle1";
            elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            elementStyle2.BackColor = System.Drawing.Color.Gold;
            elementStyle2.BackColor2 = System.Drawing.Color.Bisque;
            elementStyle2.BackColorGradientAngle = 90;
            elementStyle2.CornerType =  DevComponents.DotNetBar.eCornerType.Square;
            elementStyle2.Name = "elementStyle2";
            elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // tabItemCurr
            // 
            tabItemCurr.ImageIndex = 0;
            tabItemCurr.Name = "tabItemCurr";
            tabItemCurr.Text = "当前";
            // 
            // tabItemHis
            // 
            tabItemHis.ImageIndex = 1;
            tabItemHis.Name = "tabItemHis";
            tabItemHis.Text = "历史";
            // 
            // imageListCurrHis
            // 
            imageListCurrHis.ImageStream = ( System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListCurrHis.ImageStream");
            imageListCurrHis.TransparentColor = System.Drawing.Color.Transparent;
            imageListCurrHis.Images.SetKeyName(0, "new");
            imageListCurrHis.Images.SetKeyName(1, "Open");
            // 
            // imageListView
            // 
            imageListView.ImageStream = ( System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListView.ImageStream");
            imageListView.TransparentColor = System.Drawing.Color.Transparent;
            imageListView.Images.SetKeyName(0, "large");
            imageListView.Images.SetKeyName(1, "small");
            imageListView.Images.SetKeyName(2, "barcode");
            imageListView.Images.SetKeyName(3, "list");
            imageListView.Images.SetKeyName(4, "step");
            imageListView.Images.SetKeyName(5, "grad");
            imageListView.Images.SetKeyName(6, "team");
            // 
            // panelCurrent
            // 
            panelCurrent.BackColor = System.Drawing.Color.White;
            panelCurrent.Controls.Add(panelChlView);
            panelCurrent.Dock =  System.Windows.Forms.DockStyle.Fill;
            panelCurrent.Location = new System.Drawing.Point(0, 0);
            panelCurrent.Name = "panelCurrent";
            panelCurrent.Size = new System.Drawing.Size(1059, 700);
            panelCurrent.TabIndex = 0;
            panelCurrent.Text = "当前";
            // 
            // panelHistory
            // 
            panelHistory.BackColor = System.Drawing.SystemColors.Control;
            panelHistory.Dock =  System.Windows.Forms.DockStyle.Fill;
            panelHistory.Location = new System.Drawing.Point(0, 0);
            panelHistory.Name = "panelHistory";
            panelHistory.Size = new System.Drawing.Size(1059, 700);
            panelHistory.TabIndex = 0;
            panelHistory.Text = "历史";
            panelHistory.Visible = false;
            // 
            // contextMenuStripNotifyIcon
            // 
            contextMenuStripNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuItemEixt });
            contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
            contextMenuStripNotifyIcon.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemEixt
            // 
            MenuItemEixt.Name = "MenuItemEixt";
            MenuItemEixt.Size = new System.Drawing.Size(100, 22);
            MenuItemEixt.Text = "退出";
            MenuItemEixt.Click += MenuItemEixt_Click;
            // 
            // imageListBeep
            // 
            imageListBeep.ImageStream = ( System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListBeep.ImageStream");
            imageListBeep.TransparentColor = System.Drawing.Color.Transparent;
            imageListBeep.Images.SetKeyName(0, "Beep");
            imageListBeep.Images.SetKeyName(1, "UnBeep");
            // 
            // panelPief
            // 
            panelPief.BackColor = System.Drawing.Color.White;
            panelPief.Dock =  System.Windows.Forms.DockStyle.Fill;
            panelPief.Location = new System.Drawing.Point(0, 0);
            panelPief.Name = "panelPief";
            panelPief.Size = new System.Drawing.Size(1059, 700);
            panelPief.TabIndex = 137;
            panelPief.Text = "PIEF";
            panelPief.Visible = false;
            // 
            // panelView
            // 
            panelView.Anchor =  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            panelView.Controls.Add(panelCurrent);
            panelView.Controls.Add(panelHistory);
            panelView.Controls.Add(panelPief);
            panelView.Location = new System.Drawing.Point(190, 0);
            panelView.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            panelView.Name = "panelView";
            panelView.Size = new System.Drawing.Size(1059, 700);
            panelView.TabIndex = 0;
            // 
            // contextMenuStripCombMap
            // 
            contextMenuStripCombMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuItemAddCombMap });
            contextMenuStripCombMap.Name = "contextMenuStripCombMap";
            contextMenuStripCombMap.Size = new System.Drawing.Size(149, 26);
            contextMenuStripCombMap.Opening +=  new System.ComponentModel.CancelEventHandler(contextMenuStripCombMap_Opening);
            // 
            // MenuItemAddCombMap
            // 
            MenuItemAddCombMap.Name = "MenuItemAddCombMap";
            MenuItemAddCombMap.Size = new System.Drawing.Size(148, 22);
            MenuItemAddCombMap.Text = "添加超级映射";
            MenuItemAddCombMap.Click += MenuItemAddCombMap_Click;
            // 
            // imageListWarning
            // 
            imageListWarning.ImageStream = ( System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListWarning.ImageStream");
            imageListWarning.TransparentColor = System.Drawing.Color.Transparent;
            imageListWarning.Images.SetKeyName(0, "warning");
            imageListWarning.Images.SetKeyName(1, "warning1");
            imageListWarning.Images.SetKeyName(2, "warning2");
            // 
            // node5
            // 
            node5.Expanded = true;
            node5.ExpandVisibility =  DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
            node5.ImageIndex = 2;
            node5.Name = "node5";
            node5.Text = "BTS77";
            // 
            // node6
            // 
            node6.Expanded = true;
            node6.ImageIndex = 2;
            node6.Name = "node6";
            node6.Text = "3";
            // 
            // node2
            // 
            node2.Expanded = true;
            node2.ExpandVisibility =  DevComponents.AdvTree.eNodeExpandVisibility.Hidden;
            node2.ImageIndex = 4;
            node2.Name = "node2";
            node2.Text = "BTS76";
            // 
            // node4
            // 
            node4.Expanded = true;
            node4.ImageIndex = 4;
            node4.Name = "node4";
            node4.Text = "2";
            // 
            // node3
            // 
            node3.Expanded = true;
            node3.ImageIndex = 1;
            node3.Name = "node3";
            node3.Text = "1";
            // 
            // pnlLeft
            // 
            pnlLeft.Anchor =  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left;
            pnlLeft.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            pnlLeft.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            pnlLeft.Controls.Add(pnlShow);
            pnlLeft.Location = new System.Drawing.Point(0, 0);
            pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new System.Drawing.Size(190, 700);
            pnlLeft.TabIndex = 141;
            // 
            // wbsImplService1
            // 
            wbsImplService1.Credentials = null;
            wbsImplService1.Url = "http://203.0.113.52:8888/ws/bdms";
            wbsImplService1.UseDefaultCredentials = false;
            // 
            // MainUc
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode =  System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pnlLeft);
            Controls.Add(panelView);
            Controls.Add(dockSite4Menu);
            Controls.Add(dockSite1Menu);
            Controls.Add(dockSite3Menu);
            Controls.Add(dockSite2Menu);
            MinimumSize = new System.Drawing.Size(1250, 700);
            Name = "MainUc";
            Size = new System.Drawing.Size(1250, 700);
            Load += MainFrame_Load;
            panelChlView.ResumeLayout(false);
            contextMenuStripChlColor.ResumeLayout(false);
            contextMenuStripDevTree.ResumeLayout(false);
            panelCurrent.ResumeLayout(false);
            contextMenuStripNotifyIcon.ResumeLayout(false);
            panelView.ResumeLayout(false);
            contextMenuStripCombMap.ResumeLayout(false);
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
            pnlShow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)advTree1).EndInit();
            ResumeLayout(false);
        }
    }
}
