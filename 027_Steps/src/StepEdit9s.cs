/*
 * Hosts the step editing form: it embeds a step list window, a variable manager and RT and DF
 * setting windows inside panels, adjusts its controls to the window type chosen at construction,
 * and restores the saved layout of its side dock bars. The constructor stores the system
 * configuration, creates a BackupSet and copies the default ranges through ResetConfig.
 * StepEdit9s_Load then drives setup: it picks the ranges for the step window, runs InitVar to
 * build the shared variable dictionary and the RT and DF parameter lists, and only after that
 * creates the child windows that receive them. Next it applies the per-type control changes and
 * runs the refresh steps, and ResetDockItem applies the persisted dock settings last. _isLoading
 * is true only while Load runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using CommonCtrl;

using DevComponents;
using DevComponents.DotNetBar;
using Common;

namespace Steps
{
    public partial class StepEdit9s : Form
    {
        /// <summary>
        /// Holds the configuration passed to the constructor; ResetConfig and Load read sysSet from
        /// it, so it must not be null when they run. Assigning a new value does not re-run
        /// ResetConfig.
        /// </summary>
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// Filled from sysSet.CurrRange by ResetConfig. The step list window gets its ranges in
        /// Load from the channel or from sysSet, not from this property.
        /// </summary>
        public float CurrRange
        {
            get { return _currRange; }
            set { _currRange = value; }
        }

        /// <summary>
        /// Filled from sysSet.VoltRange by ResetConfig, and changed only through this setter or a
        /// later ResetConfig call.
        /// </summary>
        public int VoltRange
        {
            get { return _voltRange; }
            set { _voltRange = value; }
        }

        public string UserName
        {
            get { return _user; }
            set { _user = value; }
        }
        /// <summary>
        /// Starts with the formatted string set in the field initializer; the setter replaces it.
        /// </summary>
        public string ClientVersion
        {
            get { return _clientVersion; }
            set { _clientVersion = value; }
        }
        public string StepFilePath { get; set; }
        public bool _isStepChanged { get; set; }
        public string StepFileName { get; set; }
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public List<Channel> ListSelChl
        {
            get { return _listSelChl; }
            set { _listSelChl = value; }
        }
        public Channel CurrChl
        {
            get { return _currChl; }
            set { _currChl = value; }
        }

        /// <summary>
        /// Read-only: callers get the list instance created when the field was initialized. They
        /// can change its contents but cannot swap in another list.
        /// </summary>
        public List<Channel> ListCopyChl
        {
            get { return _listCopyChl; }
        }

        public string SvrIP
        {
            get { return _svrIP; }
            set { _svrIP = value; }
        }
        /// <summary>
        /// Starts as a new BackupParam, so it is null only if a caller assigns null.
        /// </summary>
        public BackupParam BackupParam
        {
            get { return _backupParam; }
            set { _backupParam = value; }
        }
        public bool IsSetBackup
        {
            get { return _isSetBackup; }
            set { _isSetBackup = value; }
        }
        /// <summary>
        /// Defaults to true through its field initializer.
        /// </summary>
        public bool EnableBackup
        {
            get { return _enableBackup; }
            set { _enableBackup = value; }
        }
        public bool EnableNdc { get; set; }

        public event EventHandler OnRefreshTitle;
        public event EventHandler OnStartClick;
        public string TitleStr { get; set; }
        #region
        private string _clientVersion = string.Format("BTS Client {0}(R3)", "2024.07.11");
        private SysConfigParam _sysConfig;
        private float _currRange;
        private int _voltRange;
        private string _user;
        /// <summary>
        /// Set true at the start of StepEdit9s_Load and false at its end; if Load throws before the
        /// end, the flag stays true.
        /// </summary>
        private bool _isLoading;
        private List<Channel> _listChl = new List<Channel>();
        private List<Channel> _listSelChl = new List<Channel>();
        private Channel _currChl;
        private List<Channel> _listCopyChl = new List<Channel>();
        private string _svrIP = "127.0.0.1";
        private BackupParam _backupParam = new BackupParam();
        private BackupSet _backup;
        private bool _isSetBackup;
        private bool _enableBackup = true;
        /// <summary>
        /// Built-in variables keyed by type. The same dictionary instance goes to VarMangerWnd,
        /// RTSetWnd, DFSetWnd and the step list window. InitVar clears and refills it in place
        /// rather than replacing it, so every holder sees the same instance.
        /// </summary>
        private Dictionary<VarItem.Types, List<VarItem>> _dicVarTypeItem = new Dictionary<VarItem.Types, List<VarItem>>();
        /// <summary>
        /// Set once in the constructor. Load uses it to choose the control variant and the range
        /// source, and ResetDockItem uses it to decide whether to restore the dock layout.
        /// </summary>
        StepEdit.type _wndType;
        private StepListWnd _stepWnd;

        /// <summary>
        /// InitVar clears and rebuilds the parameter lists of _rt and _df; both objects are then
        /// handed to RTSetWnd and DFSetWnd in Load.
        /// </summary>
        RtCustom _rt = new RtCustom();
        DfCustom _df = new DfCustom();
        private bool _isEnterPress;
        private StepErrWnd _stepErrWnd;
        private Step9 _startStep;
        private bool _isSaveAs;
        private string _copyFilePath = string.Empty;
        #endregion
        /// <summary>
        /// _sysConfig must be assigned before ResetConfig, which dereferences _sysConfig.sysSet and
        /// so throws if sysConfig is null. chl may be null; Load checks it before reading channel
        /// ranges.
        /// </summary>
        public StepEdit9s(SysConfigParam sysConfig, StepEdit.type wndType, Channel chl)
        {
            InitializeComponent();

            _sysConfig = sysConfig;
            _backup = new BackupSet(sysConfig, true);
            _currChl = chl;
            ResetConfig();
            this._wndType = wndType;
            this.InitBackupWnd();
        }
        /// <summary>
        /// Copies the current and voltage ranges from sysSet into the backing fields. It can be
        /// called again to re-copy them after the configuration changes.
        /// </summary>
        public void ResetConfig()
        {
            _currRange = _sysConfig.sysSet.CurrRange;
            _voltRange = _sysConfig.sysSet.VoltRange;
        }

        /// <summary>
        /// The order of the steps matters: the shared variable dictionary is built before the child
        /// windows that take it in their constructors, the per-type tweaks come after
        /// RemoveDockItem, and ResetDockItem runs last so the saved layout is applied on top of
        /// everything else.
        /// </summary>
        private void StepEdit9s_Load(object sender, EventArgs e)
        {
            _isLoading = true;

            _stepWnd = new StepListWnd(_sysConfig);
            // Taken together with the branch below, BuildTest always uses sysSet ranges, and the
            // other types use the channel's VoltRange and ChgParalRange when a channel was given.
            // With no channel, the StepListWnd values are left as its constructor set them.
            if (_currChl != null)
            {
                _stepWnd.VoltRange = (int)_currChl.VoltRange;
                _stepWnd.CurrRange = _currChl.ChgParalRange;
            }

            if (_wndType == StepEdit.type.BuildTest)
            {
                _stepWnd.VoltRange = _sysConfig.sysSet.VoltRange;
                _stepWnd.CurrRange = _sysConfig.sysSet.CurrRange;
            }
            else if (_currChl != null)
            {
                _stepWnd.VoltRange = (int)_currChl.VoltRange;
                _stepWnd.CurrRange = _currChl.ChgParalRange;
            }
            // Must precede the window creation below, because VarMangerWnd, RTSetWnd and DFSetWnd
            // receive _dicVarTypeItem, _rt and _df when they are constructed.
            InitVar();
            AddWnd(_stepWnd, this.stepListPanelNormal);
            _varManager = new VarMangerWnd(_dicVarTypeItem);
            AddWnd(_varManager, this.panelVar);
            _rtWnd = new RTSetWnd(_dicVarTypeItem, _rt);
            this.AddWnd(_rtWnd, this.panelRT);
            _dfWnd = new DFSetWnd(_dicVarTypeItem, _df);
            this.AddWnd(_dfWnd, this.panelDF);
            // These handlers are attached after AddWnd has already shown the step window, so
            // events it raises while being shown do not reach them.
            _stepWnd.MenuItemClicked += new EventMenuItemClickHandle(StepListPanelNormal_MenuItemClicked);
            _stepWnd.ValueChanged += new EventHandler(StepListPanelNormal_ValueChanged);
            _stepWnd.DicVarTypeItem = _dicVarTypeItem;

            RemoveDockItem();
            // stepCopy shows the channel-select button. stepReset relabels the start button with
            // the "ok" resource, auto-hides the left bar, locks battery mass, capacity multiplier,
            // start step and DF editing, and labels the start field as the reset step. StartAll
            // hides the start button and the start-step controls. Any other type keeps the
            // designer settings.
            if (_wndType == StepEdit.type.stepCopy)
            {
                this.btnSelChl.Visible = true;
            }
            else if (_wndType == StepEdit.type.stepReset)
            {
                this.btnStart.Text = Common.Resource.Resource.ok;
                this.barLeft.AutoHide = true;
                lblStartStepID.Text = Common.Resource.Resource.resetStep;
                this.txtBatteryMass.Enabled = false;
                this.txtMultCap.Enabled = false;
                this.numericUpDownStartStepID.Enabled = false;
                if (_dfWnd != null)
                {
                    _dfWnd.IsAllowEdit = false;
                }
            }
            else if (_wndType == StepEdit.type.StartAll)
            {
                this.btnStart.Visible = false;
                this.lblStartStepID.Visible = false;
                this.numericUpDownStartStepID.Visible = false;
            }
            // The rate-mode check box is shown only when Is9sSimpleEditMode is set, and is hidden
            // in every other case.
            if (_sysConfig.sysSet.Is9sSimpleEditMode)
            {
                checkBoxRateMode.Visible = true;
            }
            else
            {
                checkBoxRateMode.Visible = false;
            }

            // The title, defaults, step manager, language and units are refreshed only after the
            // mode-specific visibility and enabled states have been set.
            RefreshTitle();
            SetDefaultValue();
            InitStepManager();
            RefreshLanguage();
            RefreshUnit();

            ResetDockItem();
            _isLoading = false;
        }

        #region 变量表

        private VarMangerWnd _varManager;
        private RTSetWnd _rtWnd;
        private DFSetWnd _dfWnd;

        /// <summary>
        /// Builds the built-in variable list and derives the RT and DF parameter lists from it. Any
        /// exception is logged and swallowed, which can leave the RT or DF list partly filled and
        /// the BuildIn key absent.
        /// </summary>
        private void InitVar()
        {
            try
            {
                _dicVarTypeItem.Clear();
                _rt.ListRtParam.Clear();
                _df.ListBuildInDfParam.Clear();
                List<VarItem> buildInVarItem = new List<VarItem>();
                // start is inclusive and end is exclusive, so the loop creates 104 items for type
                // values 1 through 104; value 0 gets no item.
                int end = 105;
                int start = 1;
                // 变量表
                for (int i = start; i < end; i++)
                {
                    VarItem item = new VarItem(VarItem.Types.BuildIn);
                    item.SetVarBuildInType((VarBuildIn.Type)i);
                    buildInVarItem.Add(item);
                }
                // 快速表
                foreach (var value in RtCustom.ListBuildInRt)
                {
                    // FindIndex returns the first item with that type, or -1 when the type lies
                    // outside the generated range, and such types are skipped. A type listed twice
                    // produces two RtParam objects wrapping the same VarItem.
                    var temp = buildInVarItem.FindIndex(p => p.VarBuildInType == value);
                    if (temp != -1)
                    {
                        RtParam rtParam = new RtParam(buildInVarItem[temp]);
                        _rt.ListRtParam.Add(rtParam);
                    }
                }
                // 失效线
                foreach (var value in DfCustom.ListBuildInDf)
                {
                    // Follows the same lookup rule as the RT loop, so DF entries for types outside
                    // 1 through 104 are dropped without notice.
                    var temp = buildInVarItem.FindIndex(p => p.VarBuildInType == value);
                    if (temp != -1)
                    {
                        DfParam dfParam = new DfParam(buildInVarItem[temp]);
                        _df.ListBuildInDfParam.Add(dfParam);
                    }
                }
                // Assigned only after both loops finish. Because the dictionary was cleared at the
                // top, an exception in the loops leaves no BuildIn entry at all.
                _dicVarTypeItem[VarItem.Types.BuildIn] = buildInVarItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region wndManger
        /// <summary>
        /// Embeds a form as a child control. TopLevel must be false first, since WinForms refuses
        /// to add a top-level form to another control's Controls collection. Dock Fill makes it
        /// take the whole panel.
        /// </summary>
        private void AddWnd(Form form, Panel panel)
        {
            form.TopLevel = false;
            form.Dock = System.Windows.Forms.DockStyle.Fill;
            form.Show();
            panel.Controls.Add(form);
        }

        /// <summary>
        /// Restores the side bar state from stored settings, but only for stepCopy and BuildTest;
        /// other types keep whatever layout they already have. Each setting is read through BTSAuto
        /// with a default for when the key is missing.
        /// </summary>
        private void ResetDockItem()
        {
            if (_wndType == StepEdit.type.stepCopy || _wndType == StepEdit.type.BuildTest)
            {
                // Missing key defaults to tab 0.
                int index = BTSAuto.ReadInt("StepEditLeftSelectIndex9", "0"); //左窗体序号;


                if (index >= 0 && barLeft.Items.Count > 0)
                {
                    // Any stored value other than 0 means auto-hide, and the default "1" turns
                    // auto-hide on when nothing has been stored.
                    bool autoHide = (BTSAuto.ReadInt("AutoHideStepEditManager9", "1") == 0 ? false : true); //工步管理器自动隐藏
                    barLeft.AutoHide = autoHide;
                    // A stored size is applied only when the bar is pinned (not auto-hidden) and
                    // the size read is not empty, and then only if its width is positive.
                    Size size = BTSAuto.ReadSize("StepLeftSize9", ""); // 左窗体大小;

                    if (!autoHide && !size.IsEmpty)
                    {

                        if (size.Width > 0)
                        {
                            barLeftDockSite.Size = size;
                        }
                        // Fallback for a dock site that still has zero width after the stored size
                        // is considered, for example when the stored width was 0.
                        Size defaultSize = new Size(242, 521);
                        if (barLeftDockSite.Size.Width == 0)
                        {
                            barLeftDockSite.Size = defaultSize;
                        }
                    }

                    // An out-of-range stored index is reset to "0" in storage, but the current tab
                    // is left unchanged. For example, a stored 5 with three tabs writes 0 and
                    // keeps whatever tab was already selected.
                    if (index < barLeft.Items.Count)
                    {
                        barLeft.SelectedDockTab = index;
                    }
                    else
                    {
                        BTSAuto.Write("StepEditLeftSelectIndex9", "0");
                    }
                    // The bar caption mirrors the text of the selected tab.
                    barLeft.Text = barLeft.SelectedDockContainerItem.Text;
                }

                //右窗体
                bool autoHide1 = (BTSAuto.ReadInt("AutoHideStepEditPrt9", "1") == 0 ? false : true);//本地父极限自动隐藏
                barRight.AutoHide = autoHide1;
                Size size1 = BTSAuto.ReadSize("StepRightSize9", ""); // 右窗体大小
                if (!autoHide1 && !size1.IsEmpty)
                {
                    if (size1.Width > 0)
                    {
                        barRightDockSite.Size = size1;
                    }
                    Size defaultSize = new Size(242, 521);
                    if (barRightDockSite.Size.Width == 0)
                    {
                        barRightDockSite.Size = defaultSize;
                    }
                }
                // A negative stored index selects tab 0; any other value is passed to
                // SelectedDockTab as read.
                int index1 = BTSAuto.ReadInt("StepEditRightSelectIndex9", "0"); //右窗体序号;
                {
                    if (index1 >= 0)
                    {
                        barRight.SelectedDockTab = index1;
                    }
                    else
                    {
                        barRight.SelectedDockTab = 0;
                    }
                }
                // The caption is copied only when a tab is actually selected.
                if (barRight.SelectedDockContainerItem != null)
                    barRight.Text = barRight.SelectedDockContainerItem.Text;
            }
        }
        #endregion

        /// <summary>
        /// Component container and control fields of the form. The ones named in Load and
        /// ResetDockItem are the panels that host the child windows, the side bars, and the start
        /// and option controls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelStepInfo;
        private System.Windows.Forms.Panel panelStartInfo;
        private CommonCtrl.ButtonEx btnSelChl;
        private CommonCtrl.ButtonEx btnStart;
        private System.Windows.Forms.Label lblStartStepID;
        private System.Windows.Forms.NumericUpDown numericUpDownStartStepID;
        private CommonCtrl.LimitTextBox txtSN;
        private CommonCtrl.LimitTextBox txtBatteryMass;
        private DevComponents.DotNetBar.LabelX lblMultCapUnit;
        private DevComponents.DotNetBar.LabelX lblCapMult;
        private DevComponents.DotNetBar.LabelX lblBatteryMass;
        private System.Windows.Forms.CheckBox checkBoxUpload;
        private DevComponents.DotNetBar.LabelX lblSN;
        private CommonCtrl.LimitTextBox txtMultCap;
        private System.Windows.Forms.CheckBox checkBoxBackup;
        private System.Windows.Forms.Panel panelBody;
        /// <summary>
        /// stepListPanelNormal hosts the StepListWnd; panelVar, panelRT and panelDF host the
        /// variable, RT and DF windows added in Load.
        /// </summary>
        private System.Windows.Forms.Panel stepListPanelNormal;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        /// <summary>
        /// barLeft and barRight are the dock bars whose selected tab, auto-hide state and size
        /// ResetDockItem restores.
        /// </summary>
        private DevComponents.DotNetBar.Bar barLeft;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerStepManager;
        private System.Windows.Forms.Panel panelStepManager;
        private CommonCtrl.DataGridViewNF dataGridViewStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStep;
        private System.Windows.Forms.Label lblStepList;
        private DevComponents.DotNetBar.ButtonX btnStepFolderDelete;
        private DevComponents.DotNetBar.ButtonX btnStepFolderAdd;
        private DevComponents.DotNetBar.ButtonX btnStepSelectRoot;
        private DevComponents.DotNetBar.ButtonX btnStepFolderSet;
        private System.Windows.Forms.ComboBox comboBaoxStepFolder;
        private System.Windows.Forms.TextBox txtStepRoot;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerBarcodeManager;
        private System.Windows.Forms.Panel panelBarcodeManager;
        private System.Windows.Forms.TextBox txtAppleName;
        private System.Windows.Forms.Label lblAppleName;
        private CommonCtrl.DataGridViewNF dataGridViewBarcode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBarcodeCheck;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBarcodeChl;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBarcode;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBdmsBarcode;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRemark;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerBackup;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerDBC;
        private System.Windows.Forms.Panel panelDBC;
        private System.Windows.Forms.SplitContainer splitContainerDbc;
        private System.Windows.Forms.Panel panelListDbc;
        private CommonCtrl.DataGridViewNF dataGridViewListDbc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDbcType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colInterfaceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colListDbcFill;
        private CommonCtrl.DataGridViewNF dataGridViewCurDbc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMsgName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSigName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSigComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurDbcFill;
        private System.Windows.Forms.Button btnDBCdetails;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerSMBUS;
        private System.Windows.Forms.Panel panelSMBUS;
        private System.Windows.Forms.TextBox txtFileNameSMBUS;
        private System.Windows.Forms.Label labFileNameSMBUS;
        private System.Windows.Forms.Button btnEditSMBUS;
        private System.Windows.Forms.TextBox txtDirSMBUS;
        private System.Windows.Forms.Label labDirSMBUS;
        private CommonCtrl.DataGridViewNF dataGridViewSMBUS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChipName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegisterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegisterAdrress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSmbusFill;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemStepManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemBarcodeManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemBackup;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemDBC;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemSMBUS;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.Bar barRight;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerPrt;
        private System.Windows.Forms.Panel panelPrt;
        private System.Windows.Forms.Label lblPrtMainCapHType;
        private System.Windows.Forms.Label lblPrtMainCurrHType;
        private System.Windows.Forms.Label lblPrtMainCurrLType;
        private System.Windows.Forms.Label lblPrtMainType;
        private System.Windows.Forms.Label lblPrtMainVoltHType;
        private System.Windows.Forms.Label lblPrtMainVoltLType;
        private System.Windows.Forms.Label lblRecordMainVoltType;
        private System.Windows.Forms.Label lblRecordMainTimeType;
        private System.Windows.Forms.Label lblRecordMainCurrType;
        private System.Windows.Forms.Label lblRecordMainType;
        private System.Windows.Forms.Label lblPrtMainCapHUnit;
        private CommonCtrl.LimitTextBox txtPrtMainCapH;
        private System.Windows.Forms.Label lblPrtMainCurrHUnit;
        private CommonCtrl.LimitTextBox txtPrtMainCurrL;
        private CommonCtrl.LimitTextBox txtPrtMainCurrH;
        private System.Windows.Forms.Label lblPrtMainCurrLUnit;
        private CommonCtrl.LimitTextBox txtPrtMainVoltH;
        private System.Windows.Forms.Label lblPrtMainVoltHUnit;
        private CommonCtrl.LimitTextBox txtPrtMainVoltL;
        private System.Windows.Forms.Label lblPrtMainVoltLUnit;
        private System.Windows.Forms.Label lblRecordMainCurr;
        private System.Windows.Forms.Label lblRecordMainVolt;
        private System.Windows.Forms.Label lblRecordMainTime;
        private CommonCtrl.LimitTextBox txtRecordMainCurr;
        private CommonCtrl.LimitTextBox txtRecordMainVolt;
        private CommonCtrl.LimitTextBox txtRecordMainTime;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemPrt;
        private DevComponents.DotNetBar.DockSite dockSiteRigth;
        private DevComponents.DotNetBar.DockSite dockSiteLeft;
        private DevComponents.DotNetBar.DockSite dockSiteTop;
        private DevComponents.DotNetBar.DockSite dockSiteBottom;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager;
        private System.Windows.Forms.Label lblBatteryMassUnit;
        private CommonCtrl.LimitTextBox txtTestName;
        private DevComponents.DotNetBar.LabelX lblTestName;
        private CommonCtrl.LimitTextBox txtBatteryType;
        private DevComponents.DotNetBar.LabelX lblBatteryType;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripStepManager;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteStep;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyStepName;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenDir;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyStep;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaseStep;
        private System.Windows.Forms.Label lblPrtSingleVoltHType;
        private System.Windows.Forms.Label lblPrtSingleVoltLType;
        private CommonCtrl.LimitTextBox txtPrtSingleVoltH;
        private System.Windows.Forms.Label lblPrtSingleVoltHUnit;
        private CommonCtrl.LimitTextBox txtPrtSingleVoltL;
        private System.Windows.Forms.Label lblPrtSingleVoltLUnit;
        private System.Windows.Forms.Label lblPrtTempHType;
        private System.Windows.Forms.Label lblPrtTempLType;
        private System.Windows.Forms.Label lblPrtTempHUnit;
        private CommonCtrl.LimitTextBox txtPrtTempL;
        private CommonCtrl.LimitTextBox txtPrtTempH;
        private System.Windows.Forms.Label lblPrtTempLUnit;
        private System.Windows.Forms.Label lblPrtMainEngHType;
        private System.Windows.Forms.Label lblPrtMainEngHUnit;
        private CommonCtrl.LimitTextBox txtPrtMainEngH;
        private DevComponents.DotNetBar.LabelX lblLimitVoltUnit;
        private DevComponents.DotNetBar.LabelX lblLimitVolt;
        private CommonCtrl.LimitTextBox txtLimitVolt;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerVar;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemVar;
        private System.Windows.Forms.Panel panelVar;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerDF;
        private System.Windows.Forms.Panel panelDF;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerRT;
        private System.Windows.Forms.Panel panelRT;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemRT;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemDF;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBarocde;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDisplayAllChl;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem MenuScanAutoBarcode;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBarcodeCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBarcodePaste;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBarcodeDel;
        private CommonCtrl.LimitTextBox txtCreator;
        private DevComponents.DotNetBar.LabelX lblCreator;
        /// <summary>
        /// Visible only when sysSet.Is9sSimpleEditMode is true; Load sets this on every load.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxRateMode;
    }
}
