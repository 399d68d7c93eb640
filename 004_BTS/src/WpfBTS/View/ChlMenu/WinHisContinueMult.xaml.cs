/*
 * Continues several channels at once. One HisContinueMultItem row is built per task from a
 * HisContinueMultLoading helper, then a background thread runs InitAllTask. OK starts a second
 * thread that runs RunAllTask. The helper's OnRefreshStatus event renumbers and refreshes every
 * row. When the run ends, the window closes itself if every task is still in wait status;
 * otherwise the Cancel button becomes Close and a success tip appears. Closing asks before
 * aborting an active run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using Common;
using Common.Resource;
using WpfControl;
using WpfControl.Controls;
using WpfControl.Global;
using BTSDALib;
using WpfControl.Utils;
using Upgrade;
using System.Collections.ObjectModel;
using WpfControl.Model;
using WpfBTS.Models;
using WpfBTS.ViewModel;
using BTS.ViewModel;


namespace WpfBTS.View.ChlMenu
{
    /// <summary>
    /// WinHisContinueMult.xaml的交互逻辑
    /// </summary>
    public partial class WinHisContinueMult : WindowPopup, INotifyPropertyChanged
    {
        private HisContinueMultLoading _loading;
        private SysConfigParam _sysConfig;
        public event PropertyChangedEventHandler PropertyChanged;
        public ObservableCollection<HisContinueMultItem> ListItem
        {
            get { return _ListItem; }
            set
            {
                if (Equals((object)(ListItem), value)) { return; }
                _ListItem = value;
                this.NotifyPropertyChanged(m => m.ListItem);
            }
        }
        private ObservableCollection<HisContinueMultItem> _ListItem =
          new ObservableCollection<HisContinueMultItem>();
        public bool IsLoading
        {
            get { return _IsLoading; }
            set
            {
                if (_IsLoading == value) { return; }
                _IsLoading = value;
                this.NotifyPropertyChanged(m => m.IsLoading);
            }
        }
        private bool _IsLoading;

        private Thread _threadLoad;
        private Thread _threadRun;
        public WinHisContinueMult(SysConfigParam sysConfig, Network.IClient iclient, List<Common.Channel> listChl)
        {
            this.InitializeComponent();
            _sysConfig = sysConfig;
            _loading = new HisContinueMultLoading(sysConfig, iclient, listChl);
            // Unsubscribed in the Closing handler. The separately built delegate removes this one
            // because delegate equality compares target and method.
            _loading.OnRefreshStatus += new EventHandler(this._loading_OnRefreshStatus);
            this.Loaded += new RoutedEventHandler(this.WinHisContinueMult_Loaded);
            this.Closing += WinHisContinueMult_Closing;
            this.DataContext = this;


        }
        private void WinHisContinueMult_Loaded(object sender, RoutedEventArgs e)
        {
            // Rows are created before the load thread starts, so status refreshes during
            // InitAllTask have rows to update.
            InitItems();
            _threadLoad = new Thread(this.RunThreadInitTasks);
            _threadLoad.IsBackground = true;
            _threadLoad.Start();
        }

        private void InitItems()
        {
            ListItem.Clear();
            // Rows are built from ListTask as it stands before InitAllTask runs. Later task
            // changes reach the UI through each row's Resfresh call.
            foreach (var task in _loading.ListTask)
            {
                ListItem.Add(new HisContinueMultItem(task));
            }

        }

        private void WinHisContinueMult_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Asks only while the run thread is alive and the helper reports it is running.
                // Yes aborts the run; anything else cancels the close.
                if (_threadRun != null && _threadRun.IsAlive && _loading.IsRunning)
                {
                    if (MessageBoxEx.ShowQuestion(Resource.existWhenContine, Resource.ask, this) != MessageBoxResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                    _threadRun.Abort();
                }
                // The load thread is aborted without asking.
                if (_threadLoad != null && _threadLoad.IsAlive)
                {
                    _threadLoad.Abort();
                }
                _loading.OnRefreshStatus -= new EventHandler(_loading_OnRefreshStatus);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化所有文件信息
        /// </summary>
        void RunThreadInitTasks()
        {
            IsLoading = true;
            string errCode = string.Empty;
            try
            {
                Common.BTS.RefreshLanguage(_sysConfig.Language);
                Thread.Sleep(1000);
                _loading.InitAllTask();


            }
            catch (ThreadAbortException)
            {
                // The finally block still runs after this return and calls OnOpenFinish with an
                // empty errCode, which only clears IsLoading.
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                errCode = ex.Message;
            }
            finally
            {
                this.OnOpenFinish(errCode);

            }
        }
        private void OnOpenFinish(string errCode)
        {
            try
            {
                IsLoading = false;

                if (!string.IsNullOrWhiteSpace(errCode))
                {
                    MessageBoxEx.ShowError(string.Format(Common.Resource.Resource.OpenFileFailed + ":" + errCode));
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on whichever thread raises OnRefreshStatus. Index is the 1-based position, so the
        /// third row gets Index 3.
        /// </summary>
        private void _loading_OnRefreshStatus(object sender, EventArgs e)
        {
            for (var i = 0; i < ListItem.Count; i++)
            {
                ListItem[i].Index = i + 1;
                ListItem[i].Resfresh();
            }

        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Counts tasks with no LoadErrCode. Zero means every task failed to load, or there are
            // none, so nothing is started.
            if (_loading.ListTask.Where(table => string.IsNullOrWhiteSpace(table.LoadErrCode)).Count() == 0)
            {
                MessageBoxEx.ShowError(Resource.noContinueChl, Resource.error);
                return;
            }
            IsLoading = true;
            _threadRun = new Thread(this.RunHisContinueThread);
            _threadRun.IsBackground = true;
            _threadRun.Start();

        }

        /// <summary>
        /// 接续
        /// </summary>
        void RunHisContinueThread()
        {
            try
            {
                Common.BTS.RefreshLanguage(_sysConfig.Language);
                _loading.RunAllTask();


            }
            catch (ThreadAbortException)
            {
                // After an abort the finally block still calls OnContinueFinish.
                LogFile.LogHit("中断接续流程");
                //接续线程已被中断
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                this.OnContinueFinish();
            }
        }
        /// <summary>
        /// 执行结束操作
        /// </summary>
        private void OnContinueFinish()
        {
            try
            {

                IsLoading = false;

                // If no task has left wait status, the window closes itself. For example, with
                // three tasks all still waiting, it closes without showing the tip.
                if (_loading.ListTask.Where(table => !(table.ContinueStatus == HisContinueMultLoading.TaskItem.Status.wait)).Count() == 0)
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        this.Close();
                    }));
                    return;
                }

                this.Dispatcher.Invoke(new Action(() =>
                {
                    // The button keeps CancelButton_Click, so after a run it simply closes the
                    // window under the new label.
                    btnCancel.Content = Resource.close;
                    MsgTip.ShowTip(Resource.continueFinish, MessageTipType.Success, this);
                }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


    }
}
