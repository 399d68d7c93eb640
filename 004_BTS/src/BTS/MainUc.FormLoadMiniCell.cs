/*
 * Sets up the main user control: it builds the mini-cell window for the configured start mode,
 * loads the system configuration and registration data, and runs a load sequence that wires
 * panels, alarms, language, colours, threads and services in a fixed order. Startup also does
 * housekeeping: it backs up the configuration folder when the recorded version changes, appends a
 * version history line, copies the export executable, and cleans old upgrade folders on a
 * background thread. Dispose tears down the child windows, closes the alarm sound port and flushes
 * the log. Many of the file and registry helpers catch and log their own exceptions instead of
 * throwing.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Common;
using Tftp.Net;

namespace BTS
{
	/// <summary>
	/// Summary description for MainUc.
	/// </summary>
	public partial class MainUc : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Maps the current start mode to a MiniCell window built with a mode name string and the
		/// shared _sysConfig. Some modes share one name: CurveMiniCell, NewCapDcrSoc and GsCurve8Ch
		/// all pass "MiniCell", and PIEF112 and ShijiSeperatePieF144 both pass "PIEF112". The
		/// string is not always the enum name (HZHP244 passes "HZHP144", KX_Form passes "KX_From"),
		/// so go by the string when tracing a mode. A new StartMode needs its own case here, or it
		/// lands in the default branch.
		/// </summary>
		private void MiniCellWndInit()
		{
			switch (_sysConfig.sysSet.StartModee)
			{
				case SystemSet.StartMode.Curve10MMMForm:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("10MMMForm", _sysConfig);
					break;
				case SystemSet.StartMode.Curve10MMMCap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("10MMMCap", _sysConfig);
					break;
				case SystemSet.StartMode.Curve10MMMSOC:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("10MMMSOC", _sysConfig);
					break;
				case SystemSet.StartMode.Curve10MMMDCR:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("10MMMDCR", _sysConfig);
					break;
				case SystemSet.StartMode.Curve10MMMDCRSOC:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("10MMMDCRSOC", _sysConfig);
					break;
				case SystemSet.StartMode.Curve10MMMDCRSOCAuto:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("10MMMDCRSOCAuto", _sysConfig);
					break;
				case SystemSet.StartMode.Curve10MMMDCRSOCAutoSub:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("10MMMDCRSOCAutoSub", _sysConfig);
					break;
				case SystemSet.StartMode.Curve6_1:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("6_1", _sysConfig);
					break;
				case SystemSet.StartMode.Curve10_1:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("10_1", _sysConfig);
					break;
				case SystemSet.StartMode.CurveM2:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("M2AuForm", _sysConfig);
					break;
				case SystemSet.StartMode.CurveM2Cap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("M2AUCap", _sysConfig);
					break;
				case SystemSet.StartMode.CurveM2DCR:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("M2AuDCR", _sysConfig);
					break;
				case SystemSet.StartMode.CurveN2:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("N2", _sysConfig);
					break;
				case SystemSet.StartMode.CurveSTF:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("STF", _sysConfig);
					break;
				case SystemSet.StartMode.CurveTSC132:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("TSC132", _sysConfig);
					break;
				case SystemSet.StartMode.CurveTSC432:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("TSC432", _sysConfig);
					break;
				case SystemSet.StartMode.CurveMTW:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("MTW", _sysConfig);
					break;
				case SystemSet.StartMode.Curve3PTCap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("3PTCap", _sysConfig);
					break;
				case SystemSet.StartMode.Curve3PTForm:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("3PTForm", _sysConfig);
					break;
				case SystemSet.StartMode.CurveKbAuto:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("KbAuto", _sysConfig);
					break;
				case SystemSet.StartMode.CurvePxQa:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PxQa", _sysConfig);
					break;
				case SystemSet.StartMode.CurvePriralorDcr8ch:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PriralorDcr8ch", _sysConfig);
					break;
				case SystemSet.StartMode.CurveMiniCell:
				case SystemSet.StartMode.NewCapDcrSoc:
				case SystemSet.StartMode.GsCurve8Ch:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("MiniCell", _sysConfig);
					break;
				case SystemSet.StartMode.CurveShorting:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("Shorting", _sysConfig);
					break;
				case SystemSet.StartMode.CurveFTW:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("FTW", _sysConfig);
					break;
				case SystemSet.StartMode.CurveFTWCap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("FTWCap", _sysConfig);
					break;
				case SystemSet.StartMode.CurveFTWSOC:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("FTWSOC", _sysConfig);
					break;
				case SystemSet.StartMode.CurvePriralorDcr256ch:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PriralorDcr256ch", _sysConfig);
					break;
				case SystemSet.StartMode.CurveXwdDcr256ch:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("XwdDcr256ch", _sysConfig);
					break;
				case SystemSet.StartMode.Curve_KLShorting:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("Shorting_TFE", _sysConfig);
					break;
				case SystemSet.StartMode.CurveWXHanForm:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("WXHanForm", _sysConfig);
					break;
				case SystemSet.StartMode.CurveWXHanCap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("WXHanCap", _sysConfig);
					break;
				case SystemSet.StartMode.CurveWXJTForm:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("WXJTForm", _sysConfig);
					break;
				case SystemSet.StartMode.CurveWXJTCap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("WXJTCap", _sysConfig);
					break;
				case SystemSet.StartMode.CurveWXDcir:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("WXDcir", _sysConfig);
					break;
				case SystemSet.StartMode.CurveDRAVOBEX:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("DRAVOBEX", _sysConfig);
					break;
				case SystemSet.StartMode.Curve_QHAutoForm:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("QHAutoForm", _sysConfig);
					break;
				case SystemSet.StartMode.Curve_QHAutoCap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("QHAutoCap", _sysConfig);
					break;
				case SystemSet.StartMode.Curve_QHManualCap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("QHManualCap", _sysConfig);
					break;
				case SystemSet.StartMode.Curve_QHSYCap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("QHSYCap", _sysConfig);
					break;
				case SystemSet.StartMode.CurveJNDCR:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("JNDCR", _sysConfig);
					break;
				case SystemSet.StartMode.Curve_Universal:
					// Unlike the other cases, the name comes from a resource string rather than a
					// literal.
					_miniCellWnd = new BTS.MiniCell352.MiniCell(Common.Resource.Resource.Universal, _sysConfig);
					break;
				case SystemSet.StartMode.CurveXJTN:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("XJTN", _sysConfig);
					break;
				case SystemSet.StartMode.CurveShortingMAUTO:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("ShortingMAUTO", _sysConfig);
					break;
				case SystemSet.StartMode.Dfd_DCR_2Ch:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("DfdDcr2ch", _sysConfig);
					break;
				case SystemSet.StartMode.L52_Cap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("L52_Cap", _sysConfig);
					break;
				case SystemSet.StartMode.L52_Form:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("L52_Form", _sysConfig);
					break;
				case SystemSet.StartMode.JQ_DCIR:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("JQ_DCIR", _sysConfig);
					break;
				case SystemSet.StartMode.PIEF252_MES:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PIEF_2+6_MES", _sysConfig);
					break;
				case SystemSet.StartMode.C2_Form:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("C2_Form", _sysConfig);
					break;
				case SystemSet.StartMode.C2_Cap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("C2_Cap", _sysConfig);
					break;
				case SystemSet.StartMode.ML_Dcir:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("ML", _sysConfig);
					break;
				case SystemSet.StartMode.XWD_112:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("XWD_112", _sysConfig);
					break;
				case SystemSet.StartMode.DALRONO_256:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("DALRONO_256", _sysConfig);
					break;
				case SystemSet.StartMode.C2_General:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("C2_general", _sysConfig);
					break;
				case SystemSet.StartMode.PIEF144:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PIEF144", _sysConfig);
					break;
				case SystemSet.StartMode.PIEF112:
				case SystemSet.StartMode.ShijiSeperatePieF144:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PIEF112", _sysConfig);
					break;
				case SystemSet.StartMode.PIEF128:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PIEF128", _sysConfig);
					break;
				case SystemSet.StartMode.AHLS_Soft_Form:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("AHLS_Soft_Form", _sysConfig);
					break;
				case SystemSet.StartMode.AHLS_Soft_Cap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("AHLS_Soft_Cap", _sysConfig);
					break;
				case SystemSet.StartMode.AHLS_Shell_Form:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("AHLS_Shell_Form", _sysConfig);
					break;
				case SystemSet.StartMode.AHLS_Shell_Cap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("AHLS_Shell_Cap", _sysConfig);
					break;
				case SystemSet.StartMode.MSGN_PIEF144:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("MSGN_Form", _sysConfig);
					break;
				case SystemSet.StartMode.ChimeYW:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("JMYW", _sysConfig);
					break;
				case SystemSet.StartMode.AHLS_Lab:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("AHLS_Lab", _sysConfig);
					break;
				case SystemSet.StartMode.HLNY_OCV:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("HLNY_OCV", _sysConfig);
					break;
				case SystemSet.StartMode.QHSY_11CH_Auto:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("QHSYForm", _sysConfig);
					break;
				case SystemSet.StartMode.WX_DCIR_112:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("WX_DCIR_1CH", _sysConfig);
					break;
				case SystemSet.StartMode.HX4_DCR:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("HX4_DCR", _sysConfig);
					break;
				case SystemSet.StartMode.WX_JT_DCIR:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("WX_JT_DCIR", _sysConfig);
					break;
				case SystemSet.StartMode.CC_1200:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("CC_1200", _sysConfig);
					break;
				case SystemSet.StartMode.M6R_Curve:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("M6R", _sysConfig);
					break;
				case SystemSet.StartMode.MTW_5_10_New:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("MTW_5_10", _sysConfig);
					break;
				case SystemSet.StartMode.TMH_Shell_Hengheng:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("TMH_Shell", _sysConfig);
					break;
				case SystemSet.StartMode.HNSS_OCV:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("HNSS_OCV", _sysConfig);
					break;
				case SystemSet.StartMode.KX_Form:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("KX_From", _sysConfig);
					break;
				case SystemSet.StartMode.KX_Cap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("KX_Cap", _sysConfig);
					break;
				case SystemSet.StartMode.KX_DCIR:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("KX_DCIR", _sysConfig);
					break;
				case SystemSet.StartMode.MiniCellMtw:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("MiniCellMtw", _sysConfig);
					break;
				case SystemSet.StartMode.TJ_Space:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("TJ_Space", _sysConfig);
					break;
				case SystemSet.StartMode.PouchCellWTT:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("WTT", _sysConfig);
					break;
				case SystemSet.StartMode.TJ_Space_DCR:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("TJ_Space_DCR", _sysConfig);
					break;
				case SystemSet.StartMode.PRIRALOR_Two_Probe_DCIR:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PRIRALOR_DCIR", _sysConfig);
					break;
				case SystemSet.StartMode.PRIRALOR_From:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PRIRALOR_From", _sysConfig);
					break;
				case SystemSet.StartMode.PRIRALOR_Cap:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("PRIRALOR_Cap", _sysConfig);
					break;
				case SystemSet.StartMode.HZHP244:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("HZHP144", _sysConfig);
					break;
				case SystemSet.StartMode.T_Cell:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("T_Cell", _sysConfig);
					break;
				case SystemSet.StartMode.CTE:
					_miniCellWnd = new BTS.MiniCell352.MiniCell("CTE", _sysConfig);
					break;
				default:
					// An unrecognised mode is only logged, and _miniCellWnd keeps whatever value
					// it had before, which may be null.
					Common.LogFile.LogErr(string.Format("不识别的启动模式:{0}", _sysConfig.sysSet.StartModee));
					return;
			}
		}
		/// <summary>
		/// When the list view changes units, the capacity sort window refreshes so both show the
		/// same units.
		/// </summary>
		private void _listViewWnd_OnUnitSet(object sender, EventArgs e)
		{
			_capSortWnd.RefreshUnit();
		}
		/// <summary>
		/// Lets the list view ask the main control to persist the configuration.
		/// </summary>
		private void _listViewWnd_OnSaveConfig(object sender, EventArgs e)
		{
			SaveConfig();
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
		/// <summary>
		/// Runs the startup sequence. If StartMutexPipe fails, _closeNoTip is set and every later
		/// step is skipped, so no panels, threads or services are started.
		/// </summary>
		private void MainFrame_Load(object sender, System.EventArgs e)
		{
			if (!StartMutexPipe())
			{
				Common.LogFile.LogErr("启动客户端失败");
				_closeNoTip = true;
				return;
			}

			// The right-click menu and the windows are created before anything that refreshes or
			// binds to them.
			InitRightMenu();
			InitWnd();

			//记录系统的启动信息, 顺序不能变了
			RefreshTitle();//刷新标题
			// The start entry logs Text, so RefreshTitle has to run first or the log would record
			// an empty or stale title.
			LogAction.WriteLine(LogAction.LogType.SystemStart, " ", Text);

			// big
			panelViewMiddle.SysConfig = _sysConfig;
			// Both the large and small panels share the same key and selection handlers, and each
			// is given _sysConfig before its Init is called.
			panelViewMiddle.KeyDown += new KeyEventHandler(PanelViewMiddle_KeyDown);
			panelViewMiddle.SelectChanged += PanelViewMiddle_SelectChanged;
			panelViewMiddle.Init();

			// small
			panelViewSmall.SysConfig = _sysConfig;
			panelViewSmall.KeyDown += new KeyEventHandler(PanelViewMiddle_KeyDown);
			panelViewSmall.SelectChanged += PanelViewMiddle_SelectChanged;
			panelViewSmall.Init();

			//加载报警配置，在加载语言之前
			LoadAlarm();
			RefreshLanguage();

			// Colours and the view are refreshed only after the language is loaded and the panels
			// are initialised.
			InitColorPanel();
			RefreshChlColor();
			RefreshView();
			RefreshBeebBtn();//加载配置 更新按钮同步到声音面板

			// Services and the built-in threads start before the status bar refresh and the status
			// thread.
			InitSvr();
			//系统自带线程
			RunThread();
			RefreshStatusBar();//刷新状态栏信息
			StatusThread();

			InitHZHPThread();//初始化日志转发
			// _isConfigExist is cleared by LoadConfig when neither configuration file was found,
			// so a first run opens the system settings dialog.
			if (!_isConfigExist)
				OnSystemSetting();

			InitBackupWnd();//初始化备份设置窗口
			InitbarLeftDockSiteDev();
			// Starts a background thread, so the load handler returns without waiting for the
			// cleanup.
			InitCleanUpZWJUpgradeResidue();//清理中位机升级残余文件
			InitExportDA();

			// Runs last, after RefreshTitle has set Text, which the history line records.
			WriteHisVerInfo();//写入历史版本信息
		}
		/// <summary>
		/// Looks for registration data in three places in turn: the LocalMachine hive, then the
		/// CurrentUser hive, then a binary file under %TEMP%. The &amp;&amp; short-circuits, so
		/// CurrentUser is read only when LocalMachine fails, and the file only when both fail. If
		/// none yields data, a default BTSRegedit is used, so _btsRegedit is never null afterwards.
		/// </summary>
		private void LoadRegedit()
		{
			if ((!LoadSysRegeditCode(Microsoft.Win32.Registry.LocalMachine))
				&& (!LoadSysRegeditCode(Microsoft.Win32.Registry.CurrentUser)))
			{
				string dir = Environment.GetEnvironmentVariable("TEMP") + "\\BRAMEDOR";
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dir);
				// Create does nothing when the folder already exists, so this is fine on every
				// start.
				di.Create();
				dir = dir + "\\BtsRegedit";
				// dir now names the file itself, not the folder.
				if (System.IO.File.Exists(dir))
					_btsRegedit = Serializer.DeserializeBinary<Regedit.BTSRegedit>(dir, System.Text.Encoding.UTF8, "BTS.MainFrame.LoadRegedit");
			}
			if (_btsRegedit == null)
				_btsRegedit = new Regedit.BTSRegedit();

			// The loaded or default registration is published to the shared runtime data and sets
			// the IsRegditCAPI flag from whether StartMode contains 98.
			WpfCommon.RuntimeData.BTSRegedit = _btsRegedit;
			Common.BTS.IsRegditCAPI = _btsRegedit.StartMode.Contains(98);
		}

		/// <summary>
		/// 添加读取注册表接口
		/// </summary>
		/// <param name="rtLocalMachine">计算机节点</param>
		private bool LoadSysRegeditCode(Microsoft.Win32.RegistryKey rtLocalMachine)
		{
			try
			{
				// Opening each subkey with write access can throw on a hive the process cannot
				// write to. The catch turns that into a false result, so the caller moves on to
				// the next source.
				Microsoft.Win32.RegistryKey rtSft = rtLocalMachine.OpenSubKey("SOFTWARE", true);
				if (rtSft == null)
					return false;
				Microsoft.Win32.RegistryKey rtNw = rtSft.OpenSubKey("BRAMEDOR", true);
				if (rtNw == null)
					return false;
				Microsoft.Win32.RegistryKey rtBts = rtNw.OpenSubKey("BTSClient8.0", true);
				if (rtBts == null)
					return false;

				// A missing RegeditCode or RegeditDate value makes GetValue return null and
				// ToString throw. A date that DateTime.Parse cannot read also throws. Either way
				// the error is logged and false is returned.
				string str = rtBts.GetValue("RegeditCode").ToString();
				string time = rtBts.GetValue("RegeditDate").ToString();

				_btsRegedit = new Regedit.BTSRegedit();
				_btsRegedit.RegeditCode = str;
				_btsRegedit.RegeditTime = DateTime.Parse(time);
				// Logs which hive supplied the registration, for example HKEY_LOCAL_MACHINE,
				// together with the raw date text.
				Common.LogFile.LogHit(string.Format("从{0}读取注册信息，注册时间:{1}", rtLocalMachine.Name, time));
			}
			catch (Exception exp)
			{
				Common.LogFile.LogErr(exp.ToString());
				return false;
			}
			return true;
		}
		//拷贝取消页面的exe，不然注册或取消的时候，需要继续更换，导致麻烦
		private void InitExportDA()
		{
			// Overwrites BTSDAExport.exe with a fresh copy of BTSDA.exe on each start. A missing
			// source or a locked destination is only logged.
			try
			{
				string dir = System.Windows.Forms.Application.StartupPath + "\\BTSDA.exe";
				string destdir = System.Windows.Forms.Application.StartupPath + "\\BTSDAExport.exe";

				System.IO.File.Copy(dir, destdir, true);
			}
			catch (Exception exp)
			{
				Common.LogFile.LogErr(string.Format("InitExportDA {0}", exp.ToString()));
			}
		}

		//2017年3月7日 增加配置文件备份功能，覆盖之前备份配置文件
		private void InitBackupConfig()
		{
			try
			{
				// Has the same shape as the window title: product version, a fixed build label and
				// (R3). Any change here makes every existing install see a new version and back up
				// once.
				string currentVer = string.Format("{0}({1})(R3)", ProductVersion.ToString(), "2021.07.02");
				string inifile = Common.BTS.ConfigDir() + "\\Version.ini";

				// A brand new configuration folder only gets the version written. Nothing is
				// archived, and _isEnableCutoffVolt is not read on this path.
				if (!System.IO.Directory.Exists(Common.BTS.ConfigDir()))
				{
					System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Common.BTS.ConfigDir());
					di.Create();
					Common.IniFile.Write(inifile, "BTSClient", "Version", currentVer);
					return;
				}

				//当配置文件存在是，查看版本号是否一致，新增备份
				string oldVer = Common.IniFile.Read(inifile, "BTSClient", "Version", "null");
				// The key name includes the start mode, for example EnableCutoffVoltCurveMiniCell.
				// It reads 0 the first time a mode is seen and is then written as 1 at once, so
				// LoadConfig adds default cutoff voltages only on that first run per mode.
				_isEnableCutoffVolt =Common.IniFile.ReadInt(inifile, "BTSClient", "EnableCutoffVolt" + _sysConfig.sysSet.StartModee,"0");
				Common.IniFile.Write(inifile, "BTSClient", "EnableCutoffVolt" + _sysConfig.sysSet.StartModee, "1");
				// "null" is the default returned when Version.ini or its key is missing, and it
				// ends up in the archive name, e.g. btsnull_20240101120000.7z under ConfigRoot.
				if (oldVer == "null")
				{
					//备份
					string backup = string.Format("bts{0}_{1}.7z", oldVer, DateTime.Now.ToString("yyyyMMddHHmmss"));
					BTSZip.SevenZipCompressor cressor = new BTSZip.SevenZipCompressor();
					cressor.CompressionLevel = BTSZip.CompressionLevel.High;
					cressor.CompressDirectory(Common.BTS.ConfigDir(), Common.BTS.ConfigRoot() + "\\" + backup);
					Common.IniFile.Write(inifile, "BTSClient", "Version", currentVer);
					return;
				}
				else if (oldVer == currentVer)
					return;



				//备份
				string backup2 = string.Format("bts{0}_{1}.7z", oldVer, DateTime.Now.ToString("yyyyMMddHHmmss"));
				BTSZip.SevenZipCompressor cressor2 = new BTSZip.SevenZipCompressor();
				cressor2.CompressionLevel = BTSZip.CompressionLevel.High;
				cressor2.CompressDirectory(Common.BTS.ConfigDir(), Common.BTS.ConfigRoot() + "\\" + backup2);
				Common.IniFile.Write(inifile, "BTSClient", "Version", currentVer);
			}
			catch (Exception exp)
			{
				Common.LogFile.LogErr("初始化备份配置文件错误:" + exp.ToString());
			}

		}

		//写入历史版本信息
		private void WriteHisVerInfo()
		{
			// FileMode.OpenOrCreate followed by a seek to the end appends one line per start, e.g.
			// "[time] BTS Client ... C:\path\BTS.exe".
			try
			{
				System.IO.FileStream fsFile = new System.IO.FileStream(Common.BTS.ConfigDir() + "\\HisVersion.txt", System.IO.FileMode.OpenOrCreate);
				System.IO.StreamWriter swWriter = new System.IO.StreamWriter(fsFile);
				fsFile.Seek(0, System.IO.SeekOrigin.End);
				string strLog = String.Format("[{0}] {1} {2}", DateTime.Now.ToString(), Text, Common.BTS.ExePath());
				swWriter.WriteLine(strLog);
				swWriter.Flush();
				swWriter.Close();
				fsFile.Close();
			}
			catch (Exception exp)
			{
				Common.LogFile.LogErr("WriteHisVerInfo:" + exp.ToString());
			}
		}

		/// <summary>
		/// 启动线程清理中位机升级残留文件
		/// 之前删除ZWJ下载升级包自述文件的工作,转移到该函数
		/// </summary>
		private void InitCleanUpZWJUpgradeResidue()
		{
			// A background thread does not keep the process alive at exit, and any errors it hits
			// are logged inside the method.
			Thread th = new Thread(new ThreadStart(CleanUpZWJUpgradeResidue));
			th.IsBackground = true;
			th.Start();
		}

		/// <summary>
		/// 清理中位机升级残留文件
		/// 只需要删除 temp/ZWJ 路径下保存期间大于 七天的文件夹
		/// 已经确认,升级完成后文件都会被删除,文件夹保留
		/// 升级前会验证后缀名是不是.ZWJ
		/// </summary>
		private void CleanUpZWJUpgradeResidue()
		{
			try
			{
                // The check is made again after the directory test below, so a _TftpServer set in
                // between also stops the cleanup before any folder is touched.
                if (_TftpServer != null)//关联升级已经重新占用该路径,不再执行
                {
                    return;
                }
				//确定需要清理的目录
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Common.BTS.ZwjUpgradeTempDir()+"\\ZWJ");
				if (!di.Exists)
				{//该路径不存在，函数直接退出
					return;
				}
                if (_TftpServer != null)//关联升级已经重新占用该路径,不再执行
                {
                    return;
                }

                //执行清理
                System.IO.DirectoryInfo[] subDir = di.GetDirectories();//获取文件夹清单
                //以文件夹创建时间为标准
                //由于ZWJ额外存储 "mscomm32.ocx" "txscale32.ocx" 文件， EXE有可能下载ZWJ报ACCESS DENIED错误
				foreach (System.IO.DirectoryInfo dir in subDir)
				{
					try
					{
						// Uses creation time with a strict comparison. A folder created 8 days ago
						// (8 > 7.0) is removed, while one exactly 7.0 days old is kept.
						if ((System.DateTime.Now - dir.CreationTime).TotalDays > 7.0)
						{
							//额外存储,再加个时间字符串加以区分
							string tmpdir = dir.FullName + System.DateTime.Now.ToString("yyyyMMddHHmmss");
							// The folder is renamed with a timestamp suffix before the recursive
							// delete, and the new name is what gets logged.
							System.IO.Directory.Move(dir.FullName, tmpdir);
							LogFile.LogHit(string.Format("删除升级临时文件:{0}",tmpdir));

							System.IO.Directory.Delete(tmpdir, true);
						}
					}
					catch (System.Exception ex)
					{
						Common.LogFile.LogErr(string.Format("清理中位机升级残留文件{0}异常：{1}",dir.FullName,ex.ToString()));
					}
				}
			}
			catch (System.Exception ex)
			{
				Common.LogFile.LogErr("清理中位机升级残留文件异常："+ex.ToString());
			}
		}

		private void InitbarLeftDockSiteDev()
		{
			if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CurveN2 ||
				SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee) ||
				SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) ||
				SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
			{
			}
		}

		private void InitBackupWnd()
		{

		}

		/// <summary>
		/// Builds the title shared by the control and MainUc.Title. For example, a Plus mode with
		/// project P1 gives "BTS Client &lt;version&gt;(&lt;label&gt;)(R3) &lt;mode text&gt;_P1",
		/// plus " (DEBUG)" when debug is on. A blank project name, or any null link in the
		/// _MiniCellPlusWnd chain, leaves the suffix off.
		/// </summary>
		private void RefreshTitle()
		{
			//后续的日志输出中要使用到程序名称，故第一遍时修改了该处
			string strTitle = string.Format("BTS Client {0}({1})(R3)", ProductVersion.ToString(), "2021.07.02");
			// Curve_Bramedor shows the bare version title. Other modes append the mode name, and
			// Plus modes also append the project name when it is set.
			if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.Curve_Bramedor)
			{
				strTitle += string.Format(" {0}", SystemSet.Text(_sysConfig.sysSet.StartModee));
				if (SystemSet.IsPlus(_sysConfig.sysSet.StartModee)
					&& _MiniCellPlusWnd != null
					&& _MiniCellPlusWnd.AutoLinePlus != null
					&& _MiniCellPlusWnd.AutoLinePlus._configPlus != null)
				{
					string project = _MiniCellPlusWnd.AutoLinePlus._configPlus.strNewProjectName;
					if (!string.IsNullOrWhiteSpace(project))
					{
						strTitle += string.Format("_{0}", project);
					}
				}
			}
			if (TestSimuIni.IsBTSClientDebug())
				strTitle += " (DEBUG)";

			MainUc.Title = strTitle;
			this.Text = strTitle;
		}

		private void MenuItemEixt_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Loads SysConfigParam.iconf through LoadConfigByIni when it exists. Otherwise it falls
		/// back to the binary BTSConfig.config, and if that is missing or fails to load it uses a
		/// fresh SysConfigParam. Init is called only on that fallback path. Default cutoff voltages
		/// are added on either path when _isEnableCutoffVolt is 0.
		/// </summary>
		private void LoadConfig()
		{
			try
			{
				string configfile = Common.BTS.ConfigDir() + "\\SysConfigParam.iconf";
				if (System.IO.File.Exists(configfile))
				{
					LogFile.LogHit("LoadConfigByIni SysConfigParam");
					_sysConfig = SysConfigParam.LoadConfigByIni(_sysConfig, configfile);
					if (_isEnableCutoffVolt == 0)
						_sysConfig.AddDefaultCutoffVolt();
				}
				else
				{
					//新版本 SysConfigParam.config 变为了 SysConfigParam.iconf
					//故而 注掉了以二进制方式加载配置的方法
					//20180305 原代码继续生效
					string configFile = Common.BTS.ConfigDir() + "\\BTSConfig.config";

					if (System.IO.File.Exists(configFile))
					{
						// A failed load leaves _sysConfig null. In debug mode that shows a message
						// box and throws, and the outer catch logs the exception and leaves
						// _sysConfig null.
						_sysConfig = Serializer.DeserializeBinary<SysConfigParam>(configFile, System.Text.Encoding.UTF8, "BTS.MainFrame.LoadConfig");

						if (TestSimuIni.IsBTSClientDebug() && _sysConfig == null)
						{//DEBUG模式，配置文件加载失败之后弹出提示框
							System.Windows.Forms.MessageBox.Show("系统配置加载失败，请确定是否修改配置参数定义");
							throw new Exception("系统配置加载失败，请确定是否修改配置参数定义");
						}
					}
					else
						_isConfigExist = false;

					if (_sysConfig == null)//加载失败需要备份原有的配置文件
					{
						if (System.IO.File.Exists(configFile))//配置文件存在时才进行备份
						{
							LogFile.LogErr(string.Format("加载系统配置参数失败，备份旧的配置文件"));
							// Substring drops the 7-character ".config" extension, giving e.g.
							// BTSConfig20240101120000_<version>_<label>..bak, so the bad file is
							// kept and the next start does not load it again.
							string newFile = configFile.Substring(0,configFile.Length-7) + System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + ProductVersion+"_"+ "2021.07.02" + ".."+"bak";
							System.IO.File.Move(configFile, newFile);
						}
						_sysConfig = new SysConfigParam();
					}
					_sysConfig.Init();
					if (_isEnableCutoffVolt == 0)
						_sysConfig.AddDefaultCutoffVolt();
				}
				// With no configuration file, the language is taken from Language.ini, defaulting
				// to 0.
				if (!_isConfigExist)
					_sysConfig.Language = (SysConfigParam.Language_Tpye)Common.IniFile.ReadLocalInt("Language.ini", "language", "language", "0");
				// LoadConfigByIni and the fallback both may assign a new object, so child windows
				// that already exist are handed the current _sysConfig again.
				if (_listViewWnd != null)
				{
					_listViewWnd.SysConfig = _sysConfig;
					_listViewWnd.RefreshUnit();
				}
				if (_capSortWnd != null)
				{
					_capSortWnd.SysConfig = _sysConfig;
				}
				if (_hisResultWnd != null)
				{
					_hisResultWnd.SysConfig = _sysConfig;
				}

			}
			catch (System.Exception exp)
			{
				Common.LogFile.LogErr(exp.ToString());
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// _downLoadWnd, _exportLgWnd and _nwCaliUIWnd have AllowDispose raised and are
			// disposed but keep their references. The windows further down are also set to null.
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

			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (_miniCellWnd != null)
			{
				_miniCellWnd.Dispose();
				_miniCellWnd = null;
			}
			if (_MiniCellPlusWnd != null)
			{
				_MiniCellPlusWnd.Dispose();
				_MiniCellPlusWnd = null;
			}

			if (_delHisWnd != null)
			{
				_delHisWnd.AllowDispose = true;
				_delHisWnd.Dispose();
				_delHisWnd = null;
			}

			if (_backupWnd != null)
			{
				_backupWnd.AllowDispose = true;
				_backupWnd.Dispose();
				_backupWnd = null;
			}

			if (_panStatusWnd != null)
			{
				_panStatusWnd.AllDispose = true;
				_panStatusWnd.Dispose();
				_panStatusWnd = null;
			}

			if (_nwCaliUIWnd != null)
            {
				_nwCaliUIWnd.AllowDispose = true;
				_nwCaliUIWnd.Dispose();
            }

			// The alarm port is closed and the log flushed after all child windows are disposed,
			// so log entries they write while closing are flushed too.
			common.CommonAlarmVoice.Instance.CloseCom();
			Common.LogFile.GetInstance().Flush();

			base.Dispose(disposing);
		}

	}
}
