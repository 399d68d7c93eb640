/*
 * Manages one data-analysis tab. It wraps a BTSData instance, loads it on a background thread and
 * turns the result into chart curves, a default cycle range and menu and button state. The
 * constructor creates BTSData and copies the time unit and log-light flags from
 * RuntimeData.SysConfig. Load must run before LoadData: it attaches the BTSData events, and its
 * finish handler is what releases the static load lock. LoadData then starts
 * BTSData.RunOpenFileThread. When OnOpenFileFinish fires, the handler redraws the curves, sets the
 * cycle range on first load and may run a queued GITT, DCIR, export or data-filter action.
 * RuntimeData.SysConfig is shared with every other tab, and this class both reads and writes it.
 */
using System;
using System.Windows;
using System.Windows.Input;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Threading;

using Common;
using static Common.Nda.Curve;
using Common.Step;
using BTSDALib;
using BTSDALib.GITT;
using BTSDALib.DCIR;

using Infrastructure.Core;
using WpfControl.Controls;
using WpfControl.Utils;

using WpfBTSDALib.View;
using WpfCommon.Models;
using static WpfCommon.DAEnum;
using WpfCommon;
using WpfCommon.VisibleMgr;
using WpfBTSDALib.ViewModel;

using System.Threading.Tasks;
using Common.Nda;
using System.Windows.Threading;
using Curve;
using ValmeDex;
using System.Windows.Controls;
using BTSBusinessControls.ViewModels;
using WpfCommon.Helpers;
using WpfCommon.Service;
using BTSService.Services;
using WpfControl.Global;
using System.Windows.Media;
using CommonCtrl;

namespace WpfBTSDALib.ViewModel
{
    /// <summary>
    /// Each property setter compares the new value with the old one and raises PropertyChanged only
    /// when it differs. Command properties build a new RelayCommand on every get, so raising
    /// PropertyChanged for a command name makes bound controls fetch a fresh instance.
    /// </summary>
    public class UcDAChildFrameViewModel : INotifyPropertyChanged
    {
        #region 成员

        /// <summary>
        /// Shared by every instance, with a count of one, so only one tab loads data at a time.
        /// LoadData waits for it inside its task, and _btsData_OnOpenFileFinish releases it.
        /// </summary>
        public static readonly SemaphoreSlim LoadDataAsyncLock = new SemaphoreSlim(1);

        /// <summary>
        /// The constructor creates this only when PageType is NORMAL. PageType is still its initial
        /// NORMAL value at that point, so the constructor always creates it. Most members read it
        /// without a null check.
        /// </summary>
        BTSData _btsData;
        /// <summary>
        /// The worker thread running the current open or reload. LoadData aborts it if it is still
        /// alive before starting a new one.
        /// </summary>
        Thread _threadLoadCurve;
        /// <summary>
        /// Used only by UpdateCurveAndList to apply the step-derived rate type once, on the first
        /// successful load. It is never set back to true, unlike isFirstLoad.
        /// </summary>
        bool _isLoadFirstTime = true;
        /// <summary>
        /// Kept so that each tab reuses a single GITT window. OnMenuItemGITT replaces it only when
        /// it is null or already closed.
        /// </summary>
        WinGITT winGitt;
        /// <summary>
        /// Same reuse rule as winGitt. OnMenuItemDCIR also refills its cycle list each time it
        /// reshows a hidden window.
        /// </summary>
        WinDCIR winDCIR;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Read-only access to the wrapped BTSData for views and other view models. The extra
        /// letter in the name is part of the public member and must stay as it is.
        /// </summary>
        public BTSData BTSDataa
        {
            get { return _btsData; }
        }

        /// <summary>
        /// Reads and writes straight through to BTSData. SaveAsCmd is raised because its dialog
        /// filter depends on this path's extension.
        /// </summary>
        public string FilePathName 
        {
            get { return _btsData.FilePathName; }
            set
            {
                if (!string.Equals(FilePathName, value, StringComparison.Ordinal))
                {
                    _btsData.FilePathName = value;
                    RaisePropChanged(nameof(SaveAsCmd));
                    RaisePropChanged(nameof(FilePathName));
                }
            }
        }

        /// <summary>
        /// Forwards to BTSData.Chl. A non-null channel makes the save-as dialog offer only .ndax,
        /// which is why SaveAsCmd is re-raised here.
        /// </summary>
        public Channel Chl
        {
            get { return _btsData.Chl; }
            set
            {
                if (!Equals(Chl, value))
                {
                    _btsData.Chl = value;
                    RaisePropChanged(nameof(SaveAsCmd));
                    RaisePropChanged(nameof(Chl));
                }
            }
        }

        /// <summary>
        /// Starts false. Only the open-finish handler sets it to true, after the curves are updated
        /// and the lock is released. Nothing in this class sets it back to false.
        /// </summary>
        bool btsdataLoaded;
        public bool BTSDataLoaded
        {
            get { return btsdataLoaded; }
            private set
            {
                if (btsdataLoaded != value)
                {
                    btsdataLoaded = value;
                    RaisePropChanged(nameof(BTSDataLoaded));
                }
            }
        }

        /// <summary>
        /// The action to run once loading completes. CheckContinueFunc reads it and then resets it
        /// to NONE.
        /// </summary>
        LoadContinueType loadContinue;
        public LoadContinueType LoadContinue
        {
            get { return loadContinue; }
            set
            {
                if (loadContinue != value)
                {
                    loadContinue = value;
                    RaisePropChanged(nameof(LoadContinue));
                }
            }
        }
        /// <summary>
        /// When true, the queued action also runs after a load that is not the first one.
        /// CheckContinueFunc clears it.
        /// </summary>
        public bool RunContinueFunc = false;

        /// <summary>
        /// OnLanguageChanged retitles the tab only for CURVECOMPARE pages. OnConfigChanged ignores
        /// every page that is not NORMAL.
        /// </summary>
        DAPageType pageType = DAPageType.NORMAL;
        public DAPageType PageType
        {
            get { return pageType; }
            set
            {
                if (pageType != value)
                {
                    pageType = value;
                    RaisePropChanged(nameof(PageType));
                }
            }
        }

        UcDACurveCompareViewModel curveCompareViewModel;
        public UcDACurveCompareViewModel CurveCompareViewModel
        {
            get { return curveCompareViewModel; }
            set
            {
                if (!Equals(curveCompareViewModel, value))
                {
                    curveCompareViewModel = value;
                    RaisePropChanged(nameof(CurveCompareViewModel)); 
                }
            }
        }

        string title;
        public string Title
        {
            get { return title; }
            set
            {
                if (!string.Equals(title, value, StringComparison.Ordinal))
                {
                    title = value;
                    RaisePropChanged(nameof(Title));
                }
            }
        }

