/*
 * Backs one channel panel: it holds the channel rows of the node selected in the device tree, the
 * on/off state of each optional list column, and the right-click menu. In list mode, rows are
 * built and updated on background threads. InitListDisplayView rebuilds the rows under
 * initViewLock, TimerRefresh periodically starts RefreshData to update each row, and ChlListSort
 * reorders the rows. While a rebuild or sort runs, IsLoading makes timer ticks return early. In
 * the large, middle and small display types, the class instead raises OnChlViewPanelEvent for the
 * view to handle, and gets the selected channels through the Func_ callbacks the view supplies.
 * Menu items are rebuilt lazily after settings, language or tags change, and clicks are routed to
 * ChlViewRightMenuUtil.
 */
using Common;
using Infrastructure.Core;
using Infrastructure.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using BTSCS;
using System.Windows;
using System.Windows.Threading;
using WpfBTS.Ctrls;
using WpfCommon;
using WpfCommon.Models;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using WpfBTS.Converters;
using Common.Resource;
using System.Windows.Media;
using static Common.SysConfigParam;
using WpfControl.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using static Common.SystemSet;
using System.Threading;
using System.Globalization;
using WpfCommon.Models.Config;
using WpfContianer.FormSpecialContinue;
using Google.ProtocolBuffers;
using System.Threading.Tasks;
using Google.ProtocolBuffers.Collections;
using static WpfBTS.Ctrls.UcChannelContainer;
using WpfControl.Utils;
using WpfBTS.Utils;
using static Common.ListParam;
using WpfBTS.ChlView;
using static Google.ProtocolBuffers.TextFormat;
using WpfCommon.Management;
using WpfCommon.Helpers;
using WpfCommon.ConverterUtil;

namespace WpfBTS.ViewModel
{
    using BTS = Common.BTS;
    /// <summary>
    /// 单独一个UcChannelPanel控件的数据模型
    /// </summary>
    public class UcChannelPanelViewModel : IDisposable, INotifyPropertyChanged
    {
        #region 构造函数

        /// <summary>
        /// The display type is assigned first, because the later steps and every event handler
        /// below branch on it. Units are loaded before the first menu and header build, so unit
        /// names appended by GetHeaderStrByType match the configured system unit. The handlers
        /// subscribed below only set _isRefreshMenus or raise a panel event. They do no heavy work
        /// on the thread that raises the change.
        /// </summary>
        public UcChannelPanelViewModel(DisplayItemType displayType)
        {
            this.ChlDisplayType = displayType;
            // Loads the parameter units for the configured system unit. GetHeaderStrByType reads
            // VoltUnit, CurrUnit, CapUnit and the other units from this same singleton, so column
            // headers follow this call.
            WpfCommon.Models.ChannelDisplayParamSetting.Instance.LoadParamUnits(RuntimeData.SysConfig.SysUnit);
            // The menu is built once here. Afterwards it is only rebuilt inside RightMenuOpened,
            // and only when _isRefreshMenus has been set by one of the handlers below.
            this.MenuItems = GetRightMenuList();
            // Restores the persisted column selection. InitListDisplay sets listDisplayIniting
            // around its work, so the ListShow* setters it triggers skip SaveListDisplay and the
            // stored value is not rewritten during construction.
            InitListDisplay();
            //跟随设置变化刷新
            RuntimeData.SysConfigChangedEvent += () =>
            {
                // A settings change can alter the start mode or the enabled menu types, so menus
                // are marked stale. The redraw request is dropped by SetChlViewPanelEvent when the
                // panel is in list mode.
                this._isRefreshMenus = true;
                this.SetChlViewPanelEvent(ChlViewPanelEvent.type.RefreshChlView);
            };
            //跟随皮肤变更刷新
            RuntimeData.SkinChangedEvent += () =>
            {
                // A skin change needs no menu rebuild. Only non-list views are asked to redraw;
                // list mode ignores the request.
                this.SetChlViewPanelEvent(ChlViewPanelEvent.type.RefreshChlView);
            };
            //跟随语言修改
            RuntimeData.LanguageChangedEvent += () =>
            {
                // Menu captions come from language resources, so the menu is flagged for a
                // rebuild. The rebuild happens lazily, the next time the menu opens.
                this._isRefreshMenus = true;
            };
            //跟随单位修改
            RuntimeData.SysUnitChangedEvent += (oldUnit) =>
            {
                // The previous unit passed by the event is not used. Units are simply reloaded
                // from the current configuration.
                WpfCommon.Models.ChannelDisplayParamSetting.Instance.LoadParamUnits(RuntimeData.SysConfig.SysUnit);
            };
            //跟随通道标签修改
            UcChannelTagViewModel.Instance.ChannelTagChangedEvent += () =>
            {
                // Tag changes alter the TagAdd and TagDelete submenus, which are built from
                // ListTags, so the menu must be regenerated before it is next shown.
                this._isRefreshMenus = true;
            };
        }

        #endregion

        #region 属性
        /// <summary>
        /// 是否专业模式
        /// </summary>
        public bool IsProfessionalMode
        {
            get
            {
                // True only when the configured start mode equals StartMode81.study. The same
                // comparison selects AllCollegeRigthMenuType in GetRightMenuList and decides
                // whether InitListDisplay keeps the Barcode column.
                return RuntimeData.SysConfig.sysSet.StartModee81 == StartMode81.study;
            }
        }

        /// <summary>
        /// Ordered list of ListParam codes for the list columns. It is rebuilt by InitListDisplay
        /// and SaveListDisplay, and after either run it contains the seven mandatory codes (Index,
        /// ChlID, Cyc, Step, WorkStatus, Volt, Curr).
        /// </summary>
        private List<ListParam.type> _listParamDisplay = new List<ListParam.type>();

        /// <summary>
        /// Stale-menu flag, set by the settings, language and tag events. RightMenuOpened rebuilds
        /// MenuItems and clears it, so several changes in a row cost one rebuild.
        /// </summary>
        private bool _isRefreshMenus;
        /// <summary>
        /// Host callback for menu items of type Custom. It receives the clicked item and the
        /// currently selected channels. Nothing happens if it is not assigned.
        /// </summary>
        public Action<ChlRightMenuItem, List<Channel>> RightMenuAction;

        /// <summary>
        /// Supplied by the view for non-list display types. LookForCurrNodeSelectedChl uses it when
        /// the rows in DevChannels are not the visible ones.
        /// </summary>
        public Func<List<Channel>> Func_LookForCurrNodeSelectedChl;
        /// <summary>
        /// View-supplied lookup of the channel under the pointer, used outside list mode by
        /// LookForCurrNodeMouseInChl.
        /// </summary>
        public Func<Channel> Func_LookForCurrNodeMouseInChl;

