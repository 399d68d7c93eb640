/*
 * Holds the state and controls of the editor window for step files, together with the two ways of
 * opening it. One constructor is used from the device list and records a device ID and a window
 * type. The other is used from the build screen and switches the form into build mode. Both
 * constructors run the same sequence: raise the loading flag, store the configuration and create
 * the backup form, build the controls, and restore the saved window state and size. They then
 * embed the backup form, apply visibility and language, call Init(true), and clear the loading
 * flag. Many public properties are thin wrappers over fields or over live control values, so they
 * are only meaningful once the controls exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CommonCtrl;
using Common;
using Network;

namespace Steps
{
    public partial class StepEdit : FormEx, IStepDownloadStepGuidFile, ISubStep
    {
        #region 成员变量

        /// <summary>
        /// Window type passed to the device-list constructor. The build-screen constructor never
        /// assigns it, so in that mode it keeps the default value of its type, and WndType has no
        /// setter to change it later.
        /// </summary>
        private type _wndType;
        public type WndType
        {
            get { return _wndType; }
        }

        /// <summary>
        /// Server address used by the editor. It starts at the local loopback host and stays there
        /// until a caller assigns SvrIP.
        /// </summary>
        private string _svrIP = "127.0.0.1";
        public string SvrIP 
        { 
            get { return _svrIP; }
            set { _svrIP = value; }
        }

        /// <summary>
        /// Each instance gets a fresh Guid when it is constructed, so two editor windows never
        /// start with the same step identifier.
        /// </summary>
        private Guid _stepGuid = Guid.NewGuid();

        /// <summary>
        /// Working list of step items for the normal step list. It starts empty for every new
        /// instance.
        /// </summary>
        private List<StepItem> _stepListNormal = new List<StepItem>();

        /// <summary>
        /// Backing field for UserName. It is null until a caller assigns it, because no initializer
        /// is given.
        /// </summary>
        private string user;
        public string UserName
        {
            get { return user; }
            set { user = value; }
        }

        /// <summary>
        /// Starts as a fresh default configuration, but both constructors immediately replace it
        /// with the SysConfigParam they receive. The default is therefore never seen once
        /// construction finishes.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();

        /// <summary>
        /// Set to true only by the single-argument constructor. That constructor sets it before
        /// SetControlsVisibleByStartMode and Init run, so both of those calls see build mode.
        /// </summary>
        private bool _isBuildTest = false;           //判断是新建工步窗体还是Build中的工步编辑窗体
        /// <summary>
        /// Starts false for every new window, so a freshly opened editor counts as unchanged.
        /// </summary>
        private bool _isStepChanged = false;

        /// <summary>
        /// Default current range of 1000. A caller can replace it through CurrRange.
        /// </summary>
        private float _currRange = 1000;               //测试通道电流量程  暂时没有用
        public float CurrRange 
        {
            get { return _currRange; }
            set { _currRange = value; }
        }

        /// <summary>
        /// The setter replaces the list reference itself. Code still holding the previous list will
        /// not see later changes made through ListStepRange.
        /// </summary>
        private List<float> _listStepRange = new List<float>();
        public List<float> ListStepRange 
        {
            get { return _listStepRange; }
            set { _listStepRange = value; }
        }

        /// <summary>
        /// Voltage, auxiliary voltage and auxiliary temperature range selections all default to 0.
        /// Callers are expected to set them before use.
        /// </summary>
        private int _voltRange = 0;
        public int VoltRange
        {
            get { return _voltRange; }
            set { _voltRange = value; }
        }

        /// <summary>
        /// Auxiliary support is assumed present (true) unless a caller turns it off.
        /// </summary>
        private bool _haveAux = true;
        public bool HaveAux
        {
            get { return _haveAux; }
            set { _haveAux = value; }
        }
        private int _auxVoltRange = 0;
        public int AuxVoltRange
        {
            get { return _auxVoltRange; }
            set { _auxVoltRange = value; }
        }

        private int _auxTempRange = 0;
        public int AuxTempRange 
        {
            get { return _auxTempRange; }
            set { _auxTempRange = value; }
        }

        /// <summary>
        /// Assigned only by the device-list constructor. In build mode it stays 0, and DevID is
        /// read-only, so it cannot be set from outside afterwards.
        /// </summary>
        private ushort _devID;

        //此参数用于finder窗口的设备类型设置界面下面会用到
        public ushort DevID
        {
            get { return _devID; }
        }
        //同DevID
        private Device _startDev = null;
        /// <summary>
        /// Null until a caller assigns a device through StartDev. No constructor sets it.
        /// </summary>
        public Device StartDev
        {
            get { return _startDev; }
            set { _startDev = value; }
        }

        //包括DBC选中状态  DBC的第一行 

        private Common.PopupParam _popupParam = null;


        /// <summary>
        /// This flag and the EnableEdit, EnableEditSingle, EnableSave, EnableLoad and EnableBackup
        /// flags all default to true. Every feature they guard is therefore enabled unless a caller
        /// clears it before use.
        /// </summary>
        private bool _enableZwjVer = true;
        public bool EnableZwjVer
        {
            get { return _enableZwjVer; }
            set { _enableZwjVer = value; }
        }


        /// <summary>
        /// Path and name of the step file both start as empty strings, not null. Callers can
        /// compare against string.Empty without a null check.
        /// </summary>
        private string _stepFilePath = string.Empty;
        public string StepFilePath
        {
            get { return _stepFilePath; }
            set { _stepFilePath = value; }
        }

        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        private bool _enableEditSingle = true;
        public bool EnableEditSingle
        {
            get { return _enableEditSingle; }
            set { _enableEditSingle = value; }
        }

        private bool _enableSave = true;
        public bool EnableSave
        {
            get { return _enableSave; }
            set { _enableSave = value; }
        }

        private bool _enableLoad = true;
        public bool EnableLoad
        {
            get { return _enableLoad; }
            set { _enableLoad = value; }
        }

        /// <summary>
        /// Test name starts empty. TestNameDir holds only the folder part of it, and the two are
        /// kept as separate fields that callers must set independently.
        /// </summary>
        private string _testName = String.Empty;
        public string TestName
        {
            get { return _testName; }
            set { _testName = value; }
        }

        private string _testNameDir = String.Empty;                    //保存TestName只返回文件夹的部分
        public string TestNameDir
        {
            get { return _testNameDir; }
            set { _testNameDir = value; }
        }

        /// <summary>
        /// There is no backing field: every read returns the upload check box's current state.
        /// Reading it before InitializeComponent has run would fail because the control does not
        /// exist yet.
        /// </summary>
        public bool IsUpload
        {
            get { return checkBoxUpload.Checked; }
        }

        /// <summary>
        /// The version text is composed once at construction with String.Format. ClientVersion lets
        /// a caller overwrite it afterwards.
        /// </summary>
        private string _clientVersion = String.Format("BTS Client Autoline {0}(R3)", "2021.07.02");
        public string ClientVersion
        {
            get { return _clientVersion; }
            set { _clientVersion = value; }
        }

        /// <summary>
        /// Path for copied files. It starts empty and is not exposed through a property.
        /// </summary>
        private string _copyFilePath = String.Empty;

        /// <summary>
        /// Reads and writes the text box directly, so the value lives only in the control and is
        /// lost when the form is disposed.
        /// </summary>
        public string AppleTestName
        {
            get { return txtAppleName.Text; }
            set { txtAppleName.Text = value; }
        }

        /// <summary>
        /// 备份设置窗体
        /// </summary>
        private BackupSet _backup;

        /// <summary>
        /// 备份参数设置
        /// </summary>
        private BackupParam _backupParam = new BackupParam();
        /// <summary>
        /// Starts as a new default BackupParam. The setter swaps the whole object rather than
        /// copying its values.
        /// </summary>
        public BackupParam BackupParam
        {
            get { return _backupParam; }
            set { _backupParam = value; }
        }

        /// <summary>
        /// Defaults to false, so no backup is configured until a caller sets IsSetBackup.
        /// </summary>
        private bool _isSetBackup = false;
        /// <summary>
        /// 是否设置备份
        /// </summary>
        public bool IsSetBackup
        {
            get { return _isSetBackup; }
            set { _isSetBackup = value; }
        }


        /// <summary>
        /// Device type for the editor. It is left at the enum's default value until DeviceType is
        /// assigned.
        /// </summary>
        private DevType.type _devType;

        /// <summary>
        /// 设备类型
        /// </summary>
        public DevType.type DeviceType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        //使能备份按钮
        private bool _enableBackup = true;
        public bool EnableBackup
        {
            get { return _enableBackup; }
            set { _enableBackup = value; }
        }

        private string _stepFileName = string.Empty;
        /// <summary>
        /// 工步文件名称
        /// </summary>
        public string StepFileName
        {
            get { return _stepFileName; }
            set { _stepFileName = value; }
        }

        /// <summary>
        /// The rate-mode setting, battery mass and capacity multiplier are all backed by controls.
        /// These properties return the raw check state or raw text with no parsing or validation,
        /// so callers must convert and check the strings themselves.
        /// </summary>
        internal bool RateMode
        {
            get { return checkBoxRateMode.Checked; }
            set { checkBoxRateMode.Checked = value; }
        }
        internal string BatteryMass
        {
            get { return this.txtBatteryMass.Text; }
            set { this.txtBatteryMass.Text = value; }
        }
        internal string MultCap
        {
            get { return this.txtMultCap.Text; }
            set { this.txtMultCap.Text = value; }
        }
        /// <summary>
        /// Sub-step nesting level. It is an auto-property with no initializer, so it starts at 0.
        /// </summary>
        public int SubStepLevel { set; get; }
        /// <summary>
        /// Starts as a new default Step, so beforResetStep never returns null unless a caller
        /// explicitly assigns null.
        /// </summary>
        private Step _beforResetStep = new Step();

        /// <summary>
        /// 预设实现，保存未预设时的值
        /// </summary>
        public Step beforResetStep
        {
            get { return _beforResetStep; }
            set { _beforResetStep = value; }
        }

        /// <summary>
        /// Auto-property defaulting to false.
        /// </summary>
        public bool EnableNdc {set; get;}
        /// <summary>
        /// Network client for the editor. It stays null until a caller assigns Client.
        /// </summary>
        private Network.Client _client = null;
        public Network.Client Client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// Full channel list. The setter replaces the reference, so the form and the caller share
        /// one list object after assignment.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        /// <summary>
        /// Selected channels start as an empty list rather than null, so code iterating ListSelChl
        /// needs no null check.
        /// </summary>
        private List<Channel> _listSelChl = new List<Channel>();
        /// <summary>
        /// 保存select选择的通道
        /// </summary>
        public List<Channel> ListSelChl 
        {
            get { return _listSelChl; }
            set { _listSelChl = value; }
        }

        /// <summary>
        /// Only the contents of this list can change from outside. ListCopyChl has no setter, so
        /// the list object itself stays the one created here for the whole life of the form.
        /// </summary>
        private List<Channel> _listCopyChl = new List<Channel>();
        /// <summary>
        /// 保存复制选择的通道列表
        /// </summary>
        public List<Channel> ListCopyChl
        {
            get { return _listCopyChl; }
        }

        /// <summary>
        /// Channel being edited. It is null until assigned, so readers of CurrChl must handle the
        /// no-channel case.
        /// </summary>
        private Channel _currChl = null;
        /// <summary>
        /// 保存当前编辑通道
        /// </summary>
        public Channel CurrChl
        {
            get { return _currChl; }
            set { _currChl = value; }
        }

        /// <summary>
        /// Public delegate field that takes a Step and returns a string. It is null until a handler
        /// is attached, so any call through it has to be guarded.
        /// </summary>
        public StepEditstartMergeCtrlStepDelegate StepEditstartMergeCtrlStep;
        /// <summary>
        /// 使能切换通道回调
        /// </summary>
        /// <param name="Chl"></param>
        public delegate string StepEditstartMergeCtrlStepDelegate(Common.Step step);

        /// <summary>
        /// 保存起始工步(在BuildTest工步设置界面则带入主程序的部分设置)
        /// </summary>
        private Step _startStep = new Step();

        /// <summary>
        /// 验证管理员权限
        /// </summary>
        public DelegateCheckPwd CheckPwd = null;

        //临时编辑DBC信息列表
        private List<Common.DBC> _listDbc = new List<Common.DBC>();
        //显示信息
        private DbcView dbcView = new Common.DbcView();
        /// <summary>
        /// 临时编辑SMBUS信息列表,根据dbcView.device来判断是用公司的还是客户的
        /// </summary>
        private SMBUS _smbus = new SMBUS();
        /// <summary>
        /// A public field rather than a property, so callers can replace the view object without
        /// any notification to the form.
        /// </summary>
        public ViewSMBUS smbusView = new ViewSMBUS();
        //headline 提示
        private ToolTip _tipSimpPro;

        /// <summary>
        /// 辅助打印
        /// </summary>
        private StepTelletiaPrt _telletiaPrt = new StepTelletiaPrt();

        /// <summary>
        /// True for the whole body of either constructor and cleared only after Init(true) returns.
        /// Event handlers can check it to ignore control changes raised while the form is still
        /// being filled.
        /// </summary>
        private bool _isLoading = false;
        /// <summary>
        /// Defaults to false for each new window.
        /// </summary>
        private bool _isEnterPress = false;

        /// <summary>
        /// 当前进行DBC选择的Index
        /// </summary>
        private int CurrentDbcIndex; 
        #endregion
         #region 构造函数
        /// <summary>
        /// 构造函数 DBC设备列表中打开工步
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="devID"></param>
        public StepEdit(SysConfigParam sysConfig, ushort devID, type wndType)
        {
            // Device-list entry point. The window type and the device ID are stored here because
            // the build-screen constructor never sets them.
            _wndType = wndType;
            // Raised before InitializeComponent so that any handler fired while controls are
            // created or populated sees the form as still loading.
            _isLoading = true;
            _sysConfig = sysConfig;
            // The backup form is created before the controls. InitBackupWnd later needs both this
            // instance and panelDockContainerBackup, which InitializeComponent creates.
            _backup = new BackupSet(sysConfig);
            _devID = devID;
            // Creates every control field. Properties that wrap controls, such as IsUpload or
            // AppleTestName, only work after this call.
            InitializeComponent();

            // Restores the saved window state from the integer stored under "StepEditState",
            // defaulting to Normal's value. For example, a stored 2 casts to Maximized, so the
            // window opens maximized and the size restore below is skipped.
            base.WindowState = (FormWindowState)BTSAuto.ReadInt("StepEditState", ((int)FormWindowState.Normal).ToString());
            // The saved size is applied only in the normal state, because a maximized or minimized
            // window does not use its normal-state Size.
            if (FormWindowState.Normal == base.WindowState)
            {
                // Falls back to 1096 by 639 when no size has been saved.
                Size readSize = BTSAuto.ReadSize("StepEditSize", "1096, 639");
                // An empty Size means zero width and zero height. In that case the designer's size
                // is kept instead of shrinking the form to nothing.
                if (!readSize.IsEmpty)
                {
                    base.Size = readSize;
                }
            }
            // Only this constructor clears MinBox. The build-screen constructor leaves the FormEx
            // default in place.
            MinBox = false;
            // Must follow InitializeComponent, since it adds the backup form to a panel that
            // InitializeComponent creates.
            InitBackupWnd();
            this.Icon = ProgramImage.Icon;
            this.Image = ProgramImage.Image;

            // Runs while _isBuildTest is still false, so the device-list layout of the controls is
            // chosen.
            SetControlsVisibleByStartMode();

            // Language text is applied before Init(true), so Init works on controls that already
            // carry their localized text.
            RefreshLanguage();
            Init(true);
            // Cleared last, after Init(true) returns. From this point, control events are treated
            // as user edits.
            _isLoading = false;
        }

        /// <summary>
        /// 构造函数 build界面中打开工步
        /// </summary>
        /// <param name="sysConfig"></param>
        public StepEdit(SysConfigParam sysConfig)
        {
            _isLoading = true;
            _sysConfig = sysConfig;
            _backup = new BackupSet(sysConfig);
            // Same ordering as the other constructor: the backup form is created first, then the
            // controls, and only after that is the backup form embedded.
            InitializeComponent();

            // The same saved window state and size are restored as in the device-list constructor,
            // so both entry points share one remembered window geometry.
            base.WindowState = (FormWindowState)BTSAuto.ReadInt("StepEditState", ((int)FormWindowState.Normal).ToString());
            if (FormWindowState.Normal == base.WindowState)
            {
                Size readSize = BTSAuto.ReadSize("StepEditSize", "1096, 639");
                if (!readSize.IsEmpty)
                {
                    base.Size = readSize;
                }
            }

            InitBackupWnd();

            this.Icon = ProgramImage.Icon;
            this.Image = ProgramImage.Image;

            // Build mode is set after the window is restored but before
            // SetControlsVisibleByStartMode and Init run, because both of those calls depend on
            // this flag.
            _isBuildTest = true;
            // The step list panel is told about build mode separately. Its own IsBuildTest is not
            // derived from the form's flag.
            stepListPanelNormal.IsBuildTest = true;

            SetControlsVisibleByStartMode();

            // Only the build-screen window is centred on the screen. The device-list constructor
            // keeps the position set by the designer.
            this.StartPosition = FormStartPosition.CenterScreen;

            // This constructor refreshes the display language first and then the general language
            // text, whereas the device-list constructor calls only RefreshLanguage.
            RefreshDisplayLanguage();
            RefreshLanguage();
            Init(true);
            // Cleared only after Init(true) has finished, mirroring the other constructor.
            _isLoading = false;
        }

        /// <summary>
        /// Hosts the BackupSet form inside a panel. A Form can only be added to another control's
        /// Controls collection after TopLevel is set to false, so that assignment has to come
        /// first. Dock Fill then stretches it over the panel, and Show is needed because a child
        /// form stays hidden until shown. It must be called exactly once, after _backup and the
        /// panel both exist.
        /// </summary>
        private void InitBackupWnd()
        {
            _backup.TopLevel = false;
            this.panelDockContainerBackup.Controls.Add(_backup);
            _backup.Dock = DockStyle.Fill;
            _backup.Show();
        }
        #endregion

        #region 控件
        /// <summary>
        /// Control fields for the form's layout. Each one is null until InitializeComponent creates
        /// it, so nothing in the constructors may touch these fields before that call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Normal step list panel. In build mode it receives its own IsBuildTest flag from the
        /// build-screen constructor.
        /// </summary>
        private StepListPanel stepListPanelNormal;
        private CommonCtrl.ButtonEx btnSelChl;
        private CommonCtrl.ButtonEx btnStart;
        private System.Windows.Forms.Panel panelBody;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.Bar barLeft;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerStepManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemStepManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem2;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.Bar barRight;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerMain;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerAux;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemMain;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemAux;
        private DevComponents.DotNetBar.DockSite dockSiteRigth;
        private DevComponents.DotNetBar.DockSite dockSiteLeft;
        private DevComponents.DotNetBar.DockSite dockSiteTop;
        private DevComponents.DotNetBar.DockSite dockSiteBottom;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelAux;
        private System.Windows.Forms.Panel panelStepManager;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerOther;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemOther;
        private System.Windows.Forms.Panel PanelOther;
        private System.Windows.Forms.NumericUpDown numericUpDownStartStepID;
        private System.Windows.Forms.Label lblStartStepID;
        private CommonCtrl.LimitTextBox txtCreator;
        private CommonCtrl.LimitTextBox txtSN;
        private CommonCtrl.LimitTextBox txtBatteryMass;
        private System.Windows.Forms.Label lblRemark;
        private CommonCtrl.LimitTextBox txtRemark;
        private System.Windows.Forms.Label lblRecordMainCurr;
        private System.Windows.Forms.Label lblRecordMainVolt;
        private System.Windows.Forms.Label lblRecordMainTime;
        private CommonCtrl.LimitTextBox txtRecordMainCurr;
        private CommonCtrl.LimitTextBox txtRecordMainVolt;
        private CommonCtrl.LimitTextBox txtRecordMainTime;
        private System.Windows.Forms.Label lblRecordAuxTemp;
        private System.Windows.Forms.Label lblRecordAuxVolt;
        private System.Windows.Forms.Label lblRecordAuxTime;
        private CommonCtrl.LimitTextBox txtRecordAuxTemp;
        private CommonCtrl.LimitTextBox txtRecordAuxVolt;
        private CommonCtrl.LimitTextBox txtRecordAuxTime;
        private CommonCtrl.LimitTextBox txtPrtMainVoltL;
        private System.Windows.Forms.Label lblPrtMainVoltL;
        private CommonCtrl.LimitTextBox txtPrtMainVoltH;
        private System.Windows.Forms.Label lblPrtMainVoltH;
        private System.Windows.Forms.Label lblPrtMainCurrH;
        private CommonCtrl.LimitTextBox txtPrtMainCurrL;
        private CommonCtrl.LimitTextBox txtPrtMainCurrH;
        private System.Windows.Forms.Label lblPrtMainCurrL;
        private System.Windows.Forms.Label lblDelayTime;
        private CommonCtrl.LimitTextBox txtDelayTime;
        private System.Windows.Forms.Label lblPrtMainCapH;
        private CommonCtrl.LimitTextBox txtPrtMainCapH;
        private CommonCtrl.LimitTextBox txtPrtAuxVoltL;
        private System.Windows.Forms.Label lblPrtAuxVoltL;
        private CommonCtrl.LimitTextBox txtPrtAuxVoltH;
        private System.Windows.Forms.Label lblPrtAuxVoltH;
        private System.Windows.Forms.Label lblPrtAuxTempH;
        private CommonCtrl.LimitTextBox txtPrtAuxTempH;
        private System.Windows.Forms.Label lblPrtAuxTempL;
        private CommonCtrl.LimitTextBox txtPrtAuxTempL;
        private System.Windows.Forms.Label lblPrtAuxDiffVolt;
        private CommonCtrl.LimitTextBox txtPrtAuxDiffVolt;
        private System.Windows.Forms.Label lblDelayStep;
        private CommonCtrl.LimitTextBox txtDelayStep;
        private CommonCtrl.LimitTextBox txtDelayContinue;
        private System.Windows.Forms.Label lblDelayMainAux;
        private System.Windows.Forms.Label lblDelayContinue;
        private CommonCtrl.LimitTextBox txtDelayMainAux;
        private System.Windows.Forms.Label lblBfgsVoltUnit;
        private CommonCtrl.LimitTextBox txtBfgsVolt;
        private System.Windows.Forms.Label lblBfgsTime;
        private System.Windows.Forms.Label lblBfgsTimeUnit;
        private System.Windows.Forms.Label lblBfgsVolt;
        private CommonCtrl.LimitTextBox txtBfgsTime;
        private System.Windows.Forms.Label lblPlat1;
        private CommonCtrl.LimitTextBox txtPlat1;
        private CommonCtrl.LimitTextBox txtPlat2;
        private System.Windows.Forms.Label lblPlat3;
        private System.Windows.Forms.Label lblPlat2;
        private CommonCtrl.LimitTextBox txtPlat3;
        private System.Windows.Forms.Label lblRecordAuxType;
        private System.Windows.Forms.Label lblRecordAuxTimeType;
        private System.Windows.Forms.Label lblDelayType;
        private System.Windows.Forms.Label lblPlatVolt;
        private System.Windows.Forms.Label lblRecordAuxVoltType;
        private System.Windows.Forms.Label lblPrtAuxVoltLType;
        private System.Windows.Forms.Label lblPrtAuxVoltHType;
        private System.Windows.Forms.Label lblPrtAuxType;
        private System.Windows.Forms.Label lblRecordAuxTempType;
        private System.Windows.Forms.Label lblRecordMainType;
        private System.Windows.Forms.Label lblPrtAuxDiffVoltType;
        private System.Windows.Forms.Label lblPrtAuxTempHType;
        private System.Windows.Forms.Label lblPrtAuxTempLType;
        private System.Windows.Forms.Label lblDelayContinueType;
        private System.Windows.Forms.Label lblDelayStepType;
        private System.Windows.Forms.Label lblDelayMainAuxType;
        private System.Windows.Forms.Label lblPlatType2;
        private System.Windows.Forms.Label lblPlatType1;
        private System.Windows.Forms.Label lblPlatType3;
        private System.Windows.Forms.Label lblBfgs;
        private System.Windows.Forms.Label lblDelayTimeType;
        private System.Windows.Forms.Label lblPrtMainCapHType;
        private System.Windows.Forms.Label lblPrtMainCurrHType;
        private System.Windows.Forms.Label lblPrtMainCurrLType;
        private System.Windows.Forms.Label lblPrtMainType;
        private System.Windows.Forms.Label lblPrtMainVoltHType;
        private System.Windows.Forms.Label lblPrtMainVoltLType;
        private System.Windows.Forms.Label lblRecordMainVoltType;
        private System.Windows.Forms.Label lblRecordMainTimeType;
        private System.Windows.Forms.Label lblRecordMainCurrType;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btnSaveStep;
        private DevComponents.DotNetBar.ButtonItem btnOpenStep;
        private DevComponents.DotNetBar.ButtonItem btnSet;
        private DevComponents.DotNetBar.ButtonX btnStepFolderSet;
        private System.Windows.Forms.ComboBox comboBaoxStepFolder;
        private System.Windows.Forms.TextBox txtStepRoot;
        private DevComponents.DotNetBar.ButtonX btnStepFolderDelete;
        private DevComponents.DotNetBar.ButtonX btnStepFolderAdd;
        private DevComponents.DotNetBar.ButtonX btnStepSelectRoot;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private System.Windows.Forms.Label lblStepList;
        /// <summary>
        /// Step grid, paired with the single text column colStep declared next.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStep;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSet;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSet;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripStepManager;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteStep;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyStepName;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLanguage;
        private System.Windows.Forms.ToolStripMenuItem MenuItemChineseSimplified;
        private System.Windows.Forms.ToolStripMenuItem MenuItemChineseTraditional;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEnglish;
        private System.Windows.Forms.ToolStripMenuItem MenuItemKorean;
        private DevComponents.DotNetBar.Controls.Line line1;
        private CommonCtrl.ButtonEx btnTestName;
        private System.Windows.Forms.CheckBox checkBoxUpload;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenDir;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerBarcodeManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemBarcodeManager;
        private System.Windows.Forms.Panel panelBarcodeManager;
        /// <summary>
        /// Barcode grid. Its columns appear to be the check box column and the channel, barcode,
        /// second-barcode and remark text columns declared at the end of this region.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewBarcode;
        private System.Windows.Forms.TextBox txtAppleName;
        private System.Windows.Forms.Label lblAppleName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBarocde;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDisplayAllChl;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyStep;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaseStep;
        private CommonCtrl.LimitTextBox txtMultCap;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerTempBox;
        private System.Windows.Forms.Panel panelTempBox;
        private System.Windows.Forms.Label lblTempBoxPressL;
        private System.Windows.Forms.Label lblTempBoxPressLUnit;
        private CommonCtrl.LimitTextBox txtTempBoxPressL;
        private System.Windows.Forms.Label lblTempBoxTempL;
        private System.Windows.Forms.Label lblTempBoxTempH;
        private System.Windows.Forms.Label lblTempBoxPressH;
        private System.Windows.Forms.Label lblTempBoxPrt;
        private System.Windows.Forms.Label lblTempBoxTempHUnit;
        private CommonCtrl.LimitTextBox txtTempBoxTempH;
        private CommonCtrl.LimitTextBox txtTempBoxTempL;
        private System.Windows.Forms.Label lblTempBoxPressHUnit;
        private System.Windows.Forms.Label lblTempBoxTempLUnit;
        private CommonCtrl.LimitTextBox txtTempBoxPressH;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemTempBox;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerAux2;
        private System.Windows.Forms.Panel panelAux2;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemAux2;
        private System.Windows.Forms.Label lblTempBoxDtdt;
        private System.Windows.Forms.Label lblTempBoxDTime;
        private System.Windows.Forms.Label lblTempBoxDTemp;
        private System.Windows.Forms.Label lblTempBoxDTempUnit;
        private CommonCtrl.LimitTextBox txtTempBoxDTemp;
        private CommonCtrl.LimitTextBox txtTempBoxDTime;
        private System.Windows.Forms.Label lblTempBoxDTimeUnit;
        private System.Windows.Forms.Label lblCycleIRDiffVolt;
        private System.Windows.Forms.Label lblCycleIRDiffVoltUnit;
        private CommonCtrl.LimitTextBox txtCycleIRMainAuxDiffVolt;
        private System.Windows.Forms.Label lblCycleIRDiffVoltAux;
        private System.Windows.Forms.Label lblCycleIRValue;
        private System.Windows.Forms.Label lblCycleIRDiffVoltAuxUnit;
        private CommonCtrl.LimitTextBox txtCycleIRDiffVoltAux;
        private System.Windows.Forms.Label lblCycleIRUnit;
        private CommonCtrl.LimitTextBox txtCycleIRValue;
        private System.Windows.Forms.Label lblCycleIR;
        private System.Windows.Forms.Label lblTempContinueH;
        private System.Windows.Forms.Label lblTempContinueL;
        private System.Windows.Forms.Label lblTempContinueUnitH;
        private CommonCtrl.LimitTextBox txtTempContinueH;
        private System.Windows.Forms.Label lblTempContinueUnitL;
        private CommonCtrl.LimitTextBox txtTempContinueL;
        private System.Windows.Forms.Label lblTempContinue;
        /// <summary>
        /// Dock container into which InitBackupWnd places the embedded BackupSet form.
        /// </summary>
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerBackup;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemBackup;
        private System.Windows.Forms.CheckBox checkBoxBackup;
        private System.Windows.Forms.ToolStripMenuItem MenuScanAutoBarcode;
        private DevComponents.DotNetBar.ButtonItem btnSaveAs;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerDBC;
        private System.Windows.Forms.Panel panelDBC;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemDBC;
        private System.Windows.Forms.Button btnDBCdetails;
        private System.Windows.Forms.CheckBox checkBoxRateMode;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBarcodeCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBarcodePaste;
        private DevComponents.DotNetBar.LabelX lblSN;
        private DevComponents.DotNetBar.LabelX lblBatteryMass;
        private DevComponents.DotNetBar.LabelX lblCapMult;
        private DevComponents.DotNetBar.LabelX lblCreator;
        private DevComponents.DotNetBar.LabelX lblBatteryMassUnit;
        private DevComponents.DotNetBar.LabelX lblMultCapUnit;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBarcodeDel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripToolBar;
        private System.Windows.Forms.ToolStripMenuItem MenuItemToolbarCustom;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private System.Windows.Forms.Panel panelPreset;
        private DevComponents.DotNetBar.DockContainerItem dockContainerPreset;
        private System.Windows.Forms.Label labelPrePressure;
        private CommonCtrl.LimitTextBox txtPrePressure;
        private System.Windows.Forms.Label labelPrePressureUnit;
        private System.Windows.Forms.Label labelTempTolerance;
        private CommonCtrl.LimitTextBox txtTempTolerance;
        private System.Windows.Forms.Label labelTempToleranceUnit;
        private System.Windows.Forms.Label labelPressTolerance;
        private CommonCtrl.LimitTextBox txtPressTolerance;
        private System.Windows.Forms.Label labelPressToleranceUnit;
        private System.Windows.Forms.Label labelPreTemperature;
        private CommonCtrl.LimitTextBox txtPreTemperature;
        private System.Windows.Forms.Label labelPreTemperatureUnit;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerSMBUS;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemSMBUS;
        private System.Windows.Forms.Panel panelSMBUS;
        private System.Windows.Forms.TextBox txtFileNameSMBUS;
        private System.Windows.Forms.Label labFileNameSMBUS;
        private System.Windows.Forms.Button btnEditSMBUS;
        private System.Windows.Forms.TextBox txtDirSMBUS;
        private System.Windows.Forms.Label labDirSMBUS;
        /// <summary>
        /// SMBUS grid. The chip, register, address, bit and comment columns declared further down
        /// look like they belong to it.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewSMBUS;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        /// <summary>
        /// DBC list grid and current-DBC grid, placed side by side in splitContainerDbc.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewListDbc;
        private CommonCtrl.DataGridViewNF dataGridViewCurDbc;
        private System.Windows.Forms.SplitContainer splitContainerDbc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMsgName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSigName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSigComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurDbcFill;
        private System.Windows.Forms.Panel panelListDbc;
        private CommonCtrl.ButtonEx btnPrtSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDbcType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colInterfaceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colListDbcFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChipName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegisterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegisterAdrress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSmbusFill;
        /// <summary>
        /// Check box column of the barcode grid. The four limited-text columns that follow hold the
        /// channel, barcode, second barcode and remark values.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBarcodeCheck;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBarcodeChl;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBarcode;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colBdmsBarcode;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRemark;
        #endregion
    }
}
