/*
 * Picks and builds the MiniCell window for the configured start mode, and runs the main form's
 * start-up and tear-down. Registration is read from the registry or a temp-folder file into
 * _btsRegedit. Configuration is read into _sysConfig, and the configuration folder is archived
 * when the stored version changes. The Load handler then wires the channel views, starts
 * background threads and API services, and records the run; Dispose releases the owned windows.
 * LoadConfig reads _btsRegedit.StartMode without a null check, so LoadRegedit, which always leaves
 * it non-null, must come first. InitBackupConfig sets _isEnableCutoffVolt, which LoadConfig reads,
 * so it has to run before LoadConfig for that flag to count.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using System.Threading;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using BTS.ChlView;
using Common;
using Bramedor.BTS.Service;
using Microsoft.Win32;
using Tftp.Net;

using CommonCtrl;
using BTS.Download;
using BTS.MiniCell352;
using BTS.CurrentView;
using BTS.MenuBarView;
using BTS.HistoryView;
using BTS.Manual.PAN;
using Regedit;

using System.Windows.Forms.DataVisualization.Charting;
using NwCaliUI;
using common;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        /// <summary>
        /// 创建小电池壳的MiniCell
        /// </summary>
        private void MiniCellWndInit()
        {
            // Each start mode maps to a fixed layout name, and every window is built with the same
            // _sysConfig and false as its last argument, so only the name differs between cases. A
            // mode with no case reaches the default branch, which only logs. In that case
            // _miniCellWnd keeps whatever it held before, so code that uses it after this call has
            // to allow for that.
            switch (_sysConfig.sysSet.StartModee)
            {
                case Common.SystemSet.StartMode.MM352_10:
                    _miniCellWnd = new MiniCell("10MMMForm", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_10Cap:
                    _miniCellWnd = new MiniCell("10MMMCap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_10SOC:
                    _miniCellWnd = new MiniCell("10MMMSOC", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_10DCR:
                    _miniCellWnd = new MiniCell("10MMMDCR", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_10MCRSOC:
                    _miniCellWnd = new MiniCell("10MMMDCRSOC", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_10MDCRSOCAuto:
                    _miniCellWnd = new MiniCell("10MMMDCRSOCAuto", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_10MDCRSOCAutoSub:
                    _miniCellWnd = new MiniCell("10MMMDCRSOCAutoSub", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_6_1:
                    _miniCellWnd = new MiniCell("6_1", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_10_1:
                    _miniCellWnd = new MiniCell("10_1", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352Au:
                    _miniCellWnd = new MiniCell("M2AuForm", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352AuCap:
                    _miniCellWnd = new MiniCell("M2AUCap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352AuDCR:
                    _miniCellWnd = new MiniCell("M2AuDCR", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_6_Sys_N2:
                    _miniCellWnd = new MiniCell("N2", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_7_Sys_STF:
                    _miniCellWnd = new MiniCell("STF", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_8_Sys_TSC132:
                    _miniCellWnd = new MiniCell("TSC132", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_9_Sys_TSC432:
                    _miniCellWnd = new MiniCell("TSC432", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_10_Sys_MTW:
                    _miniCellWnd = new MiniCell("MTW", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_3PT_02Cap:
                    _miniCellWnd = new MiniCell("3PTCap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_3PT_02Form:
                    _miniCellWnd = new MiniCell("3PTForm", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_11_Sys_KBAuto:
                    _miniCellWnd = new MiniCell("KbAuto", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_12_Sys_PxQa:
                    _miniCellWnd = new MiniCell("PxQa", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_13_Sys_BydDcr8ch:
                    _miniCellWnd = new MiniCell("BydDcr8ch", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_8_Shorting:
                    _miniCellWnd = new MiniCell("Shorting", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_9_FTW:
                    _miniCellWnd = new MiniCell("FTW", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_9_FTWCap:
                    _miniCellWnd = new MiniCell("FTWCap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_9_FTWSOC:
                    _miniCellWnd = new MiniCell("FTWSOC", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_14_Sys_BydDcr256ch:
                    _miniCellWnd = new MiniCell("BydDcr256ch", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_15_Sys_XwdDcr256ch:
                    _miniCellWnd = new MiniCell("XwdDcr256ch", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_16_Sys_Shorting_TFE:
                    _miniCellWnd = new MiniCell("Shorting_TFE", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_WX_Han_Form:
                    _miniCellWnd = new MiniCell("WXHanForm", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_WX_Han_Cap:
                    _miniCellWnd = new MiniCell("WXHanCap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_WX_JT_Form:
                    _miniCellWnd = new MiniCell("WXJTForm", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_WX_JT_Cap:
                    _miniCellWnd = new MiniCell("WXJTCap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_17_Sys_WXDcir:
                    _miniCellWnd = new MiniCell("WXDcir", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_0_18_Sys_DRAVOBEX:
                    _miniCellWnd = new MiniCell("DRAVOBEX", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_QH_Auto_Form:
                    _miniCellWnd = new MiniCell("QHAutoForm", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_QH_Auto_Cap:
                    _miniCellWnd = new MiniCell("QHAutoCap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_QH_Manual_Cap:
                    _miniCellWnd = new MiniCell("QHManualCap", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352C_QHSY_Cap:
                    _miniCellWnd = new MiniCell("QHSYCap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_JNDCR:
                    _miniCellWnd = new MiniCell("JNDCR", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_Universal:
                    // This is the one case whose name comes from a resource string rather than a
                    // literal.
                    _miniCellWnd = new MiniCell(Common.Resource.Resource.Universal, _sysConfig, false);
                    break;

                // Three start modes fall through to the same "MiniCell" layout, so they get an
                // identical window.
                case Common.SystemSet.StartMode.MM352_L20:
                case Common.SystemSet.StartMode.MM352C_L20:
                case Common.SystemSet.StartMode.MM352C_MiniCell:
                    _miniCellWnd = new MiniCell("MiniCell", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_XJTN:
                    _miniCellWnd = new MiniCell("XJTN", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_ShortingM_AUTO:
                    _miniCellWnd = new MiniCell("ShortingMAUTO", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_DfdDcr2ch:
                    _miniCellWnd = new MiniCell("DfdDcr2ch", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_L52_Cap:
                    _miniCellWnd = new MiniCell("L52_Cap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_L52_Form:
                    _miniCellWnd = new MiniCell("L52_Form", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_JQ_DCR:
                    _miniCellWnd = new MiniCell("JQ_DCIR", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_PIEF_2PLUS6_MES:
                    _miniCellWnd = new MiniCell("PIEF_2+6_MES", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_C2_Form:
                    _miniCellWnd = new MiniCell("C2_Form", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352C_C2_Cap:
                    _miniCellWnd = new MiniCell("C2_Cap", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_ML:
                    _miniCellWnd = new MiniCell("ML", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_XWD_112:
                    _miniCellWnd = new MiniCell("XWD_112", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352_DalronoDcr256ch:
                    _miniCellWnd = new MiniCell("DALRONO_256", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_C2_Common:
                    _miniCellWnd = new MiniCell("C2_general", _sysConfig, false);
                    break;

                case Common.SystemSet.StartMode.MM352C_PIEF144:
                    _miniCellWnd = new MiniCell("PIEF144", _sysConfig, false);
                    break;

                // The plain MM352C mode shares the PIEF112 layout with MM352NL_PIEF112.
                case Common.SystemSet.StartMode.MM352C:
                case Common.SystemSet.StartMode.MM352NL_PIEF112:
                    _miniCellWnd = new MiniCell("PIEF112", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352NL_PIEF128:
                    _miniCellWnd = new MiniCell("PIEF128", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_AHLS_Soft_Form:
                    _miniCellWnd = new MiniCell("AHLS_Soft_Form", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_AHLS_Soft_Cap:
                    _miniCellWnd = new MiniCell("AHLS_Soft_Cap", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_AHLS_Shell_Form:
                    _miniCellWnd = new MiniCell("AHLS_Shell_Form", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_AHLS_Shell_Cap:
                    _miniCellWnd = new MiniCell("AHLS_Shell_Cap", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_MSGN_Form:
                    _miniCellWnd = new MiniCell("MSGN_Form", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_JMYW:
                    _miniCellWnd = new MiniCell("JMYW", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_AHLS_Lab:
                    _miniCellWnd = new MiniCell("AHLS_Lab", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_HLNY_OCV:
                    _miniCellWnd = new MiniCell("HLNY_OCV", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_WX_DCIR_1CH:
                    _miniCellWnd = new MiniCell("WX_DCIR_1CH", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352C_QHSYForm:
                    _miniCellWnd = new MiniCell("QHSYForm", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_HX4_DCR:
                    _miniCellWnd = new MiniCell("HX4_DCR", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_WX_JT_DCIR:
                    _miniCellWnd = new MiniCell("WX_JT_DCIR", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_CC_1200:
                    _miniCellWnd = new MiniCell("CC_1200", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_M6R:
                    _miniCellWnd = new MiniCell("M6R", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_MTW_5_10:
                    _miniCellWnd = new MiniCell("MTW_5_10", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_TMH_Shell:
                    _miniCellWnd = new MiniCell("TMH_Shell", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_HNSS_OCV:
                    _miniCellWnd = new MiniCell("HNSS_OCV", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_KX_From:
                    _miniCellWnd = new MiniCell("KX_From", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_KX_Cap:
                    _miniCellWnd = new MiniCell("KX_Cap", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_KX_DCIR:
                    _miniCellWnd = new MiniCell("KX_DCIR", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_Mtw:
                    _miniCellWnd = new MiniCell("MiniCellMtw", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_TJ_Space:
                    _miniCellWnd = new MiniCell("TJ_Space", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_WTT:
                    _miniCellWnd = new MiniCell("WTT", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_TJ_Space_DCR:
                    _miniCellWnd = new MiniCell("TJ_Space_DCR", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_BYD_DCIR:
                    _miniCellWnd = new MiniCell("BYD_DCIR", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352C_BYD_Form:
                    _miniCellWnd = new MiniCell("BYD_From", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352C_BYD_Cap:
                    _miniCellWnd = new MiniCell("BYD_Cap", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_HZHP144:
                    _miniCellWnd = new MiniCell("HZHP144", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_GLST_DCIR:
                    _miniCellWnd = new MiniCell("GLST_DCIR", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_T_CELL:
                    _miniCellWnd = new MiniCell("T_Cell", _sysConfig, false);
                    break;
                case Common.SystemSet.StartMode.MM352_CTE:
                    _miniCellWnd = new MiniCell("CTE", _sysConfig, false);
                    break;
                // The log line prints the enum value itself, so a mode added to the enum without a
                // case here shows up in the log by name or number.
                default:
                    Common.LogFile.LogErr(string.Format("不识别的启动模式:{0}", _sysConfig.sysSet.StartModee));
                    break;
            }
        }

        /// <summary>
        /// Runs when the list view reports a unit change. It is forwarded only to the capacity-sort
        /// window, and only if that window has been created; otherwise nothing happens.
        /// </summary>
        private void _listViewWnd_OnUnitSet(object sender, EventArgs e)
        {
            if (null != _capSortWnd)
            {
                _capSortWnd.RefreshUnit();
            }
        }

        /// <summary>
        /// Runs when the list view asks for the configuration to be saved, and passes the request
        /// straight to SaveConfig.
        /// </summary>
        private void _listViewWnd_OnSaveConfig(object sender, EventArgs e)
        {
            SaveConfig();
        }


        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so any Load handlers have finished before
            // the tray icon is shown and given its menu.
            base.OnLoad(e);

            NotifyIcon.Visible = true;
            NotifyIcon.ContextMenuStrip = contextMenuStripNotifyIcon;
        }


        private void MainFrame_Load(object sender, EventArgs e)
        {
            // If StartMutexPipe fails, start-up stops at once. _closeNoTip is set before Close so
            // that whatever reads it while closing already sees it. The return skips every later
            // step, so no views, threads or services are started.
            bool isSuccess = StartMutexPipe();
            if (false == isSuccess)
            {
                Common.LogFile.LogErr("启动客户端失败");
                _closeNoTip = true;
                Close();
                return;
            }

            // The pipe and WCF API managers start only when the registration lists
            // WindInLine_Ready2Charge. Both share the same DicClient and _sysConfig.
            if (_btsRegedit.StartMode.Contains((int)Common.SystemSet.StartMode.WindInLine_Ready2Charge))
            {
                _apiPipe = new PipeAPI.PipeApiManager();
                _apiPipe.Start(DicClient, _sysConfig);
                _apiWCF = new PipeAPI.WCFApiManager();
                _apiWCF.Start(DicClient, _sysConfig);
            }

            // The right-click menu and windows are built before the title is set. The start-up log
            // entry that follows takes this.Text, so RefreshTitle has to run first.
            InitRightMenu();
            InitWnd();
            RefreshTitle();

            Common.LogAction.WriteLine(Common.LogAction.LogType.APP_StartUp, " ", this.Text);

            // Whether the device tree auto-hides comes straight from the loaded configuration.
            barDevTree.AutoHide = _sysConfig.AutoHideDevTree;

            #region 主通道选中改变
            // Each view gets the configuration before its Init, and both views share one key
            // handler and one selection handler. That way the middle and small views react the
            // same way.
            panelViewMiddle.SysConfig = _sysConfig;
            panelViewMiddle.KeyDown += PanelViewMiddle_KeyDown;
            panelViewMiddle.SelectChanged += PanelViewMiddle_SelectChanged;
            //更新通道图 需要放在创建窗口完全完毕后开始
            panelViewMiddle.Init();

            panelViewSmall.SysConfig = _sysConfig;
            panelViewSmall.KeyDown += PanelViewMiddle_KeyDown;
            panelViewSmall.SelectChanged += PanelViewMiddle_SelectChanged;
            panelViewSmall.Init();
            #endregion

            #region 倍率
            // The zoom button shows BatterySize as a percentage; for example, a value of 100 is
            // shown as "100%".
            btnZoom.Text = _sysConfig.BatterySize.ToString() + "%";
            #endregion

            #region 报警
            LoadAlarm();
            #endregion

            // 初始化语言
            RefreshLanguage();
            // Colours, view, beep button and services are set up before RunThread and StatusThread
            // start the background work, so those threads begin with the final language and
            // colours.
            InitColorPanel();
            RefreshChlColor();
            RefreshView();
            RefreshBeebBtn();
            InitSvr();
            RunThread();
            RefreshStatusBar();
            StatusThread();

            InitHZHPThread();

            // The API server starts only when the registration lists MM352_CAPI, and it is given
            // the product version along with the clients and configuration.
            if (_btsRegedit.StartMode.Contains((int)Common.SystemSet.StartMode.MM352_CAPI))
            {
                _apiServer = new PipeAPI.ServerManager();
                _apiServer.Start(DicClient, _sysConfig, ProductVersion);
            }

            // _isConfigExist is cleared by LoadConfig when no configuration file was found. On
            // such a first run, the system settings dialog opens once the rest of start-up is in
            // place.
            if (false == _isConfigExist)
            {
                this.OnSystemSetting();
            }

            InitBackupWnd();
            InitbarLeftDockSiteDev();
            InitCleanUpZWJUpgradeResidue();
            InitExportDA();

            // The history line is written last, so it records the finished title from
            // RefreshTitle.
            WriteHisVerInfo();
        }

        private void LoadRegedit()
        {
            // The && short-circuits, so the CurrentUser hive is read only when LocalMachine gives
            // no result. The temp-folder file is tried only when both registry reads fail.
            if (!LoadSysRegeditCode(Registry.LocalMachine) && !LoadSysRegeditCode(Registry.CurrentUser))
            {
                // If TEMP is not set, Path.GetTempPath is used instead. Create does nothing when
                // the folder already exists, so this step is harmless on later runs. For example,
                // with TEMP=C:\Temp, the path read is C:\Temp\<vendor folder>\BtsRegedit.
                string tempFolder = (Environment.GetEnvironmentVariable("TEMP") ?? Path.GetTempPath()) + "\\BRAMEDOR";
                DirectoryInfo di = new DirectoryInfo(tempFolder);
                di.Create();
                tempFolder += "\\BtsRegedit";
                if (System.IO.File.Exists(tempFolder))
                {
                    // The file is read only when it exists. If it does not exist, or if
                    // deserializing yields null, the check below supplies an empty registration.
                    _btsRegedit = Serializer.DeserializeBinary<BTSRegedit>(tempFolder, Encoding.UTF8, "BTS.MainFrame.LoadRegedit");
                }
            }

            // After this point _btsRegedit is never null, whichever source succeeded. This is what
            // lets LoadConfig and MainFrame_Load read its StartMode directly.
            if (null == _btsRegedit)
            {
                _btsRegedit = new BTSRegedit();
            }

            // A process-wide flag is set from the registration, so code outside this form can test
            // for MM352_CAPI without holding _btsRegedit.
            Common.BTS.IsRegditCAPI = _btsRegedit.StartMode.Contains((int)Common.SystemSet.StartMode.MM352_CAPI);
            
        }

        /// <summary>
        /// Returns true only when both registry values were read and the date parsed. Any missing
        /// key gives false.
        /// </summary>
        private bool LoadSysRegeditCode(RegistryKey rtLocalMachine)
        {
            //读注册信息
            try
            {
                RegistryKey RegeditKey;
                // The keys are opened writable. Under LocalMachine this can throw without enough
                // rights; the catch below turns that into false, and LoadRegedit then tries
                // CurrentUser.
                RegeditKey = rtLocalMachine.OpenSubKey("SOFTWARE", true);
                if (null == RegeditKey)
                {
                    return false;
                }
                RegeditKey = RegeditKey.OpenSubKey("BRAMEDOR", true);
                if (null == RegeditKey)
                {
                    return false;
                }

                RegeditKey = RegeditKey.OpenSubKey("BTSClient8.0", true);
                if (null == RegeditKey)
                {
                    return false;
                }

                // GetValue returns null for a value that is not there, so ToString throws. The
                // catch then logs the error and returns false.
                string sCode = RegeditKey.GetValue("RegeditCode").ToString();
                string strDate = RegeditKey.GetValue("RegeditDate").ToString();

                // The new object gets only the code and the parsed time from the registry. If
                // DateTime.Parse throws, _btsRegedit has already been replaced and holds the code,
                // but false is still returned.
                _btsRegedit = new BTSRegedit();
                _btsRegedit.RegeditCode = sCode;
                _btsRegedit.RegeditTime = DateTime.Parse(strDate);

                LogFile.LogHit(string.Format("从{0}读取注册信息，注册时间:{1}", rtLocalMachine.Name, strDate));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }

        private void InitExportDA()
        {
            try
            {
                // BTSDA.exe in the start-up folder is copied over BTSDAExport.exe, replacing any
                // earlier copy. A missing source or a locked target is only logged.
                string sourceFilepath = Application.StartupPath + "\\BTSDA.exe";

                string destFilepath = Application.StartupPath + "\\BTSDAExport.exe";

                System.IO.File.Copy(sourceFilepath, destFilepath, true);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("InitExportDA {0}", ex.ToString()));
            }
        }

        private void InitBackupConfig()
        {
            try
            {
                // The version string is the product version plus a fixed build tag and "(R3)". A
                // change in either part therefore counts as a new version below.
                string strVer = string.Format("{0}({1})(R3)", this.ProductVersion.ToString(), "2021.07.02");
                string localVer = Common.BTS.ConfigDir() + "\\Version.ini";

                // On the first run with no configuration folder, the folder is created, the
                // version is recorded and the method returns. There is nothing to archive, and
                // _isEnableCutoffVolt keeps its default.
                if (!Directory.Exists(Common.BTS.ConfigDir()))
                {
                    DirectoryInfo di = new DirectoryInfo(Common.BTS.ConfigDir());
                    di.Create();
                    IniFile.Write(localVer, "BTSClient", "Version", strVer);

                    return;
                }

                // "null" is the default returned when no version is stored, and the branch below
                // tests for that exact text.
                string strLastVer = IniFile.Read(localVer, "BTSClient", "Version", "null", 1024);

                // The key name is built per start mode; for example, mode MM352_CTE uses
                // "EnableCutoffVoltMM352_CTE". The flag is read first and then set to 1, so only
                // the first run in each mode reads 0. That 0 is what makes LoadConfig add the
                // default cutoff voltages once.
                this._isEnableCutoffVolt = IniFile.ReadInt(localVer, "BTSClient", "EnableCutoffVolt" + _sysConfig.sysSet.StartModee.ToString(), "0");
                IniFile.Write(localVer, "BTSClient", "EnableCutoffVolt" + _sysConfig.sysSet.StartModee.ToString(), "1");


                //版本有升级，先备份再写最新版本
                if ("null" == strLastVer)
                {
                    // When no version was stored, the whole configuration folder is still archived
                    // into the configuration root. The archive is named bts<old
                    // version>_<yyyyMMddHHmmss>.7z, so in this case it starts with "btsnull_".
                    string filename = string.Format("bts{0}_{1}.7z", strLastVer, DateTime.Now.ToString("yyyyMMddHHmmss"));
                    var compressor = new BTSZip.SevenZipCompressor()
                    {
                        CompressionLevel = BTSZip.CompressionLevel.High
                    };
                    compressor.CompressDirectory(Common.BTS.ConfigDir(), Common.BTS.ConfigRoot() + "\\" + filename);
                    // The new version is written only after compression returns. If archiving
                    // throws, the old value stays, and the next start tries the backup again.
                    IniFile.Write(localVer, "BTSClient", "Version", strVer);
                }
                else
                {
                    // An archive is made only when the stored version differs from the running
                    // one. Restarting the same build adds no new archive.
                    if (strLastVer != strVer)
                    {
                        string filename = string.Format("bts{0}_{1}.7z", strLastVer, DateTime.Now.ToString("yyyyMMddHHmmss"));
                        var compressor = new BTSZip.SevenZipCompressor()
                        {
                            CompressionLevel = BTSZip.CompressionLevel.High
                        };
                        compressor.CompressDirectory(Common.BTS.ConfigDir(), Common.BTS.ConfigRoot() + "\\" + filename);
                        IniFile.Write(localVer, "BTSClient", "Version", strVer);
                    }
                }

            }
            catch (Exception ex)
            {
                // Every failure here is only logged, so start-up carries on with whatever was
                // written before the error.
                LogFile.LogErr("初始化备份配置文件错误:" + ex.ToString());
            }
        }

        private void WriteHisVerInfo()
        {
            try
            {
                // The line is appended to HisVersion.txt in the configuration folder. OpenOrCreate
                // followed by a seek to the end adds to an existing file or starts a new one.
                string filePath = Common.BTS.ConfigDir() + "\\HisVersion.txt";
                FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate);
                 StreamWriter sw = new StreamWriter(fs);
                 //开始写入
                 fs.Seek(0, SeekOrigin.End);
                 // Each line has the form "[<local time>] <window title> <exe path>", one per
                 // start-up.
                 string msg = string.Format("[{0}] {1} {2}",
                     DateTime.Now.ToString(),
                     this.Text,
                     Common.BTS.ExePath());
                 // Flush pushes the buffered text into the file stream before the writer and the
                 // stream are closed.
                 sw.WriteLine(msg);
                 //清空缓冲区
                 sw.Flush();
                 //关闭流
                 sw.Close();
                 fs.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WriteHisVerInfo:" + ex.ToString());
            }
        }

        private void InitCleanUpZWJUpgradeResidue()
        {
            // The cleanup runs on its own thread so that disk work does not hold up the Load
            // handler. Because it is a background thread, it does not keep the process alive at
            // exit.
            Thread thrUpgrade = new Thread(new ThreadStart(CleanUpZWJUpgradeResidue));
            thrUpgrade.IsBackground = true;
            thrUpgrade.Start();
        }

        private void CleanUpZWJUpgradeResidue()
        {
            try
            {
                // Whenever a TFTP server object exists, no folders are touched.
                if (null != _TftpServer)
                {
                    return;
                }

                // Only subfolders of the ZWJ directory under the upgrade temp folder are
                // considered. If that directory does not exist, the method returns.
                DirectoryInfo di = new DirectoryInfo(Common.BTS.ZwjUpgradeTempDir() + "\\ZWJ");
                if (!di.Exists)
                {
                    return;
                }

                if (null != _TftpServer)
                {
                    return;
                }
                DirectoryInfo[] listNode = di.GetDirectories();

                foreach (var item in listNode)
                {
                    try
                    {
                        // Age is measured from each folder's creation time. For example, a folder
                        // created 8 days ago gives 8.0 and is removed, while one created 7 days
                        // ago or less is kept.
                        double daySpan = (DateTime.Now - item.CreationTime).TotalDays;
                        if (daySpan <= 7)
                        {
                            continue;
                        }
                        // The folder is moved to its own name plus a timestamp before the
                        // recursive delete. If the delete fails partway, what remains sits under
                        // the renamed path.
                        string desDir = item.FullName + DateTime.Now.ToString("yyyyMMddHHmmss");
                        Directory.Move(item.FullName, desDir);
                        LogFile.LogHit(string.Format("删除升级临时文件:{0}", desDir));
                        Directory.Delete(desDir, true);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one folder is logged and the loop moves on to the next, so
                        // one locked folder does not stop the rest.
                        LogFile.LogErr(string.Format("清理中位机升级残留文件{0}异常：{1}", item.FullName, ex.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("清理中位机升级残留文件异常：" + ex.ToString());
            }
        }

        private void InitbarLeftDockSiteDev()
        {
            // The left dock site is widened to 188 by 638 for N2 and for the QH, L52 and C2 auto
            // projects. Other modes keep the size set at design time.
            if(_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MM352C_0_6_Sys_N2
                || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee)
                || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
            {
                barLeftDockSiteDev.Size = new System.Drawing.Size(188, 638);
            }
        }

        private void InitBackupWnd()
        {
            try
            {
                // In auto-line start modes the backup button is hidden; in every other mode it
                // keeps its visibility.
                if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
                {
                    btnBackup.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// For example, a mode whose SystemSet.Text is "X" and a Plus project named "P" give "BTS
        /// Client &lt;version&gt;(&lt;tag&gt;)(R3) X_P". " (DEBUG)" is appended when the debug
        /// setting is on.
        /// </summary>
        private void RefreshTitle()
        {
            string appName = "BTS Client";

            string strVer = string.Format("{0}({1})(R3)", this.ProductVersion.ToString(), "2021.07.02");
            string userInfo = string.Format("{0} {1}", appName, strVer);
            // The mode text is added only when a start mode is set, and the project suffix only
            // for Plus modes.
            if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.Null)
            {
                userInfo += string.Format(" {0}", SystemSet.Text(_sysConfig.sysSet.StartModee));
                if (Common.SystemSet.IsPlus(_sysConfig.sysSet.StartModee))
                {
                    // Every link from the Plus window down to its configuration is checked for
                    // null, and a blank project name adds nothing. So calling this before that
                    // window exists simply leaves the suffix off.
                    if (null != _MiniCellPlusWnd && null != _MiniCellPlusWnd.AutoLinePlus && null != _MiniCellPlusWnd.AutoLinePlus._configPlus)
                    {
                        string strNewProjectName = _MiniCellPlusWnd.AutoLinePlus._configPlus.strNewProjectName;
                        if (!string.IsNullOrWhiteSpace(strNewProjectName))
                        {
                            userInfo += string.Format("_{0}", strNewProjectName);
                        }
                    }
                }
            }
            if(Common.TestSimuIni.IsBTSClientDebug())
            {
                userInfo += " (DEBUG)";
            }
            // Both Title and Text get the same string, so the form caption and the Title property
            // never differ after this call.
            Title = userInfo;
            this.Text = userInfo;
        }

        private void MenuItemEixt_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadConfig()
        {
            try
            {
                // The INI-style SysConfigParam.iconf file takes priority. The current _sysConfig
                // is passed in, and that path does not call Init.
                string strFileConfig = Common.BTS.ConfigDir() + "\\SysConfigParam.iconf";
                if (File.Exists(strFileConfig))
                {
                    LogFile.LogHit("LoadConfigByIni SysConfigParam");
                    _sysConfig = SysConfigParam.LoadConfigByIni(_sysConfig, strFileConfig);
                    if (0 == _isEnableCutoffVolt)
                    {
                        _sysConfig.AddDefaultCutoffVolt();
                    }
                }
                else
                {
                    // The binary BTSConfig.config is the fallback. If neither file exists,
                    // _isConfigExist is cleared so that the Load handler later opens the settings
                    // dialog.
                    String file = Common.BTS.ConfigDir() + "\\BTSConfig.config";
                    if (File.Exists(file))
                    {
                        _sysConfig = Serializer.DeserializeBinary<SysConfigParam>(file, Encoding.UTF8, "BTS.MainFrame.LoadConfig");

                        // In debug mode a failed load shows a message and throws. The outer catch
                        // only logs this, so the steps that follow, including the registration
                        // check and handing the configuration to the windows, are skipped.
                        if (Common.TestSimuIni.IsBTSClientDebug()
                            && null == _sysConfig)
                        {
                            System.Windows.Forms.MessageBox.Show("系统配置加载失败，请确定是否修改配置参数定义");
                            throw new Exception("系统配置加载失败，请确定是否修改配置参数定义");
                        }
                    }
                    else
                    {
                        _isConfigExist = false;
                    }

                    if (null == _sysConfig)
                    {
                        // 备份
                        if (File.Exists(file))
                        {
                            LogFile.LogErr(string.Format("加载系统配置参数失败，备份旧的配置文件"));
                            // Substring drops the 7 characters of ".config", so
                            // "...\BTSConfig.config" becomes "...\BTSConfig" plus a timestamp, the
                            // product version and a fixed tag ending in "..bak". Moving the file
                            // keeps it from being read again on the next start.
                            string filenameBAK = file.Substring(0, file.Length - 7) + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + ProductVersion + "_2021.07.02..bak";
                            File.Move(file, filenameBAK);
                        }
                        _sysConfig = new SysConfigParam();
                    }
                    // Init runs for both a deserialized configuration and a fresh default one. It
                    // does not run for one loaded from the .iconf file.
                    _sysConfig.Init();
                    if (0 == _isEnableCutoffVolt)
                    {
                        _sysConfig.AddDefaultCutoffVolt();
                    }
                }
                // A start mode the registration does not list is not used, as the settings window offers none.
                if (SystemSet.StartMode.Normal != _sysConfig.sysSet.StartModee && !_btsRegedit.StartMode.Contains((int)_sysConfig.sysSet.StartModee))
                {
                    LogFile.LogErr(string.Format("StartModee {0} is not registered", _sysConfig.sysSet.StartModee));
                    _sysConfig.sysSet.StartModee = SystemSet.StartMode.Normal;
                }
                if (false == _isConfigExist)
                {
                    // The language from Language.ini, defaulting to 0, is applied only when no
                    // configuration file was found. A configuration that was loaded keeps its own
                    // language.
                    _sysConfig.Language = (SysConfigParam.Language_Tpye)IniFile.ReadLocalInt("Language.ini", "language", "language", "0");
                }
                // Windows that already exist are handed the new configuration object. The list
                // view also refreshes its units, because they come from that object.
                if (null != _listViewWnd)
                {
                    _listViewWnd.SysConfig = _sysConfig;
                    _listViewWnd.RefreshUnit();
                }
                if (null != _capSortWnd)
                {
                    _capSortWnd.SysConfig = _sysConfig;
                }
                if (null != _hisResultWnd)
                {
                    _hisResultWnd.SysConfig = _sysConfig;
                }
                if (null != _hisResultWndFix)
                {
                    _hisResultWndFix.SysConfig = _sysConfig;
                }
            }
            catch (Exception ex1)
            {
                // Any exception inside LoadConfig is only logged, so _sysConfig keeps whatever
                // value it had reached when the error happened.
                LogFile.LogErr(ex1.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Each child window that has an AllowDispose flag gets it set to true just before its
            // Dispose call. The panel status window uses a flag named AllDispose instead.
            if (_downLoadWnd != null)
            {
                _downLoadWnd.AllowDispose = true;
                _downLoadWnd.Dispose();
            }

            if (_exportLgWnd != null)
            {
                _exportLgWnd.AllowDispose = true;
                _exportLgWnd.Dispose();
            }

            // Only components is guarded by the disposing flag. The owned windows, the alarm port
            // and the log flush are handled on every call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (null != _miniCellWnd)
            {
                _miniCellWnd.Dispose();
                _miniCellWnd = null;
            }
            if (null != _MiniCellPlusWnd)
			{
                _MiniCellPlusWnd.Dispose();
                _MiniCellPlusWnd = null;
			}
			if (null != _delHisWnd)
            {
                _delHisWnd.AllowDispose = true;
				_delHisWnd.Dispose();
				_delHisWnd = null;
			}
            if (null != _backupWnd)
            {
                _backupWnd.AllowDispose = true;
                _backupWnd.Dispose();
                _backupWnd = null;
            }
            if (null != _panStatusWnd)
            {
                _panStatusWnd.AllDispose = true;
                _panStatusWnd.Dispose();
                _panStatusWnd = null;
            }
            if (null != _nwCaliUIWnd)
            {
                _nwCaliUIWnd.AllowDispose = true;
                _nwCaliUIWnd.Dispose();
            }
            // The alarm voice port is closed and the log is flushed before base.Dispose, so the
            // last log entries from shutdown reach the file.
            CommonAlarmVoice.Instance.CloseCom();

            LogFile.GetInstance().Flush();

            base.Dispose(disposing);
        }
    }
}
