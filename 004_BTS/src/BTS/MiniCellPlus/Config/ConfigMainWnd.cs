/*
 * Builds a settings dialog out of separate configuration pages, showing some of them only when the
 * loaded production-line configuration calls for them. When the form is first shown, InitParameter
 * clears everything, registers pages in a dictionary keyed by a two-level label, and builds the
 * tree from that dictionary. It then docks each page and hands it the shared client, system
 * settings and line configuration before loading it. Only the selected page sits in the right-hand
 * panel at a time. OK validates every page, asks for an admin password outside client debug mode,
 * then saves each page; export and import write or replace the line configuration through a file,
 * and import rebuilds all pages.
 */
using BTS.MiniCellPlus.Config.Page;
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config
{
    public partial class ConfigMainWnd : Form
    {
        #region 成员变量
        /// <summary>
        /// Handed to every page and to the login dialog; outside client debug mode btnOk_Click
        /// reads _client.UserInfo, so ClientBts has to be set before OK is pressed.
        /// </summary>
        private Network.Client _client = null;//不能只通过Ip获取IP,IP相同可能是由不同端口的通过转发引起 
        //是否可操作
        private bool _enableEdit = true;
        /// <summary>
        /// Read only in InitParameter, so it must be set before the form is shown; a later change
        /// is picked up only by an import, which rebuilds the pages.
        /// </summary>
        public bool EnableEdit { get { return _enableEdit; } set { _enableEdit = value; } }
        /// <summary>
        /// Write-only; the form uses the client itself but never exposes it.
        /// </summary>
        public Network.Client ClientBts { set { _client = value; } }
        //界面操作是不同人员
        public string User { get { return _user; } }
        /// <summary>
        /// Stays empty until an OK with a successful password check, and stays empty in client
        /// debug mode, where no login is asked for.
        /// </summary>
        private string _user = string.Empty;
        /// <summary>
        /// Working configuration that decides which status, prediction, MES, WCF and database pages
        /// exist, and that is handed to every page and to export.
        /// </summary>
        private AutoLineConfigPlus _configPlus = new AutoLineConfigPlus();//界面备份配置类
        //界面备份配置类
        public AutoLineConfigPlus ConfigPlus
        {
            get { return _configPlus; }
            // Stores the result of Serializer.CloneObject instead of the caller's instance; the
            // getter returns the stored instance, which import and the layout window may later
            // replace.
            set { this._configPlus = Serializer.CloneObject(value); }
        }
        /// <summary>
        /// Unlike ConfigPlus, the setter stores the given reference as is. The constructor reads
        /// this field for the title before any setter can run, so the title shows the default
        /// instance's start mode.
        /// </summary>
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();//系统配置界面备份配置类
        //系统配置界面备份配置类
        public Common.SysConfigParam SysConfig { get { return _sysConfig; } set { this._sysConfig = value; } }
        //treeView树 节点对应配置每一个页面
        private Dictionary<TreeViewGroups, PageBasisWnd> _dicPageBasisWnd = new Dictionary<TreeViewGroups, PageBasisWnd>();
        //各配置页面
        private DeviceMappingWnd _DeviceMappingWnd = new DeviceMappingWnd();
        /// <summary>
        /// These page objects are created once per form; an import that reruns InitParameter
        /// registers the same instances again instead of new ones.
        /// </summary>
        private DeviceMapping_highWnd _DeviceMapping_highWnd = new DeviceMapping_highWnd();
        private BarcodeWnd _BarcodeWnd = new BarcodeWnd();
        private StepWnd _StepWnd = new StepWnd();
        private RuningWnd _RuningWnd = new RuningWnd();
        private GetResult _GetResult = new GetResult();
        private DevIDName _DevIDName = new DevIDName();
        private Other _Other = new Other();
        private FixName _FixName = new FixName();
        private ExportDataWnd _ExportDataWnd = new ExportDataWnd();
        private ControlStepWnd _ControlStepWnd = new ControlStepWnd();
        private LeakDetectionWnd _LeakDetectionWnd = new LeakDetectionWnd();
        private BlockUp _BlockUpWnd = new BlockUp();
        private TemperatureCheckWnd _TemperatureCheckWnd = new TemperatureCheckWnd();
        private EnterWnd _EnterWnd = new EnterWnd();
        private PredictionWnd _PredictionWnd = new PredictionWnd();
        private MesWnd _MesWnd = new MesWnd();
        private ThrowUpDataWnd _ThrowUpDataWnd = new ThrowUpDataWnd();
        private CheckCanStartWnd _CheckCanStartWnd = new CheckCanStartWnd();
        private WCFWnd _WCFWnd = new WCFWnd();
        private DatabaseWnd _DatabaseWnd = new DatabaseWnd();
        #endregion

        #region 构造函数
        /// <summary>
        /// Only layout, icon, title and button texts are set here; pages are built later in the
        /// Shown handler, after the caller has had a chance to set the properties.
        /// </summary>
        public ConfigMainWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            // Appends the localized dialog name and the start-mode text to the designer title.
            Text = Text + string.Format("{0}({1})", Resource.ProductionLineConfiguration, SystemSet.Text(_sysConfig.sysSet.StartModee));
            languageRendition();
        }

        //语言
        private void languageRendition()
        {
            // Replaces the fixed texts from the designer with localized resource strings.
            btnImport.Text = Resource.import;
            btnExport.Text = Resource.export;
            btnOk.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        /// <summary>
		/// 加载配置参数
		/// </summary>
		private void ConfigMainWnd_Shown(object sender, EventArgs e)
        {
            // Any exception in building the pages is logged; a message box appears only in client
            // debug mode, otherwise the dialog stays up with whatever was built before the
            // failure.
            try
            {
                InitParameter();
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                if(TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(string.Format(Resource1.LoadFail, ex.Message));
                }
            }           
        }
        #endregion

        #region 初始化界面
        /// <summary>
        /// The order matters. Clearing comes first so nothing is duplicated, and the dictionary is
        /// filled before the tree and panel read it. Pages get their settings before LoadPageWnd.
        /// The edit lock runs last, once every page is loaded.
        /// </summary>
        private void InitParameter()
        {
            InitClearResource();
            InitAddWndByStartMode();
            InitShowTreeView();
            InitShowPageWnd();
            InitPageWndParameter();
            InitWndEnable();
        }
        /// <summary>
		/// 清除界面的元素
		/// </summary>
		private void InitClearResource()
        {
            // Pages are detached from the panel and tree nodes removed so a rerun after import
            // starts from an empty dictionary, tree and panel.
            _dicPageBasisWnd.Clear();
            pnlConfigPage.Controls.Clear();
            treeViewOption.Nodes.Clear();
        }
        /// <summary>
		/// 根据配置初始化界面对应的TreeView树节点
		/// </summary>
		private void InitAddWndByStartMode()
        {
            InitAddWndByStartMode_DeviceConfiguration();
            InitAddWndByStartMode_ProductionLineStatus();
            InitAddWndByStartMode_display();
            InitAddWndByStartMode_other();
        }
        //设备管理
        private void InitAddWndByStartMode_DeviceConfiguration()
        {
            // Both device-mapping pages are always registered, so the first tree group is always
            // the device group.
            _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.DeviceConfiguration, secondLevel = Resource.general }, _DeviceMappingWnd);
            _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.DeviceConfiguration, secondLevel = Resource.Advanced }, _DeviceMapping_highWnd);
        }
        //产线管理
        private void InitAddWndByStartMode_ProductionLineStatus()
        {
            // Each status page is added only when its stage is in listalStatusProgress, and the
            // order of these checks fixes the child order. Example: a list with only BarCode and
            // Running gives a status group with the barcode child followed by the in-test child.
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.BarCode))
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = Resource.barcode }, _BarcodeWnd);
            }
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.ExcuteStep))
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = Resource.step }, _StepWnd);
            }
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.CheckStart))//判断可否启动
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = "判断可否启动" }, _CheckCanStartWnd);
            }
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.Running))
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = Resource.InTest }, _RuningWnd);
            }
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.GetResult))
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = Resource.GetResults }, _GetResult);
            }
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.UpDate))
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = Resource.exportData }, _ExportDataWnd);
            }
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.ThrowUpData))
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = "上抛数据" }, _ThrowUpDataWnd);
            }
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.LeakDetection))
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = Resource.Leakage }, _LeakDetectionWnd);
            }
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.TemperatureCheck))
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = Resource.temperatureCheck }, _TemperatureCheckWnd);
            }
            if(_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.BlockUp))//判断堵料
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.ProductionLineStatus, secondLevel = Resource.jam }, _BlockUpWnd);
            }
        }
        //显示
        private void InitAddWndByStartMode_display()
        {
            // The three display pages are always registered.
            _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.display, secondLevel = Resource.DeviceAlias }, _DevIDName);
            _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.display, secondLevel = Resource.FixtureAlias }, _FixName);
            _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.display, secondLevel = Resource.other }, _Other);
        }
        //其他
        private void InitAddWndByStartMode_other()
        {
            // The control and enter pages are always present; the rest depend on the
            // configuration.
            _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.other, secondLevel = Resource.Ctrl }, _ControlStepWnd);
            _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.other, secondLevel = Resource.enter }, _EnterWnd);
            // The prediction page appears when at least one stage in the list satisfies
            // LineStatusProgress.IsPrediction_yu.
            if (_configPlus.listalStatusProgress.Where(f => LineStatusProgress.IsPrediction_yu(f)).Count() > 0)
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.other, secondLevel = "预测" }, _PredictionWnd);
            }
            // The MES, WCF and database pages each appear only when their type list has at least
            // one entry.
            if (_configPlus.listMESType.Count > 0)
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.other, secondLevel = "MES配置" }, _MesWnd);
            }
            if (_configPlus.listWCFType.Count > 0)
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.other, secondLevel = "WCF配置" }, _WCFWnd);
            }
            if (_configPlus.listDatabaseType.Count > 0)
            {
                _dicPageBasisWnd.Add(new TreeViewGroups() { FirstLevel = Resource.other, secondLevel = "数据库" }, _DatabaseWnd);
            }
        }
        //在treeView树 依次添加各级目录
        private void InitShowTreeView()
        {
            // GroupBy keeps groups in the order their first member appears and members in
            // dictionary order. Example: the two device entries become one top-level node with two
            // child nodes. Top-level nodes get no page, which SelectNodeLoadPageWnd relies on.
            foreach (var group in _dicPageBasisWnd.GroupBy(p => p.Key.FirstLevel))
            {
                ConfigTreeNode treeNode_First = new ConfigTreeNode(group.Key);
                foreach (var p in group)
                {
                    ConfigTreeNode pNode_second = new ConfigTreeNode(p.Key.secondLevel);
                    pNode_second.ConfigWnd = p.Value;
                    treeNode_First.Nodes.Add(pNode_second);
                }
                treeViewOption.Nodes.Add(treeNode_First);
            }
        }
        //依次添加各级目录对应界面
        private void InitShowPageWnd()
        {
            foreach (var p in _dicPageBasisWnd)
            {
                // Fill docking makes whichever page is later added to the panel take the whole
                // panel, including when the window is resized.
                p.Value.Dock = DockStyle.Fill;
                p.Value.Show();
            }
            // The first top-level node is a group without a page, so selecting it shows its first
            // child's page, the general device-mapping page.
            if (treeViewOption.Nodes.Count > 0)
            {
                SelectNodeLoadPageWnd(treeViewOption.Nodes[0]);
            }
        }
        //各个界面添加参数
        private void InitPageWndParameter()
        {
            foreach (var p in _dicPageBasisWnd)
            {
                var info = p.Value;
                // All four values are assigned before ShowHide and LoadPageWnd run, so both calls
                // see this form's current settings and configuration.
                info.EnableEdit = this._enableEdit;
                info.ClientBts = this._client;
                info.SysConfig = this._sysConfig;
                info.ConfigPlus = this._configPlus;
                info.ShowHide();
                info.LoadPageWnd();
            }
        }
        //不可编辑时，禁用受外部控制的界面及确认按钮
        private void InitWndEnable()
        {
            // Only pages that report IsExternallyControlled are disabled; other pages stay
            // editable, but with OK disabled their changes can only leave the dialog through
            // export.
            if (_enableEdit == false) //权限低不可编辑
            {
                foreach (var p in _dicPageBasisWnd)
                {
                    var info = p.Value;
                    if (info.IsExternallyControlled)
                    {
                        info.Enabled = false;
                    }
                }
                btnOk.Enabled = false;
            }
        }
        #endregion

        #region 界面
        //在treeView树加载界面
        private void treeViewOption_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only mouse clicks switch pages; no handler is attached for selection changes made
            // with the keyboard.
            SelectNodeLoadPageWnd(e.Node);
        }
        //选择在treeView树加载界面 对应节点界面
        private void SelectNodeLoadPageWnd(TreeNode Node)
        {
            try
            {
                ConfigTreeNode configTreeNode = Node as ConfigTreeNode;
                // Nodes that are not ConfigTreeNode are ignored and the current page stays.
                if (configTreeNode == null) return;

                // The panel is emptied first so exactly one page is shown at a time.
                pnlConfigPage.Controls.Clear();
                if (configTreeNode.ConfigWnd != null)
                {
                    pnlConfigPage.Controls.Add(configTreeNode.ConfigWnd);
                }
                else
                {
                    // A group node has no page of its own, so its first child's page is shown
                    // instead.
                    if (configTreeNode.Nodes.Count > 0)
                    {
                        ConfigTreeNode childTreeNode = configTreeNode.Nodes[0] as ConfigTreeNode;
                        if (childTreeNode != null && childTreeNode.ConfigWnd != null)
                        {
                            pnlConfigPage.Controls.Add(childTreeNode.ConfigWnd);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(Resource.SelectInterfaceNodeConfigurationPageDisplayedAbnormalLoads+":" + e.ToString());
            }
        }
        //确认，保存
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Validation runs over every page before anything is saved; the first page that
            // reports illegal parameters stops the save and leaves the dialog open.
            try
            {
                //检测参数是否合法
                foreach (var p in _dicPageBasisWnd)
                {
                    PageBasisWnd info = p.Value;
                    if (info.VerifyParameIsLegal() == false)
                    {
                        return;
                    }
                }
                // Outside client debug mode the current user must re-enter a password, with Admin
                // added as the accepted permission type; cancelling the login leaves everything
                // unsaved.
                if (!TestSimuIni.IsBTSClientDebug())
                {
                    UserLogin userLogin = new UserLogin(_client, StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.CheckPwd, SysConfig);
                    userLogin.PopedomTypeList.Add(UserManager.type.Admin);
                    if (userLogin.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    _user = userLogin.UserName;
                }
                

                //界面的参数保存
                foreach (var p in _dicPageBasisWnd)
                {
                    var info = p.Value;
                    info.SaveParame();
                }
                // Callers can tell a completed save from Cancel by the OK dialog result; User then
                // holds the account that confirmed.
                Close();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Any failure while logging in or saving is logged and shown, and the dialog stays
                // open.
                MessageBox.Show(string.Format(Resource1.SaveFail, ex.Message), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        //导出功能
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Uses the same per-page validation as OK; an exception here is shown and stops the
            // export.
            try
            {
                //检测参数是否合法
                foreach (var p in _dicPageBasisWnd)
                {
                    PageBasisWnd info = p.Value;
                    if (info.VerifyParameIsLegal() == false)
                    {
                        return;
                    }
                }
            }
            catch (Exception eq)
            {
                MessageBox.Show(eq.Message);
                return;
            }
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // Only files with this extension are offered, and import uses the same filter.
                saveFileDialog.Filter = "*.AutoConfigPlus2|*.AutoConfigPlus2";
                // Every page's SaveParame runs before _configPlus is written, and only after a
                // file has been chosen. This happens even when editing is locked and OK is
                // disabled.
                if(saveFileDialog.ShowDialog()==DialogResult.OK)
                {
                    //界面的参数保存
                    foreach (var p in _dicPageBasisWnd)
                    {
                        var info = p.Value;
                        info.SaveParame();
                    }
                    AutoLineConfigPlus.SaveConfigByini(_configPlus, saveFileDialog.FileName);
                }
                
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //导入功能
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "*.AutoConfigPlus2|*.AutoConfigPlus2";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // A null result counts as a failed load and leaves the current configuration
                    // and pages untouched.
                    AutoLineConfigPlus configPlus= AutoLineConfigPlus.LoadConfigByIni(openFileDialog.FileName);
                    if(configPlus != null)
                    {
                        configPlus.CheckValid();
                        // The loaded object replaces the working configuration directly, without
                        // the clone step the ConfigPlus setter applies.
                        this._configPlus = configPlus;
                        ImportCleanUpSpecialItems(this._configPlus);

                        // Rebuilding runs the whole start-up sequence, so the set of pages can
                        // change with the imported stage, MES, WCF and database lists.
                        InitParameter();
                    }
                    else
                    {
                        MessageBox.Show(Resource.loadFailed);
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //导入配置时清理部分特殊项
        private void ImportCleanUpSpecialItems(AutoLineConfigPlus alconfigPlus)
        {
            // Device and fixture aliases are not taken from an imported file; fresh empty
            // dictionaries replace them rather than clearing the existing ones.
            alconfigPlus.dicDevIDRename = new Dictionary<int, string>();
            alconfigPlus.dicFixIDRename = new Dictionary<int, string>();
        }
        //弹出调试界面
        private int nMouseDown = 0;
        private void pnlHide_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Outside both client debug mode and debug mode the panel does nothing.
                if (TestSimuIni.IsBTSClientDebug() == false && TestSimuIni.IsDeBugMode() == false)
                {
                    return;
                }
                if(e.Button == MouseButtons.Left) //判断当前鼠标为左键触发
                {
                    nMouseDown++;
                    if(nMouseDown == 2)
                    {
                        nMouseDown = 0;
                        BTS.MiniCellPlus.Config.Page.LayoutInterfaceWnd frm = new BTS.MiniCellPlus.Config.Page.LayoutInterfaceWnd();
                        frm.ConfigPlus = _configPlus;
                        frm.ClientBts = _client;
                        frm.SysConfig = _sysConfig;
                        frm.EnableEdit = _enableEdit;
                        DialogResult result= frm.ShowDialog();
                        // On OK the layout window's configuration replaces _configPlus.
                        // InitParameter is not rerun here, so the pages keep the objects they were
                        // given earlier.
                        if(result == DialogResult.OK)
                        {
                            _configPlus = frm.ConfigPlus;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("隐藏 布局界面 异常:" + ex.ToString());
            }
        }
        #endregion        
    }

    /// <summary>
    /// There is no Equals or GetHashCode override, so dictionary keys compare by reference and two
    /// entries with the same labels count as different keys.
    /// </summary>
    class TreeViewGroups
    {
        public string FirstLevel { get; set; }
        public string secondLevel { get; set; }
    }
    /// <summary>
    /// ConfigWnd is set only on second-level nodes and stays null on group nodes.
    /// </summary>
    class ConfigTreeNode : TreeNode
    {
        public ConfigTreeNode(string text) : base(text) { }
        //界面模块
        public PageBasisWnd ConfigWnd { get; set; }
    }

}
