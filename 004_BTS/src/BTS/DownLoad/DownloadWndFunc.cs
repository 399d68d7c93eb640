/*
 * Turns download requests into rows of the download window. AddTask appends a DownloadTaskItem to
 * a locked queue and interrupts one lazily created worker thread. That thread pops requests in
 * order, builds their nda and save-as paths in NewTask, checks for duplicates on the UI thread
 * through Invoke, and marshals each new request into a DownloadProgress row added to both
 * _listTask and panelTask. AddSaveAsNdaxTask instead builds an ndax or Excel export job and adds
 * or re-arms its row directly, so it must be called on the UI thread. Rows only wait here;
 * RunTaskManagerThread starts them, and row events handle deletion and re-download.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using Common;
using BTS.Properties;
using System.IO;
using System.Threading;
using System.Globalization;

namespace BTS.DownLoad
{
    public partial class DownLoadWnd : Form
    {
        /// <summary>
        /// Handle given to each task and row; zero is accepted but logged as an error whenever it
        /// is read or set.
        /// </summary>
        private IntPtr _receiveHandle = IntPtr.Zero;

        /// <summary>
        /// 消息接收句柄
        /// </summary>
        public IntPtr ReceiveHandle
        {
            get
            {
                if (_receiveHandle == IntPtr.Zero)
                {
                    LogFile.LogErr("ReceiveHandle = 0");
                }
                return _receiveHandle;
            }
            set
            {
                _receiveHandle = value;
                if (_receiveHandle == IntPtr.Zero)
                {
                    LogFile.LogErr("ReceiveHandle = 0");
                }
            }
        }

        #region 添加新任务

        Thread _threadAddTask;

        /// <summary>
        /// 添加下载任务
        /// </summary>
        /// <param name="taskItem"></param>
        public void AddTask(DownloadTaskItem taskItem)
        {
            // Stamped at queue time; AddNewTask sets it again from _receiveHandle when the row is
            // built.
            taskItem.ReceiveHandle = ReceiveHandle;
            // The worker is created on the first call and reused for every later one.
            if (_threadAddTask == null)
            {
                _threadAddTask = new Thread(DoAddTask);
                _threadAddTask.IsBackground = true;
                switch (_language)
                {
                    case Common.SysConfigParam.Language_Tpye.Simplified:    //简体中文
                        _threadAddTask.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                        break;
                    case Common.SysConfigParam.Language_Tpye.English:  //英文
                        _threadAddTask.CurrentUICulture = CultureInfo.GetCultureInfo("en");
                        break;
                    case Common.SysConfigParam.Language_Tpye.Traditional:  //繁体
                        _threadAddTask.CurrentUICulture = CultureInfo.GetCultureInfo("zh-TW");
                        break;
                    case Common.SysConfigParam.Language_Tpye.Korean://韩语
                        _threadAddTask.CurrentUICulture = CultureInfo.GetCultureInfo("ko");
                        break;
                }
                _threadAddTask.Start();
            }
            lock (_addTeskMutex)
            {
                _listUnAddTask.Add(taskItem);
                // If the worker is not blocked, the runtime keeps this interrupt pending and
                // raises it at its next Sleep, so an item queued while the worker is busy is still
                // picked up.
                _threadAddTask.Interrupt();//运行添加下载任务线程
            }
        }

        protected object _addTeskMutex = new object();
        /// <summary>
        /// First-in, first-out queue of requests not yet turned into rows, always accessed under
        /// _addTeskMutex.
        /// </summary>
        List<DownloadTaskItem> _listUnAddTask = new List<DownloadTaskItem>();
        /// <summary>
        /// 出栈
        /// </summary>
        /// <returns></returns>
        private DownloadTaskItem PopUnAddTask()
        {
            // Takes from the front so requests are handled in arrival order; returns null when the
            // queue is empty.
            DownloadTaskItem task = null;
            lock (_addTeskMutex)
            {
                if (_listUnAddTask.Count > 0)
                {
                    task = _listUnAddTask[0];
                    _listUnAddTask.RemoveAt(0);
                }
            }

            return task;
        }

        /// <summary>
        /// 添加下载任务
        /// </summary>
        private void DoAddTask()
        {
            // errCount decides retries. An unfinished task is kept and retried at once. A fourth
            // failure pops the next item, so the failing one is dropped. A null task always pops.
            int errCount = 0;
            DownloadTaskItem task = null;
            while (true)
            {
                try
                {
                    if (task == null || errCount > 3)
                    {
                        task = PopUnAddTask();
                        errCount = 0;
                    }

                    bool bHasTask = false;
                    while (task != null)
                    {
                        bHasTask = true;
                        // NewTask returns null for a duplicate; OnEndAddTask is still called and
                        // AddNewTask ignores the null.
                        DownloadTaskItem newTask = NewTask(task);
                        OnEndAddTask(newTask);
                        errCount = 0;

                        // Draining the whole queue in this inner loop means one interrupt covers
                        // any number of queued items.
                        task = PopUnAddTask();
                    }

                    //启动线程下载Nda
                    if (bHasTask && !_isRunningTaskManager)
                    {
                        // Wakes the scheduler from its one-second sleep so new rows start without
                        // waiting; if a pass is already running, the new rows are seen after that
                        // pass's sleep.
                        _threadTaskManager.Interrupt();
                    }

                    // Sleeps until AddTask interrupts; the resulting ThreadInterruptedException is
                    // caught below and the loop pops again.
                    Thread.Sleep(Timeout.Infinite);
                }
                catch (ThreadInterruptedException)
                {
                    LogFile.LogDebug("响应添加下载任务");
                }
                catch (ThreadAbortException)
                {
                    LogFile.LogHit("退出添加下载任务线程");
                    break;
                }
                catch (FileLoadException)
                {
                    // Counted toward the retry limit like other errors, but not logged.
                    errCount++;
                }
                catch (System.Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                    errCount++;
                }
            }
        }

        private delegate void AddTaskDelegate(object obj);

        /// <summary>
        /// Runs on the worker thread. Invoke blocks until AddNewTask has run on the UI thread; if
        /// the form is disposed or its handle is not yet created, the request is not added.
        /// </summary>
        private void OnEndAddTask(DownloadTaskItem task)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    //添加新任务
                    AddTaskDelegate addDown = new AddTaskDelegate(AddNewTask);

                    panelTask.Invoke(addDown, new object[] { task });
                }
            }
            catch (ThreadInterruptedException)
            {
                // Invoke waits while it blocks, so an interrupt from AddTask may surface here; it
                // is swallowed and DoAddTask's inner loop still pops the queued item.
                LogFile.LogDebug("等待中断");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void AddNewTask(object obj)
        {
            // A null from NewTask, meaning a duplicate, adds nothing.
            var task = obj as DownloadTaskItem;
            if (task != null)
            {
                var taks = new DownloadProgress(task, _sysConfig);
                taks.Task.ReceiveHandle = _receiveHandle;
                taks.BackColor = Color.Transparent;
                // Docked to the top, so the rows stack in panelTask and the Location below does
                // not decide placement.
                taks.Dock = DockStyle.Top;
                taks.Location = new Point(0, 112);
                taks.Selected = false;
                taks.Size = new Size(543, 56);
                taks.Click += OnItemPanelClieck;
                taks.RightMouseClick += task_RightMouseClick;
                taks.DeleteTask += task_DeleteTask;
                taks.ReDownload += Task_ReDownload;
                // Only download rows subscribe to these events; rows built by AddSaveAsNdaxTask do
                // not.
                taks.Task.DownloadFinished += task_DownloadFinished;
                taks.Task.DownloadFailed += task_DownloadFailed;
                taks.KeyDown += DownLoadWnd_KeyDown;
                taks.ContextMenuStrip = contextMenuStripProgressItem;

                // The image and status are refreshed before the row is shown, so it appears with
                // its current state.
                taks.RefreshNdaImage(taks.Task.NdaPath);
                taks.RefreshStatus();
                // Adding to _listTask is what makes the row visible to the scheduler's next pass.
                _listTask.Add(taks);
                panelTask.Controls.Add(taks);
            }
        }

        #endregion

        /// <summary>
        /// Every row in the window; changed on the UI thread and scanned by the scheduler thread.
        /// </summary>
        List<DownloadProgress> _listTask = new List<DownloadProgress>();
        /// <summary>
        /// 获取nda或excel导出文件的保存路径
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="bExcel"></param>
        /// <param name="strSaveAsPath"></param>
        /// <param name="strCustom"></param>
        /// <param name="sysConfig"></param>
        public static string GetSaveAsPath(Common.Channel chl, bool bExcel,
                                 string strSaveAsPath, string strCustom, SysConfigParam sysConfig)
        {
            var fileName = BTS.Download.SaveAsPath.GetSaveAsPath(chl, strCustom, sysConfig);

            // With an empty strSaveAsPath the folder is ExePath()\NdaData, created if needed; a
            // name N then gives ...\NdaData\N.xlsx for Excel or N.ndax otherwise, and if that file
            // exists and RenameIfNdaExist is set, the result is N_ plus the current time as
            // yyyyMMddHHmmss plus the same extension.
            if (string.IsNullOrWhiteSpace(strSaveAsPath))
            {
                strSaveAsPath = Common.BTS.ExePath() + @"\NdaData";
                var downloadDir = new DirectoryInfo(strSaveAsPath);
                // Create does nothing when the folder already exists.
                downloadDir.Create();
            }
            strSaveAsPath = strSaveAsPath + @"\" + fileName;
            // Keeps the path without its extension so the timestamped name below can be built from
            // it.
            var title = strSaveAsPath;
            if (bExcel)
            {
                strSaveAsPath = strSaveAsPath + ".xlsx";
            }
            else
            {
                strSaveAsPath = strSaveAsPath + ".ndax";
            }

            // Without RenameIfNdaExist, the path of an existing file is returned unchanged.
            if (File.Exists(strSaveAsPath) && sysConfig.sysSet.RenameIfNdaExist)
            {
                if (bExcel)
                {
                    strSaveAsPath = title + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                }
                else
                {
                    strSaveAsPath = title + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".ndax";
                }
            }

            return strSaveAsPath;
        }

        /// <summary>
        /// Builds a save-as job for one channel and adds it as a row, or re-arms a matching row
        /// that is not busy. It changes panelTask directly, so it runs on the UI thread;
        /// RunTaskManagerThread later starts the job through StartWaitTask.
        /// </summary>
        public void AddSaveAsNdaxTask(Common.Channel chl,
                                      string strSaveAsPath, string strCustom,
                                      bool bExcel, bool bOpen, SystemDA.ExportType exportType = SystemDA.ExportType.OhterData)
        {

            var nTestID = chl.TestID;
            // A TestID of 0 is replaced by the channel's current test ID, looked up by server
            // address and channel address.
            if (nTestID == 0)
            {
                nTestID = Common.MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, (ushort)chl.ChlID);
            }

            var ndaxData = new BTSDALib.ChildFrame();

            #region 优先级最高的系统配置
            // Copies the aux export switches from sysSet into SysDA before the config is attached
            // to the job.
            _sysConfig.SysDA.ExportAux = _sysConfig.sysSet.IsExportAux;
            _sysConfig.SysDA.ExportMainAuxMerge = _sysConfig.sysSet.IsMergeMainAux;

            ndaxData.SysConfig = _sysConfig;
            #endregion

            #region 导出任务参数
            ndaxData.SaveAsPath = GetSaveAsPath(chl, bExcel,
                                     strSaveAsPath, strCustom, _sysConfig);
            ndaxData.ClientVersion = string.Format("BTS Client {0}({1})", ProductVersion, globalVariable.CustomVer);
            ndaxData.SaveAsExcel = bExcel;
            ndaxData.ExportType = exportType;

            // A fresh Channel holding only the address fields and the resolved test ID, so the job
            // does not depend on chl afterwards.
            ndaxData.Chl = new Channel();

            ndaxData.Chl.SvrIP = chl.SvrIP;
            ndaxData.Chl.DevType = chl.DevType;      //设备类型
            ndaxData.Chl.DevID = chl.DevID;        //设备ID(1..n)
            ndaxData.Chl.UnitID = chl.UnitID;       //单元ID
            ndaxData.Chl.ChlID = chl.ChlID;        //通道ID
            ndaxData.Chl.TestID = nTestID;                //测试ID
            #endregion


            // Built before the duplicate check; when a matching row exists, this one is never
            // added.
            var task = new DownloadProgress(ndaxData, _sysConfig, bOpen, ReceiveHandle);
            task.BackColor = Color.Transparent;
            task.Dock = DockStyle.Top;
            task.Location = new Point(0, 112);
            task.Selected = false;
            task.Size = new Size(543, 56);

            task.Click += OnItemPanelClieck;
            task.RightMouseClick += task_RightMouseClick;
            task.DeleteTask += task_DeleteTask;
            task.ReDownload += Task_ReDownload;
            task.KeyDown += DownLoadWnd_KeyDown;
            task.ContextMenuStrip = contextMenuStripProgressItem;

            // A match needs the same device type, device, unit, channel, test ID and save-as path;
            // SvrIP is not compared.
            var listTaskExist = _listTask.Where(table => table.TaskBtsdaEx != null &&
                                                         table.TaskBtsdaEx.Chl.DevType == task.TaskBtsdaEx.Chl.DevType &&
                                                         table.TaskBtsdaEx.Chl.DevID == task.TaskBtsdaEx.Chl.DevID &&
                                                         table.TaskBtsdaEx.Chl.UnitID == task.TaskBtsdaEx.Chl.UnitID &&
                                                         table.TaskBtsdaEx.Chl.ChlID == task.TaskBtsdaEx.Chl.ChlID &&
                                                         table.TaskBtsdaEx.Chl.TestID == nTestID &&
                                                         table.TaskBtsdaEx.SaveAsPath == task.TaskBtsdaEx.SaveAsPath).ToList();
            if (listTaskExist.Count > 0)
            {
                var taskName = string.Format("{0}-{1}({2})", chl, nTestID, task.TaskBtsdaEx.SaveAsPath);
                var taskExist = listTaskExist[0];
                // A matching row that is still busy is left alone; any other is re-armed with the
                // new options and set back to waitSave so the scheduler picks it up again.
                if (taskExist.Status == DownloadStatus.type.running ||
                    taskExist.Status == DownloadStatus.type.exporting ||
                    taskExist.Status == DownloadStatus.type.waitExport ||
                    taskExist.Status == DownloadStatus.type.wait)
                {
                    LogFile.LogHit(string.Format("下载任务{0}正在执行中", taskName));
                }
                else
                {
                    LogFile.LogHit(string.Format("下载任务{0}重新添加", taskName));

                    taskExist.OpenWhenFinish = bOpen;
                    taskExist.TaskBtsdaEx.SaveAsExcel = bExcel;
                    taskExist.TaskBtsdaEx.ExportType = exportType;
                    taskExist.TaskBtsdaEx.SaveAsStatuss = BTSDALib.ChildFrame.SaveAsStatus.waitSave;
                    taskExist.RefreshNdaImage("tmp.ndax");
                    taskExist.RefreshStatus();
                }
            }
            else
            {
                task.RefreshNdaImage("tmp.ndax");
                task.RefreshStatus();
                _listTask.Add(task);
                panelTask.Controls.Add(task);
            }
        }

        /// <summary>
        /// Queues each item in array order; each AddTask call interrupts the worker.
        /// </summary>
        public void AddTaskRange(DownloadTaskItem[] taskItems)
        {
            foreach (var item in taskItems)
            {
                AddTask(item);
            }
        }

        /// <summary>
        /// Runs on the worker thread: fills the nda path and, for save-as requests, the save-as
        /// path, then runs IsTaskExist on the UI thread. Returns taskItem only when a new row is
        /// needed, and null when an existing row was kept or reused.
        /// </summary>
        private DownloadTaskItem NewTask(DownloadTaskItem taskItem)
        {
            using (var func = new FuncTime("DownloadTaskItem NewTask", 1000))
            {
                var fileName = BTS.Download.SaveAsPath.GetSaveAsPath(taskItem.SvrIP, taskItem.DeviceType,
                    taskItem.DevID, taskItem.UnitID, taskItem.ChlID, taskItem.TestID, taskItem.CustomFileName, _sysConfig);
                taskItem.InitTaskSql();

                var ndaPath = Application.StartupPath + @"\NdaData";
                var downloadDir = new DirectoryInfo(ndaPath);
                downloadDir.Create();
                // For a file name N this gives StartupPath\NdaData\N.nda, the folder that
                // DelUnUsedNdaFile later cleans.
                taskItem.NdaPath = ndaPath + @"\" + string.Format(@"{0}.nda", fileName);

                if (taskItem.IsSaveAs)
                {
                    // No extension is added here; IsTaskExist may append a timestamp suffix to
                    // this path.
                    taskItem.SaveAsPath = taskItem.FileDirectory + @"\" + string.Format("{0}", fileName);
                }


                // Invoke runs the check on the UI thread, where _listTask and the rows are
                // changed, and blocks until it returns.
                if ((bool)panelTask.Invoke(new Func<DownloadTaskItem, bool>(IsTaskExist), taskItem))
                {
                    return null;
                }
                else
                {
                    return taskItem;
                }
            }
        }

        /// <summary>
        /// 已存在的任务检查
        /// </summary>
        /// <param name="taskItem"></param>
        /// <returns></returns>
        private bool IsTaskExist(DownloadTaskItem taskItem)
        {
            // Unlike AddSaveAsNdaxTask, this also compares NdaPath; SvrIP is not compared.
            var listTaskExist = _listTask.Where(table => table.Task != null &&
                                                         table.Task.DeviceType == taskItem.DeviceType &&
                                                         table.Task.DevID == taskItem.DevID &&
                                                         table.Task.UnitID == taskItem.UnitID &&
                                                         table.Task.ChlID == taskItem.ChlID &&
                                                         table.Task.TestID == taskItem.TestID &&
                                                         table.Task.NdaPath == taskItem.NdaPath &&
                                                         table.Task.SaveAsPath == taskItem.SaveAsPath).ToList();
            if (listTaskExist.Count > 0)
            {
                var taskExist = listTaskExist[0];
                // A busy match means the request is dropped.
                if (taskExist.Status == DownloadStatus.type.running ||
                    taskExist.Status == DownloadStatus.type.exporting ||
                    taskExist.Status == DownloadStatus.type.waitExport ||
                    taskExist.Status == DownloadStatus.type.wait)
                {
                    LogFile.LogHit(string.Format("下载任务{0}正在执行中", taskExist.Task.ToString()));
                    return true;
                }
                else
                {
                    LogFile.LogHit(string.Format("下载任务{0}重新添加", taskExist.Task.ToString()));
                    // Any other match takes the new request, has its sizes cleared and is set to
                    // wait so GetWaitTask restarts it in the same row.
                    taskExist.Task = taskItem;
                    taskExist.Task.ExistSize = 0;
                    taskExist.Task.FileSize = 0;
                    taskExist.Task.Status = DownloadStatus.type.wait;
                    // When the target file exists, a suffix of _ and the current time as
                    // yyyyMMddHHmmss is added if RenameIfNdaExist is set; otherwise, if the file
                    // is in use, the request is marked failed with fileOpenedExist, overriding the
                    // wait set above.
                    if (taskItem.IsSaveAs && File.Exists(taskItem.FilePath))
                    {
                        if (taskItem.RenameIfNdaExist)
                        {
                            taskItem.SaveAsPath += "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        }
                        else
                        {
                            if (MyFile.IsFileInUse(taskItem.FilePath))
                            {
                                taskItem.ErrCode = DownloadTaskItem.ErrType.fileOpenedExist;
                                taskItem.Status = DownloadStatus.type.failed;
                            }
                        }
                    }
                    taskExist.RefreshNdaImage(taskExist.Task.NdaPath);
                    taskExist.RefreshStatus();
                    return true;
                }
            }
            else
            {
                LogFile.LogHit(string.Format("添加下载任务{0}", taskItem.ToString()));
                // The same target-file rule applies to a new request; returning false lets NewTask
                // hand it on for a new row.
                if (taskItem.IsSaveAs && File.Exists(taskItem.FilePath))
                {
                    if (taskItem.RenameIfNdaExist)
                    {
                        taskItem.SaveAsPath += "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    }
                    else
                    {
                        if (MyFile.IsFileInUse(taskItem.FilePath))
                        {
                            taskItem.ErrCode = DownloadTaskItem.ErrType.fileOpenedExist;
                            taskItem.Status = DownloadStatus.type.failed;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Download rows have their client disposed before RestartDownload; rows holding only a
        /// save-as job rerun StartSaveAsThrad with their stored path.
        /// </summary>
        private void Task_ReDownload(object sender, EventArgs e)
        {
            var task = sender as DownloadProgress;
            if (task != null)
            {
                if (task.Task != null)
                {
                    task.Task.DisposeClient();
                    task.Task.RestartDownload();
                }
                else
                {
                    if (task.TaskBtsdaEx != null)
                    {
                        task.TaskBtsdaEx.StartSaveAsThrad(task.TaskBtsdaEx.SaveAsPath);
                    }
                }
            }
        }

        private void task_DownloadFailed(object sender, EventArgs e)
        {
        }

        private void task_DownloadFinished(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the row and takes it out of _listTask and panelTask, so the scheduler no longer
        /// sees it.
        /// </summary>
        private void task_DeleteTask(object sender, EventArgs e)
        {
            var task = sender as DownloadProgress;
            if (task != null)
            {
                task.Dispose();
                _listTask.Remove(task);
                panelTask.Controls.Remove(task);
            }
        }
    }
}
