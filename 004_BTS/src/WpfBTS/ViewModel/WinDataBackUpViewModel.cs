/*
 * A WPF view model for a backup window with two grids: current automatic backup tasks, and history
 * records. Rows come from BackupManager (current) and BackupManagerHis (history). Each refresh
 * renumbers the tasks, sorts them by the column code held in the sort fields, and wraps each one
 * in a BackUpParamModel row. A BackupDemo object created in the constructor raises status events
 * that trigger both refreshes. The commands edit BackupParam objects, call
 * BackupManager.SaveBackupSet, and then refresh, so the grids always reflect the saved state.
 * Dispose closes the BackupDemo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Resource;
using Infrastructure.Core;
using Infrastructure.Utils;
using WpfBTS.Models;
using WpfBTS.View;
using WpfCommon;
using WpfControl.Global;
using WpfControl.Utils;
using WpfStep.ViewModel;
using Application = System.Windows.Application;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace WpfBTS.ViewModel
{
    public class WinDataBackUpViewModel : IDisposable, INotifyPropertyChanged
    {
        #region 私有
        /// <summary>
        /// Taken from RuntimeData when the view model is constructed and passed on to the
        /// BackupDemo; nothing else in this class reads it.
        /// </summary>
        private SysConfigParam _sysConfig = null;
        /// <summary>
        /// Owned by this view model: created and started in the constructor and closed in Dispose.
        /// </summary>
        private BTSDALib.Download.BackupDemo _backupDemo = null;
        /// <summary>
        /// Row models bound to the current-task grid; replaced or updated in place by
        /// RefreshCurrentTask.
        /// </summary>
        private ThreadSafeObservableCollection<BackUpParamModel> _listTaskModel;
        private ThreadSafeObservableCollection<BackUpParamModel> _listHisTask;
        /// <summary>
        /// The focused row in the current grid. Several commands use it only as an enable gate and
        /// then act on every row whose IsSelected flag is set.
        /// </summary>
        private BackUpParamModel _curSelectItem;
        private BackUpParamModel _hisSelectItem;
        /// <summary>
        /// History query mode: 0 is the last seven days, 1 is the last month, 2 is the custom
        /// From/To range; RefreshHisTask ignores any other value.
        /// </summary>
        private int _queryTypeHis;
        private DateTime _queryHisTimeFrom;
        private DateTime _queryHisTimeTo;
        /// <summary>
        /// Column codes for sorting. The current grid uses codes 0 to 7 and the history grid uses
        /// codes 0 to 5, with different meanings for code 5. With these fields at their defaults (0
        /// and Ascending), both lists are ordered by Index ascending.
        /// </summary>
        private int _currSortCol;
        private int _historySortCol;
        private ListSortDirection _currSort;
        private ListSortDirection _historySort;
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The command getters build a new RelayCommand on every read, so raising PropertyChanged
        /// for a command name makes bindings fetch a fresh command and re-evaluate its enable
        /// condition against the new list.
        /// </summary>
        public ThreadSafeObservableCollection<BackUpParamModel> ListTask
        {
            get { return _listTaskModel; }
            set
            {
                if (Equals(ListTask, value)) return;
                _listTaskModel = value;
                RaisePropertyChanged(() => PauseCmd);
                RaisePropertyChanged(() => ContinueCmd);
                RaisePropertyChanged(() => AddCurCmd);
                RaisePropertyChanged(() => DeleteCurCmd);
                RaisePropertyChanged(() => ModifyCurCmd);
                RaisePropertyChanged(() => ImportCurCmd);
                RaisePropertyChanged(() => ListTask);
            }
        }
        public ThreadSafeObservableCollection<BackUpParamModel> ListHisTask
        {
            get { return _listHisTask; }
            set
            {
                if (Equals(ListHisTask, value)) return;
                _listHisTask = value;
                RaisePropertyChanged(() => ListHisTask);
            }
        }
        /// <summary>
        /// Changing the focused row re-raises every command whose CanExecute tests CurSelectItem,
        /// so buttons enable or disable as soon as a row is focused or cleared.
        /// </summary>
        public BackUpParamModel CurSelectItem
        {
            get { return _curSelectItem; }
            set
            {
                if (Equals(_curSelectItem, value)) return;
                _curSelectItem = value;
                RaisePropertyChanged(() => PauseCmd);
                RaisePropertyChanged(() => ContinueCmd);
                RaisePropertyChanged(() => DeleteCurCmd);
                RaisePropertyChanged(() => ModifyCurCmd);
                RaisePropertyChanged(() => ShowTaskInfoCurCmd);
                RaisePropertyChanged(() => OpenFolderCurCmd);
                RaisePropertyChanged(() => CurSelectItem);
            }
        }
        /// <summary>
        /// Re-raises the two history commands gated on HisSelectItem, for the same rebinding reason
        /// as CurSelectItem.
        /// </summary>
        public BackUpParamModel HisSelectItem
        {
            get { return _hisSelectItem; }
            set
            {
                if (Equals(_hisSelectItem, value)) return;
                _hisSelectItem = value;
                RaisePropertyChanged(() => ShowTaskInfoHisCmd);
                RaisePropertyChanged(() => OpenFolderHisCmd);
                RaisePropertyChanged(() => HisSelectItem);
            }
        }
        /// <summary>
        /// Reading this is how RefreshHisTask chooses its date range; changing it raises the search
        /// command so the binding is refreshed.
        /// </summary>
        public int QueryTypeHis
        {
            get { return _queryTypeHis; }
            set
            {
                if (_queryTypeHis == value) return;
                _queryTypeHis = value;
                RaisePropertyChanged(() => SearchHisTaskCmd);
                RaisePropertyChanged(() => DeleteCurCmd);
                RaisePropertyChanged(() => QueryTypeHis);
            }
        }
        /// <summary>
        /// Only the custom mode (QueryTypeHis 2) reads this value, and only its date part is used.
        /// </summary>
        public DateTime QueryHisTimeFrom
        {
            get { return _queryHisTimeFrom; }
            set
            {
                if (Equals(_queryHisTimeFrom, value)) return;
                _queryHisTimeFrom = value;
                RaisePropertyChanged(() => SearchHisTaskCmd);
                RaisePropertyChanged(() => DeleteCurCmd);
                RaisePropertyChanged(() => QueryHisTimeFrom);
            }
        }
        public DateTime QueryHisTimeTo
        {
            get { return _queryHisTimeTo; }
            set
            {
                if (Equals(_queryHisTimeTo, value)) return;
                _queryHisTimeTo = value;
                RaisePropertyChanged(() => SearchHisTaskCmd);
                RaisePropertyChanged(() => DeleteCurCmd);
                RaisePropertyChanged(() => QueryHisTimeTo);
            }
        }

        /// <summary>
        /// The sorted BackupParam list from the last RefreshCurrentTask. Its order matches ListTask
        /// row for row, because the rows are built from it in the same order.
        /// </summary>
        private List<BackupParam> _listTask = new List<BackupParam>();

        /// <summary>
        /// Sets up the default history range to cover the past day, then creates and starts the
        /// backup worker with the runtime client maps, the config and this assembly's version
        /// string.
        /// </summary>
        public WinDataBackUpViewModel()
        {
            // These go through the property setters, but nothing is subscribed yet, so the raised
            // notifications reach no one.
            QueryHisTimeFrom = DateTime.Now.AddDays(-1);
            QueryHisTimeTo = DateTime.Now;
            _sysConfig = RuntimeData.SysConfig;

            _backupDemo = new BTSDALib.Download.BackupDemo(IntPtr.Zero, RuntimeData.ClientsDic, RuntimeData.ClientsDic9, _sysConfig, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), null);
            // Handlers are attached before Start, so any status event raised once the worker
            // starts reaches this view model.
            _backupDemo.RefreshCurrStatus += _backupDemo_RefreshCurrStatus; ;
            _backupDemo.RefreshHisStatus += _backupDemo_RefreshHisStatus;
            _backupDemo.Start();
        }

        /// <summary>
        /// Both handlers rebuild their grid from the managers' stored data; the event arguments
        /// carry nothing that is used.
        /// </summary>
        private void _backupDemo_RefreshCurrStatus(object sender, EventArgs e)
        {
            RefreshCurrentTask();
        }

        private void _backupDemo_RefreshHisStatus(object sender, EventArgs e)
        {
            RefreshHisTask();
        }

        /// <summary>
        ///     刷新现有任务
        /// </summary>
        public void RefreshCurrentTask()
        {
            // Numbers tasks 1..n in the order BackupManager returns them. This happens before
            // sorting, so Index records the manager's order, and sorting by Index ascending
            // restores it.
            List<BackupParam> listTask = BackupManager.GetAllTask();
            int i = 1;
            foreach (BackupParam item in listTask)
            {
                item.Index = i++;
            }

            // The sorted list is kept in _listTask, and the rows are built from it in the same
            // order.
            _listTask = SortCurrTask(listTask);
            var listViewItem = _listTask.Select(item => new BackUpParamModel(item)).ToList();

            int newCount = listViewItem.Count;
            // On the first call ListTask is null, so the comparison against null is true and a
            // collection is created. A change in count (for example 3 rows becoming 4) also
            // replaces the collection, which raises the command notifications in the ListTask
            // setter.
            if (newCount != ListTask?.Count)
            {
                ListTask = new ThreadSafeObservableCollection<BackUpParamModel>(listViewItem);
            }
            else if (ListTask.Count > 0)
            {
                // When the count is unchanged, the existing row objects are reused. Each row gets
                // the task now at its position and is told to Refresh. CurSelectItem still points
                // to a row in the grid, but after a re-sort that row may show a different task.
                for (int j = 0; j < ListTask.Count; j++)
                {
                    ListTask[j].BackupParam = listViewItem[j].BackupParam;
                    ListTask[j].Refresh();
                }
            }
        }

        /// <summary>
        /// 刷新历史任务
        /// </summary>
        public void RefreshHisTask()
        {
            try
            {
                // Dispatches on QueryTypeHis. Every branch finally replaces ListHisTask, and any
                // exception is logged rather than shown.
                if (QueryTypeHis == 0)//周
                {
                    OnQueryHisWeek();
                }
                else if (QueryTypeHis == 1)//月
                {
                    OnQueryHisMonth();
                }
                else if (QueryTypeHis == 2)//自定义
                {
                    OnQueryHisRange();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        private void OnQueryHisWeek()
        {
            try
            {
                // dt0 is today at 00:00, so the range runs from midnight seven days ago to the
                // start of today, not to the current moment.
                DateTime dt0 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                DateTime dt1 = dt0.AddDays(-7);
                OnQueryHis(dt1, dt0);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnQueryHisMonth()
        {

            try
            {
                DateTime dt0 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                // AddMonths clamps the day of month. Asked on the 31st after a 30-day month, it
                // yields the 30th of that month at 00:00.
                DateTime dt1 = dt0.AddMonths(-1);
                OnQueryHis(dt1, dt0);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnQueryHisRange()
        {

            try
            {
                // Widens the picked dates to whole days: From starts at 00:00:00 and To ends at
                // 23:59:59, so equal dates cover one full day. The two values are not swapped if
                // From is later than To.
                DateTime dt0 = new DateTime(QueryHisTimeFrom.Year, QueryHisTimeFrom.Month, QueryHisTimeFrom.Day, 0, 0, 0);
                DateTime dt1 = new DateTime(QueryHisTimeTo.Year, QueryHisTimeTo.Month, QueryHisTimeTo.Day, 23, 59, 59);
                OnQueryHis(dt0, dt1);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnQueryHis(DateTime dtFrom, DateTime dtTo)
        {
            // Loads the history records in the range, sorts them by the history column settings,
            // and always replaces the whole collection.
            List<BackupParam> listBackupParam = BackupManagerHis.GetTaskRange(dtFrom, dtTo);
            // Unlike current tasks, history is sorted first and numbered afterwards. Index sorting
            // uses the Index values as loaded, and the renumbering then gives 1..n in display
            // order.
            List<BackupParam> listTask = SortHistoryTask(listBackupParam);

            int i = 1;
            foreach (BackupParam item in listTask)
            {
                item.Index = i++;
            }

            var listViewItem = listTask.Select(item => new BackUpParamModel(item)).ToList();
            // A new collection is assigned on every query, so HisSelectItem keeps a reference to a
            // row that is no longer in the grid.
            ListHisTask = new ThreadSafeObservableCollection<BackUpParamModel>(listViewItem);
        }

        private List<BackupParam> SortCurrTask(List<BackupParam> listTask)
        {
            // Column codes: 0 index, 1 channel, 2 path, 3 create time, 4 last run time, 5 last
            // result, 6 next time, 7 status. An unknown code returns the list unsorted.
            if (_currSortCol == 0)//序号
            {
                return SortByIndex(listTask, _currSort);
            }
            if (_currSortCol == 1)//通道
            {
                return SortByChl(listTask, _currSort);
            }
            if (_currSortCol == 2)//路径
            {
                return SortByPath(listTask, _currSort);
            }
            if (_currSortCol == 3)//创建时间
            {
                return SortByCreateTime(listTask, _currSort);
            }
            if (_currSortCol == 4)//上次备份时间
            {
                return SortByLastRunTime(listTask, _currSort);
            }
            if (_currSortCol == 5)//上次结果
            {
                return SortByLastResult(listTask, _currSort);
            }
            if (_currSortCol == 6)//下次备份时间
            {
                return SortByNextTime(listTask, _currSort);
            }
            if (_currSortCol == 7)//状态
            {
                return SortByStatus(listTask, _currSort);
            }
            return listTask;
        }

        /// <summary>
        /// Every sort helper returns a new list and ends its key chain on Index, so ties keep a
        /// fixed order. Descending reverses the tie-breaker as well.
        /// </summary>
        private List<BackupParam> SortByIndex(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.Index).ToList();
        }

        private List<BackupParam> SortByChl(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                // Channel order is a compound key: device, then unit, then channel, then test,
                // then index. Rows from the same device group together.
                return listTask.OrderBy(table => table.DevID).ThenBy(table => table.UnitID).ThenBy(table => table.ChlID).ThenBy(table => table.TestID).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.DevID).ThenByDescending(table => table.UnitID).ThenByDescending(table => table.ChlID).ThenByDescending(table => table.TestID).ThenByDescending(table => table.Index).ToList();
        }

        private List<BackupParam> SortByPath(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                // Strings are compared with LINQ's default comparer, and a null BackupDir sorts
                // before any text in ascending order.
                return listTask.OrderBy(table => table.BackupDir).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.BackupDir).ThenByDescending(table => table.Index).ToList();
        }

        private List<BackupParam> SortByCreateTime(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.CreateTime).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.CreateTime).ThenByDescending(table => table.Index).ToList();
        }

        private List<BackupParam> SortByLastRunTime(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.LastBackupTime).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.LastBackupTime).ThenByDescending(table => table.Index).ToList();
        }

        private List<BackupParam> SortByLastResult(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.LastBackupResult).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.LastBackupResult).ThenByDescending(table => table.Index).ToList();
        }
        private List<BackupParam> SortByNextTime(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                // OrderBy evaluates the key once per element, so GetNextBackupTime is called n
                // times for each sort, and the results reflect the time of the refresh.
                return listTask.OrderBy(table => table.GetNextBackupTime()).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.GetNextBackupTime()).ThenByDescending(table => table.Index).ToList();
        }

        private List<BackupParam> SortByStatus(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.TaskStatuss).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.TaskStatuss).ThenByDescending(table => table.Index).ToList();
        }

        //历史排序
        private List<BackupParam> SortHistoryTask(List<BackupParam> listTask)
        {
            // History codes 0 to 4 mean the same as for current tasks, but 5 is status here
            // because history has no last-result or next-time column. Other codes leave the list
            // unsorted.
            if (_historySortCol == 0)//序号
            {
                return SortByIndex(listTask, _historySort);
            }
            if (_historySortCol == 1)//通道
            {
                return SortByChl(listTask, _historySort);
            }
            if (_historySortCol == 2)//路径
            {
                return SortByPath(listTask, _historySort);
            }
            if (_historySortCol == 3)//创建时间
            {
                return SortByCreateTime(listTask, _historySort);
            }
            if (_historySortCol == 4)//上次备份时间
            {
                return SortByLastRunTime(listTask, _historySort);
            }
            if (_historySortCol == 5)//状态
            {
                return SortByStatus(listTask, _historySort);
            }
            return listTask;
        }
        /// <summary>
        ///     查询历史任务
        /// </summary>
        public ICommand SearchHisTaskCmd
        {
            get
            {
                // With no CanExecute delegate the search is always enabled. It simply reruns the
                // query chosen by QueryTypeHis.
                return new RelayCommand(() =>
                {
                    RefreshHisTask();
                }, null);
            }
        }

        /// <summary>
        ///     暂停
        /// </summary>
        public ICommand PauseCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (CurSelectItem == null)
                        {
                            return;
                        }
                        //自动备份--暂停
                        List<BackupParam> listSelect = ListTask.Where(p => p.IsSelected).Select(p => p.BackupParam).ToList();
                        // Pauses every row whose IsSelected flag is set, not only the focused row.
                        // CurSelectItem only gates the command.
                        if (listSelect != null && listSelect.Count > 0)
                        {
                            foreach (BackupParam item in listSelect)
                            {
                                // Only running tasks are switched and logged, so pausing an
                                // already paused task writes no second log line.
                                if (item.IsPaused == false)
                                {
                                    item.IsPaused = true;
                                    LogFile.LogHit($"暂停任务:{item}");
                                }
                            }
                        }
                        // Saved and refreshed even when no row was selected, in which case the
                        // save writes the unchanged set.
                        BackupManager.SaveBackupSet();
                        RefreshCurrentTask();
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }, () => CurSelectItem != null);
            }
        }

        /// <summary>
        ///     继续
        /// </summary>
        public ICommand ContinueCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (CurSelectItem == null)
                        {
                            return;
                        }
                        //自动备份--继续
                        List<BackupParam> listSelect = ListTask.Where(p => p.IsSelected).Select(p => p.BackupParam).ToList();
                        if (listSelect != null && listSelect.Count > 0)
                        {
                            foreach (BackupParam item in listSelect)
                            {
                                // Mirror of pause: only paused tasks are resumed and logged.
                                if (item.IsPaused == true)
                                {
                                    item.IsPaused = false;
                                    LogFile.LogHit($"继续任务:{item}");
                                }
                            }
                        }
                        BackupManager.SaveBackupSet();
                        RefreshCurrentTask();
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }, () => CurSelectItem != null);
            }
        }

        /// <summary>
        ///     新增
        /// </summary>  
        public ICommand AddCurCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        AutoBackUpViewModel auto = new AutoBackUpViewModel(null);
                        auto.StartType = AutoBackStartType.Add;
                        auto.ServerList = new List<string>();
                        // The new task can only target a connected server. The dialog's server
                        // list holds the SvrIP of each connected client, and the first one is
                        // preselected.
                        foreach (Network.Client client in RuntimeData.Clients)
                        {
                            if (client.Connected)
                            {
                                auto.ServerList.Add(client.SvrIP);
                            }
                        }
                        // With no connected server the command logs an error and returns without
                        // opening the dialog.
                        if (auto.ServerList.Count <= 0)
                        {
                            LogFile.LogErr("有效服务器IP数量为空");
                            return;
                        }
                        auto.SelectServer = auto.ServerList.FirstOrDefault();
                        //View
                        WinAutoBackup autoView = new WinAutoBackup() { DataContext = auto };
                        // The dialog edits the auto view model. A result of false or null means
                        // the user cancelled, and nothing is added.
                        bool? res = autoView.ShowDialog();
                        if (res == true)
                        {
                            // Expands the dialog's choice into concrete channels. Convert.ToInt32
                            // throws on non-numeric IDs, and that exception ends in the catch
                            // below, where it is logged.
                            List<Channel> listChl = Common.MySql.GetCurrChl(auto.SelectServer, auto.SelectDevType, Convert.ToInt32(auto.DevID), Convert.ToInt32(auto.UnitID), Convert.ToInt32(auto.ChlID));
                            //自动备份--新增
                            List<BackupParam> listExist = new List<BackupParam>();
                            string existStr = string.Empty;
                            int existCount = 0;
                            List<Channel> listAdd = new List<Channel>();
                            foreach (Channel channel in listChl)
                            {
                                BackupParam bp = BackupManager.GetParam(channel.SvrIP, channel.DevType, channel.DevID, channel.UnitID, channel.ChlID);
                                // A channel counts as existing only if a task is found for its
                                // server, device type, device, unit and channel and that task also
                                // has the channel's TestID. A different TestID sends the channel
                                // to the add list.
                                if (bp != null && bp.TestID == channel.TestID)
                                {
                                    // The message lists at most 20 existing tasks. For 25
                                    // duplicates the text is 20 names joined by "、" followed by a
                                    // single "..."; the 21st adds the ellipsis and later ones add
                                    // nothing.
                                    if (existCount == 20)
                                    {
                                        existStr += "...";
                                    }
                                    else if (existCount < 20)
                                    {
                                        existStr += $"{bp}、";
                                    }
                                    listExist.Add(bp);
                                    existCount++;
                                }
                                else
                                {
                                    listAdd.Add(channel);
                                }
                            }
                            if (listExist.Count > 0)
                            {
                                // The final "、" is trimmed from the list of names before it is put
                                // into the resource message that asks what to do with the
                                // duplicates.
                                var result = MessageBoxEx.Show(string.Format(Resource1.backupTaskExist, existStr.TrimEnd('、')), Resource.ask, null, MessageBoxButton.YesNo, MessageBoxType.Question);
                                if (result == MessageBoxResult.Cancel)
                                {
                                    //不继续
                                    return;
                                }
                                else if (result == MessageBoxResult.Yes)
                                {
                                    //修改已存在
                                    foreach (BackupParam item in listExist)
                                    {
                                        // Each existing task is passed to auto.GetTask, the same
                                        // call the modify command uses to apply the dialog's
                                        // result to a task. If the duplicates are ignored, the
                                        // existing tasks are left as they are.
                                        auto.GetTask(item);
                                    }
                                }
                                else
                                {
                                    //忽略重复
                                }
                            }
                            foreach (Channel item in listAdd)
                            {
                                // Each new channel is added with the dialog's BackupParam as the
                                // template and the channel's own TestID.
                                BackupManager.AddTask(auto.BackupParam, item, item.TestID);
                            }

                            // SetDefault is given the dialog's parameters before the set is saved
                            // and the grid refreshed.
                            BackupManager.SetDefault(auto.BackupParam);
                            BackupManager.SaveBackupSet();
                            RefreshCurrentTask();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }, null);
            }
        }

        /// <summary>
        ///     删除
        /// </summary>
        public ICommand DeleteCurCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (CurSelectItem == null)
                        {
                            return;
                        }
                        //自动备份--删除
                        List<BackupParam> listSelect = ListTask.Where(p => p.IsSelected).Select(p => p.BackupParam).ToList();
                        if (listSelect != null && listSelect.Count > 0)
                        {
                            foreach (BackupParam item in listSelect)
                            {
                                // The status is set to Delete before the task leaves the manager
                                // and is copied to history, so the history record shows it as
                                // deleted.
                                item.TaskStatuss = BackupParam.TaskStatus.Delete;
                                BackupManager.DelTask(item);
                                LogFile.LogHit($"自动备份手动删除任务:{item}");
                            }
                        }
                        // Runs after the loop, moving the selected tasks into history. Both grids
                        // are then refreshed, because a deletion changes both lists.
                        BackupManagerHis.AddTaskRange(listSelect);
                        BackupManager.SaveBackupSet();
                        RefreshCurrentTask();
                        RefreshHisTask();
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }, () => CurSelectItem != null);
            }
        }

        /// <summary>
        ///     修改
        /// </summary>
        public ICommand ModifyCurCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (CurSelectItem == null)
                        {
                            return;
                        }
                        //自动备份--修改
                        AutoBackUpViewModel auto = new AutoBackUpViewModel(CurSelectItem.BackupParam.Clone(true));
                        auto.StartType = AutoBackStartType.Modify;

                        WinAutoBackup autoView = new WinAutoBackup() { DataContext = auto };
                        bool? res = autoView.ShowDialog();

                        if (res == true)
                        {
                            // Only after OK is the dialog's result applied to the live task
                            // through GetTask, then saved and shown.
                            auto.GetTask(CurSelectItem.BackupParam);
                            BackupManager.SaveBackupSet();
                            RefreshCurrentTask();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }, () => CurSelectItem != null);
            }
        }


        /// <summary>
        ///     查看现有任务参数
        /// </summary>
        public ICommand ShowTaskInfoCurCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (CurSelectItem == null)
                        {
                            return;
                        }
                        // A view-only dialog on a clone; its result is ignored and nothing is
                        // saved.
                        AutoBackUpViewModel auto = new AutoBackUpViewModel(CurSelectItem.BackupParam.Clone(true));
                        auto.StartType = AutoBackStartType.ShowModify;
                        //View
                        WinAutoBackup autoView = new WinAutoBackup() { DataContext = auto };
                        autoView.ShowDialog();

                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }, () => CurSelectItem != null);
            }
        }

        /// <summary>
        ///     查看现有任务备份路径
        /// </summary>
        public ICommand OpenFolderCurCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (CurSelectItem == null)
                        {
                            return;
                        }
                        var select = CurSelectItem;
                        Process explorerPath = new Process();
                        explorerPath.StartInfo.FileName = "explorer";
                        // Explorer selects the last backup file only if that file exists and its
                        // folder string equals BackupDir exactly. For example, with BackupDir
                        // "C:\Backup\" and a file in "C:\Backup", the strings differ and the
                        // folder itself is opened. Appending "\" before GetDirectoryName makes
                        // "C:\Backup" open as the folder itself rather than its parent.
                        if (!string.IsNullOrWhiteSpace(select.BackupParam.LastBackupFilePath) && System.IO.File.Exists(select.BackupParam.LastBackupFilePath) && Equals(select.BackupParam.BackupDir, System.IO.Path.GetDirectoryName(select.BackupParam.LastBackupFilePath)))
                        {
                            //打开文件所在目录并定位文件
                            explorerPath.StartInfo.Arguments = @"/select," + select.BackupParam.LastBackupFilePath;
                        }
                        else
                        {
                            //打开备份目录
                            explorerPath.StartInfo.Arguments = System.IO.Path.GetDirectoryName(select.BackupParam.BackupDir + @"\");
                        }

                        // Start launches explorer and returns; explorer's exit code is not read.
                        explorerPath.Start();
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }, () => CurSelectItem != null);
            }
        }

        /// <summary>
        ///     导入
        /// </summary>
        public ICommand ImportCurCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        //自动备份--导入
                        OpenFileDialog dlg = new OpenFileDialog();
                        // The last import folder is kept in BTS.ini under the key backupImport and
                        // is used as the starting folder when it still exists.
                        string dir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "backupImport", "", 1024);
                        if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                        {
                            dlg.InitialDirectory = dir;
                        }

                        dlg.Filter = "*.config,*.ini|*.config;*.ini";

                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "backupImport", System.IO.Path.GetDirectoryName(dlg.FileName));
                            BackupSetConfig backupConfig = null;
                            string extString = System.IO.Path.GetExtension(dlg.FileName);
                            // The extension test is case-insensitive because of ToLower. ".ini"
                            // files go through the legacy parser below, and anything else is
                            // loaded by BackupManager.
                            if (extString.ToLower() == ".ini")
                            {
                                backupConfig = LoadIniBackupFile(dlg.FileName);
                            }
                            else
                            {
                                backupConfig = BackupManager.LoadBackupSet(dlg.FileName);
                            }

                            // Both loaders signal an unusable file with null, which shows a load
                            // error and imports nothing.
                            if (backupConfig == null)
                            {
                                MessageBoxEx.ShowError(Resource.loadFailed, Resource.error);
                                return;
                            }

                            List<Tuple<BackupParam, BackupParam>> listExist = new List<Tuple<BackupParam, BackupParam>>();
                            string existStr = string.Empty;
                            int existCount = 0;
                            List<BackupParam> listAdd = new List<BackupParam>();
                            foreach (BackupParam item in backupConfig.ListBackup)
                            {
                                BackupParam bp = BackupManager.GetParam(item.SvrIP, item.DeviceType, item.DevID, item.UnitID, item.ChlID);
                                // Duplicates are matched the same way as in the add command: the
                                // same channel key plus an equal TestID. Each pair keeps the
                                // existing task first and the imported one second.
                                if (bp != null && bp.TestID == item.TestID)
                                {

                                    if (existCount == 20)
                                    {
                                        existStr += "...";
                                    }
                                    else if (existCount < 20)
                                    {
                                        existStr += $"{bp}、";
                                    }
                                    listExist.Add(new Tuple<BackupParam, BackupParam>(bp, item));
                                    existCount++;
                                }
                                else
                                {
                                    listAdd.Add(item);
                                }
                            }
                            if (listExist.Count > 0)
                            {
                                // Yes overwrites the existing tasks, No adds only the new ones,
                                // and Cancel aborts the whole import before anything is added.
                                var result = MessageBoxEx.Show(string.Format(Resource1.backupTaskExist, existStr.TrimEnd('、')), Resource.ask, null, MessageBoxButton.YesNoCancel, MessageBoxType.Question);
                                if (result == MessageBoxResult.Cancel)
                                {
                                    //不继续
                                    return;
                                }
                                else if (result == MessageBoxResult.Yes)
                                {
                                    //修改已存在
                                    foreach (Tuple<BackupParam, BackupParam> item in listExist)
                                    {
                                        // Copies only this fixed set of settings from the imported
                                        // task to the existing one. Identity fields and run
                                        // history such as last backup time are kept.
                                        item.Item1.BackupDir = item.Item2.BackupDir;
                                        item.Item1.FileNameTypee = item.Item2.FileNameTypee;
                                        item.Item1.CustomFileName = item.Item2.CustomFileName;
                                        item.Item1.AddTimeWhenRepeat = item.Item2.AddTimeWhenRepeat;
                                        item.Item1.FileTypee = item.Item2.FileTypee;
                                        item.Item1.BackupTypee = item.Item2.BackupTypee;
                                        item.Item1.OnTimeInterval = item.Item2.OnTimeInterval;
                                        item.Item1.FixedTime = item.Item2.FixedTime;
                                        item.Item1.FreeTime = item.Item2.FreeTime;
                                        item.Item1.LastSeqID = item.Item2.LastSeqID;
                                    }
                                }
                                else
                                {
                                    //忽略重复
                                }
                            }
                            foreach (BackupParam item in listAdd)
                            {
                                Channel channel = new Channel();
                                channel.SvrIP = item.SvrIP;
                                channel.DevType = item.DeviceType;
                                // These are unchecked narrowing casts: a DevID above 65535 or a
                                // UnitID above 255 wraps around, so a UnitID of 300 becomes 44.
                                channel.DevID = (ushort)item.DevID;
                                channel.UnitID = (byte)item.UnitID;
                                channel.ChlID = item.ChlID;
                                BackupManager.AddTask(item, channel, item.TestID);
                            }

                            // A single save covers both the overwritten and the added tasks.
                            BackupManager.SaveBackupSet();
                            RefreshCurrentTask();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                        // Unlike most commands here, import failures are also shown to the user
                        // with the exception message.
                        MessageBoxEx.ShowError($"{Resource.importFailed}:{ex.Message}", Resource.error);
                    }
                }, null);
            }
        }

        /// <summary>
        ///     导出
        /// </summary>
        public ICommand ExportCurCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        //自动备份--导出
                        SaveFileDialog dlg = new SaveFileDialog();
                        // The export folder is kept under its own BTS.ini key, separate from the
                        // import folder.
                        string dir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BackupExport", "", 1024);
                        if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                        {
                            dlg.InitialDirectory = dir;
                        }

                        dlg.Filter = "*.config|*.config";
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Writes the current task set to the chosen path. The folder is
                            // remembered only after the save succeeds, so a failed export keeps
                            // the previous folder.
                            BackupManager.SaveBackupSet(dlg.FileName);
                            IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BackupExport", System.IO.Path.GetDirectoryName(dlg.FileName));
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                        MessageBoxEx.ShowError($"{Resource.exportFailed}:{ex.Message}", Resource.error);
                    }

                }, null);
            }
        }

        /// <summary>
        ///     查看历史任务参数
        /// </summary>
        public ICommand ShowTaskInfoHisCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (HisSelectItem == null)
                        {
                            return;
                        }

                        // Same view-only dialog as for current tasks, opened on a clone of the
                        // history record.
                        AutoBackUpViewModel auto = new AutoBackUpViewModel(HisSelectItem.BackupParam.Clone(true));
                        auto.StartType = AutoBackStartType.ShowModify;
                        //View
                        WinAutoBackup autoView = new WinAutoBackup() { DataContext = auto };
                        autoView.ShowDialog();

                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }, () => HisSelectItem != null);
            }
        }

        /// <summary>
        ///     查看历史任务备份路径
        /// </summary>
        public ICommand OpenFolderHisCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    try
                    {
                        if (HisSelectItem == null)
                        {
                            return;
                        }
                        var select = HisSelectItem;
                        Process explorerPath = new Process();
                        explorerPath.StartInfo.FileName = "explorer";
                        // Unlike the current-task version, this has no BackupDir check: the file
                        // is selected whenever it exists, wherever it lies.
                        if (!string.IsNullOrWhiteSpace(select.BackupParam.LastBackupFilePath) && System.IO.File.Exists(select.BackupParam.LastBackupFilePath))
                        {
                            //打开文件所在目录并定位文件
                            explorerPath.StartInfo.Arguments = @"/select," + select.BackupParam.LastBackupFilePath;
                        }
                        else
                        {
                            //打开备份目录
                            explorerPath.StartInfo.Arguments = System.IO.Path.GetDirectoryName(select.BackupParam.BackupDir + @"\");
                        }

                        explorerPath.Start();
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }, () => HisSelectItem != null);
            }
        }

        #region private
        private BackupSetConfig LoadIniBackupFile(string strPath)
        {
            // The file is accepted only if BACKUPSETTING/TASKNUM holds an unsigned integer;
            // otherwise the error is logged and null is returned.
            string strValue = IniFile.Read(strPath, "BACKUPSETTING", "TASKNUM", "", 1024);
            if (string.IsNullOrWhiteSpace(strValue) || !ValueValidate.IsUInt(strValue))
            {
                LogFile.LogErr($"文件{strPath}不是备份任务文件");
                return null;
            }
            // Tasks are read from keys TASK1 to TASKn. A missing key reads as empty text, which
            // splits into one field and is skipped below.
            int taskCount = int.Parse(strValue);
            BackupSetConfig backSetConfig = new BackupSetConfig();
            for (int i = 0; i < taskCount; i++)
            {
                string taskKey = "TASK" + (i + 1);
                string strTask = IniFile.Read(strPath, "BACKUPSETTING", taskKey, "", 1024);
                string[] arrValue = strTask.Split(',');
                // Fewer than 20 comma fields is logged and that task is skipped; the rest of the
                // file is still imported.
                if (arrValue.Count() < 20)
                {
                    LogFile.LogErr($"任务{taskKey}={strTask}参数个数错误");
                    continue;
                }

                BackupParam param = new BackupParam();
                
                // The type starts as Manual, and the flags read further on are OR-ed onto it.
                param.BackupTypee = BackupParam.BackupType.Manual;

                int m = 0;
                param.SvrIP = arrValue[m++];
                int value = 0;
                // When int.TryParse fails it sets value to 0, so a non-numeric field becomes 0
                // instead of keeping the previous field's number.
                int.TryParse(arrValue[m++], out value);
                param.DeviceType = (DevType.type)value;
                int.TryParse(arrValue[m++], out value);
                param.DevID = value;
                int.TryParse(arrValue[m++], out value);
                param.UnitID = value;
                int.TryParse(arrValue[m++], out value);
                param.ChlID = value;
                int.TryParse(arrValue[m++], out value);
                // A negative number wraps when cast to uint, so "-1" becomes 4294967295.
                param.TestID = (uint)value;
                int.TryParse(arrValue[m++], out value);
                param.LastSeqID = (uint)value;
                // Fields 7, 8 and 9 are skipped; BackupDir is field 10.
                m++;
                m++;
                m++;

                param.BackupDir = arrValue[m++];
                int.TryParse(arrValue[m++], out value);
                // Field 11: 1 selects the channel-based file name, and every other value gives
                // Custom.
                if (value == 1)
                {
                    param.FileNameTypee = BackupParam.FileNameType.Channel;
                }
                else if (value == 2)
                {
                    param.FileNameTypee = BackupParam.FileNameType.Custom;
                }
                else
                {
                    param.FileNameTypee = BackupParam.FileNameType.Custom;
                }
                param.CustomFileName = arrValue[m++];
                int.TryParse(arrValue[m++], out value);
                // Field 13: 0 turns time-appending off, and any other number turns it on.
                if (value == 0)
                {
                    param.AddTimeWhenRepeat = false;
                }
                else
                {
                    param.AddTimeWhenRepeat = true;
                }
                int.TryParse(arrValue[m++], out value);
                // Fields 14 and 15 add the Time and Fixed flags when non-zero, so a line can carry
                // both.
                if (value != 0)
                {
                    param.BackupTypee |= BackupParam.BackupType.Time;
                }
                int.TryParse(arrValue[m++], out value);
                if (value != 0)
                {
                    param.BackupTypee |= BackupParam.BackupType.Fixed;
                }

                // Field 16 is the interval; field 17 is skipped.
                int.TryParse(arrValue[m++], out value);//OnTimeInterval
                param.OnTimeInterval = value;
                m++;

                // Field 18: 0 means AVIFile and anything else H264. Field 19 sets
                // FreeBackupAlready when non-zero.
                int.TryParse(arrValue[m++], out value);
                if (value == 0)
                {
                    param.FileTypee = BackupParam.FileType.AVIFile;
                }
                else
                {
                    param.FileTypee = BackupParam.FileType.H264;
                }

                int.TryParse(arrValue[m++], out value);
                if (value != 0)
                {
                    param.FreeBackupAlready = true;
                }

                // The Free flag is optional field 20. A line with exactly 20 fields stops before
                // it and the flag stays off.
                if (m < arrValue.Length)
                {
                    int.TryParse(arrValue[m++], out value);
                    if (value != 0)
                    {
                        param.BackupTypee |= BackupParam.BackupType.Free;
                    }
                }

                // Only fully parsed lines reach the list, so the result can hold fewer tasks than
                // TASKNUM.
                backSetConfig.ListBackup.Add(param);
            }

            return backSetConfig;
        }

        /// <summary>
        /// Takes the property name from a lambda such as () =&gt; ListTask. A body that is not a
        /// member access raises nothing.
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            MemberExpression memberExpression = propertyExpression.Body as MemberExpression;
            if (memberExpression == null) return;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(memberExpression.Member.Name));
        }
        #endregion
        #region  IDisposeable

        /// <summary>
        /// Closes the backup worker if it was created.
        /// </summary>
        public void Dispose()
        {
            _backupDemo?.Close();
        }
        #endregion
    }
}
