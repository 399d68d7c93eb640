/*
 * Builds a battery-data curve comparison: test files and channels become line series drawn on one
 * chart per configured comparison curve, plus display rows for a whole file, one cycle or one
 * step, whose check boxes show or hide those series. Files wait in CurveFileList and load one at a
 * time on a background thread, in the chain LoadNextFile, RunThreadLoadFile, OnLoadFinish,
 * LoadNextFile, until no checked unloaded file is left. Each loaded file is split according to
 * SelectDataType. Its LineItems are stored in _dicSubLines under keys built from the chart text,
 * the Y axis and a line name, and the remove, recolor, hide and highlight paths rebuild those keys
 * to find them again. Check-box handlers do their work on new threads or through the dispatcher,
 * with flag pairs that stop bulk changes from firing per-row handlers, and drawing goes through a
 * static lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using BTSDALib;
using Common;
using Common.Nda;
using Common.Ndc;
using Common.Ndf;
using Curve;
using Infrastructure.Core;
using Infrastructure.Utils;
using Microsoft.Win32;
using WpfBTSDALib.Models;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using RelayCommand = Infrastructure.Core.RelayCommand;
using WpfCommon;
using ValmeDex;
using WinStartType = WpfCommon.WinStartType;
using RateType = Common.Step.RateType;
using UnitIndex = Common.Unit.UnitIndex;
using type = Common.StepType.type;
using static Common.Nda.Curve;

namespace WpfBTSDALib.ViewModel
{
    /// <summary>
    /// View model for one comparison panel. Callers set ListChl, ListNdaPath and StartType before
    /// calling Init, and bindings follow its collections, counters and commands through
    /// PropertyChanged.
    /// </summary>
    public class UcDACurveCompareViewModel : INotifyPropertyChanged
    {
        #region Var

        /// <summary>
        /// Handed out as CurveIndex to each new file item in creation order and never decremented
        /// or reset, so GetPos can keep display rows grouped by file in the order the files were
        /// added.
        /// </summary>
        private int _curveIndex;
        /// <summary>
        /// Backing field for isAddingFile; it is true only while a batch of file rows is being
        /// appended in Init or AddFile.
        /// </summary>
        private bool _isAddingFile;

        /// <summary>
        /// Raised by MultiChlReportCmd with null event args; this class does nothing else with the
        /// export request.
        /// </summary>
        public event EventHandler MultiChlExportClickedEvent;
        /// <summary>
        /// Raised at the end of RefreshParamListIndex, after every display row has been renumbered.
        /// </summary>
        public event EventHandler RefreshParamIndexEvent;
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public property

        /// <summary>
        /// Channels that Init wraps as file entries; this class reads it only in Init. The setter
        /// compares by reference, so changing items inside the same list raises no notification.
        /// </summary>
        public List<Channel> ListChl
        {
            get => _listChl;
            set
            {
                if (Equals(ListChl, value)) return;
                _listChl = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// File paths that Init wraps as file entries after the channels; a null list is skipped.
        /// </summary>
        public List<string> ListNdaPath
        {
            get => _listNdaPath;
            set
            {
                if (Equals(ListNdaPath, value)) return;
                _listNdaPath = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// One CurveDisplay per visible comparison curve, rebuilt by InitCurve. Every drawing,
        /// unit, color and visibility loop walks this list. As a public field, it raises no change
        /// notification.
        /// </summary>
        public List<CurveDisplay> ListCurveDisplay = new List<CurveDisplay>();

        /// <summary>
        /// While true, FileCheckedChanged returns at once, so loading for a batch of new rows
        /// starts once, through LoadNextFile, after the batch is complete.
        /// </summary>
        public bool isAddingFile { get => _isAddingFile; private set { if (_isAddingFile != value) { _isAddingFile = value; OnPropertyChanged(); } } }

        /// <summary>
        /// Copied onto each file model only when that model is created; models that already exist
        /// keep their old value when this changes.
        /// </summary>
        public WinStartType StartType
        {
            get => _startType;
            set
            {
                if (_startType == value) return;
                _startType = value;
                // Raising a change for AddFileCmd makes bindings re-read its getter, which builds
                // a new RelayCommand on every read.
                OnPropertyChanged(nameof(AddFileCmd));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The file rows. Its order is the order LoadNextFile loads in, and RefreshLoadInfo counts
        /// from it.
        /// </summary>
        public ThreadSafeObservableCollection<CurveCompareFileModel> CurveFileList
        {
            get => _curveFileList;
            set
            {
                if (Equals(CurveFileList, value)) return;
                _curveFileList = value;
                OnPropertyChanged(nameof(AddFileCmd));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// State of the check-all-files box. OnIsDisplayAllFileChanged runs before the
        /// notification; it does nothing when OnRefreshDisplayAllFile is only syncing the box to
        /// the rows.
        /// </summary>
        public bool IsDisplayAllFile
        {
            get => _isDisplayAllFile;
            set
            {
                if (_isDisplayAllFile == value) return;
                _isDisplayAllFile = value;
                // Pushes the new value onto every file row and starts reloading or removing curves
                // for them.
                OnIsDisplayAllFileChanged();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Display rows for loaded files. SelectDataTypeChanged replaces the whole collection
        /// instead of clearing it.
        /// </summary>
        public ThreadSafeObservableCollection<CurveCompareDisplayParamModel> DisplayParamList
        {
            get => _displayParamList;
            set
            {
                if (Equals(DisplayParamList, value)) return;
                _displayParamList = value;
                OnPropertyChanged(nameof(AddFileCmd));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// State of the check-all-rows box. It works the same way as IsDisplayAllFile, through
        /// OnIsDisplayAllParamChanged and IsRefreshingDisplayAllParam.
        /// </summary>
        public bool IsDisplayAllParam
        {
            get => _isDisplayAllParam;
            set
            {
                if (_isDisplayAllParam == value) return;
                _isDisplayAllParam = value;
                OnIsDisplayAllParamChanged();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 当前选中的曲线
        /// </summary>
        public string SelectedCurveName
        {
            get => _selectedCurveName;
            set
            {
                // The comparison is ordinal. GetSelectCurve matches this value against
                // CurveParam.ToString(), so it must be exactly that text.
                if (string.Equals(_selectedCurveName, value, StringComparison.Ordinal)) return;
                _selectedCurveName = value;
                // Bindings re-read GraphicsToolCmd, although its command looks up the selected
                // curve again each time it runs.
                OnPropertyChanged(nameof(GraphicsToolCmd));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 0：按循环展示，1：按工步，2：不分割
        /// </summary>
        public int SelectDataType
        {
            get => _selectDataType;
            set
            {
                if (_selectDataType == value) return;
                // The setter only stores the mode. Lines and rows are rebuilt only when
                // SelectDataTypeChanged is called, and UpdateCurve, RemoveCurve and ResetColor all
                // branch on the current value.
                _selectDataType = value;
                OnPropertyChanged(nameof(AddFileCmd));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 文件总数
        /// </summary>
        public int FileCount
        {
            // FileCount, LoadCount, UnloadCount and FailedCount are recomputed together by
            // RefreshLoadInfo and are not set anywhere else in this class.
            get => _fileCount;
            set
            {
                if (_fileCount == value) return;
                _fileCount = value;
                OnPropertyChanged(nameof(AddFileCmd));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 已加载的文件数
        /// </summary>
        public int LoadCount
        {
            get => _loadCount;
            set
            {
                if (_loadCount == value) return;
                _loadCount = value;
                OnPropertyChanged(nameof(AddFileCmd));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 未加载的文件数
        /// </summary>
        public int UnloadCount
        {
            get => _unloadCount;
            set
            {
                if (_unloadCount == value) return;
                _unloadCount = value;
                OnPropertyChanged(nameof(AddFileCmd));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 文件打开失败计数
        /// </summary>
        public int FailedCount
        {
            // Counts items whose file open returned null or whose load threw inside
            // RunThreadLoadFile.
            get => _failedCount;
            set
            {
                if (_failedCount == value) return;
                _failedCount = value;
                OnPropertyChanged(nameof(AddFileCmd));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set to true by whoever starts background work. The load chain clears it only when no
        /// further load thread was started, and SelectDataTypeChanged refuses to run while it is
        /// true.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value) return;
                _isLoading = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Var

        private List<Channel> _listChl = new List<Channel>();
        private List<string> _listNdaPath = new List<string>();
        /// <summary>
        /// Starts as OneTenthRate and is overwritten by each loaded file that has a step and a
        /// non-blank battery mass, so the last such file wins. UpdateCurveUnit reads it, and
        /// OnLoadFinish applies it to the charts once.
        /// </summary>
        private RateType _rateType = RateType.OneTenthRate;
        private WinStartType _startType;

        private ThreadSafeObservableCollection<CurveCompareFileModel> _curveFileList = new ThreadSafeObservableCollection<CurveCompareFileModel>();
        /// <summary>
        /// Both check-all boxes start checked, matching the new rows, which LoadNextFile treats as
        /// eligible to load.
        /// </summary>
        private bool _isDisplayAllFile = true;

        private ThreadSafeObservableCollection<CurveCompareDisplayParamModel> _displayParamList = new ThreadSafeObservableCollection<CurveCompareDisplayParamModel>();
        private bool _isDisplayAllParam = true;

        private string _selectedCurveName;
        private int _selectDataType;
        private int _fileCount;
        private int _loadCount;
        private int _unloadCount;
        private int _failedCount;
        private bool _isLoading;

        /// <summary>
        /// Set while OnRefreshDisplayAllParam writes IsDisplayAllParam, so the setter's handler
        /// does not push the synced value back onto every row.
        /// </summary>
        private bool IsRefreshingDisplayAllParam;
        private bool IsRefreshingDisplayAllFile;
        /// <summary>
        /// Set while a bulk loop writes IsChecked on every file row, so
        /// Fileitem_CheckedChangedEvent ignores each per-row event; the bulk caller then handles
        /// all rows in one pass.
        /// </summary>
        private bool IsDisplayAllFileChanging;
        private bool IsDisplayAllParamChanging;

        /// <summary>
        /// Static, so every instance of this view model shares it; CurvorDrawing holds it while
        /// drawing all charts.
        /// </summary>
        public static readonly object CurveDrawingAsyncLock = new object();

        #endregion

        /// <summary>
        /// Maps a key to the LineItems drawn for it. The key is chart text + Y axis type + "-" +
        /// line name, and the line name is the file text with "_n" appended for the n-th cycle or
        /// step split. For example, chart "C", axis "Y1" and file "A" give "CY1-A", and "CY1-A_2"
        /// for the second split.
        /// </summary>
        private readonly Dictionary<string, List<LineItem>> _dicSubLines =
            new Dictionary<string, List<LineItem>>();

        /// <summary>
        /// Lets OnLoadFinish apply the rate type to the charts only after the first file finishes
        /// loading.
        /// </summary>
        private bool _isLoadFirstTime = true;

        public UcDACurveCompareViewModel()
        {
            // Restores the saved split mode, defaulting to 2 (no split). PropertyChanged has no
            // subscribers yet at this point.
            SelectDataType = BTSAuto81.ReadInt("CurveCompareMode", "2");
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The CallerMemberName attribute fills in the calling property's name when no name is
            // passed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region public method

        /// <summary>
        /// 初始化比较曲线编辑面板中的数据
        /// </summary>
        public void Init()
        {
            // Charts must exist before any file finishes loading, because OnLoadFinish draws into
            // ListCurveDisplay.
            InitCurve();
            isAddingFile = true;
            if (ListChl != null)
            {
                foreach (Channel item in ListChl)
                {
                    // Channels get lower CurveIndex values than paths, so their rows sort first in
                    // DisplayParamList.
                    CurverComperItem curveItem = new CurverComperItem(item) {CurveIndex = _curveIndex++};
                    // Colors slots 0 to 3 hold the defaults for Y1 to Y4; ResetLineColor reads the
                    // same slots by axis name.
                    curveItem.Colors[0] = SysconfigInit.GetDefaultYColor(YAxisType.Y1);
                    curveItem.Colors[1] = SysconfigInit.GetDefaultYColor(YAxisType.Y2);
                    curveItem.Colors[2] = SysconfigInit.GetDefaultYColor(YAxisType.Y3);
                    curveItem.Colors[3] = SysconfigInit.GetDefaultYColor(YAxisType.Y4);
                    CurveCompareFileModel fileModel = new CurveCompareFileModel(curveItem) {StartType = StartType};
                    // The check event feeds loading and removal, and the color event feeds
                    // ResetColor.
                    fileModel.CheckedChangedEvent += Fileitem_CheckedChangedEvent;
                    fileModel.ColorChangedEvent += Fileitem_ColorChangedEvent;
                    CurveFileList.Add(fileModel);
                }
            }

            // Paths are wrapped the same way as channels, with the next CurveIndex values.
            if (ListNdaPath != null)
            {
                foreach (string path in ListNdaPath)
                {
                    CurverComperItem curveItem = new CurverComperItem(path) {CurveIndex = _curveIndex++};
                    curveItem.Colors[0] = SysconfigInit.GetDefaultYColor(YAxisType.Y1);
                    curveItem.Colors[1] = SysconfigInit.GetDefaultYColor(YAxisType.Y2);
                    curveItem.Colors[2] = SysconfigInit.GetDefaultYColor(YAxisType.Y3);
                    curveItem.Colors[3] = SysconfigInit.GetDefaultYColor(YAxisType.Y4);
                    CurveCompareFileModel fileModel = new CurveCompareFileModel(curveItem) {StartType = StartType};
                    fileModel.CheckedChangedEvent += Fileitem_CheckedChangedEvent;
                    fileModel.ColorChangedEvent += Fileitem_ColorChangedEvent;
                    CurveFileList.Add(fileModel);
                }
            }

            // Cleared before LoadNextFile so that check events after this point are handled
            // normally.
            isAddingFile = false;
            // Starts the first checked, unloaded file; later files follow through OnLoadFinish.
            LoadNextFile();
        }

        /// <summary>
        /// 写入比较曲线编辑面板中要显示的曲线
        /// </summary>
        public void InitCurve()
        {
            // Rebuilds the charts from RuntimeData.CompareCurveList. Lines already drawn on the
            // old CurveDisplay objects are not carried over.
            ListCurveDisplay.Clear();
            foreach (CurveParam item in RuntimeData.CompareCurveList)
            {
                // Skips hidden curves and any curve with a Y line of AccCap type. The cast to int
                // is needed because the Y line uses a different enum type than YAxisType.
                if (!item.ListYLine.Any(tempItem => (int) tempItem.AxisType == (int) YAxisType.AccCap) && item.IsShow)
                {
                    // Built with OneTenthRate; the loaded rate type is applied later by
                    // SetRateType in OnLoadFinish.
                    CurveDisplay curve = new CurveDisplay(item, RuntimeData.SysConfig.SysUnit, RateType.OneTenthRate);
                    ListCurveDisplay.Add(curve);
                }
            }

            // Brings axis units and titles in line with the system unit settings right after the
            // charts are created.
            UpdateCurveUnit();
        }

        /// <summary>
        /// 更新单位
        /// </summary>
        public void UpdateCurveUnit()
        {
            foreach (CurveDisplay curveDisplay in ListCurveDisplay)
            {
                // The target X unit comes from the system unit settings, for the X axis type and
                // the current _rateType.
                UnitIndex uIndex = RuntimeData.SysConfig.SysUnit.GetUnitIndex(UnitType(curveDisplay.CurveParam.XType, _rateType));
                // Ratio of new to old scale. For example, old scale 1 and new scale 1000 multiply
                // UnitMag by 1000; calling again with an unchanged unit gives a ratio of 1, so
                // repeated calls stay consistent.
                double unitMagValue = Unit.GetScale(uIndex) / Unit.GetScale(curveDisplay.Curve.XUnitIndex);
                curveDisplay.Curve.UnitMag *= unitMagValue;
                curveDisplay.Curve.GraphPane.XAxis.Scale.UnitMag *= unitMagValue;
                // Stores the new unit so the next call computes its ratio from it.
                curveDisplay.Curve.XUnitIndex = uIndex;
                string xUnit = Unit.GetUnit(curveDisplay.Curve.XUnitIndex);
                // Appends the unit in brackets to the axis title unless it is blank or an inverse
                // hour or minute unit, which show the bare name.
                if (!String.IsNullOrWhiteSpace(xUnit) && curveDisplay.Curve.XUnitIndex != UnitIndex.InverseHour &&
                    curveDisplay.Curve.XUnitIndex != UnitIndex.InverseMinute)
                {
                    curveDisplay.Curve.GraphPane.XAxis.Title.Text = curveDisplay.CurverItem.XName + "(" + xUnit + ")";
                }
                else
                {
                    curveDisplay.Curve.GraphPane.XAxis.Title.Text = curveDisplay.CurverItem.XName;
                }

                // Stops at the shorter of the curve's Y lines and the item's Y names so both lists
                // can be indexed together.
                for (int i = 0;
                    i < Math.Min(curveDisplay.CurveParam.ListYLine.Count, curveDisplay.CurverItem.YName.Count);
                    i++)
                {
                    // Aux data lines take their unit from the aux data type rather than from the
                    // axis type.
                    if ((int) curveDisplay.CurveParam.ListYLine[i].AxisType == (int) YAxisType.AuxData)
                    {
                        uIndex = RuntimeData.SysConfig.SysUnit.GetUnitIndex(
                            AuxDataType.UnitType(curveDisplay.CurveParam.ListYLine[i].AuxDataType));
                    }
                    else
                    {
                        uIndex = RuntimeData.SysConfig.SysUnit.GetUnitIndex(UnitType(
                            curveDisplay.CurveParam.ListYLine[i].AxisType,
                            _rateType));
                    }

                    // Same new-over-old ratio as for X, stored back into the Y name before the
                    // axes are rescaled.
                    unitMagValue = Unit.GetScale(uIndex) / Unit.GetScale(curveDisplay.CurverItem.YName[i].UnitIndex);
                    curveDisplay.CurverItem.YName[i].UnitIndex = uIndex;
                    // Several lines, from different files or splits, can share one Y axis; the set
                    // makes sure each axis is multiplied by the ratio only once.
                    HashSet<Axis> scaledAxes = new HashSet<Axis>();
                    // The two-argument lookup gathers lines under every key that starts with this
                    // chart and Y item, across all files and splits.
                    foreach (LineItem lineItem in LookForCurver(curveDisplay.CurverItem.GetText(),
                        curveDisplay.CurverItem.YName[i]))
                    {
                        Axis axis = lineItem.GetYAxis(curveDisplay.Curve.GraphPane);
                        if (axis != null)
                        {
                            axis.Title.Text = curveDisplay.CurverItem.YName[i].YTextWithUnit();
                            if (scaledAxes.Add(axis)) axis.Scale.UnitMag *= unitMagValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 语言变更。曲线重绘
        /// </summary>
        public void RefreshLanguage()
        {
            // Each chart refreshes its own texts, then all charts are redrawn and the display rows
            // refresh their text.
            foreach (CurveDisplay curveDisplay in ListCurveDisplay)
            {
                curveDisplay.Curve.RefreshLanguage();
            }
            // Redraws the charts after their texts change.
            CurvorDrawing();

            foreach (CurveCompareDisplayParamModel param in DisplayParamList)
            {
                param.RefreshDisplay();
            }
        }

        /// <summary>
        /// 曲线绘制
        /// </summary>
        public void CurvorDrawing()
        {
            try
            {
                // Holding the static lock keeps drawing from different threads one at a time.
                lock (CurveDrawingAsyncLock)
                {
                    using (new FuncTime("CurvorDrawing", 100d, false))
                    {
                        foreach (CurveDisplay curveDisplay in ListCurveDisplay)
                        {
                            curveDisplay.CurveDrawing();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are logged and swallowed, so callers continue.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 重新加载所有文件中已勾选显示的曲线
        /// </summary>
        private void RefreshAllCurve()
        {
            // Runs on the thread started by SelectDataTypeChanged; this worker and the other
            // workers here call RefreshLanguage first.
            Common.BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
            IsLoading = true;
            //清除历史数据
            foreach (var item in ListCurveDisplay)
            {
                // Removes every line from every chart before lines are added again in the current
                // split mode.
                item.Curve.GraphPane.CurveList.Clear();
            }

            foreach (CurveCompareFileModel fileModel in CurveFileList)
            {
                // Only checked files that loaded successfully are redrawn; unloaded or failed
                // files are left out.
                if (fileModel.IsChecked)
                {
                    CurverComperItem curveItem = fileModel.CurveItem;
                    if (curveItem != null && curveItem.OpenStatuss == CurverComperItem.OpenStatus.LoadOK)
                    {
                        UpdateCurve(curveItem);
                    }
                }
            }

            // After all files are added: draw once, renumber the rows, then sync the
            // check-all-rows box.
            CurvorDrawing();
            RefreshParamListIndex();
            OnRefreshDisplayAllParam();
            IsLoading = false;
        }

        public List<LineItem> LookForCurver(string strCurveName, CurverLineItem yName, string strLineName)
        {
            // Exact key, the same format UpdateSingleLine uses; yName is turned into text by
            // string concatenation.
            string key = strCurveName + yName + "-" + strLineName;
            lock (_dicSubLines)
            {
                if (_dicSubLines.ContainsKey(key))
                {
                    // Returns a copy, so the caller can iterate outside the lock while AddCurve
                    // may append to the stored list.
                    return new List<LineItem>(_dicSubLines[key]);
                }
            }

            // An empty list, not null, when the key is absent.
            return new List<LineItem>();
        }

        private List<LineItem> LookForCurver(string strCurveName, CurverLineItem yName)
        {
            // Prefix of the keys to collect; no "-" or line name is added, so every file and split
            // for this chart and Y item matches.
            string key = strCurveName + yName;
            List<LineItem> listReturn = new List<LineItem>();
            lock (_dicSubLines)
            foreach (KeyValuePair<string, List<LineItem>> keyValuePair in _dicSubLines)
            {
                // An index of 0 means the key starts with the prefix. The lock is held for the
                // whole enumeration.
                if (keyValuePair.Key.IndexOf(key) == 0)
                {
                    listReturn.AddRange(keyValuePair.Value);
                }
            }

            return listReturn;
        }

        /// <summary>
        /// 获取包含选择曲线操作的曲线
        /// </summary>
        private CurveDisplay GetSelectCurve()
        {
            // Returns null when no curve name is selected, or when no curve matches it.
            if (!string.IsNullOrEmpty(SelectedCurveName))
            {
                // The first chart whose CurveParam text equals the selected name.
                return ListCurveDisplay
                    .Where(item => item.CurveParam.ToString() == SelectedCurveName)
                    .FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// 文件选择
        /// </summary>
        public void AddFile()
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                // One filter entry covering .nda, .ndax and .ndf files.
                dlg.Filter = "*.nda,*.ndax,*.ndf|*.nda;*.ndax;*.ndf";
                // The last used folder is read from the BTS.ini document settings; it is used only
                // if it is non-blank and still exists.
                string strDefaultDir =
                    IniFile.ReadDocuments("BTS.ini", "DefaultDir", "CurverCompare", "",
                        1024);
                if (!String.IsNullOrWhiteSpace(strDefaultDir) && Directory.Exists(strDefaultDir))
                {
                    dlg.InitialDirectory = strDefaultDir;
                }

                dlg.Multiselect = true;
                bool? result = dlg.ShowDialog();
                // ShowDialog returns a nullable bool, so only an explicit OK continues.
                if (result.HasValue && result.Value)
                {
                    // Saves the folder of FileName, the first selected file, for the next time the
                    // dialog opens.
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "CurverCompare", System.IO.Path.GetDirectoryName(dlg.FileName));
                    isAddingFile = true;
                    foreach (string fileName in dlg.FileNames)
                    {
                        // Skips a path already listed. Existing entries of Ndc type do not count,
                        // so the same path can appear beside an Ndc entry.
                        bool bHaveFile = false;
                        foreach (CurveCompareFileModel fileItem in CurveFileList)
                        {
                            CurverComperItem curveItem = fileItem.CurveItem;
                            if (curveItem != null)
                            {
                                // Matching is by exact string equality of the path.
                                if (curveItem.FileTypee != CurverComperItem.FileType.Ndc && curveItem.NadFilePath == fileName)
                                {
                                    bHaveFile = true;
                                    break;
                                }
                            }
                        }

                        if (!bHaveFile)
                        {
                            CurverComperItem curveItem = new CurverComperItem(fileName) {CurveIndex = _curveIndex++};
                            curveItem.Colors[0] = SysconfigInit.GetDefaultYColor(YAxisType.Y1);
                            curveItem.Colors[1] = SysconfigInit.GetDefaultYColor(YAxisType.Y2);
                            curveItem.Colors[2] = SysconfigInit.GetDefaultYColor(YAxisType.Y3);
                            curveItem.Colors[3] = SysconfigInit.GetDefaultYColor(YAxisType.Y4);
                            CurveCompareFileModel fileModel = new CurveCompareFileModel(curveItem) {StartType = StartType};
                            fileModel.CheckedChangedEvent += Fileitem_CheckedChangedEvent;
                            fileModel.ColorChangedEvent += Fileitem_ColorChangedEvent;
                            CurveFileList.Add(fileModel);
                        }
                    }

                    // Loading starts before the counts are refreshed, so the new rows are counted
                    // as not yet loaded.
                    isAddingFile = false;
                    LoadNextFile();
                    RefreshLoadInfo();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 文件删除
        /// </summary>
        /// <param name="curveItem"></param>
        public void RemoveCurve(CurverComperItem curveItem)
        {
            // Holds the line map lock for all charts, so keys and chart lines are removed
            // together.
            lock (_dicSubLines)
            foreach (CurveDisplay curveDisplay in ListCurveDisplay)
            {
                CurverItem curverItem = curveDisplay.CurverItem;
                // Automatic line selection is off while lines are removed and is turned back on
                // once this chart is done.
                curveDisplay.Curve.IsSelectLineAuto = false;
                for (int i = 0; i < curveDisplay.CurverItem.YName.Count; i++)
                {
                    // Cycle mode: removes the key without a suffix, then "_1" to "_n" for n cycle
                    // splits. For example, three cycles give file keys A, A_1, A_2 and A_3.
                    if (SelectDataType == 0)
                    {
                        // The key without a suffix covers lines added without splitting, for
                        // instance when the X axis does not split.
                        string key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                     curveItem.Text();
                        if (_dicSubLines.ContainsKey(key))
                        {
                            foreach (LineItem item in _dicSubLines[key])
                            {
                                if (curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Contains(item))
                                {
                                    curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Remove(item);
                                }
                            }

                            _dicSubLines.Remove(key);
                        }

                        // This relies on ListCycleDataSplit still having the count it had when the
                        // lines were added; UpdateAfterCurveEdit removes curves before clearing
                        // these lists for that reason.
                        for (int index = 0; index < curveItem.ListCycleDataSplit.Count; index++)
                        {
                            key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                  curveItem.Text() + "_" + (index + 1).ToString();
                            if (_dicSubLines.ContainsKey(key))
                            {
                                foreach (LineItem item in _dicSubLines[key])
                                {
                                    if (curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Contains(item))
                                    {
                                        curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Remove(item);
                                    }
                                }

                                _dicSubLines.Remove(key);
                            }
                        }
                    }
                    else if (SelectDataType == 1)
                    {
                        // Step mode works the same way, with the suffix count bounded by
                        // ListStepDataSplit.
                        string key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                     curveItem.Text();
                        if (_dicSubLines.ContainsKey(key))
                        {
                            foreach (LineItem item in _dicSubLines[key])
                            {
                                if (curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Contains(item))
                                {
                                    curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Remove(item);
                                }
                            }

                            _dicSubLines.Remove(key);
                        }

                        // Step split keys run from "_1" to "_n", one for each step split.
                        for (int index = 0; index < curveItem.ListStepDataSplit.Count; index++)
                        {
                            key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                  curveItem.Text() + "_" + (index + 1).ToString();
                            if (_dicSubLines.ContainsKey(key))
                            {
                                foreach (LineItem item in _dicSubLines[key])
                                {
                                    if (curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Contains(item))
                                    {
                                        curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Remove(item);
                                    }
                                }

                                _dicSubLines.Remove(key);
                            }
                        }
                    }
                    else
                    {
                        // No-split mode never adds suffixes, so only the plain key is removed.
                        string key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                     curveItem.Text();
                        if (_dicSubLines.ContainsKey(key))
                        {
                            foreach (LineItem item in _dicSubLines[key])
                            {
                                if (curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Contains(item))
                                {
                                    curveDisplay.Curve.BTSGraphControl.GraphPane.CurveList.Remove(item);
                                }
                            }

                            _dicSubLines.Remove(key);
                        }
                    }
                }

                curveDisplay.Curve.IsSelectLineAuto = true;
            }

            //清除Display中的参数信息
            foreach (CurveCompareDisplayParamModel model in DisplayParamList.Where(item =>
                item.CurveItem != null && item.CurveItem == curveItem).ToList())
            {
                DisplayParamList.Remove(model);
            }
        }

        /// <summary>
        /// 曲线颜色重置
        /// </summary>
        /// <param name="curveItem"></param>
        private void ResetColor(CurverComperItem curveItem)
        {
            // Walks the same keys as RemoveCurve for the current mode and applies the file's
            // colors to each line.
            lock (_dicSubLines)
            foreach (CurveDisplay curveDisplay in ListCurveDisplay)
            {
                CurverItem curverItem = curveDisplay.CurverItem;
                for (int i = 0; i < curveDisplay.CurverItem.YName.Count; i++)
                {
                    // The suffixed keys depend on the split counts, just as in RemoveCurve.
                    if (SelectDataType == 0)
                    {
                        string key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                     curveItem.Text();
                        if (_dicSubLines.ContainsKey(key))
                        {
                            foreach (LineItem item in _dicSubLines[key])
                            {
                                ResetLineColor(item, curveDisplay.CurverItem.YName[i].YAxisType,
                                    curveItem.Colors);
                            }
                        }

                        for (int index = 0; index < curveItem.ListCycleDataSplit.Count; index++)
                        {
                            key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                  curveItem.Text() + "_" + (index + 1).ToString();
                            if (_dicSubLines.ContainsKey(key))
                            {
                                foreach (LineItem item in _dicSubLines[key])
                                {
                                    ResetLineColor(item, curveDisplay.CurverItem.YName[i].YAxisType,
                                        curveItem.Colors);
                                }
                            }
                        }
                    }
                    else if (SelectDataType == 1)
                    {
                        string key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                     curveItem.Text();
                        if (_dicSubLines.ContainsKey(key))
                        {
                            foreach (LineItem item in _dicSubLines[key])
                            {
                                ResetLineColor(item, curveDisplay.CurverItem.YName[i].YAxisType,
                                    curveItem.Colors);
                            }
                        }

                        for (int index = 0; index < curveItem.ListStepDataSplit.Count; index++)
                        {
                            key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                  curveItem.Text() + "_" + (index + 1).ToString();
                            if (_dicSubLines.ContainsKey(key))
                            {
                                foreach (LineItem item in _dicSubLines[key])
                                {
                                    ResetLineColor(item, curveDisplay.CurverItem.YName[i].YAxisType,
                                        curveItem.Colors);
                                }
                            }
                        }
                    }
                    else
                    {
                        string key = curverItem.GetText() + curveDisplay.CurverItem.YName[i].YAxisType + "-" +
                                     curveItem.Text();
                        if (_dicSubLines.ContainsKey(key))
                        {
                            foreach (LineItem item in _dicSubLines[key])
                            {
                                ResetLineColor(item, curveDisplay.CurverItem.YName[i].YAxisType,
                                    curveItem.Colors);
                            }
                        }
                    }
                }
            }

            // Redraws once after all lines are recolored.
            CurvorDrawing();
        }

        private void ResetLineColor(LineItem line, string strYAxisType, Color[] color)
        {
            // Maps "Y1" to "Y4" to color slots 0 to 3; the length checks keep a short array from
            // being indexed past its end. Other axis names keep their color.
            if (strYAxisType == "Y1" && color.Count() > 0)
            {
                line.Color = color[0];
            }
            else if (strYAxisType == "Y2" && color.Count() > 1)
            {
                line.Color = color[1];
            }
            else if (strYAxisType == "Y3" && color.Count() > 2)
            {
                line.Color = color[2];
            }
            else if (strYAxisType == "Y4" && color.Count() > 3)
            {
                line.Color = color[3];
            }
        }

        /// <summary>
        /// 清空不需要比较的曲线
        /// </summary>
        public void ClearCurve()
        {
            // Removes every line from every chart and forgets every key; RunThreadDeleteFile calls
            // this once no file is left.
            foreach (CurveDisplay item in ListCurveDisplay)
            {
                item.Curve.BTSGraphControl.GraphPane.CurveList.Clear();
            }

            // Clears the map under its lock, as its other writers do.
            lock (_dicSubLines) _dicSubLines.Clear();
        }


        /// <summary>
        /// 曲线hide状态变化
        /// </summary>
        /// <param name="model"></param>
        public void FileCheckedChanged(CurveCompareFileModel model)
        {
            // Called from UI and worker threads. While a batch of rows is being added, it does
            // nothing.
            if (isAddingFile)
            {
                return;
            }

            // Null models, and models without a curve item, are ignored.
            if (model == null) return;
            CurverComperItem curveItem = model.CurveItem;
            if (curveItem == null) return;
            // Invoke blocks the calling thread until the UI thread runs the action at Background
            // priority, so chart objects change only on the UI thread.
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
                new Action(() =>
                {
                    if (model.IsChecked)
                    {
                        // An unloaded file is queued by LoadNextFile. If a load is already
                        // running, the chain reaches this file later, because each finished load
                        // scans again for checked unloaded files.
                        if (curveItem.OpenStatuss == CurverComperItem.OpenStatus.UnLoad)
                        {
                            LoadNextFile();
                        }
                        else if (curveItem.OpenStatuss == CurverComperItem.OpenStatus.LoadOK)
                        {
                            // A loaded file is redrawn straight away; a failed file does nothing
                            // when checked.
                            UpdateCurve(curveItem);
                        }
                    }
                    else
                    {
                        // Unchecking removes the file's lines and display rows. The FuncTime
                        // wrapper only surrounds the call.
                        using (new FuncTime("RemoveCurve", 100d, true))
                        {
                            RemoveCurve(curveItem);
                        }
                    }
                }));
        }

        /// <summary>
        /// Display中的参数hide状态变化
        /// </summary>
        /// <param name="model"></param>
        public void ParamCheckedChanged(CurveCompareDisplayParamModel model)
        {
            // Changes only IsVisible on existing lines and does not redraw; callers follow it with
            // CurvorDrawing.
            if (model == null) return;
            if (model.CurveItem == null) return;
            foreach (CurveDisplay curveDisplay in ListCurveDisplay)
            {
                for (int i = 0; i < curveDisplay.CurverItem.YName.Count; i++)
                {
                    // Builds the same line name UpdateSingleLine used: a 0-based cycle or step
                    // index of 0 becomes "_1", and no-split rows use the bare file text.
                    string strLineName = string.Empty;
                    if (model.DataType == DataType.Cycle)
                    {
                        strLineName = model.CurveItem.Text() + "_" + (model.CycleIndex + 1).ToString();
                    }
                    else if (model.DataType == DataType.Step)
                    {
                        strLineName = model.CurveItem.Text() + "_" + (model.StepIndex + 1).ToString();
                    }
                    else
                    {
                        strLineName = model.CurveItem.Text();
                    }

                    // Exact-key lookup in every chart for every Y item, because one display row
                    // can have lines on all charts.
                    foreach (LineItem lineItem in LookForCurver(curveDisplay.CurverItem.GetText(),
                        curveDisplay.CurverItem.YName[i], strLineName))
                    {
                        // Lines follow the row's check state.
                        lineItem.IsVisible = model.IsChecked;
                    }
                }
            }
        }

        /// <summary>
        /// 参数列表勾选-隐藏相同步序号
        /// </summary>
        /// <param name="stepID"></param>
        public void OnParamHideSameStepID(uint stepID)
        {
            try
            {
                // Stops the per-row check handler from starting a thread for each change.
                IsDisplayAllParamChanging = true;
                foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                {
                    // Rows are only unchecked here; rows with other step IDs keep their state.
                    if (model != null && stepID == model.StepID)
                    {
                        model.IsChecked = false;
                    }
                }

                // Cleared before the dispatcher work, which applies visibility for all rows in one
                // pass.
                IsDisplayAllParamChanging = false;
                // BeginInvoke queues the work and returns at once, so visibility is updated after
                // this method returns.
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                    new Action(() =>
                    {
                        foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                        {
                            ParamCheckedChanged(model);
                        }

                        CurvorDrawing();
                        OnRefreshDisplayAllParam();
                    }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{nameof(OnParamHideSameStepID)}:{ex.ToString()}");
            }
        }

        /// <summary>
        /// 参数列表勾选-隐藏相同步类型
        /// </summary>
        /// <param name="stepType"></param>
        public void OnParamHideSameStepType(type stepType)
        {
            try
            {
                // Same pattern as OnParamHideSameStepID, matching on step type instead of step ID.
                IsDisplayAllParamChanging = true;
                foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                {
                    if (model != null && stepType == model.StepType)
                    {
                        model.IsChecked = false;
                    }
                }

                IsDisplayAllParamChanging = false;
                // Queued to the UI thread at Background priority, the same way as in
                // OnParamHideSameStepID.
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                    new Action(() =>
                    {
                        foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                        {
                            ParamCheckedChanged(model);
                        }

                        CurvorDrawing();
                        OnRefreshDisplayAllParam();
                    }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{nameof(OnParamHideSameStepType)}:{ex.ToString()}");
            }
        }

        /// <summary>
        /// 参数列表勾选-循环
        /// </summary>
        /// <param name="cycleID"></param>
        public void OnParamDisplayCystomCycleID(string cycleID)
        {
            try
            {
                IsDisplayAllParamChanging = true;
                foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                {
                    // Compared as text, so "3" checks every row whose CycleID is 3 and unchecks
                    // all the others.
                    if (model.CycleID.ToString() == cycleID)
                    {
                        model.IsChecked = true;
                    }
                    else
                    {
                        model.IsChecked = false;
                    }
                }

                IsDisplayAllParamChanging = false;
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                    new Action(() =>
                    {
                        foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                        {
                            ParamCheckedChanged(model);
                        }

                        CurvorDrawing();
                        OnRefreshDisplayAllParam();
                    }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{nameof(OnParamDisplayCystomCycleID)}:{ex.ToString()}");
            }
        }

        /// <summary>
        /// 参数列表勾选-工步
        /// </summary>
        /// <param name="cycleID"></param>
        /// <param name="stepID"></param>
        public void OnParamDisplayCystomStepID(string cycleID, string stepID)
        {
            try
            {
                IsDisplayAllParamChanging = true;
                foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                {
                    uint param_cycleID = model.CycleID;
                    uint param_stepID = model.StepID;
                    // When a cycle is given, both cycle and step must match. For example, ("2",
                    // "4") checks only step 4 of cycle 2.
                    if (!string.IsNullOrEmpty(cycleID))
                    {
                        if (param_stepID.ToString() == stepID && param_cycleID.ToString() == cycleID)
                        {
                            model.IsChecked = true;
                        }
                        else
                        {
                            model.IsChecked = false;
                        }
                    }
                    else
                    {
                        // When no cycle is given, every row with the step ID is checked, in any
                        // cycle. For example, ("", "4") checks step 4 of every cycle.
                        if (param_stepID.ToString() != stepID)
                        {
                            model.IsChecked = false;
                        }
                        else
                        {
                            model.IsChecked = true;
                        }
                    }
                }

                IsDisplayAllParamChanging = false;
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                    new Action(() =>
                    {
                        foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                        {
                            ParamCheckedChanged(model);
                        }

                        CurvorDrawing();
                        OnRefreshDisplayAllParam();
                    }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{nameof(OnParamDisplayCystomStepID)}:{ex.ToString()}");
            }
        }

        private void OnRefreshDisplayAllParam()
        {
            // Counts unchecked rows; none unchecked means the check-all box should be checked.
            int iCount = DisplayParamList.Where(item => !item.IsChecked).Count();

            // The flag makes the setter's handler return early, so syncing the box does not
            // recheck or uncheck every row.
            IsRefreshingDisplayAllParam = true;
            IsDisplayAllParam = iCount == 0 ? true : false;
            IsRefreshingDisplayAllParam = false;
        }

        private void OnRefreshDisplayAllFile()
        {
            // Same as OnRefreshDisplayAllParam, for the file rows.
            int iCount = CurveFileList.Where(item => !item.IsChecked).Count();

            IsRefreshingDisplayAllFile = true;
            IsDisplayAllFile = iCount == 0 ? true : false;
            IsRefreshingDisplayAllFile = false;
        }

        public void OnParamSelectChanged(CurveCompareDisplayParamModel param)
        {
            try
            {
                // Runs for every chart, because one display row can have lines on each of them.
                foreach (CurveDisplay curveDisplay in ListCurveDisplay)
                {
                    // Clears the previous selection highlight before the lines of the new row are
                    // highlighted.
                    curveDisplay.Curve.RecoverySelectCurver();
                    for (int i = 0; i < curveDisplay.CurverItem.YName.Count; i++)
                    {
                        string strLineName = string.Empty;
                        if (param.DataType == DataType.Cycle)
                        {
                            strLineName = param.CurveItem.Text() + "_" + (param.CycleIndex + 1).ToString();
                        }
                        else if (param.DataType == DataType.Step)
                        {
                            strLineName = param.CurveItem.Text() + "_" + (param.StepIndex + 1).ToString();
                        }
                        else
                        {
                            strLineName = param.CurveItem.Text();
                        }

                        // The line name is built as in ParamCheckedChanged, so the exact-key
                        // lookup finds this row's lines.
                        foreach (var item in LookForCurver(curveDisplay.CurverItem.GetText(),
                            curveDisplay.CurverItem.YName[i], strLineName))
                        {
                            curveDisplay.Curve.RedrawSingleSelectLine(item, false, false);
                        }
                    }
                }

                CurvorDrawing();
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{nameof(OnParamSelectChanged)}:{ex.ToString()}");
            }
        }

        /// <summary>
        /// 选择新的曲线，更新曲线对比面板中的数据
        /// </summary>
        public void UpdateAfterCurveEdit()
        {
            try
            {
                // Becomes true when the loaded data lacks a column that the edited curve list now
                // needs.
                bool bNeedReload = false;
                foreach (CurveParam curveParam in RuntimeData.CompareCurveList)
                {
                    // Curves whose X axis is AccCap are looked up in dV/dQ form.
                    bool isDvDq = curveParam.XType == AxisType.AccCap;
                    List<CurveDatas> listNewData = null;
                    // The first successfully loaded file stands as the sample for all files.
                    foreach (CurveCompareFileModel fileModel in CurveFileList)
                    {
                        CurverComperItem curveItem = fileModel.CurveItem;
                        if (curveItem != null && curveItem.OpenStatuss == CurverComperItem.OpenStatus.LoadOK)
                        {
                            listNewData = curveItem.ListCurveData;
                            break;
                        }
                    }

                    if (listNewData != null)
                    {
                        // The X column is looked up with the same arguments UpdateSingleLine uses
                        // for X.
                        if (CurveDatas.LookForLineData(listNewData, curveParam.XType, 0, AuxDataType.type.BtsStep,
                            isDvDq, "") == null)
                        {
                            bNeedReload = true;
                            break;
                        }
                        // Each Y line is checked too; any missing column forces a reload.
                        foreach (CurveLineParam lineParam in curveParam.ListYLine)
                        {
                            if (CurveDatas.LookForLineData(listNewData, lineParam.AxisType, lineParam.AuxKey,
                                lineParam.AuxDataType, isDvDq, lineParam.NdfAuxKey) == null)
                            {
                                bNeedReload = true;
                                break;
                            }
                        }
                    }
                }

                // Every file's lines and rows are removed before either path, while the split
                // counts that RemoveCurve needs are still intact.
                foreach (CurveCompareFileModel fileModel in CurveFileList)
                {
                    CurverComperItem curveItem = fileModel.CurveItem;
                    if (curveItem != null)
                    {
                        RemoveCurve(curveItem);
                    }
                }

                // A reload drops all loaded data and sends each file back to UnLoad, so the load
                // chain reads the files again with the new column set.
                if (bNeedReload)
                {
                    foreach (CurveCompareFileModel fileModel in CurveFileList)
                    {
                        CurverComperItem curveItem = fileModel.CurveItem;
                        if (curveItem != null)
                        {
                            // Clearing these lists before RemoveCurve would leave the suffixed
                            // keys behind, because RemoveCurve takes its bounds from the split
                            // counts.
                            curveItem.ListCurveData.Clear();
                            curveItem.ListCycle.Clear();
                            curveItem.ListStep.Clear();
                            curveItem.ListCycleDataSplit.Clear();
                            curveItem.ListStepDataSplit.Clear();
                            curveItem.OpenStatuss = CurverComperItem.OpenStatus.UnLoad;
                        }
                    }

                    // Files are reloaded one by one, in list order, through the normal chain.
                    LoadNextFile();
                }
                else
                {
                    // Without a reload, the lines are rebuilt from the data already in memory, on
                    // the UI thread and asynchronously.
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                        new Action(() =>
                        {
                            foreach (CurveCompareFileModel fileModel in CurveFileList)
                            {
                                CurverComperItem curveItem = fileModel.CurveItem;
                                if (curveItem != null)
                                {
                                    if (fileModel.IsChecked)
                                    {
                                        UpdateCurve(curveItem);
                                    }
                                }
                            }

                            CurvorDrawing();
                            RefreshParamListIndex();
                            // Draws again after the rows are renumbered.
                            CurvorDrawing();
                        }));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 比较曲线编辑面板中的事件

        /// <summary>
        /// 加载文件（每次加载一个文件）
        /// </summary>
        private void LoadNextFile()
        {
            // Only one load thread runs at a time. A call while it is alive returns, and the chain
            // picks up pending files later.
            if (_threadLoadFile != null && _threadLoadFile.IsAlive) return;
            // Takes the first checked file in list order whose status is UnLoad.
            foreach (CurveCompareFileModel fileModel in CurveFileList)
            {
                if (fileModel.IsChecked)
                {
                    CurverComperItem curveItem = fileModel.CurveItem;
                    if (curveItem != null)
                    {
                        if (curveItem.OpenStatuss == CurverComperItem.OpenStatus.UnLoad)
                        {
                            // Set before the thread starts, so bindings already show loading when
                            // this method returns.
                            IsLoading = true;
                            _threadLoadFile = new Thread(RunThreadLoadFile);
                            _threadLoadFile.IsBackground = true;
                            _threadLoadFile.Start(fileModel);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null while idle. RunThreadLoadFile clears it before OnLoadFinish, so the chain's own
        /// LoadNextFile call is not blocked by the finishing thread.
        /// </summary>
        private Thread _threadLoadFile;

        private void RunThreadLoadFile(object objCurveFile)
        {
            // Worker threads refresh the language before loading.
            BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
            IBTSFile BtsFile = null;
            var curveFile = (CurveCompareFileModel) objCurveFile;
            CurverComperItem curveItem = curveFile.CurveItem;
            // Per-row flag for the view; it is reset in finally on every path.
            curveFile.IsLoading = true;

            try
            {
                // The Nda, Ndf and other (Ndc) branches run the same pipeline: open the file,
                // build the columns, get the cycle statistics, read the detail data, then read the
                // cycle-level aux data.
                if (curveItem.FileTypee == CurverComperItem.FileType.Nda)
                {
                    // A null result means the open failed. The return still runs finally, so the
                    // counts refresh and the next file is started.
                    NdaFile ndaFile = BTSData.OpenNdaFile(curveItem.NadFilePath);
                    if (ndaFile == null)
                    {
                        curveItem.OpenStatuss = CurverComperItem.OpenStatus.Failed;
                        return;
                    }

                    using (new FuncTime($"加载数据{"曲线对比"}"))
                    {
                        List<CurveDatas> listCurveData = new List<CurveDatas>();
                        List<CurveDatas> listAuxCurveData = new List<CurveDatas>();
                        NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                        // Fills the main and aux column lists for RuntimeData.CompareCurveList,
                        // which all files share.
                        BTSData.GetCurveData(listCurveData, listAuxCurveData, RuntimeData.CompareCurveList);
                        CurveDatas curveSeqID = new CurveDatas(new CurveLineParam {AxisType = AxisType.SeqID});
                        // A SeqID column is inserted at position 0, ahead of the requested
                        // columns.
                        listCurveData.Insert(0, curveSeqID);
                        using (new FuncTime("CycleStatistics"))
                        {
                            cnd.Aux = false;
                            cnd.SysDa = RuntimeData.SysConfig.SysDA;
                            Common.Step step = null;
                            // The step read here provides the battery mass and rate type.
                            cnd.Step = BTSData.GetStep(ref step, curveItem.Chl, ndaFile, BTSData.OpenFileType.Nda,
                                RuntimeData.SysConfig.sysSet);
                            // Battery mass is parsed only when a step exists and the mass text is
                            // not blank; a parse error is handled by the catch below, which marks
                            // the file as failed.
                            if (cnd.Step != null && !string.IsNullOrWhiteSpace(cnd.GetBatteryMass()))
                            {
                                curveItem.BatteryMass = double.Parse(cnd.GetBatteryMass());
                                _rateType = (RateType) cnd.GetRateType();
                            }

                            // The ndax configuration feeds GetCycleMode below.
                            cnd.NdaxConfig = XmlNdaxConfig.GetNdaxConfig(cnd.NdaxConfig, curveItem.Chl, ndaFile,
                                curveItem.NadFilePath);
                            XmlTestInfo info = null;
                            // If no channel is found, the ranges keep the values they had on cnd.
                            Channel chl = BTSData.GetChl(curveItem.Chl, ndaFile, BTSData.OpenFileType.Nda, ref info);
                            if (chl != null)
                            {
                                cnd.VoltRange = chl.VoltRange;
                                cnd.CurrRange = chl.ChgParalRange;
                            }

                            // The file keeps its ranges; UpdateSingleLine uses them for rate units
                            // and UpdateCurveCycleLayer for capacity text.
                            curveItem.CurrRange = cnd.CurrRange;
                            curveItem.VoltRange = cnd.VoltRange;
                            // The cycle mode depends on the channel and the ndax configuration, so
                            // it is computed after both.
                            cnd.CycleMode = RuntimeData.SysConfig.SysDA.GetCycleMode(chl, cnd.NdaxConfig);
                            using (new FuncTime("获取工步信息"))
                            {
                                // The cycles are replaced rather than merged, and the step list is
                                // rebuilt from them.
                                curveItem.ListCycle.Clear();
                                curveItem.ListCycle.AddRange(ndaFile.CycleStatisticsEx(cnd));
                                curveItem.ResetStepList();
                            }

                            // With no cycles, no detail data is read, and the file ends up LoadOK
                            // with only empty columns.
                            if (curveItem.ListCycle.Count > 0)
                            {
                                // The span covers the first cycle's start through the last cycle's
                                // end. For example, start 10 and end 509 give a length of 500.
                                uint startSeqID = curveItem.ListCycle[0].StartSeqID;
                                uint dataLen = curveItem.ListCycle[curveItem.ListCycle.Count - 1].EndSeqID -
                                               startSeqID + 1;
                                // The first step of the first cycle supplies the time offset
                                // passed to the detail read.
                                ulong stepTime = (ulong) curveItem.ListCycle[0].ListStep[0].LastStepTotalTime;
                                using (new FuncTime("获取曲线数据"))
                                {
                                    ndaFile.GetCurveDetailDataEx(listCurveData, startSeqID, dataLen, stepTime);
                                }

                                using (new FuncTime("获取循环层曲线数据"))
                                {
                                    // Cycle-level aux columns are read for all cycles, from index
                                    // 0 to ListCycle.Count.
                                    CycleParam.GetCycleCurveData(ndaFile, chl, cnd, curveItem.ListCycle,
                                        0, curveItem.ListCycle.Count, listAuxCurveData);
                                }
                            }

                            // Aux columns go after the main ones, and LookForLineData searches the
                            // combined list.
                            listCurveData.AddRange(listAuxCurveData);
                            curveItem.ListCurveData = listCurveData;
                        }
                    }

                    // LoadOK is reached only when nothing above threw.
                    curveItem.OpenStatuss = CurverComperItem.OpenStatus.LoadOK;
                    BtsFile = ndaFile;
                }
                else if (curveItem.FileTypee == CurverComperItem.FileType.Ndf)
                {
                    // Ndf files follow the Nda pipeline step for step, using the Ndf open function
                    // and file type.
                    var ndfFile = BTSData.OpenNdfFile(curveItem.NadFilePath);
                    if (ndfFile == null)
                    {
                        curveItem.OpenStatuss = CurverComperItem.OpenStatus.Failed;
                        return;
                    }

                    using (new FuncTime($"加载数据{"曲线对比"}"))
                    {
                        List<CurveDatas> listCurveData = new List<CurveDatas>();
                        List<CurveDatas> listAuxCurveData = new List<CurveDatas>();
                        NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                        BTSData.GetCurveData(listCurveData, listAuxCurveData, RuntimeData.CompareCurveList);
                        CurveDatas curveSeqID = new CurveDatas(new CurveLineParam {AxisType = AxisType.SeqID});
                        listCurveData.Insert(0, curveSeqID);

                        using (new FuncTime("CycleStatistics"))
                        {
                            cnd.Aux = false;
                            cnd.SysDa = RuntimeData.SysConfig.SysDA;
                            Common.Step step = null;
                            cnd.Step = BTSData.GetStep(ref step, curveItem.Chl, ndfFile, BTSData.OpenFileType.Ndf,
                                RuntimeData.SysConfig.sysSet);
                            if (cnd.Step != null && !string.IsNullOrWhiteSpace(cnd.GetBatteryMass()))
                            {
                                curveItem.BatteryMass = double.Parse(cnd.GetBatteryMass());
                                _rateType = (RateType) cnd.GetRateType();
                            }

                            cnd.NdaxConfig = XmlNdaxConfig.GetNdaxConfig(cnd.NdaxConfig, curveItem.Chl, ndfFile,
                                curveItem.NadFilePath);
                            XmlTestInfo info = null;
                            Channel chl = BTSData.GetChl(curveItem.Chl, ndfFile, BTSData.OpenFileType.Ndf, ref info);
                            if (chl != null)
                            {
                                cnd.VoltRange = chl.VoltRange;
                                cnd.CurrRange = chl.ChgParalRange;
                            }

                            curveItem.CurrRange = cnd.CurrRange;
                            curveItem.VoltRange = cnd.VoltRange;
                            cnd.CycleMode = RuntimeData.SysConfig.SysDA.GetCycleMode(chl, cnd.NdaxConfig);
                            using (new FuncTime("获取工步信息"))
                            {
                                curveItem.ListCycle.Clear();
                                curveItem.ListCycle.AddRange(ndfFile.CycleStatisticsEx(cnd));
                                curveItem.ResetStepList();
                            }

                            if (curveItem.ListCycle.Count > 0)
                            {
                                uint startSeqID = curveItem.ListCycle[0].StartSeqID;
                                uint dataLen = curveItem.ListCycle[curveItem.ListCycle.Count - 1].EndSeqID -
                                               startSeqID + 1;
                                ulong stepTime = (ulong) curveItem.ListCycle[0].ListStep[0].LastStepTotalTime;
                                using (new FuncTime("获取曲线数据"))
                                {
                                    ndfFile.GetCurveDetailDataEx(listCurveData, startSeqID, dataLen, stepTime);
                                }

                                using (new FuncTime("获取循环层曲线数据"))
                                {
                                    CycleParam.GetCycleCurveData(ndfFile, chl, cnd, curveItem.ListCycle,
                                        0, curveItem.ListCycle.Count, listAuxCurveData);
                                }
                            }

                            listCurveData.AddRange(listAuxCurveData);
                            curveItem.ListCurveData = listCurveData;
                        }
                    }

                    curveItem.OpenStatuss = CurverComperItem.OpenStatus.LoadOK;
                    BtsFile = ndfFile;
                }
                else
                {
                    // Ndc files are opened through a BTSData instance that carries the assembly
                    // version and the system configuration.
                    BTSData btsData = new BTSData(Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    btsData.SysConfig = RuntimeData.SysConfig;
                    NdcFile ndcFile = btsData.OpenNdcFile(curveItem.NadFilePath, curveItem.Chl);
                    if (ndcFile == null)
                    {
                        curveItem.OpenStatuss = CurverComperItem.OpenStatus.Failed;
                        return;
                    }

                    using (new FuncTime($"加载数据{"曲线对比"}"))
                    {
                        List<CurveDatas> listCurveData = new List<CurveDatas>();
                        List<CurveDatas> listAuxCurveData = new List<CurveDatas>();
                        NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                        BTSData.GetCurveData(listCurveData, listAuxCurveData, RuntimeData.CompareCurveList);
                        CurveDatas curveSeqID = new CurveDatas(new CurveLineParam {AxisType = AxisType.SeqID});
                        listCurveData.Insert(0, curveSeqID);

                        // The file's real Ndc version is stored on the item.
                        curveItem.NdcVersion = ndcFile.RealNdcVersion;
                        using (new FuncTime("CycleStatistics"))
                        {
                            cnd.Aux = false;
                            cnd.SysDa = RuntimeData.SysConfig.SysDA;
                            Common.Step step = null;
                            // The file type comes from the BTSData instance rather than a fixed
                            // Nda or Ndf value.
                            cnd.Step = BTSData.GetStep(ref step, curveItem.Chl, ndcFile, btsData.OpenFileTypee, RuntimeData.SysConfig.sysSet);
                            if (cnd.Step != null && !string.IsNullOrWhiteSpace(cnd.GetBatteryMass()))
                            {
                                curveItem.BatteryMass = double.Parse(cnd.GetBatteryMass());
                                _rateType = (RateType) cnd.GetRateType();
                            }

                            cnd.NdaxConfig = XmlNdaxConfig.GetNdaxConfig(cnd.NdaxConfig, curveItem.Chl, ndcFile,
                                curveItem.NadFilePath);
                            XmlTestInfo info = null;
                            Channel chl = BTSData.GetChl(curveItem.Chl, ndcFile, btsData.OpenFileTypee, ref info);
                            if (chl != null)
                            {
                                cnd.VoltRange = chl.VoltRange;
                                cnd.CurrRange = chl.ChgParalRange;
                            }

                            curveItem.CurrRange = cnd.CurrRange;
                            curveItem.VoltRange = cnd.VoltRange;
                            cnd.CycleMode = RuntimeData.SysConfig.SysDA.GetCycleMode(chl, cnd.NdaxConfig);

                            using (new FuncTime("获取工步信息"))
                            {
                                // The cycle list is assigned directly; unlike the other branches,
                                // ResetStepList is not called here.
                                curveItem.ListCycle = ndcFile.CycleStatisticsEx(cnd);
                            }

                            if (curveItem.ListCycle.Count > 0)
                            {
                                // A zero start time is passed instead of the first step's time
                                // used for Nda and Ndf.
                                double slotStartTime = 0;
                                uint startSeqID = curveItem.ListCycle[0].StartSeqID;
                                uint dataLen = curveItem.ListCycle[curveItem.ListCycle.Count - 1].EndSeqID -
                                               startSeqID + 1;
                                using (new FuncTime("获取曲线数据"))
                                {
                                    ndcFile.GetCurveDetailDataEx(listCurveData, startSeqID, dataLen, slotStartTime);
                                }

                                using (new FuncTime("获取循环层曲线数据"))
                                {
                                    CycleParam.GetCycleCurveData(ndcFile, chl, cnd, curveItem.ListCycle,
                                        0, curveItem.ListCycle.Count, listAuxCurveData);
                                }
                            }

                            listCurveData.AddRange(listAuxCurveData);
                            curveItem.ListCurveData = listCurveData;
                        }
                    }

                    curveItem.OpenStatuss = CurverComperItem.OpenStatus.LoadOK;
                    BtsFile = ndcFile;
                }
            }
            catch (Exception ex)
            {
                // Any exception marks the file as failed, is logged, and the chain still continues
                // in finally.
                curveItem.OpenStatuss = CurverComperItem.OpenStatus.Failed;
                LogFile.LogErr($"CurveComper.{nameof(RunThreadLoadFile)}:{ex.ToString()}");
            }
            finally
            {
                // Cleared before OnLoadFinish so its LoadNextFile call can start the next file's
                // thread.
                _threadLoadFile = null;
                // Runs on this loader thread, before the file is closed.
                OnLoadFinish(curveItem);
                // Each file kind closes through its own call; Ndc files are closed through Ndax
                // with their path.
                if (BtsFile is NdaFile)
                {
                    ((NdaFile) BtsFile).CloseFile();
                }
                else if (BtsFile is NdfFile)
                {
                    ((NdfFile) BtsFile).CloseFile();
                }
                else
                {
                    Ndax.CloseFile(curveItem.NadFilePath, (NdcFile)BtsFile);
                }

                // If OnLoadFinish started another load, the field is set again and IsLoading stays
                // true. For example, with two pending files it clears only after the second
                // finishes.
                if (_threadLoadFile == null) IsLoading = false;
                // The row's own flag clears on every path, whether the load succeeded or failed.
                curveFile.IsLoading = false;
            }
        }

        private void OnLoadFinish(object objCurveItem)
        {
            // The counts are refreshed after every load attempt, including failed ones.
            RefreshLoadInfo();
            // Only on the first finished load does the rate type read from that file go to every
            // chart.
            if (_isLoadFirstTime)
            {
                foreach (CurveDisplay item in ListCurveDisplay)
                {
                    item.SetRateType(RuntimeData.SysConfig.SysUnit, _rateType);
                }

                _isLoadFirstTime = false;
            }

            // UpdateCurve does nothing for a failed file, so only loaded data is drawn.
            UpdateCurve((CurverComperItem) objCurveItem);
            CurvorDrawing();
            RefreshParamListIndex();
            // Continues the chain with the next checked unloaded file, if one is left.
            LoadNextFile();
        }

        /// <summary>
        /// 清除勾选中的文件
        /// </summary>
        /// <param name="list"></param>
        public void DeleteFile(List<CurveCompareFileModel> list)
        {
            // A second delete while one is running is ignored.
            if (_threadDelFile != null && _threadDelFile.IsAlive) return;
            IsLoading = true;
            _threadDelFile = new Thread(RunThreadDeleteFile);
            _threadDelFile.IsBackground = true;
            _threadDelFile.Start(list);
        }

        /// <summary>
        /// The running delete thread, checked by DeleteFile.
        /// </summary>
        private Thread _threadDelFile;

        private void RunThreadDeleteFile(object fileList)
        {
            try
            {
                // The worker refreshes the language before removing curves.
                BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
                foreach (CurveCompareFileModel fileModel in (List<CurveCompareFileModel>) fileList)
                {
                    CurverComperItem curveItem = fileModel.CurveItem;
                    if (curveItem != null)
                    {
                        RemoveCurve(curveItem);
                    }

                    // Lines and display rows go first, then the file row itself.
                    CurveFileList.Remove(fileModel);
                }

                // With no files left, every line and key is cleared, including lines the loops
                // above did not reach.
                if (CurveFileList.Count == 0) ClearCurve();
                RefreshParamListIndex();
                CurvorDrawing();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                IsLoading = false;
            }
        }


        /// <summary>
        /// 更新文件加载信息
        /// </summary>
        private void RefreshLoadInfo()
        {
            // The counters are zeroed and rebuilt; each increment raises a property change, so
            // bindings see the counts climb.
            FileCount = 0;
            LoadCount = 0;
            UnloadCount = 0;
            FailedCount = 0;
            // Each row also refreshes its own display text while being counted.
            foreach (CurveCompareFileModel fileModel in CurveFileList)
            {
                fileModel.RefreshDisplay();
                CurverComperItem curveItem = fileModel.CurveItem;
                if (curveItem != null)
                {
                    // Rows without a curve item are not counted at all.
                    FileCount++;
                    if (curveItem.OpenStatuss == CurverComperItem.OpenStatus.LoadOK)
                    {
                        LoadCount++;
                    }
                    else if (curveItem.OpenStatuss == CurverComperItem.OpenStatus.UnLoad)
                    {
                        UnloadCount++;
                    }
                    else if (curveItem.OpenStatuss == CurverComperItem.OpenStatus.Failed)
                    {
                        FailedCount++;
                    }
                }
            }
        }

        /// <summary>
        /// 曲线更新
        /// </summary>
        /// <param name="curveItem"></param>
        private void UpdateCurve(CurverComperItem curveItem)
        {
            try
            {
                // Files that have not loaded successfully are ignored.
                if (curveItem.OpenStatuss != CurverComperItem.OpenStatus.LoadOK)
                {
                    return;
                }

                // 0 means split by cycle, 1 by step; any other value draws unsplit.
                if (SelectDataType == 0)
                {
                    UpdateCurveCycleLayer(curveItem);
                }
                else if (SelectDataType == 1)
                {
                    UpdateCurveStepLayer(curveItem);
                }
                else
                {
                    UpdateCurveDetail(curveItem);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"CurveComper.{nameof(UpdateCurve)}:{ex.ToString()}");
            }
        }

        /// <summary>
        /// 获取插入指定curveindex前的位置
        /// </summary>
        /// <param name="nCurveIndex"></param>
        /// <returns></returns>
        private int GetPos(int nCurveIndex)
        {
            // Returns the index of the first row whose file CurveIndex is at least the given one,
            // or the end of the list. For example, rows for files 0, 0, 2 and file 1 give 2.
            int pos = 0;
            for (; pos < DisplayParamList.Count; pos++)
            {
                CurveCompareDisplayParamModel param = DisplayParamList[pos];
                if (param != null)
                {
                    // Keeps each file's rows in one block, ordered by the order the files were
                    // added.
                    if (param.CurveItem.CurveIndex >= nCurveIndex)
                    {
                        break;
                    }
                }
            }

            return pos;
        }

        /// <summary>
        /// 刷新view参数列表序号
        /// </summary>
        public void RefreshParamListIndex()
        {
            if (DisplayParamList != null && DisplayParamList.Count > 0)
            {
                // Numbers the rows 1, 2, 3 in list order, replacing the provisional indexes set at
                // insertion.
                for (int i = 0; i < DisplayParamList.Count; i++)
                {
                    DisplayParamList[i].Index = i + 1;
                }
            }

            // The event is raised even when the list is empty.
            RefreshParamIndexEvent?.Invoke(this, null);
        }

        /// <summary>
        /// 显示完整曲线
        /// </summary>
        /// <param name="curveItem"></param>
        private void UpdateCurveDetail(CurverComperItem curveItem)
        {
            // The step split is needed because UpdateSingleLine falls back to ListStepDataSplit
            // when the X axis splits by step, even in no-split mode.
            curveItem.SplitStepData();
            UpdataSplitCurve(curveItem, null);
            // Passing null as the split list means line names get no "_n" suffix.
            int nPos = GetPos(curveItem.CurveIndex);
            CurveCompareDisplayParamModel param = new CurveCompareDisplayParamModel(curveItem);
            // A provisional index; RefreshParamListIndex renumbers all rows later.
            param.Index = nPos + 1;
            param.DataType = DataType.NoSplit;
            param.StartCycle = 1;
            // One row covers every cycle of the file, from 1 to the cycle count.
            param.EndCycle = curveItem.ListCycle.Count;
            param.CheckedChangedEvent += Param_CheckedChangedEvent;
            DisplayParamList.Insert(nPos, param);
        }

        /// <summary>
        /// 按一级层展示
        /// </summary>
        /// <param name="curveItem"></param>
        private void UpdateCurveStepLayer(CurverComperItem curveItem)
        {
            // One line name and one row per step split, with names "_1" to "_n".
            curveItem.SplitStepData();
            UpdataSplitCurve(curveItem, curveItem.ListStepDataSplit);
            int nPos = GetPos(curveItem.CurveIndex);
            for (int i = 0; i < curveItem.ListStep.Count; i++)
            {
                StepParam step = curveItem.ListStep[i];
                CurveCompareDisplayParamModel param = new CurveCompareDisplayParamModel(curveItem);
                // Rows are inserted one after another from nPos, keeping the file's steps together
                // and in order.
                param.Index = nPos + i + 1;
                param.DataType = DataType.Step;
                param.StepID = step.StepID;
                param.StepType = step.StepTypee;
                param.StepIndex = i;
                param.CycleID = step.CycleID;
                param.CheckedChangedEvent += Param_CheckedChangedEvent;
                param.RefreshDisplay();
                DisplayParamList.Insert(nPos + i, param);
            }
        }

        /// <summary>
        /// UnitType 设置为时间的单位类型的X轴数据，将每条曲线的开始时间置于X轴为0点
        /// </summary>
        /// <param name="listX"></param>
        private void ResetTime(List<double> listX, AxisType t)
        {
            // Only step-elapsed and slot time are shifted so each piece starts at zero; for
            // example, 120, 130, 150 become 0, 10, 30.
            if (t == AxisType.StepElapsedTime || t == AxisType.SlotTime)
            {
                // The first value is read once before the loop, because the loop overwrites
                // listX[0].
                double valueReseted = listX[0];
                for (int j = 0; j < listX.Count; j++)
                {
                    listX[j] -= valueReseted;
                }
            }
        }

        /// <summary>
        /// 按循环展示
        /// </summary>
        /// <param name="curveItem"></param>
        private void UpdateCurveCycleLayer(CurverComperItem curveItem)
        {
            // Both the step and the cycle splits are computed before the lines are built from the
            // cycle split.
            curveItem.SplitStepData();
            curveItem.SplitCycleData();
            UpdataSplitCurve(curveItem, curveItem.ListCycleDataSplit);
            int nPos = GetPos(curveItem.CurveIndex);
            for (int i = 0; i < curveItem.ListCycle.Count; i++)
            {
                CycleParam cycle = curveItem.ListCycle[i];
                CurveCompareDisplayParamModel param = new CurveCompareDisplayParamModel(curveItem);
                param.Index = nPos + i + 1;
                param.DataType = DataType.Cycle;
                param.CycleID = cycle.CycleID;
                param.CycleIndex = i;
                // Charge and discharge capacity text is formatted in mAh with the file's current
                // range.
                param.CCap = RuntimeData.SysConfig.SysUnit.ToDisplayValueStr(cycle.CCap, Unit.type.mAh,
                    (float) curveItem.CurrRange);
                param.DCap = RuntimeData.SysConfig.SysUnit.ToDisplayValueStr(cycle.DCap, Unit.type.mAh,
                    (float) curveItem.CurrRange);
                // Battery mass in grams, as a display value.
                double batteryMass = Common.SystemUnit.ToDisplayValue(curveItem.BatteryMass, UnitIndex.g);
                // Capacity in mAh times 3600, divided by the mass. For example, 100 mAh and 2 g
                // give 180000, which is then formatted with the mAh1Percent unit.
                double c_rate = Common.SystemUnit.ToDisplayValue(cycle.CCap, UnitIndex.mAh) * 3600f / batteryMass;
                param.CCapRate = RuntimeData.SysConfig.SysUnit.ToDisplayValueStr(c_rate, Unit.type.mAh1Percent, 1000f);
                c_rate = Common.SystemUnit.ToDisplayValue(cycle.DCap, UnitIndex.mAh) * 3600f / batteryMass;
                param.DCCapRate =
                    RuntimeData.SysConfig.SysUnit.ToDisplayValueStr(c_rate, Unit.type.mAh1Percent, 1000f);
                param.CheckedChangedEvent += Param_CheckedChangedEvent;
                DisplayParamList.Insert(nPos + i, param);
            }
        }

        /// <summary>
        /// Static, so line building is serialized across all instances and threads.
        /// </summary>
        public static readonly object UpdataSplitCurveLock = new object();

        private void UpdataSplitCurve(CurverComperItem curveItem, List<CurveSplit> listDataSplit)
        {
            lock (UpdataSplitCurveLock)
            {
                foreach (CurveDisplay item in ListCurveDisplay)
                {
                    // Ends up holding the aux scale of the last Y item, which ResetScale then
                    // receives.
                    double dXScale = 1;
                    for (int i = 0; i < item.CurverItem.YName.Count; i++)
                    {
                        UpdateSingleLine(item, i, curveItem, listDataSplit);
                        // Overwritten on every pass of the loop.
                        dXScale = Common.AuxDataType.GetAuxDataScale9(item.CurverItem.YName[i].AuxDataType);
                    }

                    // The chart's magnitude comes from the file for the chart's unit index, and is
                    // set after the lines are added.
                    item.Curve.UnitMag = curveItem.GetCurveUnitMag(item.CurverItem.UnitIndex);
                    item.Curve.BTSGraphControl.ChartCursorType =
                        ValmeDex.BTSGraphControl.enumChartCursorType.CURSOR_AUTO;
                    // The scale is reset after lines are added, so the axes fit the new data.
                    item.Curve.ResetScale(true, true, -1, dXScale);
                }
            }
        }

        private void AddCurve(string strKey, LineItem line)
        {
            // Appends to an existing key or starts a new list; the lock covers the whole if/else.
            lock (_dicSubLines)
            if (_dicSubLines.ContainsKey(strKey))
            {
                _dicSubLines[strKey].Add(line);
            }
            else
            {
                _dicSubLines[strKey] = new List<LineItem>();
                _dicSubLines[strKey].Add(line);
            }
        }

        private void AddCurve(string strKey, List<LineItem> listLine)
        {
            lock (_dicSubLines)
            if (_dicSubLines.ContainsKey(strKey))
            {
                _dicSubLines[strKey].AddRange(listLine);
            }
            else
            {
                // A new key stores the caller's list itself, not a copy.
                _dicSubLines[strKey] = listLine;
            }
        }

        /// <summary>
        /// 更新单条曲线
        /// </summary>
        /// <param name="item"></param>
        /// <param name="yIndex"></param>
        /// <param name="comperItem"></param>
        private void UpdateSingleLine(CurveDisplay item, int yIndex, CurverComperItem comperItem,
            List<CurveSplit> listDataSplit)
        {
            try
            {
                // An AccCap X axis switches the lookups to dV/dQ form and disables splitting.
                bool isDvDq = item.CurverItem.XType == AxisType.AccCap;
                // Without an X column in this file, the line is skipped silently.
                CurveDatas curveX = CurveDatas.LookForLineData(comperItem.ListCurveData,
                    item.CurverItem.XType, 0, AuxDataType.type.BtsStep, isDvDq, "");
                if (curveX == null)
                {
                    return;
                }

                // Uses the caller's split list, or, when none is given, the step split if the X
                // axis splits by step and is not dV/dQ.
                List<CurveSplit> xCurveSplit = listDataSplit;
                if (xCurveSplit == null && !isDvDq && SplitByStep(item.CurverItem.XType))
                {
                    xCurveSplit = comperItem.ListStepDataSplit;
                }

                CurveLineParam lineParam = item.CurveParam.ListYLine[yIndex];
                // The Y column is found with the Y line's aux key, aux type and Ndf aux key.
                CurveDatas curveY = CurveDatas.LookForLineData(comperItem.ListCurveData,
                    lineParam.AxisType, lineParam.AuxKey, lineParam.AuxDataType, isDvDq, lineParam.NdfAuxKey);
                if (curveY == null)
                {
                    return;
                }

                // Derivative lines also need the Current column, which is passed to the filters as
                // dxCap.
                CurveDatas curveDxCap = null;
                if (item.CurveParam.ListYLine[yIndex].AxisType == AxisType.DVdQ ||
                    item.CurveParam.ListYLine[yIndex].AxisType == AxisType.DQdV ||
                    (int) item.CurveParam.ListYLine[yIndex].AxisType == (int) YAxisType.DVdQPerCap)
                {
                    //需要DxCap
                    curveDxCap = CurveDatas.LookForLineData(comperItem.ListCurveData, AxisType.Current,
                        lineParam.AuxKey, lineParam.AuxDataType, isDvDq, lineParam.NdfAuxKey);
                }


                // The file's unit magnitude for this Y unit; scaleYax starts at the same value.
                double XunitMag = comperItem.GetCurveUnitMag(item.CurverItem.YName[yIndex].UnitIndex,
                    item.CurverItem.YName[yIndex].AuxDataType);
                double scaleYax = XunitMag;
                double volt = double.MinValue;
                Unit.type yAxunitType = Unit.GetUnitType(item.CurverItem.YName[yIndex].UnitIndex);
                // Per-capacity dV/dQ lines use 1 / Q0 as the divisor instead.
                if ((int) item.CurverItem.YName[yIndex].ParamType == (int) YAxisType.DVdQPerCap)
                {
                    XunitMag = 1 / item.CurveParam.Q0;
                }
                else if (yAxunitType == Unit.type.IRate)
                {
                    // Rate units carry the current or voltage range, in base units, to
                    // AddLineItem; otherwise volt stays at double.MinValue.
                    volt = Common.SystemUnit.ToBaseValue(comperItem.CurrRange, UnitIndex.IRateValue);
                }
                else if (yAxunitType == Unit.type.VRate)
                {
                    volt = Common.SystemUnit.ToBaseValue((float) comperItem.VoltRange, UnitIndex.VRateValue);
                }

                // Plain column data is handled here; keyed multi-series data is handled in the
                // DicData branch below.
                if (curveY.ListData.Count > 0)
                {
                    // No split: one line for the whole file, under the plain file key.
                    if (isDvDq || xCurveSplit == null)
                    {
                        List<double> dataX = AddAccumulationCap(comperItem, curveX.ListData,
                            item.CurverItem.XType, isDvDq);
                        List<double> dataY = AddAccumulationCap(comperItem, curveY.ListData,
                            curveY.Line.AxisType, isDvDq);
                        // Rate values are divided by the magnitude here, and scaleYax drops to 1,
                        // so the magnitude is not applied twice.
                        if (Unit.IsRateUnit(yAxunitType))
                        {
                            dataY = ResetCapRate(dataY, XunitMag);
                            scaleYax = 1;
                        }

                        var line = item.Curve.AddLineItem(item.CurverItem.YName[yIndex], dataX, dataY,
                            item.CurverItem.BackColor,
                            comperItem.Colors, scaleYax, comperItem.Text(), volt);
                        // One line under the plain file key.
                        string key = item.CurverItem.GetText() + line.YAxisType + "-" + comperItem.Text();
                        AddCurve(key, line);
                    }
                    else
                    {
                        // One pass per split, either a cycle or a step.
                        for (int i = 0; i < xCurveSplit.Count; i++)
                        {
                            CurveSplit split = xCurveSplit[i];
                            // Clamps to the data that exists. For example, FirstPos 90, DataCount
                            // 20 and 100 values take 10. X and Y are clamped separately.
                            int DataCount = Math.Min(split.DataCount, curveX.ListData.Count - split.FirstPos);
                            List<double> xValue = curveX.ListData.GetRange(split.FirstPos, DataCount);

                            DataCount = Math.Min(split.DataCount, curveY.ListData.Count - split.FirstPos);
                            List<double> yValue = curveY.ListData.GetRange(split.FirstPos, DataCount);

                            // Time axes restart at zero for each split.
                            ResetTime(xValue, item.CurverItem.XType);

                            // The "_n" suffix is added only when the caller gave the split list;
                            // with the no-split step fallback all pieces share the plain name and
                            // are appended under one key.
                            string strLineName = comperItem.Text();
                            if (listDataSplit != null)
                            {
                                strLineName += ("_" + (i + 1).ToString());
                            }

                            // Step splits produce one line per split, with the step's accumulated
                            // capacity added.
                            if (xCurveSplit == comperItem.ListStepDataSplit)
                            {
                                // Per-capacity dV/dQ replaces X and Y with the filtered dQ and dV
                                // series.
                                if ((int) item.CurveParam.ListYLine[yIndex].AxisType == (int) YAxisType.DVdQPerCap)
                                {
                                    List<double> dxCap = null;
                                    if (curveDxCap != null)
                                    {
                                        dxCap = curveDxCap.ListData.GetRange(split.FirstPos, DataCount);
                                    }

                                    List<double> dQ = null;
                                    List<double> dV = null;
                                    item.FilterDVDQ(xValue, dxCap, yValue, ref dQ, ref dV);
                                    // A split whose filtered result is empty adds no line.
                                    if (dQ.Count <= 0)
                                    {
                                        continue;
                                    }

                                    xValue = dQ;
                                    yValue = dV;
                                }
                                else if (item.CurveParam.ListYLine[yIndex].AxisType == AxisType.DVdQ ||
                                         item.CurveParam.ListYLine[yIndex].AxisType == AxisType.DQdV)
                                {
                                    List<double> dxCap = null;
                                    if (curveDxCap != null)
                                    {
                                        dxCap = curveDxCap.ListData.GetRange(split.FirstPos, DataCount);
                                    }

                                    List<double> dQdV = null;
                                    List<double> dV = null;
                                    // dQ/dV filtering also takes the split's step type.
                                    item.FilterDQDV(xValue, dxCap, yValue, ref dQdV, ref dV, split.StepType);
                                    if (dQdV.Count <= 0)
                                    {
                                        continue;
                                    }

                                    xValue = dQdV;
                                    yValue = dV;
                                }

                                // When capacity accumulation is on, the previous steps' capacity
                                // is added in place to capacity-type X and Y.
                                AddAccumulationCap(xValue, split.LastStepCap, item.CurverItem.XType);
                                AddAccumulationCap(yValue, split.LastStepCap, curveY.Line.AxisType);
                                if (Unit.IsRateUnit(yAxunitType))
                                {
                                    yValue = ResetCapRate(yValue, XunitMag);
                                    scaleYax = 1;
                                }

                                var line = item.Curve.AddLineItem(item.CurverItem.YName[yIndex], xValue, yValue,
                                    item.CurverItem.BackColor, comperItem.Colors, scaleYax, strLineName, volt);
                                string key = item.CurverItem.GetText() + line.YAxisType + "-" + strLineName;
                                AddCurve(key, line);
                            }
                            else
                            {
                                // Cycle splits are divided again into their steps whenever the X
                                // axis splits by step, giving one line per step piece.
                                bool bSplitByStep = SplitByStep(item.CurverItem.XType);
                                var listDataX = AddAccumulationCap(xValue, split, item.CurverItem.XType,
                                    bSplitByStep);
                                var listDataY = AddAccumulationCap(yValue, split, curveY.Line.AxisType,
                                    bSplitByStep);
                                // Current pieces are divided the same way, so each step piece has
                                // a matching dxCap.
                                List<Tuple<type, List<double>>> listDataDx = null;
                                if (curveDxCap != null)
                                {
                                    List<double> dxCap = curveDxCap.ListData.GetRange(split.FirstPos, DataCount);
                                    listDataDx = AddAccumulationCap(dxCap, split, AxisType.Current,
                                        bSplitByStep);
                                }

                                List<LineItem> lines = new List<LineItem>();
                                // Pairs X and Y pieces by position, up to the shorter list.
                                for (int j = 0; j < Math.Min(listDataX.Count, listDataY.Count); j++)
                                {
                                    List<double> tempListValueX = listDataX[j].Item2;
                                    List<double> tempListValueY = listDataY[j].Item2;
                                    if ((int) item.CurveParam.ListYLine[yIndex].AxisType ==
                                        (int) YAxisType.DVdQPerCap)
                                    {
                                        List<double> dxCap = null;
                                        if (listDataDx != null)
                                        {
                                            dxCap = listDataDx[j].Item2;
                                        }

                                        List<double> dQ = null;
                                        List<double> dV = null;
                                        item.FilterDVDQ(tempListValueX, dxCap, tempListValueY, ref dQ, ref dV);
                                        if (dQ.Count <= 0)
                                        {
                                            continue;
                                        }

                                        tempListValueX = dQ;
                                        tempListValueY = dV;
                                    }
                                    else if (item.CurveParam.ListYLine[yIndex].AxisType == AxisType.DVdQ ||
                                             item.CurveParam.ListYLine[yIndex].AxisType == AxisType.DQdV)
                                    {
                                        List<double> dxCap = null;
                                        if (listDataDx != null)
                                        {
                                            dxCap = listDataDx[j].Item2;
                                        }

                                        List<double> dQdV = null;
                                        List<double> dV = null;
                                        // Item1 carries the step type of the piece, or bts_standby
                                        // when no subdivision happened.
                                        item.FilterDQDV(tempListValueX, dxCap, tempListValueY, ref dQdV,
                                            ref dV, listDataX[j].Item1);
                                        if (dQdV.Count <= 0)
                                        {
                                            continue;
                                        }

                                        tempListValueX = dQdV;
                                        tempListValueY = dV;
                                    }

                                    if (Unit.IsRateUnit(yAxunitType))
                                    {
                                        tempListValueY = ResetCapRate(tempListValueY, XunitMag);
                                        scaleYax = 1;
                                    }

                                    LineItem line = item.Curve.AddLineItem(item.CurverItem.YName[yIndex],
                                        tempListValueX, tempListValueY, item.CurverItem.BackColor, comperItem.Colors,
                                        scaleYax, strLineName, volt);

                                    lines.Add(line);
                                }

                                // All step pieces of one cycle share one key, so hiding or
                                // removing the cycle affects all of them.
                                string key = item.CurverItem.GetText() + item.CurverItem.YName[yIndex].YAxisType +
                                             "-" + strLineName;
                                AddCurve(key, lines);
                            }
                        }
                    }
                }
                else if (curveY.DicData.Count > 0)
                {
                    // Each non-empty series in the dictionary goes through the same naming and
                    // splitting, without derivative filtering, rate rescaling or count clamping.
                    foreach (var kvp in curveY.DicData)
                    {
                        if (kvp.Value.Count > 0)
                        {
                            // Unsplit series all share the plain file key, so they are appended to
                            // one list.
                            if (isDvDq || xCurveSplit == null)
                            {
                                List<double> dataX = AddAccumulationCap(comperItem, curveX.ListData,
                                    item.CurverItem.XType, isDvDq);
                                List<double> dataY = AddAccumulationCap(comperItem, kvp.Value,
                                    curveY.Line.AxisType, isDvDq);

                                var line = item.Curve.AddLineItem(item.CurverItem.YName[yIndex], dataX, dataY,
                                    item.CurverItem.BackColor, comperItem.Colors, scaleYax, comperItem.Text(), volt);
                                string key = item.CurverItem.GetText() + line.YAxisType + "-" +
                                             comperItem.Text();
                                AddCurve(key, line);
                            }
                            else
                            {
                                for (int i = 0; i < xCurveSplit.Count; i++)
                                {
                                    CurveSplit split = xCurveSplit[i];
                                    List<double> xValue = curveX.ListData.GetRange(split.FirstPos, split.DataCount);
                                    List<double> yValue = kvp.Value.GetRange(split.FirstPos, split.DataCount);
                                    ResetTime(xValue, item.CurverItem.XType);

                                    // The same suffix rule as in the list branch.
                                    string strLineName = listDataSplit != null ? comperItem.Text() + "_" + (i + 1).ToString() : comperItem.Text();

                                    if (xCurveSplit == comperItem.ListStepDataSplit)
                                    {
                                        AddAccumulationCap(xValue, split.LastStepCap,
                                            item.CurverItem.XType);
                                        AddAccumulationCap(yValue, split.LastStepCap,
                                            curveY.Line.AxisType);
                                        var line = item.Curve.AddLineItem(item.CurverItem.YName[yIndex], xValue,
                                            yValue, item.CurverItem.BackColor, comperItem.Colors, scaleYax,
                                            strLineName, volt);
                                        string key = item.CurverItem.GetText() + line.YAxisType + "-" +
                                                     strLineName;
                                        AddCurve(key, line);
                                    }
                                    else
                                    {
                                        // Cycle splits are subdivided by step here too, with one
                                        // key for all pieces of the cycle.
                                        bool bSplitByStep = SplitByStep(item.CurverItem.XType);
                                        var listDataX = AddAccumulationCap(xValue, split,
                                            item.CurverItem.XType, bSplitByStep);
                                        var listDataY = AddAccumulationCap(yValue, split,
                                            curveY.Line.AxisType, bSplitByStep);

                                        List<LineItem> lines = new List<LineItem>();
                                        for (int j = 0; j < Math.Min(listDataX.Count, listDataY.Count); j++)
                                        {
                                            LineItem line = item.Curve.AddLineItem(item.CurverItem.YName[yIndex],
                                                listDataX[j].Item2, listDataY[j].Item2, item.CurverItem.BackColor,
                                                comperItem.Colors, scaleYax, strLineName, volt);
                                            lines.Add(line);
                                        }

                                        string key = item.CurverItem.GetText() +
                                                     item.CurverItem.YName[yIndex].YAxisType +
                                                     "-" + strLineName;
                                        AddCurve(key, lines);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns a new list with each value divided by the magnitude, leaving the input
        /// unchanged; for example, 50 and 100 over 0.5 give 100 and 200.
        /// </summary>
        private List<double> ResetCapRate(List<double> listValue, double dUnitMag)
        {
            List<double> tempListY = new List<double>();
            for (int i = 0; i < listValue.Count; i++)
            {
                tempListY.Add(listValue[i] / dUnitMag);
            }

            return tempListY;
        }

        /// <summary>
        /// 以工步展现
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private bool SplitByStep(AxisType t)
        {
            // Accumulated capacity, step-elapsed time and slot time are never split by step; every
            // other X type is.
            if (t == AxisType.AccCap || t == AxisType.StepElapsedTime || t == AxisType.SlotTime)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 数据加上累积容量
        /// </summary>
        /// <param name="comperItem"></param>
        /// <param name="listValue"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private List<double> AddAccumulationCap(CurverComperItem comperItem, List<double> listValue, AxisType t,
            bool bCycleLayer)
        {
            // Applies the whole-file accumulation using the file's step splits and the system
            // accumulation switch.
            return CurveDisplay.AddAccumulationCap(listValue, t, bCycleLayer,
                RuntimeData.SysConfig.SysDA.EnableCapAccumulation, comperItem.ListStepDataSplit);
        }

        /// <summary>
        /// 数据加上累积容量
        /// </summary>
        /// <param name="listValue"></param>
        /// <param name="dAccumulationCap"></param>
        /// <param name="t"></param>
        private void AddAccumulationCap(List<double> listValue, double dAccumulationCap, AxisType t)
        {
            // Adds one capacity value in place, subject to the system accumulation switch.
            CurveDisplay.AddAccumulationCap(listValue, dAccumulationCap, t,
                RuntimeData.SysConfig.SysDA.EnableCapAccumulation);
        }

        private List<Tuple<type, List<double>>> AddAccumulationCap(List<double> listValue, CurveSplit split,
            AxisType t, bool bSplitByStep)
        {
            List<Tuple<type, List<double>>> listData = new List<Tuple<type, List<double>>>();
            // No sub-splits, or no splitting by step, gives one piece.
            if (split.ListSubSplit == null || !bSplitByStep)
            {
                // The single piece is the input list itself, tagged bts_standby.
                listData.Add(new Tuple<type, List<double>>(type.bts_standby, listValue));
            }
            else
            {
                // dataIndex keeps counting across sub-splits, so they take consecutive ranges. For
                // example, counts 3 and 2 split a, b, c, d, e into a, b, c and d, e.
                int dataIndex = 0;
                foreach (CurveSplit subSplit in split.ListSubSplit)
                {
                    List<double> tempListValue = new List<double>();
                    for (int i = 0; i < subSplit.DataCount; dataIndex++, i++)
                    {
                        // Stops a piece early when the data runs out before its count is reached.
                        if (dataIndex >= listValue.Count)
                        {
                            break;
                        }

                        // Only Capacity and SpecificCap values get the sub-split's LastStepCap
                        // added, and only when accumulation is on; for example, d and e with 5
                        // become d+5 and e+5.
                        if ((t == AxisType.Capacity || t == AxisType.SpecificCap))
                        {
                            if (RuntimeData.SysConfig.SysDA.EnableCapAccumulation)
                            {
                                tempListValue.Add(listValue[dataIndex] + subSplit.LastStepCap);
                            }
                            else
                            {
                                tempListValue.Add(listValue[dataIndex]);
                            }
                        }
                        else
                        {
                            tempListValue.Add(listValue[dataIndex]);
                        }
                    }

                    // Each piece is tagged with its step type for the dQ/dV filter.
                    listData.Add(new Tuple<type, List<double>>(subSplit.StepType, tempListValue));
                }
            }

            return listData;
        }

        #endregion

        #region Events

        /// <summary>
        /// 0：按循环展示，1：按工步，2：不分割
        /// </summary>
        public void SelectDataTypeChanged()
        {
            try
            {
                // Ignored while loading, so the saved mode is not written and the lines keep their
                // old split.
                if (IsLoading)
                {
                    return;
                }

                // A fresh collection drops every old row at once; RefreshAllCurve then inserts
                // rows for the new mode.
                DisplayParamList = new ThreadSafeObservableCollection<CurveCompareDisplayParamModel>();
                // RefreshAllCurve runs on a new thread that is not marked as a background thread.
                Thread thread = new Thread(RefreshAllCurve);
                thread.Start();
                // Saves the mode so the constructor restores it next time.
                BTSAuto81.Write("CurveCompareMode", SelectDataType.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnIsDisplayAllFileChanged()
        {
            // Returns early when the call comes only from OnRefreshDisplayAllFile syncing the box.
            if (IsRefreshingDisplayAllFile)
            {
                return;
            }

            if (CurveFileList != null)
            {
                // Suppresses the per-row handler while every row is set to the box's value.
                IsDisplayAllFileChanging = true;
                foreach (CurveCompareFileModel model in CurveFileList)
                {
                    model.IsChecked = IsDisplayAllFile;
                }

                IsDisplayAllFileChanging = false;
                // Set before the worker starts; the worker clears it when done.
                IsLoading = true;

                // The worker runs FileCheckedChanged for each row, which hands the chart work to
                // the UI thread through the dispatcher.
                Thread _threadAllSelect = new Thread(() =>
                {
                    BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
                    foreach (CurveCompareFileModel model in CurveFileList)
                    {
                        FileCheckedChanged(model);
                    }

                    RefreshParamListIndex();
                    OnRefreshDisplayAllParam();
                    CurvorDrawing();
                    IsLoading = false;
                });

                _threadAllSelect.Start();
            }
        }

        private void OnIsDisplayAllParamChanged()
        {
            // Returns early when the call comes only from OnRefreshDisplayAllParam.
            if (IsRefreshingDisplayAllParam)
            {
                return;
            }

            if (DisplayParamList != null)
            {
                IsDisplayAllParamChanging = true;
                foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                {
                    model.IsChecked = IsDisplayAllParam;
                }

                IsDisplayAllParamChanging = false;

                // Applies visibility for every row, then redraws once; IsLoading is not changed
                // here.
                Thread _threadAllparam = new Thread(() =>
                {
                    BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
                    foreach (CurveCompareDisplayParamModel model in DisplayParamList)
                    {
                        ParamCheckedChanged(model);
                    }

                    CurvorDrawing();
                });

                _threadAllparam.Start();
            }
        }

        private void Param_CheckedChangedEvent(object sender, EventArgs e)
        {
            if (sender != null && sender is CurveCompareDisplayParamModel)
            {
                // Ignored during bulk changes, whose callers handle every row themselves.
                if (IsDisplayAllParamChanging)
                {
                    return;
                }

                var model = sender as CurveCompareDisplayParamModel;
                // Each row change gets its own thread: visibility, redraw, then the check-all box
                // is synced.
                Thread thread = new Thread(() =>
                {
                    BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
                    ParamCheckedChanged(model);
                    CurvorDrawing();
                    OnRefreshDisplayAllParam();
                });

                thread.Start();
            }
        }

        private void Fileitem_CheckedChangedEvent(object sender, EventArgs e)
        {
            if (sender != null && sender is CurveCompareFileModel)
            {
                // Ignored while OnIsDisplayAllFileChanged sets every row.
                if (IsDisplayAllFileChanging)
                {
                    return;
                }

                var model = sender as CurveCompareFileModel;
                // Set before the worker starts; the worker clears it after the redraw.
                IsLoading = true;
                Thread _thread = new Thread(() =>
                {
                    BTS.RefreshLanguage(RuntimeData.SysConfig.Language);
                    OnRefreshDisplayAllFile();
                    FileCheckedChanged(model);
                    RefreshParamListIndex();
                    OnRefreshDisplayAllParam();
                    CurvorDrawing();
                    IsLoading = false;
                });

                // A background thread does not keep the process alive on exit.
                _thread.IsBackground = true;
                _thread.Start();
            }
        }

        /// <summary>
        /// 颜色修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fileitem_ColorChangedEvent(object sender, EventArgs e)
        {
            if (sender != null && sender is CurveCompareFileModel)
            {
                var model = sender as CurveCompareFileModel;
                // Recolors on the thread that raised the event, using the file's current Colors.
                ResetColor(model.CurveItem);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// 图形选择工具
        /// </summary>
        public ICommand GraphicsToolCmd
        {
            get
            {
                // A new command is built on every read. Its string parameter picks the cursor mode
                // or zoom action for the selected chart, and does nothing when no chart is
                // selected or the string is not listed.
                return new RelayCommand<string>(type =>
                {
                    var cuveItem = GetSelectCurve();
                    if (cuveItem != null)
                    {
                        // Recognised values are hand, zoom, flex, arrow, reset, copy, undo and
                        // redo.
                        switch (type)
                        {
                            case "hand":
                                cuveItem.Curve.BTSGraphControl.ChartCursorType =
                                    ValmeDex.BTSGraphControl.enumChartCursorType.CURSOR_HAND;
                                break;
                            case "zoom":
                                cuveItem.Curve.BTSGraphControl.ChartCursorType =
                                    ValmeDex.BTSGraphControl.enumChartCursorType.CURSOR_ZOOM;
                                break;
                            case "flex":
                                cuveItem.Curve.BTSGraphControl.ChartCursorType =
                                    ValmeDex.BTSGraphControl.enumChartCursorType.CURSOR_Flex;
                                break;
                            case "arrow":
                                cuveItem.Curve.BTSGraphControl.ChartCursorType =
                                    ValmeDex.BTSGraphControl.enumChartCursorType.CURSOR_AUTO;
                                break;
                            case "reset":
                                // Resets all zoom through the chart's own menu handler.
                                cuveItem.Curve.MenuClick_UndoAllZoom(null, new EventArgs());
                                break;
                            case "copy":
                                cuveItem.Curve.BTSGraphControl.Copy();
                                break;
                            case "undo":
                                cuveItem.Curve.BTSGraphControl.UndoZoom();
                                break;
                            case "redo":
                                cuveItem.Curve.BTSGraphControl.RedoZoom();
                                break;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 曲线导出
        /// </summary>
        public ICommand SaveAsCmd
        {
            get
            {
                return new RelayCommand(() => { });
            }
        }

        /// <summary>
        /// 曲线对比导出
        /// </summary>
        public ICommand MultiChlReportCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Only raises the export event; listeners do the export.
                    MultiChlExportClickedEvent?.Invoke(this, null);
                });
            }
        }

        /// <summary>
        /// 文件选择
        /// </summary>
        public ICommand AddFileCmd
        {
            get
            {
                // Opens the file dialog and queues the chosen files for loading.
                return new RelayCommand(() => { AddFile(); });
            }
        }

        public ICommand FileDeleteCmd
        {
            get
            {
                return new RelayCommand(() => { });
            }
        }

        #endregion
    }
}
