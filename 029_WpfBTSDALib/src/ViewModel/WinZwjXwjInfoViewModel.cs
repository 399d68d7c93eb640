/*
 * Acts as the view model for a window that shows one Zwj record and a list of Xwj records read
 * from a device. OnGetZwjSn and OnGetXwjSn turn device structures into display models. LoadZwjVer
 * and LoadXwjVer fill in version strings, either from values set beforehand or from the channel's
 * device info. StartGetReport fetches calibration reports in the background, and Init starts a 5 s
 * timer that polls whether calibration certificates are paid. StartType, OnlyShowMainXwj, Channel
 * or Dev, and the version properties must be set before the OnGet calls, because those calls read
 * them. XwjSnList is read and changed from the UI thread, the report task and the timer thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using BTSBusinessControls.ViewModels;
using Common;
using Common.Resource;
using Infrastructure.Core;
using Infrastructure.Utils;
using PropertyChanged;
using WpfBTSDALib.Models;
using WpfCommon;
using static WpfCommon.RuntimeData;
using WpfCommon.Service;
using WpfControl.Global;

namespace WpfBTSDALib.ViewModel
{
    /// <summary>
    /// Disposal only stops the two timers; collections and models stay in place.
    /// </summary>
    public class WinZwjXwjInfoViewModel : IDisposable, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Copied into each XwjInfoModel when OnGetXwjSn builds it, so a change later affects only
        /// models built afterwards.
        /// </summary>
        [DoNotNotify]
        private WinStartType startType;

        /// <summary>
        /// When true, OnGetXwjSn keeps only the first Xwj entry of the device list.
        /// </summary>
        [DoNotNotify]
        private bool onlyShowMainXwj = false;

        /// <summary>
        /// Shared login view model instance; the constructor hooks its login and logout events, and
        /// CheckCertPaid reads its login state and account.
        /// </summary>
        [DoNotNotify]
        private UcUserLoginViewModel loginViewModel = UcUserLoginViewModel.Instance;

        /// <summary>
        /// Rebuilt by OnGetXwjSn; the first entry is treated as the main one by LoadXwjVer.
        /// </summary>
        [DoNotNotify]
        private ThreadSafeObservableCollection<XwjInfoModel> xwjSnList = new ThreadSafeObservableCollection<XwjInfoModel>();

        /// <summary>
        /// Holds ZwjSn as its only element so the single record can be bound like a list.
        /// </summary>
        [DoNotNotify]
        private ThreadSafeObservableCollection<ZwjInfoModel> zwjSnList = new ThreadSafeObservableCollection<ZwjInfoModel>();

        /// <summary>
        /// One object reused for the window's lifetime; OnGetZwjSn overwrites its fields instead of
        /// replacing it.
        /// </summary>
        [DoNotNotify]
        private ZwjInfoModel zwjSn = new ZwjInfoModel();

        [DoNotNotify]
        private Channel channel;

        /// <summary>
        /// When non-empty, LoadZwjVer uses this instead of reading the device.
        /// </summary>
        [DoNotNotify]
        private string zwjVer;

        [DoNotNotify]
        private string mainXwjVer;

        [DoNotNotify]
        private string auxXwjVer;

        /// <summary>
        /// Keyed by the numeric Xwj ID; LoadXwjVer matches each key through ToString against
        /// XwjInfoModel.XwjID.
        /// </summary>
        [DoNotNotify]
        private Dictionary<Int32, String> dicAuxXwjVer = new Dictionary<int, string>();

        [DoNotNotify]
        private bool isLoading = false;

        /// <summary>
        /// Fallback device used only when Channel.Dev is null.
        /// </summary>
        [DoNotNotify]
        private Device dev;

        [DoNotNotify]
        private string title = Resource.zwjxwjInfo;

        [DoNotNotify]
        private bool isTopTipOpen = false;

        /// <summary>
        /// DispatcherTimer raises Tick on the UI thread, so Timer_Tick can set bound properties
        /// directly.
        /// </summary>
        [DoNotNotify]
        private DispatcherTimer topTipTimer = new DispatcherTimer();

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so CheckCertPaid and its
        /// service call run off the UI thread.
        /// </summary>
        [DoNotNotify]
        private Timer checkingTimer = new Timer();

        /// <summary>
        /// 顶部提示背景色
        /// </summary>
        [DoNotNotify]
        private SolidColorBrush topTipBackground = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.GreenBG, Brushes.White.Color, 1d);

        /// <summary>
        /// 顶部提示图标颜色
        /// </summary>
        [DoNotNotify]
        private SolidColorBrush topTipIconColor = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.GreenLight, Brushes.White.Color, 1d);

        /// <summary>
        /// 顶部提示图标
        /// </summary>
        [DoNotNotify]
        private string topTipIcon = ResourcesEnums.GetSpecFontString("icon_tip");

        /// <summary>
        /// 顶部提示文字
        /// </summary>
        [DoNotNotify]
        private string topTipText;

        /// <summary>
        /// Starts at 70 and is exposed through FirstColumnWidth.
        /// </summary>
        [DoNotNotify]
        private double firstColumnWidth = 70;

        #endregion

        #region EventHandler

        /// <summary>
        /// Raised with null event args whenever any Xwj model raises its own LoginGetEvent.
        /// </summary>
        public event EventHandler LoginGetEvent;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Property

        public WinStartType StartType
        {
            get => this.startType;
            set
            {
                // Like every property setter here, notifies only when the value actually changes,
                // so assigning the same value raises no event.
                if (this.startType != value)
                {
                    this.startType = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StartType)));
                }
            }
        }

        /// <summary>
        /// 只显示主线圈信息
        /// </summary>
        public bool OnlyShowMainXwj
        {
            get => this.onlyShowMainXwj;
            set
            {
                if (this.onlyShowMainXwj != value)
                {
                    this.onlyShowMainXwj = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OnlyShowMainXwj)));
                }
            }
        }

        public UcUserLoginViewModel LoginViewModel
        {
            get => this.loginViewModel;
            set
            {
                if (!Equals(this.loginViewModel, value))
                {
                    this.loginViewModel = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(LoginViewModel)));
                }
            }
        }

        /// <summary>
        /// Replacing the collection raises a change for the property; OnGetXwjSn instead clears and
        /// refills the existing one.
        /// </summary>
        public ThreadSafeObservableCollection<XwjInfoModel> XwjSnList
        {
            get => this.xwjSnList;
            set
            {
                if (!Equals(this.XwjSnList, value))
                {
                    this.xwjSnList = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(XwjSnList)));
                }
            }
        }

        public ThreadSafeObservableCollection<ZwjInfoModel> ZwjSnList
        {
            get => this.zwjSnList;
            set
            {
                if (!Equals(this.ZwjSnList, value))
                {
                    this.zwjSnList = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwjSnList)));
                }
            }
        }

        public ZwjInfoModel ZwjSn
        {
            get => this.zwjSn;
            set
            {
                if (!Equals(this.zwjSn, value))
                {
                    this.zwjSn = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwjSn)));
                }
            }
        }

        /// <summary>
        /// 测试通道
        /// </summary>
        public Channel Channel
        {
            get => this.channel;
            set
            {
                if (!Equals(this.channel, value))
                {
                    this.channel = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Channel)));
                }
            }
        }

        /// <summary>
        /// 转接卡版本号
        /// </summary>
        public string ZwjVer
        {
            get => this.zwjVer;
            set
            {
                if (!string.Equals(this.zwjVer, value))
                {
                    this.zwjVer = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwjVer)));
                }
            }
        }

        /// <summary>
        /// 主线圈版本号
        /// </summary>
        public string MainXwjVer
        {
            get => this.mainXwjVer;
            set
            {
                if (!string.Equals(this.mainXwjVer, value))
                {
                    this.mainXwjVer = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MainXwjVer)));
                }
            }
        }

        /// <summary>
        /// 副线圈版本号
        /// </summary>
        public string AuxXwjVer
        {
            get => this.auxXwjVer;
            set
            {
                if (!string.Equals(this.auxXwjVer, value))
                {
                    this.auxXwjVer = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(AuxXwjVer)));
                }
            }
        }

        /// <summary>
        /// 所有副线圈线圈版本号
        /// </summary>
        public Dictionary<int, string> DicAuxXwjVer
        {
            // Replacing the dictionary notifies, but editing its entries does not.
            get => this.dicAuxXwjVer;
            set
            {
                if (!Equals(this.DicAuxXwjVer, value))
                {
                    this.dicAuxXwjVer = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DicAuxXwjVer)));
                }
            }
        }

        /// <summary>
        /// 正在加载信息中
        /// </summary>
        public bool IsLoading
        {
            get => this.isLoading;
            set
            {
                if (this.isLoading != value)
                {
                    this.isLoading = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsLoading)));
                }
            }
        }

        /// <summary>
        /// 只有差分通道信息为空时，使用
        /// </summary>
        public Device Dev
        {
            get => this.dev;
            set
            {
                if (!Equals(this.dev, value))
                {
                    this.dev = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dev)));
                }
            }
        }

        public string Title
        {
            get => this.title;
            set
            {
                if (!string.Equals(this.title, value))
                {
                    this.title = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Title)));
                }
            }
        }

        public bool IsTopTipOpen
        {
            get => this.isTopTipOpen;
            set
            {
                if (this.isTopTipOpen != value)
                {
                    this.isTopTipOpen = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsTopTipOpen)));
                }
            }
        }

        public SolidColorBrush TopTipBackground
        {
            get => this.topTipBackground;
            set
            {
                if (!Equals(this.topTipBackground, value))
                {
                    this.topTipBackground = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TopTipBackground)));
                }
            }
        }

        public SolidColorBrush TopTipIconColor
        {
            get => this.topTipIconColor;
            set
            {
                if (!Equals(this.topTipIconColor, value))
                {
                    this.topTipIconColor = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TopTipIconColor)));
                }
            }
        }

        public string TopTipIcon
        {
            get => this.topTipIcon;
            set
            {
                if (!string.Equals(this.topTipIcon, value))
                {
                    this.topTipIcon = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TopTipIcon)));
                }
            }
        }

        public string TopTipText
        {
            get => this.topTipText;
            set
            {
                if (!string.Equals(this.topTipText, value))
                {
                    this.topTipText = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TopTipText)));
                }
            }
        }

        /// <summary>
        /// 第线圈ID宽度
        /// </summary>
        public double FirstColumnWidth
        {
            get => this.firstColumnWidth;
            set
            {
                if (this.firstColumnWidth != value)
                {
                    this.firstColumnWidth = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(FirstColumnWidth)));
                }
            }
        }

        /// <summary>
        /// 打开应用下载
        /// </summary>
        public ICommand AppCmd
        {
            // Each read of the property builds a new RelayCommand, whose action passes a fixed web
            // address to Process.Start.
            get => new RelayCommand(() =>
            {
                 Process.Start("https://www.smartapp.example/Smart-APP");

	        });
        }

        #endregion

        /// <summary>
        /// Selects the colors and icon that SetTopTip applies.
        /// </summary>
        public enum TopTipType
        {
            Tip,
            Warn,
        }

        /// <summary>
        /// Login and logout both rerun RefreshReportStatus, so report status and payment QR codes
        /// follow the current login state.
        /// </summary>
        public WinZwjXwjInfoViewModel()
        {
            this.LoginViewModel.LoginSuccessEvent += () =>
            {
                this.RefreshReportStatus();
            };
            this.LoginViewModel.LogOutEvent += () =>
            {
                this.RefreshReportStatus();
            };
        }

        /// <summary>
        /// Call this after the version properties and the models are in place. It fills versions,
        /// rebinds the Zwj list, rebuilds the QR codes and restarts polling.
        /// </summary>
        public void Init()
        {
            this.LoadZwjVer();
            this.LoadXwjVer();
            this.ZwjSnList.Clear();
            this.ZwjSnList.Add(this.ZwjSn);

            foreach (var xwj in this.XwjSnList)
            {
                xwj.InitInfoQRCode();
                xwj.SetPayQR();
            }
            this.ZwjSn.InitInfoQRCode();
            // Stopping first lets the interval change and the restart apply cleanly when Init runs
            // again.
            this.checkingTimer.Stop();
            this.checkingTimer.Interval = 5000;
            // Removing before adding keeps exactly one Elapsed subscription however many times
            // Init is called.
            this.checkingTimer.Elapsed -= this.CheckingTimer_Elapsed;
            this.checkingTimer.Elapsed += this.CheckingTimer_Elapsed;
            this.checkingTimer.Start();
        }

        private void CheckingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.CheckCertPaid();
        }

        /// <summary>
        /// Copies the device's Zwj structure into the existing ZwjSn model. An exception is only
        /// logged, leaving whatever fields were already set.
        /// </summary>
        public void OnGetZwjSn(Common.Nda.NdaDefine.NdaZwjSn zwj)
        {
            try
            {
                this.ZwjSn.ZwjGuid = StrChg.BufToStr16(zwj.btGuid);
                this.ZwjSn.GuidTime = StrChg.TimeToStrEx(zwj.stGuidTime);
                this.ZwjSn.ProductSN = StrChg.ByteToStr(zwj.btSN);
                this.ZwjSn.ProductionTime = StrChg.TimeToStrEx(zwj.stProductionTime);
                this.ZwjSn.ZwjProductionSerialNum = $"{zwj.dwCnp}";
                this.ZwjSn.CnpTime = StrChg.TimeToStrEx(zwj.stCpnTime);
                this.ZwjSn.CnpLanguage = $"{zwj.btCpnLanguate}";
                this.ZwjSn.CnpCompatibility = $"{zwj.btCompatibility}";
                // Rebuilt after all fields are assigned so the QR code carries the new values.
                this.ZwjSn.InitInfoQRCode();
                this.LoadZwjVer();
                // Clearing and re-adding makes the list hand the same object to its bindings
                // again.
                this.ZwjSnList.Clear();
                this.ZwjSnList.Add(this.ZwjSn);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the Xwj list with models built from the device list, then starts the report
        /// fetch, loads versions and builds QR codes.
        /// </summary>
        public void OnGetXwjSn(List<Common.Nda.NdaDefine.NdaXwjSn> xwjList)
        {
            try
            {
                // Recreates the collection if it was set to null, so Clear and Add below have a
                // target.
                if (this.XwjSnList == null)
                {
                    this.XwjSnList = new ThreadSafeObservableCollection<XwjInfoModel>();
                }

                this.XwjSnList.Clear();
                // A null input leaves the list empty; the finally block still clears IsLoading.
                if (xwjList == null)
                {
                    return;
                }

                foreach (var xwj in xwjList)
                {
                    // Each version is packed as four bytes, highest first, and printed
                    // dot-separated; for example 0x01020304 gives 1.2.3.4.
                    uint recentCaliSoftwareVer = xwj.dwLatestCaliSoftWareVer;
                    uint recentCaliToolVer = xwj.dwLatestCaliToolingVer;
                    XwjInfoModel xwjInfo = new XwjInfoModel()
                    {
                        StartType = this.StartType,
                        xwjID = xwj.btXwjID,
                        XwjID = $"{xwj.btXwjID}",
                        XwjGuid = StrChg.BufToStr16(xwj.btGuid),
                        GuidTime = StrChg.TimeToStrEx(xwj.stGuidTime),
                        ProductSN = StrChg.ByteToStr(xwj.btSN),
                        ProductionTime = StrChg.TimeToStrEx(xwj.stProductionTime),
                        ExpriyDate = StrChg.TimeToStrEx(xwj.stEffectiveUseOf),
                        XwjFunction = Common.Nda.NdaDefine.XwjFunction(xwj.dwXwjFuncTion),
                        KbModifyTimes = $"{xwj.dwKbChangeCount}",
                        FirstCaliTime = StrChg.TimeToStrEx(xwj.stFirstCaliTime),
                        LatestCaliTime = StrChg.TimeToStrEx(xwj.stLatestCaliTime),
                        RecentCaliSoftwareVer = $"{(recentCaliSoftwareVer & 0xFF000000) >> 24}.{(recentCaliSoftwareVer & 0x00FF0000) >> 16}.{(recentCaliSoftwareVer & 0x0000FF00) >> 8}.{recentCaliSoftwareVer & 0x000000FF}",
                        RecentCaliToolVer = $"{(recentCaliToolVer & 0xFF000000) >> 24}.{(recentCaliToolVer & 0x00FF0000) >> 16}.{(recentCaliToolVer & 0x0000FF00) >> 8}.{recentCaliToolVer & 0x000000FF}",
                        RecentCaliTechrician = StrChg.ByteToStr(xwj.btLatestCaliWorker),
                        ProgramCopyNum = $"{xwj.dwCpn}",
                        CnpTime = StrChg.TimeToStrEx(xwj.stCpnTime),
                    };
                    // Removing before adding guarantees one subscription per model, routing its
                    // login request to Info_LoginGetEvent.
                    xwjInfo.LoginGetEvent -= this.Info_LoginGetEvent;
                    xwjInfo.LoginGetEvent += this.Info_LoginGetEvent;
                    this.XwjSnList.Add(xwjInfo);
                    // Only the first device entry is kept in this mode, and its sub data is shown
                    // unfolded.
                    if (this.OnlyShowMainXwj)
                    {
                        xwjInfo.IsSubDataUnFold = true;
                        break;
                    }
                }

                // Returns at once because the work runs in Task.Run, so report fetching overlaps
                // with the version and QR steps below.
                this.StartGetReport();

                // Must follow the list rebuild, since versions are written onto the entries now in
                // XwjSnList.
                this.LoadXwjVer();
                foreach (var xwj in this.XwjSnList)
                {
                    xwj.SetPayQR();
                    xwj.InitInfoQRCode();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Runs on every path, including the null-input return and a logged exception, so
                // the loading state always ends.
                this.IsLoading = false;
            }
        }

        /// <summary>
        /// A preset ZwjVer wins. Otherwise, for DevType V16 and above, the version is read from the
        /// device info of Channel.Dev, or of Dev if that is null. Older types, a null Channel or no
        /// device leave ZwjSn.ZwjVer unchanged.
        /// </summary>
        private void LoadZwjVer()
        {
            if (!string.IsNullOrEmpty(this.ZwjVer))
            {
                this.ZwjSn.ZwjVer = this.ZwjVer;
                return;
            }

            if (this.Channel != null && this.Channel.DevType >= DevType.V16)
            {
                Device dev = null;
                if (this.Channel.Dev != null)
                {
                    dev = this.Channel.Dev;
                }
                else
                {
                    dev = this.Dev;
                }
                if(dev == null)
                {
                    return;
                }

                // The as cast gives null if DevInfoPlus is another type, and the null-conditional
                // chain then passes null to ByteToStr.
                var devInfo = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
                // Plus types are tested first; every other type from V16 up reads the DeviceInfo83
                // layout.
                if (DevType.IsPlus(this.Channel.DevType))
                {
                    this.ZwjSn.ZwjVer = StrChg.ByteToStr(devInfo?.DeviceInfo.SoftVersion.ToArray());
                }
                else if (this.Channel.DevType >= DevType.V16)
                {
                    this.ZwjSn.ZwjVer = StrChg.ByteToStr(devInfo?.DeviceInfo83.SoftVersion.ToArray());
                }
            }
        }

        /// <summary>
        /// Preset mode runs when MainXwjVer or AuxXwjVer is non-empty; otherwise versions are read
        /// from the device, as in LoadZwjVer, and matched to list entries by GUID.
        /// </summary>
        private void LoadXwjVer()
        {
            if (!string.IsNullOrEmpty(this.MainXwjVer) || !string.IsNullOrEmpty(this.AuxXwjVer))
            {
                // Dictionary entries whose ID has no match in the list are skipped.
                if (this.DicAuxXwjVer != null && this.DicAuxXwjVer.Count > 0)
                {
                    foreach (var item in this.DicAuxXwjVer)
                    {
                        var xwj = this.XwjSnList.Where(sn => sn.XwjID == item.Key.ToString()).FirstOrDefault();
                        if (xwj != null)
                        {
                            xwj.XwjVer = item.Value;
                        }
                    }
                }
                // Runs after the dictionary loop, so the first entry always ends up with
                // MainXwjVer even if the dictionary also held its ID.
                var mainXwj = this.XwjSnList.FirstOrDefault();
                if (mainXwj != null)
                {
                    mainXwj.XwjVer = this.MainXwjVer;
                }
                return;
            }
            if (this.Channel != null && this.Channel.DevType >= DevType.V16)
            {
                Device dev = null;
                if (this.Channel.Dev != null)
                {
                    dev = this.Channel.Dev;
                }
                else
                {
                    dev = this.Dev;
                }
                if (dev == null)
                {
                    return;
                }
                var devInfo = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
                if (DevType.IsPlus(this.Channel.DevType))
                {
                    var mainSoftVer = string.Empty;
                    foreach (var xwj in this.XwjSnList)
                    {
                        // The device's Xwj GUID bytes are turned into the same hex string form
                        // that OnGetXwjSn stored in XwjGuid.
                        var xwjInfo = devInfo?.DeviceInfo.XwjInfoList.Where(item => StrChg.BufToStr16(item.GuidNo.ToArray()) == xwj.XwjGuid).FirstOrDefault();
                        if (xwjInfo != null)
                        {
                            // mainSoftVer is carried across iterations. An entry with no GUID
                            // match gets the previous match's version, or an empty string if none
                            // matched yet. For example, A matched 1.0 and B unmatched gives B 1.0.
                            mainSoftVer = StrChg.ByteToStr(xwjInfo.SoftVersion.ToArray());
                        }
                        xwj.XwjVer = mainSoftVer;
                    }
                    
                }
                else if (this.Channel.DevType >= DevType.V16)
                {
                    var mainSoftVer = string.Empty;
                    foreach (var xwj in this.XwjSnList)
                    {
                        var xwjInfo = devInfo?.DeviceInfo83.XwjInfoList.Where(item => StrChg.BufToStr16(item.GuidNo.ToArray()) == xwj.XwjGuid).FirstOrDefault();
                        if (xwjInfo != null)
                        {
                            mainSoftVer = StrChg.ByteToStr(xwjInfo.SoftVersion.ToArray());
                        }
                        xwj.XwjVer = mainSoftVer;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread pool. Without an internet connection it shows a warning tip and stops.
        /// Otherwise it starts OnGetCaliReports for every entry, waits for all of them, and shows a
        /// tip if none has any record.
        /// </summary>
        public void StartGetReport()
        {
            Task.Run(() =>
            {
                BTS.RefreshLanguage(SysConfig.Language, null, true);
                if (!BTSService.Tools.IsConnectInternet())
                {
                    this.SetTopTip("查看校准数据,请检查网络", TopTipType.Warn);
                    return;
                }
                var taskList = new List<Task>();
                foreach (var xwj in this.XwjSnList)
                {
                    var task = xwj.OnGetCaliReports();
                    taskList.Add(task);
                }

                // If any report task faults, WaitAll throws inside the background task, so the
                // not-found check below is skipped.
                Task.WaitAll(taskList.ToArray());

                // Stays true until some entry has at least one record; an empty list also leads to
                // the tip.
                bool reportNotFind = true;
                foreach (var xwj in this.XwjSnList)
                {
                    if (xwj.CaliRecordList.Count > 0)
                    {
                        reportNotFind = false;
                        break;
                    }
                }

                if (reportNotFind)
                {
                    this.SetTopTip("未找到校准数据", TopTipType.Tip);
                }
            });
        }

        /// <summary>
        /// Called every 5 s from the timer thread. It does nothing unless logged in and at least
        /// one entry is unpaid. Only unpaid GUIDs are sent, so once every entry is paid no further
        /// calls are made.
        /// </summary>
        private void CheckCertPaid()
        {
            LogFile.LogDebug("检查校准报告是否支付");
            if (!this.LoginViewModel.IsLogined)
            {
                return;
            }
            List<string> guidList = this.XwjSnList.Where(item => !item.IsCaliCertPaid).Select(item => item.XwjGuid).ToList();
            if (!guidList.Any())
            {
                return;
            }
            var result = BTSService.Services.ShopService.CheckCailCertPaid(this.LoginViewModel.CurrUser.Account, guidList);
            // A failed or empty result changes nothing; the next tick asks again.
            if (result != null && result.Success && result.Data != null)
            {
                foreach (var data in result.Data)
                {
                    // Result items are matched back by GUID; items with no matching entry are
                    // ignored.
                    var xwj = this.XwjSnList.Where(item => item.XwjGuid == data.GUID).FirstOrDefault();
                    if (xwj != null)
                    {
                        xwj.SetCaliCertPaid(data.isPay);
                    }
                }
            }
        }

        /// <summary>
        /// Tells the window to start login, then warns through the top tip that login is needed
        /// before the certificate download.
        /// </summary>
        public void Info_LoginGetEvent(object sender, EventArgs e)
        {
            this.LoginGetEvent?.Invoke(this, null);
            this.SetTopTip("下载CNAS证书？请先登录→", TopTipType.Warn);
        }

        /// <summary>
        /// For every calibration record, refreshes the report and certificate status, then rebuilds
        /// each entry's payment QR code.
        /// </summary>
        private void RefreshReportStatus()
        {
            foreach (var xwj in this.XwjSnList)
            {
                foreach (var item in xwj.CaliRecordList)
                {
                    item.CaliReport.RefreshStatus();
                    item.CaliCertificates.RefreshStatus();
                }
                xwj.SetPayQR();
            }
        }

        /// <summary>
        /// Can be called from worker threads such as the report task, so all updates run
        /// synchronously through the application dispatcher.
        /// </summary>
        public void SetTopTip(string text, TopTipType topTipType)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Stopping the timer first means a new tip gets a full 5 s even when the previous
                // one was still shown.
                this.topTipTimer.Stop();
                // Setting false before true ensures IsTopTipOpen raises a change to true even if a
                // tip was already open.
                this.IsTopTipOpen = false;
                this.TopTipText = text;
                switch (topTipType)
                {
                    case TopTipType.Tip:
                        // Tip and Warn each use one color type, passed with 0.3 for the background
                        // and 1 for the icon.
                        this.TopTipBackground = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.BlueLight, Brushes.White.Color, 0.3);
                        this.TopTipIconColor = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.BlueLight, Brushes.White.Color, 1d);
                        this.TopTipIcon = ResourcesEnums.GetSpecFontString("icon_tip");
                        break;
                    case TopTipType.Warn:
                        this.TopTipBackground = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.YellowLight, Brushes.White.Color, 0.3);
                        this.TopTipIconColor = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.YellowLight, Brushes.White.Color, 1d);
                        this.TopTipIcon = ResourcesEnums.GetSpecFontString("icon_warm");
                        break;
                }
               
                this.IsTopTipOpen = true;
                // Removing before adding keeps a single Tick handler across repeated tips.
                this.topTipTimer.Interval = TimeSpan.FromMilliseconds(5000);
                this.topTipTimer.Tick -= this.Timer_Tick;
                this.topTipTimer.Tick += this.Timer_Tick;
                this.topTipTimer.Start();
            });
        }

        /// <summary>
        /// Closes the tip after one interval; stopping the timer makes each tip close exactly once.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            this.IsTopTipOpen = false;
            this.topTipTimer.Stop();
        }

        /// <summary>
        /// Stops both timers so no further polling or tip closing is scheduled; event subscriptions
        /// remain.
        /// </summary>
        public void Dispose()
        {
            this.topTipTimer.Stop();
            this.checkingTimer.Stop();
        }

        /// <summary>
        /// Raises PropertyChanged with the given args, which every property setter here builds from
        /// nameof.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