        /// <summary>
        /// Busy flag for list mode. It is set before a rebuild or sort thread starts and cleared in
        /// that thread's finally block. TimerElapsed and RefreshData return early while it is true.
        /// </summary>
        private bool _isLoading = false;
        /// <summary>
        /// 是否正在刷新数据
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                // Notifies only on an actual change, so the repeated false assignments at the end
                // of ThreadRefreshListDisplay raise at most one event.
                if (_isLoading != value)
                {
                    _isLoading = value;
                    NotifyOfPropertyChange(vm => vm.IsLoading);
                }
            }
        }

        /// <summary>
        /// Large, middle, small or list. Most behaviour in this class branches on whether the value
        /// is DisplayItemType.List.
        /// </summary>
        private DisplayItemType _chlDisplayType;
        /// <summary>
        /// 通道视图的显示类型-大图、小图、列表方式
        /// </summary>
        public DisplayItemType ChlDisplayType
        {
            get { return _chlDisplayType; }
            set
            {
                // Besides the dependent IsListDisplayType, the three command properties are
                // re-announced. Each of their getters builds a new RelayCommand, so bindings that
                // refetch them get commands created after the switch.
                if (_chlDisplayType != value)
                {
                    _chlDisplayType = value;
                    NotifyOfPropertyChange(vm => vm.IsListDisplayType);
                    NotifyOfPropertyChange(vm => vm.RightMenuItemCmd);
                    NotifyOfPropertyChange(vm => vm.RightMenuOpened);
                    NotifyOfPropertyChange(vm => vm.DoubleClickCmd);
                    NotifyOfPropertyChange(vm => vm.ChlDisplayType);
                }
            }
        }

        /// <summary>
        /// 通道视图Panel是否是显示列表
        /// </summary>
        public bool IsListDisplayType
        {
            // Derived from ChlDisplayType. Its change notification is raised from the
            // ChlDisplayType setter, not from here.
            get { return ChlDisplayType == DisplayItemType.List; }
        }

        /// <summary>
        /// One row per main channel in list mode. Channels in a parallel group do not get rows of
        /// their own; GetDevUnitChls attaches them to the main channel's row through ParallelChls.
        /// The collection is updated in place by rebuilds and replaced as a whole by sorts.
        /// </summary>
        private ThreadSafeObservableCollection<MainChannelModel> _devChannels = new ThreadSafeObservableCollection<MainChannelModel>();
        /// <summary>
        /// 当前设备的所有通道，因为存在并联情况，不能直接显示
        /// 列表显示连在一起的列表数据结果
        /// </summary>
        public ThreadSafeObservableCollection<MainChannelModel> DevChannels
        {
            get { return _devChannels; }
            set
            {
                // Uses object.Equals, so assigning the same collection instance is a no-op.
                // chlListSort always assigns a new instance and therefore always notifies.
                if (!object.Equals(DevChannels, value))
                {
                    _devChannels = value;
                    // The commands are re-announced here as well, so the view refetches them after
                    // chlListSort swaps in a new collection.
                    NotifyOfPropertyChange(vm => vm.RightMenuItemCmd);
                    NotifyOfPropertyChange(vm => vm.RightMenuOpened);
                    NotifyOfPropertyChange(vm => vm.DoubleClickCmd);
                    NotifyOfPropertyChange(vm => vm.DevChannels);
                }
            }
        }

        /// <summary>
        /// Top-level menu items with their submenus. It is replaced by RightMenuOpened when stale
        /// and mutated in place by OnMenuChlViewOpening on every open.
        /// </summary>
        private List<ChlRightMenuItem> _menuItems;
        public List<ChlRightMenuItem> MenuItems
        {
            get { return _menuItems; }
            set
            {
                if (!object.Equals(MenuItems, value))
                {
                    _menuItems = value;
                    // RightMenuOpened is re-announced together with the list, so a binding that
                    // reads the opening command sees one created after the new items.
                    NotifyOfPropertyChange(vm => vm.RightMenuOpened);
                    NotifyOfPropertyChange(vm => vm.MenuItems);
                }
            }
        }

        /// <summary>
        /// 当前设备状态磁环索引
        /// </summary>
        private int _statusIndex;
        /// <summary>
        /// Status-icon phase, cycled 0, 1, 2, 3, 0 by TimerRefresh. It is sent to non-list views as
        /// the UpdateStatusIcon payload and copied onto every row in list mode.
        /// </summary>
        public int StatusIndex
        {
            get { return _statusIndex; }
            set
            {
                if (_statusIndex != value)
                {
                    _statusIndex = value;
                    NotifyOfPropertyChange(vm => vm.StatusIndex);
                }
            }
        }


        #endregion

        #region 事件
        /// <summary>
        /// 发送此通道Panel事件
        /// </summary>
        public event EventHandler OnChlViewPanelEvent;

        #endregion

        #region List显示控制
        /// <summary>
        /// A single visibility object shared by every row. SetListViewVisible copies the ListShow*
        /// flags into it, and the same instance is passed to each MainChannelModel.RefreshData
        /// call.
        /// </summary>
        private ListViewParamVisible _listViewVisible = new ListViewParamVisible();
        private ListViewParamVisible ListViewVisible
        {
            get { return _listViewVisible; }
            set
            {
                if (!object.Equals(_listViewVisible, value))
                {
                    _listViewVisible = value;
                    NotifyOfPropertyChange(vm => vm.ListViewVisible);
                }
            }
        }


        #region 通道视图工具栏按钮状态绑定

        /// <summary>
        /// Each ListShow* flag below toggles one optional list column. Every setter calls
        /// SaveListDisplay before notifying, so the stored column list is rewritten from all flags
        /// on each toggle, except while InitListDisplay is running.
        /// </summary>
        private bool _listShowStepFileName;
        public bool ListShowStepFileName
        {
            get { return _listShowStepFileName; }
            set
            {
                if (_listShowStepFileName != value)
                {
                    _listShowStepFileName = value;
                    // Rewrites the whole persisted column list from all flags, not just this one.
                    // It runs before the change notification is raised.
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowStepFileName);
                }
            }
        }

        /// <summary>
        /// This flag corresponds to ListParam type.StepTime, not to a column named Time, in both
        /// InitListDisplay and SaveListDisplay.
        /// </summary>
        private bool _listShowTime;
        public bool ListShowTime
        {
            get { return _listShowTime; }
            set
            {
                if (_listShowTime != value)
                {
                    _listShowTime = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowTime);
                }
            }
        }

        /// <summary>
        /// Corresponds to type.TotalTime. Its header comes from Resource.totalTime, and sorting
        /// uses Channel.TotalTime.
        /// </summary>
        private bool _listShowTotalTime;
        public bool ListShowTotalTime
        {
            get { return _listShowTotalTime; }
            set
            {
                if (_listShowTotalTime != value)
                {
                    _listShowTotalTime = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowTotalTime);
                }
            }
        }

        /// <summary>
        /// Charge capacity column, type.CCap. Its header has CapUnit appended in parentheses.
        /// </summary>
        private bool _listShowCCap;
        public bool ListShowCCap
        {
            get { return _listShowCCap; }
            set
            {
                if (_listShowCCap != value)
                {
                    _listShowCCap = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowCCap);
                }
            }
        }

        private bool _listShowDCap;
        public bool ListShowDCap
        {
            get { return _listShowDCap; }
            set
            {
                if (_listShowDCap != value)
                {
                    _listShowDCap = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowDCap);
                }
            }
        }

        /// <summary>
        /// Capacity column, type.Cap. It shares CapUnit with the charge and discharge capacity
        /// columns.
        /// </summary>
        private bool _listShowCap;
        public bool ListShowCap
        {
            get { return _listShowCap; }
            set
            {
                if (_listShowCap != value)
                {
                    _listShowCap = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowCap);
                }
            }
        }

        /// <summary>
        /// Capacity-rate column, type.CapRate. Sorting uses the row's CapRateInt rather than a
        /// Channel field.
        /// </summary>
        private bool _listShowCapRate;
        public bool ListShowCapRate
        {
            get { return _listShowCapRate; }
            set
            {
                if (_listShowCapRate != value)
                {
                    _listShowCapRate = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowCapRate);
                }
            }
        }

        private bool _listShowCEng;
        public bool ListShowCEng
        {
            get { return _listShowCEng; }
            set
            {
                if (_listShowCEng != value)
                {
                    _listShowCEng = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowCEng);
                }
            }
        }

        private bool _listShowDEng;
        public bool ListShowDEng
        {
            get { return _listShowDEng; }
            set
            {
                if (_listShowDEng != value)
                {
                    _listShowDEng = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowDEng);
                }
            }
        }

        private bool _listShowEng;
        public bool ListShowEng
        {
            get { return _listShowEng; }
            set
            {
                if (_listShowEng != value)
                {
                    _listShowEng = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowEng);
                }
            }
        }

        /// <summary>
        /// Power column, type.Pow. Its header carries PowUnit, and sorting uses Channel.Pow.
        /// </summary>
        private bool _listShowPow;
        public bool ListShowPow
        {
            get { return _listShowPow; }
            set
            {
                if (_listShowPow != value)
                {
                    _listShowPow = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowPow);
                }
            }
        }

        /// <summary>
        /// Open-voltage column, type.OpenVolt. Sorting uses the row's OpenVoltDouble value.
        /// </summary>
        private bool _listShowOpenVolt;
        public bool ListShowOpenVolt
        {
            get { return _listShowOpenVolt; }
            set
            {
                if (_listShowOpenVolt != value)
                {
                    _listShowOpenVolt = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowOpenVolt);
                }
            }
        }

        /// <summary>
        /// Aux-voltage column, type.AuxVolt. Sorting keys on the first aux channel's VoltF.
        /// </summary>
        private bool _listShowAuxVolt;
        public bool ListShowAuxVolt
        {
            get { return _listShowAuxVolt; }
            set
            {
                if (_listShowAuxVolt != value)
                {
                    _listShowAuxVolt = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowAuxVolt);
                }
            }
        }

        /// <summary>
        /// Aux-temperature column, type.AuxTemp. Its header uses TempUnit.
        /// </summary>
        private bool _listShowAuxTemp;
        public bool ListShowAuxTemp
        {
            get { return _listShowAuxTemp; }
            set
            {
                if (_listShowAuxTemp != value)
                {
                    _listShowAuxTemp = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowAuxTemp);
                }
            }
        }

        private bool _listShowStartTime;
        public bool ListShowStartTime
        {
            get { return _listShowStartTime; }
            set
            {
                if (_listShowStartTime != value)
                {
                    _listShowStartTime = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowStartTime);
                }
            }
        }

        private bool _listShowEndTime;
        public bool ListShowEndTime
        {
            get { return _listShowEndTime; }
            set
            {
                if (_listShowEndTime != value)
                {
                    _listShowEndTime = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowEndTime);
                }
            }
        }

        /// <summary>
        /// Free-time column, type.FreeTime. Sorting uses FreeTimeMilliSeconds on the row.
        /// </summary>
        private bool _listShowFreeTime;
        public bool ListShowFreeTime
        {
            get { return _listShowFreeTime; }
            set
            {
                if (_listShowFreeTime != value)
                {
                    _listShowFreeTime = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowFreeTime);
                }
            }
        }

        private bool _listShowBatteryMass;
        public bool ListShowBatteryMass
        {
            get { return _listShowBatteryMass; }
            set
            {
                if (_listShowBatteryMass != value)
                {
                    _listShowBatteryMass = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowBatteryMass);
                }
            }
        }

        private bool _listShowChlRemark;
        public bool ListShowChlRemark
        {
            get { return _listShowChlRemark; }
            set
            {
                if (_listShowChlRemark != value)
                {
                    _listShowChlRemark = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowChlRemark);
                }
            }
        }

        /// <summary>
        /// Current-range column, type.CurrStepRange. Its header carries CurrUnit.
        /// </summary>
        private bool _listShowCurrStepRange;
        public bool ListShowCurrStepRange
        {
            get { return _listShowCurrStepRange; }
            set
            {
                if (_listShowCurrStepRange != value)
                {
                    _listShowCurrStepRange = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowCurrStepRange);
                }
            }
        }

        private bool _listShowTestName;
        public bool ListShowTestName
        {
            get { return _listShowTestName; }
            set
            {
                if (_listShowTestName != value)
                {
                    _listShowTestName = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowTestName);
                }
            }
        }

        /// <summary>
        /// Barcode column. InitListDisplay removes type.Barcode outside study mode before restoring
        /// flags, so this flag starts false there. It can still be switched on and saved later.
        /// </summary>
        private bool _listShowBarcode;
        public bool ListShowBarcode
        {
            get { return _listShowBarcode; }
            set
            {
                if (_listShowBarcode != value)
                {
                    _listShowBarcode = value;
                    SaveListDisplay();
                    NotifyOfPropertyChange(vm => vm.ListShowBarcode);
                }
            }
        }


        #endregion


        #endregion

        #region 刷新数据
        /// <summary>
        /// Worker for periodic row refreshes. RefreshThreadListViewData starts a new one only when
        /// the previous one has finished.
        /// </summary>
        private Thread _threadListViewData;
        /// <summary>
        /// Shared by InitListDisplayView and ChlListSort, so a rebuild and a sort never have their
        /// own thread at the same time. The rebuild aborts a running one; the sort skips if one is
        /// running.
        /// </summary>
        private Thread refreshListTh;
        /// <summary>
        /// Serialises ThreadRefreshListDisplay runs, so two rebuilds never update DevChannels at
        /// the same time.
        /// </summary>
        public object initViewLock = new object();
        /// <summary>
        /// True only while InitListDisplay runs. It makes SaveListDisplay return without writing.
        /// </summary>
        private bool listDisplayIniting;

        /// <summary>
        /// Called from outside on each timer tick. StatusIndex advances even when a rebuild is in
        /// progress, because the IsLoading check happens afterwards in TimerElapsed. For example, 3
        /// becomes (3 + 1) % 4 = 0.
        /// </summary>
        public void TimerRefresh()
        {
            this.StatusIndex = (this.StatusIndex + 1) % 4;
            this.TimerElapsed();
        }

        private void TimerElapsed()
        {
            // Skips the whole tick while a rebuild or sort owns DevChannels, so no refresh thread
            // reads the rows mid-update.
            if (this.IsLoading)
            {
                return;
            }
            // Non-list views get the new phase as the event payload. In list mode
            // SetChlViewPanelEvent returns at once, and the phase reaches the rows in RefreshData
            // instead.
            this.SetChlViewPanelEvent(ChlViewPanelEvent.type.UpdateStatusIcon, StatusIndex);
            if (this.ChlDisplayType == DisplayItemType.List)
            {
                // Only list mode refreshes row data here. Other display types rely on the view
                // reacting to the panel event.
                this.RefreshThreadListViewData();
            }
        }

        private void RefreshThreadListViewData()
        {
            // If the previous refresh is still running, this tick is dropped rather than queued,
            // so slow database reads cannot pile up threads.
            if (_threadListViewData != null && _threadListViewData.IsAlive)
            {
                return;
            }
            _threadListViewData = new Thread(RunThreadListViewData);
            // A background thread does not keep the process alive after the UI closes.
            _threadListViewData.IsBackground = true;
            _threadListViewData.Start();
        }

        /// <summary>
        /// Lets the owner stop an in-flight refresh. RunThreadListViewData catches the resulting
        /// ThreadAbortException and only writes a debug log entry.
        /// </summary>
        public void AbortThreadListViewData()
        {
            if (_threadListViewData != null && _threadListViewData.IsAlive)
            {
                _threadListViewData.Abort();
            }
        }

        private void RunThreadListViewData()
        {
            try
            {
                // Applies the configured language on this worker thread before any resource text
                // is read. Every worker entry point in this class makes the same call.
                BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);
                this.RefreshData();
            }
            catch (ThreadAbortException)
            {
                // An abort from AbortThreadListViewData is expected, so it is logged at debug
                // level rather than as an error.
                LogFile.LogDebug("线程退出");
            }
            catch (Exception ex)
            {
                // Any other failure ends this refresh. The next timer tick starts a new thread.
                LogFile.LogErr(ex.ToString());
            }
        }


        #endregion

        #region 刷新主参数显示

        /// <summary>
        /// Rebuilds the list rows for the current device-tree node. Unlike ChlListSort, it aborts a
        /// rebuild or sort already running on refreshListTh, so the most recent node selection
        /// wins.
        /// </summary>
        public void InitListDisplayView()
        {
            try
            {
                if (refreshListTh != null && refreshListTh.IsAlive)
                {
                    refreshListTh.Abort();
                }
                refreshListTh = new Thread(ThreadRefreshListDisplay);
                refreshListTh.IsBackground = true;
                if (ChlDisplayType == DisplayItemType.List)
                {
                    // Set on the calling thread before the worker starts, so a timer tick arriving
                    // in between already sees the panel as busy. Outside list mode the flag is
                    // left unchanged.
                    this.IsLoading = true;
                }
                refreshListTh.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuild worker: it collects work channels for the node, refreshes their tags, filters
        /// them with CheckCurrTag, converts them to row models and merges them into DevChannels.
        /// Every exit path ends with IsLoading false.
        /// </summary>
        private void ThreadRefreshListDisplay()
        {

            // Everything below runs under initViewLock. A newer rebuild waits here until an older
            // run has left the block.
            lock (this.initViewLock)
            {
                BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);
                try
                {
                    // The display type may have changed since the thread was queued. In that case
                    // the flag set by InitListDisplayView is cleared and no rows are built.
                    if (ChlDisplayType != DisplayItemType.List)
                    {
                        this.IsLoading = false;
                        return;
                    }
                    List<Channel> allChls = this.LookForCurrNodeAllChl();
                    // Tag IDs are reloaded onto these channel objects before the CheckCurrTag
                    // filter below runs on them.
                    this.RefreshCurrChannelTags(allChls);
                    // Only channels whose ChlType is Work become rows. Other channel types
                    // returned for the node are dropped.
                    var channels = allChls.Where(item => item.ChlType == ChlType.type.Work).ToList();
                    List<Channel> list = new List<Channel>();
                    foreach (var channel in channels)
                    {
                        if (BatteryBase.CheckCurrTag(channel))
                        {
                            list.Add(channel);
                        }
                    }
                    // When no channel passes the filter, the rows are emptied. The finally block
                    // still clears IsLoading.
                    if (!list.Any())
                    {
                        this.DevChannels.Clear();
                        return;
                    }
                    // showDevInfo is true only when the current node's device type is CE.
                    bool showDevInfo = RuntimeData.CurrNode.DevType == DevType.type.CE ? true : false;
                    // The model build is wrapped in a FuncTime labelled GetDevUnitChls, which is
                    // given a threshold of 10.
                    using (FuncTime funTime = new FuncTime("GetDevUnitChls", 10, false))
                    {
                        List<MainChannelModel> models = GetDevUnitChls(list, this.ChlDisplayType, showDevInfo);
                        // DevChannels is updated in place rather than replaced: shared positions
                        // are overwritten, extra models are appended, and surplus rows are
                        // removed. For example, 5 rows and 3 models means rows 0 to 2 are
                        // overwritten and rows 4 and 3 are removed.
                        if (models.Count == 0)
                        {
                            this.DevChannels.Clear();
                        }
                        else if (this.DevChannels.Count == models.Count)
                        {
                            if (this.DevChannels.Count > 0)
                            {
                                for (int i = 0; i < this.DevChannels.Count; i++)
                                {
                                    this.DevChannels[i] = models[i];
                                }
                            }
                        }
                        else if (this.DevChannels.Count < models.Count)
                        {
                            if (this.DevChannels.Count > 0)
                            {
                                for (int i = 0; i < this.DevChannels.Count; i++)
                                {
                                    this.DevChannels[i] = models[i];
                                }
                            }
                            // The append loop starts at the old count. Positions below it were
                            // just overwritten, so 2 rows and 4 models overwrites 0 and 1 and then
                            // appends models 2 and 3.
                            for (int i = this.DevChannels.Count; i < models.Count; i++)
                            {
                                this.DevChannels.Add(models[i]);
                            }
                        }
                        else if (this.DevChannels.Count > models.Count)
                        {
                            if (models.Count > 0)
                            {
                                for (int i = 0; i < models.Count; i++)
                                {
                                    this.DevChannels[i] = models[i];
                                }
                            }
                            // Removal walks from the last index down to models.Count, so each
                            // RemoveAt leaves the indexes still to be removed unchanged.
                            for (int i = this.DevChannels.Count - 1; i >= models.Count; i--)
                            {
                                this.DevChannels.RemoveAt(i);
                            }
                        }
                    }
                    // Renumbers the rows 1 to n, because the Index values set during
                    // GetDevUnitChls count skipped channels too.
                    this.RefreshChlIndex();
                    this.IsLoading = false;
                }
                catch (Exception ex)
                {
                    // An exception here leaves DevChannels partly merged until the next rebuild.
                    // The finally block still releases the busy flag.
                    LogFile.LogErr(ex.ToString());
                }
                finally
                {
                    this.IsLoading = false;
                }
            }

        }

        /// <summary>
        /// Returns the channels of the current tree node: one device for a Device node, every
        /// device of that type for a Zone node, and all devices for a Site node. It returns an
        /// empty list when there is no client or node, for any other node type, and for a Zone node
        /// when ShowAllChls is off.
        /// </summary>
        public List<Channel> LookForCurrNodeAllChl()
        {
            var list = new List<Channel>();
            if (RuntimeData.CurrClient == null || RuntimeData.CurrNode == null)
            {
                return list;
            }
            //CurrNode是设备节点
            if (RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.Device)
            {
                list = RuntimeData.CurrClient.LookForChls(RuntimeData.CurrNode.DevType, RuntimeData.CurrNode.DevID);
            }
            //类型节点，显示该类型所有设备的通道
            else if (RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.Zone)
            {
                // Type-level nodes list channels only when ShowAllChls is on. Otherwise the list
                // stays empty and the panel shows no rows.
                if (RuntimeData.SysConfig.sysSet.ShowAllChls)
                {
                    list = this.GetDevTypeChl(RuntimeData.CurrNode.DevType);
                }
            }
            //站点节点，显示所有设备的通道
            else if (RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.Site)
            {
                // DevType.type.NoType is the argument this branch passes to LookForAllDev.
                list = this.GetDevTypeChl(DevType.type.NoType);
            }

            return list;
        }

        /// <summary>
        /// Concatenates the channels of every device LookForAllDev returns, in that order. It reads
        /// RuntimeData.CurrClient without a null check, so callers have already verified that a
        /// client exists.
        /// </summary>
        private List<Channel> GetDevTypeChl(DevType.type devType)
        {
            List<Channel> outList = new List<Channel>();
            var list = RuntimeData.CurrClient.LookForAllDev(devType);
            foreach (var dev in list)
            {
                outList.AddRange(RuntimeData.CurrClient.LookForChls(dev.DevType, dev.DevID));
            }
            return outList;
        }

        /// <summary>
        /// In list mode no event is raised; this class updates DevChannels itself. Otherwise the
        /// view model instance goes out as the event payload.
        /// </summary>
        public void SetChlViewPanelEvent(ChlViewPanelEvent.type t)
        {
            //列表模式下，直接调用方法
            if (this.ChlDisplayType == DisplayItemType.List)
            {
                return;
            }
            OnChlViewPanelEvent?.Invoke(this, new ChlViewPanelEvent(t, this));
        }

        /// <summary>
        /// Same routing as the overload above, but the payload is the caller's object, for example
        /// StatusIndex for UpdateStatusIcon.
        /// </summary>
        public void SetChlViewPanelEvent(ChlViewPanelEvent.type t, object obj)
        {
            //列表模式下，直接调用方法
            if (this.ChlDisplayType == DisplayItemType.List)
            {
                return;
            }
            OnChlViewPanelEvent?.Invoke(this, new ChlViewPanelEvent(t, obj));
        }

        /// <summary>
        /// In list mode the selection comes from rows whose IsSelected is true, each mapped to its
        /// Channel. Otherwise it comes from the view callback, which gives null when the callback
        /// is unassigned. An exception is logged and yields an empty list.
        /// </summary>
        public List<Channel> LookForCurrNodeSelectedChl()
        {
            try
            {
                if (this.ChlDisplayType == DisplayItemType.List)
                {
                    return this.DevChannels.Where(c => c.IsSelected).Select(c => c.Channel).ToList();
                }
                return Func_LookForCurrNodeSelectedChl?.Invoke();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return new List<Channel>();
        }

        public Channel LookForCurrNodeMouseInChl()
        {
            try
            {
                if (this.ChlDisplayType == DisplayItemType.List)
                {
                    // In list mode there is no hover tracking. The first selected row stands in
                    // for the channel under the pointer, and the result is null when nothing is
                    // selected.
                    return this.DevChannels.FirstOrDefault(c => c.IsSelected)?.Channel;
                }
                return Func_LookForCurrNodeMouseInChl?.Invoke();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Pushes a nested dispatcher frame that ends when a Background-priority callback runs.
        /// Work queued at higher priority on the current thread's dispatcher, such as input and
        /// rendering, is processed before this returns.
        /// </summary>
        public void DoEvents()
        {
            //实例化Dispatcher调度器框架
            DispatcherFrame frame = new DispatcherFrame();
            // 调用BeginInvoke 方法用来将某个事件调度到UI队列中，优先级的参数选择后台操作
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(delegate (object f)
            {
                ((DispatcherFrame)f).Continue = false;
                return null;
            }), frame);
            // PushFrame blocks here, pumping messages, until the queued callback sets Continue to
            // false.
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// 试验开始
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="objTestIDs">
        /// 9S设备：文档说使用list<Int64>是错误的，只有ChlTestID才是对的</param>
        public void OnStartTestID(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, object objTestIDs)
        {
            // Reacts only in list mode. Other display types ignore test-start notifications here.
            if (!this.IsListDisplayType)
            {
                return;
            }

            // For these two device types the payload is a ProtocStart83Resp, and each entry
            // carries its own UnitID. Notifications from a server other than the current client's
            // SvrIP are ignored.
            if (btDevType == (byte)DevType.type.PCWPZY || btDevType == (byte)DevType.type.PCWiPort)
            {
                if (!strSvrIP.Equals(RuntimeData.CurrClient.SvrIP))
                {
                    return;
                }

                if (objTestIDs is ProtocStart83Resp respData)
                {
                    foreach (var chl in respData.StartChlInfoList)
                    {
                        // A row matches on device type, DevID, unit and channel. Only the first
                        // match is updated.
                        MainChannelModel model = this.DevChannels.FirstOrDefault(p => (byte)p.Channel.DevType == btDevType && p.DevID == sDevID && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                        // Step parameters are reloaded only when the test ID actually changes, so
                        // repeated start notifications do not hit the database again.
                        if (model != null && model.TestID != chl.TestID)
                        {
                            model.TestID = chl.TestID;
                            GetStepParam(model);
                        }
                    }
                }
            }
            //其余动态库设备
            else if (!DevType.Is9S(btDevType))
            {
                // The other non-9S devices send a list of ChlTestID entries. The unit comes from
                // btUnitID, and the server IP is not compared. 9S devices fall through both
                // branches and nothing is updated.
                if (!(objTestIDs is List<BTSCS.PacketSendTestIDResp.ChlTestID> respData))
                {
                    return;
                }
                foreach (var chl in respData)
                {
                    // Same lookup as above, except the unit is the single btUnitID for every
                    // entry.
                    MainChannelModel model = this.DevChannels.FirstOrDefault(p => (byte)p.Channel.DevType == btDevType && p.DevID == sDevID && p.UnitID == btUnitID && p.ChlID == chl.ChlID);
                    if (model != null && model.TestID != chl.TestID)
                    {
                        model.TestID = chl.TestID;
                        GetStepParam(model);
                    }
                }
            }
        }

        /// <summary>
        /// 指定通道继续
        /// </summary>
        /// <param name="client"></param>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnit"></param>
        /// <param name="nChannel">
        /// 功能20结构体DevSpecialContinue_20，成员ulDisableChannelMask、ulChannelMask与9S定义不同
        /// 为方便数据处理，内部使用ulong类型与9S兼容。
        /// 0代表PLUS系列设备，1-64代表非PLUS设备
        /// </param>
        public void OnSpecialContinue(Network.Client client, DevType.type devType, ushort sDevID, byte btUnit, ulong nChannel)
        {
            // List mode only, and only when a client is given.
            if (!this.IsListDisplayType)
            {
                return;
            }
            if (client == null)
            {
                return;
            }

            //plus设备
            if (DevType.IsPlus(devType))
            {
                // For Plus devices, nChannel is a single channel number compared directly with
                // ChlID. It is not treated as a mask.
                var model = this.DevChannels.FirstOrDefault(p => p.Channel.DevType == devType && p.DevID == sDevID
               && p.UnitID == btUnit && p.ChlID == (int)nChannel);
                if (model != null)
                {
                    // Clearing TestID makes GetStepTestID query the current test ID and step data
                    // again on the next call.
                    model.TestID = 0;
                    GetStepTestID(model);
                }
            }
            //非plus设备
            else
            {
                // The mask for the other devices has bit i standing for ChlID i + 1. For example,
                // nChannel 5 (binary 101) selects channels 1 and 3. A ulong one is shifted, so
                // bits 32 to 63 are reachable.
                ulong moveValue = 1UL;
                for (int i = 0; i < 64; i++)
                {
                    //本地第XX通道是否使用
                    bool bUse = (nChannel & (moveValue << i)) != 0;
                    if (!bUse)
                    {
                        continue;
                    }
                    // Each set bit is matched to at most one row by device type, DevID, unit and
                    // ChlID i + 1. Bits with no matching row are ignored.
                    var model = this.DevChannels.FirstOrDefault(p => p.Channel.DevType == devType && p.DevID == sDevID
                && p.UnitID == btUnit && p.ChlID == (i + 1));
                    if (model != null)
                    {
                        // Same reset as the Plus branch, applied to each channel named by the
                        // mask.
                        model.TestID = 0;
                        GetStepTestID(model);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新主参数配置的参数显示
        /// </summary>
        public void RefreshMainParamDisplay()
        {
            if (ChlDisplayType == DisplayItemType.Large || ChlDisplayType == DisplayItemType.Middle)
            {
                var datas = RuntimeData.SysConfig.ListLargeChlViewDisplay;
            }
            else if (ChlDisplayType == DisplayItemType.Small)
            {
                var datas = RuntimeData.SysConfig.ListSmallChlViewDisplay;
            }
        }
        /// <summary>
        /// list类型显示模式
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            //刷新数据时发生耗时操作（如切换主机，还未刷新时）
            if (IsLoading)
            {
                // Skipped while a rebuild or sort is changing DevChannels, so the parallel loop
                // below never walks a collection that is being updated.
                return;
            }

            if (ChlDisplayType == DisplayItemType.List)
            {
                // Copies the current flags into the shared ListViewVisible object before any row
                // reads it in RefreshData.
                this.SetListViewVisible();
            }

            // The update is wrapped in a FuncTime labelled RefreshData with a threshold of 50.
            using (FuncTime funTime = new FuncTime("RefreshData", 50, false))
            {
                /*
                 * 一、问题：切换设备时的界面卡顿问题调查结果
                 * 1、切换设备后，IsLoading为true，获取通道集合，分类，排序，赋值DevChannels
                 * 2、datagrid中的每一行，都会绑定MainChannelModel
                 *      IsLoading:
                 *      DevChannels:
                 *      ChlDisplayType:判断是否为list模式（其余不管）
                 *      ListViewVisible:所有通道的2个参数的IsVisible属性
                 *      UcChannelTagViewModel.Instance.ListTags:自定义标签（先不管）
                 * 3、不管list是否需要刷新数据，都会执行一次上面2的绑定，UI界面界面通道数据优播放时，就会造成卡顿，在其余设备时，不会有卡顿
                 * 
                 * 二、解决的方法：
                 * 1、是否需要刷新数据。将绑定方法中的IsLoading设置为false（不再绑定IsLoading属性），
                 *    先执行RefreshData方法判断
                 * 2、绑定2中的被注释的属性
                 */

                Parallel.ForEach(this.DevChannels, new ParallelOptions { MaxDegreeOfParallelism = 3 }, item =>
                {
                    // Rows are processed by at most three workers at once. Once ProgramRuning is
                    // false, each remaining row returns at once, though the loop still visits it.
                    if (!RuntimeData.ProgramRuning)
                    {
                        return;
                    }
                    // Parallel.ForEach may run items on other pool threads, so the language is
                    // applied inside each item before any resource text is read.
                    BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);
                    if (ChlDisplayType == DisplayItemType.List)
                    {
                        // Copies the panel's status phase onto the row before its own refresh.
                        item.StatusIndex = StatusIndex;
                        // GetStepTestID queries the database only while the row's TestID is 0, so
                        // after the first pass most of the per-row cost is item.RefreshData. That
                        // call is passed false here, while GetDevUnitChls passes true when it
                        // builds the row.
                        this.GetStepTestID(item);
                        //绑定MainChannelModel时不需要再判断IsLoading属性
                        item.RefreshData(ChlDisplayType, ListViewVisible, UcChannelTagViewModel.Instance.ListTags.ToList(), false);
                    }
                    else
                    {
                        // Outside list mode, only the row's remark is reloaded.
                        item.LoadRemark();
                    }
                });
            }
        }

        /// <summary>
        /// Fills in a missing test ID. 9S devices use MySqlHelper9 with the unit's Nuid and
        /// RealChlID and load no step parameters. Other devices use Common.MySql with device type,
        /// DevID, UnitID and ChlID, then load step parameters. Errors are logged and leave TestID
        /// unchanged.
        /// </summary>
        public void GetStepTestID(MainChannelModel item)
        {
            try
            {
                if (RuntimeData.CurrClient == null)
                {
                    return;
                }
                // A non-zero TestID is treated as current. OnStartTestID and OnSpecialContinue
                // change or clear it when a test starts or continues.
                if (item.TestID == 0)
                {
                    //DA层的测试id获取方法
                    if (DevType.Is9S(item.Channel.DevType))
                    {
                        item.TestID = MySqlHelper9.GetCurrTestID(RuntimeData.CurrClient.SvrIP, item.Channel.Zwj.Nuid, item.Channel.RealChlID);
                    }
                    else
                    {
                        item.TestID = Common.MySql.GetCurrTestID(RuntimeData.CurrClient.SvrIP, (byte)item.Channel.DevType, item.Channel.DevID, item.Channel.UnitID, item.Channel.ChlID);
                        //获取步次参数时间128B： 9.6ms ；   256字节：40ms
                        GetStepParam(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copies battery mass, rate type, step file name and remark from the step returned by
        /// BTSDALib.StepHelper.GetStep into the row. It returns without change for 9S devices. Any
        /// error, including a missing client, is logged and the row keeps its old values.
        /// </summary>
        public void GetStepParam(MainChannelModel item)
        {
            try
            {
                if (DevType.Is9S(item.Channel.DevType))
                {
                    return;
                }

                //DA方法
                var step = BTSDALib.StepHelper.GetStep(item.Channel, RuntimeData.CurrClient.SvrIP, RuntimeData.SysConfig.sysSet.HideCtrlStepID, null, 0, -1);
                item.BatteryMassValue = step.BatteryMass;
                item.RateType = step.RateTypee;
                item.StepFileName = step.StepFileName;
                // Only the text before the first '#' is kept, trimmed and converted with the
                // server version. For example, a remark of "cellA # lot7" yields "cellA".
                string[] splitRemark = step.Remark.Split('#');
                if (splitRemark.Count() > 0)
                {
                    item.ChlRemark = Common.MySql.Utf8ToUnicode(splitRemark[0].Trim(), RuntimeData.CurrClient.SvrVersion);
                }
                else
                {
                    item.ChlRemark = Common.MySql.Utf8ToUnicode(step.Remark, RuntimeData.CurrClient.SvrVersion);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 设置页面列表显示的参数设置
        /// </summary>
        private void SetListViewVisible()
        {
            // Copies all 22 ListShow* flags into the shared ListViewVisible object. Rows read that
            // object rather than this view model's flags.
            try
            {
                this.ListViewVisible.ListShowStepFileName = this.ListShowStepFileName;
                this.ListViewVisible.ListShowTime = this.ListShowTime;
                this.ListViewVisible.ListShowTotalTime = this.ListShowTotalTime;
                this.ListViewVisible.ListShowCCap = this.ListShowCCap;
                this.ListViewVisible.ListShowDCap = this.ListShowDCap;
                this.ListViewVisible.ListShowCap = this.ListShowCap;
                this.ListViewVisible.ListShowCapRate = this.ListShowCapRate;
                this.ListViewVisible.ListShowCEng = this.ListShowCEng;
                this.ListViewVisible.ListShowDEng = this.ListShowDEng;
                this.ListViewVisible.ListShowEng = this.ListShowEng;
                this.ListViewVisible.ListShowPow = this.ListShowPow;
                this.ListViewVisible.ListShowOpenVolt = this.ListShowOpenVolt;
                this.ListViewVisible.ListShowAuxVolt = this.ListShowAuxVolt;
                this.ListViewVisible.ListShowAuxTemp = this.ListShowAuxTemp;
                this.ListViewVisible.ListShowStartTime = this.ListShowStartTime;
                this.ListViewVisible.ListShowEndTime = this.ListShowEndTime;
                this.ListViewVisible.ListShowFreeTime = this.ListShowFreeTime;
                this.ListViewVisible.ListShowBatteryMass = this.ListShowBatteryMass;
                this.ListViewVisible.ListShowChlRemark = this.ListShowChlRemark;
                this.ListViewVisible.ListShowCurrStepRange = this.ListShowCurrStepRange;
                this.ListViewVisible.ListShowTestName = this.ListShowTestName;
                this.ListViewVisible.ListShowBarcode = this.ListShowBarcode;
            }
            catch (Exception ex)
            {
                // A failure here is logged at debug level only. Rows then use whatever flags were
                // copied before it.
                LogFile.LogDebug(ex.ToString());
            }
        }

        /// <summary>
        /// Assigns display positions 1 to n in collection order. It is called after every rebuild
        /// and sort, because both can leave gaps or stale numbers.
        /// </summary>
        public void RefreshChlIndex()
        {
            if (this.DevChannels != null && this.DevChannels.Count > 0)
            {
                var count = this.DevChannels.Count;
                for (int i = 0; i < count; i++)
                {
                    this.DevChannels[i].Index = i + 1;
                }
            }
        }

        /// <summary>
        /// 将并联的通道解除并联后放到集合中
        /// </summary>
        /// <param name="channels">通道集合</param>
        /// <param name="displayType">显示界面类型</param>
        /// <param name="showDevInfo"></param>
        /// <returns></returns>
        private List<MainChannelModel> GetDevUnitChls(List<Channel> channels, DisplayItemType displayType, bool showDevInfo)
        {
            // The flags are refreshed first, because each new model's RefreshData below reads
            // ListViewVisible.
            this.SetListViewVisible();

            List<MainChannelModel> listModels = new List<MainChannelModel>();

            if (channels == null || channels.Count == 0)
            {
                return listModels;
            }

            var max = channels.Count;
            for (int i = 0; i < max; i++)
            {
                Channel chl = channels[i];
                // Channels with ChlID 0 and channels that belong to a parallel group
                // (ParallMainChl set) get no row of their own. Group members appear only under
                // their main channel.
                if (chl.ChlID != 0 && chl.ParallMainChl == null)
                {
                    // Index is the channel's position in the input list, so it counts skipped
                    // channels. For example, inputs [main, member, main] give indexes 1 and 3
                    // until RefreshChlIndex renumbers them.
                    MainChannelModel model = new MainChannelModel(chl)
                    {
                        Index = i + 1,
                        DevID = chl.DevID,
                        XwjID = chl.XwjID,
                        ChlID = chl.ChlIDDisplay,
                        UnitID = chl.UnitIDDisplay,
                        ChlRemark = chl.Remark,
                    };
                    // The first build passes true as the last argument, while the periodic refresh
                    // in RefreshData passes false.
                    model.RefreshData(displayType, this.ListViewVisible, UcChannelTagViewModel.Instance.ListTags.ToList(), true);
                    //刷新通道并联数据
                    if (chl.ParallChls != null && chl.ParallChls.Count > 0)
                    {
                        List<MainChannelModel> parallModels = new List<MainChannelModel>();
                        foreach (var parallChl in chl.ParallChls)
                        {
                            // Member models take DevID and XwjID from the main channel but keep
                            // their own channel and unit IDs. They get no Index and no RefreshData
                            // call here.
                            MainChannelModel parallModel = new MainChannelModel(parallChl)
                            {
                                DevID = chl.DevID,
                                XwjID = chl.XwjID,
                                ChlID = parallChl.ChlIDDisplay,
                                UnitID = parallChl.UnitIDDisplay,
                                ChlRemark = parallChl.Remark,
                            };
                            parallModels.Add(parallModel);
                        }
                        model.ParallelChls = parallModels;
                    }
                    listModels.Add(model);
                }
            }
            return listModels;
        }

        #endregion

        #region 右键菜单

        /// <summary>
        /// 右键菜单单击命令
        /// </summary>
        public ICommand RightMenuItemCmd
        {
            // A new RelayCommand is built on every get. It forwards the clicked item to
            // OnRightMenuItemRun.
            get { return new RelayCommand<ChlRightMenuItem>(menu => OnRightMenuItemRun(menu)); }
        }

        /// <summary>
        /// Dispatches a clicked menu item to the matching ChlViewRightMenuUtil handler. The context
        /// is gathered once up front: the selected channels, the channel under the pointer and all
        /// channels of the node.
        /// </summary>
        public void OnRightMenuItemRun(ChlRightMenuItem menu)
        {
            try
            {
                var cfg = RuntimeData.SysConfig;
                var client = RuntimeData.CurrClient;
                var currNode = RuntimeData.CurrNode;
                var selectedChls = this.LookForCurrNodeSelectedChl();
                var currChl = this.LookForCurrNodeMouseInChl();
                // Walks every channel of the current node on every click, including for actions
                // that only use the selection.
                List<Channel> allChls = this.LookForCurrNodeAllChl();

                #region 有通道操作

                switch (menu.Type)
                {
                    case RightMenuType.StartSingle:
                        ChlViewRightMenuUtil.OnMenuStartSingle(cfg, client, currChl, selectedChls, allChls, currNode);
                        break;
                    case RightMenuType.CycleStart:
                        ChlViewRightMenuUtil.OnMenuCycleStart(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.StopSingle:
                        ChlViewRightMenuUtil.OnMenuStopSingle(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.Continue:
                        ChlViewRightMenuUtil.OnMenuContinue(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.ContinueHis:
                        ChlViewRightMenuUtil.OnMenuHisContinue(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.ContinueHisMult:
                        ChlViewRightMenuUtil.OnMenuHisContinueMult(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.Parall:
                        ChlViewRightMenuUtil.OnMenuParall(cfg, client, menu, currNode, selectedChls);
                        break;
                    case RightMenuType.FreeParall:
                        ChlViewRightMenuUtil.OnMenuFreeParall(cfg, client, menu, selectedChls);
                        break;
                    case RightMenuType.OneKeyParall:
                        ChlViewRightMenuUtil.OnMenuOneKeyParall(cfg, client, menu, currNode, allChls);
                        break;
                    case RightMenuType.OneKeyFreeParall:
                        ChlViewRightMenuUtil.OnMenuOneKeyFreeParall(cfg, client, menu, currNode, allChls);
                        break;
                    case RightMenuType.Jump:
                        ChlViewRightMenuUtil.OnMenuJump(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.Move:
                        ChlViewRightMenuUtil.OnMenuMove(cfg, client, currChl, selectedChls, currNode);
                        break;
                    case RightMenuType.ResetStep:
                        ChlViewRightMenuUtil.OnMenuResetStep(cfg, client, currChl, selectedChls, allChls, currNode);
                        break;
                    case RightMenuType.ResetBarCode:
                        ChlViewRightMenuUtil.OnMenuResetBarcode(cfg, client, selectedChls, this);
                        break;
                    case RightMenuType.CopyChl:
                        ChlViewRightMenuUtil.OnMenuChlCopy(cfg, client, currChl, selectedChls, currNode);
                        break;
                    case RightMenuType.RefMap:
                        ChlViewRightMenuUtil.OnMenuMap(cfg, client, currChl, selectedChls, currNode);
                        break;
                    case RightMenuType.ChlInfo:
                        ChlViewRightMenuUtil.OnMenuChlInfo(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.CLearFlag:
                        ChlViewRightMenuUtil.OnMenuCLearFlag(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.SaveAsNda:
                        ChlViewRightMenuUtil.OnMenuSaveAsNda(cfg, client, selectedChls);
                        break;
                    case RightMenuType.SaveAsExcel:
                        ChlViewRightMenuUtil.OnMenuSaveAsExcel(cfg, client, selectedChls);
                        break;
                    case RightMenuType.SaveAsReport:
                        ChlViewRightMenuUtil.OnMenuSaveAsReport(cfg, client, selectedChls, Common.SystemDA.ExportType.Excel, false);
                        break;
                    case RightMenuType.GF:
                        ChlViewRightMenuUtil.OnMenuGF(cfg, client, selectedChls, true);
                        break;
                    case RightMenuType.SetUnit:
                        ChlViewRightMenuUtil.OnMenuSetUnit(cfg, client, selectedChls);
                        break;
                    case RightMenuType.Custom:
                        // Custom items go to the host's RightMenuAction with the selected
                        // channels. Nothing happens if no host action is set.
                        this.RightMenuAction?.Invoke(menu, selectedChls);
                        break;
                    case RightMenuType.ViewData:
                        ChlViewRightMenuUtil.OnMenuViewData(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.Lock:
                        ChlViewRightMenuUtil.OnMenuLock(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.UnLock:
                        ChlViewRightMenuUtil.OnMenuUnLock(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.Light:
                        ChlViewRightMenuUtil.OnMenuLight(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.UnLight:
                        ChlViewRightMenuUtil.OnMenuUnLight(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.SetTempBox:
                        ChlViewRightMenuUtil.OnMenuSetTempBox(cfg, client, menu, currNode, selectedChls);
                        break;
                    case RightMenuType.FreeTempBox:
                        ChlViewRightMenuUtil.OnMenuFreeTempBox(cfg, client, menu, currNode, currChl, selectedChls);
                        break;
                    case RightMenuType.CommonCmdSetCurve:
                        MessageBoxEx.Show("未实现", "提示");
                        break;
                    case RightMenuType.ReservePause:
                        ChlViewRightMenuUtil.OnMenuSetReservePause(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.CancelReservePause:
                        ChlViewRightMenuUtil.OnMenuCancelReservePause(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.EnablePausePreTime:
                        ChlViewRightMenuUtil.OnMenuEnablePausePreTime(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.CancelPausePreTime:
                        ChlViewRightMenuUtil.OnMenuCancelPausePreTime(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.JumpNext:
                        ChlViewRightMenuUtil.OnMenuJumpNext(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.CurveCompare:
                        ChlViewRightMenuUtil.OnMenuCurveCompare(cfg, client, selectedChls, true);
                        break;
                    case RightMenuType.CloudCurveCompare:
                        ChlViewRightMenuUtil.OnMenuCustomMenu(cfg, client, selectedChls);
                        break;
                    case RightMenuType.CloudAutoBackup:
                        ChlViewRightMenuUtil.OnMenuAutoBackup(cfg, client, selectedChls, currChl);
                        break;
                    case RightMenuType.OpenAssociateFile:
                        MessageBoxEx.Show("未实现", "提示");
                        break;
                    case RightMenuType.WaterOpen:
                        ChlViewRightMenuUtil.OnWaterOpen(cfg, client, currNode, currChl, selectedChls);
                        break;
                    case RightMenuType.WaterClose:
                        ChlViewRightMenuUtil.OnWaterClose(cfg, client, currNode, currChl, selectedChls);
                        break;
                    case RightMenuType.WaterMap:
                        ChlViewRightMenuUtil.OnWaterMap(cfg, client, currNode);
                        break;
                    case RightMenuType.PressureMap:
                        ChlViewRightMenuUtil.OnPressureMap(cfg, client, currNode);
                        break;
                    case RightMenuType.ResetAlarm:
                        ChlViewRightMenuUtil.OnMenuResetAlarm(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.HeightGuageMap:
                        ChlViewRightMenuUtil.OnHeightGuageMap(cfg, client, currNode);
                        break;
                    case RightMenuType.TempModeMap:
                        ChlViewRightMenuUtil.OnTempModeMap(cfg, client, currNode);
                        break;
                    case RightMenuType.SendBin:
                        ChlViewRightMenuUtil.OnAllSendBin(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.SendDbc:
                        ChlViewRightMenuUtil.OnSendDbcGeneral(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.SendRs485Bin:
                        ChlViewRightMenuUtil.OnSendRs485Bin(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.SendSmbusBin:
                        ChlViewRightMenuUtil.OnSendSmbusBin(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.StopSendCanData:
                        ChlViewRightMenuUtil.OnStopSendCanData(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.StopSendRs485Data:
                        ChlViewRightMenuUtil.OnStopSendRs485Data(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.StopSendSmbusData:
                        ChlViewRightMenuUtil.OnStopSendSmbusData(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.BusIndexMap:
                        ChlViewRightMenuUtil.OnBusIndexMap(cfg, client, currNode);
                        break;
                    case RightMenuType.ViewAddBus:
                        ChlViewRightMenuUtil.OnBinDataHistory(cfg, client, currChl, selectedChls);
                        break;
                    case RightMenuType.BatteryElectricSet:
                        ChlViewRightMenuUtil.OnCommonSet(cfg, client, currChl, selectedChls);
                        break;

                    #region 通道标签
                    case RightMenuType.TagAdd:
                        ChlViewRightMenuUtil.OnMenuAddTagChannel(client, selectedChls, menu);
                        // After a tag is added, tag IDs are reloaded onto every channel of the
                        // current node, so later CheckCurrTag filtering sees the change.
                        this.RefreshCurrChannelTags();
                        break;
                    case RightMenuType.TagDelete:
                        ChlViewRightMenuUtil.OnMenuDeleteTagChannel(client, selectedChls, menu);
                        // Same reload after a tag removal.
                        this.RefreshCurrChannelTags();
                        break;
                    #endregion

                    #region 预留
                    // The menu types from here to the end of the switch take no action when
                    // clicked.
                    case RightMenuType.NotUser:
                        break;
                    case RightMenuType.Line:
                        break;
                    case RightMenuType.ChlEnginner:
                        break;
                    case RightMenuType.ChlRef:
                        break;
                    case RightMenuType.HisData:
                        break;
                    case RightMenuType.OpenFile:
                        break;
                    case RightMenuType.AppoStart:
                        break;
                    case RightMenuType.AllWork:
                        break;
                    case RightMenuType.ViewDynamicBar:
                        break;
                    case RightMenuType.ViewLargeNum:
                        break;
                    case RightMenuType.TempSet:
                        break;
                    case RightMenuType.BinMap:
                        break;
                    case RightMenuType.Route:
                        break;
                    case RightMenuType.NtfDynData:
                        break;
                    case RightMenuType.TempModeJW3001:
                        break;
                    case RightMenuType.Power:
                        break;
                    case RightMenuType.PowerMapping:
                        break;
                    case RightMenuType.PressureSensMapping:
                        break;
                    case RightMenuType.SCGain:
                        break;
                    case RightMenuType.DeviceDetect:
                        break;
                    case RightMenuType.SmokeSensorMapping:
                        break;
                    case RightMenuType.BusIndexBack:
                        break;
                    case RightMenuType.ViewBinDataResp:
                        break;
                    case RightMenuType.WaterMapping:
                        break;
                    case RightMenuType.RS485Mapping:
                        break;
                    case RightMenuType.SmbusMapping:
                        break;

                        #endregion
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception from a handler is logged and goes no further, so the command never
                // surfaces it to the binding.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单打开命令，根据选择的通道刷新右键菜单项是否可用
        /// </summary>
        public ICommand RightMenuOpened
        {
            get
            {
                // Runs each time the menu opens. It rebuilds the items if they are stale, then
                // lets OnMenuChlViewOpening update every item and submenu item for the current
                // client, node, pointer channel and selection.
                return new RelayCommand(() =>
                {
                    if (this._isRefreshMenus)
                    {
                        // MenuItems is replaced before the loop, so the state update below applies
                        // to the fresh items.
                        this.MenuItems = this.GetRightMenuList();
                        this._isRefreshMenus = false;
                    }
                    // The selection is read once and shared by all items, so they are judged
                    // against the same set.
                    var chls = this.LookForCurrNodeSelectedChl();
                    var currChl = this.LookForCurrNodeMouseInChl();
                    foreach (var menu in this.MenuItems)
                    {
                        if (menu.SubItems != null && menu.SubItems.Any())
                        {
                            // Submenu items are updated before their parent, in the same way,
                            // using the same client, node and channels.
                            foreach (var subMenu in menu.SubItems)
                            {
                                ChlViewRightMenuUtil.OnMenuChlViewOpening(subMenu, RuntimeData.CurrClient, RuntimeData.CurrNode, currChl, chls);
                            }
                        }
                        ChlViewRightMenuUtil.OnMenuChlViewOpening(menu, RuntimeData.CurrClient, RuntimeData.CurrNode, currChl, chls);
                    }
                });
            }
        }

        /// <summary>
        /// 界面双击事件
        /// </summary>
        public ICommand DoubleClickCmd
        {
            get
            {
                // On a double-click, the channel-information handler receives the pointer channel
                // and the selection. In list mode the pointer channel is the first selected row.
                return new RelayCommand(() =>
                {
                    var cfg = RuntimeData.SysConfig;
                    var client = RuntimeData.CurrClient;
                    var currChl = this.LookForCurrNodeSelectedChl();
                    var currNode = RuntimeData.CurrNode;
                    var chl = this.LookForCurrNodeMouseInChl();
                    ChlViewRightMenuUtil.OnMenuChlInfo(cfg, client, chl, currChl);
                });
            }
        }

        /// <summary>
        /// 获取右键菜单
        /// </summary>
        /// <returns></returns>       
        private List<ChlRightMenuItem> GetRightMenuList()
        {
            // Builds the top-level menu items from the start-mode menu list. Items used only as
            // submenus are skipped, Line entries become single separators, and types absent from
            // ListDisplayRightMenu are dropped. Submenus are attached from CollegeSubRightMenuType
            // and the tag list.
            List<ChlRightMenuItem> resultMenus = new List<ChlRightMenuItem>();

            var sysSet = RuntimeData.SysConfig.sysSet;

            //二级菜单类型
            List<RightMenuType> subMenuTypes = new List<RightMenuType>();
            // Every type that appears as a submenu entry is collected, so it is not also added at
            // top level.
            foreach (var dic in CollegeSubRightMenuType)
            {
                subMenuTypes.AddRange(dic.Value);
            }

            //主菜单类型
            List<RightMenuType> menuTypes = new List<RightMenuType>();
            // Study mode draws from AllCollegeRigthMenuType, and any other mode from
            // NormalCollegeRigthMenuType.
            if (sysSet.StartModee81 == StartMode81.study)
            {
                menuTypes = AllCollegeRigthMenuType.ToList();
            }
            else
            {
                menuTypes = NormalCollegeRigthMenuType.ToList();
            }

            foreach (var menuType in menuTypes)
            {
                if (subMenuTypes.Contains(menuType))
                {
                    continue;
                }
                // Line is checked before the ListDisplayRightMenu filter. A separator is added
                // only after a non-separator item, so [Line, A, Line, Line, B] becomes [A,
                // separator, B].
                if (menuType == RightMenuType.Line)
                {
                    if (resultMenus.Any() && !resultMenus.Last().IsSeparator)
                    {
                        resultMenus.Add(new ChlRightMenuItem { IsSeparator = true });
                    }
                    continue;
                }
                // Only types enabled in ListDisplayRightMenu reach the menu. Submenu entries
                // attached below are not checked against this list.
                if (!sysSet.ListDisplayRightMenu.Contains(menuType))
                {
                    continue;
                }

                // Hotkey and icon come from the configured shortcut table and the resource icons
                // for this type.
                ChlRightMenuItem chlMenu = new ChlRightMenuItem
                {
                    Type = menuType,
                    Hotkey = this.GetRightMenuHotkey(menuType),
                    Icon = this.GetRightMenuItemIcon(menuType)
                };
                // Parents listed in CollegeSubRightMenuType get one submenu item for each listed
                // type, built the same way as top-level items.
                if (CollegeSubRightMenuType.ContainsKey(menuType))
                {
                    var subTypes = CollegeSubRightMenuType[menuType];
                    chlMenu.SubItems = subTypes.Select(m => new ChlRightMenuItem
                    {
                        Type = m,
                        Hotkey = this.GetRightMenuHotkey(m),
                        Icon = this.GetRightMenuItemIcon(m)
                    }).ToList();
                }
                //如果用户自定义通道标签右键菜单，为其添加子菜单
                if (menuType == RightMenuType.TagAdd)
                {
                    // TagAdd gets one submenu item per defined tag, each carrying the tag ID. This
                    // replaces any submenu set above. Because the list is taken from ListTags at
                    // build time, tag changes only show after _isRefreshMenus triggers a rebuild.
                    chlMenu.SubItems = UcChannelTagViewModel.Instance.ListTags.Select(m => new ChlRightMenuItem
                    {
                        Type = RightMenuType.TagAdd,
                        ChannelTagID = m.ID,
                        TagName = m.Name,
                        Icon = this.GetRightMenuItemChlTagIcon(m.TagType, m.Color),
                        ToolTip = m.Remark
                    }).ToList();
                }
                else if (menuType == RightMenuType.TagDelete)
                {
                    // TagDelete gets the same per-tag submenu as TagAdd. Each item keeps the
                    // TagDelete type so OnRightMenuItemRun routes it to the delete handler.
                    chlMenu.SubItems = UcChannelTagViewModel.Instance.ListTags.Select(m => new ChlRightMenuItem
                    {
                        Type = RightMenuType.TagDelete,
                        ChannelTagID = m.ID,
                        TagName = m.Name,
                        Icon = this.GetRightMenuItemChlTagIcon(m.TagType, m.Color),
                        ToolTip = m.Remark
                    }).ToList();
                }
                resultMenus.Add(chlMenu);
            }

            return resultMenus;
        }

        /// <summary>
        /// 获取右键菜单项图标
        /// </summary>
        /// <param name="menuType"></param>
        /// <returns></returns>
        private MultiPathIcon GetRightMenuItemIcon(RightMenuType menuType)
        {
            // Every icon is 14 by 14. Types not listed in the switch get an icon with no paths
            // set. Path geometries are looked up by resource key in Application.Current.Resources.
            MultiPathIcon multiPathIcon = new MultiPathIcon { Width = 14, Height = 14 };
            switch (menuType)
            {
                case RightMenuType.StartSingle:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_singleStart"];
                    break;
                case RightMenuType.StopSingle:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_singleStop"];
                    break;
                case RightMenuType.Continue:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_continue1"];
                    multiPathIcon.Path2 = (Geometry)Application.Current.Resources["iconPath_chl_continue2"];
                    break;
                case RightMenuType.Jump:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_jump1"];
                    multiPathIcon.Path2 = (Geometry)Application.Current.Resources["iconPath_chl_jump2"];
                    break;
                case RightMenuType.SaveAsNda:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_saveAs"];
                    break;
                case RightMenuType.SaveAsReport:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_exportReport1"];
                    multiPathIcon.Path2 = (Geometry)Application.Current.Resources["iconPath_chl_exportReport2"];
                    break;
                case RightMenuType.ReservePause:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_ReservePause"];
                    break;
                case RightMenuType.ViewData:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_data1"];
                    multiPathIcon.Path2 = (Geometry)Application.Current.Resources["iconPath_chl_data2"];
                    break;
                case RightMenuType.CurveCompare:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_curveComp1"];
                    multiPathIcon.Path2 = (Geometry)Application.Current.Resources["iconPath_chl_curveComp2"];
                    multiPathIcon.Path3 = (Geometry)Application.Current.Resources["iconPath_chl_curveComp3"];
                    break;
                case RightMenuType.CloudCurveCompare:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_copy1"];
                    multiPathIcon.Path2 = (Geometry)Application.Current.Resources["iconPath_chl_copy2"];
                    break;
                case RightMenuType.CloudAutoBackup:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_autoBackup"];
                    break;
                case RightMenuType.ContinueHis:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_hisContinue1"];
                    multiPathIcon.Path2 = (Geometry)Application.Current.Resources["iconPath_chl_hisContinue2"];
                    break;
                case RightMenuType.CycleStart:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chl_cycleStart1"];
                    multiPathIcon.Path2 = (Geometry)Application.Current.Resources["iconPath_chl_cycleStart2"];
                    break;

            }
            return multiPathIcon;
        }

        private MultiPathIcon GetRightMenuItemChlTagIcon(ChannelTagType tagType, int color)
        {
            // The shape depends on the tag type: a two-path system shape or a one-path user shape.
            // Both fills use the tag's colour.
            MultiPathIcon multiPathIcon = new MultiPathIcon { Width = 14, Height = 14 };
            switch (tagType)
            {
                case ChannelTagType.SystemDefined:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chltag_test1"];
                    multiPathIcon.Path2 = (Geometry)Application.Current.Resources["iconPath_chltag_test2"];
                    break;
                case ChannelTagType.User:
                    multiPathIcon.Path1 = (Geometry)Application.Current.Resources["iconPath_chltag_user1"];
                    break;
            }
            // The integer tag colour is turned into a brush by RgbIntToBrushConverter and cast to
            // SolidColorBrush. The same brush is set on both fills.
            var brush = (SolidColorBrush)new RgbIntToBrushConverter().Convert(color, typeof(int), null, CultureInfo.CurrentCulture);
            multiPathIcon.FillBrush1 = brush;
            multiPathIcon.FillBrush2 = brush;
            return multiPathIcon;
        }

        /// <summary>
        /// 获取右键菜单项快捷键
        /// </summary>
        /// <param name="menuType"></param>
        /// <returns></returns>
        private HotkeyModel GetRightMenuHotkey(RightMenuType menuType)
        {
            // shortCutKey stays null when the type has no entry in DicRightMenuShortKey. The null
            // is passed on to KeyConverterUtil.GetHeaderStrByType as is.
            SysConfigParam.ShortCutKey shortCutKey = null;
            if (RuntimeData.SysConfig.sysSet.DicRightMenuShortKey.ContainsKey(menuType))
            {
                shortCutKey = RuntimeData.SysConfig.sysSet.DicRightMenuShortKey[menuType];
            }
            return KeyConverterUtil.GetHotkeyModel(shortCutKey);
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// Returns the localised header text for a column type, with the current unit appended in
        /// parentheses for measured values. chlListSort matches the clicked header against these
        /// strings. Types not listed, such as Barcode, yield an empty string, and so does any
        /// exception.
        /// </summary>
        public static string GetHeaderStrByType(type type)
        {
            try
            {
                switch (type)
                {
                    case type.Index:
                        return "#";
                    case type.ChlID:
                        return Resource.chlID;
                    case type.Barcode:
                        return Resource.barcode;
                    case type.TestName:
                        return Resource.testName;
                    case type.StepFileName:
                        return Resource.StepFile;
                    case type.Cyc:
                        return Resource.Cycle;
                    case type.Step:
                        return Resource.step;
                    case type.WorkStatus:
                        return Resource.workStatus;
                    case type.StepTime:
                        return Resource.time;
                    case type.TotalTime:
                        return Resource.totalTime;
                    case type.Volt:
                        // The unit comes from ChannelDisplayParamSetting, which the constructor
                        // and the unit-change handler reload.
                        return Resource.volt + "(" + ChannelDisplayParamSetting.Instance.VoltUnit + ")";
                    case type.Curr:
                        return Resource.curr + "(" + ChannelDisplayParamSetting.Instance.CurrUnit + ")";
                    case type.CCap:
                        return Resource.ccap + "(" + ChannelDisplayParamSetting.Instance.CapUnit + ")";
                    case type.DCap:
                        return Resource.dchgCap + "(" + ChannelDisplayParamSetting.Instance.CapUnit + ")";
                    case type.Cap:
                        return Resource.cap + "(" + ChannelDisplayParamSetting.Instance.CapUnit + ")";
                    case type.CapRate:
                        return Resource.capRate + "(" + ChannelDisplayParamSetting.Instance.CapRateUnit + ")";
                    case type.CEng:
                        return Resource.ceng + "(" + ChannelDisplayParamSetting.Instance.EngUnit + ")";
                    case type.DEng:
                        return Resource.deng + "(" + ChannelDisplayParamSetting.Instance.EngUnit + ")";
                    case type.Eng:
                        return Resource.eng + "(" + ChannelDisplayParamSetting.Instance.EngUnit + ")";
                    case type.Pow:
                        return Resource.pow + "(" + ChannelDisplayParamSetting.Instance.PowUnit + ")";
                    case type.OpenVolt:
                        return Resource.openVolt + "(" + ChannelDisplayParamSetting.Instance.VoltUnit + ")";
                    case type.AuxVolt:
                        return Resource.auxVolt + "(" + ChannelDisplayParamSetting.Instance.VoltUnit + ")";
                    case type.AuxTemp:
                        return Resource.auxTemp + "(" + ChannelDisplayParamSetting.Instance.TempUnit + ")";
                    case type.StartTime:
                        return Resource.StartTime;
                    case type.EndTime:
                        return Resource.endTime;
                    case type.FreeTime:
                        return Resource.freeTime;
                    case type.BatteryMass:
                        return Resource.batteryMas;
                    case type.ChlRemark:
                        return Resource.remark;
                    case type.CurrStepRange:
                        return Resource.currRange + "(" + ChannelDisplayParamSetting.Instance.CurrUnit + ")";
                    default:
                        return String.Empty;
                }
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }
        #endregion

        #region 通道排序

        /// <summary>
        /// Starts a background sort of the rows by the column whose header text was clicked. If a
        /// rebuild or sort is already running on refreshListTh, the click is dropped rather than
        /// queued.
        /// </summary>
        public void ChlListSort(string headerStr, bool bAsc)
        {
            if (this.refreshListTh != null && this.refreshListTh.IsAlive)
            {
                return;
            }
            this.refreshListTh = new Thread(() => chlListSort(headerStr, bAsc));
            this.refreshListTh.IsBackground = true;
            // Only list mode marks the panel busy. The finally block in chlListSort clears the
            // flag in every mode.
            if (this.ChlDisplayType == DisplayItemType.List)
            {
                this.IsLoading = true;
            }
            this.refreshListTh.Start();
        }

        /// <summary>
        /// Maps the clicked header text to one of the SortBy* methods and swaps in the sorted rows.
        /// Headers with no mapping, such as "#" or the barcode header, leave sortedList null and
        /// the rows unchanged.
        /// </summary>
        private void chlListSort(string headerStr, bool bAsc)
        {
            try
            {
                BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);
                List<MainChannelModel> sortedList = null;
                #region 根据表头字段判断排序字段
                // Each comparison rebuilds the header string in the current language and unit. A
                // header captured before a language or unit change therefore no longer matches any
                // branch.
                if (headerStr == GetHeaderStrByType(type.ChlID))
                {
                    sortedList = this.SortByUnitChl(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.TestName))
                {
                    sortedList = this.SortByTestName(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.StepFileName))
                {
                    sortedList = this.SortByStepName(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.Cyc))
                {
                    sortedList = this.SortByCycle(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.Step))
                {
                    sortedList = this.SortByStep(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.WorkStatus))
                {
                    sortedList = this.SortByWorkStatus(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.StepTime))
                {
                    sortedList = this.SortByStepTime(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.TotalTime))
                {
                    sortedList = this.SortByTotalTime(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.Volt))
                {
                    sortedList = this.SortByVolt(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.Curr))
                {
                    sortedList = this.SortByCurr(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.CCap))
                {
                    sortedList = this.SortByCCap(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.DCap))
                {
                    sortedList = this.SortByDCap(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.Cap))
                {
                    sortedList = this.SortByCap(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.CapRate))
                {
                    sortedList = this.SortByCapRate(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.CEng))
                {
                    sortedList = this.SortByCEng(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.DEng))
                {
                    sortedList = this.SortByDEng(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.Eng))
                {
                    sortedList = this.SortByEng(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.Pow))
                {
                    sortedList = this.SortByPow(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.OpenVolt))
                {
                    sortedList = this.SortByOpenVolt(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.AuxVolt))
                {
                    sortedList = this.SortByAuxVolt(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.AuxTemp))
                {
                    sortedList = this.SortByAuxTemp(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.StartTime))
                {
                    sortedList = this.SortByStartTime(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.EndTime))
                {
                    sortedList = this.SortByEndTime(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.FreeTime))
                {
                    sortedList = this.SortByFreeTime(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.BatteryMass))
                {
                    sortedList = this.SortByBatteryMass(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.CurrStepRange))
                {
                    sortedList = this.SortByCurrRange(bAsc);
                }
                else if (headerStr == GetHeaderStrByType(type.ChlRemark))
                {
                    sortedList = this.SortByRemark(bAsc);
                }
                #endregion
                if (sortedList != null && sortedList.Count > 0)
                {
                    // The sorted rows go into a new collection. The setter notifies DevChannels
                    // and the commands, and renumbering then gives the new order positions 1 to n.
                    // An empty result keeps the old collection.
                    this.DevChannels = new ThreadSafeObservableCollection<MainChannelModel>(sortedList);
                    this.RefreshChlIndex();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Cleared in every case, so a failed sort cannot leave timer refreshes blocked.
                this.IsLoading = false;
            }
        }

        /// <summary>
        /// Orders rows by DevID, then UnitID, then ChlID, all ascending or all descending. For
        /// example, rows (1,2,3), (1,1,5), (1,1,2) sorted ascending become (1,1,2), (1,1,5),
        /// (1,2,3).
        /// </summary>
        public List<MainChannelModel> SortByUnitChl(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels
                    .OrderBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels
               .OrderByDescending(table => table.DevID)
               .ThenByDescending(table => table.UnitID)
               .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// The primary key is the current step ID. Ties fall back to DevID, UnitID and ChlID, all
        /// in the same direction.
        /// </summary>
        public List<MainChannelModel> SortByStep(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.StepID)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.StepID)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Orders by cycle, then UnitID and ChlID only. Without DevID as a tie-breaker, equal
        /// cycles from different devices keep their existing relative order when unit and channel
        /// also match, because OrderBy is stable.
        /// </summary>
        public List<MainChannelModel> SortByCycle(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.Cycle)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.Cycle)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Orders first by WorkTypee and then by StepType, so rows are grouped by work type and,
        /// within it, by step type, before the device, unit and channel tie-breakers.
        /// </summary>
        public List<MainChannelModel> SortByWorkStatus(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.WorkTypee)
                    .ThenBy(table => table.Channel.StepType)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.WorkTypee)
                   .ThenByDescending(table => table.Channel.StepType)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Orders by the channel's live voltage, with device, unit and channel as tie-breakers.
        /// </summary>
        public List<MainChannelModel> SortByVolt(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.Volt)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.Volt)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Orders by the channel's live current, with the same device, unit and channel
        /// tie-breakers.
        /// </summary>
        public List<MainChannelModel> SortByCurr(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.Curr)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.Curr)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        public List<MainChannelModel> SortByPow(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.Pow)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.Pow)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Orders by the channel's CurrStepRange value, the field shown in the current-range
        /// column.
        /// </summary>
        public List<MainChannelModel> SortByCurrRange(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.CurrStepRange)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.CurrStepRange)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }


        /// <summary>
        /// The step-time column sorts on Channel.TestTime, with device, unit and channel as
        /// tie-breakers.
        /// </summary>
        public List<MainChannelModel> SortByStepTime(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.TestTime)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.TestTime)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Orders by the channel's TotalTime value.
        /// </summary>
        public List<MainChannelModel> SortByTotalTime(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.TotalTime)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.TotalTime)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Orders by charge capacity taken from the channel, not from the row model.
        /// </summary>
        public List<MainChannelModel> SortByCCap(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.CCap)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.CCap)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        public List<MainChannelModel> SortByDCap(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.DCap)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.DCap)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        public List<MainChannelModel> SortByCap(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.Cap)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.Cap)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Sorts on the row's CapRateInt rather than a Channel field.
        /// </summary>
        public List<MainChannelModel> SortByCapRate(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.CapRateInt)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.CapRateInt)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Orders by the channel's CEng value.
        /// </summary>
        public List<MainChannelModel> SortByCEng(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.CEng)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.CEng)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        public List<MainChannelModel> SortByDEng(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.DEng)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.DEng)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        public List<MainChannelModel> SortByEng(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.Channel.Eng)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.Channel.Eng)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Sorts on the row's StepFileName. OrderBy uses the default string comparer, which
        /// compares according to the current culture.
        /// </summary>
        public List<MainChannelModel> SortByStepName(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.StepFileName)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.StepFileName)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Sorts on the row's StartTime value as stored on the model.
        /// </summary>
        public List<MainChannelModel> SortByStartTime(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.StartTime)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.StartTime)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Orders by the row's TestName with the default string comparer.
        /// </summary>
        public List<MainChannelModel> SortByTestName(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.TestName)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.TestName)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Sorts on the remark text stored on the row, which GetStepParam and OnStartTask set.
        /// </summary>
        public List<MainChannelModel> SortByRemark(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.ChlRemark)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.ChlRemark)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Sorts on the row's OpenVoltDouble value.
        /// </summary>
        public List<MainChannelModel> SortByOpenVolt(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.OpenVoltDouble)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.OpenVoltDouble)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        public List<MainChannelModel> SortByEndTime(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.EndTime)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.EndTime)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Sorts on FreeTimeMilliSeconds on the row.
        /// </summary>
        public List<MainChannelModel> SortByFreeTime(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.FreeTimeMilliSeconds)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.FreeTimeMilliSeconds)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// All rows are returned, keyed on the first aux channel's voltage; rows without aux
        /// channels use the default value.
        /// </summary>
        public List<MainChannelModel> SortByAuxVolt(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels
                   .OrderBy(table => table.Channel.ListAuxChl.Select(aux => aux.VoltF).FirstOrDefault())
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels
                   .OrderByDescending(table => table.Channel.ListAuxChl.Select(aux => aux.VoltF).FirstOrDefault())
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// All rows are returned, keyed on the first aux channel's temperature; rows without aux
        /// channels use the default value.
        /// </summary>
        public List<MainChannelModel> SortByAuxTemp(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels
                   .OrderBy(table => table.Channel.ListAuxChl.Select(aux => aux.Temp).FirstOrDefault())
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels
                   .OrderByDescending(table => table.Channel.ListAuxChl.Select(aux => aux.Temp).FirstOrDefault())
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Sorts on the row's BatteryMass property. GetStepParam and OnStartTask write
        /// BatteryMassValue on the row.
        /// </summary>
        public List<MainChannelModel> SortByBatteryMass(bool bAsc)
        {
            List<MainChannelModel> list = new List<MainChannelModel>();
            if (bAsc)
            {
                list = this.DevChannels.OrderBy(table => table.BatteryMass)
                    .ThenBy(table => table.DevID)
                    .ThenBy(table => table.UnitID)
                    .ThenBy(table => table.ChlID).ToList();
            }
            else
            {
                list = this.DevChannels.OrderByDescending(table => table.BatteryMass)
                   .ThenByDescending(table => table.DevID)
                   .ThenByDescending(table => table.UnitID)
                   .ThenByDescending(table => table.ChlID).ToList();
            }
            return list;
        }

        /// <summary>
        /// Updates the rows of channels that just started a test from a Step. Rows are matched by
        /// Channel reference, and the channels are processed in parallel through PLINQ. Each
        /// matched row gets the step's battery mass, rate type, file name and remark. Its Have*
        /// flags are cleared and EndTime is emptied.
        /// </summary>
        public void OnStartTask(Network.IClient client, List<Channel> listChl, Common.Step step)
        {
            listChl.AsParallel().ForAll(chl =>
            {
                //主通道
                MainChannelModel model = this.DevChannels.Where(item => item.Channel == chl).FirstOrDefault();
                // Channels without a row, such as members of a parallel group, are skipped.
                if (model != null)
                {
                    model.BatteryMassValue = step.BatteryMass;
                    model.RateType = step.RateTypee;
                    model.StepFileName = step.StepFileName;
                    // Same remark rule as GetStepParam: the text before the first '#' is kept,
                    // trimmed and converted with the server version.
                    string[] splitRemark = step.Remark.Split('#');
                    if (splitRemark.Count() > 0)
                    {
                        model.ChlRemark = Common.MySql.Utf8ToUnicode(splitRemark[0].Trim(), RuntimeData.CurrClient.SvrVersion);
                    }
                    else
                    {
                        model.ChlRemark = Common.MySql.Utf8ToUnicode(step.Remark, RuntimeData.CurrClient.SvrVersion);
                    }

                    // All six Have* flags and HaveEndTime are set to false, and EndTime is set to
                    // empty.
                    model.HaveBarcode = false;
                    model.HaveBatteryMass = false;
                    model.HaveOpenVolt = false;
                    model.HaveStartTime = false;
                    model.HaveStepName = false;
                    model.HaveTestName = false;

                    model.HaveEndTime = false;
                    model.EndTime = String.Empty;
                }
            });
        }

        /// <summary>
        /// Same update for a Step9. The rate type is always MAh, the name comes from StepName, and
        /// the remark is not touched.
        /// </summary>
        public void OnStartTask(Network.IClient client, List<Channel> listChl, Common.Step9 step)
        {
            listChl.AsParallel().ForAll(chl =>
            {
                //主通道
                MainChannelModel model = this.DevChannels.Where(item => item.Channel == chl).FirstOrDefault();
                if (model != null)
                {
                    model.BatteryMassValue = step.BatteryMass;
                    model.RateType = Common.Step.RateType.MAh;
                    model.StepFileName = step.StepName;

                    model.HaveBarcode = false;
                    model.HaveBatteryMass = false;
                    model.HaveOpenVolt = false;
                    model.HaveStartTime = false;
                    model.HaveStepName = false;
                    model.HaveTestName = false;

                    model.HaveEndTime = false;
                    model.EndTime = String.Empty;
                }
            });
        }
        #endregion

        #region List模式设置显示参数

        /// <summary>
        /// Reads the stored column list for key "ListParams81" through BTSAuto81.Read, with an
        /// empty default and a size of 1024. It splits the value on '-', keeps entries that parse
        /// as non-zero integers and casts them to ListParam types. For example, "3-7-x-0" keeps 3
        /// and 7. An empty result falls back to ListParam.DefaultCollegeParams.
        /// </summary>
        private List<ListParam.type> GetAllParamDisplay()
        {
            string str = BTSAuto81.Read("ListParams81", "", 1024);
            var array = str.Split('-');
            List<ListParam.type> types = new List<ListParam.type>();
            foreach (var item in array)
            {
                int result = 0;
                if (int.TryParse(item, out result))
                {
                    if (result != 0)
                    {
                        types.Add((type)result);
                    }
                }
            }
            // Nothing usable was stored, for example on first run, so the default column set is
            // used.
            if (types.Count == 0)
            {
                types.AddRange(ListParam.DefaultCollegeParams);
            }
            return types;
        }

        /// <summary>
        /// Restores the ListShow* flags from the stored column list, then makes sure the mandatory
        /// columns are in _listParamDisplay. listDisplayIniting is held true throughout, so the
        /// flag setters do not write the half-restored state back.
        /// </summary>
        private void InitListDisplay()
        {
            this.listDisplayIniting = true;

            _listParamDisplay = this.GetAllParamDisplay();

            //普通模式，不显示通道条形码
            if (RuntimeData.SysConfig.sysSet.StartModee81 != StartMode81.study)
            {
                // Outside study mode the barcode column is removed before the flags are restored,
                // so ListShowBarcode stays false.
                _listParamDisplay.Remove(type.Barcode);
            }

            // Flags are only ever switched on here. A column missing from the list keeps the false
            // default of a newly constructed instance.
            if (_listParamDisplay.Contains(type.Barcode))
            {
                this.ListShowBarcode = true;
            }
            if (_listParamDisplay.Contains(type.TestName))
            {
                this.ListShowTestName = true;
            }
            if (_listParamDisplay.Contains(type.StepFileName))
            {
                this.ListShowStepFileName = true;
            }
            if (_listParamDisplay.Contains(type.StepTime))
            {
                this.ListShowTime = true;
            }
            if (_listParamDisplay.Contains(type.TotalTime))
            {
                this.ListShowTotalTime = true;
            }

            if (_listParamDisplay.Contains(type.CCap))
            {
                this.ListShowCCap = true;
            }
            if (_listParamDisplay.Contains(type.DCap))
            {
                this.ListShowDCap = true;
            }
            if (_listParamDisplay.Contains(type.Cap))
            {
                this.ListShowCap = true;
            }
            if (_listParamDisplay.Contains(type.CapRate))
            {
                this.ListShowCapRate = true;
            }

            if (_listParamDisplay.Contains(type.CEng))
            {
                this.ListShowCEng = true;
            }
            if (_listParamDisplay.Contains(type.DEng))
            {
                this.ListShowDEng = true;
            }
            if (_listParamDisplay.Contains(type.Eng))
            {
                this.ListShowEng = true;
            }
            if (_listParamDisplay.Contains(type.Pow))
            {
                this.ListShowPow = true;
            }

            if (_listParamDisplay.Contains(type.OpenVolt))
            {
                this.ListShowOpenVolt = true;
            }
            if (_listParamDisplay.Contains(type.AuxVolt))
            {
                this.ListShowAuxVolt = true;
            }
            if (_listParamDisplay.Contains(type.AuxTemp))
            {
                this.ListShowAuxTemp = true;
            }

            if (_listParamDisplay.Contains(type.StartTime))
            {
                this.ListShowStartTime = true;
            }
            if (_listParamDisplay.Contains(type.EndTime))
            {
                this.ListShowEndTime = true;
            }
            if (_listParamDisplay.Contains(type.FreeTime))
            {
                this.ListShowFreeTime = true;
            }

            if (_listParamDisplay.Contains(type.BatteryMass))
            {
                this.ListShowBatteryMass = true;
            }

            if (_listParamDisplay.Contains(type.ChlRemark))
            {
                this.ListShowChlRemark = true;
            }

            if (_listParamDisplay.Contains(type.CurrStepRange))
            {
                this.ListShowCurrStepRange = true;
            }

            #region 必选参数

            // The mandatory columns have no toggle. They are appended if the stored value lacked
            // them, after the optional ones.
            if (!_listParamDisplay.Contains(type.Index))
            {
                _listParamDisplay.Add(type.Index);
            }
            if (!_listParamDisplay.Contains(type.ChlID))
            {
                _listParamDisplay.Add(type.ChlID);
            }
            if (!_listParamDisplay.Contains(type.Cyc))
            {
                _listParamDisplay.Add(type.Cyc);
            }
            if (!_listParamDisplay.Contains(type.Step))
            {
                _listParamDisplay.Add(type.Step);
            }

            if (!_listParamDisplay.Contains(type.WorkStatus))
            {
                _listParamDisplay.Add(type.WorkStatus);
            }
            if (!_listParamDisplay.Contains(type.Volt))
            {
                _listParamDisplay.Add(type.Volt);
            }
            if (!_listParamDisplay.Contains(type.Curr))
            {
                _listParamDisplay.Add(type.Curr);
            }


            #endregion

            // From here on, any flag change persists through SaveListDisplay.
            this.listDisplayIniting = false;
        }

        /// <summary>
        /// Rebuilds _listParamDisplay from the flags in a fixed order, appends the seven mandatory
        /// codes and writes the list back under "ListParams81". For example, with only TestName and
        /// Barcode on, the order is TestName, Barcode, Index, ChlID, Cyc, Step, WorkStatus, Volt,
        /// Curr, each written as its integer value.
        /// </summary>
        private void SaveListDisplay()
        {
            // During InitListDisplay the flags are only partly restored. Saving then would
            // overwrite the stored list with that partial state.
            if (this.listDisplayIniting)
            {
                return;
            }
            _listParamDisplay.Clear();

            if (ListShowTestName)
            {
                _listParamDisplay.Add(type.TestName);
            }
            if (ListShowStepFileName)
            {
                _listParamDisplay.Add(type.StepFileName);
            }
            if (ListShowTime)
            {
                _listParamDisplay.Add(type.StepTime);
            }
            if (ListShowTotalTime)
            {
                _listParamDisplay.Add(type.TotalTime);
            }

            if (ListShowCCap)
            {
                _listParamDisplay.Add(type.CCap);
            }
            if (ListShowDCap)
            {
                _listParamDisplay.Add(type.DCap);
            }
            if (ListShowCap)
            {
                _listParamDisplay.Add(type.Cap);
            }
            if (ListShowCapRate)
            {
                _listParamDisplay.Add(type.CapRate);
            }

            if (ListShowCEng)
            {
                _listParamDisplay.Add(type.CEng);
            }
            if (ListShowDEng)
            {
                _listParamDisplay.Add(type.DEng);
            }
            if (ListShowEng)
            {
                _listParamDisplay.Add(type.Eng);
            }
            if (ListShowPow)
            {
                _listParamDisplay.Add(type.Pow);
            }

            if (ListShowOpenVolt)
            {
                _listParamDisplay.Add(type.OpenVolt);
            }
            if (ListShowAuxVolt)
            {
                _listParamDisplay.Add(type.AuxVolt);
            }
            if (ListShowAuxTemp)
            {
                _listParamDisplay.Add(type.AuxTemp);
            }

            if (ListShowStartTime)
            {
                _listParamDisplay.Add(type.StartTime);
            }
            if (ListShowEndTime)
            {
                _listParamDisplay.Add(type.EndTime);
            }
            if (ListShowFreeTime)
            {
                _listParamDisplay.Add(type.FreeTime);
            }

            if (ListShowBatteryMass)
            {
                _listParamDisplay.Add(type.BatteryMass);
            }

            if (ListShowChlRemark)
            {
                _listParamDisplay.Add(type.ChlRemark);
            }

            if (ListShowCurrStepRange)
            {
                _listParamDisplay.Add(type.CurrStepRange);
            }
            if (ListShowBarcode)
            {
                _listParamDisplay.Add(type.Barcode);
            }

            #region 必选参数

            // The mandatory codes are appended unconditionally, so GetAllParamDisplay never reads
            // back an empty list once a save has happened.
            _listParamDisplay.Add(type.Index);
            _listParamDisplay.Add(type.ChlID);
            _listParamDisplay.Add(type.Cyc);
            _listParamDisplay.Add(type.Step);

            _listParamDisplay.Add(type.WorkStatus);
            _listParamDisplay.Add(type.Volt);
            _listParamDisplay.Add(type.Curr);

            #endregion

            string str = "";
            foreach (var item in _listParamDisplay)
            {
                // Each code is written as its integer value followed by '-'. TrimEnd then drops
                // the final dash, giving values such as "a-b-c".
                str += (int)item + "-";
            }
            BTSAuto81.Write("ListParams81", str.TrimEnd('-'));
        }
        #endregion

        #region 标签管理

        /// <summary>
        /// 当前设备通道标签发生修改时刷新
        /// </summary>
        public readonly object _refreshChannelTagSync = new object();

        /// <summary>
        /// Reloads the tag IDs of the given channels, or of every channel of the current node when
        /// none are passed, from ChannelTagManagement. A device node narrows the query by DevUid,
        /// and other nodes pass 0. Errors are logged and leave the tag lists as they were.
        /// </summary>
        public void RefreshCurrChannelTags(List<Channel> chls = null)
        {
            try
            {
                if (chls == null)
                {
                    chls = this.LookForCurrNodeAllChl();
                }
                // Checked after the default lookup, which itself yields an empty list without a
                // client or node.
                if (RuntimeData.CurrNode == null || RuntimeData.CurrClient == null)
                {
                    return;
                }
                var client = RuntimeData.CurrClient;
                // Serialises tag reloads. The rebuild thread and menu-click handlers can both call
                // this at the same time.
                lock (this._refreshChannelTagSync)
                {
                    var tagChls = ChannelTagManagement.GetTagChannel(client,
                        RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.Device ? RuntimeData.CurrNode.DevUid : 0);
                    foreach (var ch in chls)
                    {
                        // Each channel's list is cleared and refilled, so a removed tag
                        // disappears. The fill keeps tags whose DevUid, UnitID and ChlID all equal
                        // the channel's.
                        ch.ListChannelTagID.Clear();
                        ch.ListChannelTagID.AddRange(
                            tagChls.Where(item => item.DevUid == ch.DevUid
                            && item.UnitID == ch.UnitID && item.ChlID == ch.ChlID)
                              .Select(item => item.TagID));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region INotifyPropertyChanged 成员

        public void Dispose()
        {

        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the name of the member in the lambda body, so vm =&gt;
        /// vm.IsLoading raises "IsLoading". A body that is not a plain member access raises
        /// nothing. The event is raised on the calling thread, which can be a worker thread here.
        /// </summary>
        private void NotifyOfPropertyChange<TProperty>(Expression<Func<UcChannelPanelViewModel, TProperty>> property)
        {
            MemberExpression member = property.Body as MemberExpression;
            if (member == null)
            {
                return;
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(member.Member.Name));
        }

        #endregion
    }

}
