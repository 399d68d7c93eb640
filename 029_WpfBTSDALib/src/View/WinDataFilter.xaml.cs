using Common;
using Common.Resource;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using WpfControl.Utils;
using WpfControl.Controls;
using System.IO;
using Common.Nda;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinDataFilter.xaml 的交互逻辑
    /// </summary>
    public partial class WinDataFilter : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        public  string FilterFilePath 
        { 
            get 
            { 
                var strFilePath = Path.Combine(FilterSaveDir, SaveFileName);
                if (!string.IsNullOrWhiteSpace(SaveFileNameExtension))
                {
                    strFilePath += SaveFileNameExtension;
                }
                else
                {
                    strFilePath += ".ndax";
                }
                return strFilePath; 
            } 
        }

        private string _sourceFilePath;
        public  string SourceFilePath
        {
            get
            {
                return _sourceFilePath;
            }
            set
            {
                if (string.Equals(_sourceFilePath, value, StringComparison.Ordinal))
                {
                    return;
                }
                _sourceFilePath = value;
                OnSourceFilePathChanged();
                OnPropertyChanged(EventArgsCache.SourceFilePath);
            }
        }

        private string _filterSaveDir;
        public string FilterSaveDir
        {
            get
            {
                return _filterSaveDir;
            }
            set
            {
                if (string.Equals(_filterSaveDir, value, StringComparison.Ordinal))
                {
                    return;
                }
                _filterSaveDir = value;
                OnPropertyChanged(EventArgsCache.FilterFilePath);
                OnPropertyChanged(EventArgsCache.FilterSaveDir);
            }
        }

        private string _saveFileName;
        public string SaveFileName
        {
            get
            {
                return _saveFileName;
            }
            set
            {
                if (string.Equals(_saveFileName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _saveFileName = value;
                OnPropertyChanged(EventArgsCache.FilterFilePath);
                OnPropertyChanged(EventArgsCache.SaveFileName);
            }
        }

        private string _saveFileNameExtension;
        public string SaveFileNameExtension
        {
            get
            {
                return _saveFileNameExtension;
            }
            set
            {
                if (string.Equals(_saveFileNameExtension, value, StringComparison.Ordinal))
                {
                    return;
                }
                _saveFileNameExtension = value;
                OnPropertyChanged(EventArgsCache.FilterFilePath);
                OnPropertyChanged(EventArgsCache.SaveFileNameExtension);
            }
        }

        private bool _filterDelErrVolt;
        public bool FilterDelErrVolt
        {
            get
            {
                return _filterDelErrVolt;
            }
            set
            {
                if (_filterDelErrVolt == value)
                {
                    return;
                }
                _filterDelErrVolt = value;
                OnPropertyChanged(EventArgsCache.FilterDelErrVolt);
            }
        }

        private bool _filterOpenWhenFinish;
        public bool FilterOpenWhenFinish
        {
            get
            {
                return _filterOpenWhenFinish;
            }
            set
            {
                if (_filterOpenWhenFinish == value)
                {
                    return;
                }
                _filterOpenWhenFinish = value;
                OnPropertyChanged(EventArgsCache.FilterOpenWhenFinish);
            }
        }

        public bool Del0Record
        {
            get
            {
                return _del0Record;
            }
            set
            {
                if (_del0Record == value)
                {
                    return;
                }
                _del0Record = value;
                OnPropertyChanged(EventArgsCache.Del0Record);
            }
        }

        private bool _del0Record;
        private bool _isFilterByTimeRange;
        public bool IsFilterByTimeRange
        {
            get
            {
                return _isFilterByTimeRange;
            }
            set
            {
                if (_isFilterByTimeRange == value)
                {
                    return;
                }
                _isFilterByTimeRange = value;
                OnIsFilterByTimeRangeChanged();
                OnPropertyChanged(EventArgsCache.IsFilterByTimeRange);
            }
        }

        private int _filterRecordCount;
        public int FilterRecordCount
        {
            get
            {
                return _filterRecordCount;
            }
            set
            {
                if (_filterRecordCount == value)
                {
                    return;
                }
                _filterRecordCount = value;
                OnPropertyChanged(EventArgsCache.FilterRecordCount);
            }
        }

        private string _filterSection1Time;
        public string FilterSection1Time 
        {
            get
            {
                return _filterSection1Time;
            }
            set
            {
                if (string.Equals(_filterSection1Time, value, StringComparison.Ordinal))
                {
                    return;
                }
                _filterSection1Time = value;
                OnPropertyChanged(EventArgsCache.FilterSection1Time);
            }
        }

        private string _filterSection1Volt;
        public string FilterSection1Volt 
        {
            get
            {
                return _filterSection1Volt;
            }
            set
            {
                if (string.Equals(_filterSection1Volt, value, StringComparison.Ordinal))
                {
                    return;
                }
                _filterSection1Volt = value;
                OnPropertyChanged(EventArgsCache.FilterSection1Volt);
            }
        }

        private string _filterSection2Time1;
        public string FilterSection2Time1 
        {
            get
            {
                return _filterSection2Time1;
            }
            set
            {
                if (string.Equals(_filterSection2Time1, value, StringComparison.Ordinal))
                {
                    return;
                }
                _filterSection2Time1 = value;
                OnPropertyChanged(EventArgsCache.FilterSection2Time1);
            }
        }

        private string _filterSection2Time2;
        public string FilterSection2Time2 
        {
            get
            {
                return _filterSection2Time2;
            }
            set
            {
                if (string.Equals(_filterSection2Time2, value, StringComparison.Ordinal))
                {
                    return;
                }
                _filterSection2Time2 = value;
                OnPropertyChanged(EventArgsCache.FilterSection2Time2);
            }
        }

        private string _filterSection3Volt;
        public string FilterSection3Volt 
        {
            get
            {
                return _filterSection3Volt;
            }
            set
            {
                if (string.Equals(_filterSection3Volt, value, StringComparison.Ordinal))
                {
                    return;
                }
                _filterSection3Volt = value;
                OnPropertyChanged(EventArgsCache.FilterSection3Volt);
            }
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                if (_isLoading == value)
                {
                    return;
                }
                _isLoading = value;
                OnPropertyChanged(EventArgsCache.IsLoading);
            }
        }

        public WinDataFilter(BTSDALib.ITestInfo test, Common.Nda.IBTSFile file)
        {
            InitializeComponent();
            _testInfo = test;
            _file = file;
            InitConfigData();
            txtSaveFileName.RegexValue = "^\\/:*?\"<>|";
            DataContext = this;
            Loaded += WinDataFilter_Loaded;
        }

        void WinDataFilter_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void InitConfigData()
        {
            _config.Load();//加载上一次的设置
            FilterSaveDir = _config.FilterSaveDir;
            FilterDelErrVolt = _config.FilterDelErrVolt;
            FilterOpenWhenFinish = _config.FilterOpenWhenFinish;
            Del0Record = _config.Del0Record;
            IsFilterByTimeRange = _config.IsFilterByTimeRange;
            OnIsFilterByTimeRangeChanged();
            FilterRecordCount = _config.FilterRecordCount;
            SourceFilePath = _testInfo?.FileName();//源文件名称。

            FilterSection1Time = BTSDALib.DataFilter.ToDisplayTime(_config.FilterSection1Time);
            FilterSection1Volt = Common.SystemUnit.ToDisplayValueStr(_config.FilterSection1Volt, Common.Unit.UnitIndex.Volt, 0f, true);
            FilterSection2Time1 = BTSDALib.DataFilter.ToDisplayTime(_config.FilterSection2Time1);
            FilterSection2Time2 = BTSDALib.DataFilter.ToDisplayTime(_config.FilterSection2Time2);
            FilterSection3Volt = Common.SystemUnit.ToDisplayValueStr(_config.FilterSection3Volt, Common.Unit.UnitIndex.Volt, 0f, true);
        }

        void OnIsFilterByTimeRangeChanged()
        {
            if (IsFilterByTimeRange)
            {
                Height = 650;
            }
            else
            {
                Height = 500;
            }
        }

        void OnSourceFilePathChanged()
        {
            try
            {
                //如果源文件路径改了，根据源文件路径重新拿到文件名和文件名后缀
                var strFilterfileName = Path.GetFileNameWithoutExtension(SourceFilePath);
                if (FilterSaveDir.Equals(Path.GetDirectoryName(SourceFilePath)))
                {
                    strFilterfileName += "(1)";//加(1)
                }
                SaveFileName = strFilterfileName;
                SaveFileNameExtension = Path.GetExtension(SourceFilePath);
                if (null == _testInfo || !string.Equals(_testInfo.FileName(), SourceFilePath, StringComparison.Ordinal))
                {
                    var btsData = new BTSDALib.BTSData(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    btsData.FilePathName = SourceFilePath;
                    _testInfo = btsData;
                    _file = null;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("txtSourceFilePath_TextChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 是否可被操作
        /// </summary>
        /// <param name="bEnable"></param>
        private void SetEnable(bool bEnable)
        {
            this.mainGrid.IsEnabled = bEnable;
        }

        private BTSDALib.DataFilterConfig _config = new BTSDALib.DataFilterConfig();
        private BTSDALib.ITestInfo _testInfo;
        private Common.Nda.IBTSFile _file;
        private Thread _thread; //线程

        #region delegate

        private delegate void DelegateFinishExport(object obj);

        #endregion

        #region 过滤
#pragma warning disable 0169
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct FilterCnd
        {
            public ulong nS1Time;
            public double dS1Volt;
            public ulong nS2Time1;
            public ulong nS2TIme2;
            public double dS3Volt;
            public byte btIsDelErrVolt;		//删除错误的电压点
            public byte btIsDelRest;		//开始删除静置工步数据
            public byte btDataFlag;		//=1删除1分钟内的点；bit0-1删除开端点，bit1=1删除结束点
            public byte btIsFilterByRecord;
            public uint dwFilterDataCount;
            public byte btIsDel0Record;
        };
#pragma warning restore 0169
        #region 线程相关

        void RunThreadFilter()
        {
            string str=string.Empty;
            Common.Ndc.NdcFile file = null;
            try
            {
                BTS.RefreshLanguage(WpfCommon.RuntimeData.SysConfig.Language, null, true);//刷新过滤前的语言
                using (var ft = new FuncTime(string.Format("过滤文件{0}", _testInfo?.FileName()), 1000))
                {
                    if(Path.GetExtension(_testInfo.NdaFilePath()).ToLower()== ".nda")
                    {
                        BTSDALib.DataFilter.FilterNdaData(_testInfo, _config, FilterSaveDir, SaveFileName);
                    }
                    else
                    {
                        if(null == _file)
                        {
                            string strErrCode = string.Empty;
                            file = BTSDALib.Ndax.OpenFile(SourceFilePath, null,ref strErrCode);
                            if(null == file)
                            {
                                str = Resource.OpenFileFailed;
                                return;
                            }
                            _file = file;
                        }
                        BTSDALib.DataFilter.FilterData(_testInfo, _file, _config, FilterSaveDir, SaveFileName);
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunThreadExport {0}", ex.ToString()));
                str = ex.Message;
            }
            finally
            {
                if (null != file)
                {
                    BTSDALib.Ndax.CloseFile(SourceFilePath, file);
                }
                OnFinishFilter(str);
            }
        }

        void OnFinishFilter(string strErrCode)
        {
            try
            {
                Dispatcher.Invoke(new Action(() =>{ FinishFilter(strErrCode); }));
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        void FinishFilter(object obj)
        {
            IsLoading = false; //过滤结束
            SetEnable(true);
            _thread = null;//没有应用了
            string strErrCode = (string)obj;
            if (string.IsNullOrWhiteSpace(strErrCode))
            {
                if (_config.FilterOpenWhenFinish)
                {
                    Dispatcher.Invoke(new Action(() =>
                    {
                        this.DialogResult = true;//是否打开导出目录
                    }));
                }
                Close();
            }
            else
            {
                MessageBoxEx.Show(Resource.filterFailed + ":" + strErrCode, Resource.tip);
            }
        }

        #endregion
        #endregion

        #region 事件响应

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(SourceFilePath))
                {
                    MessageBoxEx.ShowWarning(string.Format(Resource1.empty, Resource.dataFile), Resource.warning);
                    return;
                }
                if (string.IsNullOrWhiteSpace(FilterSaveDir))
                {
                    MessageBoxEx.ShowWarning(string.Format(Resource1.empty, Resource.savePath), Resource.warning);
                    return;
                }
                var dir = new DirectoryInfo(FilterSaveDir);
                dir.Create();
                if (!dir.Exists)
                {
                    MessageBoxEx.ShowWarning(string.Format(Resource1.DonotExist, FilterSaveDir), Resource.warning);
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtSaveFileName.Text))
                {
                    MessageBoxEx.ShowWarning(string.Format(Resource1.empty, Resource.fileName), Resource.warning);
                    txtSaveFileName.Focus();
                    txtSaveFileName.SelectAll();
                    return;
                }
                var filterFilePath = FilterFilePath;
                if (object.Equals(filterFilePath, SourceFilePath))
                {
                    MessageBoxEx.ShowWarning(Resource.dataFilePathRepeat, Resource.warning);
                    txtSaveFileName.Focus();
                    txtSaveFileName.SelectAll();
                    return;
                }
                if (ValueValidate.IsFileUsed(filterFilePath))
                {
                    MessageBoxEx.ShowWarning(string.Format(Resource1.fileIsUsed, filterFilePath), Resource.warning);
                    return;
                }
                if (IsFilterByTimeRange)
                {
                    if (string.IsNullOrWhiteSpace(FilterSection1Time))
                    {
                        MessageBoxEx.ShowWarning(Resource.valueEmpty, Resource.tip);
                        txtSection1Time.Focus();
                        txtSection1Time.SelectAll();
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(FilterSection1Volt))
                    {
                        MessageBoxEx.ShowWarning(Resource.valueEmpty, Resource.tip);
                        txtSection1Volt.Focus();
                        txtSection1Volt.SelectAll();
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(FilterSection2Time1))
                    {
                        MessageBoxEx.ShowWarning(Resource.valueEmpty, Resource.tip);
                        txtSection2Time1.Focus();
                        txtSection2Time1.SelectAll();
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(FilterSection2Time2))
                    {
                        MessageBoxEx.ShowWarning(Resource.valueEmpty, Resource.tip);
                        txtSection2Time2.Focus();
                        txtSection2Time2.SelectAll();
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(FilterSection3Volt))
                    {
                        MessageBoxEx.ShowWarning(Resource.valueEmpty, Resource.tip);
                        txtSection3Volt.Focus();
                        txtSection3Volt.SelectAll();
                        return;
                    }
                    if (!BTSDALib.DataFilter.IsTimeValid(FilterSection1Time))
                    {
                        MessageBoxEx.ShowWarning(Resource.pleaseImputValidTime, Resource.tip);
                        txtSection1Time.Focus();
                        txtSection1Time.SelectAll();
                        return;
                    }
                    if (!BTSDALib.DataFilter.IsTimeValid(FilterSection2Time1))
                    {
                        MessageBoxEx.ShowWarning(Resource.pleaseImputValidTime, Resource.tip);
                        txtSection2Time1.Focus();
                        txtSection2Time1.SelectAll();
                        return;
                    }
                    if (!BTSDALib.DataFilter.IsTimeValid(FilterSection2Time2))
                    {
                        MessageBoxEx.ShowWarning(Resource.pleaseImputValidTime, Resource.tip);
                        txtSection2Time2.Focus();
                        txtSection2Time2.SelectAll();
                        return;
                    }
                    if (double.Parse(FilterSection1Volt) <= 0)
                    {
                        MessageBoxEx.ShowWarning(Resource.pleaseImputValidNumber, Resource.tip);
                        txtSection1Volt.Focus();
                        txtSection1Volt.SelectAll();
                        return;
                    }
                    if (double.Parse(FilterSection3Volt) <= 0)
                    {
                        MessageBoxEx.ShowWarning(Resource.pleaseImputValidNumber, Resource.tip);
                        txtSection3Volt.Focus();
                        txtSection3Volt.SelectAll();
                        return;
                    }
                    _config.IsFilterByTimeRange = true;
                    _config.FilterSection1Time = BTSDALib.DataFilter.ToBaseTime(FilterSection1Time);
                    _config.FilterSection1Volt = Common.SystemUnit.ToBaseValue(FilterSection1Volt, Common.Unit.UnitIndex.Volt);
                    _config.FilterSection2Time1 = BTSDALib.DataFilter.ToBaseTime(FilterSection2Time1);
                    _config.FilterSection2Time2 = BTSDALib.DataFilter.ToBaseTime(FilterSection2Time2);
                    _config.FilterSection3Volt = Common.SystemUnit.ToBaseValue(FilterSection3Volt, Common.Unit.UnitIndex.Volt);
                }
                else
                {
                    _config.IsFilterByTimeRange = false;
                    _config.FilterRecordCount = FilterRecordCount;
                }
                _config.FilterSaveDir = FilterSaveDir;
                _config.Del0Record = Del0Record;
                _config.FilterDelErrVolt = FilterDelErrVolt;
                _config.FilterOpenWhenFinish = FilterOpenWhenFinish;
                _config.Save();//保存文件
                IsLoading = true; //开始过滤
                SetEnable(false);
                _thread = new Thread(new ThreadStart(RunThreadFilter));
                _thread.IsBackground = true;
                _thread.Start();
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit("中断数据过滤");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnOK_Click {0}", ex.ToString()));
                MessageBoxEx.Show(ex.Message, Resource.error);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// 打开源文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenSourceFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dlg = new OpenFileDialog();
                var initDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DataFilter", "", 1024);
                if (!string.IsNullOrWhiteSpace(initDir) && Directory.Exists(initDir))
                {
                    dlg.InitialDirectory = initDir;
                }
                dlg.Filter = "*.ndax|*.ndax";
                if (dlg.ShowDialog() ?? false)
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "DataFilter", Path.GetDirectoryName(dlg.FileName));
                    SourceFilePath = dlg.FileName;
                    _file = null;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnOpenSourceFile_Click {0}", ex.ToString()));
            }
        }

        private void btnOpenSaveFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dlg = new CommonOpenFileDialog();
                var initDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DataFilterSave", "", 1024);
                if (!string.IsNullOrWhiteSpace(initDir) && Directory.Exists(initDir))
                {
                    dlg.InitialDirectory = initDir;
                }
                dlg.IsFolderPicker = true;
                if (dlg.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "DataFilterSave", dlg.FileName);
                    FilterSaveDir = dlg.FileName;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnOpenSaveFile_Click {0}", ex.ToString()));
            }
        }

        private void btnC1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FilterSection1Time = "10:00";
                FilterSection1Volt = "20";
                FilterSection2Time1 = "40:00";
                FilterSection2Time2 = "01:00";
                FilterSection3Volt = "20";
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnC1_Click {0}", ex.ToString()));
            }
        }

        private void btnC2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FilterSection1Time = "30:00";
                FilterSection1Volt = "20";
                FilterSection2Time1 = "4:00:00";
                FilterSection2Time2 = "01:00";
                FilterSection3Volt = "20";
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnC1_Click {0}", ex.ToString()));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PropertyChanged.Fody", "3.4.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
