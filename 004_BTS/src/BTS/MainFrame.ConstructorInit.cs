/*
 * Builds and wires up the main client window at startup and handles some of its later user
 * actions. The constructor runs a fixed sequence: registry, config backup and directory, database
 * parameters, icons, configuration, download window, language and optional update checks, updating
 * the splash status text before each step. InitWnd later embeds either the standard or the Plus
 * production-line window into the main panel, binds its events and hides menu buttons according to
 * the start mode. The history panes, the channel right-click menu hooks and the channel-mapping
 * dialog all read the shared _sysConfig, _currentClient and _currNode state. The channel-mapping
 * dialog sends the edited map back to the server.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using AutoLinePlusConfig = Common.AutoLinePlusConfig;
using Network;
using CommonCtrl;
using AutoLine;
using NwCaliUI;
using BTS.HistoryView;
using DevComponents.DotNetBar;
using BTSCS;
using Newtonsoft.Json;
using BTS.MiniCell352;
using BTS.Download;
using BTS.DownLoad;
using System.Threading.Tasks;
using System.IO.Pipes;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        private bool bTest = true;
        private string strUlr = string.Empty;
        private string strChlStatus = string.Empty;

        private string strTestData = string.Empty;

        private int nUpLoad = 1;
        private int nTestID = 1;

        private Dictionary<string, string> DicWorkType = new Dictionary<string, string>();

        /// <summary>
        /// Full path of a config file inside the client configuration directory, resolved when the
        /// form is created.
        /// </summary>
        private string BRIROREN_SPathFile = Path.Combine(Common.BTS.ConfigDir(), "SHBYD_ConfigInfo.config");
        private DevType.type DeviceType = DevType.CPV35_8_5;

        private ChlHisStatus chlStatus1 = new ChlHisStatus();

        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        private Dictionary<string, Network.Client> _dicClient = new Dictionary<string, Network.Client>();
        private Regedit.BTSRegedit _btsRegedit = new Regedit.BTSRegedit();
        private bool _isConfigExist = true;
        /// <summary>
        /// Named pipe server streams held by the form.
        /// </summary>
        private List<NamedPipeServerStream> _listPiepServer = new List<NamedPipeServerStream>();

        private DateTime _dateTimeLastPrintVer = DateTime.Now;

        private bool bMouseNoStillness = true;
        private DateTime lastMovingTime = DateTime.Now;
        private int _currGrade = -9;
        private Dictionary<string, DateTime> _dicLastNoDfDev = new Dictionary<string, DateTime>();
        private Dictionary<string, DateTime> _dicLastNoDfChl = new Dictionary<string, DateTime>();
        private Dictionary<ChlColor.type, PanelEx> _dicColorPanel = new Dictionary<ChlColor.type, PanelEx>();

        /// <summary>
        /// isOther matters only in an automatic production-line start mode, where a running
        /// instance reported by Program.RuningInstance marks this as an auto-line project;
        /// isCheckVersion only controls the immediate update check, not the fixed-time one.
        /// </summary>
        public MainFrame(bool isOther = false, bool isCheckVersion = true)
        {
            // The splash screen shows this status text while the step below runs; each later step
            // sets its own text the same way.
            Steps.StartInterface.StartInterface.Status = "客户端初始化组件";
            InitializeComponent();

            Icon = ProgramImage.Icon;

            LoadRegedit();

            Steps.StartInterface.StartInterface.Status = "客户端初始化备份配置文件";
            InitBackupConfig();

            Steps.StartInterface.StartInterface.Status = "客户端初始化创建配置目录";
            CreateConfigDir();
            Steps.StartInterface.StartInterface.Status = "客户端初始化数据库参数";

            // Database parameters are set before LoadConfig and before any window that might query
            // the database is created.
            InitMySql();
            Steps.StartInterface.StartInterface.Status = "客户端初始化加载图标";
            InitIcon();
            Steps.StartInterface.StartInterface.Status = "客户端初始化加载配置";
            LoadConfig();
            // Must follow LoadConfig, because _sysConfig is only filled from disk there.
            ShowInTaskBarWhenMin = _sysConfig.sysSet.ShowInTaskBarWhenMin;

            advTree1.Nodes.Clear();

            Steps.StartInterface.StartInterface.Status = "客户端初始化下载界面";
            // Built once here with the loaded config; InitWnd and InitHisWnd later reuse this same
            // instance rather than creating their own.
            _downLoadWnd = new DownLoadWnd(_sysConfig);
            AnimateChangeStateManager.Animate(_downLoadWnd, barStatusCurrent);

            Steps.StartInterface.StartInterface.Status = "客户端初始化语言";
            RefreshLanguage();

            if (InitUpdateConfig().IsEnabled)
            {
                // The version checks run on a thread-pool task so the constructor and UI thread
                // are not blocked; the splash status set inside may therefore change from a
                // background thread.
                Task.Run(async () =>
                {
                    if (isCheckVersion)
                    {
                        Steps.StartInterface.StartInterface.Status = "检查更新";
                        await CheckVersion();
                    }

                    //定时开启检查版本更新
                    if(_sysConfig.sysSet.UpdateTimerEnable)
                    {
                        // AutoUpdateTime must be a time-of-day string such as "02:30:00"; a
                        // malformed value makes TimeSpan.Parse throw inside the task, so no
                        // fixed-time check is scheduled and the constructor is unaffected.
                        TimeSpan setTime = TimeSpan.Parse(_sysConfig.sysSet.AutoUpdateTime);
                        CheckVersionAtFixedTime(setTime);
                    }
                });
            }
            else
            {
                // With updates disabled the manual check button is hidden as well, so no update
                // path is reachable.
                btnCheckVersion.Visible = false;
            }

            barDevTree.CanCustomize = false;

            // The splash closes here, before the auto-line checks below, which run with the main
            // form already initialised.
            Steps.StartInterface.StartInterface.Close();

            if (isOther && Common.SystemSet.IsAutoLineStartMode(SysConfig.sysSet.StartModee))
            {
                if (Program.RuningInstance() != null)
                {
                    isAutoLineProj = true;
                }
            }

            // The pan button is hidden in every automatic production-line start mode, whether or
            // not isOther was passed.
            if (Common.SystemSet.IsAutoLineStartMode(SysConfig.sysSet.StartModee))
            {
                btnPan.Visible = false;
            }

            EnumCheckClass.EnumCheck();
        }

        /// <summary>
        /// Returns the same instance held by the form, so changes made through it are seen by every
        /// window that received _sysConfig.
        /// </summary>
        public Common.SysConfigParam SysConfig
        {
            get { return _sysConfig; }
        }

        public Dictionary<string, Network.Client> DicClient
        {
            get { return _dicClient; }
        }

        public static string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Directory.CreateDirectory does nothing when the folder exists; any failure is only
        /// logged so startup continues.
        /// </summary>
        private void CreateConfigDir()
        {
            try
            {
                Directory.CreateDirectory(Common.BTS.ConfigDir());
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A failed voice initialisation is logged and then reported to the user as a tip in the
        /// alarm window, which is created on demand.
        /// </summary>
        private void LoadAlarm()
        {
            try
            {
                common.CommonAlarmVoice.Instance.InitVoice();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("LoadAlarm {0}", ex.ToString()));
                InitAlarmWnd();
                _alarmWnd.AddTip(null, 0, string.Empty, Common.Resource.Resource.startVoiceFailed, CurrentView.AlarmWnd.Lever.Tip);
            }

        }

        /// <summary>
        /// Gives the machine a persistent identifier for the auto-line: the first run writes a new
        /// GUID to guid.dat, later runs read it back, and IsGUIDFromFile records which case
        /// happened.
        /// </summary>
        private void InitGUID()
        {
            FileStream fs = null;
            try
            {
                //视图路径
                string strDir = Common.BTS.GetGUIDDir();
                if (!Directory.Exists(strDir))
                {
                    System.IO.Directory.CreateDirectory(strDir);

                    FileAttributes att = File.GetAttributes(strDir);
                    // The hidden attribute is applied only when the folder is created here; an
                    // existing folder keeps its attributes.
                    File.SetAttributes(strDir, att | FileAttributes.Hidden);
                }

                string strGUID = string.Empty;
                string strFile = strDir + @"\guid.dat";
                if (File.Exists(strFile))
                {
                    AutoLine.GUIDInfo.IsGUIDFromFile = true;

                    using (fs = new FileStream(strFile, FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        BinaryReader br = new BinaryReader(fs);
                        // A GUID in default string form is always 36 characters, all ASCII, so 36
                        // UTF-8 bytes hold exactly the value written below.
                        int nLen = Guid.NewGuid().ToString().Length;
                        byte[] buf = new byte[nLen];
                        br.Read(buf, 0, nLen);
                        strGUID = System.Text.Encoding.UTF8.GetString(buf);
                        br.Close();
                    }
                }
                else
                {
                    AutoLine.GUIDInfo.IsGUIDFromFile = false;

                    // Written as plain UTF-8 text with no length prefix, which matches the
                    // fixed-length read above.
                    strGUID = System.Guid.NewGuid().ToString();

                    using (fs = new FileStream(strFile, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        BinaryWriter br = new BinaryWriter(fs);
                        byte[] buf = System.Text.Encoding.UTF8.GetBytes(strGUID);
                        br.Write(buf, 0, buf.Length);
                        br.Close();
                    }
                }

                // Reached only when reading or writing succeeded; on an exception AutoLineGUID
                // keeps whatever value it had before.
                AutoLine.GUIDInfo.AutoLineGUID = strGUID;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("InitGUID {0}", ex.ToString()));
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// Sets the static database name and credentials on MySqlHelper that later database calls
        /// use; nothing connects here.
        /// </summary>
        private void InitMySql()
        {
            MySqlHelper.DbName = "bts63";
            MySqlHelper.UserName = "BtsClient";
            MySqlHelper.Pwd = "<db-password>";
        }

        /// <summary>
        /// Runs after construction; it relies on _downLoadWnd and _sysConfig already being set by
        /// the constructor.
        /// </summary>
        private void InitWnd()
        {
            
            InitViewBtn();
            _wndProc.Parent = this;

            // The download window posts its notifications to the handle of _wndProc, so the parent
            // must be set first.
            _downLoadWnd.ReceiveHandle = _wndProc.Handle;

            common.CommonAlarmVoice.Instance.SysConfig = _sysConfig;

            // Pending backup tasks are resumed only outside the auto-line modes, with QR_Wechat as
            // the one auto-line mode that still gets them.
            if (!SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) || SysConfig.sysSet.StartModee == SystemSet.StartMode.QR_Wechat)
            {
                if (Download.BackupManager.GetAllTask().Count > 0)
                {
                    _backupWnd = new Download.BackupWnd(_dicClient, _sysConfig);
                    _backupWnd.Start();
                }
            }

            if (Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                // Created for every auto-line mode and flagged for auto-line calibration; the
                // standard production-line window receives it below.
                _nwCaliUIWnd = new NwCaliUI.NwCaliUI(Title, _sysConfig.Language);
                _nwCaliUIWnd.IsAutoLineCali = true;

                if (Common.SystemSet.IsPlus(_sysConfig.sysSet.StartModee))               
                {
                    _MiniCellPlusWnd = new MiniCell352.MiniCell(Common.SystemSet.Text(_sysConfig.sysSet.StartModee), _sysConfig,true);
                }
                else
                {
                    // The GUID is loaded only on the standard path, before its window is built, so
                    // AutoLine.GUIDInfo is filled when that window starts.
                    InitGUID();
                    MiniCellWndInit();
                }

                // The standard window takes precedence; the Plus branch runs only when no standard
                // window exists.
                if (_miniCellWnd != null)
                {
                    _miniCellWnd.TopLevel = false;
                    panelPief.Controls.Add(_miniCellWnd);
                    _miniCellWnd.nwCaliUIWnd = _nwCaliUIWnd;
                    // Only the two calibration start modes get the fixture map that the
                    // calibration window uses to translate device channels.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.NWCALIBRATION_DEFAULT || _sysConfig.sysSet.StartModee == SystemSet.StartMode.NWCALIBRATION_V4)
                    {
                        foreach (FixtureConfig fixCfg in _miniCellWnd.AutoLineConfig.ListFixtureConfig)
                        {
                            int nRealCount = _miniCellWnd.AutoLineConfig.PlcCount;
                            // Builds (device, flat channel index, fixture): DevID is shifted to
                            // 1-based and unit/channel are flattened with PlcCount channels per
                            // unit, e.g. DevID 0, UnitID 2, ChlID 3, PlcCount 8 gives (1, 10,
                            // FixID).
                            Tuple<int, int, int> realToFix = new Tuple<int, int, int>(fixCfg.DevID + 1, (fixCfg.UnitID - 1) * nRealCount + fixCfg.ChlID - 1, fixCfg.FixID);
                            _nwCaliUIWnd.ListDevToRealAndFix.Add(realToFix);
                        }
                    }
                    _miniCellWnd.Show();
                    _miniCellWnd.Dock = DockStyle.Fill;
                    _miniCellWnd.SelectedDev += new EventHandler(_miniCellWnd_SelectedDev);
                    _miniCellWnd.SelectedFix += new EventHandler(_miniCellWnd_SelectedFix);
                    _miniCellWnd._StartUpFTP += StartUpTFTP;

                    // Binding happens after the window is shown and its events are attached, for
                    // both window kinds.
                    IniAutoLineStopSignfollowBind();

                    // A stored btnItem value of 1 starts the process and sets the button to its
                    // active state; any other value only sets the inactive state.
                    if (1 == _miniCellWnd.AutoLinee.ReadIniInt("btnItem", "1"))
                    {
                        _miniCellWnd.StartProcess();
                        _miniCellWnd.btnItem(true);
                    }
                    else
                    {
                        _miniCellWnd.btnItem(false);
                    }
                    // These background threads are started whether or not the process was started
                    // above.
                    _miniCellWnd.InitAutoLineThread();
                    _miniCellWnd.InitFireAlarmTcp();
                    
                    _miniCellWnd.RealTimeWritecsvThread();
                }
                else if (_MiniCellPlusWnd != null)
                {
                    // The Plus window gets a new NwCaliUI instance, created here without the
                    // IsAutoLineCali flag set above.
                    _nwCaliUIWnd = new NwCaliUI.NwCaliUI(Title, _sysConfig.Language);
                    _MiniCellPlusWnd.TopLevel = false;
                    panelPief.Controls.Add(_MiniCellPlusWnd);
                    _MiniCellPlusWnd.nwCaliUIWnd = _nwCaliUIWnd;                  
                    _MiniCellPlusWnd.Show();
                    _MiniCellPlusWnd.Dock = DockStyle.Fill;
                    _MiniCellPlusWnd.SelectedDev += new EventHandler(_miniCellWnd_SelectedDev);
                    _MiniCellPlusWnd.SelectedFix += new EventHandler(_miniCellWnd_SelectedFix);
                    _MiniCellPlusWnd._StartUpFTP += StartUpTFTP;

                    IniAutoLineStopSignfollowBind();

                    if (1 == _MiniCellPlusWnd.AutoLinePlus.ReadIniInt("btnItem", "1"))
                    {
                        _MiniCellPlusWnd.StartProcess();
                        _MiniCellPlusWnd.btnItem(true);
                    }
                    else
                    {
                        _MiniCellPlusWnd.btnItem(false);
                    }
                }
                else
                {
                    // Reached when the mode counts as auto-line but neither window was created,
                    // and is only logged.
                    LogFile.LogHit(string.Format("不是自动产线模式:{0}",_sysConfig.sysSet.StartModee));
                }
            }


            // Menu visibility is chosen per start mode; only one branch applies, and modes not
            // listed keep the designer's visibility.
            if (Common.SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                btnPrtSet.Visible = false;
                btnFlowSet.Visible = false;
                btnGlobalPrt.Visible = false;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ELTANEX520 )
            {
                //隐藏菜单，产线UI不显示
                btnPrtSet.Visible = false;
                btnFlowSet.Visible = false;

                // 不做要求拿掉的菜单
                btnGlobalPrt.Visible = false;

                btnBuildTest.Visible = false;
                btnPwd.Visible = false;
                btnLoginOut.Visible = false;
                btnUserManager.Visible = false;
            }
            else if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.FOURTH_LAYER)
            {
                btnPrtSet.Visible = false;
                btnFlowSet.Visible = false;

                // 不做要求拿掉的菜单
                btnGlobalPrt.Visible = false;

                btnBuildTest.Visible = false;
                btnBtsDa.Visible = false;
                btnZwjList.Visible = false;
                btnDelHisData.Visible = false;
                btnTip.Visible = false;
                btnBackup.Visible = false;
                btnDownload.Visible = false;
                btnBeep.Visible = false;
            }
            else if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.QR_Wechat)
            {
                // QR_Wechat is the only mode here that turns a button on rather than off.
                btnEmail.Visible = true;

            }
        }

        /// <summary>
        /// Builds the history condition and result panes once; later calls return at once because
        /// _hisCndWnd is already set.
        /// </summary>
        private void InitHisWnd()
        {
            if (_hisCndWnd != null)
            {
                return;
            }

            _hisCndWnd = new HistoryCondition();
            _hisResultWnd = new HistoryResult();
            _hisResultWndFix = new HistoryResultFix();

            _hisCndWnd.TopLevel = false;
            panelHisSetting.Controls.Add(_hisCndWnd);
            _hisCndWnd.Show();
            _hisCndWnd.Dock = DockStyle.Fill;
            _hisCndWnd.ResultWnd = _hisResultWnd;

            _hisResultWnd.TopLevel = false;
            // Removing and re-adding the status bar puts it after the result window in the
            // collection, so WinForms docks it first and the Fill-docked result window takes the
            // remaining space.
            panelHistory.Controls.Remove(batStatusHistory);
            panelHistory.Controls.Add(_hisResultWnd);
            panelHistory.Controls.Add(batStatusHistory);
            _hisResultWnd.Show();
            _hisResultWnd.Dock = DockStyle.Fill;

            // The two panes reference each other, and the result pane also shares the
            // constructor's download window and config.
            _hisResultWnd.CndWnd = _hisCndWnd;
            _hisResultWnd.DownloadWnd = _downLoadWnd;
            _hisResultWnd.SysConfig = _sysConfig;
        }
        
        private void _alarmPrtCode_UpdateBeebBtnEvent()
        {
            RefreshBeebBtn();
        }

        /// <summary>
        /// Attaches the static delegates ChlViewRightMenu calls back into; each is attached only
        /// when still null, so calling this on every menu opening never stacks duplicate handlers.
        /// </summary>
        private void InitInvoke()
        {
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SYVATIA_1 
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.IXBEREX_GAS_1
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52_HEIGHT_TEST 
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.NWD_TEST)
            {
                // The device-move lookup is offered only in these four start modes and only once
                // the standard production-line window exists.
                if (_miniCellWnd != null && ChlViewRightMenu.GetDeviceMove_2Info == null)
                {
                    ChlViewRightMenu.GetDeviceMove_2Info += new ChlViewRightMenu.DelegateGetDeviceMove_2Info(_miniCellWnd.AutoLinee.GetDeviceMove_2Info);
                }
            }

            if (ChlViewRightMenu.LookForFixStatus == null)
            {
                ChlViewRightMenu.LookForFixStatus += LookForFixStatus;
            }

            if (ChlViewRightMenu.transferAutoLine == null && _miniCellWnd!=null )
            {
                // The lambda reads _miniCellWnd when it is invoked, returning that window's
                // AutoLinee at call time.
                ChlViewRightMenu.transferAutoLine += () =>
                {
                    return _miniCellWnd.AutoLinee;
                };
            }
        }

        /// <summary>
        /// Prepares the channel-view context menu just before it opens, from the current selection
        /// and the channel under the mouse.
        /// </summary>
        private void OnMenuChlViewOpening()
        {
            List<Channel> listChl = LookForCurrNodeSelectedChl();
            Channel channelMouseIn = LookForCurrNodeMouseInChl();
            // Production mode is computed once and passed to every item, so all items decide their
            // state from the same answer.
            bool isProductionMode = GetProductionMode(listChl);

            foreach (ToolStripItem item in _contextMenuStripChlView.Items)
            {
                if (item is SysConfigParam.ToolStripRightMenuItem)
                {
                    // Delegates are hooked before the first item is prepared, because the menu
                    // code may call them while deciding item state.
                    InitInvoke();

                    ChlViewRightMenu.OnMenuChlViewOpening(item as SysConfigParam.ToolStripRightMenuItem, _sysConfig, _currentClient, _currNode, channelMouseIn, listChl, isProductionMode);
                    foreach (SysConfigParam.ToolStripRightMenuItem subItem in (item as SysConfigParam.ToolStripRightMenuItem).DropDownItems)
                    {
                        // Each dropdown child of a right-menu item gets the same preparation as
                        // its parent, one level deep only.
                        if (subItem != null)
                            ChlViewRightMenu.OnMenuChlViewOpening(subItem, _sysConfig, _currentClient, _currNode, channelMouseIn, listChl, isProductionMode);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if any selected channel's fixture is in Production mode. An empty list, no
        /// production-line window, or ELTANEX520 mode all give false. The Plus window is checked
        /// before the standard one.
        /// </summary>
        public bool GetProductionMode(List<Channel> listChl)
        {
            bool isProductionMode = false;

            foreach (var item in listChl)
            {
                if (_MiniCellPlusWnd != null)
                {
                    // A channel whose fixture status cannot be found counts as not in production,
                    // and the scan moves to the next channel.
                    AutoLinePlusConfig.FixStatusPlus status = LookForFixStatus_Plus(item);

                    if (status == null || status.Modee != AutoLinePlusConfig.FixMode.Mode.Production)
                    {
                        continue;
                    }
                    else
                    {
                        isProductionMode = true;
                        break;
                    }
                }
                else if (_miniCellWnd != null)
                {
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ELTANEX520)
                    {
                        // This break ends the whole scan, so in ELTANEX520 mode the result stays
                        // false even when the standard window exists.
                        break;
                    }
                    AutoLine.FixtureStatus status = LookForFixStatus(item);

                    if (status == null || status.Modee != AutoLine.FixtureStatus.Mode.production)
                    {
                        continue;
                    }
                    else
                    {
                        isProductionMode = true;
                        break;
                    }
                }
            }

            return isProductionMode;

        }
        /// <summary>
        /// Handles the server's channel-map reply: it acts only when the event's server, device
        /// type and device ID match the selected device node of the current client.
        /// </summary>
        private void OnChlMap(NetEvent e)
        {
            if (_currentClient == null || _currentClient.SvrIP != e.SvrIP)
                return;

            if (_currNode == null || _currNode.NodeType != NodeEx.type.device)
                return;

            if (_currNode.SvrIP != e.SvrIP || _currNode.DeviceType != (DevType.type)e.DevType || _currNode.DevID != e.DevID)
                return;

            ChlMap.ChlMapView frmMap = e.Msg1 as ChlMap.ChlMapView;

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SYVATIA_1
                || Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                || Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
            {
                frmMap.EnableSaveAll = true;
            }

            // Msg1 carries the map dialog and Msg2 the per-channel type table reported by the
            // device.
            byte[] buf = e.Msg2 as byte[];

            if (frmMap == null || buf == null)
                return;

            List<ChlMap.MapNodeChl> ListMap = new List<ChlMap.MapNodeChl>();

            // Each non-zero byte becomes a mappable real channel, with the byte as its channel
            // type and its index as the real channel number; for buffer {0,3,0,5} the nodes are
            // (type 3, real 1) and (type 5, real 3).
            for (uint i = 0; i < buf.Count(); i++)
            {
                if (buf[i] != 0)
                {
                    ChlMap.MapNodeChl MapNode = new ChlMap.MapNodeChl((ChlType.type)buf[i], i);
                    ListMap.Add(MapNode);
                }
            }
            //new
            frmMap.ListMap = ListMap;

            //old
            string oldMap = string.Empty;
            List<PacketDelChlMap.ChlMap> ListOldMap = new List<PacketDelChlMap.ChlMap>();
            // The device's current channels supply the existing mapping shown in the dialog and
            // the old map sent with an update.
            List<Channel> ListChl = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
            foreach (Channel chl in ListChl)
            {
                bool isDeaselected = true;
                // A channel can be deselected in the dialog only when its work type allows mapping
                // and it is neither a parallel main channel nor a parallel member.
                if (!WorkType.AllowMap(chl.WorkTypee))
                {
                    isDeaselected = false;
                }
                else if (chl.ParallChls.Count > 0 || chl.ParallMainChl != null)
                {
                    isDeaselected = false;
                }

                // Auxiliary ID 0 marks the channel itself; its auxiliary channels are added below
                // with their own IDs and the same deselect flag.
                frmMap.AddExitMap((uint)chl.UnitID, (uint)chl.ChlID, 0, (uint)chl.RealChlID, isDeaselected);

                PacketDelChlMap.ChlMap OldChl = new PacketDelChlMap.ChlMap();
                OldChl.UnitIDMap = chl.UnitID;
                OldChl.ChlIDMap = (byte)chl.ChlID;
                OldChl.AuxChlIDMap = (byte)0;
                OldChl.RealChlID = (byte)chl.RealChlID;

                // Each entry is logged as unit-channel-aux-real, separated by spaces.
                oldMap +=
                    string.Format("{0}-{1}-{2}-{3} ",
                   OldChl.UnitIDMap,
                   OldChl.ChlIDMap,
                   OldChl.AuxChlIDMap,
                   OldChl.RealChlID
                    );

                ListOldMap.Add(OldChl);

                foreach (AuxChl aux in chl.ListAuxChl)
                {
                    frmMap.AddExitMap((uint)chl.UnitID, (uint)chl.ChlID, (uint)aux.AuxID, (uint)aux.RealChlID, isDeaselected);

                    PacketDelChlMap.ChlMap OldAux = new PacketDelChlMap.ChlMap();
                    OldAux.UnitIDMap = chl.UnitID;
                    OldAux.ChlIDMap = (byte)chl.ChlID;
                    OldAux.AuxChlIDMap = (byte)aux.AuxID;
                    OldAux.RealChlID = (byte)aux.RealChlID;

                    oldMap +=
                        string.Format("{0}-{1}-{2}-{3} ",
                       OldAux.UnitIDMap,
                       OldAux.ChlIDMap,
                       OldAux.AuxChlIDMap,
                       OldAux.RealChlID
                        );

                    ListOldMap.Add(OldAux);
                }
            }

            // Nothing is sent when the dialog is cancelled.
            if (frmMap.ShowDialog() == DialogResult.OK)
            {
                string newMap = string.Empty;
                string newMapSimple = string.Empty;
                List<PacketSetChlMapDb.ChlMap> ListNewMap = new List<PacketSetChlMapDb.ChlMap>();
                List<ProtocSetMapToDBEx.Types.ChlMap> ListNewMapEx = new List<ProtocSetMapToDBEx.Types.ChlMap>();
                foreach (ChlMap.MapNodeChl node in ListMap)
                {
                    // Only nodes the user mapped are included; unmapped real channels are left out
                    // of both logs and both lists.
                    if (node.IsMaped)
                    {
                        newMap +=
                                    string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6} ",
                                   _currNode.DeviceType,
                                   _currNode.DevID,
                                   node.MapChannel.MapUnitID,
                                   node.MapChannel.MapChlID,
                                   node.RealChlID,
                                   node.MapChannel.MapAuxChlID,
                                   node.ChannelType
                                    );
                        newMapSimple +=
                                    string.Format("{0}-{1}-{2}-{3} ",
                                   node.MapChannel.MapUnitID,
                                   node.MapChannel.MapChlID,
                                   node.MapChannel.MapAuxChlID,
                                   node.RealChlID
                                    );

                        // SaveAll chooses the extended message format, which also carries the
                        // channel type; otherwise the byte-sized packet format is used for the
                        // single device.
                        if (frmMap.SaveAll)
                        {
                            ProtocSetMapToDBEx.Types.ChlMap.Builder NewMapEx = ProtocSetMapToDBEx.Types.ChlMap.DefaultInstance.ToBuilder();
                            NewMapEx.UnitID = (int)node.MapChannel.MapUnitID;
                            NewMapEx.ChlID = (int)node.MapChannel.MapChlID;
                            NewMapEx.AuxChlID = (int)node.MapChannel.MapAuxChlID;
                            NewMapEx.RealChlID = (int)node.RealChlID;
                            NewMapEx.ChlType = (int)node.ChannelType;

                            ListNewMapEx.Add(NewMapEx.Build());
                        }
                        else
                        {
                            PacketSetChlMapDb.ChlMap NewMap = new PacketSetChlMapDb.ChlMap();
                            NewMap.UnitIDMap = (byte)node.MapChannel.MapUnitID;
                            NewMap.ChlIDMap = (byte)node.MapChannel.MapChlID;
                            NewMap.AuxChlIDMap = (byte)node.MapChannel.MapAuxChlID;
                            NewMap.RealChlID = (byte)node.RealChlID;

                            ListNewMap.Add(NewMap);
                        }
                    }
                }
                LogFile.LogHit(string.Format("映射{0}-{1}-{2} 单元-通道-辅助通道-真实通道\n原有映射{3}\n新映射{4}", _currNode.SvrIP, _currNode.DeviceType, _currNode.DevID,oldMap,newMapSimple));
                if (frmMap.SaveAll)
                {
                    // With SaveAll the same new map is sent to every device ID from 1 to
                    // TotalDevCount, and only when a standard production-line window of this
                    // device type exists; otherwise nothing is sent.
                    if (_miniCellWnd != null && _miniCellWnd.DeviceType == _currNode.DeviceType)
                    {
                        for (ushort id = 1; id <= _miniCellWnd.AutoLineConfig.TotalDevCount; id++)
                        {
                            _currentClient.SendSetMapDbEx(_miniCellWnd.DeviceType, id, ListNewMapEx);
                        }

                        LogAction.WriteLine(LogAction.LogType.Setup, _currentClient.UserInfo.UserStr, " ", ListChl, newMap);
                    }
                }
                else
                {
                    // The single-device update sends both the old and the new mapping lists for
                    // the selected device.
                    _currentClient.SendSetChlMapDb(_currNode.DeviceType, _currNode.DevID, ListOldMap, ListNewMap);
                    LogAction.WriteLine(LogAction.LogType.Setup, _currentClient.UserInfo.UserStr, " ", ListChl, newMap);
                }
            }
        }

        /// <summary>
        /// Brings the shared download window forward when already visible; otherwise shows it,
        /// restores it from minimised and focuses it.
        /// </summary>
        private void ShowDownLoadWnd()
        {
            if (_downLoadWnd.Visible)
            {
                _downLoadWnd.Activate();
                _downLoadWnd.Focus();
            }
            else
            {
                _downLoadWnd.Show();
                if (_downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    _downLoadWnd.WindowState = FormWindowState.Normal;
                }
                _downLoadWnd.Focus();
            }
        }
    }
}
