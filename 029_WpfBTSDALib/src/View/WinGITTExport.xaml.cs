/*
 * Shows a dialog for choosing GITT export options, a target folder and a file name, then writes an
 * .xlsx report on a background thread. Init copies the option flags and recent-folder and
 * recent-name lists from the passed GittExportConfig into bindable properties. btnOK_Click
 * validates the input, writes the flags and recent lists back into that same config object,
 * disables the inputs and starts the worker. The worker runs ExportGittExcel with an
 * ExportProgress adapter whose percentages reach the progress bar through Dispatcher.Invoke. Its
 * finally step hands any error text back to the UI thread, where RunExportFinish re-enables the
 * dialog and then either offers to open the file and closes, or shows the error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using BTSDALib;
using BTSDALib.GITT;
using BTSDALib.Export;
using Common.Nda;
using WpfControl.Controls;
using WpfControl.Utils;
using Common;
using WpfCommon;
using Common.Resource;
using System.IO;

namespace WpfBTSDALib.View
{
    public partial class WinGITTExport : WindowPopup, INotifyPropertyChanged
    {
        #region Filed
        /// <summary>
        /// The file, test info, system config and GITT parameter list are only stored here so they
        /// can be passed unchanged to ExportGittExcel.Run on the worker thread.
        /// </summary>
        private IBTSFile _file = null;
        private ITestInfo _testInfo = null;
        private SysConfigParam _sysConfig = null;
        /// <summary>
        /// Read by Init and written by btnOK_Click before the worker starts, so the export that
        /// receives it sees the flags and recent lists the user just confirmed.
        /// </summary>
        private GittExportConfig _config = null;
        private System.Threading.Thread _thread = null;
        private List<GittParam> _listGittParam = null;
        #endregion

        #region Attributes
        /// <summary>
        /// Filled with Add in Init, which raises no PropertyChanged. The binding still sees the
        /// entries because Init runs before DataContext is assigned.
        /// </summary>
        private List<string> _recentExportDirList = new List<string>();
        public List<string> RecentExportDirList
        {
            get { return _recentExportDirList; }
            set
            {
                // Equals on two lists compares references, so assigning the same list instance
                // raises nothing, while a new list with identical contents still raises the event.
                if (Equals(RecentExportDirList, value)) return;
                _recentExportDirList = value;
                OnPropertyChanged("RecentExportDirList");
            }
        }

        private List<string> _recentExportFileNameList = new List<string>();
        public List<string> RecentExportFileNameList
        {
            get { return _recentExportFileNameList; }
            set
            {
                if (Equals(RecentExportFileNameList, value)) return;
                _recentExportFileNameList = value;
                OnPropertyChanged("RecentExportFileNameList");
            }
        }

        private string _exportDir = string.Empty;
        public string ExportDir
        {
            get { return _exportDir; }
            set
            {
                // Ordinal comparison treats differing case as a change, and null and empty as
                // different values.
                if (string.Equals(_exportDir, value, StringComparison.Ordinal)) return;
                _exportDir = value;
                OnPropertyChanged("ExportDir");
            }
        }

        private string _exportFileName = string.Empty;
        public string ExportFileName
        {
            get { return _exportFileName; }
            set
            {
                if (string.Equals(_exportFileName, value, StringComparison.Ordinal)) return;
                _exportFileName = value;
                OnPropertyChanged("ExportFileName");
            }
        }

        /// <summary>
        /// Built in btnOK_Click as folder plus name plus ".xlsx"; for example C:\Data and cell1
        /// give C:\Data\cell1.xlsx. It is then read by the worker and by RunExportFinish.
        /// </summary>
        private string _exportPath = string.Empty;
        

        /// <summary>
        /// Each Is* flag mirrors the GittExportConfig member with the same name: it is copied in by
        /// Init and copied back in btnOK_Click.
        /// </summary>
        private bool _isIndex = false;
        public bool IsIndex
        {
            get { return _isIndex; }
            set
            {
                if (_isIndex == value) return;
                _isIndex = value;
                OnPropertyChanged("IsIndex");
            }
        }

        private bool _isSeqID = false;
        public bool IsSeqID
        {
            get { return _isSeqID; }
            set
            {
                if (_isSeqID == value) return;
                _isSeqID = value;
                OnPropertyChanged("IsSeqID");
            }
        }

        private bool _isTotalTime = false;
        public bool IsTotalTime
        {
            get { return _isTotalTime; }
            set
            {
                if (_isTotalTime == value) return;
                _isTotalTime = value;
                OnPropertyChanged("IsTotalTime");
            }
        }

        private bool _isD = false;
        public bool IsD
        {
            get { return _isD; }
            set
            {
                if (_isD == value) return;
                _isD = value;
                OnPropertyChanged("IsD");
            }
        }

        private bool _isCurve = false;
        public bool IsCurve
        {
            get { return _isCurve; }
            set
            {
                if (_isCurve == value) return;
                _isCurve = value;
                OnPropertyChanged("IsCurve");
            }
        }

        private bool _isVolt = false;
        public bool IsVolt
        {
            get { return _isVolt; }
            set
            {
                if (_isVolt == value) return;
                _isVolt = value;
                OnPropertyChanged("IsVolt");
            }
        }

        private bool _isStepType = false;
        public bool IsStepType
        {
            get { return _isStepType; }
            set
            {
                if (_isStepType == value) return;
                _isStepType = value;
                OnPropertyChanged("IsStepType");
            }
        }

        private bool _isCapRate = false;
        public bool IsCapRate
        {
            get { return _isCapRate; }
            set
            {
                if (_isCapRate == value) return;
                _isCapRate = value;
                OnPropertyChanged("IsCapRate");
            }
        }

        private bool _isLgD = false;
        public bool IsLgD
        {
            get { return _isLgD; }
            set
            {
                if (_isLgD == value) return;
                _isLgD = value;
                OnPropertyChanged("IsLgD");
            }
        }

        private bool _isChlInfo = false;
        public bool IsChlInfo
        {
            get { return _isChlInfo; }
            set
            {
                if (_isChlInfo == value) return;
                _isChlInfo = value;
                OnPropertyChanged("IsChlInfo");
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first so that the named controls exist. Init runs before
        /// DataContext is set, so the first binding pass reads the loaded values.
        /// </summary>
        public WinGITTExport(GittExportConfig config, IBTSFile file, ITestInfo testInfo, SysConfigParam sysConfig, List<GittParam> listGittParam)
        {
            InitializeComponent();
            this._config = config;
            this._file = file;
            this._testInfo = testInfo;
            this._sysConfig = sysConfig;
            this._listGittParam = listGittParam;
            Init();
            this.DataContext = this;
        }
        #endregion

        #region PropertyChanged
        /// <summary>
        /// The field target applies NonSerialized to the compiler-generated delegate field behind
        /// the event.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local keeps the null check and the call on the same
            // delegate, even if a subscriber detaches in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Function
        private void Init()
        {
            IsIndex = _config.Index;
            IsSeqID = _config.SeqID;
            IsTotalTime = _config.TotalTime;
            IsD = _config.D;
            IsCurve = _config.Curve;
            IsVolt = _config.Volt;
            IsStepType = _config.StepType;
            IsCapRate = _config.CapRate;
            IsLgD = _config.LgD;
            IsChlInfo = _config.ChlInfo;
            //重置最近
            foreach (string str in _config.ListDir)
            {
                RecentExportDirList.Add(str);
            }
            // Entries are appended to the lists created at field initialisation, so a second call
            // to Init would add every entry again.
            foreach (string str in _config.ListFileName)
            {
                RecentExportFileNameList.Add(str);
            }

        }


        /// <summary>
        /// Runs on the worker thread. errMsg stays empty on success and takes the exception message
        /// on failure. The finally block ensures the finish handler always runs, so the inputs are
        /// re-enabled either way.
        /// </summary>
        private void RunExportThread()
        {
            string errMsg = string.Empty;
            try
            {
                // A newly started thread has its own culture settings, so this is what makes
                // resource text produced during the export follow the configured language.
                BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true); //切换当前线程语言
                string userBy = string.Format("BTSDALib {0}", RuntimeData.DAVersion);

                ExportGittExcel export = new ExportGittExcel();
                export.ReportPath = _exportPath;
                // File index 0 of 1 with a total of 100 makes the export's own percentage map
                // directly onto the bar's 0–100 range.
                export.Run(_sysConfig, _file, userBy, _testInfo, new ExportProgress(this, 0, 1, 100), _config, _listGittParam);
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
                errMsg = err.Message;
            }
            finally
            {
                OnExportFinish(errMsg);
            }
        }
        /// <summary>
        /// Dispatcher.Invoke blocks the worker until RunExportFinish has finished on the UI thread.
        /// A failure to dispatch is only logged.
        /// </summary>
        private void OnExportFinish(object objErrCode) //使用入参记录当前线程完成
        {
            try
            {
                //委托器(核心)
                this.Dispatcher.Invoke(() =>
                {
                    RunExportFinish(objErrCode);
                });
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void RunExportFinish(object objErrCode) //使用入参记录当前线程的错误码
        {
            try
            {
                // A null argument gives a null string here, which the blank check below treats as
                // success.
                string errCode = objErrCode as string;
                SetEnable(true);
                // If the message is exactly this text, the method returns after re-enabling the
                // controls, with no message box and without closing.
                if (errCode == "ThreadAbortException")
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(errCode))
                {
                    // Called on the UI thread, Invoke runs synchronously, so the bar is collapsed
                    // before the question box appears.
                    UpdateProgress(100);
                    if (File.Exists(_exportPath))
                    {
                        if (MessageBoxEx.ShowQuestion(Resource.exportFinish, Resource.ask, this, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            //打开报表
                            System.Diagnostics.Process.Start(_exportPath);
                        }
                    }
                    // The window closes after a success whether or not the user opened the file.
                    // After a failure it stays open so the user can change the settings and retry.
                    Close();
                }
                else
                {
                    MessageBoxEx.ShowError(string.Format("{0} : {1}", Resource.exportFailed, errCode));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("RunExportFinish  {0}", ex.ToString()));
            }
        }


        /// <summary>更新进度，（非主线程调用的话，使用委托器更新进度）</summary>
        public void UpdateProgress(int nProgress)
        {
            // Can be called from any thread. The worker blocks until the UI thread has applied the
            // value.
            try
            {
                //委托器(核心)
                this.Dispatcher.Invoke(() =>
                {
                    OnUpdateProgress(nProgress);
                });
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>更新进度，（成功后隐藏进度条）</summary>
        private void OnUpdateProgress(int nProgress)
        {
            try
            {
                // Clamps the value to 0–100: 130 becomes 100 and hides the bar, and -5 becomes 0.
                if (nProgress > 100)
                {
                    nProgress = 100;
                }
                if (nProgress < 0)
                {
                    nProgress = 0;
                }
                // Showing or collapsing the bar triggers progressBar_IsVisibleChanged, which
                // resizes the window.
                if (nProgress == 100)
                {
                    progressBar.Visibility = Visibility.Collapsed;
                }
                else
                {
                    progressBar.Visibility = Visibility.Visible;
                }
                progressBar.Value = nProgress;
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
                return;
            }
        }

        /// <summary>
        /// The Cancel button is not disabled here, so the dialog can still be closed while an
        /// export is running.
        /// </summary>
        private void SetEnable(bool bEnable)
        {
            groupBoxFile.IsEnabled = bEnable;
            groupBoxValue.IsEnabled = bEnable;
            btnOK.IsEnabled = bEnable;
        }
        #endregion

        #region Event
        private void BtnSelectPath_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog openFileDialog = new System.Windows.Forms.FolderBrowserDialog();
            // The browser starts in the current folder only if that folder exists. Cancelling the
            // browser leaves ExportDir unchanged.
            if (!string.IsNullOrWhiteSpace(ExportDir) && Directory.Exists(ExportDir))
            {
                openFileDialog.SelectedPath = ExportDir;
            }
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ExportDir = openFileDialog.SelectedPath;
            }
        }



        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checks run in order: folder, then file name, then folder creation, then
                // overwrite. Each failure shows a tip and returns with the dialog still enabled.
                if (string.IsNullOrWhiteSpace(ExportDir))
                {
                    MessageBoxEx.Show(string.Format(Resource1.empty, Resource.path), Resource.tip);
                    return;
                }
                // 2.获取文件名
                if (string.IsNullOrWhiteSpace(ExportFileName))
                {
                    MessageBoxEx.Show(string.Format(Resource1.empty, Resource.fileName), Resource.tip);
                    return;
                }
                // Create makes the whole folder chain if it is missing and does nothing if it
                // already exists. An invalid path throws into the outer catch, where it is only
                // logged.
                DirectoryInfo temFolder = new DirectoryInfo(ExportDir);
                temFolder.Create();
                if (!temFolder.Exists)
                {
                    MessageBoxEx.Show(string.Format(Resource1.pathDonotExist, Resource.path), Resource.tip);
                    return;
                }
                _exportPath = Path.Combine(ExportDir, ExportFileName) + ".xlsx";
                // 3. 检查文件是否存在
                if (File.Exists(_exportPath))
                {
                    // A file that is in use is rejected before the overwrite question is asked.
                    if (ValueValidate.IsFileUsed(_exportPath))
                    {
                        MessageBoxEx.ShowError(string.Format(Resource1.fileIsUsed, _exportPath));
                        return;
                    }
                    if (MessageBoxEx.ShowQuestion(string.Format(Resource1.fileExist, _exportPath), Resource.ask) != MessageBoxResult.Yes)
                    {
                        return;
                    }
                }
                //保存本次配置
                //保存
                _config.Index = this.IsIndex;
                // The flags are saved before the export runs, so they stay saved even if the
                // export later fails.
                _config.SeqID = this.IsSeqID;
                _config.TotalTime = this.IsTotalTime;
                _config.D = this.IsD;
                _config.Curve = this.IsCurve;
                _config.Volt = this.IsVolt;
                _config.StepType = this.IsStepType;
                _config.CapRate = this.IsCapRate;
                _config.LgD = this.IsLgD;
                _config.ChlInfo = this.IsChlInfo;

                //导出最近配置   导出路径
                string tempPath = ExportDir.Replace("/", @"\");
                // Keeps the recent folders as a most-recent-first list. Slashes are normalised, an
                // existing equal entry is removed, and the folder is inserted at index 0. Contains
                // is case-sensitive, so paths that differ only in case are kept as separate
                // entries.
                if (_config.ListDir.Contains(tempPath))
                {
                    _config.ListDir.Remove(tempPath);
                }
                _config.ListDir.Insert(0, tempPath);
                // Adding a new folder to a list of 10 gives 11, and the last entry is dropped.
                // Re-using an existing folder keeps the count unchanged. Only one entry is trimmed
                // per click.
                if (_config.ListDir.Count > 10)
                {
                    _config.ListDir.RemoveAt(_config.ListDir.Count - 1);
                }
                //导出文件名
                if (_config.ListFileName.Contains(ExportFileName))
                {
                    // Same most-recent-first rule and limit of 10 as the folder list, but the name
                    // is stored exactly as typed.
                    _config.ListFileName.Remove(ExportFileName);
                }
                _config.ListFileName.Insert(0, ExportFileName);
                if (_config.ListFileName.Count > 10)
                {
                    _config.ListFileName.RemoveAt(_config.ListFileName.Count - 1);
                }

                // A background thread does not keep the process alive if the application exits
                // while the export is still running.
                SetEnable(false);
                progressBar.Value = 0;
                progressBar.Visibility = Visibility.Visible;
                _thread = new System.Threading.Thread(RunExportThread);
                _thread.IsBackground = true;
                _thread.Start();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without writing anything back, because _config is only updated after
            // validation in btnOK_Click.
            Close();
        }

        #endregion
     
        #region
        private delegate void DelegateThreadFinish(object objErrCode); //1.定义委托，指向更新界面的方法

        private void progressBar_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The window is taller while the bar is visible and switches back to the shorter
            // height when the bar is collapsed.
            if (progressBar.IsVisible)
            {
                Height = 388;
            }
            else
            {
                Height = 370;
            }
        }
        #endregion

        #region 导出进度
        /// <summary>
        /// Adapts the exporter's position and total into an overall percentage for one file among
        /// several. It forwards a value to the window only when the whole-number percent changes,
        /// which limits the number of Dispatcher calls.
        /// </summary>
        private class ExportProgress : ReportBase.IProgress
        {
            private WinGITTExport _parent;
            private int _fileIndex;
            private int _fileCount;
            private int _totalProgress;
            /// <summary>
            /// Starts at 0, so a first report that works out to 0 is not forwarded.
            /// </summary>
            private int _progress;

            public ExportProgress(WinGITTExport parent, int nFileIndex, int nFileCount, int nTotalProgress)
            {
                _parent = parent;
                _fileIndex = nFileIndex;
                _fileCount = nFileCount;
                _totalProgress = nTotalProgress;
            }
            public void UpdateProgress(int nPos, int nTotal)
            {
                // The division is done in integers before the result is stored as a double. For
                // example, 37 of 200 gives 3700/200 = 18. A total of 0 throws
                // DivideByZeroException from this callback.
                double pos = nPos * 100 / nTotal;
                // Divides the file's share evenly and offsets it by the files already done. Here
                // 18/1 + 0 = 18. With file index 1 of 2 at 50, it gives 25 + 50 = 75.
                pos = pos / _fileCount + _fileIndex * 100 / _fileCount;
                // Rescales to _totalProgress. With 100, 18 stays 18.
                pos = pos * _totalProgress / 100;
                if ((int)pos == _progress)
                    return;
                _progress = (int)pos;
                _parent.UpdateProgress(_progress);
            }
        }
        #endregion
    }
}
