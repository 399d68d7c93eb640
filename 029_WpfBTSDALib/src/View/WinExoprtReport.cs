/*
 * Runs a popup that exports one test file's data to an Excel or CSV report, with a companion
 * custom-report window docked to its right. The constructor loads recent directories, file names
 * and the export type from settings, then Loaded creates the companion window. btnOK_Click
 * validates the input and calls SaveConfig, which also computes reportPath. It then starts
 * RunExportThread on a background thread. That thread reports progress through ExportProgress and
 * UpdateProgress, and ends in OnExportFinish, which hands the result back to the UI thread.
 * Closing the popup closes the companion window and aborts a running export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using BTSBusinessControls.ViewModels;
using BTSBusinessControls.Views;
using BTSDALib;
using BTSDALib.Export;
using CommonCtrl;
using PropertyChanged;
using Common;
using Common.Nda;
using Common.Resource;
using Common.SystemDA;
using WpfBTSDALib.ConstantDefine;
using WpfBTSDALib.ViewModels;
using WpfCommon;
using WpfControl.Global;
using WpfControl.Utils;
using DialogResult = System.Windows.Forms.DialogResult;
using UserControl = System.Windows.Controls.UserControl;


namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinExoprtReport.xaml 的交互逻辑
    /// </summary>
    public partial class WinExoprtReport: WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        /// <summary>
        /// Companion window for custom report settings, created in Loaded and kept docked to this
        /// window's right edge; it stays null until the window has loaded, so every use checks it
        /// for null and visibility.
        /// </summary>
        private WinExportCustom ExportCustomWin;

        public WinExoprtReport(IBTSFile file, ITestInfo testInfo)
        {
            InitializeComponent();
            _file = file;
            _testInfo = testInfo;

            Loaded += WinExoprtReport_Loaded;
            LocationChanged += WinExoprtReport_LocationChanged;
            Closing += WinExoprtReport_Closing;
            Activated += WinExoprtReport_Activated;
            MouseDown += WinExoprtReport_MouseDown;


            // Centering the right edge rather than the window leaves room for the companion window
            // docked to the right. For example, on a 1920-pixel-wide screen a 500-pixel window
            // gets Left 460, so its right edge sits at 960; Top uses the same rule vertically.
            Left = SystemParameters.PrimaryScreenWidth/2 - this.Width;
            Top = SystemParameters.PrimaryScreenHeight/2 - this.Height;
            
            // Init runs before the companion window exists, so the IsExportEXCEL value it sets is
            // only passed to the child view model later, in Loaded.
            Init();
            DataContext = this;

        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region ==================窗口事件处理===================

        /// <summary>
        /// Setting Topmost true then false brings the companion window in front of this one without
        /// leaving it permanently above other windows.
        /// </summary>
        private void WinExoprtReport_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //解决弹出框被遮挡了，激活父窗口，但子窗口无法弹出问题
            if (ExportCustomWin != null && ExportCustomWin.IsVisible)
            {
                ExportCustomWin.Topmost = true;
                ExportCustomWin.Topmost = false;
            }
        }

        private void WinExoprtReport_Activated(object sender, EventArgs e)
        {
            //解决弹出框被遮挡了，激活父窗口，但子窗口无法弹出问题
            if (ExportCustomWin != null && ExportCustomWin.IsVisible)
            {
                ExportCustomWin.Topmost = true;
                ExportCustomWin.Topmost = false;
            }
        }

        /// <summary>
        /// Closing the popup also closes the companion window. A running export thread is aborted;
        /// RunExportThread catches the abort and reports the sentinel code "ThreadAbortException",
        /// which RunExportFinish skips silently.
        /// </summary>
        void WinExoprtReport_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ExportCustomWin != null && ExportCustomWin.IsVisible)
            {
                ExportCustomWin.Close();
            }
            if (_threadExport != null && _threadExport.IsAlive)
            {
                _threadExport.Abort();
            }
        }

        /// <summary>
        /// Keeps the companion window docked while this window moves, overlapping it by 22 pixels.
        /// </summary>
        void WinExoprtReport_LocationChanged(object sender, EventArgs e)
        {
            if (ExportCustomWin != null && ExportCustomWin.IsVisible)
            {
               
                    ExportCustomWin.Left = Left + Width - 22;
                    ExportCustomWin.Top = Top;
                
            }
        }

        void WinExoprtReport_Loaded(object sender, RoutedEventArgs e)
        {
            // CycleMax and MaxStepCount are copied into the view model only here. Values set on
            // this window after it has loaded are not passed on. Is9s is false when no file was
            // given.
            var vm = new WinExportCustomViewModel(WpfCommon.RuntimeData.SysConfig.SysDA.CustomReport, WinStartType.OpenChild, _file, true);
            vm.CycleMax = CycleMax;
            vm.CycleMaxLength = 10;
            vm.MaxStepCount = MaxStepCount;
            vm.MaxStepLenght = int.MaxValue;
            vm.Is9s = (_file != null && _file.Is9s());
            vm.IsCustomExcel = this.IsExportEXCEL;
           
            ExportCustomWin = new WinExportCustom();
            ExportCustomWin.DataContext = vm;
            ExportCustomWin.Closing += Win_Closing;

            ExportCustomWin.Show();

            // Positioning comes after Show so the companion window lands at the docked spot.
            ExportCustomWin.Left = Left + Width - 22;
            ExportCustomWin.Top = Top;
          
        }

        /// <summary>
        /// Only a positive ShowDialogResult stores the edited ReportParam into the shared
        /// configuration and notifies other listeners; any other way of closing discards the edits.
        /// </summary>
        void Win_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            WinExportCustom win = sender as WinExportCustom;
            if (win.ShowDialogResult.HasValue && win.ShowDialogResult.Value)
            {
                //保存配置
                WpfCommon.RuntimeData.SysConfig.SysDA.CustomReport = (win.DataContext as WinExportCustomViewModel).ReportParam;
                WpfCommon.SysconfigInit.NoticeRefreshConfigDA();
            }
        }

        #endregion

        private IBTSFile _file;

        private ITestInfo _testInfo;

        /// <summary>
        /// Full output path with extension, built by SaveConfig; btnOK_Click and RunExportFinish
        /// read it after SaveConfig has run.
        /// </summary>
        private string reportPath = string.Empty;

        /// <summary>
        /// Set by btnOK_Click and reset to null in RunExportThread's finally block, so a non-null
        /// live thread means an export is in progress.
        /// </summary>
        private Thread _threadExport;

        private bool _isExportEXCEL;
        public bool IsExportEXCEL
        {
            get { return _isExportEXCEL; }
            set
            {
                if (_isExportEXCEL == value) return;
                _isExportEXCEL = value;
                OnPropertyChanged("IsExportEXCEL");

                // Keeps the companion view model's Excel flag in step with this window's file-type
                // choice once the companion window is showing.
                if (ExportCustomWin != null && ExportCustomWin.IsVisible)
                {
                    WinExportCustomViewModel vm = ExportCustomWin.DataContext as WinExportCustomViewModel;
                    if (vm != null)
                    {
                        vm.IsCustomExcel = _isExportEXCEL;
                    }
                }
            }
        }

        private bool _isMainAuxMerge;
        public bool IsMainAuxMerge
        {
            get { return _isMainAuxMerge; }
            set
            {
                if (_isMainAuxMerge == value) return;
                _isMainAuxMerge = value;
                OnPropertyChanged("IsMainAuxMerge");
            }
        }

        private List<string> _recentExportDirList = new List<string>();
        public List<string> RecentExportDirList
        {
            get { return _recentExportDirList; }
            set
            {
                // object.Equals compares list references here, so assigning the same list instance
                // raises no notification.
                if (object.Equals(RecentExportDirList, value)) return;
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
                if (object.Equals(RecentExportFileNameList, value)) return;
                _recentExportFileNameList = value;
                OnPropertyChanged("RecentExportFileNameList");
            }
        }

        private string _exportDir;
        public string ExportDir
        {
            get { return _exportDir; }
            set
            {
                if (String.Equals(_exportDir, value, StringComparison.Ordinal)) return;
                _exportDir = value;
                OnPropertyChanged("ExportDir");
            }
        }

        private string _exportFileName;
        public string ExportFileName
        {
            get { return _exportFileName; }
            set
            { 
                if (String.Equals(_exportFileName, value, StringComparison.Ordinal)) return;
                _exportFileName = value;
                OnPropertyChanged("ExportFileName");
            }
        }

        private uint _cycleMax;
        public uint CycleMax
        {
            get { return _cycleMax; }
            set
            {
                if (_cycleMax == value) return;
                _cycleMax = value;
                OnPropertyChanged("CycleMax");
            }
        }

        private int _maxStepCount;
        public int MaxStepCount
        {
            get { return _maxStepCount; }
            set
            {
                if (_maxStepCount == value) return;
                _maxStepCount = value;
                OnPropertyChanged("MaxStepCount");
            }
        }

        /// <summary>
        /// Reads the recent lists from the key/value store as a count plus 1-based keys
        /// (RecentExportDir1..N), skipping blank entries. With a count of 0 or a missing key, the
        /// lists stay empty.
        /// </summary>
        private void Init()
        {
            int nRecentExportDirCount = BTSAuto81.ReadInt("RecentExportDirCount", "0");
            for (int i = 0; i < nRecentExportDirCount; i++)
            {
                string strPath = BTSAuto81.Read("RecentExportDir" + (i + 1), "", 1024);
                if (!string.IsNullOrWhiteSpace(strPath))
                {
                    this.RecentExportDirList.Add(strPath);
                }
            }

            nRecentExportDirCount = BTSAuto81.ReadInt("RecentExportFileNameCount", "0");
            for (int i = 0; i < nRecentExportDirCount; i++)
            {
                string strFileName = BTSAuto81.Read("RecentExportFileName" + (i + 1), "", 1024);
                if (!string.IsNullOrWhiteSpace(strFileName))
                {
                    this.RecentExportFileNameList.Add(strFileName);
                }
            }

            // Defaults to Excel when nothing is stored. Any stored type other than Excel turns the
            // Excel flag off, which makes the export CSV.
            var fileType = (ExportFileType)BTSAuto81.ReadInt("ExportFileType", ((int)ExportFileType.Excel).ToString());
            IsExportEXCEL = fileType == ExportFileType.Excel;
            IsMainAuxMerge = RuntimeData.SysConfig.SysDA.ExportMainAuxMerge;
        }

        /// <summary>
        /// Moves the current directory and file name to the front of their most-recent lists,
        /// capped at 10 entries each, persists the lists and file type, and builds reportPath. For
        /// example, with dirs [A,B,C] and ExportDir B, the list becomes [B,A,C].
        /// </summary>
        private void SaveConfig()
        {
            List<string> dirList = this.RecentExportDirList;
            if (dirList.Contains(ExportDir))
            {
                dirList.Remove(ExportDir);
            }

            dirList.Insert(0, ExportDir);
            if (dirList.Count > 10)
            {
                // Only one entry can be over the cap at this point, because at most one item was
                // inserted, so dropping the last item restores the limit of 10.
                dirList.RemoveAt(dirList.Count - 1);
            }

            List<string> fileNameList = this.RecentExportFileNameList;
            if (fileNameList.Contains(ExportFileName))
            {
                fileNameList.Remove(ExportFileName);
            }

            fileNameList.Insert(0, ExportFileName);
            if (fileNameList.Count > 10)
            {
                fileNameList.RemoveAt(fileNameList.Count - 1);
            }

            // Only Count keys are written. Keys left over from a longer earlier list are ignored
            // because Init reads only up to the stored count.
            BTSAuto81.Write("RecentExportDirCount", dirList.Count.ToString());
            for (int i = 0; i < dirList.Count; i++)
            {
                BTSAuto81.Write("RecentExportDir" + (i + 1), dirList[i]);
            }

            BTSAuto81.Write("RecentExportFileNameCount", fileNameList.Count.ToString());
            for (int i = 0; i < fileNameList.Count; i++)
            {
                BTSAuto81.Write("RecentExportFileName" + (i + 1), fileNameList[i]);
            }

            // Only Excel or CSV is chosen here, matching the two report classes created in
            // RunExportThread.
            ExportFileType fileType = ExportFileType.Excel;
            if (IsExportEXCEL)
            {
                fileType = ExportFileType.Excel;
            }
            else
            {
                fileType = ExportFileType.Csv;
            }

            BTSAuto81.Write("ExportFileType", ((int)fileType).ToString());

            // Example: ExportDir "D:\out" and ExportFileName "rep" with Excel give
            // "D:\out\rep.xlsx".
            reportPath = ReportPath(Path.Combine(ExportDir, ExportFileName), fileType);

            RuntimeData.SysConfig.SysDA.ExportMainAuxMerge = IsMainAuxMerge;
            SysconfigInit.NoticeRefreshConfigDA();
        }

        /// <summary>
        /// Appends the extension for the given type. A type not listed here leaves the path without
        /// any extension.
        /// </summary>
        private string ReportPath(string strFilePath, ExportFileType t)
        {
            string strPath = strFilePath;
            if (t == ExportFileType.Text)
            {
                strPath += ".txt";
            }
            else if (t == ExportFileType.Excel)
            {
                strPath += ".xlsx";
            }
            else if (t == ExportFileType.Pdf)
            {
                strPath += ".pdf";
            }
            else if (t == ExportFileType.Csv)
            {
                strPath += ".csv";
            }
            return strPath;
        }

        /// <summary>
        /// Runs on the background thread started by btnOK_Click. It picks the report class,
        /// optionally swaps in a filtered temporary copy of the data, runs the report, and always
        /// ends by passing an error code (empty on success) to OnExportFinish.
        /// </summary>
        private void RunExportThread()
        {
            string strErrCode = string.Empty;
            ReportBase report = null;
            try
            {
                // Language resources are refreshed on this worker thread so report text uses the
                // configured language.
                Common.BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);

                using (new FuncTime(string.Format("导出数据{0}到{1}", _testInfo.FileName(), reportPath)))
                {
                    string strAppVer = string.Format("BTSDALib {0}", WpfCommon.RuntimeData.DAVersion);
                    
                    if (IsExportEXCEL)
                    {
                        report = new ExportCustomExcel();
                    }
                    else
                    {
                        report = new ExportCustomCsv();
                    }
                    var config = new BTSDALib.DataFilterConfig();
                    config.Load();
                    if (report != null)
                    {
                        IBTSFile exportFile = _file;
                        ITestInfo exportTestInfo = _testInfo;
                        string filePath = string.Empty;
                        // With a custom export filter, the data is first filtered into a hidden
                        // temp file, NdaData\tmp\<guid>.ndax under the program folder. That file
                        // is loaded and exported in place of the original.
                        if (config.IsCustomExportFilter)
                        {
                            string nDataFolderPath = BTS.ExePath() + @"\NdaData";
                            DirectoryInfo nDataDirInfo = new DirectoryInfo(nDataFolderPath);
                            nDataDirInfo.Create();

                            //生成过滤的临时文件\NdaData\tmp\xxx.ndax
                            nDataFolderPath = nDataFolderPath + @"\tmp";
                            nDataDirInfo = new DirectoryInfo(nDataFolderPath);
                            nDataDirInfo.Create();
                            File.SetAttributes(nDataFolderPath, nDataDirInfo.Attributes | FileAttributes.Hidden);

                            // The GUID gives each export its own temp file name, so runs do not
                            // reuse a file.
                            string tmpFileName = Common.StrChg.BufToStr16(Guid.NewGuid().ToByteArray());
                            BTSDALib.DataFilter.FilterData(_testInfo, _file, config, nDataFolderPath, tmpFileName);
                            filePath = Path.Combine(nDataFolderPath, tmpFileName + ".ndax");
                            // If filtering produced no file, exportFile and exportTestInfo still
                            // point at the original data, so the export runs unfiltered.
                            if (!string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath))
                            {
                                BTSDALib.BTSData nd = new BTSData(Assembly.GetExecutingAssembly().GetName().Version.ToString());
                                nd.FilePathName = filePath;
                                nd.SysConfig = RuntimeData.SysConfig;
                                
                                var param = new BTSData.LoadCnd
                                {
                                    IsReload = true,
                                    CycleRange = new CycleRangeParam(),
                                    PrgressBar = null,
                                    IsOnRefreshButton = false
                                };
                                nd.RunOpenFileThread(param);
                                // Returning here still runs the finally block, so the UI is
                                // re-enabled and the error is shown.
                                if (!nd.LoadResult)
                                {
                                    LogFile.LogErr("打开过滤的ndax文件失败！" + filePath);
                                    strErrCode = Common.Resource.Resource.OpenFileFailed;
                                    return ;
                                }

                                // The loaded copy takes the source file's name in place of the
                                // temp path before it is used as the export test info.
                                nd.FilePathName = _testInfo.FileName();
                                exportTestInfo = nd;
                                exportFile = nd.File;
                            }
                        }
                        report.ReportPath = reportPath;
                        // The progress object maps this single file (index 0 of 1) onto the full 0
                        // to 100 scale.
                        report.Run(WpfCommon.RuntimeData.SysConfig, exportFile, strAppVer, exportTestInfo, new ExportProgress(this, 0, 1, 100));
                        strErrCode = report.ErrCode;

                        // The temp copy is disposed before deletion so the file is released. The
                        // reference check ensures only the loaded copy, never the caller's data,
                        // is disposed.
                        if (config.IsCustomExportFilter && !string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath) && exportTestInfo != _testInfo)
                        {
                            (exportTestInfo as BTSData).Dispose();

                            LogFile.LogHit(string.Format("删除筛选临时ndax:{0}", filePath));
                            File.Delete(filePath);
                            LogFile.LogDebug(string.Format("数据筛选导出报表完成"));
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                strErrCode = "ThreadAbortException";
                LogFile.LogHit(string.Format("终止导出线程"));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunExportThread  {0}", ex.ToString()));
                strErrCode = ex.Message;
            }
            finally
            {
                // Clearing the thread reference lets Closing know nothing is running.
                _threadExport = null;
                // If an exception is thrown before a report object exists, its message is replaced
                // with the disabled-report-type text.
                if (report == null)
                {
                    strErrCode = Common.Resource.Resource.disableReportType;
                }
                OnExportFinish(strErrCode);
            }
        }

        /// <summary>
        /// Locks or unlocks the inputs, OK button and companion window together while an export
        /// runs.
        /// </summary>
        private void SetEnable(bool bEnable)
        {
            groupBox.IsEnabled = bEnable;
            this.btnOK.IsEnabled = bEnable;
            if (ExportCustomWin != null && ExportCustomWin.IsVisible)
            {
                ExportCustomWin.IsEnabled = bEnable;
            }
        }

        /// <summary>
        /// Called on the worker thread; Dispatcher.Invoke runs the finish handling on the UI thread
        /// and blocks the worker until it completes.
        /// </summary>
        private void OnExportFinish(Object objErrCode)
        {
            try
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    RunExportFinish(objErrCode);
                }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RunExportFinish(Object objErrCode)
        {
            try
            {
                string strErrCode = (string)objErrCode;
                SetEnable(true);

                // An aborted export means the window is closing, so no message is shown.
                if (strErrCode == "ThreadAbortException")
                {
                    return;
                }

                if (string.IsNullOrWhiteSpace(strErrCode))
                {
                    // Reaching 100 hides the progress bar, which also shrinks the window through
                    // progressBar_IsVisibleChanged.
                    UpdateProgress(100);
                    if (MessageBoxEx.Show(Common.Resource.Resource.exportFinish, Common.Resource.Resource.ask, this, System.Windows.MessageBoxButton.YesNo, MessageBoxType.Question) == MessageBoxResult.Yes)
                    {
                        // Opens the finished report with the application registered for its
                        // extension.
                        System.Diagnostics.Process.Start(reportPath);
                    }

                    this.Close();
                }
                else
                {
                    MessageBoxEx.ShowError(string.Format("{0} : {1}", Common.Resource.Resource.exportFailed, strErrCode), Common.Resource.Resource.error);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunExportFinish  {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Invoked from ExportProgress on the worker thread; the cast to int requires a boxed int.
        /// </summary>
        private void UpdateProgress(Object obj)
        {
            try
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    OnUpdateProgress((int)obj);
                }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Clamps to 0 to 100; for example 120 becomes 100, which hides the bar, while any lower
        /// value shows it.
        /// </summary>
        private void OnUpdateProgress(int nProgress)
        {
            try
            {
                if (nProgress > 100)
                {
                    nProgress = 100;
                }
                if (nProgress < 0)
                {
                    nProgress = 0;
                }

                if (nProgress == 100)
                {
                    this.progressBar.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.progressBar.Visibility = Visibility.Visible;
                }
                this.progressBar.Value = nProgress;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order: empty directory, empty file name, missing directory. Each shows
            // a tip and stops before anything is saved.
            if (string.IsNullOrWhiteSpace(ExportDir))
            {
                MessageBoxEx.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.path), Common.Resource.Resource.tip, this, System.Windows.MessageBoxButton.OK, MessageBoxType.Information);
                return;
            }
            if (string.IsNullOrWhiteSpace(ExportFileName))
            {
                 MessageBoxEx.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.fileName), Common.Resource.Resource.tip, this, System.Windows.MessageBoxButton.OK, MessageBoxType.Information);
                return;
            }
            DirectoryInfo dirInfo = new DirectoryInfo(ExportDir);
            if (!dirInfo.Exists)
            {
                MessageBoxEx.Show(string.Format(Common.Resource.Resource.dirNotExist), Common.Resource.Resource.tip, this, System.Windows.MessageBoxButton.OK, MessageBoxType.Information);
                return;
            }
            // SaveConfig must run first because it builds reportPath. The recent lists are
            // therefore saved even if the user then declines to overwrite.
            SaveConfig();
            string strReportPath = reportPath;

            // An existing target that another process holds open stops the export. Otherwise the
            // user must confirm, and the old file is deleted before export.
            if (File.Exists(strReportPath))
            {
                if (ValueValidate.IsFileUsed(strReportPath))
                {
                    MessageBoxEx.Show(string.Format(Common.Resource.Resource1.fileIsUsed, strReportPath), Common.Resource.Resource.tip, this, System.Windows.MessageBoxButton.OK, MessageBoxType.Information);
                    return;
                }
                else
                {
                    if (MessageBoxEx.Show(string.Format(Common.Resource.Resource1.fileExist, strReportPath), Common.Resource.Resource.ask, this, System.Windows.MessageBoxButton.YesNo, MessageBoxType.Question) != MessageBoxResult.Yes)
                    {
                        return;
                    }
                    File.Delete(strReportPath);
                }
            }
            SetEnable(false);
            progressBar.Value = 0;
            
            this.progressBar.Visibility = Visibility.Visible;

            _threadExport = new Thread(RunExportThread);
            // A background thread does not keep the process alive if the application exits
            // mid-export.
            _threadExport.IsBackground = true;
            _threadExport.Start();
        }

        /// <summary>
        /// Maps a report's position within one file onto the window's progress scale and forwards
        /// only changes in the whole-number percentage.
        /// </summary>
        private class ExportProgress : ReportBase.IProgress
        {
            private WinExoprtReport _parent;
            private int _fileIndex;
            private int _fileCount;
            private int _totalProgress;
            private int _progress;

            public ExportProgress(WinExoprtReport parent, int nFileIndex, int nFileCount, int nTotalProgress)
            {
                _parent = parent;
                _fileIndex = nFileIndex;
                _fileCount = nFileCount;
                _totalProgress = nTotalProgress;
            }

            public void UpdateProgress(int nPos, int nTotal)
            {
                // nPos * 100 / nTotal is computed in integer arithmetic before becoming a double.
                // For example, 37 of 200 gives 18, and with index 0, count 1 and total 100 the
                // result stays 18. A zero nTotal throws DivideByZeroException.
                double nProgress = nPos * 100 / nTotal;
                nProgress = (nProgress / _fileCount) + (((_fileIndex * 100) / _fileCount));
                nProgress = (nProgress * _totalProgress) / 100;
                // _progress starts at 0, so updates are sent only when the percentage moves to a
                // new integer value; a computed 0 is never forwarded.
                if ((int)nProgress == _progress)
                {
                    return;
                }
                else
                {
                    _progress = (int)nProgress;
                }

                _parent.UpdateProgress(_progress);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts the folder dialog at the current directory only when that directory exists; the
        /// value changes only on OK.
        /// </summary>
        private void BtnSelectPath_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (!string.IsNullOrWhiteSpace(ExportDir) && System.IO.Directory.Exists(ExportDir))
            {
                dlg.SelectedPath = ExportDir;
            }
            DialogResult DResult = dlg.ShowDialog();
            if (DResult == DialogResult.OK)
            {
                ExportDir = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Grows the window by 18 pixels while the progress bar is shown and shrinks it back when
        /// the bar is hidden.
        /// </summary>
        private void progressBar_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (progressBar.IsVisible)
            {
                this.Height = 342;
            }
            else
            {
                this.Height = 324;
            }
        }
    }
}
