/*
 * Edits and runs a multi-channel report export. The settings live in one GFReportConfig object.
 * Named copies of it are stored as .cfg files in a GFReport folder under the config directory.
 * SetConfigToDisplay pushes `_config` into the bound collections (layer rows, parameter rows,
 * curve rows, graph indices), and GetConfigFromDisplay copies them back; `_isSetting` and
 * `_currLayerRowIndex` keep the two directions from mixing one layer's rows into another.
 * `_lastConfigJson` holds the JSON of the last loaded or saved config, so switching or creating a
 * program can ask whether to save. StartExport validates through OnApply and CheckChartParam,
 * saves, then starts ExportGfRreportExcel, whose progress and finish events come back through
 * UpdataProgress and OnExportFinish.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using BTSDALib;
using Common;
using static Common.Nda.Curve;
using Common.Resource;
using BTSBusinessControls.Models;
using Infrastructure.Core;
using Microsoft.WindowsAPICodePack.Dialogs;
using Newtonsoft.Json;
using WpfBTSDALib.Models;
using WpfBTSDALib.View;
using WpfCommon;
using WpfControl.Utils;
using Resource1 = Common.Resource.Resource1;

namespace WpfBTSDALib.ViewModel
{
    public partial class UcMultiChlReportSetViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Exporter that writes the report. The constructor subscribes its finish and progress
        /// events, and StartExport hands it the current `_config` together with the destination
        /// file name.
        /// </summary>
        public ExportGfRreportExcel _export;

        /// <summary>
        /// DataType, stored as an int, of the layer whose parameters ParamList currently holds.
        /// GetCurrParamFromDisplay writes ParamList back into that layer's lists in `_config`
        /// before moving this value to the newly selected layer. This keeps rows from one layer
        /// from being saved into another.
        /// </summary>
        private int _currLayerRowIndex;
        /// <summary>
        /// 任务列表
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        /// <summary>
        /// 是否是当前测试
        /// </summary>
        private bool _isCurrTest = true;
        /// <summary>
        /// 自定义文件夹名称
        /// </summary>
        private List<string> _listCustomName = new List<string>();
        /// <summary>
        /// 待导出文件列表
        /// </summary>
        private List<string> _listFilePath = new List<string>();
        /// <summary>
        /// 导出目录
        /// </summary>
        private string _dstDir = string.Empty;

        /// <summary>
        /// Backing field for the `_isFinished` property.
        /// </summary>
        private bool _isFinisheds;
        private WinStartType _startType;
        private ObservableCollection<string> _programNameList = new ObservableCollection<string>();
        private string _selectProgramName;
        private string _programNameText;
        private int _selectProgramIndex;
        private ObservableCollection<MultiChlExportSetModel> _exportSetList = new ObservableCollection<MultiChlExportSetModel>();
        private MultiChlExportSetModel _selectExportSet;
        private bool _isSelectCurveType;
        private List<string> _graphTypeList = new List<string>();
        private int _graphTypeSelectIndex;
        private List<string> _graphSetList = new List<string>();
        private int _graphSetSelectIndex;
        private GFReportConfig.ExportStyle _exportStyle;
        private ObservableCollection<CurveParamModel> _curveParamList = new ObservableCollection<CurveParamModel>();
        private ObservableCollection<MultiChlExportParamModel> _paramList = new ObservableCollection<MultiChlExportParamModel>();
        private MultiChlExportParamModel _selectParam;
        private ObservableCollection<MultiChlExportTemplateModel> _templateList = new ObservableCollection<MultiChlExportTemplateModel>();
        private bool _isSelectAllParam;
        private string _exportDir;
        private string _exportFileName;
        private int _exportProgressValue;

        #region 属性

        /// <summary>
        /// Working configuration read and written by every display, validation and save method.
        /// Fresh configs are built with these same four suffix flags set to true here, in
        /// OnSelectProgramNameChanged when the .cfg file is missing, and in NewSlnCmd and
        /// DeleteSlnCmd.
        /// </summary>
        private GFReportConfig _config =
            new GFReportConfig
            {
                SuffixDevID = true,
                SuffixUnitID = true,
                SuffixChlID = true,
                SuffixTestID = true
            };

        /// <summary>
        /// 系统参数
        /// </summary>
        private readonly SysConfigParam _sysConfig = RuntimeData.SysConfig;

        /// <summary>
        /// 上一次保存进入文件的配置字符串
        /// </summary>
        private string _lastConfigJson = string.Empty;

        /// <summary>
        /// Handed to the exporter as UserName in the constructor and not used anywhere else in this
        /// class.
        /// </summary>
        private string _UserName = string.Empty; //传入的用户名参数

        #endregion

        #region XAML绑定属性

        /// <summary>
        /// Changing the mode re-raises IsBTSDA and the command properties. Each command getter
        /// builds a new RelayCommand, so the raise makes bindings fetch a fresh command instance.
        /// </summary>
        public WinStartType StartType
        {
            get { return _startType; }
            set
            {
                if (_startType == value) return;
                _startType = value;
                OnPropertyChanged(nameof(IsBTSDA));
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(ParamSetCmd));
                OnPropertyChanged(nameof(StartType));
            }
        }

        /// <summary>
        /// Set only in OnExportFinish, and only to true. This class never resets it to false, so it
        /// stays true after the first export finishes.
        /// </summary>
        public bool _isFinished
        {
            get { return _isFinisheds; }
            private set
            {
                if (_isFinisheds == value) return;
                _isFinisheds = value;
                OnPropertyChanged(nameof(_isFinished));
            }
        }

        /// <summary>
        /// In BTS_DA mode, OnApply skips the program-name and export-folder checks, and the display
        /// methods neither show nor store `_config.Dir`.
        /// </summary>
        public bool IsBTSDA => StartType == WinStartType.BTS_DA;

        public ObservableCollection<string> ProgramNameList
        {
            get { return _programNameList; }
            set
            {
                // The property getters return the command objects named here, so raising their
                // names hands the view new RelayCommand instances.
                if (Equals(ProgramNameList, value)) return;
                _programNameList = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(ProgramNameList));
            }
        }

        /// <summary>
        /// Both this setter and SelectProgramIndex call OnSelectProgramNameChanged. That method
        /// works only from SelectProgramIndex and returns when the index equals the last loaded
        /// one, so the config is not loaded a second time when both change for one selection.
        /// </summary>
        public string SelectProgramName
        {
            get { return _selectProgramName; }
            set
            {
                if (string.Equals(_selectProgramName, value)) return;
                _selectProgramName = value;
                OnSelectProgramNameChanged();
                OnPropertyChanged(nameof(SelectProgramName));
            }
        }

        /// <summary>
        /// Stores the name that SaveConfig and DeleteSlnCmd turn into a .cfg path. Setting it does
        /// not load any configuration.
        /// </summary>
        public string ProgramNameText
        {
            get { return _programNameText; }
            set
            {
                if (string.Equals(_programNameText, value)) return;
                _programNameText = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(ProgramNameText));
            }
        }

        /// <summary>
        /// When the user cancels, or a save fails, OnSelectProgramNameChanged sets this back to the
        /// previous index. Its re-entry guard turns that nested call into a no-op.
        /// </summary>
        public int SelectProgramIndex
        {
            get { return _selectProgramIndex; }
            set
            {
                if (_selectProgramIndex == value) return;
                _selectProgramIndex = value;
                OnSelectProgramNameChanged();
                OnPropertyChanged(nameof(SelectProgramIndex));
            }
        }

        /// <summary>
        /// Holds the four layer rows (cycle, step, detail, curve chart) that SetConfigToDisplay
        /// rebuilds. Both OnApply and CheckChartParam look up rows by DataType with First().
        /// </summary>
        public ObservableCollection<MultiChlExportSetModel> ExportSetList
        {
            get { return _exportSetList; }
            set
            {
                if (Equals(ExportSetList, value)) return;
                _exportSetList = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(CurveSetCmd));
                OnPropertyChanged(nameof(ExportSetList));
            }
        }

        /// <summary>
        /// OnSelectExportSet runs after the command notifications and before this property's own
        /// notification. By the time the view sees the new selection, ParamList already holds the
        /// new layer's rows.
        /// </summary>
        public MultiChlExportSetModel SelectExportSet
        {
            get { return _selectExportSet; }
            set
            {
                if (Equals(_selectExportSet, value)) return;
                _selectExportSet = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(CurveSetCmd));
                OnSelectExportSet();
                OnPropertyChanged(nameof(SelectExportSet));

            }
        }

        /// <summary>
        /// True only while the curve-chart layer row is selected. OnSelectExportSet keeps it in
        /// step with the selection.
        /// </summary>
        public bool IsSelectCurveType
        {
            get { return _isSelectCurveType; }
            set
            {
                if (_isSelectCurveType == value) return;
                _isSelectCurveType = value;
                OnPropertyChanged(nameof(IsSelectCurveType));
            }
        }

        /// <summary>
        /// Filled in Init as BTSDAGraph then lineChart. The index into it is cast to
        /// GFReportConfig.GraphType.
        /// </summary>
        public List<string> GraphTypeList
        {
            get { return _graphTypeList; }
            set
            {
                if (Equals(GraphTypeList, value)) return;
                _graphTypeList = value;
                OnPropertyChanged(nameof(GraphTypeList));
            }
        }

        /// <summary>
        /// Position in GraphTypeList, cast to and from GFReportConfig.GraphType, so the list order
        /// must match that enum. Index 0 shows `_config.ListCurve`; any other index shows
        /// `_config.ListLineChart`, reloaded through OnGraphTypeSelectIndexChanged.
        /// </summary>
        public int GraphTypeSelectIndex
        {
            get { return _graphTypeSelectIndex; }
            set
            {
                if (_graphTypeSelectIndex == value) return;
                _graphTypeSelectIndex = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(CurveSetCmd));
                OnGraphTypeSelectIndexChanged();
                OnPropertyChanged(nameof(GraphTypeSelectIndex));
            }
        }

        /// <summary>
        /// Filled in Init as single curve then compare curve. The index into it is cast to
        /// GFReportConfig.GraphMode.
        /// </summary>
        public List<string> GraphSetList
        {
            get { return _graphSetList; }
            set
            {
                if (Equals(GraphSetList, value)) return;
                _graphSetList = value;
                OnPropertyChanged(nameof(GraphSetList));
            }
        }

        /// <summary>
        /// Position in GraphSetList, cast to and from GFReportConfig.GraphMode by
        /// SetConfigToDisplay and GetCurveFromDisplay. Unlike the graph-type index, changing it
        /// reloads nothing.
        /// </summary>
        public int GraphSetSelectIndex
        {
            get { return _graphSetSelectIndex; }
            set
            {
                if (_graphSetSelectIndex == value) return;
                _graphSetSelectIndex = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(CurveSetCmd));
                OnPropertyChanged(nameof(GraphSetSelectIndex));
            }
        }

        /// <summary>
        /// Changing the style rebuilds the preview table through OnExportStyleChanged. The value is
        /// copied into `_config.ExportStylee` by GetConfigFromDisplay.
        /// </summary>
        public GFReportConfig.ExportStyle ExportStyle
        {
            get { return _exportStyle; }
            set
            {
                if (_exportStyle == value) return;
                _exportStyle = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnExportStyleChanged();
                OnPropertyChanged(nameof(ExportStyle));
            }
        }

        /// <summary>
        /// Curve rows for whichever list GraphTypeSelectIndex picks. GetCurveFromDisplay copies
        /// their CurveParam objects back in this order.
        /// </summary>
        public ObservableCollection<CurveParamModel> CurveParamList
        {
            get { return _curveParamList; }
            set
            {
                if (Equals(CurveParamList, value)) return;
                _curveParamList = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(CurveSetCmd));
                OnPropertyChanged(nameof(CurveParamList));
            }
        }

        /// <summary>
        /// Parameter rows of the layer named by `_currLayerRowIndex`. GetParamFromDisplay saves
        /// checked types in the order of this collection, so ParamUpCmd and ParamDownCmd change the
        /// saved column order.
        /// </summary>
        public ObservableCollection<MultiChlExportParamModel> ParamList
        {
            get { return _paramList; }
            set
            {
                if (Equals(ParamList, value)) return;
                _paramList = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(SelectAllParam));
                OnPropertyChanged(nameof(ParamUpCmd));
                OnPropertyChanged(nameof(ParamDownCmd));
                OnPropertyChanged(nameof(CurveSetCmd));
                OnPropertyChanged(nameof(ParamList));
            }
        }

        /// <summary>
        /// Row that ParamUpCmd and ParamDownCmd move. Both commands ignore it when it is null or no
        /// longer in ParamList.
        /// </summary>
        public MultiChlExportParamModel SelectParam
        {
            get { return _selectParam; }
            set
            {
                if (Equals(_selectParam, value)) return;
                _selectParam = value;
                OnPropertyChanged(nameof(ParamUpCmd));
                OnPropertyChanged(nameof(ParamDownCmd));
                OnPropertyChanged(nameof(SelectParam));
            }
        }

        /// <summary>
        /// Sample rows for the preview grid. RefreshPreview clears this collection and then
        /// replaces it with a new one.
        /// </summary>
        public ObservableCollection<MultiChlExportTemplateModel> TemplateList
        {
            get { return _templateList; }
            set
            {
                if (Equals(TemplateList, value)) return;
                _templateList = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(TemplateList));
            }
        }

        /// <summary>
        /// Value that the SelectAllParam command copies onto every parameter row.
        /// </summary>
        public bool IsSelectAllParam
        {
            get { return _isSelectAllParam; }
            set
            {
                if (_isSelectAllParam == value) return;
                _isSelectAllParam = value;
                OnPropertyChanged(nameof(SelectAllParam));
                OnPropertyChanged(nameof(IsSelectAllParam));
            }
        }

        /// <summary>
        /// Export folder used outside BTS_DA mode. It is copied to and from `_config.Dir`, and
        /// OnApply requires it and creates the folder.
        /// </summary>
        public string ExportDir
        {
            get { return _exportDir; }
            set
            {
                if (string.Equals(_exportDir, value)) return;
                _exportDir = value;
                OnPropertyChanged(nameof(NewSlnCmd));
                OnPropertyChanged(nameof(SaveSlnCmd));
                OnPropertyChanged(nameof(DeleteSlnCmd));
                OnPropertyChanged(nameof(ExportDir));
            }
        }

        /// <summary>
        /// Base name of the single .xlsx file for a non-BTS_DA export. StartExport adds the
        /// extension when it is missing and hands the name to the exporter.
        /// </summary>
        public string ExportFileName
        {
            get { return _exportFileName; }
            set
            {
                if (string.Equals(_exportFileName, value)) return;
                _exportFileName = value;
                OnPropertyChanged(nameof(ExportFileName));
            }
        }

        /// <summary>
        /// Always between 0 and 100, because UpdataProgress clamps every value it stores here.
        /// </summary>
        public int ExportProgressValue
        {
            get { return _exportProgressValue; }
            set
            {
                if (_exportProgressValue == value) return;
                _exportProgressValue = value;
                OnPropertyChanged(nameof(ExportProgressValue));
            }
        }

        /// <summary>
        /// This setter and the ones for IsCurrTest, ListCustomName, ListFilePath and DstDir change
        /// only this view model. The exporter received the field values once in the constructor,
        /// and SetTask writes to the exporter directly.
        /// </summary>
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set
            {
                if (Equals(ListChl, value)) return;
                _listChl = value;
                OnPropertyChanged(nameof(ListChl));
            }
        }

        /// <summary>
        /// Changing this re-raises CurveSetCmd. The constructor passes its initial value, true, to
        /// the exporter.
        /// </summary>
        public bool IsCurrTest
        {
            get { return _isCurrTest; }
            set
            {
                if (_isCurrTest == value) return;
                _isCurrTest = value;
                OnPropertyChanged(nameof(CurveSetCmd));
                OnPropertyChanged(nameof(IsCurrTest));
            }
        }

        public List<string> ListCustomName
        {
            get { return _listCustomName; }
            set
            {
                if (Equals(ListCustomName, value)) return;
                _listCustomName = value;
                OnPropertyChanged(nameof(ListCustomName));
            }
        }

        public List<string> ListFilePath
        {
            get { return _listFilePath; }
            set
            {
                if (Equals(ListFilePath, value)) return;
                _listFilePath = value;
                OnPropertyChanged(nameof(ListFilePath));
            }
        }

        public string DstDir
        {
            get { return _dstDir; }
            set
            {
                if (string.Equals(_dstDir, value)) return;
                _dstDir = value;
                OnPropertyChanged(nameof(DstDir));
            }
        }


        #endregion

        #region INotificationObject

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises one PropertyChanged per name, in the order given. The handler is copied to a
        /// local first, so a subscriber that leaves between the null check and the call cannot make
        /// the invocation hit null.
        /// </summary>
        protected virtual void OnPropertyChanged(params string[] propertyNames)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                foreach (var propertyName in propertyNames)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged once with event arguments built by the caller.
        /// </summary>
        protected virtual void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion

        /// <summary>
        /// Order matters here. The mode and user name are set first, because IsBTSDA is read while
        /// configuring the exporter. The default config is initialised, then the exporter is
        /// configured and subscribed, and only then does Init fill the graph lists and program
        /// names.
        /// </summary>
        public UcMultiChlReportSetViewModel(string strUserName, WinStartType startType)
        {
            StartType = startType;
            _UserName = strUserName;

            _config.Init();

            _export = new ExportGfRreportExcel();
            _export.SysConfig = _sysConfig;
            // BTS_CLIENT reports the client version to the exporter; every other start type
            // reports the DA version.
            _export.ProductVersion = StartType == WinStartType.BTS_CLIENT ? RuntimeData.ClientVersion : RuntimeData.DAVersion;
            _export.OnExportFinish += _export_OnExportFinish;
            _export.OnExportProgress += _export_OnExportProgress;
            _export.ListChl = _listChl;
            _export.IsCurrTest = _isCurrTest;
            _export.ListCustomName = _listCustomName;
            _export.ListFilePath = _listFilePath;
            _export.DstDir = _dstDir;
            _export.IsBtsDa = IsBTSDA;
            _export.UserName = _UserName;
            // ExportFileName has not been assigned yet at this point. StartExport therefore sets
            // DstFileName again just before exporting.
            if (!IsBTSDA)
            {
                _export.DstFileName = ExportFileName;
            }

            Init();
        }

        /// <summary>
        /// Folder holding one .cfg file per saved program, named after the program. InitProgram
        /// creates it if it does not exist.
        /// </summary>
        private string _configDir = System.IO.Path.Combine(BTS.ConfigDir(), "GFReport");

        /// <summary>
        /// The graph lists are filled in the order their indices are cast to GraphType and
        /// GraphMode. After that, the saved program names are read.
        /// </summary>
        private void Init()
        {
            GraphTypeList.Add(Resource.BTSDAGraph);
            GraphTypeList.Add(Resource.lineChart);
            GraphSetList.Add(Resource.singleCurve);
            GraphSetList.Add(Resource.CompareCurve);
            InitProgram();
        }

        /// <summary>
        /// Fills ProgramNameList with the names of the .cfg files in the config folder, without
        /// extensions. It then picks the initial program name; it only sets ProgramNameText and
        /// loads no config.
        /// </summary>
        private void InitProgram()
        {
            var dir = new System.IO.DirectoryInfo(_configDir);
            // DirectoryInfo.Create does nothing when the folder already exists, so this only
            // ensures the folder is there before GetFiles.
            dir.Create();
            var listName = new List<string>();

            foreach (var item in dir.GetFiles("*.cfg"))
            {
                var name = System.IO.Path.GetFileNameWithoutExtension(item.Name);
                ProgramNameList.Add(name);
                listName.Add(name);
            }

            //读取上次保存名称工程名称
            var strLastProgram =
                IniFile.Read(
                    System.IO.Path.Combine(BTS.ConfigDir(), ("GFReport.ini")), "BTS", "LastFileName", "",
                    1024);

            // The remembered name comes from key LastFileName in section BTS of GFReport.ini. It
            // is used only when a file of that name exists now; otherwise the first file found is
            // used, and with no files at all a fresh unused name.
            if (System.String.IsNullOrWhiteSpace(strLastProgram) == false && listName.Contains(strLastProgram))
            {
                ProgramNameText = strLastProgram;
            }
            else if (ProgramNameList.Count > 0)
            {
                ProgramNameText = ProgramNameList.First();
            }
            else
            {
                ProgramNameText = GetNewProgramName();
            }
        }

        /// <summary>
        /// Produces the first name of the form prefix plus number, counting up from 1, that has no
        /// .cfg file yet. With prefix1.cfg and prefix2.cfg present, prefix1 and prefix2 are
        /// rejected and prefix3 is returned.
        /// </summary>
        private string GetNewProgramName()
        {
            var info = new System.IO.DirectoryInfo(_configDir);
            var newName = Resource.M352Resource10 + "1";
            var addIndex = 2;

            while (System.IO.File.Exists(System.IO.Path.Combine(_configDir, newName + ".cfg")))
            {
                newName = Resource.M352Resource10 + addIndex;
                addIndex++;
            }

            return newName;
        }

        #region 事件响应

        /// <summary>
        /// Index of the program whose config was last loaded. The value -1 means none has been
        /// loaded yet.
        /// </summary>
        private int _lastSelectIndex = -1;
        /// <summary>
        /// Re-entry guard. OnSelectProgramNameChanged sets SelectProgramIndex itself, and that
        /// setter calls the method again.
        /// </summary>
        private bool _isSelectedIndexChanging;
        /// <summary>
        /// True while SetConfigToDisplay pushes `_config` into bound properties. Setters triggered
        /// during that push call OnSelectExportSet and GetCurveFromDisplay, which check this flag
        /// so the half-loaded display is not copied back into `_config`.
        /// </summary>
        private bool _isSetting;

        /// <summary>
        /// Handles a program selection. It collects the current edits, compares them with the last
        /// loaded or saved JSON, and asks Yes/No/Cancel when they differ. It then loads the
        /// selected .cfg, or a fresh default when the file is missing, and shows it.
        /// </summary>
        private void OnSelectProgramNameChanged()
        {
            try
            {
                if (_isSelectedIndexChanging) return;

                // A call whose index equals the loaded one does nothing. This absorbs the second
                // call when SelectProgramName and SelectProgramIndex change together, and the
                // nested call made when the index is reverted.
                if (SelectProgramIndex == _lastSelectIndex) return;
                _isSelectedIndexChanging = true;

                // The on-screen edits are pulled into `_config` first, so the JSON comparison sees
                // them.
                GetConfigFromDisplay();

                var strTxt = JsonConvert.SerializeObject(_config);
                // An empty baseline means no config has been loaded or saved yet, so there is
                // nothing to lose and no prompt is shown.
                if (!System.String.IsNullOrWhiteSpace(_lastConfigJson) && strTxt != _lastConfigJson)
                {
                    var result = MessageBoxEx.ShowQuestion(Resource.programChanged, Resource.ask, null,
                        MessageBoxButton.YesNoCancel);

                    // Yes means validate and save under the current ProgramNameText. If validation
                    // fails, the selection goes back and the edits stay on screen. No falls
                    // through and discards the edits.
                    if (result == MessageBoxResult.Yes)
                    {
                        if (!OnApply())
                        {
                            SelectProgramIndex = _lastSelectIndex;
                            return;
                        }

                        SaveConfig();
                    }
                    else if (result == MessageBoxResult.Cancel)
                    {
                        SelectProgramIndex = _lastSelectIndex;
                        return;
                    }
                }

                // An index past the end of the list loads nothing and leaves `_lastSelectIndex`
                // unchanged.
                if (ProgramNameList.Count <= SelectProgramIndex) return;

                string strPath;
                // The extension test is case-insensitive. A list entry "A" becomes A.cfg, while
                // "A.cfg" or "A.CFG" is used as it stands.
                if (System.IO.Path.GetExtension(ProgramNameList[SelectProgramIndex]).ToLower() != ".cfg")
                {
                    strPath = System.IO.Path.Combine(_configDir, ProgramNameList[SelectProgramIndex] + ".cfg");
                }
                else
                {
                    strPath = System.IO.Path.Combine(_configDir, ProgramNameList[SelectProgramIndex]);
                }

                if (System.IO.File.Exists(strPath))
                {
                    // Load reads the saved file. A fresh default is used only when no file exists
                    // at the computed path.
                    _config = GFReportConfig.Load(strPath);
                }
                else
                {
                    _config = new GFReportConfig
                    {
                        SuffixDevID = true,
                        SuffixUnitID = true,
                        SuffixChlID = true,
                        SuffixTestID = true
                    };
                }
                // Init runs on the loaded config and on the fresh default alike, as in the
                // constructor.
                _config.Init();

                SetConfigToDisplay();

                // Recorded only after a successful load, so the next selection of a different
                // index is processed.
                _lastSelectIndex = SelectProgramIndex;
            }
            catch (Exception exception)
            {
                // The failing index is recorded even on error, so the same index is not retried
                // until another one has been selected.
                _lastSelectIndex = SelectProgramIndex;
                LogFile.LogErr("OnSelectProgramNameChanged " + exception);
            }
            finally
            {
                _isSelectedIndexChanging = false;
            }
        }

        /// <summary>
        /// Pushes `_config` into every bound property and collection with `_isSetting` raised. It
        /// then rebuilds the preview and stores the config's JSON as the new unsaved-changes
        /// baseline. Returns false after showing the exception text.
        /// </summary>
        private bool SetConfigToDisplay()
        {
            try
            {
                _isSetting = true;
                if (!IsBTSDA)
                {
                    ExportDir = _config.Dir;
                }

                // The four layer rows are rebuilt in a fixed order: cycle, step, detail, curve
                // chart. Each DataType appears exactly once, which the First() lookups in OnApply
                // and CheckChartParam rely on.
                ExportSetList.Clear();
                // Clearing the selection fires its notifications while OnSelectExportSet returns
                // at once on null. Assigning the first row afterwards is then always a change, and
                // loads that layer's parameters.
                SelectExportSet = null;
                ExportSetList.Add(new MultiChlExportSetModel
                {
                    DataType = DataType.CYCLE_DATA,
                    Name = Resource.cycleLayer,
                    IsChecked = _config.ExportCycle,
                    SheetName = _config.CycleSheetName
                });
                ExportSetList.Add(new MultiChlExportSetModel
                {
                    DataType = DataType.STEP_DATA,
                    Name = Resource.stepLayer,
                    IsChecked = _config.ExportStep,
                    SheetName = _config.StepSheetName
                });

                ExportSetList.Add(new MultiChlExportSetModel
                {
                    DataType = DataType.DETAIL_DATA,
                    Name = Resource.recordLayer,
                    IsChecked = _config.ExportDetail,
                    SheetName = _config.RecordSheetName
                });
                ExportSetList.Add(new MultiChlExportSetModel
                {
                    DataType = DataType.CURVE_CHART,
                    Name = Resource.graphh,
                    IsChecked = _config.ExportCurve,
                    SheetName = _config.GraphSheetName
                });

                SelectExportSet = ExportSetList.FirstOrDefault();

                // Enum values are cast to list positions, so GraphType and GraphMode must follow
                // the order of GraphTypeList and GraphSetList.
                GraphTypeSelectIndex = (int)_config.GraphTypee;

                GraphSetSelectIndex = (int)_config.GraphModee;

                ExportStyle = _config.ExportStylee;

                // Called explicitly because the GraphTypeSelectIndex setter reloads curves only
                // when the index actually changes, and the new config's lists must be shown in any
                // case.
                SetCurveToDisplay();

                RefreshPreview();

                // Everything just shown matches `_config`, so its JSON becomes the baseline that
                // later prompts compare against.
                _lastConfigJson = JsonConvert.SerializeObject(_config);

                return true;
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowError(exception.ToString(), Resource.error);
                return false;
            }
            finally
            {
                _isSetting = false;
            }
        }

        /// <summary>
        /// Copies the display back into `_config`: export folder (outside BTS_DA), export style,
        /// the four layers' checked flags and sheet names, then the current layer's parameters and
        /// the curves. Returns false after showing the exception text; most callers ignore the
        /// result.
        /// </summary>
        private bool GetConfigFromDisplay()
        {
            try
            {
                if (!IsBTSDA)
                {
                    _config.Dir = ExportDir;
                }

                _config.ExportStylee = ExportStyle;

                foreach (var axisItem in ExportSetList)
                {
                    if (axisItem.DataType == DataType.CYCLE_DATA)
                    {
                        _config.ExportCycle = axisItem.IsChecked;
                        // A blank or whitespace sheet name keeps the name already in `_config`, so
                        // clearing the cell does not erase the saved name. The same rule holds for
                        // all four layers.
                        if (System.String.IsNullOrWhiteSpace(axisItem.SheetName) == false)
                        {
                            _config.CycleSheetName = axisItem.SheetName;
                        }
                    }
                    else if (axisItem.DataType == DataType.STEP_DATA)
                    {
                        _config.ExportStep = axisItem.IsChecked;
                        if (System.String.IsNullOrWhiteSpace(axisItem.SheetName) == false)
                        {
                            _config.StepSheetName = axisItem.SheetName;
                        }
                    }
                    else if (axisItem.DataType == DataType.DETAIL_DATA)
                    {
                        _config.ExportDetail = axisItem.IsChecked;
                        if (System.String.IsNullOrWhiteSpace(axisItem.SheetName) == false)
                        {
                            _config.RecordSheetName = axisItem.SheetName;
                        }
                    }
                    else if (axisItem.DataType == DataType.CURVE_CHART)
                    {
                        _config.ExportCurve = axisItem.IsChecked;
                        if (System.String.IsNullOrWhiteSpace(axisItem.SheetName) == false)
                        {
                            _config.GraphSheetName = axisItem.SheetName;
                        }
                    }
                }

                // The parameter rows are saved into the layer named by `_currLayerRowIndex`.
                // GetCurveFromDisplay then rebuilds the curve list unless a display load is in
                // progress.
                GetCurrParamFromDisplay();

                GetCurveFromDisplay();

                return true;
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowError(exception.ToString(), Resource.error);
                return false;
            }
        }

        /// <summary>
        /// Runs whenever the selected layer row changes.
        /// </summary>
        private void OnSelectExportSet()
        {
            if (SelectExportSet == null) return;
            IsSelectCurveType = SelectExportSet.DataType == DataType.CURVE_CHART;

            // In normal use, the rows still on screen belong to the previous layer and are saved
            // before the new layer is shown. During SetConfigToDisplay they belong to the old
            // config, so only the layer index is moved.
            if (!_isSetting)
                GetCurrParamFromDisplay();
            else
                _currLayerRowIndex = (int)SelectExportSet.DataType;

            // Loads the new layer into ParamList, or into the curve controls for the chart layer.
            // The preview is then rebuilt, since its layout depends on the selected layer.
            SetCurrParamToDisplay();

            RefreshPreview();

        }

        /// <summary>
        /// Saves without validating; SaveSlnCmd, OnSelectProgramNameChanged and StartExport call
        /// OnApply first. The display is synced into `_config`, the name is added to the list if
        /// new, the file is written and the baseline updated.
        /// </summary>
        private void SaveConfig()
        {
            GetConfigFromDisplay();

            if (!ProgramNameList.Contains(ProgramNameText))
            {
                ProgramNameList.Add(ProgramNameText);
            }

            string strPath;
            // Same path rule as on load. A name without a .cfg extension (any case) gets one
            // appended.
            if (System.IO.Path.GetExtension(ProgramNameText).ToLower() != ".cfg")
            {
                strPath = System.IO.Path.Combine(_configDir, ProgramNameText + ".cfg");
            }
            else
            {
                strPath = System.IO.Path.Combine(_configDir, ProgramNameText);
            }

            GFReportConfig.Save(_config, strPath);
            // After a successful save, the saved state becomes the baseline, so the next switch
            // does not ask again.
            _lastConfigJson = JsonConvert.SerializeObject(_config);
        }

        /// <summary>
        /// Validates before saving or exporting and shows a warning for the first problem found.
        /// Outside BTS_DA mode, it also requires a program name and export folder, and creates that
        /// folder.
        /// </summary>
        private bool OnApply()
        {
            try
            {
                if (!IsBTSDA)
                {
                    var strName = ProgramNameText;
                    if (string.IsNullOrWhiteSpace(strName))
                    {
                        MessageBoxEx.ShowWarning(
                            string.Format(Resource1.empty,
                            Resource.ProjectName));
                        return false;
                    }
                    // Names containing any character in this regex class, such as ':' or '*', are
                    // rejected.
                    string strPattern = "[\\/:*?\"<>|]";
                    if (System.Text.RegularExpressions.Regex.IsMatch(strName, strPattern))
                    {
                        MessageBoxEx.ShowWarning(Resource.programNameNotContans);
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(ExportDir))
                    {
                        MessageBoxEx.ShowWarning(
                            string.Format(Resource1.empty,
                            Resource.exportPath));
                        return false;
                    }
                }

                // A value of -1 means no layer is selected. None of the selected-layer checks then
                // match, and all four stored-layer checks run.
                var dataType = (DataType)(-1);
                if (SelectExportSet != null)
                    dataType = SelectExportSet.DataType;

                // For the selected layer, the rows on screen have not been written into `_config`
                // yet, so an empty ParamList is what counts as having no parameters.
                if (dataType == DataType.CURVE_CHART && SelectExportSet.IsChecked && ParamList.Count <= 0)
                {
                    MessageBoxEx.ShowWarning(Resource.exportCurveEmpty);
                    return false;
                }

                if (dataType == DataType.CYCLE_DATA && SelectExportSet.IsChecked && ParamList.Count <= 0)
                {
                    MessageBoxEx.ShowWarning(Resource.exportCycleParamEmpty);
                    return false;
                }

                if (dataType == DataType.STEP_DATA && SelectExportSet.IsChecked && ParamList.Count <= 0)
                {
                    MessageBoxEx.ShowWarning(Resource.exportStepParamEmpty);
                    return false;
                }

                if (dataType == DataType.DETAIL_DATA && SelectExportSet.IsChecked && ParamList.Count <= 0)
                {
                    MessageBoxEx.ShowWarning(Resource.exportDetailParamEmpty);
                    return false;
                }

                // For each layer not on screen, its export flag is read from its row in
                // ExportSetList, and its parameter list from `_config`.
                if (dataType != DataType.CURVE_CHART)
                {
                    if (ExportSetList.Where(item => item.DataType == DataType.CURVE_CHART).First().IsChecked &&
                        _config.ListCurve.Count <= 0)
                    {
                        MessageBoxEx.ShowWarning(Resource.exportCurveEmpty);
                        return false;
                    }

                }

                if (dataType != DataType.CYCLE_DATA)
                {
                    if (ExportSetList.Where(item => item.DataType == DataType.CYCLE_DATA).First().IsChecked &&
                        _config.ListCycleDataType.Count <= 0)
                    {
                        MessageBoxEx.ShowWarning(Resource.exportCycleParamEmpty);
                        return false;
                    }
                }

                if (dataType != DataType.STEP_DATA)
                {
                    if (ExportSetList.Where(item => item.DataType == DataType.STEP_DATA).First().IsChecked &&
                        _config.ListStepDataType.Count <= 0)
                    {
                        MessageBoxEx.ShowWarning(Resource.exportStepParamEmpty);
                        return false;
                    }
                }

                if (dataType != DataType.DETAIL_DATA)
                {
                    if (ExportSetList.Where(item => item.DataType == DataType.DETAIL_DATA).First().IsChecked &&
                        _config.ListDetailDataType.Count <= 0)
                    {
                        MessageBoxEx.ShowWarning(Resource.exportDetailParamEmpty);
                        return false;
                    }
                }

                //如果全部都未选择导出数据时，需提示
                if (ExportSetList.Where(item => item.IsChecked).Count() <= 0)
                {
                    // Reached when no layer row is checked at all.
                    MessageBoxEx.ShowWarning(Resource.noSelectExportData);
                    return false;

                }

                // Creating an existing folder does nothing. The Exists test below then reports a
                // folder that still could not be made.
                if (!_export.IsBtsDa)
                {
                    var info = new System.IO.DirectoryInfo(ExportDir);
                    info.Create();
                    if (!info.Exists)
                    {
                        MessageBoxEx.ShowWarning(string.Format(Resource1.pathDonotExist, ExportDir));
                        return false;
                    }
                }

                return true;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                MessageBoxEx.ShowError(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// 将配置文件中的参数项 设置到界面
        /// </summary>
        private void SetCurrParamToDisplay()
        {
            // Cycle, step and detail layers load their parameter rows into ParamList. The curve
            // layer instead restores both graph indices and CurveParamList, leaving ParamList
            // untouched.
            if (SelectExportSet == null)
                return;

            if (SelectExportSet.DataType == DataType.CYCLE_DATA)
            {
                // The config's own full list comes first and keeps its order. The class-wide
                // defaults are appended only where missing, so types saved in a config file are
                // shown first.
                var listAll = GetAllDataType(_config.ListAllCycleDataType,
                    GFReportConfig.AllCycleDataType);

                SetParamToDisplay(_config.ListCycleDataType, listAll, _config.DicCycleCustom);
            }
            else if (SelectExportSet.DataType == DataType.STEP_DATA)
            {
                var listAll = GetAllDataType(_config.ListAllStepDataType,
                    GFReportConfig.AllStepDataType);

                SetParamToDisplay(_config.ListStepDataType, listAll, _config.DicStepCustom);
            }
            else if (SelectExportSet.DataType == DataType.DETAIL_DATA)
            {
                var listAll = GetAllDataType(_config.ListAllDetailDataType,
                    GFReportConfig.AllDetailDataType);
                SetParamToDisplay(_config.ListDetailDataType, listAll, _config.DicDetailCustom);
            }
            else
            {
                // These assignments reload curves only when an index changes. The explicit
                // SetCurveToDisplay after them covers the unchanged case.
                GraphTypeSelectIndex = (int)_config.GraphTypee;

                GraphSetSelectIndex = (int)_config.GraphModee;

                SetCurveToDisplay();
            }
        }

        /// <summary>
        /// 把界面上的参数信息备份到配置文件
        /// </summary>
        private void GetCurrParamFromDisplay()
        {
            // The target is chosen by `_currLayerRowIndex`, the layer the rows came from, not by
            // SelectExportSet, which may already name the next layer. With no selected layer,
            // nothing is saved and the index is not moved.
            if (SelectExportSet == null)
                return;
            if (_currLayerRowIndex == (int)DataType.CYCLE_DATA)
            {
                GetParamFromDisplay(_config.ListCycleDataType, _config.ListAllCycleDataType,
                    _config.DicCycleCustom);
            }
            else if (_currLayerRowIndex == (int)DataType.STEP_DATA)
            {
                GetParamFromDisplay(_config.ListStepDataType, _config.ListAllStepDataType, _config.DicStepCustom);
            }
            else if (_currLayerRowIndex == (int)DataType.DETAIL_DATA)
            {
                GetParamFromDisplay(_config.ListDetailDataType, _config.ListAllDetailDataType,
                    _config.DicDetailCustom);
            }
            else
            {
                GetCurveFromDisplay();
            }

            // From here on, ParamList is treated as belonging to the selected layer.
            _currLayerRowIndex = (int)SelectExportSet.DataType;
        }

        /// <summary>
        /// Merges two lists without duplicates, keeping the first list's order and appending new
        /// items from the second. With [A, B] and [B, C], the result is [A, B, C].
        /// </summary>
        private List<AxisType> GetAllDataType(List<AxisType> listAllDataType1, List<AxisType> listAllDataTyp2)
        {
            var listAllDataType = new List<AxisType>();
            listAllDataType.AddRange(listAllDataType1);
            foreach (var axisType in listAllDataTyp2)
            {
                if (!listAllDataType.Contains(axisType))
                {
                    listAllDataType.Add(axisType);
                }
            }
            return listAllDataType;
        }

        /// <summary>
        /// Rebuilds ParamList with one row per type in the merged list. A row is checked when its
        /// type is in the layer's chosen list, and carries the custom name stored for that type.
        /// </summary>
        private void SetParamToDisplay(List<AxisType> listDataType,
            List<AxisType> listAllDataType,
            Dictionary<AxisType, string> dicCustom)
        {
            ParamList.Clear();
            int index = 1;
            foreach (var dataType in listAllDataType)
            {
                // AT_CYCLE and AT_INDEX never get a row. They therefore cannot be unchecked or
                // renamed here.
                if (dataType == AxisType.AT_CYCLE || dataType == AxisType.AT_INDEX)
                    continue;

                ParamList.Add(new MultiChlExportParamModel(
                    new AxisTypeItem { T = dataType })
                {
                    // Index counts only the rows shown, starting at 1. For [AT_INDEX, X, Y], X
                    // gets 1 and Y gets 2.
                    Index = index,
                    IsChecked = listDataType.Contains(dataType),
                    CustomName = dicCustom.ContainsKey(dataType) ? dicCustom[dataType] : string.Empty //自定义名称
                });
                index++;
            }
        }

        /// <summary>
        /// Rebuilds the layer's chosen list and custom-name dictionary from ParamList. The
        /// listAllDataType argument is not read.
        /// </summary>
        private void GetParamFromDisplay(List<AxisType> listDataType,
            List<AxisType> listAllDataType, Dictionary<AxisType, string> dicCycleCustom)
        {
            // Both containers are cleared first, so a type that is unchecked or has had its name
            // removed disappears from the saved config.
            listDataType.Clear();
            dicCycleCustom.Clear();

            foreach (var item in ParamList)
            {
                var axisTypeItem = item.AxisTypeItem;
                // Rows without an axis item, or marked AX_END, are neither exported nor named.
                if (axisTypeItem == null || axisTypeItem.T == AxisType.AX_END)
                    continue;
                if (item.IsChecked)
                {
                    // Checked types are added in row order, so this order is the order the layer's
                    // columns are stored in.
                    listDataType.Add(axisTypeItem.T);
                }
                // Custom names are kept for unchecked rows too. A name that is only whitespace is
                // dropped.
                if (item.CustomName != null && !string.IsNullOrWhiteSpace(item.CustomName))
                {
                    dicCycleCustom[axisTypeItem.T] = item.CustomName;
                }
            }
        }

        /// <summary>
        /// Changing the graph type only swaps the curve rows on screen. The other curve list stays
        /// as it is in `_config`.
        /// </summary>
        private void OnGraphTypeSelectIndexChanged()
        {
            SetCurveToDisplay();
        }

        /// <summary>
        /// Rebuilds CurveParamList from `_config.ListCurve` when the graph-type index is 0, and
        /// from `_config.ListLineChart` otherwise, numbering rows from 1.
        /// </summary>
        private void SetCurveToDisplay()
        {
            CurveParamList.Clear();
            if (GraphTypeSelectIndex == 0)
            {
                var index = 1;
                foreach (var item in _config.ListCurve)
                {
                    CurveParamList.Add(new CurveParamModel
                    {
                        Index = index,
                        CurveParam = item
                    });
                    index++;
                }
            }
            else
            {
                var index = 1;
                foreach (var item in _config.ListLineChart)
                {
                    CurveParamList.Add(new CurveParamModel
                    {
                        Index = index,
                        CurveParam = item
                    });
                    index++;
                }
            }

        }

        /// <summary>
        /// Writes the graph indices and the curve rows back into `_config`. It does nothing while
        /// SetConfigToDisplay runs, because the display is then still being filled from the config.
        /// </summary>
        private void GetCurveFromDisplay()
        {
            if (_isSetting) return;

            _config.GraphTypee = (GFReportConfig.GraphType)GraphTypeSelectIndex;
            _config.GraphModee = (GFReportConfig.GraphMode)GraphSetSelectIndex;
            // Only the list matching the current graph type is rebuilt. Rows without a CurveParam
            // are skipped.
            if (GraphTypeSelectIndex == 0)
            {
                _config.ListCurve.Clear();
                foreach (var item in CurveParamList)
                {
                    var param = item.CurveParam;
                    if (param != null)
                        _config.ListCurve.Add(param);
                }
            }
            else
            {
                _config.ListLineChart.Clear();
                foreach (var item in CurveParamList)
                {
                    var param = item.CurveParam;
                    if (param != null)
                        _config.ListLineChart.Add(param);
                }
            }


        }

        /// <summary>
        /// Before a line-chart export, makes sure every axis a chart uses is also exported in the
        /// layer it is read from. It returns true when nothing is missing. Otherwise it asks the
        /// user, and returns false whether or not the missing types were added, so the export stops
        /// and must be started again.
        /// </summary>
        private bool CheckChartParam()
        {
            // Saves the rows on screen first, so the checks below see the current layer's
            // selections.
            GetCurrParamFromDisplay();

            // Only curve export with the line-chart type needs these checks. Every other case
            // passes at once.
            if (!_config.ExportCurve || _config.GraphTypee != GFReportConfig.GraphType.LINE_CHART)
                return true;

            List<AxisType> listCycleType = new List<AxisType>();
            List<AxisType> listCustomType = new List<AxisType>();

            foreach (var item in _config.ListLineChart)
            {
                // Charts with a custom X axis take their X and Y types from the cycle layer. Every
                // other chart takes them from the detail layer, despite the name listCycleType.
                if (item.XType == AxisType.AT_CURVE_CUSTOM)
                {
                    if (!listCustomType.Contains(item.XType))
                    {
                        listCustomType.Add(item.XType);
                    }

                    foreach (var line in item.ListYLine)
                    {
                        if (!listCustomType.Contains(line.AxisType))
                        {
                            listCustomType.Add(line.AxisType);
                        }
                    }
                }
                else
                {
                    var axisType = item.XType;
                    // A seconds X axis is checked as step run time against the detail layer.
                    if (axisType == AxisType.AT_SEC) axisType = AxisType.AT_STEP_RUN_TIME;

                    if (!listCycleType.Contains(axisType))
                    {
                        listCycleType.Add(axisType);
                    }

                    foreach (var item2 in item.ListYLine)
                    {
                        if (!listCycleType.Contains(item2.AxisType))
                        {
                            listCycleType.Add(item2.AxisType);
                        }
                    }
                }
            }

            string strNoCycleParam = string.Empty;
            // If the cycle layer is not exported at all, every custom type counts as missing.
            // Otherwise only types absent from the cycle layer's chosen list count.
            if (listCustomType.Count > 0)
            {
                if (!ExportSetList.Where(item => item.DataType == DataType.CYCLE_DATA).First().IsChecked)
                {
                    foreach (var item in listCustomType)
                    {
                        strNoCycleParam += Common.Nda.Curve.Text(item) + "、";
                    }
                }
                else
                {
                    foreach (var item in listCustomType)
                    {
                        if (!_config.ListCycleDataType.Contains(item))
                        {
                            strNoCycleParam += Common.Nda.Curve.Text(item) + "、";
                        }
                    }
                }
            }

            string strNoDetailParam = string.Empty;
            // The same rule applies to the detail layer and the non-custom types.
            if (listCycleType.Count > 0)
            {
                if (!ExportSetList.Where(item => item.DataType == DataType.DETAIL_DATA).First().IsChecked)
                {
                    foreach (var item in listCycleType)
                    {
                        strNoDetailParam += Common.Nda.Curve.Text(item) + "、";
                    }
                }
                else
                {
                    foreach (var item in listCycleType)
                    {
                        if (!_config.ListDetailDataType.Contains(item))
                        {
                            strNoDetailParam += Common.Nda.Curve.Text(item) + "、";
                        }
                    }
                }
            }

            string strMessage = string.Empty;
            // Missing names are joined with "、" and the trailing one is trimmed: "X、Y、" becomes
            // "X、Y". One message covers both layers when both lack types; otherwise the message
            // names the single layer concerned.
            if (!string.IsNullOrWhiteSpace(strNoCycleParam) && !string.IsNullOrWhiteSpace(strNoDetailParam))
            {
                strMessage = string.Format(Resource2.noCycleAndDetailParam, strNoCycleParam.Trim('、'), strNoDetailParam.Trim('、'));
            }
            else if (!string.IsNullOrWhiteSpace(strNoCycleParam))
            {
                strMessage = string.Format(Resource1.noCycleParam, strNoCycleParam.Trim('、'));
            }
            else if (!string.IsNullOrWhiteSpace(strNoDetailParam))
            {
                strMessage = string.Format(Resource1.noDetailParam, strNoDetailParam.Trim('、'));
            }

            if (string.IsNullOrWhiteSpace(strMessage))
                return true;

            if (MessageBoxEx.ShowQuestion(strMessage, Resource.ask, null, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // On Yes, the whole collected list is appended to the layer's chosen types and the
                // layer's row is checked. The current layer's rows are then reloaded so the
                // additions show.
                if (listCustomType.Count > 0)
                {
                    _config.ListCycleDataType.AddRange(listCustomType);
                    ExportSetList.Where(item => item.DataType == DataType.CYCLE_DATA).First().IsChecked = true;
                }

                if (listCycleType.Count > 0)
                {
                    _config.ListDetailDataType.AddRange(listCycleType);
                    ExportSetList.Where(item => item.DataType == DataType.DETAIL_DATA).First().IsChecked = true;
                }
                SetCurrParamToDisplay();
            }

            // Returning false here, even after Yes, lets the user review the added parameters
            // before exporting.
            return false;
        }

        /// <summary>
        /// The preview depends only on the style and the selected layer, so a style change just
        /// rebuilds it.
        /// </summary>
        private void OnExportStyleChanged()
        {
            RefreshPreview();
        }

        public event EventHandler TemplateRefreshEvent;

        /// <summary>
        /// Builds sample preview rows for the current style and layer, fills the table with them
        /// and raises TemplateRefreshEvent. The numbers are random samples, not data:
        /// rand.Next(1000, 1100) / 1000 gives 1.000 to 1.099, so 1057 is shown as "1.0570".
        /// </summary>
        private void RefreshPreview()
        {
            TemplateList.Clear();
            var list = new List<MultiChlExportTemplateModel>();
            var rand = new Random();
            // The vertical layout puts two channels side by side: CH1-1 in columns A to D and
            // CH1-2 in E to H, with one shared header row and four step rows.
            if (ExportStyle == GFReportConfig.ExportStyle.VERTICAL_ONE_PAGE)
            {
                list.Add(new MultiChlExportTemplateModel { A = "CH1-1", E = "CH1-2" });
                list.Add(new MultiChlExportTemplateModel
                {
                    A = Resource.seqID,
                    B = Resource.stepType,
                    C = Resource.curr + "(A)",
                    D = Resource.volt + "(V)",
                    E = Resource.seqID,
                    F = Resource.stepType,
                    G = Resource.curr + "(A)",
                    H = Resource.volt + "(V)"
                });
                // Voltage samples come from 3500 to 3599, giving 3.5000 to 3.5990.
                for (int i = 0; i < 4; i++)
                {
                    list.Add(new MultiChlExportTemplateModel
                    {
                        A = (i + 1).ToString(),
                        B = Resource.CCChg,
                        C = string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                        D = string.Format("{0:F4}", rand.Next(3500, 3600) / (double)1000),
                        E = (i + 1).ToString(),
                        F = Resource.CCChg,
                        G = string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                        H = string.Format("{0:F4}", rand.Next(3500, 3600) / (double)1000)
                    });
                }
            }
            else if (ExportStyle == GFReportConfig.ExportStyle.HORIZONTAL_ONE_PAGE)
            {
                // The horizontal layout stacks the channels under one header. Column A holds the
                // channel label only on each block's first row.
                list.Add(new MultiChlExportTemplateModel
                { B = Resource.seqID, C = Resource.stepType, D = Resource.curr + "(A)", E = Resource.volt + "(V)" });

                for (int i = 1; i < 3; i++)
                {
                    list.Add(new MultiChlExportTemplateModel
                    {
                        A = (i == 1) ? "CH1-1" : string.Empty,
                        B = i.ToString(),
                        C = Resource.CCChg,
                        D = string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                        E = string.Format("{0:F4}", rand.Next(3500, 3600) / (double)1000)
                    });
                }

                // The second block renumbers its rows from 1: i values 3 and 4 give i - 2 = 1 and
                // 2.
                for (int i = 3; i < 5; i++)
                {
                    list.Add(new MultiChlExportTemplateModel
                    {
                        A = (i == 3) ? "CH1-2" : string.Empty,
                        B = (i - 2).ToString(),
                        C = Resource.CCChg,
                        D = string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                        E = string.Format("{0:F4}", rand.Next(3500, 3600) / (double)1000)
                    });
                }
            }
            else
            {
                // The remaining style previews per layer. Cycle and step layers show one row per
                // channel with cycle capacities; other layers show a label row, a header and two
                // detail rows for each of two channels.
                if (SelectExportSet != null && (SelectExportSet.DataType == DataType.CYCLE_DATA ||
                                                SelectExportSet.DataType == DataType.STEP_DATA))
                {
                    list.Add(new MultiChlExportTemplateModel
                    {
                        B = Resource.cycleID,
                        C = Resource.ccap + "(Ah)",
                        D = Resource.dchgCap + "(Ah)",
                        E = Resource.cycleID,
                        F = Resource.ccap + "(Ah)",
                        G = Resource.dchgCap + "(Ah)"
                    });

                    for (int i = 1; i < 6; i++)
                    {
                        list.Add(new MultiChlExportTemplateModel
                        {
                            A = "CH1-" + i,
                            B = "1",
                            C =
                                string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                            D =
                                string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                            E = "2",
                            F =
                                string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                            G =
                                string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000)
                        });
                    }
                }
                else
                {
                    // The detail-style preview repeats one block per channel: a label row, a
                    // header row and two sample rows.
                    list.Add(new MultiChlExportTemplateModel { A = "CH1-1" });
                    list.Add(new MultiChlExportTemplateModel
                    {
                        A = "#",
                        B = Resource.stepIndex,
                        C = Resource.cycleID,
                        D = Resource.curr + "(mA)",
                        E = "#",
                        F = Resource.stepIndex,
                        G = Resource.cycleID,
                        H = Resource.curr + "(mA)"
                    });
                    list.Add(new MultiChlExportTemplateModel
                    {
                        A = "1",
                        B = "1",
                        C = "1",
                        D =
                            string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                        E = "10",
                        F = "2",
                        G = "1",
                        H =
                            string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000)
                    });
                    list.Add(new MultiChlExportTemplateModel
                    {
                        A = "2",
                        B = "1",
                        C = "1",
                        D =
                            string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                        E = "11",
                        F = "2",
                        G = "1",
                        H =
                            string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000)
                    });

                    list.Add(new MultiChlExportTemplateModel { A = "CH1-2" });
                    list.Add(new MultiChlExportTemplateModel
                    {
                        A = "#",
                        B = Resource.stepIndex,
                        C = Resource.cycleID,
                        D = Resource.curr + "(mA)",
                        E = "#",
                        F = Resource.stepIndex,
                        G = Resource.cycleID,
                        H = Resource.curr + "(mA)"
                    });
                    list.Add(new MultiChlExportTemplateModel
                    {
                        A = "1",
                        B = "1",
                        C = "1",
                        D =
                            string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                        E = "10",
                        F = "2",
                        G = "1",
                        H =
                            string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000)
                    });
                    list.Add(new MultiChlExportTemplateModel
                    {
                        A = "2",
                        B = "1",
                        C = "1",
                        D =
                            string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000),
                        E = "11",
                        F = "2",
                        G = "1",
                        H =
                            string.Format("{0:F4}", rand.Next(1000, 1100) / (double)1000)
                    });
                }

            }

            // A new collection is assigned rather than refilled, so the setter raises the change
            // and the grid rebinds.
            TemplateList = new ObservableCollection<MultiChlExportTemplateModel>(list);
            if (TemplateRefreshEvent != null)
                TemplateRefreshEvent(this,
                    null);

        }

        #endregion

        #region 命令

        /// <summary>
        /// 新建方案
        /// </summary>
        public System.Windows.Input.ICommand NewSlnCmd
        {
            // Each read returns a new RelayCommand.
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        GetConfigFromDisplay();
                        string strTxt = JsonConvert.SerializeObject(_config);
                        // Unlike OnSelectProgramNameChanged, this check has no empty-baseline
                        // exception, so any difference from the baseline prompts.
                        if (strTxt != _lastConfigJson)
                        {
                            var result = MessageBoxEx.Show(Resource.programChanged, Resource.ask, null,
                                MessageBoxButton.YesNoCancel, WpfControl.Global.MessageBoxType.Warning);

                            if (result == MessageBoxResult.Yes)
                            {
                                // A failed validation leaves the current program and its edits on
                                // screen.
                                if (!OnApply())
                                {
                                    return;
                                }

                                SaveConfig();
                            }
                            else if (result == MessageBoxResult.Cancel)
                            {
                                return;
                            }
                        }

                        // The new program takes the first unused numbered name and starts from
                        // default settings.
                        ProgramNameText = GetNewProgramName();

                        _config = new GFReportConfig
                        {
                            SuffixDevID = true,
                            SuffixUnitID = true,
                            SuffixChlID = true,
                            SuffixTestID = true
                        };

                        _config.Init();

                        SetConfigToDisplay();

                        _lastConfigJson = JsonConvert.SerializeObject(_config);

                        // The new program is saved immediately. Its .cfg file then exists and its
                        // name joins ProgramNameList.
                        SaveConfig();
                    }
                    catch (Exception exception)
                    {
                        LogFile.LogErr("NewSlnCmd " + exception);
                    }
                });
            }
        }

        /// <summary>
        /// 保存方案
        /// </summary>
        public System.Windows.Input.ICommand SaveSlnCmd
        {
            // Saves only when OnApply passes, so invalid settings never reach disk through this
            // command.
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (OnApply())
                            SaveConfig();
                    }
                    catch (Exception exception)
                    {
                        LogFile.LogErr("SaveSlnCmd " + exception);
                    }
                });
            }
        }

        /// <summary>
        /// 删除方案
        /// </summary>
        public System.Windows.Input.ICommand DeleteSlnCmd
        {
            // After confirmation, deletes the current program's name and file. It then shows a
            // default config under an empty name.
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (string.IsNullOrWhiteSpace(ProgramNameText))
                        {
                            MessageBoxEx.ShowWarning(Resource.SeleteDeleteConfig);
                            return;
                        }

                        if (MessageBoxEx.ShowQuestion(Resource.makeSureDelete, Resource.ask, null, MessageBoxButton.YesNo) !=
                            MessageBoxResult.Yes)
                            return;

                        string strPath;
                        // Uses the same .cfg path rule as save and load.
                        if (System.IO.Path.GetExtension(ProgramNameText).ToLower() != ".cfg")
                        {
                            strPath = System.IO.Path.Combine(_configDir, ProgramNameText + ".cfg");
                        }
                        else
                        {
                            strPath = System.IO.Path.Combine(_configDir, ProgramNameText);
                        }

                        if (ProgramNameList.Contains(ProgramNameText))
                        {
                            ProgramNameList.Remove(ProgramNameText);
                        }

                        if (System.IO.File.Exists(strPath))
                        {
                            System.IO.File.Delete(strPath);
                        }

                        ProgramNameText = "";

                        _config = new GFReportConfig
                        {
                            SuffixDevID = true,
                            SuffixUnitID = true,
                            SuffixChlID = true,
                            SuffixTestID = true
                        };

                        _config.Init();

                        SetConfigToDisplay();

                        // Reading the display back right after showing it aligns `_config` with
                        // the display before the baseline is taken. The blank defaults are then
                        // not reported as unsaved changes.
                        GetConfigFromDisplay();

                        _lastConfigJson = JsonConvert.SerializeObject(_config);
                    }
                    catch (Exception exception)
                    {
                        LogFile.LogErr("DeleteSlnCmd " + exception);
                    }
                });
            }
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        public System.Windows.Input.ICommand ParamSetCmd
        {
            // Opens the report configuration window modally on the same `_config` object. The
            // window's StartType is then overwritten with this view model's mode.
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        var view = new WinMultiChlReportConfig(_config, WinStartType.BTS_CLIENT);
                        view.StartType = this.StartType;
                        view.ShowDialog();
                    }
                    catch (Exception exception)
                    {
                        LogFile.LogErr("btnProgramSet_Click " + exception);
                    }
                });
            }
        }

        /// <summary>
        /// 全选参数项
        /// </summary>
        public System.Windows.Input.ICommand SelectAllParam
        {
            // Copies IsSelectAllParam onto every row of the current layer.
            get
            {
                return new RelayCommand(() =>
                {
                    if (ParamList == null) return;
                    foreach (var item in ParamList)
                    {
                        item.IsChecked = IsSelectAllParam;
                    }
                });
            }
        }

        /// <summary>
        /// 选择导出目录
        /// </summary>
        public System.Windows.Input.ICommand ExportDirSelectCmd
        {
            // Lets the user pick the export folder with a folder picker, starting from the folder
            // remembered in BTS.ini (section DefaultDir, key GFExport) when it still exists.
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        var dialog = new CommonOpenFileDialog();

                        var strLastDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir",
                            "GFExport", "", 1024);

                        if (!string.IsNullOrWhiteSpace(strLastDir) && System.IO.Directory.Exists(strLastDir))
                        {
                            dialog.InitialDirectory = strLastDir;
                        }
                        dialog.IsFolderPicker = true;
                        if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                        {
                            // The chosen folder is remembered for the next time the picker opens.
                            IniFile.WriteDocuments("BTS.ini", "DefaultDir",
                            "GFExport", dialog.FileName);

                            ExportDir = dialog.FileName;
                        }
                    }
                    catch (Exception exception)
                    {
                        LogFile.LogErr("ExportDirSelectCmd " + exception);
                    }
                });
            }
        }

        /// <summary>
        /// 导出参数上移
        /// </summary>
        public System.Windows.Input.ICommand ParamUpCmd
        {
            get
            {
                // Moves the selected row one place up; at the top nothing happens. Saved order
                // follows row order, so this changes export column order.
                return new RelayCommand(() =>
                {
                    if (SelectParam == null || !ParamList.Contains(SelectParam))
                        return;

                    var index = ParamList.IndexOf(SelectParam);

                    if (index > 0)
                    {
                        var tagIndex = index - 1;
                        ParamList.Move(index, tagIndex);
                    }
                });
            }
        }

        /// <summary>
        /// 导出参数下移
        /// </summary>
        public System.Windows.Input.ICommand ParamDownCmd
        {
            get
            {
                // Moves the selected row one place down; at the bottom nothing happens.
                return new RelayCommand(() =>
                {
                    if (SelectParam == null || !ParamList.Contains(SelectParam))
                        return;

                    var index = ParamList.IndexOf(SelectParam);

                    if (index < ParamList.Count - 1)
                    {
                        var tagIndex = index + 1;
                        ParamList.Move(index, tagIndex);
                    }
                });
            }
        }

        /// <summary>
        /// 曲线设置
        /// </summary>
        public System.Windows.Input.ICommand CurveSetCmd
        {
            // Each read wraps OnCurveSet in a new command.
            get
            {
                return new RelayCommand(OnCurveSet);
            }
        }

        #endregion

        #region DA传任务调用

        /// <summary>
        /// 设置任务
        /// </summary>
        public void SetTask(List<Channel> listChl, bool bCurrTest)
        {
            // These overloads pass the channel list and test choice straight to the exporter. This
            // view model's ListChl and IsCurrTest keep their own values.
            _export.ListChl = listChl;
            _export.IsCurrTest = bCurrTest;
        }

        /// <summary>
        /// 设置任务
        /// </summary>
        public void SetTask(List<Channel> listChl, List<string> listCustomName)
        {
            // Named-folder variant: always exports non-current tests and gives the exporter the
            // custom names.
            _export.ListChl = listChl;
            _export.IsCurrTest = false;
            _export.ListCustomName = listCustomName;
        }

        /// <summary>
        /// 设置任务
        /// </summary>
        public void SetTask(List<string> listFilePath, string strDstDir)
        {
            // File-list variant: gives the exporter the source files and the destination
            // directory.
            _export.ListFilePath = listFilePath;
            _export.DstDir = strDstDir;
        }

        #endregion

        #region 执行导出

        /// <summary>
        /// 启动导出
        /// </summary>
        /// <returns></returns>
        public bool StartExport()
        {
            // Returns true once the export thread has started; completion comes later through
            // OnExportFinish. Steps run in order: validate, require a file name outside BTS_DA,
            // check chart parameters, save the config, then check the target file and start.
            try
            {
                if (!OnApply())
                    return false;

                if (!_export.IsBtsDa && string.IsNullOrWhiteSpace(ExportFileName))
                {
                    MessageBoxEx.ShowWarning(string.Format(Resource1.empty, Resource.exportFileName), Resource.warning);

                    return false;
                }

                // A false result may follow the user agreeing to add parameters. The export then
                // waits for another start.
                if (!CheckChartParam()) return false;

                // Saving also copies the display into `_config`, so the exporter below gets
                // exactly what was saved.
                SaveConfig();
                // The single-file check applies only when export is not per channel and the mode
                // is not BTS_DA. Other exports choose their own file names.
                if (!_config.ExportByChl && !_export.IsBtsDa)
                {
                    var strFileName = ExportFileName;
                    // ".xlsx" is appended when missing, compared without regard to case: "report"
                    // becomes report.xlsx, while "a.XLSX" is kept.
                    if (System.IO.Path.GetExtension(strFileName).ToLower() != ".xlsx")
                    {
                        strFileName += ".xlsx";
                    }
                    // An existing target that is in use stops the export. An unused one is
                    // overwritten only if the user confirms.
                    if (System.IO.File.Exists(System.IO.Path.Combine(_config.Dir, strFileName)))
                    {
                        if (ValueValidate.IsFileUsed(System.IO.Path.Combine(_config.Dir, strFileName)))
                        {
                            MessageBoxEx.ShowWarning(string.Format(Resource1.fileIsUsed,
                                strFileName), Resource.warning);
                            return false;
                        }
                        else
                        {
                            if (MessageBoxEx.ShowQuestion(string.Format(Resource1.fileExist,
                                    strFileName), Resource.ask, null, MessageBoxButton.YesNo) !=
                                MessageBoxResult.Yes)
                                return false;
                        }
                    }
                }

                if (!_export.IsBtsDa)
                    _export.DstFileName = ExportFileName;

                // Resets the progress bar to 0 before the thread starts.
                UpdataProgress(0);
                _export.StartExportThread(_config);
                return true;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                MessageBoxEx.ShowError(exception.Message, Resource.error);
                return false;
            }
        }

        /// <summary>
        /// Clamps the value to 0..100 (120 becomes 100, -5 becomes 0), stores it and raises
        /// ExportProgress. Errors are logged rather than thrown.
        /// </summary>
        private void UpdataProgress(int nProgress)
        {
            try
            {
                if (nProgress > 100) nProgress = 100;
                if (nProgress < 0) nProgress = 0;
                ExportProgressValue = nProgress;
                if (ExportProgress != null)
                    ExportProgress(this, new EventArgs());
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        #region _export

        /// <summary>
        /// ExportFinish fires after every finished export, successful or not. ExportProgress fires
        /// on every progress update.
        /// </summary>
        public event EventHandler ExportFinish;
        public event EventHandler ExportProgress;

        /// <summary>
        /// Forwards the exporter's error code and result path.
        /// </summary>
        private void _export_OnExportFinish(object sender, EventArgs e)
        {
            OnExportFinish(_export.ErrCode, _export.ResultFilePath);
        }

        /// <summary>
        /// An empty error code means success. With OpenWhenFinish set, a result file is opened with
        /// its associated program, and a result folder in Explorer. An error code is shown as an
        /// error message. ExportFinish is raised in both cases.
        /// </summary>
        private void OnExportFinish(string strErrCode, string strFilePath)
        {
            try
            {
                _isFinished = true;
                if (string.IsNullOrWhiteSpace(strErrCode))
                {
                    if (_config.OpenWhenFinish && !string.IsNullOrWhiteSpace(strFilePath))
                    {
                        if (System.IO.File.Exists(strFilePath))
                        {
                            System.Diagnostics.Process.Start(strFilePath);
                        }
                        else if (System.IO.Directory.Exists(strFilePath))
                        {
                            System.Diagnostics.Process process = new System.Diagnostics.Process();
                            process.StartInfo.FileName = "explorer";
                            // Appending a backslash makes GetDirectoryName return the folder
                            // itself, without a trailing separator: for folder X, X plus "\" gives
                            // back X. The quotes keep paths with spaces intact.
                            process.StartInfo.Arguments = "\"" + System.IO.Path.GetDirectoryName(strFilePath + "\\") + "\"";
                            process.Start();
                        }
                    }
                }
                else
                {
                    MessageBoxEx.ShowError(strErrCode);
                }
                if (ExportFinish != null)
                    ExportFinish(this, new EventArgs());
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Reads the exporter's current progress and passes it on to UpdataProgress, which clamps
        /// it.
        /// </summary>
        private void _export_OnExportProgress(object sender, EventArgs e)
        {
            UpdataProgress(_export.Progress);
        }

        #endregion

        #endregion
    }
}
