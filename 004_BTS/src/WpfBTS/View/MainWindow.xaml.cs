/*
 * Hosts the application's main window: a single lazily created instance that binds to the shared
 * MainViewModel and gives the borderless window its own drag, maximize and restore behaviour. It
 * loads and saves window size and layout through BTSAuto81, checks for updates in the background,
 * and keeps a tray icon whose exit item goes through the same close confirmation as the window's
 * button. Other processes send WM_COPYDATA messages that a window hook catches. Each message code
 * leads to one handler, which replaces part of RuntimeData.SysConfig, the compare curves or the
 * login state, then raises the matching change events.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using WpfBTS.ViewModel;
using WpfControl.Controls;
using WpfControl.Helpers;
using System.ComponentModel;
using System.Windows.Input;
using WpfCommon;
using Common;
using WpfControl.Utils;
using System.Windows.Controls;
using Forms = System.Windows.Forms;
using WpfBTSDALib.Helpers;
using System.Diagnostics;
using BTSBusinessControls.Views.Login;
using System.Windows.Threading;
using LogFile = Common.LogFile;
using BTSBusinessControls.Views;
using Newtonsoft.Json;

namespace WpfBTS.View
{
	/// <summary>
	/// MainWindow.xaml 的交互逻辑
	/// </summary>
	public partial class MainWindow : WindowBase
	{
		private MainViewModel VM;
		private WinSearchDataPopup _winSearchPopup;
		private static Forms.NotifyIcon _notifyIcon;
		#region DataContext
		/// <summary>
		/// 单例模式持有类静态变量
		/// 声明为Volatile确保，该变量同时只能被一个线程操作
		/// </summary>
		private static volatile MainWindow mInstance = null;
		/// <summary>
		/// 静态变量syncRoot用来辅助锁定，保证共享资源在任何时刻都只能被一个线程访问。
		/// </summary>
		private static readonly object syncLock = new object();

		/// <summary>
		/// Uses double-checked locking on syncLock, so concurrent first reads build only one
		/// window. Because the constructor is private, this property is the only way to create the
		/// window.
		/// </summary>
		public static MainWindow Instance
		{
			get
			{
				if (mInstance == null)
				{
					lock (syncLock)
					{
						if (mInstance == null)
						{
							mInstance = new MainWindow();
						}
					}
				}
				return mInstance;
			}
		}



		#endregion

		#region InputBinding

		/// <summary>
		/// Records that the left button went down on the title grid. Grid_MouseMove reads it to
		/// decide whether dragging a maximized window should restore it.
		/// </summary>
		private bool isMousePress = false;
		private Point mouseDownPoint = new Point(0, 0);

		/// <summary>
		/// The steps run in a set order. InitializeComponent must come first, because InitWinConfig
		/// writes to gridCenter. VM must be assigned before InitWinConfig sets VM.IsFlodRight.
		/// InitialTray must create the static _notifyIcon before the language handler below can use
		/// it.
		/// </summary>
		private MainWindow()
		{
			InitializeComponent();
			//自定义边框可以调整窗口大小
			WindowBehaviorHelper windowBehavior = new WindowBehaviorHelper(this)
			{
				ThicknessTransparentBorder = 3,
				ThicknessBorder = 3
			};
			// Applies the 3-pixel transparent and visible borders so the custom-bordered window
			// can still be resized from its edges.
			windowBehavior.RepairBehavior();

			VM = MainViewModel.Instance;
			DataContext = VM;
			// Builds the title from the executing assembly's version plus a fixed build tag.
			Title = "BTS Client" + " "
				+ string.Format("{0} ({1}) (R3)",
					Assembly.GetExecutingAssembly().GetName().Version.ToString(),
					"2024.07.11"
					);
			InitialTray();
			InitWinConfig();
			this.Loaded += MainWindow_Loaded;
			this.SizeChanged += MainWindow_SizeChanged;
			this.Closing += MainWindow_Closing;
			this.Closed += MainWindow_Closed;
			this.MouseLeftButtonUp += MainWindow_MouseLeftButtonUp;
			this.SourceInitialized += MainWindow_SourceInitialized;
			VM.OpenLogSearchEvent += VM_OpenLogSearchEvent;
			// Tries to restore the previous session from a cached token as soon as the window is
			// built, before it is shown.
			VM.LoginViewModel.LoginWithCacheToken();
			BaseConfigModel.SetLang(RuntimeData.SysConfig.Language);
			// Keeps the tray balloon text and the exit item's caption in step with the current
			// language. MenuItems[0] is the single item built in InitialTray.
			RuntimeData.LanguageChangedEvent += () =>
			{
				_notifyIcon.BalloonTipText = "BTS Client" + Common.Resource.Resource.running;
				_notifyIcon.ContextMenu.MenuItems[0].Text = Common.Resource.Resource.exit;
			};
		}

		/// <summary>
		/// A restart triggered by the view model closes with no prompt. Any other close asks for
		/// confirmation. If the user answers Yes, the runtime flag is cleared, window layout and
		/// system config are saved, and the tray icon is hidden. Any other answer cancels the
		/// close.
		/// </summary>
		private void MainWindow_Closing(object sender, CancelEventArgs e)
		{
			if (!VM.IsRestart)
			{
				if (MessageBoxEx.Show(Common.Resource.Resource.makeSureExit, Common.Resource.Resource.ask, this, MessageBoxButton.YesNo,
					WpfControl.Global.MessageBoxType.Confirm, MessageBoxResult.Cancel,
					new MessageBoxExConfigurations() { MinWidth = 300 })
					== MessageBoxResult.Yes)
				{
					RuntimeData.ProgramRuning = false;
					SaveWinConfig();
					SysconfigInit.SaveConfig();
					_notifyIcon.Visible = false;
				}
				else
				{
					e.Cancel = true;
					return;
				}

			}
		}
		/// <summary>
		/// Runs after the window has closed. When the close came from a restart request, the
		/// process relaunches itself through the WinForms restart call. A failure there is logged
		/// rather than thrown.
		/// </summary>
		private void MainWindow_Closed(object sender, EventArgs e)
		{
			try
			{
				if (VM.IsRestart)
				{
					System.Windows.Forms.Application.Restart();
				}

			}
			catch (Exception ex)
			{
				LogFile.LogErr(string.Format("MainWindow_Closed {0}", ex.ToString()));
			}
		}

		private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
		{

		}
		private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		{
			menuBackup.IsChecked = true;
			menuDownload.IsChecked = true;
			menuFan.IsChecked = true;
			menuBeep.IsChecked = true;
			CheckVersion();
		}

		/// <summary>
		/// 初始化窗口尺寸，位置
		/// </summary>
		public void InitWinConfig()
		{
			try
			{
				// Each read supplies a default that is used when no value is stored. By default
				// the window opens maximized, with the first grid column 160 wide and the right
				// panel folded.
				var size = BTSAuto81.ReadSize("ClientMainSize81", "1920,1042");
				var isMax = BTSAuto81.ReadInt("ClientMainIsMax81", "1") == 1;
				var devWidth = BTSAuto81.Read("ClientMainDevWidth81", "160", 1024);
				VM.IsFlodRight = BTSAuto81.ReadInt("ClientMainIsFloadRight81", "1") == 1;
				if (isMax == true)
				{
					this.WindowState = WindowState.Maximized;
				}
				else
				{
					this.WindowState = WindowState.Normal;
					this.Width = size.Width;
					this.Height = size.Height;
				}
				// If the stored column width does not parse as a number, the layout's own column
				// width is left unchanged.
				if (double.TryParse(devWidth, out double width))
				{
					this.gridCenter.ColumnDefinitions[0].Width = new GridLength(width);
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// 记住现在窗口尺寸，位置
		/// </summary>
		public void SaveWinConfig()
		{
			try
			{
				// The size is written only when the window is not maximized. A maximized close
				// therefore keeps the last normal size, which InitWinConfig uses when the maximize
				// flag is 0.
				if (WindowState == WindowState.Maximized)
				{
					BTSAuto81.Write("ClientMainIsMax81", "1");
				}
				else
				{
					BTSAuto81.WriteSize("ClientMainSize81", new System.Drawing.Size((int)Width, (int)Height));
					BTSAuto81.Write("ClientMainIsMax81", "0");
				}
				// Saves the first grid column's current width so a user-dragged splitter position
				// survives a restart.
				BTSAuto81.Write("ClientMainDevWidth81", gridCenter.ColumnDefinitions[0].Width.Value.ToString());
				BTSAuto81.Write("ClientMainIsFloadRight81", VM.IsFlodRight ? "1" : "0");
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}


		#region Check Version

		/// <summary>
		/// 检查是否有最新版本
		/// </summary>
		private void CheckVersion()
		{
			// Runs on a thread-pool thread, so the version request never blocks the UI. Only the
			// dialog is sent to the UI thread. Dispatcher.Invoke is synchronous and the dialog is
			// modal, so this task waits until the user closes the update window.
			Task.Run(() =>
			{
				try
				{
					Common.BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
					var vmTemp = new WinUpdateVersionViewModel();
					vmTemp.CheckVersion();
					if (vmTemp.IsInnerServerConnect && vmTemp.HaveUpdate)
					{
						this.Dispatcher.Invoke(new Action(() =>
						{
							WinUpdateVersion winUpdate = new WinUpdateVersion() { DataContext = vmTemp };
							winUpdate.ShowDialog();
						}));
					}
					// Set after any dialog closes, and only if CheckVersion did not throw. An
					// exception leaves HaveUpdate unchanged and is logged with its message only.
					VM.HaveUpdate = vmTemp.HaveUpdate;
				}
				catch (Exception ex)
				{
					LogFile.LogErr("CheckVersion:" + ex.Message);
				}
			});

		}
		#endregion

		#region Button

		/// <summary>
		/// 最小化按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MinButton_Click(object sender, RoutedEventArgs e)
		{
			this.WindowState = WindowState.Minimized;
		}

		/// <summary>
		/// 关闭按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ExitButton_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 最大化按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MaxButton_Click(object sender, RoutedEventArgs e)
		{
			this.WindowState = (this.WindowState == WindowState.Normal) ? WindowState.Maximized : WindowState.Normal;
		}

		private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (e.Source == loginBtn)
			{
				e.Handled = true;
				return;
			}
			// A double click toggles between maximized and normal, the same as the maximize
			// button. This test comes before the drag logic so a double click never starts a
			// DragMove.
			if (e.ClickCount > 1)
			{
				this.WindowState = (this.WindowState == WindowState.Normal) ? WindowState.Maximized : WindowState.Normal;
				return;
			}
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				this.isMousePress = true;
				this.mouseDownPoint = e.GetPosition(this);
				// A maximized window is not dragged here. The press is only recorded, and
				// Grid_MouseMove restores and drags the window once the pointer has moved far
				// enough.
				if (this.WindowState == WindowState.Maximized)
				{
					return;
				}
				this.DragMove();
			}
		}

		private void Grid_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isMousePress)
			{
				if (this.WindowState != WindowState.Maximized)
				{
					return;
				}
				if (e.LeftButton != MouseButtonState.Pressed)
				{
					this.isMousePress = false;
					return;
				}
				Point position = e.GetPosition(this);
				// Restores and drags only after the pointer has moved at least 5 units vertically,
				// so small movements while pressing do not un-maximize the window.
				if (Math.Abs(position.Y - this.mouseDownPoint.Y) >= 5.0)
				{
					double x = e.GetPosition(this).X;
					int width = Forms.Screen.PrimaryScreen.WorkingArea.Width;
					this.WindowState = WindowState.Normal;
					double width2 = this.Width;
					// Places the restored window so the pointer keeps its relative horizontal
					// position. For example, with x = 960, a working-area width of 1920 and a
					// restored width of 1000, Left = 960 − 1000×960/1920 = 460, which puts the
					// pointer at the middle of the window.
					base.Left = x - width2 * x / width;
					base.Top = 0.0;
					base.WindowStartupLocation = WindowStartupLocation.Manual;
					this.DragMove();
					this.isMousePress = false;
				}
			}
		}

		private void MainWindow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Clears the press flag on any left-button release over the window, so a later mouse
			// move with no press cannot start a restore-drag.
			this.isMousePress = false;
		}

		private void MainWindow_SourceInitialized(object sender, EventArgs e)
		{
			IntPtr handle = new WindowInteropHelper(this).Handle;
			ElevatedFileDroper.ChangeFilterStruct changeFilterStruct = new ElevatedFileDroper.ChangeFilterStruct
			{
				CbSize = (uint)Marshal.SizeOf(typeof(ElevatedFileDroper.ChangeFilterStruct))
			};
			// Lets the message with id 74 through this window's message filter. The handle only
			// exists once the source is initialized, which is why this runs here rather than in
			// the constructor.
			ElevatedFileDroper.ChangeWindowMessageFilterEx(handle, 74u, ElevatedFileDroper.ChangeFilterAction.MSGFLT_ALLOW, ref changeFilterStruct);
			if (PresentationSource.FromVisual(this) is HwndSource hwndSource)
			{
				hwndSource.AddHook(WindowProc);
			}
		}

		private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			try
			{
				// Copies the sender's COPYDATASTRUCT out of lParam and passes it on. The hook
				// returns zero and never sets handled, so normal message processing continues. A
				// failure while reading the struct is logged.
				if (msg == Common.WndDefine.WM_COPYDATA)
				{
					Common.WndDefine.COPYDATASTRUCT_NDA copyData = new Common.WndDefine.COPYDATASTRUCT_NDA();
					copyData.GetType();
					copyData = (Common.WndDefine.COPYDATASTRUCT_NDA)Marshal.PtrToStructure(lParam, typeof(Common.WndDefine.COPYDATASTRUCT_NDA));
					OnDefWndProcCopyData(copyData);
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// 其他窗口发送信息过来(其他窗口启动之前，就往内存映射文件写入消息类型，启动窗口后，读取内存映射文件，解析消息类型，发送给主窗口，再转发给对应窗口）
		/// </summary>
		/// <param name="mystr"></param>
		private void OnDefWndProcCopyData(Common.WndDefine.COPYDATASTRUCT_NDA mystr)
		{
			// The sender's dwData code selects the handler, and lpData holds the JSON payload that
			// handler reads. Codes 9001 to 9005 each go to one handler, and any other code is
			// ignored.
			switch (mystr.dwData.ToInt32())
			{
				case 9001:
					UpdataConfig(mystr.lpData);
					break;
				case 9002:
					UpdataConfigUnit(mystr.lpData);
					break;
				case 9003:
					UpdataConfigDA(mystr.lpData);
					break;
				case 9004:
					UpdateConfigCompareCurve(mystr.lpData);
					break;
				case 9005:
					UpdateLogin();
					break;
				default:
					break;
			}
		}

		private void UpdataConfig(string data)
		{
			try
			{
				if (string.IsNullOrEmpty(data))
				{
					return;
				}
				var param = JsonConvert.DeserializeObject<SysConfigParam>(data);
				if (param == null)
				{
					return;
				}
				// The start mode and a clone of the old unit settings are captured before the
				// whole config is replaced. The clone lets SysUnitChangedEvent receive the
				// previous units, and Restart is given the previous start mode.
				var mode = RuntimeData.SysConfig.sysSet.StartModee81;
				var old = RuntimeData.SysConfig.SysUnit.Clone();
				RuntimeData.SysConfig = param;
				(WinConfigPlatform.Instance).RefreshConfig();
				(WinConfigPlatform.Instance).RefreshSkinAndLang();
				RuntimeData.SysConfigChangedEvent?.Invoke();
				RuntimeData.SysUnitChangedEvent?.Invoke(old);
				VM.Restart(mode);
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		private void UpdataConfigUnit(string data)
		{
			try
			{
				if (string.IsNullOrEmpty(data))
				{
					return;
				}
				var unit = JsonConvert.DeserializeObject<SystemUnit>(data);
				if (unit == null)
				{
					return;
				}
				// Cloned before the unit settings are replaced, so subscribers can compare the old
				// units with the new ones.
				var old = RuntimeData.SysConfig.SysUnit.Clone();
				RuntimeData.SysConfig.SysUnit = unit;
				(WinConfigPlatform.Instance).RefreshConfig();
				RuntimeData.SysUnitChangedEvent?.Invoke(old);
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		private void UpdataConfigDA(string data)
		{
			try
			{
				if (string.IsNullOrEmpty(data))
				{
					return;
				}
				var daConfig = JsonConvert.DeserializeObject<SystemDA>(data);
				if (daConfig == null)
				{
					return;
				}
				RuntimeData.SysConfig.SysDA = daConfig;
				(WinConfigPlatform.Instance).RefreshConfig();
				RuntimeData.SysConfigChangedEvent?.Invoke();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		private void UpdateConfigCompareCurve(string data)
		{
			try
			{
				if (string.IsNullOrEmpty(data))
				{
					return;
				}
				var cmpCurveParam = JsonConvert.DeserializeObject<List<CurveParam>>(data);
				if (cmpCurveParam == null)
				{
					return;
				}
				// Replaces the whole compare-curve list with no change event. An empty JSON array
				// still replaces it with an empty list.
				RuntimeData.CompareCurveList = cmpCurveParam;
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void UpdateLogin()
		{
			VM.LoginViewModel.LoginWithCacheToken();
		}

		private void MenuItem_SubmenuOpened(object sender, RoutedEventArgs e)
		{
		}
		#endregion
		#endregion

		#region Tray
		private void InitialTray()
		{
			// The balloon text is fixed here. It changes only when the language-changed handler
			// set up in the constructor runs.
			_notifyIcon = new Forms.NotifyIcon
			{
				BalloonTipText = "BTS Client启动中",
				Text = "BTS Client",
				Icon = new System.Drawing.Icon("bramedor64.ico"),
				Visible = true
			};

			_notifyIcon.MouseClick += NotifyIcon_MouseClick;
			Forms.MenuItem item = new Forms.MenuItem(Common.Resource.Resource.exit);
			item.Click += Exit_Click;
			Forms.MenuItem[] items = { item };
			_notifyIcon.ContextMenu = new Forms.ContextMenu(items);

		}



		/// <summary>
		/// 退出按钮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Exit_Click(object sender, EventArgs e)
		{
			// Routes the tray exit through Close, so the same confirmation, config saving and tray
			// hiding in MainWindow_Closing apply.
			ExitButton_Click(null, null);
		}

		/// <summary>
		/// 鼠标左键双击托盘事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NotifyIcon_MouseClick(object sender, Forms.MouseEventArgs e)
		{
			if (e.Button == Forms.MouseButtons.Left)
			{
				// A left click on the tray icon acts only when the window is minimized, and it
				// restores the window maximized whatever its earlier size.
				if (WindowState == WindowState.Minimized)
				{
					this.Activate();
					this.Visibility = Visibility.Visible;
					this.WindowState = WindowState.Maximized;
				}
			}
		}
		#endregion

		#region Login
		private void LoginDropDown_Opened(object sender, EventArgs e)
		{

		}
		#endregion

		#region Log
		private void ClearInputBtn_Click(object sender, RoutedEventArgs e)
		{
			txbSerach.Text = string.Empty;
			txbSerach.Focus();

		}
		#endregion

		#region LogOut
		private void UcUserLoginView_Closed(object sender, RoutedEventArgs e)
		{

		}
		#endregion

		private void BramedorLinkBtn_Click(object sender, RoutedEventArgs e)
		{
			Process pro = new Process();
			switch (RuntimeData.SysConfig.Language)
			{
				case SysConfigParam.Language_Tpye.Simple_Chinese:
					pro.StartInfo.FileName = "https://www.vendor.example/";
					break;
				case SysConfigParam.Language_Tpye.Traditional_Chinese:
					pro.StartInfo.FileName = "https://www.vendor.example/";
					break;
				case SysConfigParam.Language_Tpye.English:
					pro.StartInfo.FileName = "https://en.vendor.example/";
					break;
				case SysConfigParam.Language_Tpye.Taiwan:
					pro.StartInfo.FileName = "https://tw.vendor.example/";
					break;
				case SysConfigParam.Language_Tpye.Korean:
					pro.StartInfo.FileName = "https://kr.vendor.example/";
					break;
				case SysConfigParam.Language_Tpye.Japanese:
					pro.StartInfo.FileName = "https://jp.vendor.example/";
					break;
				default:
					break;
			}
			// Languages not listed in the switch leave FileName empty when Start is called.
			pro.Start();
		}

		private void TxbSerach_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			ShowSearchDataPopup();
		}

		private void VM_OpenLogSearchEvent(object sender, EventArgs e)
		{
			ShowSearchDataPopup();
		}



		private void ContextMenu_Opened(object sender, RoutedEventArgs e)
		{
			try
			{
				// Sets a cut-off at one third of the window width. When the pointer's x relative
				// to menuDownload is beyond that, the cut-off moves to that x plus 100. An opening
				// to the left of the cut-off is marked handled.
				Point point = Mouse.GetPosition(this);
				Point menuPoint = Mouse.GetPosition(menuDownload);
				var x = ActualWidth / 3;
				if (x < menuPoint.X)
				{
					x = menuPoint.X + 100;
				}
				if (point.X < x)
				{
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void BottomGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				Point point = Mouse.GetPosition(this);
				Point menuPoint = Mouse.GetPosition(menuDownload);
				// Attaches the bottom context menu only for clicks in the right quarter. For
				// example, with ActualWidth 1600 the cut-off is 1200, so a click at x = 1300
				// attaches BottomContextMenu and a click at x = 900 removes it. The cut-off moves
				// further right when the pointer, measured from menuDownload, is past it.
				var x = ActualWidth * 0.75;
				if (x < menuPoint.X)
				{
					x = menuPoint.X + 100;
				}
				if (point.X < x)
				{

					BottomGrid.ContextMenu = null;
				}
				else
				{
					BottomGrid.ContextMenu = BottomContextMenu;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}


		private void serachView_Opening(object sender, RoutedEventArgs e)
		{
			var py = topBorder.PointToScreen(new Point(0, topBorder.ActualHeight)).Y;
		}

		private void ShowSearchDataPopup()
		{
			// Calls CheckClientChanged on the search view model before any popup is shown or
			// reused.
			VM.SearchDataViewModel.CheckClientChanged();
			// A new popup is built when none exists or the last one has closed. With
			// CloseWhenDeactivated set, clicking elsewhere closes it, so the next call builds a
			// fresh one.
			if (_winSearchPopup == null || (_winSearchPopup != null && _winSearchPopup.IsClosed))
			{
				_winSearchPopup = new WinSearchDataPopup();
				// The top sits 12 units above the lower edge of topBorder in screen coordinates.
				// The horizontal position centres the popup with a 28-unit allowance. For example,
				// with ActualWidth 1920 and a popup width of 800 while maximized, px = (1920 − 800
				// − 28) / 2 = 546.
				var py = topBorder.PointToScreen(new Point(0, topBorder.ActualHeight)).Y - 12;
				var px = (this.WindowState == WindowState.Maximized ? 0 : this.Left) + (this.ActualWidth - _winSearchPopup.Width - 28) / 2;
				_winSearchPopup.CloseWhenDeactivated = true;
				_winSearchPopup.ShowInTaskbar = false;
				_winSearchPopup.DataContext = VM.SearchDataViewModel;
				_winSearchPopup.Left = px;
				_winSearchPopup.Top = py;
				_winSearchPopup.Show();
			}
			else
			{
				var py = topBorder.PointToScreen(new Point(0, topBorder.ActualHeight)).Y - 12;
				// The reused popup has been rendered, so its ActualWidth is used for centring. It
				// is then set back to normal state and activated.
				var px = (this.WindowState == WindowState.Maximized ? 0 : this.Left) + (this.ActualWidth - _winSearchPopup.ActualWidth - 28) / 2;
				_winSearchPopup.Left = px;
				_winSearchPopup.Top = py;
				_winSearchPopup.WindowState = WindowState.Normal;
				_winSearchPopup.Activate();
			}
		}
	}
}
