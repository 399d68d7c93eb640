/*
 * MainUc is a WinForms user control that hosts the client's main screen and runs its startup
 * sequence. Both constructors do the same ordered steps: registry load, config backup, config
 * directory, database parameters, config load, download window, language. They update a splash
 * status text before each step and close the splash at the end. InitWnd then attaches
 * mode-dependent children: a backup window when backup tasks exist, an embedded cell window in
 * auto-line modes, and a start-mode-driven set of hidden menu buttons. InitHisWnd builds the
 * history condition and result windows once and links them. The _sysConfig object and the
 * _dicClient dictionary are shared by reference with these child windows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BTS.Download;
using BTSZipNet;
using common;
using CommonCtrl;
using Network;
using Bramedor.BTS.Service;
using Regedit;
using NwCaliUI;
using DevComponents.DotNetBar;
using System.Data.Common;
using System.Net.Http;
using Newtonsoft.Json;
using BTS.JobDispatch;
using System.Net.NetworkInformation;
using Merry_Dr;
using BTS;

namespace BTS {
    public partial class MainUc : UserControl {

        private Client _currentClient = null;
        /// <summary>
        /// Created with the control, so it is never null. LoadConfig fills it in during
        /// construction, and the same instance is handed to every child window created later.
        /// </summary>
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        private ViewList _listViewWnd = null;
        private ViewSort _capSortWnd = null;
        private ViewBatteryMatch _batteryMatchWnd = null;
        private HistoryCondition _hisCndWnd = null;
        private HistoryResult _hisResultWnd = null;
        private BTS.DownLoad.DownLoadWnd _downLoadWnd = null;
        private BTS.CurrentView.LgExport _exportLgWnd = new BTS.CurrentView.LgExport();
        private MiniCell352.MiniCell _miniCellWnd = null;
        private MiniCell352.MiniCell _MiniCellPlusWnd = null;
        private BTS.MenuBarView.DelHisDataWnd _delHisWnd = null;
        /// <summary>
        /// Keyed by a string. The same dictionary instance goes to the backup window and out
        /// through DicClient, so additions or removals made anywhere are seen by all holders.
        /// </summary>
        private Dictionary<string, Client> _dicClient = new Dictionary<string, Client>();
        private BTS.Download.BackupWnd _backupWnd = null;
        private BTS.Manual.PAN.PanStatusWnd _panStatusWnd = null;
        private ViewZoom _regionControlZoom = null;
        private PopupControlHostAboveLeft _regionHostZoom = null;
        private ViewDisplayLarge _regionControlDisplayLarge = null;
        private PopupControlHostAboveLeft _regionHostDisplayLarge = null;
        private ViewDisplaySmall _regionControlDisplaySmall = null;
        private PopupControlHostAboveLeft _regionHostDisplaySmall = null;
        private BTS.CurrentView.AlarmWnd _alarmWnd = null;
        private PopupControlHostAboveLeft _regionHostTip = null;
        private ViewAlarmPrtCode _alarmPrtCode = null;
        private PopupControlHostAboveLeft _regionHostAlarm = null;
        private Regedit.BTSRegedit _btsRegedit = new BTSRegedit();
        private bool _isConfigExist = true;
        private bool _isRestart = false;
        /// <summary>
        /// Set to true only at construction, and only when the start mode is an auto-line mode and
        /// Program.RuningInstance() returns non-null.
        /// </summary>
        public bool isAutoLineProj = false;                 // 是否是自动产线项目
        private List<NamedPipeServerStream> _listPiepServer = new List<NamedPipeServerStream>();
        private BTS.PipeAPI.PipeApiManager _apiPipe = null;
        private BTS.PipeAPI.WCFApiManager _apiWCF = null;
        private BTS.PipeAPI.ServerManager _apiServer;
        private DateTime _dateTimeLastPrintVer = DateTime.Now;
        private int _isEnableCutoffVolt = 0;
        private bool _closeNoTip = false;
        private bool _isClosing = false;
        private Thread _threadPipeListen = null;
        private Thread _threadRefreshBattery = null;
        public UpdateTxt updateTxt = null;
        private int _runThreadCount = 0;                    // 已运行起来的线程数量
        private bool bMouseNoStillness = true;              //鼠标位置是否静止
        int nMouseCoordinates_x;
        int nMouseCoordinates_y;
        DateTime lastMovingTime = DateTime.Now;
        private NwCaliUI.NwCaliUI _nwCaliUIWnd = null;
        private int _currGrade = -9;
        private ContextMenuStrip _contextMenuStripChlView = null;
        private Dictionary<Common.ChlColor.type, PanelEx> _dicColorPanel = new Dictionary<Common.ChlColor.type, PanelEx>();
        private static string TFTPServerDirectory;
        private Tftp.Net.TftpServer _TftpServer = null;
        public Action<Client> SelectedServerNodeChangedEvent = null;

        #region controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelChlView;
        private DevComponents.DotNetBar.ButtonItem btnAbout;
        private DevComponents.DotNetBar.ButtonItem btnExit;
        public DevComponents.DotNetBar.DotNetBarManager dotNetBarManagerDev;
        private DevComponents.DotNetBar.TabItem tabItemCurr;
        private DevComponents.DotNetBar.TabItem tabItemHis;
        private System.Windows.Forms.ImageList imageListCurrHis;
        private DevComponents.DotNetBar.DockSite dockSite4Menu;
        private DevComponents.DotNetBar.DockSite dockSite1Menu;
        private DevComponents.DotNetBar.DockSite dockSite2Menu;
        private DevComponents.DotNetBar.DockSite dockSite3Menu;
        private DevComponents.DotNetBar.ButtonItem btnChineseSimplified;
        private DevComponents.DotNetBar.ButtonItem btnEnglish;
        private DevComponents.DotNetBar.ButtonItem btnLogin;
        private DevComponents.DotNetBar.ButtonItem btnPwd;
        private DevComponents.DotNetBar.ButtonItem btnLoginOut;
        private DevComponents.DotNetBar.ButtonItem btnUserManager;
        private DevComponents.DotNetBar.ButtonItem btnPrtSet;
        private DevComponents.DotNetBar.ButtonItem btnFlowSet;
        private System.Windows.Forms.ImageList imageListView;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.Panel panelCurrent;
        private System.Windows.Forms.Panel panelHistory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDevTree;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAddSvr;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelSvr;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChlColor;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemChlColorUndo;
        private System.Windows.Forms.ImageList imageListOnline;
        private DevComponents.DotNetBar.ButtonItem btnSystemSetting;
        private System.Windows.Forms.Panel panelViewList;
        private System.Windows.Forms.Panel panelViewGrad;
        private System.Windows.Forms.Panel panelViewTeam;
        private BTS.ChlView.PanelChlView panelViewSmall;
        private BTS.ChlView.PanelChlView panelViewMiddle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEixt;
        private DevComponents.DotNetBar.ButtonItem btnDownloadLog;
        private System.Windows.Forms.ImageList imageListBeep;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelOfflineDev;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelAllOfflineDev;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemRestoreZwjStatus;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemRestartZwj;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemViewZwjXwj;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemClearAlarm;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemVersion;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateZwjAll;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateXwjAll;
        private System.Windows.Forms.Panel panelPief;
        private DevComponents.DotNetBar.ButtonItem btnChineseTraditional;
        private DevComponents.DotNetBar.ButtonItem btnKorean;
        private DevComponents.DotNetBar.ButtonItem btnBuildTest;
        private DevComponents.DotNetBar.ButtonItem btnBtsDa;
        private DevComponents.DotNetBar.ButtonItem btnRegedit;
        private DevComponents.DotNetBar.ButtonItem btnAuthorityMode;
        private DevComponents.DotNetBar.ButtonItem btnAuthorityLocalMode;
        private DevComponents.DotNetBar.ButtonItem btnAuthorityServiceMode;
        private System.Windows.Forms.Panel panelView;
        private DevComponents.DotNetBar.ButtonItem btnGlobalPrt;
        private DevComponents.DotNetBar.ButtonItem btnZwjList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyRemark;
        private DevComponents.DotNetBar.ButtonItem btnDelHisData;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCombMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddCombMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyCombMap;
        private DevComponents.DotNetBar.ButtonItem btnEmail;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemViewMESBind;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDevManager;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSvrConfig;
        private DevComponents.DotNetBar.ButtonItem btnBtsDaEx;
        private DevComponents.DotNetBar.ButtonItem btnViewHelp;
        private DevComponents.DotNetBar.ButtonItem btnCali;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUpdateZwj3X;
        private System.Windows.Forms.ImageList imageListWarning;
        private DevComponents.AdvTree.Node node5;
        private DevComponents.AdvTree.Node node6;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.Node node4;
        private DevComponents.AdvTree.Node node3;
        private CommonCtrl.PanelExBorderRight pnlLeft;
        private System.Windows.Forms.Panel pnlShow;
        private DevComponents.AdvTree.AdvTree advTree1;
        private Steps.WebReference.WbsImplService wbsImplService1;

        #endregion

        #region public property.

        /// <summary>
        /// Getter only, so callers cannot swap the object, but they can change its fields and every
        /// holder of the reference sees the change.
        /// </summary>
        public Common.SysConfigParam SysConfig {
            get { return _sysConfig; }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy; callers that change it change the control's own
        /// client map.
        /// </summary>
        public Dictionary<string, Client> DicClient {
            get { return _dicClient; }
        }

        #endregion

        private NodeEx _currNode = null;
        private Panel _currView = null;

        /// <summary>
        /// Static, so the value is shared by all instances; InitWnd passes it to the NwCaliUI
        /// constructors as their title.
        /// </summary>
        public static string Title {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Visual styles are enabled before InitializeComponent so the controls it creates pick
        /// them up; the overloaded constructor below skips this call.
        /// </summary>
        public MainUc() {
            Application.EnableVisualStyles();
            Steps.StartInterface.StartInterface.Status = "客户端初始化组件";
            InitializeComponent();

            LoadRegedit();
            Steps.StartInterface.StartInterface.Status = "客户端初始化备份配置文件";
            InitBackupConfig();
            Steps.StartInterface.StartInterface.Status = "客户端初始化创建配置目录";
            CreateConfigDir();
            Steps.StartInterface.StartInterface.Status = "客户端初始化数据库参数";
            InitMySql();
            Steps.StartInterface.StartInterface.Status = "客户端初始化加载图标";
            Steps.StartInterface.StartInterface.Status = "客户端初始化加载配置";
            // Runs after InitMySql and before the download window is built, because DownLoadWnd
            // receives _sysConfig in its constructor and needs the loaded settings.
            LoadConfig();
            // Clears whatever nodes the tree holds after InitializeComponent, so the device tree
            // starts empty.
            advTree1.Nodes.Clear();
            Steps.StartInterface.StartInterface.Status = "客户端初始化下载界面";
            _downLoadWnd = new BTS.DownLoad.DownLoadWnd(_sysConfig);
            Steps.StartInterface.StartInterface.Status = "客户端初始化语言";
            RefreshLanguage();

            Steps.StartInterface.StartInterface.Close();
            // Both conditions must hold: for example, an auto-line start mode with no instance
            // returned by Program.RuningInstance() leaves isAutoLineProj false.
            if (Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) && Program.RuningInstance() != null) {
                isAutoLineProj = true;
            }
            EnumCheckClass.EnumCheck();
        }
        /// <summary>
        /// A plain new MainUc() call binds to the parameterless constructor above, because C#
        /// prefers the overload that needs no default arguments; this one runs only when a bool is
        /// passed explicitly.
        /// </summary>
        public MainUc(bool isOther = false) {
            Steps.StartInterface.StartInterface.Status = "客户端初始化组件";
            InitializeComponent();

            LoadRegedit();
            Steps.StartInterface.StartInterface.Status = "客户端初始化备份配置文件";
            InitBackupConfig();
            Steps.StartInterface.StartInterface.Status = "客户端初始化创建配置目录";
            CreateConfigDir();
            Steps.StartInterface.StartInterface.Status = "客户端初始化数据库参数";
            InitMySql();
            Steps.StartInterface.StartInterface.Status = "客户端初始化加载图标";
            Steps.StartInterface.StartInterface.Status = "客户端初始化加载配置";
            LoadConfig();
            advTree1.Nodes.Clear();
            Steps.StartInterface.StartInterface.Status = "客户端初始化下载界面";
            _downLoadWnd = new BTS.DownLoad.DownLoadWnd(_sysConfig);
            Steps.StartInterface.StartInterface.Status = "客户端初始化语言";
            RefreshLanguage();

            Steps.StartInterface.StartInterface.Close();
            // Adds isOther as a third gate, so new MainUc(false) never marks the control as an
            // auto-line project, whatever the start mode.
            if (isOther && Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) && Program.RuningInstance() != null) {
                isAutoLineProj = true;
            }
            EnumCheckClass.EnumCheck();
        }
        /// <summary>
        /// 创建配置文件目录
        /// </summary>
        private void CreateConfigDir() {
            // CreateDirectory does nothing when the folder already exists and creates any missing
            // parent folders; a failure is only logged, so startup goes on without the folder.
            try {
                Directory.CreateDirectory(Common.BTS.ConfigDir());
            } catch (Exception exp) {
                Common.LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 加载报警提示信息
        /// </summary>
        private void LoadAlarm() {
            // A failure to start the alarm voice is not fatal: it is logged and shown as a
            // tip-level entry in the alarm window, which InitAlarmWnd prepares before AddTip is
            // called.
            try {
                common.CommonAlarmVoice.Instance.InitVoice();
            } catch (Exception exp) {
                Common.LogFile.LogErr(string.Format("LoadAlarm {0}", exp.ToString()));
                InitAlarmWnd();
                _alarmWnd.AddTip(null, 0, String.Empty, Common.Resource.Resource.startVoiceFailed, BTS.CurrentView.AlarmWnd.Lever.Tip);
            }
        }

        // 初始化GUID
        private void InitGUID() {
            // Gives the auto-line mode a stable identifier that survives restarts. The value is
            // read from guid.dat when the file exists and is created and saved otherwise.
            // IsGUIDFromFile records which case happened. On any exception the error is logged and
            // AutoLineGUID is left unchanged.
            FileStream fs = null;
            try {
                String strGuidPath = Common.BTS.GetGUIDDir();
                // The Hidden attribute is set only when the folder is newly created; an existing
                // folder keeps its current attributes.
                if (!Directory.Exists(strGuidPath)) {
                    Directory.CreateDirectory(strGuidPath);
                    FileAttributes fileAttr = File.GetAttributes(strGuidPath);
                    File.SetAttributes(strGuidPath, fileAttr | FileAttributes.Hidden);
                }
                string guid = String.Empty;
                string guidfile = strGuidPath + "\\guid.dat";
                if (File.Exists(guidfile)) {
                    AutoLine.GUIDInfo.IsGUIDFromFile = true;
                    using (fs = new FileStream(guidfile, FileMode.OpenOrCreate, FileAccess.Read)) {
                        BinaryReader br = new BinaryReader(fs);
                        // The read length is the length of a default-format GUID string, 36
                        // characters such as 8-4-4-4-12 hex digits with hyphens, which UTF-8
                        // encodes as 36 bytes, matching what the else branch writes.
                        int byteCount = Guid.NewGuid().ToString().Length;
                        byte[] byteName = new byte[byteCount];
                        br.Read(byteName, 0, byteCount);
                        guid = Encoding.UTF8.GetString(byteName);
                        br.Close();
                    }
                } else {
                    // The file was not there, so FileMode.OpenOrCreate creates it and the new
                    // GUID's UTF-8 bytes become the stored value for later starts.
                    AutoLine.GUIDInfo.IsGUIDFromFile = false;
                    guid = Guid.NewGuid().ToString();
                    using (fs = new FileStream(guidfile, FileMode.OpenOrCreate, FileAccess.Write)) {
                        BinaryWriter bw = new BinaryWriter(fs);
                        byte[] byteName = Encoding.UTF8.GetBytes(guid);
                        bw.Write(byteName, 0, byteName.Length);
                        bw.Close();
                    }
                }
                AutoLine.GUIDInfo.AutoLineGUID = guid;
            } catch (Exception exp) {
                Common.LogFile.LogErr(string.Format("InitGUID {0}", exp.ToString()));
            } finally {
                if (fs != null) {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// 初始化数据库连接参数
        /// </summary>
        private void InitMySql() {
            // These are static fields on the shared helper, so they apply to every later
            // MySqlHelper user in the process; they are set before LoadConfig and before any child
            // window is built.
            Common.MySqlHelper.DbName = "bts63";
            Common.MySqlHelper.UserName = "BtsClient";
            Common.MySqlHelper.Pwd = "<DB_PASSWORD>";
        }

        /// <summary>
        /// Must run after the constructor, because it uses _downLoadWnd and the loaded _sysConfig.
        /// The branches below pick child windows and button visibility from sysSet.StartModee.
        /// </summary>
        private void InitWnd() {

            InitViewBtn();
            // wndProc
            _wndProc.Parent = this;

            // set window handle
            _downLoadWnd.ReceiveHandle = _wndProc.Handle;

            common.CommonAlarmVoice.Instance.SysConfig = _sysConfig;

            // The backup check runs outside auto-line modes, and also in ChargeDischarge even if
            // that mode counts as auto-line; the window is created and started only when
            // BackupManager reports at least one task.
            if ((!Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee)) ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.ChargeDischarge) {
                if (BTS.Download.BackupManager.GetAllTask().Count > 0) {
                    _backupWnd = new BTS.Download.BackupWnd(
                        _dicClient,
                        _sysConfig
                        );
                    _backupWnd.Start();
                }
            }
            // In auto-line modes exactly one cell window is created: the plus variant when IsPlus
            // holds, otherwise the standard one after InitGUID, since that path uses the persisted
            // identifier.
            if (Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee)) {
                _nwCaliUIWnd = new NwCaliUI.NwCaliUI(Title, Common.SysConfigParam.Language_Tpye.None);
                _nwCaliUIWnd.IsAutoLineCali = true;
                if (Common.SystemSet.IsPlus(_sysConfig.sysSet.StartModee)) {
                    _MiniCellPlusWnd = new MiniCell352.MiniCell(Common.SystemSet.Text(_sysConfig.sysSet.StartModee), _sysConfig, true);
                } else {
                    InitGUID();     // 初始化GUID
                    MiniCellWndInit();
                }

                if (_miniCellWnd != null) {
                    // A Form must have TopLevel set to false before it is added to another
                    // control's Controls collection; WinForms rejects adding a top-level form as a
                    // child.
                    _miniCellWnd.TopLevel = false;
                    panelPief.Controls.Add(_miniCellWnd);


                    _miniCellWnd.nwCaliUIWnd = _nwCaliUIWnd;
                    _miniCellWnd.Show();
                    _miniCellWnd.Dock = DockStyle.Fill;
                    // Both cell windows route SelectedDev and SelectedFix to the same two
                    // handlers, so a selection in either window is handled by the same code.
                    _miniCellWnd.SelectedDev += new EventHandler(_miniCellWnd_SelectedDev);
                    _miniCellWnd.SelectedFix += new EventHandler(_miniCellWnd_SelectedFix);
                    _miniCellWnd._StartUpFTP += StartUpTFTP;
                    IniAutoLineStopSignfollowBind();
                    // When the stored btnItem setting reads 1, the process is started and the
                    // button state is set to on; any other value only sets the button state to
                    // off.
                    if (1 == _miniCellWnd.AutoLinee.ReadIniInt("btnItem", "1")) {
                        _miniCellWnd.StartProcess();
                        _miniCellWnd.btnItem(true);
                    } else {
                        _miniCellWnd.btnItem(false);
                    }
                    // Only the standard cell window starts the auto-line thread, the fire-alarm
                    // TCP link and the CSV writing thread here; the plus branch below calls none
                    // of them.
                    _miniCellWnd.InitAutoLineThread();

                    //初始化火警的Tcp
                    _miniCellWnd.InitFireAlarmTcp();
                    _miniCellWnd.RealTimeWritecsvThread();
                } else if (_MiniCellPlusWnd != null) {
                    // The plus window gets a new NwCaliUI built here, not the instance created
                    // above, whose IsAutoLineCali was set to true.
                    _nwCaliUIWnd = new NwCaliUI.NwCaliUI(Title, Common.SysConfigParam.Language_Tpye.None);
                    _MiniCellPlusWnd.TopLevel = false;
                    panelPief.Controls.Add(_MiniCellPlusWnd);

                    _MiniCellPlusWnd.nwCaliUIWnd = _nwCaliUIWnd;
                    _MiniCellPlusWnd.Show();
                    _MiniCellPlusWnd.Dock = DockStyle.Fill;
                    _MiniCellPlusWnd.SelectedDev += new EventHandler(_miniCellWnd_SelectedDev);
                    _MiniCellPlusWnd.SelectedFix += new EventHandler(_miniCellWnd_SelectedFix);
                    _MiniCellPlusWnd._StartUpFTP += StartUpTFTP;
                    IniAutoLineStopSignfollowBind();
                    if (1 == _MiniCellPlusWnd.AutoLinePlus.ReadIniInt("btnItem", "1")) {
                        _MiniCellPlusWnd.StartProcess();
                        _MiniCellPlusWnd.btnItem(true);
                    } else {
                        _MiniCellPlusWnd.btnItem(false);
                    }

                } else {
                    // Reached in an auto-line mode when neither cell window exists after the
                    // branch above, for example if MiniCellWndInit left _miniCellWnd null; the
                    // mode is logged and nothing is embedded.
                    Common.LogFile.LogHit(string.Format("不是自动产线模式:{0}", _sysConfig.sysSet.StartModee));
                }
            }

            // The checks run in order and the first match wins. Quavilor modes hide the three
            // protection and flow buttons. S2 also hides the build-test and user-account buttons.
            // The PCBA voltage comparison mode hides another set. OnlineBussiness only makes the
            // email button visible.
            if (Common.SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee)) {
                btnPrtSet.Visible = false;
                btnFlowSet.Visible = false;
                btnGlobalPrt.Visible = false;
            } else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.S2) {
                btnPrtSet.Visible = false;
                btnFlowSet.Visible = false;
                btnGlobalPrt.Visible = false;
                btnBuildTest.Visible = false;

                btnPwd.Visible = false;
                btnLoginOut.Visible = false;
                btnUserManager.Visible = false;
            } else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.SamsumgPcbaVoltageComparison) {
                btnPrtSet.Visible = false;
                btnFlowSet.Visible = false;
                btnGlobalPrt.Visible = false;
                btnBuildTest.Visible = false;
                btnBtsDa.Visible = false;
                btnZwjList.Visible = false;
                btnDelHisData.Visible = false;
            } else if (Common.SystemSet.StartMode.OnlineBussiness == _sysConfig.sysSet.StartModee) {
                btnEmail.Visible = true;
               
            }

            // The export window is created with the field, so it is never null here; it receives
            // the same config instance as the other children.
            _exportLgWnd.SysConfig = _sysConfig;
        }

        /// <summary>
        /// Builds the pair lazily and only once. Checking _hisCndWnd alone is enough because both
        /// windows are created together.
        /// </summary>
        private void InitHisWnd() {
            if (_hisCndWnd != null) {
                return;
            }
            _hisCndWnd = new HistoryCondition();
            _hisResultWnd = new HistoryResult();


            // The condition window is shown but not added to any panel here; only the result
            // window goes into panelHistory.
            _hisCndWnd.TopLevel = false;
            _hisCndWnd.Show();
            _hisCndWnd.Dock = DockStyle.Fill;
            // The two windows keep references to each other, and the result window also shares the
            // control's download window and config objects.
            _hisCndWnd.ResultWnd = _hisResultWnd;

            _hisResultWnd.TopLevel = false;
            panelHistory.Controls.Add(_hisResultWnd);
            _hisResultWnd.Show();
            _hisResultWnd.Dock = DockStyle.Fill;
            _hisResultWnd.CndWnd = _hisCndWnd;
            _hisResultWnd.DownloadWnd = _downLoadWnd;
            _hisResultWnd.SysConfig = _sysConfig;
        }

        /// <summary>
        /// Handler that refreshes the beep button state when the alarm protection-code view raises
        /// its update event.
        /// </summary>
        private void _alarmPrtCode_UpdateBeebBtnEvent() {
            RefreshBeebBtn();
        }
    }
}
