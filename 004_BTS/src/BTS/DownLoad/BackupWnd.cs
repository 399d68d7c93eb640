/*
 * Runs automatic backups of channel test data and shows current and historical backup tasks in two
 * virtual-mode grids. The RunThread worker polls BackupManager's tasks once a second and uses the
 * CheckTest* methods to decide whether a task is due. BackupSingleTask then runs the task through
 * either a DownloadTaskItem or BTSDALib.ChildFrame, and the worker blocks in a long sleep that the
 * completion events end with Thread.Interrupt. Two more threads tick the active download item and
 * start its export, and messages sent to the form's window report export progress. Tasks that
 * reach Finish or Manual status move to BackupManagerHis, and every grid refresh is passed to the
 * UI thread through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Network;
using Common;
using System.ComponentModel;

namespace BTS.Download
{
    public partial class BackupWnd : Form
    {
        /// <summary>
        /// The worker that scans and runs backup tasks. The download, export and completion
        /// handlers wake it from its long sleeps with Interrupt, and FormClosing aborts it when
        /// AllowDispose is true.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Ticks the active download item once a second and refreshes the current-task grid.
        /// </summary>
        private Thread _threadOnTime;
        /// <summary>
        /// Polls for a download that is waiting to be exported. RunOnTimeThread and DefWndProc
        /// interrupt it to end the long wait in RunExport.
        /// </summary>
        private Thread _threadOnTimerExport;
        /// <summary>
        /// Window handle read on the UI thread in the constructor. RunExport gives it to the
        /// download item as ReceiveHandle, so export progress messages arrive in DefWndProc.
        /// </summary>
        private IntPtr _handle;
        /// <summary>
        /// Supplies the sysSet options read here (UseBTSDAEx, IsExportAux,
        /// BackupDefaultFileNameType) and is passed on to the task dialogs and the BTSDA exporter.
        /// </summary>
        private SysConfigParam _sysConfig;
        /// <summary>
        /// Progress codes carried in the LParam of export messages and turned into log text by
        /// ExportExcelMsg. They increase in the order of the listed stages, end with 100 for a
        /// saved file, and use 101 for a failed save. The separate step codes ExportBaseSuccess *
        /// 1000 + n lie above this whole range.
        /// </summary>
        public const int ExportBaseSuccess = 10;	//导出基本信息成功
        public const int ExportUnitSuccess = 20;	//导出单位方案成功
        public const int ExportTestSuccess = 35;	//导出测试信息成功
        public const int ExportStepSuccess = 50;	//导出工步层数据成功
        public const int ExportCycleSuccess = 60;	//导出循环层数据成功
        public const int ExportRecordSuccess = 80;
        public const int ExportAuxVOlSuccess = 87;
        public const int ExportAuxTempSuccess = 91;
        public const int ExportAuxPressSuccess = 96;	//导出辅助通道数据压力成功
        public const int ExportCurveSuccess = 99;	//导出曲线成功
        public const int ExportSaveSuccess = 100;
        public const int ExportSavefailed = 101;
        /// <summary>
        /// While false, closing the form only hides it and the backup threads keep running. Set it
        /// to true before closing so the form really closes and the worker thread is aborted.
        /// </summary>
        public bool AllowDispose { get; set; }

        /// <summary>
        /// Sort column and direction of the current-task grid. Both start at zero, and colIndex is
        /// the first column added in InitializeComponent, so the first order is by colIndex,
        /// ascending.
        /// </summary>
        private int _currSortCol;
        private ListSortDirection _currSort;
        /// <summary>
        /// The download in progress on the DownloadTaskItem path. The worker writes it, and the
        /// timer thread, the export thread and DefWndProc read it. Those readers take a local copy
        /// or check for null again, because BackupSingleTask disposes the item and sets the field
        /// to null when the backup ends.
        /// </summary>
        private BTS.DownLoad.DownloadTaskItem _downloadItem;
        /// <summary>
        /// Becomes true once OnQuery has loaded the history list. From then on, showing the form no
        /// longer reloads history on its own.
        /// </summary>
        private bool _isQueryed;
        /// <summary>
        /// Sort column and direction of the history grid. They work like the current-grid pair and
        /// default to colIndexHis, ascending.
        /// </summary>
        private int _historySortCol;
        private ListSortDirection _historySort;

        /// <summary>
        /// Permission switch read by contextMenuStripCurr_Opening. When false, Add, Delete and
        /// Modify are disabled with a no-permission tooltip. The worker thread never reads it, so
        /// tasks already set up keep running.
        /// </summary>
        public bool EnableBackup
        {
            get { return _enableBackup; }
            set { _enableBackup = value; }
        }
        /// <summary>
        /// Builds the log text for one export message from its LParam. Progress codes and step
        /// codes map to fixed texts, and any other value is written out with the raw message
        /// fields. For example, LParam 10003 (10 * 1000 + 3) gives the curve-group parse-error
        /// text, and LParam 42 falls to the default branch.
        /// </summary>
        private string ExportExcelMsg(Message m)
        {
            string strMsg = string.Empty;
            switch ((int)m.LParam)
            {
                case ExportBaseSuccess:
                    strMsg = "导出基本信息成功";
                    break;
                case ExportUnitSuccess:
                    strMsg = "导出单位方案成功";
                    break;
                case ExportTestSuccess:
                    strMsg = "导出测试信息成功";
                    break;
                case ExportStepSuccess:
                    strMsg = "导出工步层数据成功";
                    break;
                case ExportCycleSuccess:
                    strMsg = "导出循环层数据成功";
                    break;
                case ExportRecordSuccess:
                    strMsg = "导出记录层数据成功";
                    break;
                case ExportAuxVOlSuccess:
                    strMsg = "导出辅助通道数据电压成功";
                    break;
                case ExportAuxTempSuccess:
                    strMsg = "导出辅助通道数据温度成功";
                    break;
                case ExportAuxPressSuccess:
                    strMsg = "导出辅助通道数据压力成功";
                    break;
                case ExportCurveSuccess:
                    strMsg = "导出曲线成功";
                    break;
                case ExportSaveSuccess:
                    strMsg = "保存文件成功";
                    break;
                // Step codes are 10 * 1000 + 1 = 10001 through 10017. They are announcements of
                // export steps rather than progress values, and they cannot collide with the 10 to
                // 101 progress range.
                case ExportBaseSuccess * 1000 + 1:
                    strMsg = "导出曲线失败";
                    break;
                case ExportBaseSuccess * 1000 + 2:
                    strMsg = "解析出0个曲线组合";
                    break;
                case ExportBaseSuccess * 1000 + 3:
                    strMsg = "曲线组字符串解析出错";
                    break;
                case ExportBaseSuccess * 1000 + 4:
                    strMsg = "Y1轴";
                    break;
                case ExportBaseSuccess * 1000 + 5:
                    strMsg = "curveGroups.size() == 0";
                    break;
                case ExportBaseSuccess * 1000 + 6:
                    strMsg = "m_progressHelper.ReStart()";
                    break;
                case ExportBaseSuccess * 1000 + 7:
                    strMsg = "更改窗口大小";
                    break;
                case ExportBaseSuccess * 1000 + 8:
                    strMsg = "恢复窗口大小";
                    break;
                case ExportBaseSuccess * 1000 + 9:
                    strMsg = "关闭剪切板";
                    break;
                case ExportBaseSuccess * 1000 + 10:
                    strMsg = "InsertSheet 曲线成功";
                    break;
                case ExportBaseSuccess * 1000 + 11:
                    strMsg = "曲线标题";
                    break;
                case ExportBaseSuccess * 1000 + 12:
                    strMsg = "数据写入工作表";
                    break;
                case ExportBaseSuccess * 1000 + 13:
                    strMsg = "SetStrTabName";
                    break;
                case ExportBaseSuccess * 1000 + 14:
                    strMsg = "绘制";
                    break;
                case ExportBaseSuccess * 1000 + 15:
                    strMsg = "InsertOneBmp";
                    break;
                case ExportBaseSuccess * 1000 + 16:
                    strMsg = "绘制完成";
                    break;
                case ExportBaseSuccess * 1000 + 17:
                    strMsg = "添加数据";
                    break;
                case ExportSavefailed:
                    strMsg = "保存文件失败";
                    break;
                default:
                    // An unknown code still produces a log line that carries the handle, the
                    // message number, both parameters and the result, so no message passes without
                    // a trace.
                    strMsg = string.Format("BTSDA消息SendMessage(hWnd = {0}, Msg = {1}, wparam = {2}, lparam = {3}, result = {4})", m.HWnd, m.Msg, m.WParam, m.LParam, m.Result);
                    break;
            }
            return strMsg;
        }

        /// <summary>
        /// Exposes the client map handed to the constructor, keyed by server IP. The field holds
        /// that same dictionary object, so changes made through either reference are seen by the
        /// worker thread on its next pass.
        /// </summary>
        public Dictionary<string, Client> DicClient
        {
            get { return _dicClient; }
        }

        /// <summary>
        /// Current tasks in display order, rebuilt by RefreshTask and re-sorted in place by header
        /// double-clicks. Row i of dataGridViewCurr shows _listTask[i].
        /// </summary>
        List<BackupParam> _listTask = new List<BackupParam>();
        private bool _enableBackup = true;
        private Dictionary<string, Client> _dicClient = new Dictionary<string, Client>();
        /// <summary>
        /// History tasks in display order, replaced by OnQuery and by history re-sorting. Row i of
        /// dataGridViewHis shows _listHisTask[i].
        /// </summary>
        private List<BackupParam> _listHisTask = new List<BackupParam>();
        /// <summary>
        /// Takes the shared client map and system settings. It does not start any threads; the
        /// owner has to call Start once the form has been built.
        /// </summary>
        public BackupWnd(Dictionary<string, Client> dicClient, SysConfigParam sysConfig)
        {
            InitializeComponent();

            _dicClient = dicClient;
            this.Icon = Common.ProgramImage.Icon;

            // Reading Handle creates the window handle here on the UI thread if it does not exist
            // yet. This lets the workers use _handle and lets the BeginInvoke calls in the refresh
            // methods work before the form is first shown.
            _handle = this.Handle;
            _sysConfig = sysConfig;
            RefreshLanguage();
        }

        /// <summary>
        /// Applies the localized texts to the form, the tabs, every column header, the query
        /// buttons and the menu items.
        /// </summary>
        public void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.autoBackup;
            superTabItemCurr.Text = Common.Resource.Resource.current;
            colIndex.HeaderText = Common.Resource.Resource.index;
            colChl.HeaderText = Common.Resource.Resource.chl;
            colDir.HeaderText = Common.Resource.Resource.backupDir;
            colStartTime.HeaderText = Common.Resource.Resource.taskAddTime;
            colLastRunTime.HeaderText = Common.Resource.Resource.lastRunTime;
            colLastResult.HeaderText = Common.Resource.Resource.lastRunResult;
            colNextBackupOnTimeCurr.HeaderText = Common.Resource.Resource.nextOnTimeTime;
            colStatus.HeaderText = Common.Resource.Resource.status;

            superTabItemHis.Text = Common.Resource.Resource.history;
            colIndexHis.HeaderText = Common.Resource.Resource.index;
            colChlHis.HeaderText = Common.Resource.Resource.chl;
            colDirHis.HeaderText = Common.Resource.Resource.backupDir;
            colStartTimeHis.HeaderText = Common.Resource.Resource.taskAddTime;
            colLastRunTimeHis.HeaderText = Common.Resource.Resource.lastRunTime;
            colStatusHis.HeaderText = Common.Resource.Resource.status;


            btnSubShowWeek.Text = Common.Resource.Resource.queryWeekBackup;
            btnSubMonth.Text = Common.Resource.Resource.queryMonthBackup;
            btnSubRange.Text = Common.Resource.Resource.queryRange;
            // btnQuery takes the week text, so after any call the split button shows the week
            // query, whatever mode was chosen before. OnBtnQuery dispatches on this text.
            btnQuery.Text = btnSubShowWeek.Text;

            MenuItemAdd.Text = Common.Resource.Resource.add;
            MenuItemModify.Text = Common.Resource.Resource.modify;
            MenuItemDel.Text = Common.Resource.Resource.delete;
            MenuItemViewTaskCurr.Text = Common.Resource.Resource.viewTask;
            MenuItemOpenFolderCurr.Text = Common.Resource.Resource.openFolder;
            MenuItemImport.Text = Common.Resource.Resource.import;
            MenuItemExport.Text = Common.Resource.Resource.export;

            MenuItemViewTaskHis.Text = Common.Resource.Resource.viewTask;
            MenuItemOpenFolderHis.Text = Common.Resource.Resource.openFolder;
        }
        /// <summary>
        /// Runs the first history query in the mode named by btnQuery's text, which RefreshLanguage
        /// has set to the week query.
        /// </summary>
        private void BackupWnd_Load(object sender, EventArgs e)
        {
            OnBtnQuery();
        }

        /// <summary>
        /// Turns a close into a hide unless AllowDispose is set. The form, its grids and its
        /// threads therefore survive the user closing the window.
        /// </summary>
        private void BackupWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((!AllowDispose))
            {
                e.Cancel = true;
                this.Hide();
            }
            else if (_thread != null && _thread.IsAlive)
            {
                // Aborting the worker raises ThreadAbortException inside RunThread. Its handler
                // logs the exit and runs RefreshRunningTask one last time.
                _thread.Abort();
            }
        }

        /// <summary>
        /// Before releasing the components, moves finished and manually removed tasks to history
        /// and saves the task set, the same cleanup the worker does after each pass.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                RefreshRunningTask(BackupManager.GetAllTask());
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds _listTask from BackupManager. Each task's Index is set to its position in the
        /// manager's list (0, 1, 2, and so on), and that value is shown plus one in the index
        /// column and used as the tie-breaker by every sort. RowCount changes only while the form
        /// is visible, and VisibleChanged calls this again when the form is shown. It touches the
        /// grid, so calls from other threads must go through RefreshCurrStatus.
        /// </summary>
        private void RefreshTask()
        {
            List<BackupParam> listTask = BackupManager.GetAllTask();
            int i = 0;
            foreach (BackupParam param in listTask)
            {
                param.Index = i++;
            }
            _listTask = SortCurrTask(listTask);
            if (this.Visible)
            {
                dataGridViewCurr.RowCount = _listTask.Count;
                dataGridViewCurr.Invalidate();
            }
        }

        /// <summary>
        /// Double-clicking the sorted column again flips its direction, and double-clicking another
        /// column starts that column ascending. For example: channel, then channel again, gives
        /// ascending then descending; path after that gives path ascending.
        /// </summary>
        private void dataGridViewCurr_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (_currSortCol == e.ColumnIndex)
                {
                    if (_currSort == ListSortDirection.Ascending)
                    {
                        _currSort = ListSortDirection.Descending;
                    }
                    else
                    {
                        _currSort = ListSortDirection.Ascending;
                    }
                }
                else
                {
                    _currSort = ListSortDirection.Ascending;
                }
                _currSortCol = e.ColumnIndex;
                // Re-sorts the snapshot already held instead of reloading it from BackupManager,
                // so the shown statuses do not change here.
                _listTask = SortCurrTask(_listTask);
                dataGridViewCurr.RowCount = _listTask.Count;
                dataGridViewCurr.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewCurr_ColumnHeaderMouseDoubleClick" + ex.ToString());
            }
        }

        /// <summary>
        /// Picks the SortBy helper for _currSortCol. A column without a helper, such as colFill,
        /// returns the list in its current order.
        /// </summary>
        private List<BackupParam> SortCurrTask(List<BackupParam> listTask)
        {
            if (_currSortCol == colIndex.Index)
            {
                return SortByIndex(listTask, _currSort);
            }
            if (_currSortCol == colChl.Index)
            {
                return SortByChl(listTask, _currSort);
            }
            if (_currSortCol == colDir.Index)
            {
                return SortByPath(listTask, _currSort);
            }
            if (_currSortCol == colStartTime.Index)
            {
                return SortByCreateTime(listTask, _currSort);
            }
            if (_currSortCol == colLastRunTime.Index)
            {
                return SortByLastRunTime(listTask, _currSort);
            }
            if (_currSortCol == colLastResult.Index)
            {
                return SortByLastResult(listTask, _currSort);
            }
            if (_currSortCol == colNextBackupOnTimeCurr.Index)
            {
                return SortByNextTime(listTask, _currSort);
            }
            if (_currSortCol == colStatus.Index)
            {
                return SortByStatus(listTask, _currSort);
            }
            return listTask;
        }

        /// <summary>
        /// Orders by the Index given in RefreshTask and returns a new list, leaving the input list
        /// unchanged.
        /// </summary>
        private List<BackupParam> SortByIndex(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.Index).ToList();
        }
        /// <summary>
        /// Orders by device, unit, channel and test ID in turn, then by Index, so tasks for the
        /// same channel keep a fixed order. Descending order reverses every key, the Index
        /// tie-breaker included.
        /// </summary>
        private List<BackupParam> SortByChl(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return (from table in listTask
                        orderby table.DevID, table.UnitID, table.ChlID, table.TestID, table.Index
                        select table).ToList();
            }
            return (from table in listTask
                    orderby table.DevID descending, table.UnitID descending, table.ChlID descending, table.TestID descending, table.Index descending
                    select table).ToList();
        }

        /// <summary>
        /// Orders by the BackupDir text, with Index breaking ties between equal folders.
        /// </summary>
        private List<BackupParam> SortByPath(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return (from table in listTask
                        orderby table.BackupDir, table.Index
                        select table).ToList();
            }
            return (from table in listTask
                    orderby table.BackupDir descending, table.Index descending
                    select table).ToList();
        }

        /// <summary>
        /// Orders by the time the task was added, with Index breaking ties.
        /// </summary>
        private List<BackupParam> SortByCreateTime(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return (from table in listTask
                        orderby table.CreateTime, table.Index
                        select table).ToList();
            }
            return (from table in listTask
                    orderby table.CreateTime descending, table.Index descending
                    select table).ToList();
        }
        /// <summary>
        /// A task that has never run has LastBackupTime equal to DateTime.MinValue. It therefore
        /// comes first in ascending order and last in descending order.
        /// </summary>
        private List<BackupParam> SortByLastRunTime(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return (from table in listTask
                        orderby table.LastBackupTime, table.Index
                        select table).ToList();
            }
            return (from table in listTask
                    orderby table.LastBackupTime descending, table.Index descending
                    select table).ToList();
        }
        /// <summary>
        /// Orders by the bool result, where false sorts before true. Ascending order therefore
        /// lists failed results before successful ones.
        /// </summary>
        private List<BackupParam> SortByLastResult(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return (from table in listTask
                        orderby table.LastBackupResult, table.Index
                        select table).ToList();
            }
            return (from table in listTask
                    orderby table.LastBackupResult descending, table.Index descending
                    select table).ToList();
        }

        /// <summary>
        /// Orders by the display text that GetNextBackupTime returns, compared as strings and
        /// recomputed for each task against the current clock during the sort. Tasks with neither
        /// timed type get '--' and are ordered by that text too.
        /// </summary>
        private List<BackupParam> SortByNextTime(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return (from table in listTask
                        orderby GetNextBackupTime(table), table.Index
                        select table).ToList();
            }
            return (from table in listTask
                    orderby GetNextBackupTime(table) descending, table.Index descending
                    select table).ToList();
        }
        /// <summary>
        /// Orders by the status enum value, with Index breaking ties.
        /// </summary>
        private List<BackupParam> SortByStatus(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return (from table in listTask
                        orderby table.TaskStatuss, table.Index
                        select table).ToList();
            }
            return (from table in listTask
                    orderby table.TaskStatuss descending, table.Index descending
                    select table).ToList();
        }
        /// <summary>
        /// Creates and starts the three background threads. IsBackground lets the process exit
        /// without waiting for them. Call it once after construction, because the handlers
        /// interrupt whichever threads these fields hold.
        /// </summary>
        public void Start()
        {
            try
            {
                _thread = new Thread(RunThread);
                _thread.IsBackground = true;
                _thread.Start();
                _threadOnTime = new Thread(RunOnTimeThread);
                _threadOnTime.IsBackground = true;
                _threadOnTime.Start();
                _threadOnTimerExport = new Thread(RunOnTimerExportThread);
                _threadOnTimerExport.IsBackground = true;
                _threadOnTimerExport.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Each pass copies the task list and runs every task through RunSingleTask. After a task
        /// that ran a backup it waits one more second, and after the whole pass it moves finished
        /// and removed tasks to history. A ThreadInterruptedException that arrives outside a
        /// backup's wait is caught for that task alone, so the loop goes on.
        /// </summary>
        private void RunThread()
        {
            try
            {
                // No task is examined during the first five seconds after Start.
                Thread.Sleep(5000);
                while (true)
                {
                    Thread.Sleep(1000);
                    // The loop walks a copy, so tasks that the UI adds or deletes through
                    // BackupManager during a long backup do not change the list being walked.
                    List<BackupParam> listTask = new List<BackupParam>();
                    listTask.AddRange(BackupManager.GetAllTask());

                    foreach (BackupParam param in listTask)
                    {
                        try
                        {
                            // RunSingleTask returns true only when a backup actually ran; only
                            // then does the extra one-second pause follow.
                            if (RunSingleTask(param))
                            {
                                Thread.Sleep(1000);
                            }
                        }
                        catch (ThreadInterruptedException)
                        {
                            // An interrupt sent while this thread is not blocked stays pending and
                            // fires at its next sleep. This catch keeps such a late wake-up from
                            // ending the loop.
                            LogFile.LogHit(string.Format("自动备份正在执行任务{0},中断休眠", param.ToString()));
                        }
                    }
                    // Runs only after the whole pass, so a task that ended with Finish status
                    // reaches history once every task of this pass has been tried.
                    RefreshRunningTask(listTask);
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit("退出自动备份线程");
                RefreshRunningTask(BackupManager.GetAllTask());
            }
            catch (Exception ex)
            {
                LogFile.LogErr("自动备份线程异常");
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Moves every task whose status is Finish or Manual out of BackupManager and into
        /// BackupManagerHis. It refreshes both grids only if something moved, and saves the task
        /// set whenever the passed list is non-empty. An empty list therefore moves and saves
        /// nothing.
        /// </summary>
        private void RefreshRunningTask(List<BackupParam> listTask)
        {
            try
            {
                List<BackupParam> listStop = new List<BackupParam>();
                List<BackupParam> dupList = new List<BackupParam>();
                dupList.AddRange(listTask);
                // The loop walks a copy, so the DelTask calls cannot disturb the enumeration, even
                // when the list passed in is the one DelTask changes.
                foreach (BackupParam param in dupList)
                {
                    if (param.TaskStatuss == BackupParam.TaskStatus.Finish ||
                        param.TaskStatuss == BackupParam.TaskStatus.Manual)
                    {
                        LogFile.LogHit(string.Format("自动备份任务{0}状态为{1}", param.ToString(), BackupParam.Text(param.TaskStatuss)));
                        listStop.Add(param);
                        BackupManager.DelTask(param);
                    }
                }
                if (listStop.Count > 0)
                {
                    BackupManagerHis.AddTaskRange(listStop);
                    RefreshCurrStatus();
                    RefreshHisStatus();
                }
                if (listTask.Count > 0)
                {
                    BackupManager.SaveBackupSet("");
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(string.Format("RefreshTask() {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Checks one task and runs at most one backup, returning true only when a backup ran. A
        /// missing or offline server sets LastBackupTime to now; this restarts the OnTime interval
        /// count and, inside the fixed hour, marks that hour as used. The triggers are tried in
        /// this order: test finished, channel idle, fixed hour, interval. The first one that passes
        /// sets the status on success: Finish for a finished test, Stop for the others.
        /// </summary>
        private bool RunSingleTask(BackupParam task)
        {
            try
            {
                // Finish tasks wait for RefreshRunningTask to move them to history; they are never
                // backed up again.
                if (task.TaskStatuss == BackupParam.TaskStatus.Finish)
                {
                    return false;
                }
                if (!_dicClient.ContainsKey(task.SvrIP))
                {
                    LogFile.LogErr(string.Format("RunSingleTask 服务器{0}不存在，备份{1}失败", task.SvrIP, task.ToString()));
                    task.LastBackupTime = DateTime.Now;
                    return false;
                }
                if (!_dicClient[task.SvrIP].Connected)
                {
                    LogFile.LogErr(string.Format("RunSingleTask 服务器{0}离线，备份{1}失败", task.SvrIP, task.ToString()));
                    task.LastBackupTime = DateTime.Now;
                    return false;
                }
                // A task without a test ID takes the channel's current test ID from the database.
                // No trigger is checked until the next pass.
                if (task.TestID == 0)
                {
                    task.TestID = (uint)Common.MySql.GetCurrTestID(task.SvrIP, (byte)task.DeviceType, task.DevID, task.UnitID, task.ChlID);
                    LogFile.LogHit(string.Format("自动备份任务{0}测试ID为0，从数据库获取当前测试ID：{1}", task.ToString(), task.TestID));
                    return false;
                }
                if (CheckTestFinish(task))
                {
                    BackupSingleTask(task, BackupParam.TaskStatus.Finish);
                    return true;
                }
                if (CheckTestFree(task))
                {
                    BackupSingleTask(task, BackupParam.TaskStatus.Stop);
                    return true;
                }
                if (CheckTestFixedTime(task))
                {
                    BackupSingleTask(task, BackupParam.TaskStatus.Stop);
                    return true;
                }
                if (CheckTestOnTime(task))
                {
                    BackupSingleTask(task, BackupParam.TaskStatus.Stop);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns true when the TestFinsih flag is set and one of two things holds: the database's
        /// current test ID for the channel is higher than the task's, or a finish record exists for
        /// the task's test. For example, a task with TestID 12 and a database value of 13 counts as
        /// finished. Any exception is logged and treated as not finished.
        /// </summary>
        private bool CheckTestFinish(BackupParam task)
        {
            try
            {
                if ((task.BackupTypee & BackupParam.BackupType.TestFinsih) == 0)
                {
                    return false;
                }
                uint currTestID = (uint)Common.MySql.GetCurrTestID(task.SvrIP, (byte)task.DeviceType, task.DevID, task.UnitID, task.ChlID);
                if (currTestID > task.TestID)
                {
                    LogFile.LogHit(string.Format("自动备份任务{0}，当前表中测试ID为{1}，判断为测试完成", task.ToString(), currTestID));
                    return true;
                }

                if (Common.MySql.CheckFinishTable(task.SvrIP, (byte)task.DeviceType, task.DevID, task.UnitID, task.ChlID, task.TestID))
                {
                    LogFile.LogHit(string.Format("自动备份任务{0}，查询到完成标志，判断为测试完成", task.ToString()));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the client for the given server IP, or null when the map has no entry for it.
        /// </summary>
        public Client LookForClient(string strIP)
        {
            if (_dicClient.ContainsKey(strIP))
            {
                return _dicClient[strIP];
            }
            return null;
        }
        /// <summary>
        /// Returns true once the channel has been idle for FreeTime minutes, and only once per idle
        /// period. The TestFree flag must be set, the server connected, and the channel online and
        /// not running. The finally block keeps the idle clock (LastFreeTime) and the already-done
        /// flag (FreeBackupAlready) in step with what this call saw.
        /// </summary>
        private bool CheckTestFree(BackupParam task)
        {
            bool free = false;
            try
            {
                if ((task.BackupTypee & BackupParam.BackupType.TestFree) == 0)
                {
                    return false;
                }
                Client server = LookForClient(task.SvrIP);
                if (server == null || !server.Connected)
                {
                    return false;
                }
                Common.Channel chl = server.LookForChl(task.DeviceType, task.DevID, task.UnitID, task.ChlID);
                if (chl == null || !chl.IsOnline)
                {
                    return false;
                }
                if (chl.IsRunning)
                {
                    return false;
                }
                // From here on the channel counts as idle, and the finally block starts the idle
                // clock on the first idle pass.
                free = true;
                // The first idle pass finds LastFreeTime still at MinValue, so it only starts the
                // clock. For example, with FreeTime 10 and idle first seen at time T, the check at
                // T + 10 minutes returns true. It also sets FreeBackupAlready, so later passes
                // return false until the channel runs again.
                if (!task.FreeBackupAlready && task.LastFreeTime != DateTime.MinValue)
                {
                    if ((DateTime.Now - task.LastFreeTime).TotalMinutes >= task.FreeTime)
                    {
                        LogFile.LogHit(string.Format("自动备份任务{0}，空闲备份条件达到", task.ToString()));
                        task.FreeBackupAlready = true;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
            finally
            {
                // Every call that returns before the idle point resets the clock and the flag.
                // That includes a missing TestFree flag, an offline server or channel, a running
                // channel, and an exception. The next idle period then starts a fresh FreeTime
                // wait.
                if (free)
                {
                    if (task.LastFreeTime == DateTime.MinValue)
                    {
                        task.LastFreeTime = DateTime.Now;
                    }
                }
                else
                {
                    task.FreeBackupAlready = false;
                    task.LastFreeTime = DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Returns true during the hour equal to FixedTime (compared with DateTime.Now.Hour) unless
        /// that hour has already been used today. The hour counts as used after a backup in it, or,
        /// for a task never backed up, after the task was created in it. For example, with
        /// FixedTime 8 and a backup at 08:20, every later 08:xx check returns false; at 08:05 the
        /// next day it returns true. Days are compared by DayOfYear only.
        /// </summary>
        private bool CheckTestFixedTime(BackupParam task)
        {
            if ((task.BackupTypee & BackupParam.BackupType.FixedTime) == 0)
            {
                return false;
            }
            if (DateTime.Now.Hour != task.FixedTime)
            {
                return false;
            }
            if (task.LastBackupTime != DateTime.MinValue)
            {
                if (task.LastBackupTime.DayOfYear == DateTime.Now.DayOfYear)
                {
                    if(task.LastBackupTime.Hour == task.FixedTime)
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (task.CreateTime.DayOfYear == DateTime.Now.DayOfYear)
                {
                    if (task.CreateTime.Hour == task.FixedTime)
                    {
                        return false;
                    }
                }
            }
            if (task.SvrIP == "127.0.0.1")
            {
                using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                {
                    ndc.FilePathMain = Common.MySql.GetNdcPath(task.SvrIP, (byte)task.DeviceType, task.DevID, task.UnitID, task.ChlID, task.TestID);
                    if (ndc.OpenFile(true))
                    {
                        if (task.LastSeqID == ndc.DataCount(0, 0, 0, 0))
                        {
                            LogFile.LogHit(string.Format("自动备份任务{0}上次备份最大数据序号为{1},当前数据序号为{2},不执行备份，等待下一次定时备份"
                                , task.ToString(), task.LastSeqID, ndc.DataCount(0, 0, 0, 0)));
                            task.LastBackupTime = DateTime.Now;
                            return false;
                        }
                        if (task.LastSeqID > ndc.DataCount(0, 0, 0, 0))
                        {
                            LogFile.LogHit(string.Format("自动备份任务{0}上次备份最大数据序号为{1},当前数据序号为{2},不执行备份，序号异常"
                                , task.ToString(), task.LastSeqID, ndc.DataCount(0, 0, 0, 0)));
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when at least OnTimeInterval minutes have passed since the last backup, or
        /// since the task was created if it has never run. For example, with an interval of 60, a
        /// backup 45 minutes ago gives false and one 61 minutes ago gives true. The local-file
        /// check below works as in CheckTestFixedTime: no new data skips this round and restarts
        /// the interval from now.
        /// </summary>
        private bool CheckTestOnTime(BackupParam task)
        {
            if ((task.BackupTypee & BackupParam.BackupType.OnTime) == 0)
            {
                return false;
            }
            if (task.LastBackupTime != DateTime.MinValue)
            {
                if ((DateTime.Now - task.LastBackupTime).TotalMinutes < task.OnTimeInterval)
                {
                    return false;
                }
            }
            else
            {
                if ((DateTime.Now - task.CreateTime).TotalMinutes < task.OnTimeInterval)
                {
                    return false;
                }
            }

            if (task.SvrIP == "127.0.0.1")
            {
                using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                {
                    ndc.FilePathMain = Common.MySql.GetNdcPath(task.SvrIP, (byte)task.DeviceType, task.DevID, task.UnitID, task.ChlID, task.TestID);
                    if (ndc.OpenFile(true))
                    {
                        if (task.LastSeqID == ndc.DataCount(0, 0, 0, 0))
                        {
                            LogFile.LogHit(string.Format("自动备份任务{0}上次备份最大数据序号为{1},当前数据序号为{2},不执行备份，等待下一次定时备份"
                                , task.ToString(), task.LastSeqID, ndc.DataCount(0, 0, 0, 0)));
                            task.LastBackupTime = DateTime.Now;
                            return false;
                        }
                        if (task.LastSeqID > ndc.DataCount(0, 0, 0, 0))
                        {
                            LogFile.LogHit(string.Format("自动备份任务{0}上次备份最大数据序号为{1},当前数据序号为{2},不执行备份，序号异常"
                                , task.ToString(), task.LastSeqID, ndc.DataCount(0, 0, 0, 0)));
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs one backup on the worker thread and blocks until it ends or an hour passes.
        /// statusWhenSuccess is the status to keep if the backup works, and the outcome lands in
        /// the task's status, result, time, file path and sequence fields. Every exit passes
        /// through the finally block, which stamps the time and refreshes the grid.
        /// </summary>
        private void BackupSingleTask(BackupParam task, BackupParam.TaskStatus statusWhenSuccess)
        {
            try
            {
                // Setting Running first lets the grid show the task as busy for the whole wait
                // below.
                task.TaskStatuss = BackupParam.TaskStatus.Running;
                RefreshCurrStatus();
                if (!_dicClient.ContainsKey(task.SvrIP))
                {
                    LogFile.LogErr(string.Format("BackupSingleTask 服务器{0}不存在，备份{1}失败", task.SvrIP, task.ToString()));
                    task.TaskStatuss = BackupParam.TaskStatus.Stop;
                    task.LastBackupResult = false;
                    return;
                }
                Client server = _dicClient[task.SvrIP];
                bool useBtsDaEx = false;
                // The BTSDA exporter is chosen for device types at or above BTSControl, for any
                // Excel output, or when UseBTSDAEx is on and the server is local or allows NDC
                // download. Every other task goes down the DownloadTaskItem path below.
                if(task.DeviceType >= DevType.type.BTSControl)
                {
                    useBtsDaEx = true;
                }
                else if (task.FileTypee == BackupParam.FileType.Excel)
                {
                    useBtsDaEx = true;
                }
                else if (_sysConfig.sysSet.UseBTSDAEx)
                {
                    if (server.SvrIP == "127.0.0.1" || server.AllowDownloadNdc)
                    {
                        useBtsDaEx = true;
                    }
                }
                if (useBtsDaEx)
                {
                    // The device type or Excel output can choose the exporter even for a remote
                    // server without NDC download. Such a task stops with a failed result instead.
                    if (server.SvrIP != "127.0.0.1" && !server.AllowDownloadNdc)
                    {
                        LogFile.LogErr(string.Format("BackupSingleTask 服务器{0}不支持NDAEx模式，请升级服务器，备份{1}失败", task.SvrIP, task.ToString()));
                        task.TaskStatuss = BackupParam.TaskStatus.Stop;
                        task.LastBackupResult = false;
                        return;
                    }
                    BackupBtsDaEx(task, statusWhenSuccess);
                    return;
                }

                // The item goes into the shared field before it starts, so RunOnTimeThread can
                // tick it and RunOnTimerExportThread can export it.
                _downloadItem = new BTS.DownLoad.DownloadTaskItem();
                _downloadItem.SvrIP = task.SvrIP;
                _downloadItem.DeviceType = task.DeviceType;
                _downloadItem.DevID = task.DevID;
                _downloadItem.UnitID = task.UnitID;
                _downloadItem.ChlID = task.ChlID;
                _downloadItem.TestID = task.TestID;
                _downloadItem.FileDirectory = task.BackupDir;
                _downloadItem.OpenWhenFinished = false;
                _downloadItem.IsSaveAs = true;
                _downloadItem.ExportExcel = task.FileTypee == BackupParam.FileType.Excel;
                _downloadItem.IsExportAux = _sysConfig.sysSet.IsExportAux;
                _downloadItem.ProductVersion = this.ProductVersion.ToString();
                // Download data goes to NdaData under the program folder. Create does nothing when
                // the folder already exists.
                string oriFilePathDirectory = Application.StartupPath + @"\NdaData";
                DirectoryInfo ndaDirInfo = new DirectoryInfo(oriFilePathDirectory);
                ndaDirInfo.Create();
                string filename = string.Format("{0}-{1}-{2}-{3}", 
                        Common.ValueValidate.MakeDevUid((byte)task.DeviceType ,task.DevID), task.UnitIDDisplay, task.ChlIDDisplay, task.TestID);
                 _downloadItem.NdaPath = oriFilePathDirectory + @"\" + string.Format("{0}.nda", filename);
                 // While a file with the chosen name is in use, a counter is added: name.nda, then
                 // name(1).nda, name(2).nda, and so on until a name is free.
                 int repeatIndex = 1;
                 while (ValueValidate.IsFileUsed(_downloadItem.NdaPath))
                 {
                     _downloadItem.NdaPath = oriFilePathDirectory + @"\" + string.Format("{0}({1}).nda", filename, repeatIndex++);
                 }
                 string strBarcode = string.Empty;
                 string strSN = string.Empty;
                 // A barcode or SN is looked up only when the file-name type needs it; otherwise
                 // both stay empty for task.Path.
                 if (task.FileNameTypee == BackupParam.FileNameType.Barcode)
                 {
                     strBarcode = Common.MySql.GetBarcode(task.SvrIP, (byte)task.DeviceType, task.DevID, task.UnitID, task.ChlID, task.TestID);
                 }
                 else if (task.FileNameTypee == BackupParam.FileNameType.SN)
                 {
                     TestNoteChlInfo chlInfo = Common.MySql.GetTestNoteChlInfo(task.SvrIP, (byte)task.DeviceType, (ushort)(byte)task.DevID,
                         (byte)task.UnitID, (byte)task.ChlID, task.TestID);
                     strSN = chlInfo.SN;
                 }

                // task.Path receives dirRemote by ref and may change it. The value it leaves
                // becomes the item's RemoteDirectory.
                string dirRemote = task.RemoteDir;
                string customfilename = string.Empty;
                if (task.FileNameTypee == BackupParam.FileNameType.Custom)
                {
                    SaveAsPath saveAs = new SaveAsPath();
                    Channel chl = new Channel();
                    chl.SvrIP = task.SvrIP;
                    chl.DevType = task.DeviceType;
                    chl.DevID = (ushort)task.DevID;
                    chl.UnitID = (byte)task.UnitID;
                    chl.ChlID = task.ChlID;
                    chl.TestID = task.TestID;
                    customfilename = saveAs.GetCustomFileName(chl, task);
                }
                // task.Path builds the save path from the barcode, SN, custom name and default
                // name type.
                _downloadItem.SaveAsPath = task.Path(strBarcode, strSN, customfilename, _sysConfig.sysSet.BackupDefaultFileNameType, ref dirRemote);

                string dirPath = _downloadItem.SaveAsPath;
                // Removes the file name to get its folder. For a path D:\bk\a\x.nda, the 5
                // characters of 'x.nda' are cut off, leaving D:\bk\a\, which is then created.
                dirPath = dirPath.Substring(0, dirPath.Length - Path.GetFileName(dirPath).Length);
                try
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(dirPath);
                    dirInfo.Create();
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("自动备份执行任务{0}创建目录{1}失败{2}", task.ToString(), dirPath, ex.Message));
                    task.TaskStatuss = BackupParam.TaskStatus.Stop;
                    return;
                }
                _downloadItem.RemoteDirectory = dirRemote;
                _downloadItem.InitTaskSql();
                _downloadItem.DownloadFinished += new EventHandler(DownloadItem_DownloadFinished);
                _downloadItem.DownloadFailed += new EventHandler(DownloadItem_DownloadFailed);

                LogFile.LogHit(string.Format("自动备份任务{0}开始自动备份", task.ToString()));
                // StartDownLoad returns while the download goes on. The worker then sleeps for up
                // to one hour (3600 * 1000 ms), and the DownloadFinished or DownloadFailed handler
                // ends the sleep with _thread.Interrupt.
                _downloadItem.StartDownLoad();

                Thread.Sleep(3600 * 1000);
                // Reached only if no interrupt came within the hour.
                LogFile.LogHit(string.Format("自动备份执行任务{0}超时", task.ToString()));
                task.TaskStatuss = BackupParam.TaskStatus.Stop;
                task.LastBackupResult = false;
            }
            catch (ThreadInterruptedException)
            {
                // An interrupt is the normal end of the wait, whether the item finished or failed,
                // and the item's Status decides the result. If the download did not finish and the
                // trigger was a finished test, the status drops to Stop instead of Finish. The
                // task then stays in the current list and the finished-test check runs for it
                // again on later passes.
                LogFile.LogHit(string.Format("自动备份执行任务{0}完成", task.ToString()));
                BackupParam.TaskStatus finalStatus = statusWhenSuccess;
                if (_downloadItem != null)
                {
                    task.LastBackupFilePath = _downloadItem.FilePath;
                    // LastSeqID keeps the highest data sequence number saved. CheckTestFixedTime
                    // and CheckTestOnTime compare it with the local file to skip rounds with no
                    // new data.
                    task.LastSeqID = _downloadItem.MaxSeqID;
                    if (_downloadItem.Status == DownLoad.DownloadStatus.type.finish)
                    {
                        task.LastBackupResult = true;
                    }
                    else
                    {
                        task.LastBackupResult = false;
                        if (statusWhenSuccess == BackupParam.TaskStatus.Finish)
                        {
                            finalStatus = BackupParam.TaskStatus.Stop;
                        }
                    }
                }
                task.TaskStatuss = finalStatus;
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("自动备份执行任务{0}异常", task.ToString()));
                LogFile.LogErr(ex.ToString());
                task.TaskStatuss = BackupParam.TaskStatus.Stop;
            }
            finally
            {
                // Runs on every exit, including the early returns. It sets LastBackupTime and
                // works LastBackupResult out again from the item's Status, which replaces the
                // values set above whenever an item exists. It then disposes the item and clears
                // the shared field so the timer threads stop using it.
                task.LastBackupTime = DateTime.Now;
                if (_downloadItem != null)
                {
                    if (_downloadItem.Status == DownLoad.DownloadStatus.type.finish)
                    {
                        task.LastBackupResult = true;
                    }
                    else
                    {
                        task.LastBackupResult = false;
                    }
                    _downloadItem.Dispose();
                    _downloadItem = null;
                }
                RefreshCurrStatus();
            }
        }

        /// <summary>
        /// Runs the backup through BTSDALib.ChildFrame, with the same one-hour wait ended by an
        /// interrupt as the DownloadTaskItem path. Success means an empty SaveAsErrCode. After
        /// success the saved file is also copied into the remote folder when one is given and
        /// exists. The frame is disposed on every exit.
        /// </summary>
        private void BackupBtsDaEx(BackupParam task, BackupParam.TaskStatus statusWhenSuccess)
        {
            BTSDALib.ChildFrame child = null;
            string dirRemote = task.RemoteDir;
            try
            {
                child = new BTSDALib.ChildFrame();
                child.SysConfig = _sysConfig;
                child.SaveAsExcel = task.FileTypee == BackupParam.FileType.Excel;
                child.CustomReport = task.CustomReport;
                child.ExportAux = task.ExportAux;
                child.ExportMainAuxMerge = task.ExportMainAuxMerge;
                child.ExportType = task.ExportTypee;
                child.Chl = new Channel();
                child.Chl.SvrIP = task.SvrIP;
                child.Chl.DevType = task.DeviceType;
                child.Chl.DevID = (ushort)task.DevID;
                child.Chl.UnitID = (byte)task.UnitID;
                child.Chl.ChlID = task.ChlID;
                child.Chl.TestID = task.TestID;
                string strBarcode = string.Empty;
                string strSN = string.Empty;
                if (task.FileNameTypee == BackupParam.FileNameType.Barcode)
                {
                    strBarcode = Common.MySql.GetBarcode(task.SvrIP, (byte)task.DeviceType, task.DevID, task.UnitID, task.ChlID, task.TestID);
                }
                else if (task.FileNameTypee == BackupParam.FileNameType.SN)
                {
                    TestNoteChlInfo chlInfo = Common.MySql.GetTestNoteChlInfo(task.SvrIP, (byte)task.DeviceType, (ushort)(byte)task.DevID,
                        (byte)task.UnitID, (byte)task.ChlID, task.TestID);
                    strSN = chlInfo.SN;
                }
                string strCustomName = string.Empty;
                if (task.FileNameTypee == BackupParam.FileNameType.Custom)
                {
                    SaveAsPath saveAs = new SaveAsPath();
                    Channel chl = new Channel();
                    chl.SvrIP = task.SvrIP;
                    chl.DevType = task.DeviceType;
                    chl.DevID = (ushort)task.DevID;
                    chl.UnitID = (byte)task.UnitID;
                    chl.ChlID = task.ChlID;
                    chl.TestID = task.TestID;
                    strCustomName = saveAs.GetCustomFileName(chl, task);
                }
                // The extension is added after Path returns: .xlsx for Excel output, .ndax
                // otherwise.
                string strSaveAsPath = task.Path(strBarcode, strSN, strCustomName, _sysConfig.sysSet.BackupDefaultFileNameType, ref dirRemote, true);
                child.SaveAsPath = strSaveAsPath;
                if (task.FileTypee == BackupParam.FileType.Excel)
                {
                    child.SaveAsPath += ".xlsx";
                }
                else
                {
                    child.SaveAsPath += ".ndax";
                }
                child.ClientVersion = string.Format("BTS Client {0}({1})", this.ProductVersion, "2021.07.02");
                child.SaveAsFinished += new EventHandler(DownloadItem_DownloadFinished);
                // Passes the task's last saved sequence number to the exporter as ExportMinSeqID.
                child.ExportMinSeqID = task.LastSeqID;
                // The folder comes from the path before the extension was added. Only the last
                // segment is removed, so the folder is the same either way.
                string dirPath = strSaveAsPath;
                dirPath = dirPath.Substring(0, dirPath.Length - Path.GetFileName(dirPath).Length);
                DirectoryInfo dirInfo = new DirectoryInfo(dirPath);
                try
                {
                    dirInfo.Create();
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("自动备份任务{0},创建目录{1}失败:{2}", task.ToString(), dirPath, ex.Message));
                    task.TaskStatuss = BackupParam.TaskStatus.Stop;
                    task.LastBackupResult = false;
                    return;
                }
                LogFile.LogHit(string.Format("自动备份任务{0}开始自动备份", task.ToString()));
                // Excel output runs the export thread, and other output runs the save-as thread
                // with the final path. Both report back through SaveAsFinished.
                if (task.FileTypee == BackupParam.FileType.Excel)
                {
                    child.StartExportThread();
                }
                else
                {
                    child.StartSaveAsThrad(child.SaveAsPath);
                }

                Thread.Sleep(3600 * 1000);
                LogFile.LogHit(string.Format("自动备份执行任务{0}超时", task.ToString()));
                task.TaskStatuss = BackupParam.TaskStatus.Stop;
                task.LastBackupResult = false;
            }
            catch (ThreadInterruptedException)
            {
                LogFile.LogHit(string.Format("自动备份执行任务{0}完成", task.ToString()));
                BackupParam.TaskStatus finalStatus = statusWhenSuccess;
                if (child != null)
                {
                    task.LastBackupFilePath = child.SaveAsPath;
                    task.LastSeqID = child.MaxSeqID;
                    if (string.IsNullOrWhiteSpace(child.SaveAsErrCode))
                    {
                        task.LastBackupResult = true;
                        // The copy to the remote folder happens only after a successful save, and
                        // only if the folder already exists. A failed copy is logged and leaves
                        // the successful result unchanged.
                        if (!string.IsNullOrWhiteSpace(dirRemote))
                        {
                            if (Directory.Exists(dirRemote))
                            {
                                string strDstFile = Path.Combine(dirRemote, Path.GetFileName(child.SaveAsPath));
                                try
                                {
                                    File.Copy(child.SaveAsPath, strDstFile, true);
                                }
                                catch (Exception ex)
                                {
                                    LogFile.LogErr(string.Format("拷贝文件{0}到{1}失败：{2}", child.SaveAsPath, strDstFile, ex.Message));
                                }
                            }
                        }
                    }
                    else
                    {
                        task.LastBackupResult = false;
                        // As on the other path, a failed save after a finished test gives Stop, so
                        // the task is not moved to history.
                        if (statusWhenSuccess == BackupParam.TaskStatus.Finish)
                        {
                            finalStatus = BackupParam.TaskStatus.Stop;
                        }
                    }
                }
                task.TaskStatuss = finalStatus;
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("自动备份执行任务{0}异常", task.ToString()));
                LogFile.LogErr(ex.ToString());
                task.TaskStatuss = BackupParam.TaskStatus.Stop;
                task.LastBackupResult = false;
            }
            finally
            {
                if (child != null)
                {
                    child.Dispose();
                }
            }
        }

        /// <summary>
        /// Raised by the download item. Interrupting the worker ends the one-hour sleep in
        /// BackupSingleTask. If the worker is not blocked at that moment, the interrupt stays
        /// pending and fires at its next sleep, where RunThread catches it.
        /// </summary>
        private void DownloadItem_DownloadFailed(object sender, EventArgs e)
        {
            _thread.Interrupt();
        }

        /// <summary>
        /// Also wired to ChildFrame.SaveAsFinished in BackupBtsDaEx, so both backup paths end their
        /// wait the same way.
        /// </summary>
        private void DownloadItem_DownloadFinished(object sender, EventArgs e)
        {
            _thread.Interrupt();
        }

        /// <summary>
        /// When the form is shown, rebuilds the current list, which also sets RowCount skipped
        /// while hidden. History is reloaded here only if no query has run yet.
        /// </summary>
        private void BackupWnd_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    RefreshTask();
                    if (!_isQueryed)
                    {
                        RefreshHisStatus();
                    }
                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Once a second, ticks the active item and refreshes the current grid. A
        /// ThreadAbortException ends the loop with a log line, and any other exception ends the
        /// thread.
        /// </summary>
        private void RunOnTimeThread()
        {
            try
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    // Works on a local copy, because the worker can set the shared field to null
                    // at any moment.
                    BTS.DownLoad.DownloadTaskItem item = _downloadItem;
                    if (item != null)
                    {
                        item.OnTimer();
                        // A failed item interrupts the export thread, ending the long wait in
                        // RunExport early.
                        if (item.Status == DownLoad.DownloadStatus.type.failed)
                        {
                            if (_threadOnTimerExport != null)
                            {
                                _threadOnTimerExport.Interrupt();
                            }
                        }
                    }
                    // Refreshes even with no active download. This keeps the next-backup countdown
                    // column moving while the form is visible.
                    RefreshCurrStatus();
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit("退出自动备份定时器线程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr("自动备份定时器线程异常");
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Every 500 ms, checks for an item whose download is waiting for export and runs RunExport
        /// on this thread. RunExport blocks, so the next export check waits until it returns.
        /// </summary>
        private void RunOnTimerExportThread()
        {
            try
            {
                while (true)
                {
                    Thread.Sleep(500);
                    if (_downloadItem != null)
                    {
                        if (_downloadItem.Status == DownLoad.DownloadStatus.type.waitExport)
                        {
                            RunExport();
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit("退出自动备份导出定时器线程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr("自动备份导出定时器线程异常");
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Starts the item's export with the form's handle as the message target, then sleeps for
        /// up to 3000 * 1000 ms (50 minutes). DefWndProc interrupts the sleep when the export
        /// reports finish, and RunOnTimeThread when the item fails. If the sleep runs out while the
        /// item is still exporting, the item is marked failed and the worker is woken.
        /// </summary>
        private void RunExport()
        {
            BTS.DownLoad.DownloadTaskItem tempItem = _downloadItem;
            try
            {
                _downloadItem.ReceiveHandle = _handle;
                _downloadItem.StartExport();
                Thread.Sleep(3000 * 1000);
                if (_downloadItem != null && _downloadItem.Status == DownLoad.DownloadStatus.type.exporting)
                {
                    LogFile.LogHit(string.Format("自动备份执行任务{0}导出超时", _downloadItem.ToString()));
                    _downloadItem.Status = DownLoad.DownloadStatus.type.failed;
                    _thread.Interrupt();
                }
            }
            catch (ThreadInterruptedException)
            {
                // The worker is woken only if the shared field still holds the item this export
                // started with. An interrupt that arrives after BackupSingleTask has moved on
                // therefore cannot end a later backup's wait.
                if (_downloadItem != null && tempItem == _downloadItem)
                {
                    LogFile.LogHit(string.Format("自动备份执行任务{0}导出完成", _downloadItem.ToString()));
                    _thread.Interrupt();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Catches the export progress message by its message number and passes every other message
        /// to the base class. Exceptions are logged so that no error leaves the window procedure.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            try
            {
                if (m.Msg == 0x4E7A)
                {
                    LogFile.LogHit(ExportExcelMsg(m));
                    // Progress is passed on only while the item is exporting. When the item's
                    // progress reaches finish, the export thread is interrupted, and RunExport
                    // then wakes the worker.
                    if (_downloadItem != null && _downloadItem.Status == DownLoad.DownloadStatus.type.exporting)
                    {
                        _downloadItem.OnExportProgress((int)m.WParam, (int)m.LParam);
                        if (_downloadItem.CurrProgress == DownLoad.DownloadTaskItem.Progress.finish)
                        {
                            _threadOnTimerExport.Interrupt();
                        }
                    }
                }
                else
                {
                    base.DefWndProc(ref m);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode value source for the current grid, called by the grid for each visible
        /// cell.
        /// </summary>
        private void dataGridViewTask_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }//防止表头出现对话框异常
                // Rows beyond the snapshot give no value. This covers a moment where RowCount and
                // _listTask do not yet agree.
                if (e.RowIndex >= _listTask.Count) { return; }
                if (dataGridViewCurr.Rows[e.RowIndex].Cells[e.ColumnIndex] == null) { return; }

                BackupParam task = _listTask[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    // Shows the Index from RefreshTask plus one, so the number stays with its task
                    // when the rows are re-sorted. The history grid numbers rows by position
                    // instead.
                    e.Value = task.Index + 1;
                }
                else if (e.ColumnIndex == colChl.Index)
                {
                    e.Value = task.ToString();
                }
                else if (e.ColumnIndex == colDir.Index)
                {
                    e.Value = task.BackupDir;
                }
                else if (e.ColumnIndex == colStartTime.Index)
                {
                    e.Value = task.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else if (e.ColumnIndex == colLastRunTime.Index)
                {
                    // DateTime.MinValue marks a task that has never run; its time and result cells
                    // stay empty.
                    if (task.LastBackupTime != DateTime.MinValue)
                    {
                        e.Value = task.LastBackupTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
                else if (e.ColumnIndex == colLastResult.Index)
                {
                    if (task.LastBackupTime != DateTime.MinValue)
                    {
                        if (task.LastBackupResult)
                        {
                            e.Value = Common.Resource.Resource.success;
                        }
                        else
                        {
                            e.Value = Common.Resource.Resource.failed;
                        }
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
                else if (e.ColumnIndex == colNextBackupOnTimeCurr.Index)
                {
                    e.Value = GetNextBackupTime(task);
                }
                else if (e.ColumnIndex == colStatus.Index)
                {
                    e.Value = BackupParam.Text(task.TaskStatuss);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the time until the next timed backup as display text, or '--' when neither
        /// OnTime nor FixedTime is set. Each set type gives a wait in seconds, and the shorter one
        /// is shown.
        /// </summary>
        private string GetNextBackupTime(BackupParam task)
        {
            if ((task.BackupTypee & BackupParam.BackupType.OnTime) == 0 &&
                (task.BackupTypee & BackupParam.BackupType.FixedTime) == 0)
            {
                return "--";
            }

            // double.MaxValue stands for "no candidate", so Math.Min below picks whichever
            // schedule applies. When both are set, the earlier one wins.
            double timeInSecond = double.MaxValue;

            if ((task.BackupTypee & BackupParam.BackupType.OnTime) != 0)
            {

                if (task.LastBackupTime == DateTime.MinValue)
                {
                    timeInSecond = (DateTime.Now - task.CreateTime).TotalSeconds;
                }
                else
                {
                    timeInSecond = (DateTime.Now - task.LastBackupTime).TotalSeconds;
                }
                // Example: with an interval of 30 minutes and a backup 600 s ago, 30 * 60 - 600 =
                // 1200 s remain. A backup that is overdue shows 0.
                timeInSecond = task.OnTimeInterval * 60 - timeInSecond;
                if (timeInSecond < 0)
                {
                    timeInSecond = 0;
                }
            }

            double timeInSecondFix = double.MaxValue;
            if ((task.BackupTypee & BackupParam.BackupType.FixedTime) != 0)
            {
                // Inside the fixed hour, the wait is 0 unless this hour has already been used
                // today, by the last backup or by the creation of a task never backed up. In that
                // case the wait runs to the same hour tomorrow, which matches the rules in
                // CheckTestFixedTime.
                if (DateTime.Now.Hour == task.FixedTime)
                {
                    if (task.LastBackupTime == DateTime.MinValue)
                    {
                        if (task.CreateTime.DayOfYear != DateTime.Now.DayOfYear)
                        {
                            timeInSecondFix = 0;
                        }
                        else
                        {
                            if (task.CreateTime.Hour != task.FixedTime)
                            {
                                timeInSecondFix = 0;
                            }
                            else
                            {
                                DateTime tempTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)task.FixedTime, 0, 0);
                                tempTime = tempTime.AddDays(1);
                                timeInSecondFix = (tempTime - DateTime.Now).TotalSeconds;
                            }
                        }
                    }
                    else
                    {
                        if (task.LastBackupTime.DayOfYear != DateTime.Now.DayOfYear)
                        {
                            timeInSecondFix = 0;
                        }
                        else
                        {
                            if (task.LastBackupTime.Hour != task.FixedTime)
                            {
                                timeInSecondFix = 0;
                            }
                            else
                            {
                                DateTime tempTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)task.FixedTime, 0, 0);
                                tempTime = tempTime.AddDays(1);
                                timeInSecondFix = (tempTime - DateTime.Now).TotalSeconds;
                            }
                        }
                    }
                }
                else if (DateTime.Now.Hour > task.FixedTime)
                {
                    DateTime tempTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)task.FixedTime, 0, 0);
                    tempTime = tempTime.AddDays(1);
                    timeInSecondFix = (tempTime - DateTime.Now).TotalSeconds;
                }
                else
                {
                    timeInSecondFix = (new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)task.FixedTime, 0, 0) - DateTime.Now).TotalSeconds;
                }
            }
            timeInSecond = Math.Min(timeInSecondFix, timeInSecond);
            
            // The seconds are multiplied by 1000 before being formatted.
            return Common.SystemUnit.SetTimeDispaly(timeInSecond * 1000, false, true);
        }

        /// <summary>
        /// Double-clicking a row opens that task's settings read-only. Header clicks give a
        /// negative row, which ViewCurrTaskInfo ignores.
        /// </summary>
        private void dataGridViewCurr_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                ViewCurrTaskInfo(e.RowIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows a task in a read-only BackupSet dialog. Out-of-range rows do nothing.
        /// </summary>
        private void ViewCurrTaskInfo(int index)
        {
            if (index < 0) { return; }
            if (index >= _listTask.Count) { return; }
            Steps.BackupSet frm = new Steps.BackupSet(_sysConfig);
            frm.FormBorderStyle = FormBorderStyle.FixedSingle;
            frm.MinimizeBox = false;
            frm.MaximizeBox = false;
            frm.EnableEdit = false;
            frm.Set(_listTask[index]);
            frm.ShowDialog();
        }
        private delegate void deleteateRefreshCurrStatus();
        /// <summary>
        /// Refreshes the current grid from any thread. Off the UI thread it queues itself with
        /// BeginInvoke and returns at once, but only when the grid still has a handle and is not
        /// disposed. On the UI thread it calls RefreshTask. An ObjectDisposedException from the
        /// form closing in between is only logged at debug level.
        /// </summary>
        private void RefreshCurrStatus()
        {
            try
            {
                if (dataGridViewCurr.IsDisposed)
                {
                    return;
                }
                if (dataGridViewCurr.InvokeRequired)
                {
                    if (!dataGridViewCurr.IsDisposed && dataGridViewCurr.IsHandleCreated)
                    {
                        this.BeginInvoke(new deleteateRefreshCurrStatus(RefreshCurrStatus));
                    }
                }
                else
                {
                    RefreshTask();
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Imports tasks from a .config file or an older .ini file and remembers the chosen folder
        /// for the next import. Tasks with the same channel key and test ID as an existing task
        /// count as duplicates and are handled by the dialog below.
        /// </summary>
        private void MenuItemImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                string strLatestPath = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "backupImport", "");
                if (!string.IsNullOrWhiteSpace(strLatestPath) && System.IO.Directory.Exists(strLatestPath))
                {
                    dlg.InitialDirectory = strLatestPath;
                }
                dlg.Filter = "*.config,*.ini|*.config;*.ini";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "backupImport", Path.GetDirectoryName(dlg.FileName));
                    BackupSetConfig backup = null;
                    // The extension alone picks the parser; any other extension is read as a
                    // .config task set.
                    if (Path.GetExtension(dlg.FileName).ToLower() == ".ini")
                    {
                        backup = LoadIniBackupFile(dlg.FileName);
                    }
                    else
                    {
                        backup = BackupManager.LoadBackupSet(dlg.FileName);
                    }
                    if (backup == null)
                    {
                        MessageBox.Show(Common.Resource.Resource.loadFailed);
                        return;
                    }
                    // A duplicate needs the same server, device, unit and channel as an existing
                    // task and also the same test ID. A matching channel with another test ID is
                    // added as a new task.
                    List<Tuple<BackupParam, BackupParam>> listRepeat = new List<Tuple<BackupParam, BackupParam>>();
                    string strRepeatChl = string.Empty;
                    int repeatCount = 0;
                    List<BackupParam> listNoRepeat = new List<BackupParam>();
                    foreach (BackupParam add in backup.ListBackup)
                    {
                        BackupParam find = BackupManager.GetParam(add.SvrIP, add.DeviceType, add.DevID, add.UnitID, add.ChlID);
                        if (find != null && find.TestID == add.TestID)
                        {
                            // Only the first 20 duplicates are named, and the 21st adds '...'
                            // once. 25 duplicates therefore give 20 names followed by '...'.
                            if (repeatCount == 20)
                            {
                                strRepeatChl += "...";
                            }
                            else if (repeatCount < 20)
                            {
                                strRepeatChl += find.ToString() + "、";
                            }
                            listRepeat.Add(new Tuple<BackupParam, BackupParam>(find, add));
                            repeatCount++;
                        }
                        else
                        {
                            listNoRepeat.Add(add);
                        }
                    }

                    // Yes replaces the settings of each existing duplicate with the imported ones,
                    // No keeps them, and Cancel ends the import before anything is added.
                    if (listRepeat.Count > 0)
                    {
                        DialogResult dlgResult = MessageBox.Show(
                            string.Format(Common.Resource.Resource1.backupTaskExist, strRepeatChl.TrimEnd(new char[] { '、' })),
                            Common.Resource.Resource.ask, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                        if (dlgResult == DialogResult.Cancel)
                        {
                            return;
                        }
                        if (dlgResult == DialogResult.Yes)
                        {
                            foreach (Tuple<BackupParam, BackupParam> tp in listRepeat)
                            {
                                tp.Item1.BackupDir = tp.Item2.BackupDir;
                                tp.Item1.FileNameTypee = tp.Item2.FileNameTypee;
                                tp.Item1.CustomFileName = tp.Item2.CustomFileName;
                                tp.Item1.AddTimeWhenRepeat = tp.Item2.AddTimeWhenRepeat;
                                tp.Item1.FileTypee = tp.Item2.FileTypee;
                                tp.Item1.BackupTypee = tp.Item2.BackupTypee;
                                tp.Item1.OnTimeInterval = tp.Item2.OnTimeInterval;
                                tp.Item1.FixedTime = tp.Item2.FixedTime;
                                tp.Item1.FreeTime = tp.Item2.FreeTime;
                                tp.Item1.LastSeqID = tp.Item2.LastSeqID;
                            }
                        }
                    }
                    // Non-duplicates are added with Yes and with No, each with the test ID from
                    // the file.
                    foreach (BackupParam add in listNoRepeat)
                    {
                        Channel chl = new Channel();
                        chl.SvrIP = add.SvrIP;
                        chl.DevType = add.DeviceType;
                        chl.DevID = (ushort)add.DevID;
                        chl.UnitID = (byte)add.UnitID;
                        chl.ChlID = add.ChlID;
                        BackupManager.AddTask(add, chl, add.TestID);
                    }
                    BackupManager.SaveBackupSet("");
                    RefreshCurrStatus();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format(Common.Resource.Resource.importFailed + ":" + ex.Message, ""));
            }
        }

        /// <summary>
        /// Reads the older INI format. TASKNUM must be an unsigned number, or the file is rejected
        /// with null. Each TASKn value under BACKUPSETTING is a comma-separated line read by
        /// position. The positions are commented below.
        /// </summary>
        private BackupSetConfig LoadIniBackupFile(string strPath)
        {
            string strTaskNum = IniFile.Read(strPath, "BACKUPSETTING", "TASKNUM", "");
            if (string.IsNullOrWhiteSpace(strTaskNum) || !ValueValidate.IsUInt(strTaskNum))
            {
                LogFile.LogErr(string.Format("文件{0}不是备份任务文件", strPath));
                return null;
            }
            int taskNum = int.Parse(strTaskNum);
            BackupSetConfig config = new BackupSetConfig();
            for (int i = 0; i < taskNum; i++)
            {
                string strKey = "TASK" + (i + 1).ToString();
                string strValue = IniFile.Read(strPath, "BACKUPSETTING", strKey, "");
                string[] paramSplit = strValue.Split(',');
                // A line with fewer than 20 fields is logged and skipped; the other tasks still
                // load.
                if (paramSplit.Count() < 20)
                {
                    LogFile.LogErr(string.Format("任务{0}={1}参数个数错误", strKey, strValue));
                    continue;
                }
                // BackupTypee starts as None and gains OnTime, TestFinsih and TestFree only from
                // their flag fields.
                BackupParam param = new BackupParam();
                param.BackupTypee = BackupParam.BackupType.None;
                int index = 0;
                // Fields 0 to 6 hold the server IP, device type, device, unit and channel IDs,
                // test ID and last sequence number. int.TryParse leaves 0 when a field does not
                // parse, so a bad number becomes 0 instead of an error.
                param.SvrIP = paramSplit[index++];
                int devTypeInt = 0;
                int.TryParse(paramSplit[index++], out devTypeInt);
                param.DeviceType = (DevType.type)devTypeInt;
                int tempInt = 0;
                int.TryParse(paramSplit[index++], out tempInt);
                param.DevID = tempInt;
                int.TryParse(paramSplit[index++], out tempInt);
                param.UnitID = tempInt;
                int.TryParse(paramSplit[index++], out tempInt);
                param.ChlID = tempInt;
                int.TryParse(paramSplit[index++], out tempInt);
                param.TestID = (uint)tempInt;
                int.TryParse(paramSplit[index++], out tempInt);
                param.LastSeqID = (uint)tempInt;
                // Fields 7 to 9 are not read.
                index++;
                index++;
                index++;

                // Field 10 is the backup folder and field 11 the file-name type.
                param.BackupDir = paramSplit[index++];
                int.TryParse(paramSplit[index++], out tempInt);
                // Value 1 selects Barcode; every other value, 2 included, gives Custom.
                if (tempInt == 1)
                {
                    param.FileNameTypee = BackupParam.FileNameType.Barcode;
                }
                else if (tempInt == 2)
                {
                    param.FileNameTypee = BackupParam.FileNameType.Custom;
                }
                else
                {
                    param.FileNameTypee = BackupParam.FileNameType.Custom;
                }
                // Field 12 is the custom file name, and field 13 is the add-time flag, where 0
                // means false and any other value true.
                param.CustomFileName = paramSplit[index++];
                int.TryParse(paramSplit[index++], out tempInt);
                if (tempInt == 0)
                {
                    param.AddTimeWhenRepeat = false;
                }
                else
                {
                    param.AddTimeWhenRepeat = true;
                }
                
                // Fields 14 and 15 are the OnTime and test-finished flags; any non-zero value sets
                // that type.
                int.TryParse(paramSplit[index++], out tempInt);
                if (tempInt != 0)
                {
                    param.BackupTypee |= BackupParam.BackupType.OnTime;
                }
                int.TryParse(paramSplit[index++], out tempInt);
                if (tempInt != 0)
                {
                    param.BackupTypee |= BackupParam.BackupType.TestFinsih;
                }
                // Field 16 is the interval in minutes; field 17 is not read.
                int.TryParse(paramSplit[index++], out tempInt);
                param.OnTimeInterval = tempInt;
                index++;
                // Field 18 is the file type: 0 gives NDA, any other value Excel.
                int.TryParse(paramSplit[index++], out tempInt);
                if (tempInt == 0)
                {
                    param.FileTypee = BackupParam.FileType.NDA;
                }
                else
                {
                    param.FileTypee = BackupParam.FileType.Excel;
                }
                // Field 19 sets FreeBackupAlready when non-zero.
                int.TryParse(paramSplit[index++], out tempInt);
                if (tempInt != 0)
                {
                    param.FreeBackupAlready = true;
                }
                // The idle flag field is read only when the line contains it.
                if (index < paramSplit.Count())
                {
                    int.TryParse(paramSplit[index++], out tempInt);
                    if (tempInt != 0)
                    {
                        param.BackupTypee |= BackupParam.BackupType.TestFree;
                    }
                }
                if (index < 20)
                {
                    index++;
                }
                config.ListBackup.Add(param);
            }

            return config;
        }

        /// <summary>
        /// Saves the whole current task set to the chosen .config file, which MenuItemImport_Click
        /// can read back, and remembers the folder for the next export.
        /// </summary>
        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                string strLatestPath = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BackupExport", "");
                if (!string.IsNullOrWhiteSpace(strLatestPath) && System.IO.Directory.Exists(strLatestPath))
                {
                    dlg.InitialDirectory = strLatestPath;
                }
                dlg.Filter = "*.config|*.config";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    BackupManager.SaveBackupSet(dlg.FileName);
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BackupExport", Path.GetDirectoryName(dlg.FileName));
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format(Common.Resource.Resource.exportFailed + ":" + ex.Message, ""));
            }
        }

        /// <summary>
        /// Opens Explorer for the selected task. If the last backup file exists directly in
        /// BackupDir, Explorer opens with that file selected; otherwise it opens BackupDir.
        /// </summary>
        private void MenuItemOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewCurr.CurrentCell == null || dataGridViewCurr.CurrentCell.RowIndex >=_listTask.Count)
                {
                    return;
                }
                BackupParam task = _listTask[dataGridViewCurr.CurrentCell.RowIndex];
                System.Diagnostics.Process PlayProcess = new System.Diagnostics.Process();
                PlayProcess.StartInfo.FileName = "explorer";

                if (!string.IsNullOrWhiteSpace(task.LastBackupFilePath) && File.Exists(task.LastBackupFilePath) &&
                    task.BackupDir == Path.GetDirectoryName(task.LastBackupFilePath))
                {
                    PlayProcess.StartInfo.Arguments = "/select," + task.LastBackupFilePath;
                }
                else
                {
                    // Adding a backslash before GetDirectoryName keeps the whole BackupDir. D:\bk
                    // becomes D:\bk\, and GetDirectoryName returns D:\bk.
                    PlayProcess.StartInfo.Arguments = Path.GetDirectoryName(task.BackupDir + "\\");

                }

                PlayProcess.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Removes the selected tasks and moves them to history, then saves the task set and
        /// refreshes both grids.
        /// </summary>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Selected cells are reduced to distinct row numbers, so selecting three cells of
                // one row deletes that task once.
                List<int> selectIndex = new List<int>();
                foreach (DataGridViewCell cell in dataGridViewCurr.SelectedCells)
                {
                    if (!selectIndex.Contains(cell.RowIndex))
                    {
                        selectIndex.Add(cell.RowIndex);
                    }
                }
                List<BackupParam> listTask = new List<BackupParam>();
                foreach (int del in selectIndex)
                {
                    if (_listTask.Count > del)
                    {
                        BackupParam task = _listTask[del];
                        // Manual status marks a task removed by hand. RefreshRunningTask also
                        // moves any Manual task it finds, so the status stays consistent with the
                        // worker's cleanup.
                        task.TaskStatuss = BackupParam.TaskStatus.Manual;
                        listTask.Add(task);
                        BackupManager.DelTask(task);
                        LogFile.LogHit(string.Format("自动备份手动删除任务:{0}", task.ToString())); 
                    }
                }
                BackupManagerHis.AddTaskRange(listTask);
                BackupManager.SaveBackupSet("");
                RefreshCurrStatus();
                RefreshHisStatus();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds backup tasks for the channels chosen in AddBackupWnd, which offers only connected
        /// servers. Duplicates of existing tasks go through the same Yes/No/Cancel choice as an
        /// import.
        /// </summary>
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddBackupWnd frm = new AddBackupWnd(_sysConfig);
                foreach (KeyValuePair<string, Client> pair in _dicClient)
                {
                    if (pair.Value.Connected)
                    {
                        frm.ListSvrIP.Add(pair.Value.SvrIP);
                    }
                }
                // With no connected server the dialog is not shown; the event is only logged.
                if(frm.ListSvrIP.Count <= 0)
                {
                    LogFile.LogErr("有效服务器IP数量为空");
                    return;
                }
                if (DialogResult.OK == frm.ShowDialog())
                {
                    // GetCurrChl turns the dialog's selection into channels with their current
                    // test IDs, and each channel becomes a candidate task.
                    List<Channel> listChl = Common.MySql.GetCurrChl(frm.SvrIP, frm.DeviceType, frm.DevID,
                        frm.UnitID, frm.ChlID);
                    List<BackupParam> listRepeat = new List<BackupParam>();
                    
                    string strRepeatChl = string.Empty;
                    int repeatCount = 0;
                    List<Channel> listNoRepeat = new List<Channel>();
                    foreach (Channel chl in listChl)
                    {
                        BackupParam find = BackupManager.GetParam(chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        if (find != null && find.TestID == chl.TestID)
                        {
                            // Duplicate names are capped at 20, followed by '...', as in the
                            // import.
                            if (repeatCount == 20)
                            {
                                strRepeatChl += "...";
                            }
                            else if (repeatCount < 20)
                            {
                                strRepeatChl += find.ToString() + "、";
                            }
                            listRepeat.Add(find);
                            repeatCount++;
                        }
                        else
                        {
                            listNoRepeat.Add(chl);
                        }
                    }
                    if (listRepeat.Count > 0)
                    {
                        DialogResult dlg = MessageBox.Show(
                            string.Format(Common.Resource.Resource1.backupTaskExist, strRepeatChl.TrimEnd(new char[] { '、' })),
                            Common.Resource.Resource.ask, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                        if (dlg == DialogResult.Cancel)
                        {
                            return;
                        }
                        // Yes copies the dialog's settings onto every existing duplicate. The
                        // lists are cleared and refilled, and CustomReport is cloned, so the tasks
                        // do not share these objects with the dialog.
                        if (dlg == DialogResult.Yes)
                        {
                            foreach (BackupParam task in listRepeat)
                            {
                                task.BackupDir = frm.Task.BackupDir;
                                task.FileNameTypee = frm.Task.FileNameTypee;
                                task.CustomFileName = frm.Task.CustomFileName;
                                task.AddTimeWhenRepeat = frm.Task.AddTimeWhenRepeat;
                                task.FileTypee = frm.Task.FileTypee;
                                task.BackupTypee = frm.Task.BackupTypee;
                                task.OnTimeInterval = frm.Task.OnTimeInterval;
                                task.FixedTime = frm.Task.FixedTime;
                                task.FreeTime = frm.Task.FreeTime;
                                task.CreateDirByDate = frm.Task.CreateDirByDate;

                                task.ExportTypee = frm.Task.ExportTypee;
                                task.ExportAux = frm.Task.ExportAux;
                                task.ExportMainAuxMerge = frm.Task.ExportMainAuxMerge;
                                task.CustomReport = frm.Task.CustomReport.Clone();
                                task.AllCustomFileNameTypee.Clear();
                                task.AllCustomFileNameTypee.AddRange(frm.Task.AllCustomFileNameTypee);
                                task.SelectCustomFileNameType.Clear();
                                task.SelectCustomFileNameType.AddRange(frm.Task.SelectCustomFileNameType);
                                task.SaveFileNameMiddleLine = frm.Task.SaveFileNameMiddleLine;
                            }
                        }
                    }
                    // Each new channel becomes a task built from the dialog's settings and that
                    // channel's test ID.
                    foreach (Channel chl in listNoRepeat)
                    {
                        BackupManager.AddTask(frm.Task, chl, chl.TestID);
                    }
                    // Stores the dialog's settings as the default, then saves the task set.
                    BackupManager.SetDefault(frm.Task);
                    BackupManager.SaveBackupSet("");
                    RefreshCurrStatus();
                }
                
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Edits the task under the current cell in AddBackupWnd, in modify mode, then saves the
        /// task set.
        /// </summary>
        private void MenuItemModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewCurr.CurrentCell == null)
                {
                    return;
                }
                if (dataGridViewCurr.CurrentCell.RowIndex >= _listTask.Count)
                {
                    return;
                }
                BackupParam task = _listTask[dataGridViewCurr.CurrentCell.RowIndex];
                AddBackupWnd frm = new AddBackupWnd(_sysConfig);
                // The dialog works on a clone, so cancelling leaves the live task unchanged.
                frm.Task = task.Clone();
                frm.WndTypee = AddBackupWnd.WndType.Modify;
                if (DialogResult.OK == frm.ShowDialog())
                {
                    // Copies the edited settings onto the live task object, the one the worker
                    // thread reads, so the change takes effect on its next pass. Server, channel
                    // and test ID are not copied, so they cannot change here.
                    task.BackupDir = frm.Task.BackupDir;
                    task.RemoteDir = frm.Task.RemoteDir;
                    task.FileNameTypee = frm.Task.FileNameTypee;
                    task.CustomFileName = frm.Task.CustomFileName;
                    task.AddTimeWhenRepeat = frm.Task.AddTimeWhenRepeat;
                    task.FileTypee = frm.Task.FileTypee;
                    task.BackupTypee = frm.Task.BackupTypee;
                    task.OnTimeInterval = frm.Task.OnTimeInterval;
                    task.FixedTime = frm.Task.FixedTime;
                    task.FreeTime = frm.Task.FreeTime;
                    task.CreateDirByDate = frm.Task.CreateDirByDate;

                    task.ExportTypee = frm.Task.ExportTypee;
                    task.ExportAux = frm.Task.ExportAux;
                    task.ExportMainAuxMerge = frm.Task.ExportMainAuxMerge;
                    task.CustomReport = frm.Task.CustomReport.Clone();
                    task.AllCustomFileNameTypee.Clear();
                    task.AllCustomFileNameTypee.AddRange(frm.Task.AllCustomFileNameTypee);
                    task.SelectCustomFileNameType.Clear();
                    task.SelectCustomFileNameType.AddRange(frm.Task.SelectCustomFileNameType);
                    task.SaveFileNameMiddleLine = frm.Task.SaveFileNameMiddleLine;
                    BackupManager.SaveBackupSet("");
                    RefreshCurrStatus();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the task under the current cell. Opening the menu without a current cell disables
        /// this item.
        /// </summary>
        private void MenuItemViewTaskCurr_Click(object sender, EventArgs e)
        {
            try
            {
                ViewCurrTaskInfo(dataGridViewCurr.CurrentCell.RowIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the enabled state and tooltip of each menu item before the menu opens. Without a
        /// current cell, only Add can be enabled, and only with permission and at least one server
        /// online.
        /// </summary>
        private void contextMenuStripCurr_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if(dataGridViewCurr.CurrentCell == null)
                {
                    if(!EnableBackup)
                    {
                        MenuItemAdd.Enabled = false;
                        MenuItemAdd.ToolTipText = Common.Resource.Resource.noPopedom;
                    }
                    else if (IsAllClientOffline() )
                    {
                        MenuItemAdd.Enabled = false;
                        MenuItemAdd.ToolTipText = Common.Resource.Resource.noOnlineSvr;
                    }
                    else
                    {
                        MenuItemAdd.Enabled = true;
                        MenuItemAdd.ToolTipText = "";
                    }

                    MenuItemModify.Enabled = false;
                    MenuItemModify.ToolTipText = Common.Resource.Resource.noSelectTask;

                    MenuItemDel.Enabled = false;
                    MenuItemDel.ToolTipText = Common.Resource.Resource.noSelectTask;

                    MenuItemViewTaskCurr.Enabled = false;
                    MenuItemViewTaskCurr.ToolTipText = Common.Resource.Resource.noSelectTask;
                    MenuItemOpenFolderCurr.Enabled = false;
                    MenuItemOpenFolderCurr.ToolTipText = Common.Resource.Resource.noSelectTask;
                    return; 
                }

                // With a selection, a missing permission disables Add and Delete. With permission,
                // Delete is enabled and Add depends on a server being online.
                if(!EnableBackup)
                {
                    MenuItemAdd.Enabled = false;
                    MenuItemAdd.ToolTipText = Common.Resource.Resource.noPopedom;
                    MenuItemDel.Enabled = false;
                    MenuItemDel.ToolTipText = Common.Resource.Resource.noPopedom;
                }
                else
                {
                    if (IsAllClientOffline())
                    {
                        MenuItemAdd.Enabled = false;
                        MenuItemAdd.ToolTipText = Common.Resource.Resource.noOnlineSvr;
                    }
                    else
                    {
                        MenuItemAdd.Enabled = true;
                        MenuItemAdd.ToolTipText = "";
                    }
                    MenuItemDel.Enabled = true;
                    MenuItemDel.ToolTipText = "";
                }

                MenuItemViewTaskCurr.Enabled = true;
                MenuItemViewTaskCurr.ToolTipText = "";
                MenuItemOpenFolderCurr.Enabled = true;
                MenuItemOpenFolderCurr.ToolTipText = "";
                // Modify works on the current cell, so it is enabled only when exactly one cell is
                // selected. Selecting several cells, even within one row, disables it.
                if (!EnableBackup)
                {
                    MenuItemModify.Enabled = false;
                    MenuItemModify.ToolTipText = Common.Resource.Resource.noPopedom;
                }
                else if (dataGridViewCurr.SelectedCells.Count == 1)
                {
                    MenuItemModify.Enabled = true;
                    MenuItemModify.ToolTipText = "";
                }
                else
                {
                    MenuItemModify.Enabled = false;
                    MenuItemModify.ToolTipText = Common.Resource.Resource.selectOneTask;
                }

                
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Also returns true for an empty client map, which disables Add.
        /// </summary>
        private bool IsAllClientOffline()
        {
            foreach (KeyValuePair<string, Client> pair in _dicClient)
            {
                if (pair.Value.Connected)
                {
                    return false;
                }
            }
            return true;
        }

        private void btnSubShowWeek_Click(object sender, EventArgs e)
        {
            OnBtnSubShowWeek();
        }

        /// <summary>
        /// Stores the week mode in btnQuery.Text, then queries history. dtFrom is today's midnight
        /// and dtTo is seven days before it. OnQuery receives dtTo first, so the range runs from
        /// the earlier time to the later one.
        /// </summary>
        private void OnBtnSubShowWeek()
        {
            try
            {
                btnQuery.Text = btnSubShowWeek.Text;
                DateTime dtFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                DateTime dtTo = dtFrom.AddDays(-7);
                OnQuery(dtTo, dtFrom);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnSubMonth_Click(object sender, EventArgs e)
        {
            OnBtnSubMonth();
        }
        /// <summary>
        /// Like the week query, but the start is one month before today's midnight. For a day
        /// missing from the earlier month, AddMonths uses that month's last day.
        /// </summary>
        private void OnBtnSubMonth()
        {
            try
            {
                btnQuery.Text = btnSubMonth.Text;
                DateTime dtFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                DateTime dtTo = dtFrom.AddMonths(-1);
                OnQuery(dtTo, dtFrom);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnSubRange_Click(object sender, EventArgs e)
        {
            OnBtnSubRange();
        }
        /// <summary>
        /// Shows TimeRange and, on Yes, queries from 00:00:00 of the start date to 23:59:59 of the
        /// end date, so both whole days are included. btnQuery keeps the range text even when the
        /// dialog is cancelled.
        /// </summary>
        private void OnBtnSubRange()
        {
            try
            {
                btnQuery.Text = btnSubRange.Text;
                TimeRange timeQuery = new TimeRange();
                if (DialogResult.Yes == timeQuery.ShowDialog(this))
                {
                    DateTime dtFrom = new DateTime(timeQuery.DateTimeFrom().Year, timeQuery.DateTimeFrom().Month, timeQuery.DateTimeFrom().Day, 0, 0, 0);
                    DateTime dtTo = new DateTime(timeQuery.DateTimeTo().Year, timeQuery.DateTimeTo().Month, timeQuery.DateTimeTo().Day, 23, 59, 59);
                    OnQuery(dtFrom, dtTo);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            OnBtnQuery();
        }

        /// <summary>
        /// Runs the query mode named by btnQuery.Text again. In range mode this reopens the
        /// TimeRange dialog, and text that matches none of the three modes does nothing.
        /// </summary>
        private void OnBtnQuery()
        {
            try
            {
                if (btnQuery.Text == btnSubShowWeek.Text)
                {
                    OnBtnSubShowWeek();
                }
                else if (btnQuery.Text == btnSubMonth.Text)
                {
                    OnBtnSubMonth();
                }
                else if (btnQuery.Text == btnSubRange.Text)
                {
                    OnBtnSubRange();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the history tasks between the two times, sorts them by the history sort settings,
        /// and resizes the virtual grid.
        /// </summary>
        private void OnQuery(DateTime dtFrom, DateTime dtTo)
        {
            _isQueryed = true;
            List<BackupParam> listHis = BackupManagerHis.GetTaskRange(dtFrom, dtTo);
            _listHisTask = SortHistoryTask(listHis);
            dataGridViewHis.RowCount = _listHisTask.Count;
            dataGridViewHis.Invalidate();
        }

        /// <summary>
        /// Same toggle rule as the current grid: the same column flips direction, and a new column
        /// starts ascending.
        /// </summary>
        private void dataGridViewHis_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (_historySortCol == e.ColumnIndex)
                {
                    if (_historySort == ListSortDirection.Ascending)
                    {
                        _historySort = ListSortDirection.Descending;
                    }
                    else
                    {
                        _historySort = ListSortDirection.Ascending;
                    }
                }
                else
                {
                    _historySort = ListSortDirection.Ascending;
                }
                _historySortCol = e.ColumnIndex;
                _listHisTask = SortHistoryTask(_listHisTask);
                dataGridViewHis.RowCount = _listHisTask.Count;
                dataGridViewHis.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewHis_ColumnHeaderMouseDoubleClick" + ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same helpers as the current grid. The history grid has no result or next-time
        /// column, so only six of its columns have a helper, and colFillHis keeps the current
        /// order.
        /// </summary>
        private List<BackupParam> SortHistoryTask(List<BackupParam> listTask)
        {
            if (_historySortCol == colIndexHis.Index)
            {
                return SortByIndex(listTask, _historySort);
            }
            if (_historySortCol == colChlHis.Index)
            {
                return SortByChl(listTask, _historySort);
            }
            if (_historySortCol == colDirHis.Index)
            {
                return SortByPath(listTask, _historySort);
            }
            if (_historySortCol == colStartTimeHis.Index)
            {
                return SortByCreateTime(listTask, _historySort);
            }
            if (_historySortCol == colLastRunTimeHis.Index)
            {
                return SortByLastRunTime(listTask, _historySort);
            }
            if (_historySortCol == colStatusHis.Index)
            {
                return SortByStatus(listTask, _historySort);
            }
            return listTask;
        }
        /// <summary>
        /// Virtual-mode value source for the history grid. Unlike the current grid, it does not
        /// check for a null cell.
        /// </summary>
        private void dataGridViewHis_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }//防止表头出现对话框异常
                if (e.RowIndex >= _listHisTask.Count) { return; }
                BackupParam task = _listHisTask[e.RowIndex];
                if (e.ColumnIndex == colIndexHis.Index)
                {
                    // Numbers rows by display position, so the numbers stay 1, 2, 3 and so on
                    // after any sort.
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == colChlHis.Index)
                {
                    e.Value = task.ToString();
                }
                else if (e.ColumnIndex == colDirHis.Index)
                {
                    e.Value = task.BackupDir;
                }
                else if (e.ColumnIndex == colStartTimeHis.Index)
                {
                    e.Value = task.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else if (e.ColumnIndex == colLastRunTimeHis.Index)
                {
                    if (task.LastBackupTime != DateTime.MinValue)
                    {
                        e.Value = task.LastBackupTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
                else if (e.ColumnIndex == colStatusHis.Index)
                {
                    e.Value = BackupParam.Text(task.TaskStatuss);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Double-clicking a history row opens the task read-only. Header double-clicks give a
        /// negative row and are ignored.
        /// </summary>
        private void dataGridViewHis_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                ViewHisTaskInfo(e.RowIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same read-only dialog as ViewCurrTaskInfo, fed from the history list.
        /// </summary>
        private void ViewHisTaskInfo(int index)
        {
            if (index < 0) { return; }
            if (index >= _listHisTask.Count) { return; }
            Steps.BackupSet frm = new Steps.BackupSet(_sysConfig);
            frm.FormBorderStyle = FormBorderStyle.FixedSingle;
            frm.MinimizeBox = false;
            frm.MaximizeBox = false;
            frm.EnableEdit = false;
            frm.Set(_listHisTask[index]);
            frm.ShowDialog();
        }
        private delegate void deleteateRefreshHisStatus();
        /// <summary>
        /// Reloads history from any thread, passing itself to the UI thread with BeginInvoke when
        /// needed. It does nothing while the form is hidden, and nothing in range mode, because
        /// OnBtnQuery would reopen the TimeRange dialog there.
        /// </summary>
        private void RefreshHisStatus()
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                if (dataGridViewHis.InvokeRequired)
                {
                    if (!this.IsDisposed && this.IsHandleCreated)
                    {
                        this.BeginInvoke(new deleteateRefreshHisStatus(RefreshHisStatus));
                    }
                }
                else
                {
                    if (!this.Visible)
                    {
                        return;
                    }
                    if (btnQuery.Text == btnSubRange.Text)
                    {
                        return;
                    }
                    OnBtnQuery();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Both history items need a current cell.
        /// </summary>
        private void contextMenuStripHis_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (dataGridViewHis.CurrentCell == null)
                {
                    MenuItemViewTaskHis.Enabled = false;
                    MenuItemOpenFolderHis.Enabled = false;
                }
                else
                {
                    MenuItemViewTaskHis.Enabled = true;
                    MenuItemOpenFolderHis.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Unlike the current-task version, this selects the last backup file whenever it still
        /// exists, even if it lies outside BackupDir.
        /// </summary>
        private void MenuItemOpenFolderHis_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewHis.CurrentCell == null || dataGridViewHis.CurrentCell.RowIndex >= _listHisTask.Count)
                {
                    return;
                }
                BackupParam task = _listHisTask[dataGridViewHis.CurrentCell.RowIndex];
                System.Diagnostics.Process PlayProcess = new System.Diagnostics.Process();
                PlayProcess.StartInfo.FileName = "explorer";

                if (!string.IsNullOrWhiteSpace(task.LastBackupFilePath) && File.Exists(task.LastBackupFilePath))
                {
                    PlayProcess.StartInfo.Arguments = "/select," + task.LastBackupFilePath;
                }
                else
                {
                    PlayProcess.StartInfo.Arguments = Path.GetDirectoryName(task.BackupDir + "\\");

                }

                PlayProcess.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the task under the current history cell. The menu disables this item when there is
        /// no current cell.
        /// </summary>
        private void MenuItemViewTaskHis_Click(object sender, EventArgs e)
        {
            try
            {
                ViewHisTaskInfo(dataGridViewHis.CurrentCell.RowIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


    }
}
