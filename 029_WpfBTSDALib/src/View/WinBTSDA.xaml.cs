/*
 * Main window of a desktop viewer that opens test data files (.nda, .ndax and .ndf, plus .ndc in
 * the debug modes) or remote channel records, each in its own tab, next to a fixed landing page.
 * Open requests come from the file dialog, WPF drag-drop, an elevated-process drop hook,
 * command-line arguments, WM_COPYDATA messages from other processes and the history list. Every
 * request ends in OpenDAFile, which holds OpenDataAsyncLock, records the history entry, reuses a
 * matching tab or builds a view model and view on the dispatcher. TabList holds the tab view
 * models and MainTabControl.Items holds the views, and the two are matched by DataContext. Window
 * size and history are read at construction and written on close, and file associations are
 * written to the registry on a background thread after the first render.
 */
using BTSBusinessControls.Views;
using BTSDALib;
using Common;
using Common.Resource;
using Infrastructure.Core;
using Infrastructure.Utils;
using Newtonsoft.Json;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WpfBTSDALib.Controls;
using WpfBTSDALib.Helpers;
using WpfBTSDALib.Models;
using WpfBTSDALib.View.UserControls;
using WpfBTSDALib.ViewModel;
using WpfCommon;
using WpfControl.Helpers;
using WpfControl.Utils;
using System.Reflection;
using BTSBusinessControls.ViewModels;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinBTSDA.xaml 的交互逻辑
    /// </summary>
    public partial class WinBTSDA : WpfControl.Controls.WindowBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so every instance of the window shares it. OpenDAFile and OnOpenCurveCompare
        /// hold it while they look for an existing tab and add a new one, so two worker threads
        /// cannot both decide a tab is missing and open it twice. Both holders call
        /// Dispatcher.Invoke while holding it.
        /// </summary>
        public static readonly object OpenDataAsyncLock = new object();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bindings on this window receive the change because the constructor sets DataContext to
        /// the window itself.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region <---- 界面绑定 ---->
        private bool _isClosed;
        /// <summary>
        /// Set to true only in the Closed handler. The private setter keeps outside code from
        /// changing it.
        /// </summary>
        public bool IsClosed
        {
            get { return _isClosed; }
            private set
            {
                if (_isClosed == value)
                    return;
                _isClosed = value;
                OnPropertyChanged(nameof(IsClosed));
            }
        }

        private string _version;
        /// <summary>
        /// Filled once in the constructor and also used there to build the window Title.
        /// </summary>
        public string Version
        {
            get { return _version; }
            set
            {
                if (string.Equals(_version, value))
                    return;
                _version = value;
                OnPropertyChanged(nameof(Version));
            }
        }

        private ThreadSafeObservableCollection<UcDAChildFrameViewModel> _tabList;
        /// <summary>
        /// One view model per opened tab, in title-bar order. Each read of the three command
        /// properties returns a new RelayCommand, so the setter also raises change notices for them
        /// to make bindings read them again after the list is swapped.
        /// </summary>
        public ThreadSafeObservableCollection<UcDAChildFrameViewModel> TabList
        {
            get { return _tabList; }
            set
            {
                if (Equals(_tabList, value))
                    return;
                _tabList = value;
                OnPropertyChanged(nameof(TitleTabCloseCmd));
                OnPropertyChanged(nameof(SystemMenuCmd));
                OnPropertyChanged(nameof(OpenFunctionCmd));
                OnPropertyChanged(nameof(TabList));
            }
        }

        private ThreadSafeObservableCollection<DAHisFileModel> _hisList;
        /// <summary>
        /// Recent entries, newest first, kept to at most ten by AddHisCookie. Name holds the key
        /// used to reopen an entry (a file path or a "CHANNEL-…" string) and Info holds the text
        /// shown for it.
        /// </summary>
        public ThreadSafeObservableCollection<DAHisFileModel> HisList
        {
            get { return _hisList; }
            set
            {
                if (Equals(_hisList, value))
                    return;
                _hisList = value;
                OnPropertyChanged(nameof(HisList));
            }
        }

        private bool _isSelectHisList = false;
        public bool IsSelectHisList
        {
            get { return _isSelectHisList; }
            set
            {
                if (_isSelectHisList == value)
                    return;
                _isSelectHisList = value;
                OnPropertyChanged(nameof(IsSelectHisList));
            }
        }


        private bool _isIndependentApp;
        /// <summary>
        /// Decided once in the constructor from the process name. It controls whether the hidden
        /// config window is set up, whether config is saved on closing and whether the exit button
        /// ends the whole process.
        /// </summary>
        public bool IsIndependentApp
        {
            get { return _isIndependentApp; }
            set
            {
                if (_isIndependentApp == value)
                    return;
                _isIndependentApp = value;
                OnPropertyChanged(nameof(IsIndependentApp));
            }
        }

        private double _perTabWidth = 255;
        /// <summary>
        /// Width in pixels given to each title tab. RefreshTabBarVisible divides the free title
        /// width by it to find how many tabs fit. The default of 255 is used until a binding
        /// changes it.
        /// </summary>
        public double PerTabWidth
        {
            get { return _perTabWidth; }
            set
            {
                if (_perTabWidth == value)
                    return;
                _perTabWidth = value;
                OnPropertyChanged(nameof(TitleTabCloseCmd));
                OnPropertyChanged(nameof(PerTabWidth));
            }
        }

        /// <summary>
        /// Starts as the shared singleton instance, so login state is the same as in any other user
        /// of UcUserLoginViewModel.Instance.
        /// </summary>
        private UcUserLoginViewModel _loginViewModel = UcUserLoginViewModel.Instance;
        public UcUserLoginViewModel LoginViewModel
        {
            get { return _loginViewModel; }
            set
            {
                if (Equals(_loginViewModel, value))
                    return;
                _loginViewModel = value;
                OnPropertyChanged(nameof(LoginViewModel));
            }
        }

        private bool _isSelectedDefaultView;
        /// <summary>
        /// Set by MainTabControl_SelectionChanged. Each real change recolours the title border
        /// before the change notice is raised.
        /// </summary>
        public bool IsSelectedDefaultView
        {
            get { return _isSelectedDefaultView; }
            set
            {
                if (_isSelectedDefaultView == value)
                    return;
                _isSelectedDefaultView = value;
                IsSelectDefaultChanged();
                OnPropertyChanged(nameof(IsSelectedDefaultView));
            }
        }

        private void IsSelectDefaultChanged()
        {
            SetDefaultTitleBackground();
        }

        /// <summary>
        /// Tiles of the landing page's analysis section. Their Row and Column pairs also act as
        /// identities: RefreshDefaultViewSkin and RefreshDefaultViewLang find tiles only by
        /// position.
        /// </summary>
        private ObservableCollection<BannerItemModel> _defaultVDAList = new ObservableCollection<BannerItemModel>();
        public ObservableCollection<BannerItemModel> DefaultVDAList
        {
            get { return _defaultVDAList; }
            set
            {
                if (Equals(_defaultVDAList, value))
                    return;
                _defaultVDAList = value;
                OnPropertyChanged(nameof(DefaultVDAList));
            }
        }

        private ObservableCollection<BannerItemModel> _defaultVAIList = new ObservableCollection<BannerItemModel>();
        public ObservableCollection<BannerItemModel> DefaultVAIList
        {
            get { return _defaultVAIList; }
            set
            {
                if (Equals(_defaultVAIList, value))
                    return;
                _defaultVAIList = value;
                OnPropertyChanged(nameof(DefaultVAIList));
            }
        }

        private ObservableCollection<BannerItemModel> _defaultVNEWAREList = new ObservableCollection<BannerItemModel>();
        public ObservableCollection<BannerItemModel> DefaultVNEWAREList
        {
            get { return _defaultVNEWAREList; }
            set
            {
                if (Equals(_defaultVNEWAREList, value))
                    return;
                _defaultVNEWAREList = value;
                OnPropertyChanged(nameof(DefaultVNEWAREList));
            }
        }

        /// <summary>
        /// This and the next three texts are reloaded from the resource strings by RefreshLanguage.
        /// </summary>
        private string _tipOpenFile;
        public string TipOpenFile
        {
            get { return _tipOpenFile; }
            set
            {
                if (string.Equals(_tipOpenFile, value))
                    return;
                _tipOpenFile = value;
                OnPropertyChanged(nameof(TipOpenFile));
            }
        }

        private string _textSysConfig;
        public string TextSysConfig
        {
            get { return _textSysConfig; }
            set
            {
                if (string.Equals(_textSysConfig, value))
                    return;
                _textSysConfig = value;
                OnPropertyChanged(nameof(TextSysConfig));
            }
        }

        private string _textViewHelp;
        public string TextViewHelp
        {
            get { return _textViewHelp; }
            set
            {
                if (string.Equals(_textViewHelp, value))
                    return;
                _textViewHelp = value;
                OnPropertyChanged(nameof(TextViewHelp));
            }
        }

        private string _textAbout;
        public string TextAbout
        {
            get { return _textAbout; }
            set
            {
                if (string.Equals(_textAbout, value))
                    return;
                _textAbout = value;
                OnPropertyChanged(nameof(TextAbout));
            }
        }

        #endregion <---- 界面绑定 ---->

        #region <---- 变量定义 ---->
        /// <summary>
        /// Taken once at construction as a reference to RuntimeData.SysConfig. LanguageCmd, SkinCmd
        /// and SystemMenuCmd read and write through this field. After UpdataConfig assigns a new
        /// object to RuntimeData.SysConfig, the field still refers to the earlier object.
        /// </summary>
        private SysConfigParam sysConfig = WpfCommon.RuntimeData.SysConfig;
        /// <summary>
        /// Command-line arguments passed to the constructor, possibly null. They are handed to
        /// LoadFile once, after the first render.
        /// </summary>
        private string[] Args;
        /// <summary>
        /// Hooked only when the process runs as administrator (see WinBTSDA_Loaded). Otherwise
        /// normal WPF drag-drop is used.
        /// </summary>
        private ElevatedFileDroper droper = new ElevatedFileDroper();
        /// <summary>
        /// Set by Restart just before it closes the window. WinBTSDA_Closed reads it to decide
        /// whether to start a new instance.
        /// </summary>
        private bool IsRestart = false;
        #endregion <---- 变量定义 ---->

        #region <---- 构造函数 ---->
        /// <summary>
        /// The order of the setup matters. Named elements exist only after InitializeComponent.
        /// Both collections must exist before the default view binds and before SelectDefaultView
        /// walks TabList. The landing page is added before any file tab, so it is the first item of
        /// MainTabControl.Items.
        /// </summary>
        public WinBTSDA(string[] args = null)
        {
            InitializeComponent();
            // Gives the window a 5-pixel transparent border through the helper.
            new WindowBehaviorHelper(this) { ThicknessTransparentBorder = 5 }.RepairBehavior();
            // Joins the executing assembly's four-part version with a fixed build label and an
            // "(R3)" suffix. The result is also used in the window title.
            Version = string.Format("{0} ({1}) (R3)", Assembly.GetExecutingAssembly().GetName().Version.ToString(), "2024.07.11");
            TabList = new ThreadSafeObservableCollection<UcDAChildFrameViewModel>();
            HisList = new ThreadSafeObservableCollection<DAHisFileModel>();
            InitHisCookie();
            Title = "BTS DA " + Version;
            // The check is a case-insensitive substring test. A process named "BTSDA" turns to
            // "BTSDA", which contains "DA", so the window runs standalone. A host process without
            // those letters gives false and the window runs embedded.
            IsIndependentApp = Process.GetCurrentProcess().ProcessName.ToUpper().Contains("DA");
            Args = args;

            // XAML bindings on this window, including the landing-page lists and the commands,
            // resolve against the window itself.
            DataContext = this;
            InitDefaultView();
            // The landing page shares the window as its DataContext, so it binds straight to
            // DefaultVDAList, DefaultVAIList and DefaultVNEWAREList.
            UcDADefaultView ucDADefaultView = new UcDADefaultView();
            ucDADefaultView.DataContext = this;
            MainTabControl.Items.Add(ucDADefaultView);
            // Selects the landing page. TabList is still empty here, so no tab loses its
            // selection.
            SelectDefaultView();
            if (IsIndependentApp)
            {
                // Only a standalone process prepares the shared config window. UpdataConfig and
                // the System menu later use WinConfigPlatform.Instance.
                InitSysConfigPlatform();
            }
            InitWinConfig();
            Loaded += WinBTSDA_Loaded;
            ContentRendered += WinBTSDA_ContentRendered;
            Closing += WinBTSDA_Closing;
            Closed += WinBTSDA_Closed;
            SizeChanged += WinBTSDA_SizeChanged;
            SourceInitialized += WinBTSDA_SourceInitialized;
            MouseLeftButtonUp += WinBTSDA_MouseLeftButtonUp;

            // The saved language is applied before RefreshLanguage reads the resource strings, so
            // the first texts shown are already in that language.
            BaseConfigModel.SetLang(RuntimeData.SysConfig.Language);
            RefreshLanguage();

            // Tries to log in again with the token kept from an earlier session, without asking
            // the user.
            LoginViewModel.LoginWithCacheToken();
            // These handlers sit on static RuntimeData events, so any language or skin change made
            // elsewhere in the process also updates this window's texts, title colour and
            // landing-page images.
            RuntimeData.LanguageChangedEvent += () =>
            {
                RefreshLanguage();
                RefreshDefaultViewLang();
            };
            RuntimeData.SkinChangedEvent += () =>
            {
                SetDefaultTitleBackground();
                RefreshDefaultViewSkin();
            };
        }

        #endregion

        /// <summary>
        /// Runs after the first frame is drawn, so the window is visible before any file is opened
        /// or the registry is touched. Both jobs run on background threads, which end with the
        /// process. LoadFile receives the raw Args, which may be null.
        /// </summary>
        private void WinBTSDA_ContentRendered(object sender, EventArgs e)
        {
            new Thread(LoadFile) { IsBackground = true }.Start(Args);
            new Thread(SetReg) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Registers the file associations. Under HKEY_CLASSES_ROOT each extension's default value
        /// names "BTSDA.exe", and a "BTSDA.exe" key gets a shell\open\command entry pointing at
        /// this executable, both at the root and under Applications. Then, for every user hive, it
        /// moves BTSDA.exe to the front of Explorer's OpenWithList for each extension. Writing
        /// under the classes root needs administrator rights. Without them,
        /// UnauthorizedAccessException is caught and logged, and nothing after the failing call
        /// runs.
        /// </summary>
        private void SetReg()
        {
            try
            {
                // Each background entry point in this class (SetReg, LoadFile,
                // ThreadOpenFileByPath, ThreadOpenFileByCmd) starts with this call using the
                // configured language.
                BTS.RefreshLanguage(RuntimeData.SysConfig.Language);

                RegistryKey MyReg;
                // An empty subkey name opens the classes root itself, here with write access, so
                // the extension keys are created directly under it.
                MyReg = Registry.ClassesRoot.OpenSubKey("", true);
                SetFileTypeReg(MyReg, ".ndax");
                SetFileTypeReg(MyReg, ".nda");
                SetFileTypeReg(MyReg, ".ndf");
                // Application.ExecutablePath is the full path of the running executable, which
                // SetExeReg quotes into the open command.
                SetExeReg(MyReg, System.Windows.Forms.Application.ExecutablePath);
                RegistryKey MyReg01;
                // If the Applications key is missing, MyReg01 is null and SetExeReg throws on it.
                // The general catch below logs that and ends the method before the per-user step.
                MyReg01 = MyReg.OpenSubKey("Applications", true);
                SetExeReg(MyReg01, System.Windows.Forms.Application.ExecutablePath);

                //修改 打开方式   
                foreach (string skey in Registry.Users.GetSubKeyNames())
                {
                    // Walks down
                    // HKEY_USERS\<hive>\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts
                    // one level at a time. Each variable holds the key it opened, and its name
                    // refers to the next level down. A missing level skips that hive only. A hive
                    // without the FileExts key is left untouched.
                    var regUser = Registry.Users.OpenSubKey(skey, true);
                    if (regUser != null)
                    {
                        var regMicrosoft = regUser.OpenSubKey("Software", true);
                        if (regMicrosoft != null)
                        {
                            var regWindows = regMicrosoft.OpenSubKey("Microsoft", true);
                            if (regWindows != null)
                            {
                                var regCurrentVersion = regWindows.OpenSubKey("Windows", true);
                                if (regCurrentVersion != null)
                                {
                                    var regExplorer = regCurrentVersion.OpenSubKey("CurrentVersion", true);
                                    if (regExplorer != null)
                                    {
                                        var regFileExts = regExplorer.OpenSubKey("Explorer", true);
                                        if (regFileExts != null)
                                        {
                                            var regUserChoiceByFileType = regFileExts.OpenSubKey("FileExts", true);
                                            if (regUserChoiceByFileType != null)
                                            {
                                                SetOpenWith(regUserChoiceByFileType, ".nda");
                                                SetOpenWith(regUserChoiceByFileType, ".ndf");
                                                SetOpenWith(regUserChoiceByFileType, ".ndax");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {

                // 处理权限不足的异常
                LogFile.LogHit(string.Format("设置打开方式失败：{0}", ex.Message));
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("设置打开方式失败：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Explorer's OpenWithList stores single-letter value names that map to executable names,
        /// plus an "MRUList" value whose letters give their order. If some letter already maps to
        /// "BTSDA.exe", MRUList becomes just that letter. Otherwise the first unused letter from
        /// 'a' gets "BTSDA.exe" and becomes the whole MRUList. Example: values a=x.exe, b=y.exe and
        /// MRUList "ba" give the new value c=BTSDA.exe and MRUList "c".
        /// </summary>
        private void SetOpenWith(RegistryKey regFileExts, string strFileType)
        {
            var regKey = regFileExts.OpenSubKey(strFileType, true);
            // An extension or OpenWithList key that does not exist leaves this user's settings for
            // that extension unchanged.
            if (regKey == null)
            { return; }
            var regOpenWithList = regKey.OpenSubKey("OpenWithList", true);
            if (regOpenWithList == null)
            { return; }

            string strMRUList = string.Empty;
            string[] values = regOpenWithList.GetValueNames();
            foreach (string skey in values)
            {
                if (regOpenWithList.GetValue(skey).ToString() == "BTSDA.exe")
                {
                    strMRUList = skey;
                    break;
                }
            }

            // MRUList is replaced by one letter, so the earlier order of the other entries is
            // dropped and this program is the only one listed in it.
            if (!string.IsNullOrWhiteSpace(strMRUList))
            {
                //存在则将软件放到最前面
                regOpenWithList.SetValue("MRUList", strMRUList);
            }
            else
            {
                //不存在则加一个，并把最前面的替换
                char OpenWithNum = 'a';
                // At most 26 letters, 'a' to 'z', are tried. If all are taken, nothing is written.
                for (int i = 0; i < 26; i++)
                {
                    if (values.Contains($"{OpenWithNum}"))
                    {
                        OpenWithNum++;
                        continue;
                    }
                    else
                    {
                        regOpenWithList.SetValue($"{OpenWithNum}", "BTSDA.exe");
                        regOpenWithList.SetValue("MRUList", $"{OpenWithNum}");
                        break;
                    }
                }
            }
        }


        //设置默认打开方式第一步
        private void SetFileTypeReg(RegistryKey regKey, string strFileTypeName)
        {
            // Opened read-only, only to test whether the key exists and how many subkeys it has.
            RegistryKey regSubKey = regKey.OpenSubKey(strFileTypeName);
            if (regSubKey != null)
            {
                if (regSubKey.SubKeyCount > 0)
                {
                    regKey.DeleteSubKeyTree(strFileTypeName);
                }
                else
                {
                    regKey.DeleteSubKey(strFileTypeName, true);
                }
            }

            // CreateSubKey, then OpenSubKey with write access, gives a writable handle for setting
            // the default value.
            regKey.CreateSubKey(strFileTypeName);
            regSubKey = regKey.OpenSubKey(strFileTypeName, true);
            regSubKey.SetValue("", "BTSDA.exe");
        }
        //设置默认打开方式第二步
        private void SetExeReg(RegistryKey regKey, string strFileName)
        {
            // Deleting the whole tree first also removes any other verbs that were stored under
            // the key before.
            if (regKey.OpenSubKey("BTSDA.exe", true) != null)
            {
                regKey.DeleteSubKeyTree("BTSDA.exe");
            }

            regKey.CreateSubKey("BTSDA.exe");
            RegistryKey regKey01 = regKey.OpenSubKey("BTSDA.exe", true);
            regKey01.CreateSubKey("shell");
            RegistryKey regKey02 = regKey01.OpenSubKey("shell", true);
            regKey02.CreateSubKey("open");
            RegistryKey regKey03 = regKey02.OpenSubKey("open", true);
            regKey03.CreateSubKey("command");
            RegistryKey regKey04 = regKey03.OpenSubKey("command", true);
            // Quoting both the program and "%1" keeps paths that contain spaces together as single
            // arguments, which LoadFile then receives as one string.
            string strValue = "\"" + strFileName + "\" \"%1\"";

            regKey04.SetValue("", strValue);
        }

        /// <summary>
        /// When elevated, Windows does not pass drag-drop from lower-privilege processes such as a
        /// normal Explorer to this window. WPF dropping is therefore turned off, and
        /// ElevatedFileDroper hooks the window's messages and raises DragDrop instead.
        /// </summary>
        private void WinBTSDA_Loaded(object sender, RoutedEventArgs e)
        {
            if (ElevatedFileDroper.IsAdministrator())
            {
                this.AllowDrop = false;
                // The native handle already exists at Loaded, because SourceInitialized has fired
                // before.
                droper.HwndSource = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
                droper.AddHook();
                droper.DragDrop += Droper_DragDrop;
            }
        }

        /// <summary>
        /// Runs before the window goes away. It saves history, then in standalone mode marks the
        /// program as stopping, closes the hidden config window and saves config, then saves the
        /// window size and removes the drop hook. Last, it disposes each tab's data and unregisters
        /// its global events.
        /// </summary>
        private void WinBTSDA_Closing(object sender, CancelEventArgs e)
        {
            SaveHisCookie();
            if (IsIndependentApp)
            {
                RuntimeData.ProgramRuning = false;
                WinConfigPlatform.Instance?.Close();
                SysconfigInit.SaveConfig();
            }

            SaveWinConfig();

            if (ElevatedFileDroper.IsAdministrator())
            {
                droper.RemoveHook();
            }
            foreach (var item in TabList)
            {
                item.BTSDataa.Dispose();
                item.UnregisterGlobalEvents();
            }
        }

        /// <summary>
        /// IsClosed lets observers see that the window is gone. A new instance is started only when
        /// Restart set IsRestart, and any failure to start it is logged instead of thrown.
        /// </summary>
        private void WinBTSDA_Closed(object sender, EventArgs e)
        {
            IsClosed = true;

            try
            {
                if (IsRestart)
                {
                    System.Windows.Forms.Application.Restart();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("WinBTSDA_Closed {0}", ex.ToString()));
            }

        }


        /// <summary>
        /// Any resize changes the title width, so the number of tabs that fit is computed again.
        /// </summary>
        private void WinBTSDA_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RefreshTabBarVisible();
        }

        private void MinButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = System.Windows.WindowState.Minimized;
        }

        /// <summary>
        /// Close runs first, so Closing saves history, config and size. A standalone process is
        /// then ended outright, which also stops background open threads and any other windows.
        /// </summary>
        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            if (IsIndependentApp)
            {
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// A maximized window goes back to normal, and any other state, including minimized,
        /// becomes maximized.
        /// </summary>
        private void MaxButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState == System.Windows.WindowState.Normal ? System.Windows.WindowState.Maximized : System.Windows.WindowState.Normal;
        }

        #region <---- 移动窗体 ---->
        /// <summary>
        /// isMousePress marks a left press on the title while the window was maximized, and
        /// mouseDownPoint is where it happened. Leaving the maximized state is put off until
        /// GridTitle_MouseMove sees real movement.
        /// </summary>
        bool isMousePress = false;
        System.Windows.Point mouseDownPoint = new System.Windows.Point(0, 0);
        /// <summary>
        /// Presses on the opened-file dropdown or the login button are marked handled and go no
        /// further. Presses on a title tab are left to the tab. A double click toggles maximize. A
        /// single press drags a normal window, or only records the press when the window is
        /// maximized.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source == openedFileDropDown ||
                e.Source == loginBtn)
            {
                e.Handled = true;
                return;
            }

            // Walks up the visual tree from the clicked element. A press inside a tab must not
            // start DragMove, which would take the mouse and keep the tab from being selected.
            var find = ElementTreeUtil.FindVisualParent<TitleTabItem>(e.OriginalSource as DependencyObject);
            if (find != null)
                return;

            if (e.ClickCount > 1)
            {
                WindowState = WindowState == System.Windows.WindowState.Normal ? System.Windows.WindowState.Maximized : System.Windows.WindowState.Normal;
            }
            else
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    if (WindowState == System.Windows.WindowState.Maximized)
                    {
                        isMousePress = true;
                        mouseDownPoint = e.GetPosition(this);
                    }
                    else
                        DragMove();
                }
            }
        }

        /// <summary>
        /// Once the pointer has moved at least 5 pixels vertically from the recorded press, the
        /// window returns to normal size at the top of the screen. It is placed so the pointer
        /// keeps the same share of the window width, and then the drag continues. Example: working
        /// width 1920, pointer X 960, restored width 1280 gives Left = 960 − 1280·960/1920 = 320.
        /// The pointer then sits 640 pixels in, the middle, as it did before.
        /// </summary>
        private void GridTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMousePress)
            {
                // If the window was already restored some other way, the pending press is ignored.
                if (WindowState != System.Windows.WindowState.Maximized)
                    return;
                // A button that was released without a drag clears the pending press.
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    isMousePress = false;
                    return;
                }

                System.Windows.Point point = e.GetPosition(this);
                if (Math.Abs(point.Y - mouseDownPoint.Y) >= 5)
                {
                    double fMousePositionX = e.GetPosition(this).X;

                    // The width of the primary screen's working area is used, whatever monitor the
                    // window is on.
                    var workingWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                    WindowState = WindowState.Normal;

                    double x = this.Width;
                    Left = fMousePositionX - x * fMousePositionX / workingWidth;
                    Top = 0;
                    WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                    DragMove();

                    isMousePress = false;
                }
            }
        }
        /// <summary>
        /// Clears a pending press when the button is released anywhere over the window without a
        /// drag.
        /// </summary>
        private void WinBTSDA_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            isMousePress = false;
        }
        #endregion

        #region <---- 拖动文件 ---->
        /// <summary>
        /// Only the first dropped path's extension decides the cursor effect. Link means the drop
        /// is accepted and None means it is refused. The debug modes also accept .ndc. The Drop
        /// handler still checks every path itself, so the other files of a mixed drop are filtered
        /// there.
        /// </summary>
        private void WinBTSDA_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                //文件拖入检查
                if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
                {
                    // The extension is lowercased, so ".NDA" is treated the same as ".nda".
                    string strExt = System.IO.Path.GetExtension(((Array)e.Data.GetData(System.Windows.DataFormats.FileDrop)).GetValue(0).ToString()).ToLower();
                    if (TestSimuIni.IsBTSClientDebug() || TestSimuIni.IsDeBugMode())
                    {
                        if (strExt != ".ndc" && strExt != ".ndax" && strExt != ".nda" && strExt != ".ndf")
                        {
                            e.Effects = System.Windows.DragDropEffects.None;

                        }
                        else
                        {
                            e.Effects = System.Windows.DragDropEffects.Link;
                        }
                    }
                    else
                    {
                        if (strExt != ".ndax" && strExt != ".nda" && strExt != ".ndf")
                        {
                            e.Effects = System.Windows.DragDropEffects.None;

                        }
                        else
                        {
                            e.Effects = System.Windows.DragDropEffects.Link;
                        }
                    }

                }
                else
                {
                    e.Effects = System.Windows.DragDropEffects.None;
                }
                // Marked handled so the effect set here is the one the drag source sees.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MainFrame_DragDrop {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 拖动文件打开
        /// </summary>
        private void WinBTSDA_Drop(object sender, System.Windows.DragEventArgs e)
        {
            // Copies the dropped paths into a list and opens them on a background thread.
            // ThreadOpenFileByPath checks each extension and waits between files, so the UI stays
            // responsive while many files load.
            try
            {
                //文件拖入检查
                System.Array files = (System.Array)e.Data.GetData(System.Windows.DataFormats.FileDrop);
                if (files == null)
                {
                    return;
                }
                List<string> paths = new List<string>();
                foreach (object file in files)
                {
                    paths.Add(file.ToString());
                }

                new Thread(new ParameterizedThreadStart((obj) =>
                {
                    this.ThreadOpenFileByPath(paths);
                }))
                { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MainFrame_DragDrop {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 管理员权限运行时，拖拽文件功能由ElevatedFileDroper重写
        /// </summary>
        private void Droper_DragDrop(object sender, EventArgs e)
        {
            // Used only in the elevated case. The paths come from the hook instead of a WPF data
            // object, and a null list means there is nothing to open.
            string[] list;
            try
            {
                list = droper.DropFilePaths;
                if (list == null)
                {
                    return;
                }
                new Thread(new ParameterizedThreadStart((obj) =>
                {
                    this.ThreadOpenFileByPath(list.ToList());
                }))
                { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Droper_DragDrop {0}", ex.ToString()));
            }
        }
        #endregion

        #region <---- 窗口布局 ---->
        /// <summary>
        /// Reads "DAMainSize81" (default "1280,640") and "DAMainIsMax81" (default "0"). A maximized
        /// start applies no stored size, so the normal size falls back to what the XAML sets. Read
        /// errors are logged and leave the window as it is.
        /// </summary>
        public void InitWinConfig()
        {
            try
            {
                System.Drawing.Size size = WpfCommon.BTSAuto81.ReadSize("DAMainSize81", "1280,640");
                if (WpfCommon.BTSAuto81.ReadInt("DAMainIsMax81", "0") == 1)
                {
                    this.WindowState = WindowState.Maximized;
                }
                else
                {
                    this.WindowState = WindowState.Normal;
                    this.Width = size.Width;
                    this.Height = size.Height;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The size is stored only when the window is not maximized, so a maximized close keeps the
        /// last normal size. Any other state, including minimized, stores the current Width and
        /// Height and clears the maximized flag.
        /// </summary>
        public void SaveWinConfig()
        {
            try
            {
                if (this.WindowState == WindowState.Maximized)
                {
                    WpfCommon.BTSAuto81.Write("DAMainIsMax81", "1");
                }
                else
                {
                    // Width and Height are truncated to whole pixels, so 1280.6 is stored as 1280.
                    WpfCommon.BTSAuto81.WriteSize("DAMainSize81", new System.Drawing.Size((int)this.Width, (int)this.Height));
                    WpfCommon.BTSAuto81.Write("DAMainIsMax81", "0");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region <--- Windows消息  --->
        /// <summary>
        /// Allows WM_COPYDATA through this window's message filter, so a process at a lower
        /// privilege level can still send open and config requests to an elevated one. Then it
        /// installs WindowProc on the window's message source.
        /// </summary>
        private void WinBTSDA_SourceInitialized(object sender, EventArgs e)
        {
            IntPtr intPtr = (new WindowInteropHelper(this)).Handle;
            // The filter structure's CbSize must hold its own size, as the Windows message-filter
            // call requires.
            WpfBTSDALib.Helpers.ElevatedFileDroper.ChangeFilterStruct changeFilterStruct = new WpfBTSDALib.Helpers.ElevatedFileDroper.ChangeFilterStruct() { CbSize = (uint)Marshal.SizeOf(typeof(WpfBTSDALib.Helpers.ElevatedFileDroper.ChangeFilterStruct)) };
            WpfBTSDALib.Helpers.ElevatedFileDroper.ChangeWindowMessageFilterEx(intPtr, 0x4A/*WM_COPYDATA*/, WpfBTSDALib.Helpers.ElevatedFileDroper.ChangeFilterAction.MSGFLT_ALLOW, ref changeFilterStruct);
            if (PresentationSource.FromVisual(this) is HwndSource source)
            {
                source.AddHook(new HwndSourceHook(WindowProc));
            }
        }
        /// <summary>
        /// Only WM_COPYDATA is looked at. Its lParam points to the copy-data structure, which is
        /// read into COPYDATASTRUCT_NDA. handled is never set and IntPtr.Zero is returned, so
        /// default processing still runs. Exceptions are logged so none reach the message loop.
        /// </summary>
        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            try
            {
                if (msg == 0x004a)//WM_COPYDATA   
                {
                    //第二启动实例以后就会收到消息  处理第一个实例的移动问题
                    WndDefine.COPYDATASTRUCT_NDA mystr = new WndDefine.COPYDATASTRUCT_NDA();
                    mystr.GetType();
                    Type mytype = typeof(WndDefine.COPYDATASTRUCT_NDA);
                    mystr = (WndDefine.COPYDATASTRUCT_NDA)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, mytype);
                    OnDefWndProcCopyData(mystr);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// dwData picks the action and lpData carries the payload. For the open request that is an
        /// argument string passed to LoadFile. For the config requests it is JSON read by the
        /// matching Update method. Codes not listed are ignored. This runs on the UI thread, inside
        /// the window procedure.
        /// </summary>
        private void OnDefWndProcCopyData(WndDefine.COPYDATASTRUCT_NDA mystr)
        {
            switch (mystr.dwData.ToInt32())
            {
                case 9000://打开文件
                    // Restores a minimized window, then sets Topmost to true and back to false,
                    // which raises the window above the others without leaving it always on top.
                    // The file argument goes to LoadFile on a background thread as a one-element
                    // array, which LoadFile splits on ">>>>".
                    if (this.WindowState == System.Windows.WindowState.Minimized)
                    {
                        this.WindowState = System.Windows.WindowState.Normal;
                    }
                    this.Topmost = true;
                    this.Topmost = false;
                    this.Focus();
                    new Thread(LoadFile) { IsBackground = true }.Start(new string[] { mystr.lpData });
                    break;
                case 9001://更改配置
                    this.UpdataConfig(mystr.lpData);
                    break;
                case 9002:
                    this.UpdataConfigUnit(mystr.lpData);
                    break;
                case 9003:
                    this.UpdataConfigDA(mystr.lpData);
                    break;
                case 9004:
                    this.UpdateConfigCompareCurve(mystr.lpData);
                    break;
                case 9005:
                    this.UpdateLogin();
                    break;
            }
        }


        /// <summary>
        /// Replaces the whole runtime config with the JSON payload. The old start mode and a clone
        /// of the old unit settings are kept first, so unit listeners receive the old units and
        /// Restart can compare modes. Empty text or JSON that gives null leaves everything
        /// unchanged. Parse errors are logged.
        /// </summary>
        private void UpdataConfig(string data)
        {
            try
            {
                if (string.IsNullOrEmpty(data))
                {
                    return;
                }
                SysConfigParam sysConfig = Newtonsoft.Json.JsonConvert.DeserializeObject<SysConfigParam>(data);
                if (sysConfig == null)
                {
                    return;
                }

                SystemSet.StartMode81 oldStartMode = RuntimeData.SysConfig.sysSet.StartModee81;
                // Cloned before the swap, since the clone must reflect the settings that were in
                // force before the new config replaced them.
                var OldSysUnit = RuntimeData.SysConfig.SysUnit.Clone();
                RuntimeData.SysConfig = sysConfig;
                // WinConfigPlatform.Instance is the config window prepared by
                // InitSysConfigPlatform in a standalone process. It is refreshed so its fields
                // show the new config.
                WinConfigPlatform.Instance.RefreshConfig();
                WinConfigPlatform.Instance.RefreshSkinAndLang();
                RuntimeData.SysConfigChangedEvent?.Invoke();
                RuntimeData.SysUnitChangedEvent?.Invoke(OldSysUnit);
                Restart(oldStartMode);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces only the unit settings, in place on the current config object, and raises only
        /// the unit-change event with the old units. SysConfigChangedEvent is not raised for this
        /// case.
        /// </summary>
        private void UpdataConfigUnit(string data)
        {
            try
            {
                if (string.IsNullOrEmpty(data))
                {
                    return;
                }
                SystemUnit systemUnit = Newtonsoft.Json.JsonConvert.DeserializeObject<SystemUnit>(data);
                if (systemUnit == null)
                {
                    return;
                }

                var OldSysUnit = RuntimeData.SysConfig.SysUnit.Clone();
                RuntimeData.SysConfig.SysUnit = systemUnit;
                WinConfigPlatform.Instance.RefreshConfig();
                RuntimeData.SysUnitChangedEvent?.Invoke(OldSysUnit);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces only the data-analysis settings and raises SysConfigChangedEvent. No
        /// unit-change event is raised.
        /// </summary>
        private void UpdataConfigDA(string data)
        {
            try
            {
                if (string.IsNullOrEmpty(data))
                {
                    return;
                }
                SystemDA systemDA = Newtonsoft.Json.JsonConvert.DeserializeObject<SystemDA>(data);
                if (systemDA == null)
                {
                    return;
                }
                RuntimeData.SysConfig.SysDA = systemDA;
                WinConfigPlatform.Instance.RefreshConfig();
                RuntimeData.SysConfigChangedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Replaces the list of compare curves wholesale. No change event is raised here, so
        /// readers see the new list the next time they read it.
        /// </summary>
        private void UpdateConfigCompareCurve(string data)
        {
            try
            {
                if (string.IsNullOrEmpty(data))
                {
                    return;
                }
                List<CurveParam> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CurveParam>>(data);
                if (list == null)
                {
                    return;
                }
                RuntimeData.CompareCurveList = list;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void UpdateLogin()
        {
            LoginViewModel.LoginWithCacheToken();
        }
        #endregion

        #region <---- 标签事件 ---->
        /// <summary>
        /// First clears IsSelected on every other title tab, judged by DataContext. It then looks
        /// for the page whose DataContext is the tab's view model (a file frame) or that view
        /// model's CurveCompareViewModel (a curve-compare page), and shows that page. Two tests are
        /// needed because the curve-compare page binds to the inner view model.
        /// </summary>
        private void TitleTabItem_Selected(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TitleTabItem tabItem = sender as TitleTabItem;
            if (tabItem != null)
            {
                //关闭其他标签的编辑
                var childList = WpfCommon.Helpers.ControlsSearchHelper.GetChildObjects<TitleTabItem>(TitleTab);
                if (childList?.Count > 0)
                {
                    childList.ForEach(child =>
                    {
                        if (child.DataContext != tabItem.DataContext)
                        {
                            child.IsSelected = false;
                        }
                    });
                }

                if (tabItem.DataContext != null && tabItem.DataContext is UcDAChildFrameViewModel)
                {
                    UcDAChildFrameViewModel vm = tabItem.DataContext as UcDAChildFrameViewModel;
                    int index = -1;
                    foreach (var item in MainTabControl.Items)
                    {
                        if (item is UcDAChildFrame && (item as UcDAChildFrame).DataContext == vm)
                        {
                            index = MainTabControl.Items.IndexOf(item);
                            break;
                        }
                        else if (item is UcDACurveCompare && (item as UcDACurveCompare).DataContext == vm.CurveCompareViewModel)
                        {
                            index = MainTabControl.Items.IndexOf(item);
                            break;
                        }
                    }

                    // An index of −1 means no page matched, and the current selection is kept.
                    if (index >= 0 && index < MainTabControl.Items.Count)
                    {
                        MainTabControl.SelectedIndex = index;
                    }
                }
            }
        }

        /// <summary>
        /// 底部已打开文件tab标签事件
        /// </summary>
        private void OpenedTitleTabItem_Selected(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TitleTabItem tabItem = sender as TitleTabItem;
            if (tabItem != null)
            {
                //关闭其他标签的编辑
                var childList = WpfCommon.Helpers.ControlsSearchHelper.GetChildObjects<TitleTabItem>(OpendTitleTab);
                if (childList?.Count > 0)
                {
                    childList.ForEach(child =>
                    {
                        if (child.DataContext != tabItem.DataContext)
                        {
                            child.IsSelected = false;
                        }
                    });
                }

                if (tabItem.DataContext != null && tabItem.DataContext is UcDAChildFrameViewModel)
                {
                    UcDAChildFrameViewModel vm = tabItem.DataContext as UcDAChildFrameViewModel;
                    int index = -1;
                    foreach (var item in MainTabControl.Items)
                    {
                        if (item is UcDAChildFrame && (item as UcDAChildFrame).DataContext == vm)
                        {
                            index = MainTabControl.Items.IndexOf(item);
                            break;
                        }
                    }

                    if (index >= 0 && index < MainTabControl.Items.Count)
                    {
                        MainTabControl.SelectedIndex = index;
                    }
                }
                RefreshTabBarVisible();
            }
        }

        /// <summary>
        /// Setting IsSelected to false and then true makes Selected fire even on a tab that is
        /// already selected. Clicking it again after the landing page was shown therefore brings
        /// its page back.
        /// </summary>
        private void TitleTab_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            TitleTabItem tabItem = ElementTreeUtil.FindVisualParent<TitleTabItem>(e.OriginalSource as DependencyObject);
            if (tabItem == null)
                return;

            if (e.ClickCount == 1)
            {
                tabItem.IsSelected = false;
                tabItem.IsSelected = true;
            }
        }

        /// <summary>
        /// 历史文件点击打开
        /// </summary>
        private void HisTabItem_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;

                HisFileItem hisItem = sender as HisFileItem;
                if (hisItem == null)
                    return;

                DAHisFileModel his = hisItem.DataContext as DAHisFileModel;
                if (his == null)
                    return;

                string strKey = his.Name;
                if (string.IsNullOrWhiteSpace(strKey))
                    return;

                string[] strArray = strKey.Split('-');
                if (strArray.Count() == 7 && strArray[0].ToUpper() == "CHANNEL")
                {
                    Channel chl = new Channel();
                    chl.SvrIP = strArray[1];
                    chl.DevType = (Common.DevType.type)byte.Parse(strArray[2]);
                    chl.DevID = ushort.Parse(strArray[3]);
                    chl.UnitID = byte.Parse(strArray[4]);
                    chl.ChlID = Int32.Parse(strArray[5]);
                    chl.TestID = uint.Parse(strArray[6]);

                    // A channel is opened only if a data path can be looked up for it. An empty
                    // result is logged and nothing opens.
                    if (string.IsNullOrWhiteSpace(Common.MySql.GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID)))
                    {
                        LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", chl.ToString(), chl.TestID));
                        return;
                    }
                    // No custom name is passed, so OpenDAFile stores the entry again with the
                    // default "ip-channel-test" text, replacing any custom name shown before.
                    RunOpenThread(() => OpenDAFile(string.Empty, chl));
                }
                else
                {
                    // For a file whose path no longer exists, OpenDAFile removes the history entry
                    // and opens nothing.
                    RunOpenThread(() => OpenDAFile(strKey));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("HisTabItem_MouseDown {0}", ex));
            }
        }
        #endregion

        #region <---- 全局命令 ---->
        /// <summary>
        /// Each read returns a new command. Closing disposes the tab's data, unregisters its
        /// events, removes it from TabList and removes its page from MainTabControl.Items. A
        /// neighbour is then selected, the landing page is shown if no tab is left, and the tab bar
        /// is laid out again.
        /// </summary>
        public ICommand TitleTabCloseCmd
        {
            get
            {
                return new RelayCommand<UcDAChildFrameViewModel>((item) =>
                {
                    if (item == null)
                        return;
                    if (TabList == null)
                        return;

                    // index is a position in MainTabControl.Items, where the landing page comes
                    // first. With both lists in the same order, Items [default, A, B, C] and
                    // closing B: RemoveAt(2), then index 1 selects TabList[1] = C. Closing C from
                    // [default, A, B, C] gives index 2, which is not less than 2, so TabList[1] =
                    // B is selected.
                    int index = -1;
                    item.BTSDataa.Dispose();
                    item.UnregisterGlobalEvents();
                    TabList.Remove(item);
                    foreach (var child in MainTabControl.Items)
                    {
                        if (child is UcDAChildFrame && (child as UcDAChildFrame).DataContext == item)
                        {
                            index = MainTabControl.Items.IndexOf(child);
                            ((UcDAChildFrame)child).ClosDataGridToolTip();
                            ((UcDAChildFrame)child).UnregisterGlobalEvents();
                            break;
                        }
                        else if (child is UcDACurveCompare && (child as UcDACurveCompare).DataContext == item.CurveCompareViewModel)
                        {
                            index = MainTabControl.Items.IndexOf(child);
                            ((UcDACurveCompare)child).UnregisterGlobalEvents();
                            break;
                        }
                    }

                    if (index >= 0 && index < MainTabControl.Items.Count)
                    {
                        MainTabControl.Items.RemoveAt(index);
                        index--;
                        if (index < TabList.Count)
                        {
                            Thread.Sleep(100);
                            TabList[index].IsSelected = true;
                        }
                        else if (index - 1 >= 0 && index - 1 < TabList.Count)
                        {
                            Thread.Sleep(100);
                            TabList[index - 1].IsSelected = true;
                        }
                    }
                    // With every tab closed, the landing page is shown and the title colour
                    // follows through SelectionChanged.
                    if (TabList.Count == 0)
                    {
                        SelectDefaultView();
                    }
                    RefreshTabBarVisible();
                });
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        public ICommand OpenFileCmd
        {
            get
            {
                // The dialog runs on the UI thread. The chosen files are then opened on a
                // background thread by OpenFile.
                return new RelayCommand(() =>
                {
                    OpenFile();
                });
            }
        }

        public ICommand LanguageCmd
        {
            get
            {
                // Stores the choice in the config field, then applies it through the shared
                // language setter.
                return new RelayCommand<SysConfigParam.Language_Tpye>((lang) =>
                {
                    sysConfig.Language = lang;
                    BaseConfigModel.SetLang(lang);
                });
            }
        }

        public ICommand SkinCmd
        {
            get
            {
                // White and Default pick their own colour dictionaries, and any other value picks
                // the black one. The first merged dictionary whose Source contains
                // "/Resources/Color." is swapped in place, so resources looked up dynamically
                // change at once. If none matches, no dictionary is swapped, but the type is still
                // saved and SkinChangedEvent is still raised.
                return new RelayCommand<AppSkinType>((type) =>
                {
                    ResourceDictionary resourceDictionary = null;
                    if (type == AppSkinType.White)
                    {
                        resourceDictionary = new ResourceDictionary() { Source = new Uri("pack://application:,,,/WpfControl;component/Resources/Color.white.xaml", UriKind.RelativeOrAbsolute) };
                    }
                    else if (type == AppSkinType.Default)
                    {
                        resourceDictionary = new ResourceDictionary() { Source = new Uri("pack://application:,,,/WpfControl;component/Resources/Color.xaml", UriKind.RelativeOrAbsolute) };
                    }
                    else
                    {
                        resourceDictionary = new ResourceDictionary() { Source = new Uri("pack://application:,,,/WpfControl;component/Resources/Color.black.xaml", UriKind.RelativeOrAbsolute) };
                    }

                    for (int i = 0; i < System.Windows.Application.Current.Resources.MergedDictionaries.Count; i++)
                    {
                        if (System.Windows.Application.Current.Resources.MergedDictionaries[i].Source != null && System.Windows.Application.Current.Resources.MergedDictionaries[i].Source.ToString().Contains("/Resources/Color."))
                        {
                            System.Windows.Application.Current.Resources.MergedDictionaries[i] = resourceDictionary;
                            break;
                        }
                    }
                    sysConfig.AppSkinType = type;
                    RuntimeData.SkinChangedEvent?.Invoke();
                });
            }
        }

        public ICommand SystemMenuCmd
        {
            get
            {
                // The System case records the cycle settings before the dialog opens, so tabs can
                // compare old and new values after an OK. The mode dictionary is copied entry by
                // entry, so later edits to it do not alter the snapshot. Only an OK result
                // notifies the tabs and checks whether the start mode changed.
                return new RelayCommand<WpfCommon.SystemMenuType>((type) =>
                {
                    switch (type)
                    {
                        case SystemMenuType.System:
                            {
                                EventConfigArgs configArgs = new EventConfigArgs();
                                configArgs.OldCycleMode = sysConfig.SysDA.CycleMode;
                                foreach (var item in sysConfig.SysDA.DicCycleMode)
                                {
                                    configArgs.DicOldCycleMode[item.Key] = item.Value;
                                }
                                configArgs.OldDisplayCycleCount = sysConfig.SysDA.DisplayCycleCount;
                                configArgs.EnableCapAccumulation = sysConfig.SysDA.EnableCapAccumulation;
                                SystemSet.StartMode81 oldStartMode = RuntimeData.SysConfig.sysSet.StartModee81;
                                WinConfigPlatform.Instance.Owner = Application.Current.MainWindow;
                                // Opacity is set back to 1 because InitSysConfigPlatform left the
                                // shared window fully transparent.
                                WinConfigPlatform.Instance.Opacity = 1;
                                WinConfigPlatform.Instance.LoadType(BTSBusinessControls.Views.WinConfigPlatform.ConfigDisplayType.DA);
                                WinConfigPlatform.Instance.ShowDialog();
                                if (WinConfigPlatform.Instance.Result == MessageBoxResult.OK)
                                {
                                    OnConfigChanged(configArgs);
                                    Restart(oldStartMode);
                                }
                            }
                            break;
                        case SystemMenuType.Update: break;
                        case SystemMenuType.Help:
                            {
                                try
                                {
                                    // The relative path is resolved against the current working
                                    // directory. A missing file shows an error box instead of
                                    // starting anything.
                                    string helpPath = "Specification\\BTS8.1.chm";
                                    if (!File.Exists(helpPath))
                                    {
                                        MessageBoxEx.ShowError(string.Format(Common.Resource.Resource1.helpFileNotExist, helpPath), Common.Resource.Resource.error);
                                        return;
                                    }
                                    Process.Start(helpPath);
                                }
                                catch (Exception ex)
                                {
                                    LogFile.LogErr(ex.ToString());
                                }
                            }
                            break;
                        case SystemMenuType.About:
                            {
                                Window win = new WinAbout();
                                win.Owner = RuntimeData.MainWin;
                                win.Owner = RuntimeData.MainWin;
                                win.ShowDialog();
                            }
                            break;
                    }
                });
            }
        }


        /// <summary>
        /// 打开功能
        /// </summary>
        public ICommand OpenFunctionCmd
        {
            get
            {
                // The string comes from the landing-page tiles' CommandParameter. Curve compare
                // opens through RunOpenThread because it takes the open lock and calls the
                // dispatcher. Data filter, export, GITT and DCIR open the file dialog with a
                // LoadContinueType, which each opened tab's view model receives as LoadContinue.
                return new RelayCommand<string>((type) =>
                {
                    switch (type)
                    {
                        case "MultiChlExport":
                            Vm_MultiChlExportClicked(null, null);
                            break;
                        case "CurveCompare":
                            RunOpenThread(OnOpenCurveCompare);
                            break;
                        case "DataFilter":
                            OnOpenDataFilter();
                            break;
                        case "Export":
                            OnOpenCustomRpt();
                            break;
                        case "GITT":
                            OnOpenGITT();
                            break;
                        case "DCIR":
                            OnOpenDCIR();
                            break;
                    }
                });
            }
        }

        public ICommand OpenUrlCmd
        {
            get
            {
                // The URL string is handed to Process.Start as it is.
                return new RelayCommand<string>((url) =>
                {
                    Process.Start(url);
                });
            }
        }
        #endregion

        #region <---- 打开文件 ---->


        /// <summary>
        /// 线程读取命令行参数的文件
        /// </summary>
        /// <param name="obj"></param>
        public void LoadFile(object obj)
        {
            // Waits 500 ms, then handles two argument shapes. A single argument is split on ">>>>"
            // into commands run by ThreadOpenFileByCmd on another thread. Several arguments are
            // read as one request: a channel when args[0] is "OPENLOCALBYCHL" in any case,
            // otherwise a file path followed by key=value options. Example: the single argument
            // "a.nda>>>>b.nda" becomes two commands.
            BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
            System.Threading.Thread.Sleep(500);
            string[] args = obj as string[];
            if (args == null || args.Length == 0)
                return;

            if (args.Count() == 1)//最小化和正常窗体
            {
                string[] arrayPars = args[0].Split(new[] { ">>>>" }, StringSplitOptions.RemoveEmptyEntries);
                new Thread(new ParameterizedThreadStart(this.ThreadOpenFileByCmd)) { IsBackground = true }.Start(arrayPars.ToList());
            }
            else
            {
                if (args.Count() > 0)
                {
                    // −1 means no language was given. A language is applied only after an argument
                    // has set some other value.
                    Common.SysConfigParam.Language_Tpye language = (Common.SysConfigParam.Language_Tpye)(-1);
                    if (args[0].ToUpper() == "OPENLOCALBYCHL")
                    {
                        OpenByChl(args, ref language);
                    }
                    else
                    {
                        OpenByFile(args, ref language);
                    }

                    //语言
                    if ((int)language != -1)
                    {
                        sysConfig.Language = language;
                        SetLanguage(language);
                    }
                }
            }
        }

        /// <summary>
        /// Runs entirely under OpenDataAsyncLock. History is updated first: a channel is stored
        /// under its "CHANNEL-…" key, an existing file under its path, and a missing file or an
        /// empty path with no channel is removed from history, returning null. A tab with the same
        /// non-empty path or an equal channel is reused instead of duplicated. Otherwise a new view
        /// model is checked, built and shown. Null is returned for a reused tab, a missing file or
        /// an unsupported type.
        /// </summary>
        public UcDAChildFrameViewModel OpenDAFile(string filePathName, Channel chl = null, string strCustomName = "", bool isloadData = true, UcDAChildFrameViewModel.LoadContinueType loadContinue = UcDAChildFrameViewModel.LoadContinueType.NONE)
        {
            lock (OpenDataAsyncLock)
            {
                //加入缓存
                if (chl != null)
                {
                    if (!string.IsNullOrWhiteSpace(strCustomName))
                    {
                        AddHisCookie(strCustomName, string.Format("CHANNEL-{0}-{1}-{2}-{3}-{4}-{5}", chl.SvrIP, (int)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID));
                    }
                    else
                    {
                        AddHisCookie(string.Format("{0}-{1}-{2}", chl.SvrIP, chl.ToString(), chl.TestID), string.Format("CHANNEL-{0}-{1}-{2}-{3}-{4}-{5}", chl.SvrIP, (int)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID));
                    }
                }
                else if (System.IO.File.Exists(filePathName))
                {
                    AddHisCookie(filePathName, filePathName);
                }
                else
                {
                    DelHisCookie(filePathName);
                    return null;
                }


                //本地和远程，文件路径和通道+试验Id可以判断唯一的文件
                UcDAChildFrameViewModel exsit = TabList.Where(item => (!string.IsNullOrWhiteSpace(filePathName) && filePathName == item.FilePathName) || (chl != null && chl.Equals(item.Chl, true, true))).FirstOrDefault();
                // The reused tab is selected and given the new continue type before its data is
                // loaded again.
                if (exsit != null)
                {
                    exsit.IsSelected = true;
                    exsit.LoadContinue = loadContinue;
                    exsit.RunContinueFunc = true;
                    exsit.LoadData(false);
                    return null;
                }
                //新建一个VM
                UcDAChildFrameViewModel vm = new UcDAChildFrameViewModel();
                // An online channel uses the download type. A local .ndc uses the NDC type, and
                // the other local types keep the view model's default. The extension check comes
                // after the history update, so an unsupported file still appears in history.
                if (chl != null)//在线文件
                {
                    vm.BTSDataa.SetFilePathType(BTSData.OpenFileType.BTSDOWNLOAD);
                }
                else
                {
                    string type = System.IO.Path.GetExtension(filePathName).ToLower();
                    if (TestSimuIni.IsBTSClientDebug() || TestSimuIni.IsDeBugMode())
                    {
                        if (type != ".ndc" && type != ".nda" && type != ".ndf" && type != ".ndax")
                        {
                            LogFile.LogErr(string.Format("暂不支持的文件类型:{0}", type));
                            MessageBoxEx.ShowError(string.Format(Common.Resource.Resource1.invalidFileType, type), Common.Resource.Resource.error);
                            return null;
                        }
                    }
                    else
                    {
                        if (type != ".nda" && type != ".ndf" && type != ".ndax")
                        {
                            LogFile.LogErr(string.Format("暂不支持的文件类型:{0}", type));
                            MessageBoxEx.ShowError(string.Format(Common.Resource.Resource1.invalidFileType, type), Common.Resource.Resource.error);
                            return null;
                        }
                    }

                    if (type == ".ndc")
                    {
                        vm.BTSDataa.SetFilePathType(BTSData.OpenFileType.NDC);
                    }
                }
                vm.FilePathName = filePathName;
                vm.Chl = chl;
                if (chl == null)
                {
                    vm.Title = System.IO.Path.GetFileName(filePathName);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(strCustomName))
                    {
                        vm.Title = strCustomName;
                    }
                    else
                    {
                        vm.Title = string.Format("{0}-{1}", chl.ToString(), chl.TestID);
                    }
                }
                // Views must be made on the UI thread. From a worker this call blocks with the
                // open lock held until the dispatcher runs it. The view model and its frame go
                // into TabList and MainTabControl.Items in the same step, which keeps the two
                // lists in the same order for the close and select handlers.
                this.Dispatcher.Invoke(() =>
                {
                    UcDAChildFrame childFrame = new UcDAChildFrame();
                    vm.LoadContinue = loadContinue;
                    vm.Load(isloadData);

                    childFrame.DataContext = vm;
                    childFrame.ApplyVM();
                    vm.MultiChlExportClickedEvent += Vm_MultiChlExportClicked;
                    vm.CurveCompareClickedEvent += Vm_CurveCompareClickedEvent;
                    vm.OnOpenNewFileEvent += Vm_OnOpenNewFile;
                    vm.RefreshAllLogLightEvent += Vm_RefreshLogLightEvent;
                    TabList.Add(vm);
                    MainTabControl.Items.Add(childFrame);

                    // Every other tab is deselected, so only the new tab shows as selected before
                    // its page is chosen.
                    foreach (var item in TabList)
                    {
                        item.IsSelected = false;
                    }
                    vm.IsSelected = true;
                    MainTabControl.SelectedItem = childFrame;

                    // When loading is skipped here, the tab is created without its data being
                    // read. OpenByChl passes its own isloadData through to this point.
                    if (isloadData)
                    {
                        vm.LoadData();
                    }
                    ClearMemory.Clear();
                });
                return vm;
            }
        }


        /// <summary>
        /// 打开文件，跳转到函数时使用（数据筛选、导出）
        /// </summary>
        public void OpenFile(UcDAChildFrameViewModel.LoadContinueType loadContinue = UcDAChildFrameViewModel.LoadContinueType.NONE)
        {
            // Only the debug modes list .ndc files. Several files may be chosen, and each one is
            // opened with the same loadContinue value on one background thread.
            OpenFileDialog openFileDlg = new OpenFileDialog();
            if (TestSimuIni.IsBTSClientDebug() || TestSimuIni.IsDeBugMode())
            {
                openFileDlg.Filter = "*.ndc,*.nda,*.ndax,*.ndf|*.ndc;*.nda;*.ndax;*.ndf";
            }
            else
            {
                openFileDlg.Filter = "*.nda,*.ndax,*.ndf|*.nda;*.ndax;*.ndf";
            }

            openFileDlg.Title = Common.Resource.Resource.openFile;
            openFileDlg.Multiselect = true;
            if (openFileDlg.ShowDialog() == true)
            {
                string[] paths = openFileDlg.FileNames;
                new Thread(new ParameterizedThreadStart((obj) =>
                {
                    this.ThreadOpenFileByPath(paths.ToList(), loadContinue);
                }))
                { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// A request from any one tab makes every tab refresh its log indicator.
        /// </summary>
        private void Vm_RefreshLogLightEvent(object sender, EventArgs e)
        {
            foreach (var vm in TabList)
            {
                vm.RefreshLogLight();
            }
        }

        /// <summary>
        /// Calls OpenDAFile on whatever thread raised the event.
        /// </summary>
        private void Vm_OnOpenNewFile(object sender, EventOpenFileArgs e)
        {
            OpenDAFile(e.FilePath);
        }

        /// <summary>
        /// Lists each tab for the multi-channel report: an online channel with its title, otherwise
        /// a local path. Tabs with neither, such as the curve-compare page, are left out. The
        /// window is modal and owned by the main window.
        /// </summary>
        private void Vm_MultiChlExportClicked(object sender, EventArgs e)
        {
            try
            {
                var win = new WinMultiChlReport(RuntimeData.SysConfig);
                win.Owner = RuntimeData.MainWin;
                win.StartType = WinStartType.ChannelCompare;
                foreach (var item in TabList)
                {
                    if (item.BTSDataa.OpenFileTypee == BTSData.OpenFileType.BTSDOWNLOAD && item.Chl != null)
                    {
                        win.AddFile(item.Chl, item.Title);
                    }
                    else if (!string.IsNullOrWhiteSpace(item.FilePathName))
                    {
                        win.AddFile(item.FilePathName);
                    }
                }
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Vm_MultiChlExportClicked {0}", ex.ToString()));
            }
        }

        private void Vm_CurveCompareClickedEvent(object sender, EventArgs e)
        {
            RunOpenThread(OnOpenCurveCompare);
        }

        /// <summary>
        /// Opens on a worker thread, so the UI thread never waits on OpenDataAsyncLock while a
        /// worker that holds it waits on the UI thread.
        /// </summary>
        private void RunOpenThread(Action open)
        {
            // Exceptions are logged here because an exception left unhandled on a thread would end
            // the process.
            new Thread(() =>
            {
                try
                {
                    open();
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 打开曲线对比窗口
        /// </summary>
        private void OnOpenCurveCompare()
        {
            // At most one curve-compare tab exists, found by page type and title. If it exists, it
            // is selected and moved to the front of TabList. A new one collects every normal tab
            // open at that moment, as an online channel or as a local path, and goes first in
            // TabList but last in MainTabControl.Items.
            lock (OpenDataAsyncLock)
            {
                // The title must equal the current resource text to match, so the language in
                // force when the page was made matters for this test.
                UcDAChildFrameViewModel exsit = TabList.Where(item => item.PageType == DAPageType.CURVECOMPARE && item.Title == Common.Resource.Resource.curveCompare).FirstOrDefault();
                if (exsit != null)
                {
                    exsit.IsSelected = true;
                    int index = TabList.IndexOf(exsit);
                    if (index != 0)
                    {
                        TabList.Move(index, 0);
                    }
                    return;
                }

                // The view models are made on the UI thread: their lists bind to the dispatcher
                // of the thread that makes them.
                this.Dispatcher.Invoke(() =>
                {
                    UcDAChildFrameViewModel vm = new UcDAChildFrameViewModel();
                    vm.PageType = DAPageType.CURVECOMPARE;
                    vm.Title = Common.Resource.Resource.curveCompare;
                    vm.CurveCompareViewModel = new UcDACurveCompareViewModel() { StartType = WinStartType.ChannelCompare };
                    foreach (var item in TabList)
                    {
                        if (item.PageType == DAPageType.NORMAL)
                        {
                            if (item.BTSDataa.OpenFileTypee == BTSData.OpenFileType.BTSDOWNLOAD && item.Chl != null)
                            {
                                vm.CurveCompareViewModel.ListChl.Add(item.Chl);
                            }
                            else if (!string.IsNullOrEmpty(item.FilePathName))
                            {
                                vm.CurveCompareViewModel.ListNdaPath.Add(item.FilePathName);
                            }
                        }
                    }
                    // Init runs only after both source lists are filled, since it works from them.
                    vm.CurveCompareViewModel.Init();
                    UcDACurveCompare childFrame = new UcDACurveCompare();
                    childFrame.DataContext = vm.CurveCompareViewModel;
                    childFrame.ApplyVM();
                    vm.CurveCompareViewModel.MultiChlExportClickedEvent += Vm_MultiChlExportClicked;
                    TabList.Insert(0, vm);
                    MainTabControl.Items.Add(childFrame);

                    foreach (var item in TabList)
                    {
                        item.IsSelected = false;
                    }
                    vm.IsSelected = true;
                    MainTabControl.SelectedItem = childFrame;
                    RefreshTabBarVisible();
                });
            }
        }

        //由外部指令打开，指令由云端查看器传送过来
        public void OpenByChl(string[] args, ref Common.SysConfigParam.Language_Tpye language, bool isloadData = true)
        {
            //javascript: bramedor_bts:
            //-viewchlvm2=COMMAND= //固定值 确认后面是命令参数为是非
            //-CURVECONNECT=SVRIP=192.168.1.17####DEVTYPE=1####DEVID=1####TESTID=15####UNITID=11####CHLID=200/DA
            //;-viewchlvm2=COMMAND= -CURVECONNECT=SVRIP=192.168.1.17####DEVTYPE=1####DEVID=1####TESTID=15####UNITID=11####CHLID=200/DA

            byte devType = (byte)Common.DevType.type.DEV_TEST;
            ushort devID = 0;
            byte unitID = 0;
            int chlID = 0;
            uint TestID = 0;
            int handle = 0;
            string SvrIP = "127.0.0.1";
            string customName = string.Empty;
            // Each argument is split on '=' and the first two parts are used, with the key in any
            // case. Parts without '=', such as the "OPENLOCALBYCHL" marker, are skipped. A failed
            // TryParse leaves 0, so "DEVID=abc" gives DevID 0 and "LANGUAGE=abc" gives language 0.
            // A value that itself contains '=' is cut at that sign. Quotes around CUSTOMNAME are
            // trimmed.
            foreach (var item in args)
            {
                string[] keyValue = item.Split('=');
                if (keyValue.Count() >= 2)
                {
                    switch (keyValue[0].ToUpper())
                    {
                        case "SVRIP": SvrIP = keyValue[1]; break;
                        case "DEVTYPE":
                            byte.TryParse(keyValue[1], out devType);
                            break;
                        case "DEVID":
                            ushort.TryParse(keyValue[1], out devID);
                            break;
                        case "UNITID":
                            byte.TryParse(keyValue[1], out unitID);
                            break;
                        case "CHLID":
                            Int32.TryParse(keyValue[1], out chlID);
                            break;
                        case "TESTID":
                            uint.TryParse(keyValue[1], out TestID);
                            break;
                        case "HANDLE":
                            Int32.TryParse(keyValue[1], out handle);
                            break;
                        case "CUSTOMNAME":
                            customName = keyValue[1].Trim(new char[] { '"' });
                            break;
                        case "LANGUAGE":
                            int lang = 0;
                            Int32.TryParse(keyValue[1], out lang);
                            language = (Common.SysConfigParam.Language_Tpye)lang;
                            break;
                        default: break;
                    }
                }
            }

            Channel chl = new Channel();
            // An empty SVRIP value falls back to the loopback address.
            if (string.IsNullOrWhiteSpace(SvrIP)) SvrIP = "127.0.0.1";
            chl.SvrIP = SvrIP;
            chl.DevType = (Common.DevType.type)devType;
            chl.DevID = devID;
            chl.UnitID = unitID;
            chl.ChlID = chlID;
            chl.TestID = TestID;
            // OpenDAFile stores the custom name as the history display text and tab title when one
            // was given.
            OpenDAFile(string.Empty, chl, customName, isloadData); //可上传数据
            RefreshTabBarVisible();
        }

        public void OpenByFile(string[] args, ref Common.SysConfigParam.Language_Tpye language)
        {
            // args[0] is the file to open. HANDLE and LANGUAGE are looked for in every argument,
            // and a LANGUAGE value that does not parse gives language 0, since a failed TryParse
            // sets 0.
            int handle = 0;
            foreach (var item in args)
            {
                string[] keyValue = item.Split('=');
                if (keyValue.Count() >= 2)
                {
                    if (keyValue[0].ToUpper() == "HANDLE")
                    {
                        Int32.TryParse(keyValue[1], out handle);
                    }

                    //语言
                    if (keyValue[0].ToUpper() == "LANGUAGE")
                    {
                        int iResult = -1;
                        Int32.TryParse(keyValue[1], out iResult);
                        language = (Common.SysConfigParam.Language_Tpye)iResult;
                    }
                }
            }

            OpenDAFile(args[0]);
            RefreshTabBarVisible();
        }

        /// <summary>
        /// 拖拽打开文件和打开多个文件时的异步操作方法,也可用于打开外部文件
        /// </summary>
        private void ThreadOpenFileByPath(List<string> paths, UcDAChildFrameViewModel.LoadContinueType loadContinue = UcDAChildFrameViewModel.LoadContinueType.NONE)
        {
            // Handles a list of paths one at a time. An unsupported extension shows an error and
            // moves on to the next path. Each supported file is opened, the tab bar is laid out
            // again, and the thread waits 500 ms before the next file. A null or empty list does
            // nothing.
            try
            {
                if (paths == null)
                    return;

                BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
                if (paths.Count > 0)
                {
                    for (int i = 0; i < paths.Count; i++)//循环添加
                    {
                        string path = paths[i];
                        //文件拖入检查
                        string type = System.IO.Path.GetExtension(path).ToLower();
                        if (TestSimuIni.IsBTSClientDebug() || TestSimuIni.IsDeBugMode())
                        {
                            if (type != ".ndc" && type != ".ndax" && type != ".nda" && type != ".ndf")
                            {
                                LogFile.LogErr(string.Format("暂不支持的文件类型:{0}", type));
                                MessageBoxEx.ShowError(string.Format(Common.Resource.Resource1.invalidFileType, type), Common.Resource.Resource.error);
                                continue;
                            }
                        }
                        else
                        {
                            if (type != ".ndax" && type != ".nda" && type != ".ndf")
                            {
                                LogFile.LogErr(string.Format("暂不支持的文件类型:{0}", type));
                                MessageBoxEx.ShowError(string.Format(Common.Resource.Resource1.invalidFileType, type), Common.Resource.Resource.error);
                                continue;
                            }
                        }


                        OpenDAFile(path, null, "", true, loadContinue);
                        RefreshTabBarVisible();
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        private void ThreadOpenFileByCmd(object obj)
        {
            try
            {
                BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
                if (obj == null)
                {
                    return;
                }
                if (!(obj is List<string>))
                {
                    return;
                }
                List<string> list = obj as List<string>;
                Common.SysConfigParam.Language_Tpye language = (Common.SysConfigParam.Language_Tpye)(-1);
                for (int i = 0; i < list.Count; i++)
                {
                    string p = list[i];
                    var pars = p.Split(new[] { @"####" }, StringSplitOptions.RemoveEmptyEntries);
                    if (p.IndexOf("OPENLOCALBYCHL") >= 0)
                    {
                        OpenByChl(pars, ref language);
                    }
                    else
                    {
                        OpenByFile(pars, ref language);
                    }
                    System.Threading.Thread.Sleep(500);
                }
                //语言
                if ((int)language != -1)
                {
                    sysConfig.Language = language;
                    SetLanguage(language);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region <---- 方法 ---->

        private void SetLanguage(Common.SysConfigParam.Language_Tpye type)
        {
            BaseConfigModel.SetLang(type);
        }

        /// <summary>
        /// Reloads the four bound texts from the resource strings of the current language.
        /// </summary>
        private void RefreshLanguage()
        {
            TipOpenFile = Common.Resource.Resource.openFile;
            TextSysConfig = Common.Resource.Resource.sysConfig;
            TextViewHelp = Common.Resource.Resource.viewHelp;
            TextAbout = Common.Resource.Resource.aboutBTS;
        }


        /// <summary>
        /// 初始化系统配置缓存
        /// </summary>
        private void InitSysConfigPlatform()
        {
            // Shows and hides the shared config window once while it is transparent and off the
            // taskbar, so it has been shown before the config handlers call its refresh methods,
            // without the user seeing it. Its taskbar setting is then restored for later real
            // showings.
            WinConfigPlatform.Instance.ShowInTaskbar = false;
            WinConfigPlatform.Instance.Opacity = 0;
            WinConfigPlatform.Instance.Show();
            WinConfigPlatform.Instance.Hide();
            WinConfigPlatform.Instance.ShowInTaskbar = true;
        }

        private void RefreshTabBarVisible()
        {
            // Runs through the dispatcher so worker threads can call it. Tabs that fit = (title
            // column width − add-button width − 2) / PerTabWidth, in whole numbers. Example: (1300
            // − 40 − 2) / 255 = 4. A selected tab at index 6 moves to index 3 so it stays visible,
            // then tabs 0–3 show and the rest hide. If no tab fits, visibility is not changed.
            this.Dispatcher.Invoke(() =>
            {
                double perTabWidth = PerTabWidth;
                int maxWidthTabNum = (int)(GridTitle.ColumnDefinitions[1].ActualWidth - Btn_TitleAdd.ActualWidth - 2) / (int)perTabWidth;
                if (maxWidthTabNum > 0)
                {
                    //如果Tab标签是按一定顺序排列的，但是第9个是选中的，就表示当前所在窗体翻到了第8个和第9个，为了保证能显示这3个，9往后的都隐藏
                    if (TabList?.Count > 0)
                    {
                        //如果前面有选中的，超过最大宽度的前后交换位置
                        var selectedItems = TabList.Where(item => item.IsSelected);
                        var selected = selectedItems.FirstOrDefault();
                        if (selected != null)
                        {
                            int index = TabList.IndexOf(selected);
                            if (index > maxWidthTabNum - 1)
                            {
                                TabList.Move(index, maxWidthTabNum - 1);
                            }
                        }

                        for (int i = 0; i < TabList.Count; i++)
                        {
                            if (i < maxWidthTabNum)
                            {
                                TabList[i].IsVisibleInTabBar = true;
                            }
                            else
                            {
                                TabList[i].IsVisibleInTabBar = false;
                            }
                        }
                    }
                }
            });
        }



        /// <summary>
        /// Does nothing when the start mode is unchanged. Otherwise, if the user answers Yes, it
        /// sets IsRestart and closes the window, and WinBTSDA_Closed starts the new instance.
        /// </summary>
        private void Restart(SystemSet.StartMode81 startMode)
        {
            if (startMode == RuntimeData.SysConfig.sysSet.StartModee81)
            {
                return;
            }
            if (WpfControl.Utils.MessageBoxEx.Show(Common.Resource.Resource.startModeChanged, Common.Resource.Resource.ask, Application.Current.MainWindow,
                System.Windows.MessageBoxButton.YesNo, WpfControl.Global.MessageBoxType.Question) != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }
            Thread.Sleep(100);
            IsRestart = true;
            LogFile.LogHit("启动模式更改，自动重启客户端");
            this.Close();
        }



        private void InitHisCookie()
        {
            List<string> listKey = new List<string>();
            Dictionary<string, string> dicKey2Name = new Dictionary<string, string>();
            // Reads entries 1 to "WpfDaCookieCount" and skips blank ones. Each CHANNEL key gets
            // its stored display text, or a formatted "ip-channel-test" text, and other keys show
            // as themselves. A number in a CHANNEL key that does not parse throws from here
            // straight out of the constructor, since this method catches nothing.
            int iCount = WpfCommon.BTSAuto81.ReadInt("WpfDaCookieCount", "0");
            for (int i = 1; i <= iCount; i++)
            {
                string strValue = WpfCommon.BTSAuto81.Read("WpfDaCookie" + i.ToString(), "", 1024);
                if (!string.IsNullOrWhiteSpace(strValue))
                {
                    listKey.Add(strValue);
                    dicKey2Name[strValue] = WpfCommon.BTSAuto81.Read("WpfDaCookieFileName" + i.ToString(), "", 1024);
                }
            }
            List<DAHisFileModel> listResult = new List<DAHisFileModel>();
            foreach (string str in listKey)
            {
                string[] strArray = str.Split('-');
                if (strArray.Count() == 7 && strArray[0].ToUpper() == "CHANNEL")
                {
                    Channel chl = new Channel();
                    chl.SvrIP = strArray[1];
                    chl.DevType = (Common.DevType.type)byte.Parse(strArray[2]);
                    chl.DevID = ushort.Parse(strArray[3]);
                    chl.UnitID = byte.Parse(strArray[4]);
                    chl.ChlID = Int32.Parse(strArray[5]);
                    chl.TestID = uint.Parse(strArray[6]);

                    string name;
                    if (dicKey2Name.ContainsKey(str))
                    {
                        name = dicKey2Name[str];
                    }
                    else
                    {
                        name = string.Format("{0}-{1}-{2}", chl.SvrIP, chl.ToString(), chl.TestID);
                    }
                    listResult.Add(new DAHisFileModel() { Name = str, Info = name });
                }
                else
                {
                    listResult.Add(new DAHisFileModel() { Name = str, Info = str });
                }
            }
            HisList = new ThreadSafeObservableCollection<DAHisFileModel>(listResult);
        }
        /// <summary>
        /// Writes the count, then 1-based key and display pairs. Entries left over from an earlier,
        /// longer save stay in storage but are never read, because the count limits what
        /// InitHisCookie reads.
        /// </summary>
        private void SaveHisCookie()
        {
            WpfCommon.BTSAuto81.Write("WpfDaCookieCount", HisList.Count.ToString());
            for (int i = 0; i < HisList.Count; i++)
            {
                WpfCommon.BTSAuto81.Write("WpfDaCookie" + (i + 1).ToString(), HisList[i].Name);
                WpfCommon.BTSAuto81.Write("WpfDaCookieFileName" + (i + 1).ToString(), HisList[i].Info);
            }
        }
        /// <summary>
        /// strName is the display text and strTxt the key. An entry with the same key is removed
        /// and put back at the front. A new key pushes the rest down, and on reaching 11 entries
        /// the oldest is dropped, so 10 existing entries plus a new one leave 10.
        /// </summary>
        private void AddHisCookie(string strName, string strTxt)
        {
            try
            {
                var old = HisList.Where(item => item.Name == strTxt).FirstOrDefault();
                if (old != null)
                {
                    int index = HisList.IndexOf(old);
                    if (index >= 0)
                    {
                        HisList.RemoveAt(index);
                    }
                }
                HisList.Insert(0, new DAHisFileModel() { Name = strTxt, Info = strName });
                if (HisList.Count >= 11)
                {
                    HisList.RemoveAt(HisList.Count - 1);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("AddHisCookie {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Matches on the display text. For files, the display text and the key are both the path,
        /// so passing a path finds the entry.
        /// </summary>
        private void DelHisCookie(string strCookie)
        {
            try
            {
                var his = HisList.Where(item => item.Info == strCookie).FirstOrDefault();
                if (his != null)
                {
                    int index = HisList.IndexOf(his);
                    if (index >= 0)
                    {
                        HisList.RemoveAt(index);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("DelHisCookie {0}", ex.ToString()));
            }
        }
        #endregion

        #region <---- 系统配置 ---->
        private void OnConfigChanged(EventConfigArgs e)
        {
            // Passes the recorded old settings to every open tab so each can react to the values
            // that changed.
            if (TabList != null)
            {
                foreach (var vm in TabList)
                {
                    vm.OnConfigChanged(e);
                }
            }
        }
        #endregion

        #region <--- TabBar相关 --->
        /// <summary>
        /// 标签栏的TabControl SelectionChanged事件
        /// </summary>
        private void MainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from selectors inside the pages, but the handler
            // reads MainTabControl.SelectedItem directly, so the result stays right.
            IsSelectedDefaultView = MainTabControl.SelectedItem is UcDADefaultView;
        }

        #endregion

        #region 默认界面
        /// <summary>
        /// 设置当前页面为默认页面
        /// </summary>
        public void SelectDefaultView()
        {
            // Selecting the landing page fires SelectionChanged, which sets IsSelectedDefaultView
            // and recolours the title. Every tab is then deselected.
            foreach (var item in MainTabControl.Items)
            {
                if (item is UcDADefaultView)
                {
                    MainTabControl.SelectedItem = item;
                    break;
                }
            }
            foreach (var item in TabList)
            {
                item.IsSelected = false;
            }
        }

        /// <summary>
        /// 设置TabBar的顶部标题背景
        /// </summary>
        private void SetDefaultTitleBackground()
        {
            // The brushes are looked up in the application resources on each call. After SkinCmd
            // swaps the colour dictionary the new brushes apply, which is why the skin event calls
            // this again.
            if (IsSelectedDefaultView)
            {
                titleBorder.Background = (SolidColorBrush)Application.Current.Resources["AssistantBackground"];  //激活浅色
            }
            else
            {
                titleBorder.Background = (SolidColorBrush)Application.Current.Resources["SpecialBackground"];   //未激活深色
            }
        }

        /// <summary>
        /// 默认页面初始化
        /// </summary>
        private void InitDefaultView()
        {
            #region 正常文件日志分析
            // Analysis tiles sit at even rows and columns (row 0 and row 2, columns 0–6). The
            // refresh methods find tiles by these positions, so moving a tile means updating them
            // too. Image tiles start with the black images, and RefreshDefaultViewSkin at the end
            // picks the images for the current skin.
            DefaultVDAList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.ICON,
                Icon = (string)Application.Current.Resources["icon_add"],
                Text = Common.Resource.Resource.openFile,
                Command = OpenFileCmd,
                Row = 0,
                Column = 0
            });

            DefaultVDAList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.ICON,
                Icon = (string)Application.Current.Resources["icon_curveCompare"],
                Text = Common.Resource.Resource.curveCompare,
                Command = OpenFunctionCmd,
                CommandParameter = "CurveCompare",
                Row = 0,
                Column = 2
            });
            DefaultVDAList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.ICON,
                Icon = (string)Application.Current.Resources["icon_filter"],
                Text = Common.Resource.Resource.dataFilter,
                Command = OpenFunctionCmd,
                CommandParameter = "DataFilter",
                Row = 0,
                Column = 4
            });
            DefaultVDAList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.IMAGE,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/1_SingleCH_Black_L.png")),
                Text = Common.Resource.Resource.customRpt,
                Command = OpenFunctionCmd,
                CommandParameter = "Export",
                Row = 2,
                Column = 0
            });
            DefaultVDAList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.IMAGE,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/2_Mult-CH_Black_L.png")),
                Text = Common.Resource.Resource.GFReport,
                Command = OpenFunctionCmd,
                CommandParameter = "MultiChlExport",
                Row = 2,
                Column = 2
            });
            DefaultVDAList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.IMAGE,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/3_DCIR_Black_L.png")),
                Text = Common.Resource.Resource.DCIRReport,
                Command = OpenFunctionCmd,
                CommandParameter = "DCIR",
                Row = 2,
                Column = 4
            });
            DefaultVDAList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.IMAGE,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/4_GITT_Black_L.png")),
                Text = Common.Resource.Resource.GITTReport,
                Command = OpenFunctionCmd,
                CommandParameter = "GITT",
                Row = 2,
                Column = 6
            });
            #endregion 正常文件日志分析

            #region AI系统

            // Web tiles carry a URL and use OpenUrlCmd. The first three get text and tips from
            // resources, which RefreshDefaultViewLang updates by column. The other web tiles keep
            // their fixed text.
            DefaultVAIList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/AI/LIMS.png")),
                WebUrl = "https://lims.bramedor.example/login",
                Text = Common.Resource.Resource.AIlimsLib,
                Command = OpenUrlCmd,
                Tip = Common.Resource.Resource.AIlimsLib + ":\n" + Common.Resource.Resource.AIlimsLibTip,
                Row = 0,
                Column = 0
            });
            DefaultVAIList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/AI/Analytics.png")),
                WebUrl = "https://lims.bramedor.example/analysis",
                Text = Common.Resource.Resource.AIanalytics,
                Command = OpenUrlCmd,
                Tip = Common.Resource.Resource.AIanalytics + ":\n" + Common.Resource.Resource.AIanalyticsTip,
                Row = 0,
                Column = 2
            });
            DefaultVAIList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/AI/Edge.png")),
                WebUrl = "https://ai.bramedor.example/edge#download",
                Text = Common.Resource.Resource.AIedge,
                Command = OpenUrlCmd,
                Tip = Common.Resource.Resource.AIedge + ":\n" + Common.Resource.Resource.AIedgeTip,
                Row = 0,
                Column = 4
            });
            DefaultVAIList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/AI/Product.png")),
                WebUrl = "http://support.bramedor.example/read/introduction_V1.2/date-2022.01.04.16.28.45",
                Text = "新威产品介绍",
                Command = OpenUrlCmd,
                Row = 0,
                Column = 6
            });
            DefaultVAIList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/AI/Entry.png")),
                WebUrl = "http://support.bramedor.example/read/introduction_V1.2/date-2022.01.13.15.50.44",
                Text = "快速入门",
                Command = OpenUrlCmd,
                Row = 0,
                Column = 8
            });
            #endregion AI系统

            #region Neware系统
            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/About.png")),
                WebUrl = "https://www.bramedor.example/About",
                Text = "公司介绍",
                Command = OpenUrlCmd,
                Row = 0,
                Column = 0
            });
            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/Solu.png")),
                WebUrl = "https://www.bramedor.example/solu-list",
                Text = "解决方案",
                Command = OpenUrlCmd,
                IsHot = true,
                Row = 0,
                Column = 2
            });
            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/ProdList.png")),
                WebUrl = "https://www.bramedor.example/prod-list",
                Text = "产品系列",
                Command = OpenUrlCmd,
                IsHot = true,
                Row = 0,
                Column = 4
            });
            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/BTS.png")),
                WebUrl = "https://www.bramedor.example/BTS",
                Text = "软件",
                Command = OpenUrlCmd,
                Row = 0,
                Column = 6
            });
            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/Service.png")),
                WebUrl = "https://www.bramedor.example/service",
                Text = "售后报修",
                Command = OpenUrlCmd,
                Row = 0,
                Column = 8
            });

            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/SmartAPP.png")),
                WebUrl = "https://www.bramedor.example/Smart-APP",
                Text = "新威智能APP",
                Command = OpenUrlCmd,
                Row = 2,
                Column = 0
            });
            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/YXApp.png")),
                WebUrl = "https://www.bramedor.example/YX-APP",
                Text = "新威研选APP",
                Command = OpenUrlCmd,
                Row = 2,
                Column = 2
            });
            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/Store.png")),
                WebUrl = "http://store.bramedor.example/#/",
                Text = "一站式科研采购平台",
                Command = OpenUrlCmd,
                IsHot = true,
                Row = 2,
                Column = 4
            });
            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/SchoolService.png")),
                WebUrl = "https://www.bramedor.example/Manufacturer/DX",
                Text = "高校师生服务",
                Command = OpenUrlCmd,
                Row = 2,
                Column = 6
            });
            DefaultVNEWAREList.Add(new BannerItemModel
            {
                DisplayType = BannerItem.DisplayTypes.WEB,
                Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/BRAMEDOR/Collage.png")),
                WebUrl = "https://www.bramedor.example/School/Give",
                Text = "大学计划",
                Command = OpenUrlCmd,
                IsHot = true,
                Row = 2,
                Column = 8
            });

            #endregion Neware系统

            // Applied once here so the image tiles match the skin already in force at startup.
            RefreshDefaultViewSkin();
        }

        /// <summary>
        /// 刷新默认页面皮肤
        /// </summary>
        private void RefreshDefaultViewSkin()
        {
            // Only the four image tiles in row 2 change, to the black, grey or white image set. A
            // skin value other than these three leaves the images as they are.
            if (RuntimeData.SysConfig.AppSkinType == AppSkinType.Black)
            {
                foreach (var item in DefaultVDAList)
                {
                    if (item.Row == 2 && item.Column == 0)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/1_SingleCH_Black_L.png"));
                    }
                    else if (item.Row == 2 && item.Column == 2)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/2_Mult-CH_Black_L.png"));
                    }
                    else if (item.Row == 2 && item.Column == 4)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/3_DCIR_Black_L.png"));
                    }
                    else if (item.Row == 2 && item.Column == 6)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/4_GITT_Black_L.png"));
                    }
                }
            }
            else if (RuntimeData.SysConfig.AppSkinType == AppSkinType.Default)
            {
                foreach (var item in DefaultVDAList)
                {
                    if (item.Row == 2 && item.Column == 0)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/1_SingleCH_Grey_L.png"));
                    }
                    else if (item.Row == 2 && item.Column == 2)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/2_Mult-CH_Grey_L.png"));
                    }
                    else if (item.Row == 2 && item.Column == 4)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/3_DCIR_Grey_L.png"));
                    }
                    else if (item.Row == 2 && item.Column == 6)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/4_GITT_Grey_L.png"));
                    }
                }
            }
            else if (RuntimeData.SysConfig.AppSkinType == AppSkinType.White)
            {
                foreach (var item in DefaultVDAList)
                {
                    if (item.Row == 2 && item.Column == 0)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/1_SingleCH_White_L.png"));
                    }
                    else if (item.Row == 2 && item.Column == 2)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/2_Mult-CH_White_L.png"));
                    }
                    else if (item.Row == 2 && item.Column == 4)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/3_DCIR_White_L.png"));
                    }
                    else if (item.Row == 2 && item.Column == 6)
                    {
                        item.Image = new BitmapImage(new Uri("pack://application:,,,/WpfBTSDALib;component/Images/DefaultView/DA/4_GITT_White_L.png"));
                    }
                }
            }
        }

        /// <summary>
        /// 刷新默认界面语言
        /// </summary>
        private void RefreshDefaultViewLang()
        {
            // Resets each analysis tile's text from the resources by row and column. AI tiles are
            // matched by column alone, and only columns 0, 2 and 4 get new text and tips. The
            // company tiles keep their fixed text.
            foreach (var item in DefaultVDAList)
            {
                if (item.Row == 0 && item.Column == 0)
                {
                    item.Text = Common.Resource.Resource.openFile;
                }
                else if (item.Row == 0 && item.Column == 2)
                {
                    item.Text = Common.Resource.Resource.curveCompare;
                }
                else if (item.Row == 0 && item.Column == 4)
                {
                    item.Text = Common.Resource.Resource.dataFilter;
                }
                else if (item.Row == 0 && item.Column == 6)
                {
                    item.Text = "BTSDA " + Common.Resource.Resource.tutorial + "\n(" + Common.Resource.Resource.coming_soon + ")";//BTS分析教程
                }
                else if (item.Row == 2 && item.Column == 0)
                {
                    item.Text = Common.Resource.Resource.customRpt;
                }
                else if (item.Row == 2 && item.Column == 2)
                {
                    item.Text = Common.Resource.Resource.GFReport;
                }
                else if (item.Row == 2 && item.Column == 4)
                {
                    item.Text = Common.Resource.Resource.DCIRReport;
                }
                else if (item.Row == 2 && item.Column == 6)
                {
                    item.Text = Common.Resource.Resource.GITTReport;
                }
            }
            foreach (var item in DefaultVAIList)
            {
                if (item.Column == 0)
                {
                    item.Text = Common.Resource.Resource.AIlimsLib;
                    item.Tip = Common.Resource.Resource.AIlimsLib + ":\n" + Common.Resource.Resource.AIlimsLibTip;
                }
                else if (item.Column == 2)
                {
                    item.Text = Common.Resource.Resource.AIanalytics;
                    item.Tip = Common.Resource.Resource.AIanalytics + ":\n" + Common.Resource.Resource.AIanalyticsTip;
                }
                else if (item.Column == 4)
                {
                    item.Text = Common.Resource.Resource.AIedge;
                    item.Tip = Common.Resource.Resource.AIedge + ":\n" + Common.Resource.Resource.AIedgeTip;
                }
            }
        }


        private void OnOpenDataFilter()
        {
            // Each of these four entry points opens the file dialog with its own LoadContinueType,
            // which the opened tabs receive as LoadContinue.
            OpenFile(UcDAChildFrameViewModel.LoadContinueType.DATAFILTER);
        }

        private void OnOpenCustomRpt()
        {
            OpenFile(UcDAChildFrameViewModel.LoadContinueType.EXPORT);
        }

        private void OnOpenGITT()
        {
            OpenFile(UcDAChildFrameViewModel.LoadContinueType.GITT);
        }

        private void OnOpenDCIR()
        {
            OpenFile(UcDAChildFrameViewModel.LoadContinueType.DCIR);
        }

        /// <summary>
        /// Time of the last left press on the title border. MinValue until the first press, so a
        /// release with no earlier press is far past the limit and is ignored.
        /// </summary>
        private DateTime _titleMouseDowntime = DateTime.MinValue;
        private void titleBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _titleMouseDowntime = System.DateTime.Now;
        }

        private void titleBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //按下到抬起时间不超过200ms算一次点击事件
            if ((System.DateTime.Now - _titleMouseDowntime).TotalMilliseconds <= 200)
            {
                SelectDefaultView();
            }
        }
        #endregion
    }
}