        /// <summary>
        /// The setter calls OnIsSelectChanged before notifying. Selecting a tab therefore
        /// recomputes IsFileBtnEnable from the file type first.
        /// </summary>
        bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    OnIsSelectChanged();
                    RaisePropChanged(nameof(IsSelected));
                }
            }
        }

        bool isVisibleInTabBar = true;
        public bool IsVisibleInTabBar
        {
            get { return isVisibleInTabBar; }
            set
            {
                if (isVisibleInTabBar != value)
                {
                    isVisibleInTabBar = value;
                    RaisePropChanged(nameof(IsVisibleInTabBar));
                }
            }
        }

        /// <summary>
        /// Matched against CurveParam.ToString() in GetSelectCurve. GraphicsToolCmd is re-raised so
        /// bound tool buttons rebind when the selection changes.
        /// </summary>
        private string selectedCurveName;
        public string SelectedCurveName
        {
            get { return selectedCurveName; }
            set
            {
                if (!string.Equals(selectedCurveName, value, StringComparison.Ordinal))
                {
                    selectedCurveName = value;
                    RaisePropChanged(nameof(GraphicsToolCmd));
                    RaisePropChanged(nameof(SelectedCurveName));
                }
            }
        }

        /// <summary>
        /// Fold state with three values, 0, 1 and 2. The four fold commands are re-raised whenever
        /// it changes. Only the transitions coded in FlodCmd and its copies produce 1 or 2.
        /// </summary>
        int flodType;
        public int FlodType
        {
            get { return flodType; }
            set
            {
                if (flodType != value)
                {
                    flodType = value;
                    RaisePropChanged(nameof(FlodCmd));
                    RaisePropChanged(nameof(CycleLayerClickCmd));
                    RaisePropChanged(nameof(StepLayerClickCmd));
                    RaisePropChanged(nameof(RecordLayerClickCmd));
                    RaisePropChanged(nameof(FlodType));
                }
            }
        }

        /// <summary>
        /// Min and Max describe one contiguous cycle span, and ListRange holds explicit ranges.
        /// Loading, save-as and the DCIR window all read this object. Code that does not clear
        /// ListRange gives it priority over Min and Max.
        /// </summary>
        public CycleRangeParam CycleRangeParam = new CycleRangeParam();
        /// <summary>
        /// Holds one CurveDisplay for each curve whose IsShow is true in RuntimeData.DACurveList.
        /// InitCurve rebuilds it.
        /// </summary>
        public ObservableCollection<CurveDisplay> ListCurveDisplay = new ObservableCollection<CurveDisplay>();

        public event EventHandler RefreshDataGridEvent;
        public event EventHandler InitMenuHeadEvent;
        public event EventHandler OpenFileFinishedEvent;
        public event EventHandler MultiChlExportClickedEvent;
        public event EventHandler CurveCompareClickedEvent;
        public event EventHandler TimeUnitChangedEvent;
        public event EventHandler RefreshLogLightEvent;
        public event EventHandler RefreshAllLogLightEvent;
        public event EventOpenFileHandler OnOpenNewFileEvent;

        /// <summary>
        /// Text form of the chosen range, written as "from-to". cycleFrom and cycleTo become the
        /// lowest and highest CycleID after each successful load and stay 1 until then.
        /// </summary>
        public string CycleRangeStr = string.Empty;
        public uint cycleFrom = 1;
        public uint cycleTo = 1;

        /// <summary>
        /// The hint shown in the cycle-range box. It joins a localized resource string with a
        /// sample entry in which single cycles and ranges are separated by semicolons.
        /// </summary>
        string cycleRangeWaterMark = Common.Resource.Resource.instance + ":1;3-5";
        public string CycleRangeWaterMark
        {
            get { return cycleRangeWaterMark; }
            set
            {
                if (!string.Equals(cycleRangeWaterMark, value, StringComparison.Ordinal))
                {
                    cycleRangeWaterMark = value;
                    RaisePropChanged(nameof(CycleRangeWaterMark));
                }
            }
        }

        /// <summary>
        /// Guards LoadData against starting twice. It is set true there and false in the
        /// open-finish handler. RefreshCmd is re-raised so bound controls rebind to a fresh
        /// command.
        /// </summary>
        bool isLoading;
        public bool IsLoading
        {
            get { return isLoading; }
            set
            {
                if (isLoading != value)
                {
                    isLoading = value;
                    RaisePropChanged(nameof(RefreshCmd));
                    RaisePropChanged(nameof(IsLoading));
                }
            }
        }

        /// <summary>
        /// Fed by _btsData_ResetProgress, which caps it at 100.
        /// </summary>
        double progressValue;
        public double ProgressValue
        {
            get { return progressValue; }
            set
            {
                if (progressValue != value)
                {
                    progressValue = value;
                    RaisePropChanged(nameof(ProgressValue));
                }
            }
        }

        bool isShowLogLightRecord;
        public bool IsShowLogLightRecord
        {
            get { return isShowLogLightRecord; }
            set
            {
                if (isShowLogLightRecord != value)
                {
                    isShowLogLightRecord = value;
                    RaisePropChanged(nameof(IsShowLogLightRecord));
                }
            }
        }

        bool isShowLogLightTip;
        public bool IsShowLogLightTip
        {
            get { return isShowLogLightTip; }
            set
            {
                if (isShowLogLightTip != value)
                {
                    isShowLogLightTip = value;
                    RaisePropChanged(nameof(IsShowLogLightTip));
                }
            }
        }

        bool isShowLogLightWarning;
        public bool IsShowLogLightWarning
        {
            get { return isShowLogLightWarning; }
            set
            {
                if (isShowLogLightWarning != value)
                {
                    isShowLogLightWarning = value;
                    RaisePropChanged(nameof(IsShowLogLightWarning));
                }
            }
        }

        bool isShowLogLightError;
        public bool IsShowLogLightError
        {
            get { return isShowLogLightError; }
            set
            {
                if (isShowLogLightError != value)
                {
                    isShowLogLightError = value;
                    RaisePropChanged(nameof(IsShowLogLightError));
                }
            }
        }

        ObservableCollection<DataTitleRightMenuItem> listMenuItem;
        public ObservableCollection<DataTitleRightMenuItem> ListMenuItem
        {
            get { return listMenuItem; }
            set
            {
                if (!Equals(listMenuItem, value))
                {
                    listMenuItem = value;
                    RaisePropChanged(nameof(ListMenuItem));
                }
            }
        }

        /// <summary>
        /// True until the first successful finish sets the default cycle range. LoadData(true) sets
        /// it back to true, so a reload recomputes that range from the configuration.
        /// </summary>
        bool isFirstLoad = true;
        /// <summary>
        /// The setter writes the new unit into the global SysConfig through OnTimeUnitChanged. The
        /// constructor's assignment therefore runs that notification only when the configured value
        /// is not 0, the field's initial value.
        /// </summary>
        int timeUnit;
        public int TimeUnit
        {
            get { return timeUnit; }
            set
            {
                if (timeUnit != value)
                {
                    timeUnit = value;
                    OnTimeUnitChanged();
                    RaisePropChanged(nameof(TimeUnit));
                }
            }
        }

        /// <summary>
        /// The last cycle fed to the capacity prediction. UpdateSingleLine clamps it to the
        /// available cycles and writes the clamped value back.
        /// </summary>
        int preStartCycle = 0;
        public int PreStartCycle
        {
            get { return preStartCycle; }
            set
            {
                if (preStartCycle != value)
                {
                    preStartCycle = value;
                    RaisePropChanged(nameof(PreStartCycle));
                }
            }
        }

        /// <summary>
        /// Raised on change only. Nothing in this class assigns it.
        /// </summary>
        bool havePreCurve = false;
        public bool HavePreCurve
        {
            get { return havePreCurve; }
            set
            {
                if (havePreCurve != value)
                {
                    havePreCurve = value;
                    RaisePropChanged(nameof(HavePreCurve));
                }
            }
        }

        /// <summary>
        /// Recomputed by RefreshBtnEnable each time the tab's selection changes.
        /// </summary>
        bool isFileBtnEnable = false;
        public bool IsFileBtnEnable
        {
            get { return isFileBtnEnable; }
            set
            {
                if (isFileBtnEnable != value)
                {
                    isFileBtnEnable = value;
                    RaisePropChanged(nameof(IsFileBtnEnable));
                }
            }
        }
        
        /// <summary>
        /// Returns false instead of throwing when no BTSData exists.
        /// </summary>
        public bool IsChlOpenType
        {
            get
            {
                var _b = this._btsData;
                if (_b == null) return false;
                return _b.OpenFileTypee == BTSData.OpenFileType.Chl;
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Reads TimeUnit before BTSData exists. The setter path only touches the global
        /// configuration, not _btsData, so this order is safe to keep.
        /// </summary>
        public UcDAChildFrameViewModel()
        {
            TimeUnit = RuntimeData.SysConfig.SysUnit.DisplayTime;
            if (PageType == DAPageType.NORMAL)
            {
                // The executing assembly's version string is passed to BTSData.
                _btsData = new BTSData(Assembly.GetExecutingAssembly().GetName().Version.ToString());
                // Reads the current log-light flags and language before any data is loaded.
                RefreshLogLight();
                RefreshLanguage();
            }

            // Subscribes to a static event. UnregisterGlobalEvents has to undo this when the tab
            // closes.
            RuntimeData.LanguageChangedEvent += OnLanguageChanged;
        }

        private void OnLanguageChanged()
        {
            if (PageType == DAPageType.CURVECOMPARE)
            {
                Title = Common.Resource.Resource.curveCompare;
            }
        }

        /// <summary>
        /// Called when the tab is closed, so the static event no longer holds the view model.
        /// </summary>
        public void UnregisterGlobalEvents()
        {
            RuntimeData.LanguageChangedEvent -= OnLanguageChanged;
        }

        protected void RaisePropChanged(string propertyName)
        {
            // Copying the handler to a local means a subscriber detaching between the null check
            // and the call cannot cause a null dereference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Copies the global configuration into BTSData and attaches its events. Call it before the
        /// first LoadData: otherwise OnOpenFileFinish has no handler, IsLoading stays true and the
        /// static lock is never released.
        /// </summary>
        public void Load(bool isloaddata)
        {
            _btsData.SysConfig = RuntimeData.SysConfig;
            _btsData.OnOpenFileFinish += _btsData_OnOpenFileFinish;
            _btsData.OpenNdcFinished += _btsData_OpenNdcFinished;
            _btsData.SaveAsFinished += _btsData_SaveAsFinished;
            _btsData.ResetProgress += _btsData_ResetProgress;

            // Lets the view refresh its data grid before the curves are rebuilt.
            if (RefreshDataGridEvent != null)
                RefreshDataGridEvent(this, null);


            InitCurve();
        }

        private void _btsData_ResetProgress(object sender, ProgressEventArgs e)
        {
            // Progress above 100 is clamped; for example 120 is shown as 100. Values of 100 or
            // below are used as they are.
            if (e.CurrProgress > 100)
            {
                ProgressValue = 100;
                return;
            }
            ProgressValue = e.CurrProgress;
        }

        private void _btsData_SaveAsFinished(object sender, EventArgs e)
        {

        }

        private void _btsData_OpenNdcFinished(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when BTSData finishes opening. The order of steps matters: the curves are redrawn,
        /// IsLoading is cleared and the static lock is released so that other tabs can load, and
        /// only then is the data marked loaded.
        /// </summary>
        private void _btsData_OnOpenFileFinish(object sender, EventArgs e)
        {
            UpdateCurveAndList(_btsData.LoadResult);
            IsLoading = false;
            LoadDataAsyncLock.Release();

            // 加载完成，界面才可编辑。
            BTSDataLoaded = true;

            // The range bounds come from the lowest and highest CycleID, not from the list count.
            // With an empty or null list, the previous values are kept.
            if (BTSDataa.AllCycleList != null && BTSDataa.AllCycleList.Count > 0)
            {
                cycleFrom = BTSDataa.AllCycleList.Min(item => item.CycleID);
                cycleTo = BTSDataa.AllCycleList.Max(item => item.CycleID);
            }

            // Captures the first-load flag before it is cleared below. The continue check at the
            // end still needs to know whether this was a first load.
            var tmp = this.isFirstLoad;
            if (isFirstLoad)
            {
                // A DisplayCycleCount of 0 means all cycles are shown.
                if (RuntimeData.SysConfig.SysDA.DisplayCycleCount == 0)      // 0表示全部显示
                {
                    CycleRangeStr = String.Format("{0}-{1}", cycleFrom, cycleTo);
                    CycleRangeParam.Min = cycleFrom;
                    CycleRangeParam.Max = cycleTo;
                }
                else
                {
                    // 最大循环数大于应该要显示的数量。
                    if (cycleTo - cycleFrom + 1 >= RuntimeData.SysConfig.SysDA.DisplayCycleCount)
                    {
                        // Keeps only the newest cycles. For example, with cycles 1 to 100 and a
                        // display count of 20, 100 - 1 + 1 = 100 is at least 20, so the range
                        // becomes 81-100.
                        CycleRangeStr = string.Format("{0}-{1}", cycleTo - RuntimeData.SysConfig.SysDA.DisplayCycleCount + 1, cycleTo);
                        CycleRangeParam.Min = cycleTo - (uint)RuntimeData.SysConfig.SysDA.DisplayCycleCount + 1;
                        CycleRangeParam.Max = cycleTo;
                    }
                    else
                    {
                        // Fewer cycles than the display count, so all of them are shown. For
                        // example, cycles 1 to 10 with a count of 20 give 1-10.
                        CycleRangeStr = string.Format("{0}-{1}", cycleFrom, cycleTo);
                        CycleRangeParam.Min = cycleFrom;
                        CycleRangeParam.Max = cycleTo;
                    }
                }

                isFirstLoad = false;

                // Only channel-backed data asks the server for a version, and only on the first
                // load.
                if (this.BTSDataa.Chl != null)
                    BTSDataa.GetVersionFromSvr(this);
            }

            if (OpenFileFinishedEvent != null)
                OpenFileFinishedEvent(sender, e);

            // On failure the error box is queued asynchronously with BeginInvoke, and no queued
            // action runs.
            if (!_btsData.LoadResult)
            {
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    MessageBoxEx.ShowTip(Title + "\r" + Common.Resource.Resource.openDataFailed, Common.Resource.Resource.error,
                    null, MessageBoxType.Critical);
                }));
            }
            else
            {
                // 切换标签页,打开新文件时检查。
                if (tmp || RunContinueFunc)
                {
                    // Runs the queued action synchronously on the UI thread. It runs only after a
                    // successful first load, or when RunContinueFunc was set for a later load.
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        CheckContinueFunc();
                    }));
                }
            }
        }

        /// <summary>
        /// Copies the four global log-light flags into this tab, then lets the view redraw its
        /// lights.
        /// </summary>
        public void RefreshLogLight()
        {
            IsShowLogLightRecord = RuntimeData.SysConfig.SysDA.IsDisplayRecordLogLight;
            IsShowLogLightTip = RuntimeData.SysConfig.SysDA.IsDisplayTipLogLight;
            IsShowLogLightWarning = RuntimeData.SysConfig.SysDA.IsDisplayWarningLogLight;
            IsShowLogLightError = RuntimeData.SysConfig.SysDA.IsDisplayErrLogLight;

            if (RefreshLogLightEvent != null)
                RefreshLogLightEvent(this, null);
        }

        /// <summary>
        /// The reverse of RefreshLogLight: this tab's flags become the global setting. The event
        /// lets other tabs pick the change up, and NoticeRefreshConfigDA then broadcasts that the
        /// configuration has changed.
        /// </summary>
        public void SaveLogLightChanged()
        {
            RuntimeData.SysConfig.SysDA.IsDisplayRecordLogLight = IsShowLogLightRecord;
            RuntimeData.SysConfig.SysDA.IsDisplayTipLogLight = IsShowLogLightTip;
            RuntimeData.SysConfig.SysDA.IsDisplayWarningLogLight = IsShowLogLightWarning;
            RuntimeData.SysConfig.SysDA.IsDisplayErrLogLight = IsShowLogLightError;

            if (RefreshAllLogLightEvent != null)
                RefreshAllLogLightEvent(this, null);

            SysconfigInit.NoticeRefreshConfigDA();
        }

        public void InitCurve()
        {
            // Clearing first prevents duplicate displays when the curve list is rebuilt after a
            // configuration change.
            this.ListCurveDisplay.Clear();
            //初始化曲线信息和系统设置
            foreach (CurveParam curveParam in RuntimeData.DACurveList)
            {
                if (!curveParam.IsShow) continue;

                var item = new CurveDisplay(curveParam, RuntimeData.SysConfig.SysUnit);
                this.ListCurveDisplay.Add(item);
            }

            // BTSData receives the full curve list, hidden curves included, while only the shown
            // ones get a display.
            BTSDataa.ListCurve = RuntimeData.DACurveList;

            UpdataUnitConfig();
        }

        /// <summary>
        /// Every display gets the current units from the global configuration, then all curves are
        /// redrawn.
        /// </summary>
        public void UpdataUnitConfig()
        {
            foreach (var item in this.ListCurveDisplay)
            {
                item.UpdateUnit(_btsData, RuntimeData.SysConfig);
            }
            CurvorDrawing();
        }

        /// <summary>
        /// Applies the rate type to the displays only. It does not redraw them.
        /// </summary>
        public void SetRateType(RateType rateType)
        {
            foreach (var item in this.ListCurveDisplay)
            {
                item.SetRateType(RuntimeData.SysConfig.SysUnit, rateType);
            }
        }

        /// <summary>
        /// Draws every display inside a FuncTime scope named for this method. An exception is
        /// logged and not passed on, so a drawing failure does not break the caller.
        /// </summary>
        private void CurvorDrawing()
        {
            try
            {
                using (new FuncTime("CurvorDrawing"))
                {
                    foreach (var tmp in this.ListCurveDisplay)
                    {
                        tmp.CurveDrawing();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns at once if a load is already running. Otherwise the work moves into a Task so
        /// the calling thread returns straight away; per the existing note, this lets the UI
        /// loading mask appear before the worker thread starts.
        /// </summary>
        public void LoadData(bool bReload, bool bRefreshButton = false)
        {
            if (IsLoading) return;
            IsLoading = true;

            // 开启Task再开启线程。避免UI遮罩出不来。
            Task.Run(async () =>
            {
                // Re-applies the configured language before loading, inside the task.
                Common.BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);

                // A full reload marks the next finish as a first load, so the default cycle range
                // is applied again.
                if (isFirstLoad == false && bReload == true)
                {
                    isFirstLoad = true;
                }

                // Waits at most five minutes (5 * 60 * 1000 ms) for any other tab's load. The
                // return value is not checked, so the load goes ahead either way.
                await LoadDataAsyncLock.WaitAsync(5 * 60 * 1000);

                if (_threadLoadCurve != null && _threadLoadCurve.IsAlive)
                {
                    _threadLoadCurve.Abort();
                }

                // The current CycleRangeParam is passed by reference, so the loader sees the range
                // as it is at this moment. bRefreshButton marks loads started from the refresh
                // button.
                BTSData.LoadCnd loadCnd = new BTSData.LoadCnd
                {
                    IsReload = bReload,
                    CycleRange = this.CycleRangeParam,
                    PrgressBar = null,
                    IsOnRefreshButton = bRefreshButton
                };

                // A background thread does not keep the process alive after the main window
                // closes. RunOpenFileThread receives loadCnd as its start argument.
                _threadLoadCurve = new Thread(_btsData.RunOpenFileThread);
                _threadLoadCurve.IsBackground = true;
                _threadLoadCurve.Start(loadCnd);
            });
        }

        /// <summary>
        /// Does nothing when loading failed. On success it redraws the curves before the grid and
        /// menu-head events, and per the existing note the order must stay that way.
        /// </summary>
        public void UpdateCurveAndList(bool isLoaded)
        {
            if (isLoaded)
            {
                if (_isLoadFirstTime)
                {
                    // The first load derives the rate type from the step information and applies
                    // it to every display before drawing.
                    var stepInfo = this._btsData.GetStep();
                    var rateType = this._btsData.GetRateType(stepInfo);
                    foreach (var tmp in this.ListCurveDisplay)
                    {
                        tmp.SetRateType(RuntimeData.SysConfig.SysUnit, rateType);
                    }
                    _isLoadFirstTime = false;
                }

                UpdateCurve();//不要在后面设置ItemsSource,切换罗技数量选项的时候ListView会往下排
                if (RefreshDataGridEvent != null)
                    RefreshDataGridEvent(this, null);

                if (InitMenuHeadEvent != null)
                    InitMenuHeadEvent(this, null);
            }
        }

        /// <summary>
        /// 绘制和刷新曲线，循环显示范围，单位等都会影响，所以放在一个方法中绘制单线或多线
        /// </summary>
        public void UpdateCurve()
        {
            try
            {
                // No curve data means nothing to draw. Units and scales are left untouched.
                if (_btsData.ListCurveData == null) return;
                // Ends up as the auxiliary-data scale of the last shown Y line and is then passed
                // to ResetScale. It starts at 1.
                double dClcMag = 1;//电容率的比例尺
                foreach (var curveItem in this.ListCurveDisplay)
                {
                    CurverItem curveParam = curveItem.CurverItem;
                    for (int i = 0; i < curveItem.CurverItem.YName.Count; i++)
                    {
                        if (curveItem.CurverItem.YName[i].IsShow)
                        {
                            UpdateSingleLine(curveItem, i);
                            dClcMag = AuxDataType.GetAuxDataScale9(curveItem.CurverItem.YName[i].AuxDataType);
                        }
                    }
                    // The curve-level magnitude uses the curve's own UnitIndex with no auxiliary
                    // type. The per-line magnitudes are handled in UpdateSingleLine.
                    curveItem.Curve.UnitMag = GetUnitMag(curveParam.UnitIndex, AuxDataType.type.none);
                    curveItem.Curve.ResetScale(true, true, -1, dClcMag);
                    // After a redraw, the chart cursor returns to None, the same mode as the
                    // "arrow" tool.
                    curveItem.Curve.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.None;
                }
                CurvorDrawing();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Redraws one Y line of one display. The old series is removed first so it is not drawn
        /// twice. The method also passes a channel range and a unit magnitude to the drawing call,
        /// both of which depend on the line type.
        /// </summary>
        private void UpdateSingleLine(CurveDisplay item, int yIndex)
        {
            // Re-splits the records by step on every call, so the split list matches the current
            // StepList and curve data.
            CurveSplit.SplitStepData(_btsData.StepList, _btsData.ListCurveData, _btsData.ListStepDataSplit);
            //重新计算单位，是因为曲线进度条改变之后曲线单位还是不变化
            double unitMag = this.GetUnitMag(item.CurverItem.YName[yIndex].UnitIndex, item.CurverItem.YName[yIndex].AuxDataType);
            item.Curve.RemoveCurver(item.CurverItem.YName[yIndex], "");
            // Stays double.MinValue unless the line is a current or voltage line and a channel is
            // available.
            double chRange = double.MinValue;//通道量程
            Unit.type unitType = Unit.GetUnitType(item.CurverItem.YName[yIndex].UnitIndex);
            // Density lines scale by 1 / Q0 of the curve parameter instead of the mass-based
            // magnitude.
            if (item.CurverItem.YName[yIndex].ParamType == ParamType.Density)
            {
                //如果是电容率
                unitMag = 1 / item.CurveParam.Q0;
            }
            else if (unitType == Unit.type.Current)
            {
                //如果是电流电源
                var chl = _btsData.GetChl();
                // The channel's current range is converted to amps. The voltage branch converts to
                // volts in the same way.
                if (chl != null)
                    chRange = SystemUnit.ToBaseValue(chl.GetCurrRange(), Unit.UnitIndex.A);
            }
            else if (unitType == Unit.type.Volt)
            {
                //计算道路量程
                var chl = _btsData.GetChl();
                if (chl != null)
                    chRange = SystemUnit.ToBaseValue((float)chl.VoltRange, Unit.UnitIndex.V);
            }
            // A category X axis with a DCap line switches to capacity prediction. The method
            // returns before the normal line drawing in every outcome of this branch.
            if (item.CurveParam.XType == AxisType.AxisCategory && item.CurveParam.ListYLine[yIndex].AxisType == LineAxisType.DCap)
            {
                // Prediction requires enterprise verification. Otherwise the user gets a tip and
                // nothing is drawn.
                if (!UcUserLoginViewModel.Instance.IsEnterpriseVerify)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        MessageBoxEx.ShowTip(Common.Resource.Resource.loginShowPreCurve, Common.Resource.Resource.tip);
                    }));
                    return;
                }

                // Prediction needs one contiguous span, so it is refused when explicit ranges are
                // set.
                if (this.CycleRangeParam.ListRange.Count > 0)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        MessageBoxEx.ShowTip(Common.Resource.Resource.continRangeGetPreCurve, Common.Resource.Resource.tip);
                    }));
                    return;
                }

                int startCycle = 0;
                int endCycle = 0;
                var dcapList = item.GetCycleDCapData(_btsData.ListCurveData, _btsData.ListStepDataSplit, yIndex,
                    RuntimeData.SysConfig.SysDA.EnableCapAccumulation, out startCycle, out endCycle);
                // A start or end of 0 from GetCycleDCapData means there are no usable cycles, so
                // the method returns without a message.
                if (startCycle == 0 || endCycle == 0) return;
                
                var prestartCycle = PreStartCycle;
                // Any value of 0 or less, or outside startCycle to endCycle, falls back to
                // endCycle. For example, with cycles 1 to 50, PreStartCycle 0 becomes 50, while 30
                // keeps the first 30 entries (30 - 1 + 1) and the prediction is drawn from cycle
                // 31 on.
                if (prestartCycle <= 0 || prestartCycle > endCycle || prestartCycle < startCycle)
                {
                    prestartCycle = endCycle;
                }
                dcapList = dcapList.GetRange(0, prestartCycle - startCycle + 1);
                endCycle = prestartCycle;

                PreStartCycle = prestartCycle;

                WpfCommon.Service.ReusltModelAnalytics<CapPredictionData> predictionData = null;

                var dcapListNew = ConvertHelper.DoubleListToFloatList(dcapList);

                // Fewer than three capacity points is rejected with a tip before the service is
                // called.
                if (dcapListNew.Count < 3)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        MessageBoxEx.ShowTip(Common.Resource.Resource.cycleCountLess3, Common.Resource.Resource.tip);
                    }));
                    return;
                }

                // Any zero capacity in the input blocks the prediction.
                if (dcapListNew.Count(cap => cap == 0) > 0)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        MessageBoxEx.ShowTip(Common.Resource.Resource.dcap0CanNotPredict, Common.Resource.Resource.tip);
                    }));
                    return;
                }

                predictionData = DataAnalysisService.GetCapPredictionData(item.CurveParam.BatModelName, dcapListNew);
                // A result is drawn only when one came back with ErrorCode 0 and a non-null
                // ResultItem. Any other outcome falls through to the error box below.
                if (predictionData != null && predictionData.ErrorCode == 0)
                {
                    if (predictionData?.ResultItem != null)
                    {
                        List<double> capData = ConvertHelper.FloatListToDoubleList(predictionData.ResultItem.pred_capacity);
                        item.DrawCycleDCapDataSingleLine(capData, yIndex, chRange, unitMag, endCycle + 1);
                        return;
                    }
                }

                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    // A null result shows a generic prediction-failure text. Otherwise the
                    // service's ErrorInfo is shown.
                    if (predictionData == null)
                    {
                        MessageBoxEx.ShowTip(Common.Resource.Resource.dCapPrediction + " " + Common.Resource.Resource.PredictiveFailure,
                            Common.Resource.Resource.error, null, MessageBoxType.Critical);
                        return;
                    }
                    MessageBoxEx.ShowTip(predictionData.ErrorInfo, Common.Resource.Resource.error, null, MessageBoxType.Critical);
                }));

                return;
            }

            // The normal path draws the line from the curve data and the step split. The
            // capacity-accumulation setting is passed through from the global configuration.
            item.DrawSingleLine(_btsData.ListCurveData, _btsData.ListStepDataSplit, yIndex, chRange, unitMag,
                RuntimeData.SysConfig.SysDA.EnableCapAccumulation);
        }

        /// <summary>
        /// 获取单位比例因子
        /// </summary>
        /// <param name="u"></param>
        private double GetUnitMag(Unit.UnitIndex u, AuxDataType.type t)
        {
            //获取活物质量
            double bmass = _btsData.GetBatteryMass(_btsData.GetStep());

            // The magnitude depends on the active-material mass of the current step, the unit and
            // the auxiliary-data type.
            return Common.Nda.Curve.GetRateScale(bmass, u, t);
        }

        /// <summary>
        /// 设置信号曲线单位
        /// </summary>
        public void UpdateSignalCurveUnit()
        {
            try
            {
                bool isUpdcurv = false;
                //更新曲线数据单位
                CurveDisplay.UpdateListCurveSignalUnit(RuntimeData.DACurveList, ref isUpdcurv, _btsData);
                // If the global curve list needed no unit change, the custom report and the
                // displays are left alone.
                if (!isUpdcurv) return;

                if (RuntimeData.SysConfig.SysDA.CustomReport != null)
                {
                    //更新自定义报表曲线单位
                    CurveDisplay.UpdateListCurveSignalUnit(RuntimeData.SysConfig.SysDA.CustomReport.ListCurve, ref isUpdcurv, _btsData);
                }
                foreach (var item in this.ListCurveDisplay)
                {
                    // Each display then takes the updated units from BTSData.
                    item.UpdateSignalCurveUnit(_btsData);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取当前选择的曲线
        /// </summary>
        /// <returns></returns>
        private CurveDisplay GetSelectCurve()
        {
            if (!string.IsNullOrEmpty(SelectedCurveName))
            {
                // Returns the first display whose CurveParam text equals the selected name. It
                // returns null when no name is selected or none matches.
                return this.ListCurveDisplay.Where(item => item.CurveParam.ToString() == SelectedCurveName).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 数据另存为
        /// </summary>
        /// <param name="strPath">文件路径</param>
        private void SaveAs(string strPath)
        {
            //先检查文件是否可以覆盖，不行就直接报错返回。
            if (ValueValidate.IsFileUsed(strPath))
            {
                MessageBoxEx.ShowError(Common.Resource.Resource.fileIsUsed);
                return;
            }

            // IsReload false together with SaveAsPath tells BTSData to write the current cycle
            // range to the new path.
            var loadCnd = new BTSData.LoadCnd
            {
                IsReload = false,
                CycleRange = CycleRangeParam,
                PrgressBar = null,
                SaveAsPath = strPath,
            };

            _btsData.StartSaveAsThrad(loadCnd);
        }

        public void RefreshLanguage()
        {
            //刷新曲线语言
            foreach (var curveItem in this.ListCurveDisplay)
            {
                curveItem.Curve.RefreshLanguage();
            }

            this.CurvorDrawing();

            _btsData.RefreshLanguage();
        }

        private void OnIsSelectChanged()
        {
            RefreshBtnEnable();
        }

        /// <summary>
        /// Only channel, ndc, nda and ndax data enable the file buttons. Every other open type
        /// disables them.
        /// </summary>
        public void RefreshBtnEnable()
        {
            //项目菜单初始化
            if (BTSDataa.OpenFileTypee == BTSData.OpenFileType.Chl ||
                BTSDataa.OpenFileTypee == BTSData.OpenFileType.Ndc ||
                BTSDataa.OpenFileTypee == BTSData.OpenFileType.Nda ||
                BTSDataa.OpenFileTypee == BTSData.OpenFileType.Ndax)
            {
                this.IsFileBtnEnable = true;
            }
            else
            {
                this.IsFileBtnEnable = false;
            }
        }

        public void MultiChlExportClick()
        {
            if (MultiChlExportClickedEvent != null)
                MultiChlExportClickedEvent(this, null);
        }

        public void CurveCompareClicked()
        {
            if (CurveCompareClickedEvent != null)
                CurveCompareClickedEvent(this, null);
        }

        public void OpenNewFile(string filePath)
        {
            if (OnOpenNewFileEvent != null)
                OnOpenNewFileEvent(this, new EventOpenFileArgs { FilePath = filePath });
        }

        /// <summary>
        /// Reacts to a configuration change on NORMAL pages only. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        public void OnConfigChanged(EventConfigArgs e)
        {
            try
            {
                if (PageType != DAPageType.NORMAL)
                {
                    return;
                }

                // 要清除一下。
                foreach (var cycle in this._btsData.AllCycleList)
                {
                    foreach (var stepd in cycle.ListStep)
                    {
                        stepd.HavePlat = false;
                        stepd.HaveSupCap = false;
                    }
                }

                var chl = _btsData.GetChl();
                // A changed cycle mode needs a full reload, which also resets the first-load
                // range.
                if (!e.GetCycleMode(chl).Equal(RuntimeData.SysConfig.SysDA.GetCycleMode(chl, this._btsData.GetNdaxConfig())))
                {
                    this.LoadData(true);
                }
                else if (e.OldDisplayCycleCount != RuntimeData.SysConfig.SysDA.DisplayCycleCount)
                {
                    // Only a contiguous range follows the new display count. Explicit ranges are
                    // kept and nothing is reloaded.
                    if (CycleRangeParam.ListRange.Count == 0)
                    {
                        // Uses the cycle count rather than CycleID. For example, 100 cycles with a
                        // count of 20 give Max 100 and Min 100 - 20 = 80, and a result of 0 or
                        // less becomes 1.
                        this.CycleRangeParam.Max = (uint)this._btsData.AllCycleList.Count;
                        int tmp = 1;
                        if (RuntimeData.SysConfig.SysDA.DisplayCycleCount != 0)
                        {
                            tmp = this._btsData.AllCycleList.Count - RuntimeData.SysConfig.SysDA.DisplayCycleCount;
                            if (tmp <= 0)
                            {
                                tmp = 1;
                            }
                        }
                        this.CycleRangeParam.Min = (uint)tmp;
                        this.LoadData(false);
                    }
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the tab's unit into the shared SysUnit, so every tab that reads the configuration
        /// sees it. NoticeRefreshConfigUnit then broadcasts the change.
        /// </summary>
        private void OnTimeUnitChanged()
        {
            var infoSys = RuntimeData.SysConfig.SysUnit.Clone();
            RuntimeData.SysConfig.SysUnit.DisplayTime = this.TimeUnit;

            if (TimeUnitChangedEvent != null)
                TimeUnitChangedEvent(this, null);

            SysconfigInit.NoticeRefreshConfigUnit();
        }

        /// <summary>
        /// Shows a modal filter dialog owned by the main window. If the user confirms, the filtered
        /// file opens in a new tab through OnOpenNewFileEvent.
        /// </summary>
        public void OnMenuItemDataFilter()
        {
            var win = new WinDataFilter(this.BTSDataa, this.BTSDataa.File);
            win.Owner = RuntimeData.MainWin;
            bool? result = win.ShowDialog();
            if (result == true)
            {
                OpenNewFile(win.FilterFilePath);
            }
        }

        public void OnMenuItemExport()
        {
            // No open file means there is nothing to export.
            if (this.BTSDataa.File == null)
            {
                return;
            }
            WinExoprtReport win = new WinExoprtReport(this.BTSDataa.File, this.BTSDataa);
            // The dialog limits input to the highest CycleID loaded and the highest step index in
            // StepList.
            win.CycleMax = cycleTo;
            win.MaxStepCount = this.BTSDataa.StepList.Max(item => item.StepIndex);
            win.Owner = RuntimeData.MainWin;
            win.ShowDialog();
        }

        //打开GITT对话框
        public void OnMenuItemGITT()
        {
            try
            {
                // There are three cases: no window or a closed one creates a new window; a visible
                // one is brought to the front; a hidden one is shown again as it is.
                if (winGitt == null || winGitt.IsClosed)
                {
                    winGitt = new WinGITT(this.BTSDataa.File, this.BTSDataa, RuntimeData.SysConfig, GittConfig.GetInstance());
                    winGitt.Show();
                }
                else if (winGitt.IsVisible)
                {
                    winGitt.Activate();
                }
                else
                {
                    winGitt.Show();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void OnMenuItemDCIR()
        {
            try
            {
                if (winDCIR == null || winDCIR.IsClosed)
                {
                    winDCIR = new WinDCIR(RuntimeData.SysConfig, DcirConfig.GetInstance(), this.BTSDataa.File, this.BTSDataa);

                    // Expands each explicit range inclusively. For example, ranges 1-1 and 3-5
                    // give cycles 1, 3, 4 and 5. Without explicit ranges, Min through Max is used.
                    if (this.CycleRangeParam.ListRange.Count > 0)
                    {
                        foreach (var item in CycleRangeParam.ListRange)
                        {
                            for (int i = item.X; i <= item.Y; i++)
                            {
                                winDCIR.ListCycleID.Add(i);
                            }
                        }
                    }
                    else
                    {
                        for (int i = (int)CycleRangeParam.Min; i <= (int)CycleRangeParam.Max; i++)
                        {
                            winDCIR.ListCycleID.Add(i);
                        }
                    }

                    winDCIR.Show();
                }
                else if (winDCIR.IsVisible)
                {
                    // A visible window is only activated, so its cycle list keeps the range it was
                    // opened with.
                    winDCIR.Activate();
                }
                else
                {
                    // Reshowing a hidden window first clears its cycle list and refills it from
                    // the current range.
                    winDCIR.ListCycleID.Clear();

                    if (this.CycleRangeParam.ListRange.Count > 0)
                    {
                        foreach (var item in CycleRangeParam.ListRange)
                        {
                            for (int i = item.X; i <= item.Y; i++)
                            {
                                winDCIR.ListCycleID.Add(i);
                            }
                        }
                    }
                    else
                    {
                        for (int i = (int)CycleRangeParam.Min; i <= (int)CycleRangeParam.Max; i++)
                        {
                            winDCIR.ListCycleID.Add(i);
                        }
                    }

                    winDCIR.Show();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs at most one queued action, then clears both LoadContinue and RunContinueFunc. That
        /// way a later load does not repeat it.
        /// </summary>
        void CheckContinueFunc()
        {
            if (LoadContinue == LoadContinueType.GITT)
                OnMenuItemGITT();
            else if (LoadContinue == LoadContinueType.DCIR)
                OnMenuItemDCIR();
            else if (LoadContinue == LoadContinueType.EXPORT)
                OnMenuItemExport();
            else if (LoadContinue == LoadContinueType.DATAFILTER)
                OnMenuItemDataFilter();

            LoadContinue = LoadContinueType.NONE;
            RunContinueFunc = false;
        }

        /// <summary>
        /// 波形选项折叠命令。
        /// </summary>
        public ICommand FlodCmd
        {
            get
            {
                // "Left" moves state 0 to 1 and state 2 to 0. Any other argument moves 0 to 2 and
                // 1 to 0. For example, "Left" while in state 1 leaves it at 1.
                return new RelayCommand<string>((item) =>
                {
                    if (item == "Left")
                    {
                        if(FlodType == 0)
                        {
                            FlodType = 1;
                        }
                        else if(FlodType == 2)
                        {
                            FlodType = 0;
                        }
                        
                    }
                    else
                    {
                        if (FlodType == 0)
                        {
                            FlodType = 2;
                        }
                        else if (FlodType == 1)
                        {
                            FlodType = 0;
                        }
                    }
                });
            }
        }

        /// <summary>
        ///  数据刷新命令
        /// </summary>
        public ICommand RefreshCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Only data opened from a channel can be refreshed. The reload marks itself as
                    // coming from the refresh button.
                    if (BTSDataa.OpenFileTypee != BTSData.OpenFileType.Chl)
                        return;

                    LoadData(true, true);
                });
            }
        }

        public ICommand CycleLayerClickCmd
        {
            get
            {
                // Same fold transitions as FlodCmd.
                return new RelayCommand<string>((item) =>
                {
                    if (item == "Left")
                    {
                        if (FlodType == 0)
                        {
                            FlodType = 1;
                        }
                        else if (FlodType == 2)
                        {
                            FlodType = 0;
                        }

                    }
                    else
                    {
                        if (FlodType == 0)
                        {
                            FlodType = 2;
                        }
                        else if (FlodType == 1)
                        {
                            FlodType = 0;
                        }
                    }
                });
            }
        }

        public ICommand StepLayerClickCmd
        {
            get
            {
                // Same fold transitions as FlodCmd.
                return new RelayCommand<string>((item) =>
                {
                    if (item == "Left")
                    {
                        if (FlodType == 0)
                        {
                            FlodType = 1;
                        }
                        else if (FlodType == 2)
                        {
                            FlodType = 0;
                        }
                    }
                    else
                    {
                        if (FlodType == 0)
                        {
                            FlodType = 2;
                        }
                        else if (FlodType == 1)
                        {
                            FlodType = 0;
                        }
                    }
                });
            }
        }

        public ICommand RecordLayerClickCmd
        {
            get
            {
                // Same fold transitions as FlodCmd.
                return new RelayCommand<string>((item) =>
                {
                    if (item == "Left")
                    {
                        if (FlodType == 0)
                        {
                            FlodType = 1;
                        }
                        else if (FlodType == 2)
                        {
                            FlodType = 0;
                        }
                    }
                    else
                    {
                        if (FlodType == 0)
                        {
                            FlodType = 2;
                        }
                        else if (FlodType == 1)
                        {
                            FlodType = 0;
                        }
                    }
                });
            }
        }

        /// <summary>
        ///  曲线工具栏功能
        /// </summary>
        public ICommand GraphicsToolCmd
        {
            get
            {
                return new RelayCommand<string>((type) =>
                {
                    // Without a selected curve nothing happens. Argument strings not listed in the
                    // switch are ignored.
                    var currCurve = GetSelectCurve();
                    if (currCurve != null)
                    {
                        switch (type)
                        {
                            case "hand":
                                currCurve.Curve.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.Hand;
                                break;
                            case "zoom":
                                currCurve.Curve.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.Zoom;
                                break;
                            case "flex":
                                currCurve.Curve.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.CrossRectangle;
                                break;
                            case "arrow":
                                currCurve.Curve.BTSGraphControl.ChartCursorType = BTSGraphControl.enumChartCursorType.None;
                                break;
                            case "reset":
                                currCurve.Curve.MenuClick_UndoAllZoom(null, new EventArgs());
                                break;
                            case "copy":
                                currCurve.Curve.BTSGraphControl.Copy();
                                break;
                            case "undo":
                                currCurve.Curve.BTSGraphControl.UndoZoom();
                                break;
                            case "redo":
                                currCurve.Curve.BTSGraphControl.RedoZoom();
                                break;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 数据另存为
        /// </summary>
        public ICommand SaveAsCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Microsoft.Win32.SaveFileDialog openDia = new Microsoft.Win32.SaveFileDialog();
                    // Starts in the directory last remembered in BTS.ini, if that directory still
                    // exists.
                    string tmpPath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveNda");
                    if (!string.IsNullOrWhiteSpace(tmpPath) && Directory.Exists(tmpPath))
                    {
                        openDia.InitialDirectory = tmpPath;
                    }

                    // Channel data can only be saved as .ndax. File data keeps its own .ndax, .nda
                    // or .ndf type, and any other extension defaults to .ndax.
                    if (this.Chl != null)
                    {
                        openDia.Filter = "*.ndax|*.ndax";
                    }
                    else
                    {

                        if (Path.GetExtension(FilePathName).ToLower() == ".ndax")
                        {
                            openDia.Filter = "*.ndax|*.ndax";
                        }
                        else if (Path.GetExtension(FilePathName).ToLower() == ".nda")
                        {
                            openDia.Filter = "*.nda|*.nda";
                        }
                        else if (Path.GetExtension(FilePathName).ToLower() == ".ndf")
                        {
                            openDia.Filter = "*.ndf|*.ndf";
                        }
                        else
                        {
                            openDia.Filter = "*.ndax|*.ndax";
                        }
                    }

                    openDia.Title = Common.Resource.Resource.SaveAs;
                    if (openDia.ShowDialog() == true)
                    {
                        // Remembers the chosen directory for the next save before starting the
                        // save.
                        IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveNda", Path.GetDirectoryName(openDia.FileName));
                        SaveAs(openDia.FileName);
                    }
                });
            }
        }

        /// <summary>
        /// 打开文件所在目录
        /// </summary>
        public ICommand OpenFileDirCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        string file = string.Empty;
                        // For ndc and channel data the main path of the Ndc object is used. For
                        // other types, the stored FilePathName is used.
                        if (this.BTSDataa.OpenFileTypee == BTSData.OpenFileType.Ndc ||
                            this.BTSDataa.OpenFileTypee == BTSData.OpenFileType.Chl)
                        {
                            file = this.BTSDataa.Ndc.FullFilePathMain;
                        }
                        else
                        {
                            file = this.BTSDataa.FilePathName;
                        }

                        if (string.IsNullOrWhiteSpace(file))
                        {
                            return;
                        }

                        // Forward slashes become backslashes before the path is checked and passed
                        // to explorer.
                        file = file.Replace("/", "\\");

                        if (File.Exists(file))
                        {
                            Process process = new Process();
                            process.StartInfo.FileName = "explorer";
                            if (File.Exists(file))
                            {
                                // Explorer opens the folder with the file selected.
                                process.StartInfo.Arguments = "/select,\"" + file + "\"";
                            }
                            else
                            {
                                process.StartInfo.Arguments = Path.GetDirectoryName(file);
                            }
                            process.Start();
                        }
                        else
                        {
                            // If the file is gone but its folder still exists, the folder is
                            // opened. If neither exists, nothing happens.
                            if (Directory.Exists(Path.GetDirectoryName(file)))
                            {
                                Process.Start("explorer.exe", "\"" + Path.GetDirectoryName(file) + "\"");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                });
            }
        }

        /// <summary>
        /// 日志灯点击
        /// </summary>
        public ICommand LogLightCmd
        {
            get
            {
                return new RelayCommand<string>((light) =>
                {
                });
            }
        }

        /// <summary>
        /// 数据调取命令
        /// </summary>
        public ICommand OpenDataFilterCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    OnMenuItemDataFilter();
                });
            }
        }

        /// <summary>
        /// 打开gitt命令
        /// </summary>
        public ICommand OpenGittCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    OnMenuItemGITT();
                });
            }
        }

        public ICommand OpenExportCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    OnMenuItemExport();
                });
            }
        }

        /// <summary>
        /// 打开dcir命令
        /// </summary>
        public ICommand OpenDcirCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    OnMenuItemDCIR();
                });
            }
        }

        /// <summary>
        /// 获取右键菜单项
        /// </summary>
        /// <returns></returns>
        List<RightMenuItem> GetRightMenuList()
        {
            // Builds one item for each entry of DAEnum.AllCollegeRigthMenuType. Separator entries
            // are flagged, and entries that have a list in CollegeSubRightMenuType get one child
            // item for each sub-type.
            var lstMenuItem = new List<RightMenuItem>();
            foreach (var item in DAEnum.AllCollegeRigthMenuType)
            {
                var type = new RightMenuItem();
                type.Type = item;
                type.Icon = GetRightMenuItemIcon(item);
                type.SubItems = new List<RightMenuItem>();

                if(item == RightMenuType.Separator)
                {
                    type.IsSeparator = true;
                }

                if (DAEnum.CollegeSubRightMenuType.ContainsKey(item))
                {
                    foreach (var SubItem in DAEnum.CollegeSubRightMenuType[item])
                    {
                        var SubType = new RightMenuItem();
                        SubType.Type = SubItem;
                        SubType.Icon = GetRightMenuItemIcon(SubItem);
                        type.SubItems.Add(SubType);
                    }
                }
                lstMenuItem.Add(type);
            }
            return lstMenuItem;
        }
       
        /// <summary>
        /// Every icon is 14 by 14. Only Copy, Statistics and Report receive geometry from
        /// application resources; every other type gets an icon with no paths.
        /// </summary>
        MultiPathIcon GetRightMenuItemIcon(RightMenuType menuType)
        {
            var icon = new MultiPathIcon();
            icon.Width = 14;
            icon.Height = 14;

            switch (menuType)
            {
                case RightMenuType.Copy:
                    icon.Path1 = (Geometry)Application.Current.Resources["iconPath_da_DataArea_Copy"];
                    break;

                case RightMenuType.Statistics:
                    icon.Path1 = (Geometry)Application.Current.Resources["iconPath_da_DataArea_CycleStatistics1"];
                    icon.Path2 = (Geometry)Application.Current.Resources["iconPath_da_DataArea_CycleStatistics2"];
                    icon.FillBrush2 = (Brush)(SolidColorBrush)Application.Current.Resources["TempBoxBrush"];
                    break;

                case RightMenuType.Report:
                    icon.Path1 = (Geometry)Application.Current.Resources["iconPath_da_exportReport1"];
                    icon.Path2 = (Geometry)Application.Current.Resources["iconPath_da_exportReport2"];
                    icon.FillBrush2 = new SolidColorBrush(Color.FromRgb(0x77, 0xac, 0x22));
                    break;
            }

            return icon;
        }

        void MenuItemCollapseUp()
        {

        }

        #endregion

        /// <summary>
        /// NONE is the default and means no action is queued. The other values choose what
        /// CheckContinueFunc opens after loading.
        /// </summary>
        public enum LoadContinueType
        {
            NONE,       // 默认
            GITT,
            DCIR,
            EXPORT,
            DATAFILTER,
        }
    }    
}
