/*
 * Shows one row of a download list as a WinForms panel, bound to either a DownloadTaskItem or a
 * BTSDALib.ChildFrame save-as job depending on which constructor ran; where both are set, the task
 * takes priority in every lookup. Events raised by the bound job call RefreshStatus, which sets
 * the layout and visibility of the child controls for the current state, and ResetProgress, which
 * fills the progress bar and the size and speed text. Both methods move themselves onto the UI
 * thread with Invoke when a worker thread calls them. A finished download starts a background
 * backup copy, and file icons are fetched on worker threads and passed back to the UI thread.
 * Clicks on child controls are raised again as the panel's own Click, DeleteTask, ReDownload and
 * RightMouseClick events, while the stop and continue buttons call the bound job directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BTS.DownLoad
{
    /// <summary>
    /// The row owns its bound job: Dispose disposes the task or ChildFrame before the panel itself,
    /// so a job shown in a row must not be reused after the row is disposed.
    /// </summary>
    public class DownloadProgress : Panel
    {
        /// <summary>
        /// Download task shown by the row; when non-null it is checked before _taskBtsdaEx in
        /// FileName, RefreshStatus, ResetProgress and the button handlers.
        /// </summary>
        private DownloadTaskItem _task;
        /// <summary>
        /// Save-as job, set only by the ChildFrame constructor; its own ResetStatus, ResetProgress
        /// and DownloadNdcSuccess events drive this row.
        /// </summary>
        private BTSDALib.ChildFrame _taskBtsdaEx;
        /// <summary>
        /// Window handle written into the BTSDAEx.exe command line when a finished .ndax save-as is
        /// opened automatically; it stays zero for download rows.
        /// </summary>
        private IntPtr _receiveHandle = IntPtr.Zero;
        /// <summary>
        /// Supplies the language number passed to external viewers and the default backup file-name
        /// type used in RunCopyBackupThread.
        /// </summary>
        private Common.SysConfigParam _sysConfig;

        /// <summary>
        /// Read only in _taskBtsdaEx_DownloadNdcSuccess to decide whether to launch the viewer once
        /// the save-as file exists.
        /// </summary>
        private bool _openWhenFinish;
        /// <summary>
        /// The setter subscribes the row's handlers to the new task's status, progress, start and
        /// image events; a null value throws at the first subscription.
        /// </summary>
        public DownloadTaskItem Task
        {
            get { return _task; }
            set {
                _task = value;
                _task.ResetStatus += _task_ResetStatus;
                _task.ResetProgress += _task_ResetProgress;
                _task.StartDownloadEvent += _task_StartDownloadEvent;
                _task.RefreshImage += _task_RefreshImage;
            }
        }
        public BTSDALib.ChildFrame TaskBtsdaEx
        {
            get { return _taskBtsdaEx; }
        }
        /// <summary>
        /// Returns undefine for a save-as row, so checks such as Status == finish are false there
        /// and BtsdaExStatus must be checked as well.
        /// </summary>
        public DownloadStatus.type Status
        {
            get
            {
                if (_task != null)
                {
                    return _task.Status;
                }
                return DownloadStatus.type.undefine;
            }
        }
        /// <summary>
        /// Save-as counterpart of Status; undefine when no ChildFrame is bound, which lets
        /// pictureBox_fileImage_DoubleClick test both properties in one condition.
        /// </summary>
        public BTSDALib.ChildFrame.SaveAsStatus BtsdaExStatus
        {
            get
            {
                if(TaskBtsdaEx != null)
                {
                    return TaskBtsdaEx.SaveAsStatuss;
                }
                return BTSDALib.ChildFrame.SaveAsStatus.undefine;
            }
        }
        public bool OpenWhenFinish
        {
            get { return _openWhenFinish; }
            set { _openWhenFinish = value; }
        }

        /// <summary>
        /// Prefers the task's FilePath, then the save-as path, and returns an empty string when
        /// neither is bound, so Path and File calls on it do not get null.
        /// </summary>
        public string FileName
        {
            get {
                if(_task != null)
                {
                    return _task.FilePath;
                }
                else if(_taskBtsdaEx != null)
                {
                    return _taskBtsdaEx.SaveAsPath;
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Hidden from the designer property grid; setting it repaints the background at once, and
        /// selection outranks the hover colour in RefreshBackColor.
        /// </summary>
        [Browsable(false)]
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value;
                  RefreshBackColor();
            }
        }
        /// <summary>
        /// 刷新状态
        /// </summary>
        public void RefreshStatus()
        {
            // A disposed row is skipped; a call from a worker thread is re-run synchronously on
            // the UI thread through Invoke, and the original call returns without touching
            // controls.
            if(IsDisposed)
            {
                return;
            }
            // Before the window handle exists Invoke cannot be used, so the method falls through
            // and updates controls on the calling thread.
            if(InvokeRequired && !IsDisposed && IsHandleCreated)
            {
                Invoke(new RefreshStatusDelegate(RefreshStatus));
                return;
            }
            try
            {
                // Name and progress text are refreshed first; each state branch below then sets
                // position and visibility for the status controls again, so nothing from the
                // previous state's layout survives.
                lblFileName.Text = Path.GetFileName(FileName);
                ResetProgress();

                if (_task != null)//下载任务
                {   
                    // Running: name moved up to y=4 and the size panel down to y=36 to leave room
                    // for the bar between them, size and speed text shown, and only the stop
                    // button offered.
                    if (_task.Status ==  DownloadStatus.type.running) //下载中
                    {
                        lblFileName.Location = new Point(65, 4);
                        panelSize.Location = new Point(65, 36);
                        progressBar.Visible = true;
                        lblStatus.Visible = false;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = true;
                        lblFileSize.Visible = true;
                    }
                    else if (_task.Status == DownloadStatus.type.waitExport)//等待导出
                    {
                        lblFileName.Location = new Point(65, 4);
                        panelSize.Location = new Point(65, 36);
                        progressBar.Visible = true;
                        lblStatus.Visible = true;
                        lblStatus.Text = Common.Resource.Resource.waitExport;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = true;
                        lblFileSize.Visible = false;
                    }
                    else if (_task.Status == DownloadStatus.type.exporting) //导出中
                    {
                        lblFileName.Location = new Point(65, 4);
                        panelSize.Location = new Point(65, 36);
                        progressBar.Visible = true;
                        lblStatus.Visible = true;
                        lblStatus.Text = Common.Resource.Resource.Exporting;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = false;
                        lblFileSize.Visible = false;
                    }
                    else if (_task.Status == DownloadStatus.type.finish)//下载完成
                    {
                        lblFileName.Location = new Point(65, 10);
                        panelSize.Location = new Point(65, 30);
                        progressBar.Visible = false;
                        lblStatus.Visible = false;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = true;
                        linkOpenFolder.Visible = true;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = false;
                        lblFileSize.Visible = true;
                        // Starts a backup copy every time RefreshStatus sees the finish state,
                        // including calls made from RefreshLanguage; File.Copy overwrites the
                        // target on each run.
                        CopyBackupFile();
                    }
                    else if (_task.Status == DownloadStatus.type.stop)//已停止任务
                    {
                        lblFileName.Location = new Point(65, 4);
                        panelSize.Location = new Point(65, 36);
                        progressBar.Visible = true;
                        lblStatus.Visible = true;
                        lblStatus.Text = Common.Resource.Resource.pause;
                        lblStatus.ForeColor = Color.Gray;
                        pictureBox_continueTask.Visible = true;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = false;
                        lblFileSize.Visible = true;
                    }
                    else if (_task.Status == DownloadStatus.type.wait || _task.Status == DownloadStatus.type.continueWait)//尚未开始
                    {
                        lblFileName.Location = new Point(65, 10);
                        panelSize.Location = new Point(65, 30);
                        progressBar.Visible = false;
                        lblStatus.Visible = true;
                        lblStatus.Text = Common.Resource.Resource.waiting + "...";
                        lblStatus.ForeColor = Color.Gray;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = true;
                        lblFileSize.Visible = true;
                    }
                    else if (_task.Status == DownloadStatus.type.failed)//失败
                    {
                        lblFileName.Location = new Point(65, 10);
                        panelSize.Location = new Point(65, 30);
                        progressBar.Visible = false;
                        lblStatus.Visible = true;
                        if (Task.HasReport)
                        {
                            lblStatus.Text = Common.Resource.Resource.exportFailed;
                        }
                        else
                        {
                            lblStatus.Text = Common.Resource.Resource.downloadFailed; 
                        }
                        
                        lblStatus.ForeColor = Color.Red;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = true;
                        pictureBox_stopTask.Visible = false;
                        lblFileSize.Visible = false;
                    }
                    else
                    {
                        // An unlisted state is logged and leaves the previous layout unchanged.
                        Common.LogFile.LogDebug(string.Format("未定义的下载状态{0}",_task.Status));
                    }
                }
                else if (_taskBtsdaEx != null)//ndax文件另存为
                {
                    if(_taskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.running)
                    {
                        lblFileName.Location = new Point(65, 4);
                        panelSize.Location = new Point(65, 36);
                        progressBar.Visible = true;
                        lblStatus.Visible = false;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = true;
                        lblFileSize.Visible = true;
                    }
                    else if(_taskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.finished)
                    {
                        lblFileName.Location = new Point(65, 10);
                        panelSize.Location = new Point(65, 30);
                        progressBar.Visible = false;
                        lblStatus.Visible = false;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = true;
                        linkOpenFolder.Visible = true;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = false;
                        lblFileSize.Visible = true;
                    }
                    else if(_taskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.waitcompensate)
                    {
                        lblFileName.Location = new Point(65, 4);
                        panelSize.Location = new Point(65, 36);
                        progressBar.Visible = true;
                        lblStatus.Visible = true;
                        lblStatus.Text = Common.Resource.Resource.pause;
                        lblStatus.ForeColor = Color.Gray;
                        pictureBox_continueTask.Visible = true;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = false;
                        lblFileSize.Visible = true;
                    }
                    else if(_taskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.pending)
                    {
                        lblFileName.Location = new Point(65, 10);
                        panelSize.Location = new Point(65, 30);
                        progressBar.Visible = false;
                        lblStatus.Visible = true;
                        lblStatus.Text = Common.Resource.Resource.waiting + "...";
                        lblStatus.ForeColor = Color.Gray;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = true;
                        lblFileSize.Visible = false;
                    }
                    else if(_taskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.failed)
                    {
                        lblFileName.Location = new Point(65, 10);
                        panelSize.Location = new Point(65, 30);
                        progressBar.Visible = false;
                        lblStatus.Visible = true;
                        lblStatus.Text = Common.Resource.Resource.downloadFailed;
                        lblStatus.ForeColor = Color.Red;
                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = true;
                        pictureBox_stopTask.Visible = false;
                        lblFileSize.Visible = false;
                    }
                    else
                    {
                        Common.LogFile.LogDebug(string.Format("未定义的下载状态{0}", _taskBtsdaEx.SaveAsStatuss));
                    }
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogDebug(ee.ToString());
            }
        }
        private delegate void RefreshStatusDelegate();
        /// <summary>
        /// 刷新进度
        /// </summary>
        private void ResetProgress()
        {
            // Uses the same disposal and thread guards as RefreshStatus, because ResetProgress
            // events call it directly as well as through RefreshStatus.
            if (this.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired && !this.IsDisposed && this.IsHandleCreated)
            {
                this.Invoke(new ResetProgressDelegate(ResetProgress));
                return;
            }
            if (Task != null)
            {
                // During export or waiting for export the bar shows ExportProgress clamped to
                // 0..100; for example, -5 becomes 0, 130 becomes 100 and 42 stays 42.
                if (Task.CurrProgress == DownloadTaskItem.Progress.Export || Task.CurrProgress == DownloadTaskItem.Progress.WaitExport)
                {
                    if (Task.ExportProgress < 0)
                    {
                        progressBar.Value = 0;
                    }
                    else if (Task.ExportProgress > 100)
                    {
                        progressBar.Value = 100;
                    }
                    else if (progressBar.Value != Task.ExportProgress)
                    {
                        progressBar.Value = Task.ExportProgress;
                    }
                }
                else
                {
                    // Relies on Progress stages being ordered, so every stage before start shows
                    // 0.
                    if (Task.CurrProgress < DownloadTaskItem.Progress.start)
                    {
                        progressBar.Value = 0;
                    }
                    else if (Task.FileSize != 0 && Task.FileSize >= Task.ExistSize)
                    {
                        int pos = (int)(Task.ExistSize * 100 / Task.FileSize);
                        if (pos != progressBar.Value)
                        {
                            progressBar.Value = pos;
                        }
                    }
                    else if (Task.ExistSize > Task.FileSize)
                    {
                        progressBar.Value = 100;
                    }
                    else
                    {
                        progressBar.Value = 0;
                    }

                    // Total size in KB, changed to MB at 1024 KB or more: 52,000,000 bytes is
                    // 50781.25 KB, shown as 49.59 MB. A finished task uses the file length on disk
                    // instead of FileSize.
                    string strUnit = "KB";
                    double totalSize = Task.FileSize / 1024.0;
                    if (Status == DownloadStatus.type.finish)
                    {
                        totalSize = Common.MyFile.GetFileLength(Task.FilePath) / 1024;
                    }
                    if (totalSize >= 1024)
                    {
                        totalSize = totalSize / 1024.0;
                        strUnit = "MB";
                    }

                    // The downloaded size switches to MB only above 1024 KB (the total uses >=
                    // 1024), so exactly 1024 KB downloaded still reads 1024.00KB.
                    string strFinishUnit = "KB";
                    double finishSize = Task.ExistSize / 1024.0;
                    if (Status == DownloadStatus.type.finish)
                    {
                        finishSize = Common.MyFile.GetFileLength(Task.FilePath) / 1024;
                    }
                    if (finishSize > 1024){
                        finishSize = finishSize / 1024.0;
                        strFinishUnit = "MB";
                    }
                    
                    /*
                     * 计算下载的速度
                     */
                    if ((DateTime.Now - _dataTimeSpeed).TotalMilliseconds >= 1000)
                    {
                        double subTimeSpan = (DateTime.Now - _dataTimeSpeed).TotalMilliseconds;
                        _dataTimeSpeed = DateTime.Now;
                        double dlen = Task.ExistSize - _speedLength;
                        _speedLength = Task.ExistSize;
                        // Example: 2,097,152 new bytes over 1,250 ms is 2048 KB / 1.25 s = 1638.4
                        // KB/s, which is above 1024 and shows as 1.60MB/S.
                        double currSpeed = dlen / 1024.0 / (subTimeSpan / 1000);  //KB/S
                        /*
                         * 统一单位
                         */
                        string speedUnit = "KB/S";
                        if (currSpeed > 1024)
                        {
                            currSpeed = currSpeed / 1024.0;
                            speedUnit = "MB/S";
                        }
                        _downloadSpeed = string.Format("{0:F2}{1}", currSpeed,speedUnit);
                    }
                    /*
                     * 刷新下载进度
                     */
                    string strSize = string.Empty;
                    // Finished: shows only the larger of the two converted figures and clears the
                    // speed, so the label shows just the final size.
                    if (Status == DownloadStatus.type.finish)//下载完成
                    {
                        if (finishSize > totalSize)
                        {
                            strSize = string.Format("{0:F2}{1}", finishSize, strFinishUnit);
                        }
                        else
                        {
                            strSize = string.Format("{0:F2}{1}", totalSize, strUnit);
                        }
                        
                        _downloadSpeed = string.Empty;
                    }
                    else if (totalSize == 0)
                    {
                        strSize = string.Format("0KB/未知");
                    }
                    else if(Task.ExistSize > Task.FileSize)
                    {
                        strSize = string.Format("{0:F2}{1}/{0:F2}{1}", finishSize, strFinishUnit);
                    }
                    else
                    {
                        // Normal case, for example 2.94MB/49.59MB; with a speed sample the label
                        // becomes 1.60MB/S - 2.94MB/49.59MB.
                        strSize = string.Format("{0:F2}{1}/{2:F2}{3}", finishSize, strFinishUnit, totalSize, strUnit);
                    }
                    if (!string.IsNullOrWhiteSpace(strSize))
                    {
                        if (!string.IsNullOrWhiteSpace(_downloadSpeed))
                        {
                            lblFileSize.Text = _downloadSpeed + " - " + strSize;
                        }
                        else
                        {
                            lblFileSize.Text = strSize;
                        }
                    }
                }
            }
            else if(_taskBtsdaEx != null)
            {
                
                // Finished save-as: shows the saved file's length, changed from KB to MB above
                // 1024 KB, and leaves the bar unchanged.
                if(_taskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.finished)//任务已完成
                {
                    long fileLength= Common.MyFile.GetFileLength(_taskBtsdaEx.SaveAsPath);
                    string strUnit = "KB";
                    var domlen = (double)fileLength / 1024.0;
                    if (domlen > 1024)
                    {
                        domlen = domlen / 1024.0;
                        strUnit = "MB";
                    }
                   lblFileSize.Text = string.Format("{0:F2}{1}", domlen, strUnit);
                }
                else//进行中
                {
                    // While a save-as is in progress, the bar and the text both come straight from
                    // SaveAsProgress; for example, 37 gives a bar at 37 and the text 37%.
                    progressBar.Value = _taskBtsdaEx.SaveAsProgress;
                    lblFileSize.Text = string.Format("{0}%", _taskBtsdaEx.SaveAsProgress);
                }
            }
        }
        private void OnDownloadNdcSuccess()
        {
            // Starts an icon fetch for the saved file once the ChildFrame reports success.
            if (TaskBtsdaEx != null)
            {
                RefreshNdaImage(TaskBtsdaEx.SaveAsPath);
            }
        }
        private delegate void ResetProgressDelegate();
        /// <summary>
        /// Byte count at the last speed sample; the speed is the difference from this value.
        /// </summary>
        private long _speedLength = 0;
        /// <summary>
        /// True while the pointer is over the panel or one of its children; set by the enter and
        /// leave handlers.
        /// </summary>
        private bool _mousein;
        private bool _selected;
        /// <summary>
        /// Time of the last speed sample; set at construction and reset by
        /// _task_StartDownloadEvent.
        /// </summary>
        private DateTime _dataTimeSpeed = DateTime.Now;
        /// <summary>
        /// Last formatted speed, kept between samples and cleared on finish and on each start.
        /// </summary>
        private string _downloadSpeed = string.Empty;
        /// <summary>
        /// Declared here so that subscribers get the panel itself as the sender; raised by the
        /// OnClick and OnKeyDown overrides.
        /// </summary>
        public event EventHandler Click;
        public event KeyEventHandler KeyDown;
        /// <summary>
        /// The row only raises DeleteTask and ReDownload; the owner that subscribes to them does
        /// the removal or restart.
        /// </summary>
        public event EventHandler DeleteTask;
        public event EventHandler RightMouseClick;
        public event EventHandler ReDownload;
        /// <summary>
        /// Path of the latest icon request; UpdateIcon uses it to drop results from older requests.
        /// </summary>
        private string _imageFilePath = string.Empty;
        /// <summary>
        /// 增加一个下载任务
        /// </summary>
        /// <param name="task"></param>
        public DownloadProgress(DownloadTaskItem task,Common.SysConfigParam sysConfig)
        {
            // Subscribes to the task before InitializeComponent, and assigns _sysConfig before
            // RefreshLanguage, because that call runs the first RefreshStatus, which can start a
            // backup copy that reads _sysConfig.
            _task = task;
            _task.ResetStatus += _task_ResetStatus;
            _task.ResetProgress += _task_ResetProgress;
            _task.StartDownloadEvent += _task_StartDownloadEvent;
            _task.RefreshImage += _task_RefreshImage;
            InitializeComponent();

            _sysConfig = sysConfig;
            RefreshLanguage();
        }
        /// <summary>
        /// 增加另存为的任务
        /// </summary>
        /// <param name="task"></param>
        /// <param name="sysConfig"></param>
        /// <param name="bOpen"></param>
        /// <param name="pReceiveHand"></param>
        public DownloadProgress(BTSDALib.ChildFrame task,Common.SysConfigParam sysConfig,bool bOpen,IntPtr pReceiveHand)
        {
            // The save-as constructor has no start or image events; the icon and the optional
            // viewer launch both come from DownloadNdcSuccess.
            _openWhenFinish = bOpen;   
            _receiveHandle = pReceiveHand;
            _taskBtsdaEx = task;
            _taskBtsdaEx.ResetStatus += _task_ResetStatus;
            _taskBtsdaEx.ResetProgress += _task_ResetProgress;
            _taskBtsdaEx.DownloadNdcSuccess += _taskBtsdaEx_DownloadNdcSuccess;
            InitializeComponent();

            _sysConfig = sysConfig;
            RefreshLanguage();
        }
        /// <summary>
        /// Disposes the bound job, then the panel and its controls; any exception is logged, not
        /// thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (Task != null)
                {
                    Task.Dispose();
                }
                if (_taskBtsdaEx != null)
                {
                    _taskBtsdaEx.Dispose();
                }
                base.Dispose();
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }
        public void RefreshLanguage()
        {
            // Sets the localized link texts, lets the ChildFrame refresh its own texts, and then
            // calls RefreshStatus to apply the localized status text again.
            linkLblOpen.Text = Common.Resource.Resource.Open;
            linkOpenFolder.Text = Common.Resource.Resource.openFolder;
            linkReDownload.Text = Common.Resource.Resource.redownload;

            if(TaskBtsdaEx != null)
            {
                TaskBtsdaEx.RefreshLanguage();
            }

            RefreshStatus();
        }
        private void CopyBackupFile()
        {
            try
            {
                // Runs on a background thread so that database lookups and File.Copy do not block
                // the UI, and the thread does not keep the process alive at exit.
                Thread theThread = new Thread(new ThreadStart(RunCopyBackupThread));
                theThread.IsBackground = true;
                theThread.Start();
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }
        private void RunCopyBackupThread()
        {
            try
            {
                if(Task == null)
                {
                    return;
                }
                // Looks up backup settings for this task's server, device, unit, channel and test;
                // the copy goes ahead only if settings exist and their file type is Backup.
                var param = Download.BackupManager.GetParam(Task.SvrIP, Task.DeviceType, Task.DevID, Task.UnitID, Task.ChlID, Task.TestID);
                if (param == null)
                {
                    return;
                }
                if (param.FileTypee != Common.BackupParam.FileType.Backup)
                {
                    return;
                }
                string barcode = string.Empty;
                string snInfo = string.Empty;
                // Only the input for the chosen naming type is fetched (barcode, test-note SN, or
                // a custom key below); the others stay empty for param.Path.
                if (param.FileNameTypee == Common.BackupParam.FileNameType.Barcode)
                {
                    barcode = Common.MySql.GetBarcode(param.SvrIP,(byte)param.DeviceType, param.DevID, param.UnitID, param.ChlID, param.TestID);
                }
                else if(param.FileNameTypee == Common.BackupParam.FileNameType.SN)
                {
                    snInfo = Common.MySql.GetTestNoteChlInfo(param.SvrIP, (byte)param.DeviceType, (ushort)param.DevID, (byte)param.UnitID, param.ChlID, param.TestID, -1).SN;
                }
                string out_msg = string.Empty;
                string customKey = string.Empty;
                if (param.FileNameTypee == Common.BackupParam.FileNameType.Custom)
                {
                    // The custom name is built from a Channel filled with the same identifiers as
                    // the settings lookup.
                    Download.SaveAsPath sa = new Download.SaveAsPath();
                    Common.Channel chl = new Common.Channel();
                    chl.SvrIP = param.SvrIP;
                    chl.DevType = param.DeviceType;
                    chl.DevID = (ushort)param.DevID;
                    chl.UnitID = (byte)param.UnitID;
                    chl.ChlID = param.ChlID;
                    chl.TestID = param.TestID;
                    customKey = sa.GetCustomFileName(chl, param);//自定义文件名
                }
                
                // param.Path returns the target without an extension, and .nda is added; the copy
                // source is the task's NdaPath, not its FilePath.
                string newFileName = param.Path(barcode, snInfo, customKey, _sysConfig.sysSet.BackupDefaultFileNameType, out out_msg, false) + ".nda";
                File.Copy(_task.NdaPath, newFileName,true);
                Common.LogFile.LogHit(string.Format("有自动备份任务，将文件{0}拷贝到{1}", _task.NdaPath, newFileName));
            }
            catch(Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }
        private void _task_RefreshImage(object sender, EventArgs e)
        {
            // Fetches the icon for the task's current FilePath whenever the task raises
            // RefreshImage.
            RefreshNdaImage(Task.FilePath);
        }

        private void _task_StartDownloadEvent(object sender, EventArgs e)
        {
            // Resets the speed baseline and clears the shown speed, so the first sample after a
            // start is measured from this moment.
            _speedLength = 0;
            _dataTimeSpeed = DateTime.Now;
            _downloadSpeed = string.Empty;
        }

        private void _task_ResetProgress(object sender, EventArgs e)
        {
            ResetProgress();
        }
        private void _taskBtsdaEx_DownloadNdcSuccess(object sender, EventArgs e)
        {
            try
            {
                // Fetches the icon first; a failure while launching the viewer is logged and does
                // not undo it.
                OnDownloadNdcSuccess();

                //另存为ndax文件时动态获取下载文件图标
                if (_openWhenFinish && Path.GetExtension(_taskBtsdaEx.SaveAsPath).ToUpper() == ".NDAX" && File.Exists(_taskBtsdaEx.SaveAsPath))
                {
                    string programPath = Path.Combine(Application.StartupPath, "BTSDAEx.exe");        //程序路径 
                    // The command line is the quoted path, then the receive handle and the
                    // language number as an integer, joined by the marker text.
                    string args = string.Format("\"{0}\"####HANDLE={1}####LANGUAGE={2}", _taskBtsdaEx.SaveAsPath,_receiveHandle,(int)_sysConfig.Language); //命令行参数 
                    Common.LogFile.LogHit(args);
                    //启动进程
                    System.Diagnostics.Process.Start(programPath, args);
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("_taskBtsdaEx_DownloadNdcSuccess {0}", ee.ToString()));
            }
        }
        private void _task_ResetStatus(object sender, EventArgs e)
        {
            try
            {
                // Calls RefreshStatus from the job's status event; errors are logged so that the
                // event's raiser is not interrupted.
                RefreshStatus();
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("_task_ResetStatus {0}", ee.ToString()));
            }
        }
        //当鼠标指针位于控件内时，将鼠标指针从屏幕上的其它位置移动到该控件的工作区时发生
        protected override void OnMouseEnter(EventArgs e)
        {
            // Routes to the same private handler the children use, so the hover colour is the same
            // whether the pointer is over the panel or a child.
            base.OnMouseEnter(e);
            this.OnMouseEnter(this, e);
        }
        private void OnMouseEnter(object sender, EventArgs e)
        {
            _mousein = true;
            RefreshBackColor();
        }
        /// <summary>
        /// Signature used by the children's MouseLeave subscriptions.
        /// </summary>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // The panel's own leave uses the same path as a child's leave.
            base.OnMouseLeave(e);
            OnMouseLeave();
        }
        private void OnMouseLeave()
        {
            // The row's colour is then recalculated; a selected row stays highlighted after the
            // pointer leaves.
            _mousein = false;
            //非选中状态，鼠标移开后，BackgroundColor设置为透明否则设置为Control色
            RefreshBackColor();
        }
        private void RefreshBackColor()
        {
            //参加导出的任务，需要显示为选择状态
            if (_selected)
            {
                // Priority is selected (pale green), then hover (system control colour), then
                // transparent.
                BackColor = Color.FromArgb(210, 245, 240);
            }
            else if (_mousein)
            {
                BackColor = SystemColors.Control;
            }
            else
            {
                BackColor = Color.Transparent;
            }
        }
        private void lblStatus_MouseHover(object sender, EventArgs e)
        {
            try
            {
                string tooltip = string.Empty;
                // A failed download shows the text mapped from ErrCode, or ErrCodeStr when that
                // mapping is empty; a failed save-as shows SaveAsErrCode; any other state shows no
                // tooltip.
                if (Task!=null &&  Task.Status == DownloadStatus.type.failed)
                {
                    tooltip = DownloadTaskItem.Text(Task.ErrCode);
                    if (string.IsNullOrWhiteSpace(tooltip))
                    {
                        tooltip = Task.ErrCodeStr;
                    }
                }
                else if (TaskBtsdaEx != null && TaskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.failed)
                {
                    tooltip = TaskBtsdaEx.SaveAsErrCode;
                }
                if (!string.IsNullOrWhiteSpace(tooltip))
                {
                    // The tooltip is attached to whichever control raised the hover event, so it
                    // appears next to that control.
                    IWin32Window window = sender as IWin32Window;
                    if (window != null)
                    {
                        toolTip1.IsBalloon = false;
                        toolTip1.UseFading = true;
                        toolTip1.Show(tooltip, window);
                    }
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(ee.ToString());
            }
        }

        private void pictureBox_DelTask_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Counts as hovering the row, then swaps in the highlighted delete image.
                this.OnMouseEnter(sender, e);
                this.pictureBox_DelTask.BackgroundImage = this.imageList1.Images["delete_mousein"];
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_DelTask_MouseEnter {0}", ee.ToString()));
            }
        }

        private void pictureBox_DelTask_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Restores the normal image before clearing the row's hover state.
                pictureBox_DelTask.BackgroundImage = imageList1.Images["delete"];
                this.OnMouseLeave();
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_DelTask_MouseLeave {0}",ee.ToString()));
            }
        }

        private void pictureBox_continueTask_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Counts as hovering the row and shows the highlighted continue image.
                this.OnMouseEnter(sender, e);
                pictureBox_continueTask.BackgroundImage = imageList1.Images["continue_mousein"];
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_continueTask_MouseEnter {0}", ee.ToString()));
            }
        }

        private void pictureBox_continueTask_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Restores the normal continue image, then clears the row's hover state.
                pictureBox_continueTask.BackgroundImage = imageList1.Images["continue"];
                this.OnMouseLeave();
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_continueTask_MouseLeave {0}", ee.ToString()));
            }
        }
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button raises RightMouseClick, with the original MouseEventArgs
                // for the click position.
                if (e.Button == MouseButtons.Right)
                {
                    if (RightMouseClick != null)
                    {
                        RightMouseClick(this, e);
                    }
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.OnMouseDown {0}", ee.ToString()));
            }
        }

        private void OnClick(object sender, EventArgs e)
        {
            // Passes child clicks to the override, which raises the panel's Click.
            this.OnClick(e);
        }

        private void pictureBox_fileImage_Click(object sender, EventArgs e)
        {
            // A click on the file icon selects the row like any other child click.
            this.OnClick(sender, e);
        }

        private void pictureBox_fileImage_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opens only finished rows: .ndax opens in BTSDAEx.exe with the language number,
                // .nda in BTSDA.exe, and any other file with its default program.
                if (Status == DownloadStatus.type.finish || BtsdaExStatus == BTSDALib.ChildFrame.SaveAsStatus.finished)
                {
                    if (File.Exists(FileName))
                    {
                        string extName = Path.GetExtension(FileName).ToUpper();
                        if (extName == ".NDAX")
                        {
                            System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "BTSDAEx.exe"), "\"" + FileName + "\"" + "####LANGUAGE=" + ((int)_sysConfig.Language).ToString());
                        }
                        else if (extName == ".NDA")
                        {
                            System.Diagnostics.Process.Start(Application.StartupPath + "\\BTSDA.exe", "\"" + FileName + "\"");
                        }
                        else
                        {
                            System.Diagnostics.Process.Start(FileName);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_fileImage_DoubleClick {0}", ee.ToString()));
            }
        }
        protected override void OnClick(EventArgs e)
        {
            try
            {
                // Raises the panel's own Click with the panel as the sender; subscriber errors are
                // logged, not thrown.
                if (this.Click != null)
                    this.Click(this, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.OnClick {0}", ex.ToString()));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Forwards key presses to the panel's KeyDown subscribers, with the panel as the
                // sender.
                if (this.KeyDown != null)
                {
                    this.KeyDown(this, e);
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.OnKeyDown {0}", ex.ToString()));
            }
        }

        private void pictureBox_stopTask_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Counts as hovering the row and shows the highlighted stop image.
                this.OnMouseEnter(sender, e);
                pictureBox_stopTask.BackgroundImage = imageList1.Images["stop_mousein"];
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_stopTask_MouseEnter {0}", ee.ToString()));
            }
        }

        private void pictureBox_stopTask_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Restores the normal stop image, then clears the row's hover state.
                pictureBox_stopTask.BackgroundImage = imageList1.Images["stop"];
                this.OnMouseLeave();
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_stopTask_MouseLeave {0}", ee.ToString()));
            }
        }

        private void linkLblOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Raises the panel's Click first, then opens the file by the same extension rules
                // as double-click; the link is shown only in finished layouts.
                this.OnClick(e);
                if (File.Exists(FileName))
                {
                    string extName = Path.GetExtension(FileName).ToUpper();
                    if (extName == ".NDAX")
                    {
                        System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "BTSDAEx.exe"), "\"" + FileName + "\"" + "####LANGUAGE=" + ((int)_sysConfig.Language).ToString());
                    }
                    else if (extName == ".NDA")
                    {
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\BTSDA.exe", "\"" + FileName + "\"");
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(FileName);
                    }
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.linkLblOpen_LinkClicked {0}", ee.ToString()));
            }
        }

        private void pictureBox_DelTask_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the row's Click first, then refuses tasks that are exporting; the path is
                // only used for the log line.
                this.OnClick(e);
                string filepath  = string.Empty;
                if (Task!=null)
                {
                    if(Task.Status != DownloadStatus.type.exporting)
                    {
                        filepath = Task.ToString();
                    }
                    else
                    {
                        return;//导出中无法删除
                    }
                }
                else if(_taskBtsdaEx != null)
                {
                    filepath=_taskBtsdaEx.SaveAsPath;
                }
                if (DeleteTask != null)
                {
                    Common.LogFile.LogHit(string.Format("删除下载任务:{0}",filepath));
                    DeleteTask(this, e);
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_DelTask_Click {0}", ee.ToString()));
            }
        }

        private void linkOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnClick(e);
                // An existing file is shown selected in Explorer; if the file is gone but its
                // folder exists, Explorer opens that folder.
                if (File.Exists(FileName))
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = "explorer";
                    if (File.Exists(FileName))
                    {
                        process.StartInfo.Arguments = "/select," + FileName;
                    }
                    else
                    {
                        process.StartInfo.Arguments = Path.GetDirectoryName(FileName);
                    }
                    process.Start();
                }
                else if (Directory.Exists(Path.GetDirectoryName(FileName)))
                {
                    System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(FileName));
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.linkOpenFolder_Click {0}", ee.ToString()));
            }
        }

        private void linkReDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the panel's Click first; re-download is refused while running, exporting,
                // waiting for export or waiting, but continueWait is not in that list.
                this.OnClick(e);
                string filepath = string.Empty;
                if (Task != null)
                {
                    //没有点击停止任务，不允许重新下载
                    if(Task.Status == DownloadStatus.type.running || Task.Status == DownloadStatus.type.exporting
                        || Task.Status == DownloadStatus.type.waitExport || Task.Status == DownloadStatus.type.wait)
                    {
                        return;
                    }
                    else
                    {
                        filepath = Task.ToString();
                    }
                }
                else if(_taskBtsdaEx !=null)
                {
                    // A save-as can be restarted unless it is running or pending.
                    if(_taskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.running
                        || _taskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.pending)
                    {
                        return;
                    }
                    else
                    {
                        filepath=_taskBtsdaEx.SaveAsPath;
                    }
                }
                if (ReDownload != null)
                {
                    Common.LogFile.LogHit(string.Format("重新下载任务:{0}", filepath));
                    ReDownload(this, e);
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.linkReDownload_Click {0}", ee.ToString()));
            }
        }

        private void pictureBox_continueTask_Click(object sender, EventArgs e)
        {
            try
            {
                // Resumes a stopped task, or restarts the save-as to its existing path.
                this.OnClick(e);
                if (Task != null)
                {
                    Task.OnContinueDownload();
                }
                else if (_taskBtsdaEx != null)
                {
                   _taskBtsdaEx.StartSaveAsThrad(_taskBtsdaEx.SaveAsPath);
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_continueTask_Click {0}", ee.ToString()));
            }
        }

        private void pictureBox_stopTask_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops a task or save-as; the new state comes back through the job's ResetStatus
                // event.
                this.OnClick(e);
                if (Task != null)
                {
                    Task.OnStopDownload();
                }
                else if (_taskBtsdaEx != null)
                {
                    _taskBtsdaEx.StopSaveAs();
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(string.Format("DownloadProgress.pictureBox_stopTask_Click {0}", ee.ToString()));
            }
        }
        /// <summary>
        /// 添加 增加并设置图片的方法
        /// </summary>
        /// <param name="strFilePath"></param>
        public void RefreshNdaImage(string strFilePath)
        {
            // Records the requested path before the thread starts, so that a later request
            // replaces it before an older result arrives.
            Thread theThread = new Thread(new ParameterizedThreadStart(RunGetIconThread));
            theThread.IsBackground = true;
            _imageFilePath = strFilePath;
            theThread.Start(strFilePath);
        }
        private void RunGetIconThread(object obj)
        {
            try
            {
                // A null or blank path is logged and no icon is fetched.
                string strFilePath = obj as string;
                if (string.IsNullOrWhiteSpace(strFilePath))
                {
                    Common.LogFile.LogDebug("strFilePath is empty");
                    return;
                }
                // The icon is looked up on this worker thread, and only the finished result is
                // passed to the UI thread.
                var icon =Common.SysIcon.GetFileIcon(strFilePath, false);
                OnGetIconFinish(icon,strFilePath,0);
            }
            catch(Exception ee)
            {
                Common.LogFile.LogErr(ee.ToString());
            }
        }
        private delegate void GetIconFinishDelegate(object obj,object obj2);
        private void OnGetIconFinish(object obj,object obj2,int nCount)
        {
            try
            {
                // Invoke needs a live handle; while the handle does not exist yet the call sleeps
                // 200 ms and retries until nCount reaches 10, about 2 seconds, and then drops the
                // icon.
                if (!IsDisposed && IsHandleCreated)
                {
                    GetIconFinishDelegate d = new GetIconFinishDelegate(UpdateIcon);
                    Invoke(d, new object[] { obj, obj2 });
                }
                else
                {
                    // A disposed row drops the icon without retrying.
                    if (IsDisposed)
                    {
                        Common.LogFile.LogDebug("IsDisposed");
                    }
                    else
                    {
                        Common.LogFile.LogDebug("IsHandleCreated");
                        if (nCount < 10)
                        {
                            Thread.Sleep(200);
                            OnGetIconFinish(obj, obj2, nCount + 1);
                        }
                    }
                }
            }
            catch(Exception ee)
            {
                Common.LogFile.LogErr(ee.ToString());
            }
        }

        private void UpdateIcon(object obj,object obj2)
        {
            string strFilePath = obj2 as string;
            // The stale check compares only extensions, so a newer path with the same extension
            // still accepts an older result.
            if(Path.GetExtension(_imageFilePath).ToUpper() != Path.GetExtension(strFilePath).ToUpper())
            {
                //过时的下载请求
                Common.LogFile.LogHit(string.Format("刷新下载图标过时，当前文件:{0},获取图标文件:{1}", _imageFilePath, strFilePath));
                return;
            }
            var icon = obj as Icon;
            if (icon != null)
            {
                // Converts through a GDI bitmap handle, then MakeTransparent makes the bottom-left
                // pixel's colour transparent.
                var bmp =Image.FromHbitmap(icon.ToBitmap().GetHbitmap());
                bmp.MakeTransparent();
                this.pictureBox_fileImage.BackgroundImage = bmp;
            }
            else
            {
                Common.LogFile.LogDebug("icon = null");
            }
        }

        private PictureBox pictureBox_stopTask;
        private LinkLabel linkReDownload;
        private LinkLabel linkOpenFolder;
        private LinkLabel linkLblOpen;
        private Panel panelSize;
        private Label lblStatus;
        private Label lblFileSize;
        private Label lblFileName;
        private PictureBox pictureBox_continueTask;
        private PictureBox pictureBox_DelTask;
        private ProgressBar progressBar;
        private PictureBox pictureBox_fileImage;
        /// <summary>
        /// Holds the normal and highlighted button images under the keys set in
        /// InitializeComponent.
        /// </summary>
        private ImageList imageList1;
        private IContainer components;
        private ToolTip toolTip1;

        /// <summary>
        /// Designer-style layout; placeholder texts and the bar value of 50 are replaced by the
        /// first RefreshStatus, and most children forward their click and mouse events to the row's
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DownloadProgress));
            this.panelSize = new Panel();
            this.lblStatus = new Label();
            this.lblFileSize = new Label();
            this.pictureBox_stopTask = new PictureBox();
            this.linkReDownload = new LinkLabel();
            this.linkOpenFolder = new LinkLabel();
            this.linkLblOpen = new LinkLabel();
            this.lblFileName = new Label();
            this.progressBar = new ProgressBar();
            this.pictureBox_continueTask = new PictureBox();
            this.pictureBox_DelTask = new PictureBox();
            this.pictureBox_fileImage = new PictureBox();
            this.imageList1 = new ImageList(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.panelSize.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox_stopTask)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_continueTask)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_DelTask)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_fileImage)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSize
            // 
            this.panelSize.Controls.Add(this.lblStatus);
            this.panelSize.Controls.Add(this.lblFileSize);
            this.panelSize.Location = new Point(65, 36);
            this.panelSize.Name = "panelSize";
            this.panelSize.Size = new Size(349, 15);
            this.panelSize.TabIndex = 10;
            this.panelSize.Click += new EventHandler(this.OnClick);
            this.panelSize.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.panelSize.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.panelSize.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.panelSize.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = DockStyle.Left;
            this.lblStatus.ForeColor = Color.Gray;
            this.lblStatus.Location = new Point(89, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(41, 12);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = "已暂停";
            this.lblStatus.Click += new EventHandler(this.OnClick);
            this.lblStatus.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.lblStatus.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.lblStatus.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.lblStatus.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Dock = DockStyle.Left;
            this.lblFileSize.ForeColor = Color.Gray;
            this.lblFileSize.Location = new Point(0, 0);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new Size(89, 12);
            this.lblFileSize.TabIndex = 6;
            this.lblFileSize.Text = "2.94MB/52.15MB";
            this.lblFileSize.Click += new EventHandler(this.OnClick);
            this.lblFileSize.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.lblFileSize.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.lblFileSize.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.lblFileSize.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // pictureBox_stopTask
            // 
            this.pictureBox_stopTask.Anchor = AnchorStyles.Right;
            this.pictureBox_stopTask.BackgroundImage = Properties.Resources.stop_task;
            this.pictureBox_stopTask.Location = new Point(140, 37);
            this.pictureBox_stopTask.Name = "pictureBox_stopTask";
            this.pictureBox_stopTask.Size = new Size(20, 20);
            this.pictureBox_stopTask.TabIndex = 14;
            this.pictureBox_stopTask.TabStop = false;
            this.pictureBox_stopTask.Click += new EventHandler(this.pictureBox_stopTask_Click);
            this.pictureBox_stopTask.MouseEnter += new EventHandler(this.pictureBox_stopTask_MouseEnter);
            this.pictureBox_stopTask.MouseLeave += new EventHandler(this.pictureBox_stopTask_MouseLeave);
            this.pictureBox_stopTask.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // linkReDownload
            // 
            this.linkReDownload.Anchor = AnchorStyles.Right;
            this.linkReDownload.Location = new Point(83, 37);
            this.linkReDownload.Name = "linkReDownload";
            this.linkReDownload.Size = new Size(70, 18);
            this.linkReDownload.TabIndex = 13;
            this.linkReDownload.TabStop = true;
            this.linkReDownload.Text = "重新下载";
            this.linkReDownload.TextAlign = ContentAlignment.MiddleRight;
            this.linkReDownload.Click += new EventHandler(this.linkReDownload_Click);
            this.linkReDownload.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.linkReDownload.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.linkReDownload.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // linkOpenFolder
            // 
            this.linkOpenFolder.Anchor = AnchorStyles.Right;
            this.linkOpenFolder.Location = new Point(83, 37);
            this.linkOpenFolder.Name = "linkOpenFolder";
            this.linkOpenFolder.Size = new Size(75, 18);
            this.linkOpenFolder.TabIndex = 12;
            this.linkOpenFolder.TabStop = true;
            this.linkOpenFolder.Text = "打开文件夹";
            this.linkOpenFolder.TextAlign = ContentAlignment.MiddleRight;
            this.linkOpenFolder.Click += new EventHandler(this.linkOpenFolder_Click);
            this.linkOpenFolder.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.linkOpenFolder.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.linkOpenFolder.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // linkLblOpen
            // 
            this.linkLblOpen.Anchor = AnchorStyles.Right;
            this.linkLblOpen.Location = new Point(28, 37);
            this.linkLblOpen.Name = "linkLblOpen";
            this.linkLblOpen.Size = new Size(54, 18);
            this.linkLblOpen.TabIndex = 11;
            this.linkLblOpen.TabStop = true;
            this.linkLblOpen.Text = "打开";
            this.linkLblOpen.TextAlign = ContentAlignment.MiddleRight;
            this.linkLblOpen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblOpen_LinkClicked);
            this.linkLblOpen.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.linkLblOpen.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.linkLblOpen.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // lblFileName
            // 
            this.lblFileName.ForeColor = Color.Black;
            this.lblFileName.Location = new Point(63, 4);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new Size(401, 15);
            this.lblFileName.TabIndex = 5;
            this.lblFileName.Text = "label3";
            this.lblFileName.Click += new EventHandler(this.OnClick);
            this.lblFileName.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.lblFileName.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.lblFileName.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.lblFileName.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar.Location = new Point(61, 42);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(75, 10);
            this.progressBar.TabIndex = 1;
            this.progressBar.Value = 50;
            this.progressBar.Click += new EventHandler(this.OnClick);
            this.progressBar.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.progressBar.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.progressBar.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.progressBar.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // pictureBox_continueTask
            // 
            this.pictureBox_continueTask.Anchor = AnchorStyles.Right;
            this.pictureBox_continueTask.BackgroundImage = Properties.Resources.continue_task;
            this.pictureBox_continueTask.Location = new Point(140, 37);
            this.pictureBox_continueTask.Name = "pictureBox_continueTask";
            this.pictureBox_continueTask.Size = new Size(20, 20);
            this.pictureBox_continueTask.TabIndex = 3;
            this.pictureBox_continueTask.TabStop = false;
            this.pictureBox_continueTask.Click += new EventHandler(this.pictureBox_continueTask_Click);
            this.pictureBox_continueTask.MouseEnter += new EventHandler(this.pictureBox_continueTask_MouseEnter);
            this.pictureBox_continueTask.MouseLeave += new EventHandler(this.pictureBox_continueTask_MouseLeave);
            this.pictureBox_continueTask.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // pictureBox_DelTask
            // 
            this.pictureBox_DelTask.Anchor = AnchorStyles.Right;
            this.pictureBox_DelTask.BackgroundImage = Properties.Resources.delete_task;
            this.pictureBox_DelTask.Location = new Point(160, 37);
            this.pictureBox_DelTask.Name = "pictureBox_DelTask";
            this.pictureBox_DelTask.Size = new Size(20, 20);
            this.pictureBox_DelTask.TabIndex = 2;
            this.pictureBox_DelTask.TabStop = false;
            this.pictureBox_DelTask.Click += new EventHandler(this.pictureBox_DelTask_Click);
            this.pictureBox_DelTask.MouseEnter += new EventHandler(this.pictureBox_DelTask_MouseEnter);
            this.pictureBox_DelTask.MouseLeave += new EventHandler(this.pictureBox_DelTask_MouseLeave);
            this.pictureBox_DelTask.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // pictureBox_fileImage
            // 
            this.pictureBox_fileImage.Anchor = AnchorStyles.Left;
            this.pictureBox_fileImage.BackgroundImage = Properties.Resources.empty_image;
            this.pictureBox_fileImage.Location = new Point(23, 31);
            this.pictureBox_fileImage.Name = "pictureBox_fileImage";
            this.pictureBox_fileImage.Size = new Size(32, 32);
            this.pictureBox_fileImage.TabIndex = 0;
            this.pictureBox_fileImage.TabStop = false;
            this.pictureBox_fileImage.Click += new EventHandler(this.pictureBox_fileImage_Click);
            this.pictureBox_fileImage.DoubleClick += new EventHandler(this.pictureBox_fileImage_DoubleClick);
            this.pictureBox_fileImage.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.pictureBox_fileImage.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.pictureBox_fileImage.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.pictureBox_fileImage.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "delete_mousein");
            this.imageList1.Images.SetKeyName(1, "delete");
            this.imageList1.Images.SetKeyName(2, "continue_mousein");
            this.imageList1.Images.SetKeyName(3, "continue");
            this.imageList1.Images.SetKeyName(4, "stop_mousein");
            this.imageList1.Images.SetKeyName(5, "stop");
            // 
            // DownloadProgress
            // 
            this.Controls.Add(this.pictureBox_stopTask);
            this.Controls.Add(this.linkReDownload);
            this.Controls.Add(this.linkOpenFolder);
            this.Controls.Add(this.linkLblOpen);
            this.Controls.Add(this.panelSize);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.pictureBox_continueTask);
            this.Controls.Add(this.pictureBox_DelTask);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.pictureBox_fileImage);
            this.MouseHover += new EventHandler(this.lblStatus_MouseHover);
            this.panelSize.ResumeLayout(false);
            this.panelSize.PerformLayout();
            ((ISupportInitialize)(this.pictureBox_stopTask)).EndInit();
            ((ISupportInitialize)(this.pictureBox_continueTask)).EndInit();
            ((ISupportInitialize)(this.pictureBox_DelTask)).EndInit();
            ((ISupportInitialize)(this.pictureBox_fileImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
