/*
 * Lets the user pick an .ndax data file, loads it through a HisContinueLoading helper on a
 * background thread, and shows the test details it finds as label/value rows bound through
 * DataContext. RunThreadOpenFile calls LoadFile and then OnOpenFinish, which either reports the
 * error or replaces TestInfoList with the parsed values. On OK the helper validates the selection.
 * A test from the current server closes the dialog at once. Any other test needs confirmation and
 * then a second thread running MakeVirTest, and the dialog closes only from OnMakeVirFinish. The
 * read-only properties forward the helper's loaded state, and the _closed flag keeps Closing and
 * Closed from interfering with that final close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using Common;
using Common.Resource;
using WpfControl;
using WpfControl.Controls;
using BTSDALib;
using WpfControl.Utils;
using System.Collections.ObjectModel;
using WpfBTS.View.ChlMenu;
using BTS.ViewModel;
using WpfBTS.Models;
using Upgrade;

namespace WpfBTS.View.ChlMenu
{
    /// <summary>
    /// WinHisContinue.xaml的交互逻辑
    /// </summary>
    public partial class WinHisContinue : WindowPopup, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds all file state for the dialog, so the forwarding properties reflect whatever the
        /// latest LoadFile or MakeVirTest call left behind.
        /// </summary>
        private HisContinueLoading _loading;
        public event PropertyChangedEventHandler PropertyChanged;
        public string FilePath
        {
            get { return _FilePath; }
            set
            {
                if (_FilePath == value) { return; }
                _FilePath = value;
                this.NotifyPropertyChanged(m => m.FilePath);
            }
        }
        private string _FilePath;

        public ObservableCollection<Tuple<string, string>> TestInfoList
        {
            get { return _TestInfoList; }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check.
                // Assigning a new collection, as OnOpenFinish does, always raises the
                // notification.
                if (Equals((object)(TestInfoList), value)) { return; }
                _TestInfoList = value;
                this.NotifyPropertyChanged(m => m.TestInfoList);
            }
        }
        /// <summary>
        /// Starts non-null so the Loaded handler and ButtonSelectFile_Click can Add rows without a
        /// null check.
        /// </summary>
        private ObservableCollection<Tuple<string, string>> _TestInfoList =
          new ObservableCollection<Tuple<string, string>>();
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
        /// <summary>
        /// These getters dereference _loading, which the constructor creates, so they return
        /// whatever the last load produced.
        /// </summary>
        public Channel HisChl { get => _loading.HisChl; }
        public byte[] EsBuf { get => _loading.EsBuf; }
        public Common.Ndc.NdcFile NdcLast { get => _loading.NdcLast; }
        public Common.Step Step => _loading.Step;
        public uint MaxSeqID { get => _loading.MaxSeqID; }
        public StepStartXmlInfo StepXmlInfo { get => _loading.XmlInfo; }
        public BackupParam BackupTask { get => _loading.BackupTask; }

        /// <summary>
        /// _thread runs the file load and _makeVirTestThread builds the simulated test.
        /// </summary>
        private Thread _thread;
        private Thread _makeVirTestThread;
        /// <summary>
        /// Set true only in OnMakeVirFinish, just before the successful close.
        /// </summary>
        private bool _closed;

        /// <summary>
        /// When false, OkButton_Click refuses tests that do not belong to the current server.
        /// </summary>
        private bool _allowMultContinue = true;

        public WinHisContinue(Device dev, Channel chl, bool bAllowMultContinue)
        {
            this.InitializeComponent();
            _loading = new HisContinueLoading(dev, chl);
            _allowMultContinue = bAllowMultContinue;
            this.Loaded += WinHisContinue_Loaded;
            this.Closing += WinHisContinue_Closing;
            this.Closed += WinHisContinue_Closed;
            this.DataContext = this;
        }
        private void WinHisContinue_Loaded(object sender, RoutedEventArgs e)
        {
            // Adds one placeholder row per ParamItem type, from barcode up to but not including
            // emty. This relies on those enum values being consecutive.
            for (var i = HisContinueLoading.ParamItem.typee.barcode; i < HisContinueLoading.ParamItem.typee.emty; i++)
            {
                var item = new HisContinueLoading.ParamItem(i);
                TestInfoList.Add(new Tuple<string, string>(item.ToString(), string.Empty));
            }

        }
        private void WinHisContinue_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Confirmation is asked only while the simulated-test thread is still running and
                // the close was not started by OnMakeVirFinish. Any answer other than Yes cancels
                // the close.
                if (_makeVirTestThread != null && _makeVirTestThread.IsAlive && !_closed)
                {
                    if (MessageBoxEx.ShowQuestion(Common.Resource.Resource.HisContinueExist, Common.Resource.Resource.ask, this) != MessageBoxResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"WinHisContinue_Closing {ex.ToString()}");
            }
        }
        private void WinHisContinue_Closed(object sender, EventArgs e)
        {
            try
            {
                // An abort makes RunThreadOpenFile return from its ThreadAbortException handler,
                // but its finally block still calls OnOpenFinish and clears IsLoading.
                if (_thread != null && _thread.IsAlive)
                {
                    _thread.Abort();
                }
                if (_makeVirTestThread != null && _makeVirTestThread.IsAlive && !_closed)
                {
                    _makeVirTestThread.Abort();
                }
                // The file is closed only after both worker threads have been dealt with.
                _loading.CloseFile();
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"WinHisContinue_Closed {ex.ToString()}");
            }
        }

        private void ButtonSelectFile_Click(object sender, RoutedEventArgs e)
        {
            var opfDlg = new Microsoft.Win32.OpenFileDialog();
            opfDlg.Filter = "*.ndax|*.ndax";
            if (opfDlg.ShowDialog() == true)
            {
                FilePath = opfDlg.FileName;
                // Rows are reset to placeholders so values from the previous file are not shown
                // while the new one loads.
                TestInfoList.Clear();
                for (var i = HisContinueLoading.ParamItem.typee.barcode; i < HisContinueLoading.ParamItem.typee.emty; i++)
                {
                    var item = new HisContinueLoading.ParamItem(i);
                    TestInfoList.Add(new Tuple<string, string>(item.ToString(), string.Empty));
                }
                _thread = new Thread(RunThreadOpenFile);
                _thread.IsBackground = true;
                _thread.Start(opfDlg.FileName);
            }
        }
        void RunThreadOpenFile(object objPath)
        {
            string path = (string)objPath;

            string errCode = string.Empty;
            // Applies the configured language on this new thread before anything produces resource
            // text.
            Common.BTS.RefreshLanguage(WpfCommon.RuntimeData.SysConfig.Language);
            try
            {

                // Set from the worker thread, so any UI change comes through the PropertyChanged
                // binding.
                IsLoading = true;
                _loading.Warning = string.Empty;
                // On false this returns early, but the finally block still passes whatever errCode
                // LoadFile filled in to OnOpenFinish, so the failure is reported.
                if (_loading.LoadFile(path, ref errCode) == false)
                {
                    return;
                }
            }
            catch (ThreadAbortException)
            {
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"HisContinueWnd.OpenFile {ex.ToString()}");
                errCode = ex.Message;
            }
            finally
            {
                // Runs on this worker thread on every path, including the early returns.
                this.OnOpenFinish(errCode);
                IsLoading = false;
            }
        }
        /// <summary>
        /// An empty or whitespace errCode counts as success. Otherwise the error is shown and the
        /// placeholder rows stay. This is called directly from the loading thread, not through the
        /// Dispatcher.
        /// </summary>
        private void OnOpenFinish(object objErrCode)
        {
            try
            {
                string errCode = (string)objErrCode;
                if (!string.IsNullOrWhiteSpace(errCode))
                {
                    MessageBoxEx.ShowError(string.Format(Common.Resource.Resource.OpenFileFailed + ":" + errCode), Common.Resource.Resource.error);
                    return;
                }

                List<Tuple<string, string>> newlist = new List<Tuple<string, string>>();
                // The null-conditional makes the whole value null when XmlTestInfoo is null, so a
                // file without that info gives blank cells instead of an exception.
                newlist.Add(new Tuple<string, string>(Resource.ChlInfo, this._loading.XmlTestInfoo?.Chl.ToString()));
                newlist.Add(new Tuple<string, string>(Resource.testID, this._loading.XmlTestInfoo?.TestID.ToString()));
                newlist.Add(new Tuple<string, string>(Resource.StartTime, this._loading.XmlTestInfoo?.StartTime));
                newlist.Add(new Tuple<string, string>(Resource.endTime, this._loading.EndTime));
                newlist.Add(new Tuple<string, string>(Resource.barcode, this._loading.XmlTestInfoo?.Barcode));
                newlist.Add(new Tuple<string, string>(Resource.remark, this._loading.Step?.Remark));
                newlist.Add(new Tuple<string, string>(Resource.stepIndex, this._loading.StepIndex.ToString()));
                newlist.Add(new Tuple<string, string>("GUID", this._loading.TestGuid));
                // Replacing the whole collection through the setter updates the binding with a
                // single notification.
                TestInfoList = new ObservableCollection<Tuple<string, string>>(newlist);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Checks run in order: a file must be chosen, OnApply must accept it, then the server
        /// ownership of the test decides between closing at once and building a simulated test.
        /// </summary>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            //检查 
            if (string.IsNullOrWhiteSpace(FilePath))
            {
                MessageBoxEx.ShowError(string.Format(Resource1.empty, Resource.dataFile), Resource.error);
                return;
            }
            string errCode = string.Empty;
            if (!_loading.OnApply(ref errCode))
            {
                MessageBoxEx.ShowError(errCode, Resource.error);
                return;
            }

            if (!_loading.IsCurrSvrTest())
            {
                // Only the literal loopback address passes; any other string, including
                // "localhost", is rejected.
                if (_loading.Chl.SvrIP != "127.0.0.1")
                {
                    MessageBoxEx.ShowError(Resource.HisContinueDisable, Resource.error);
                    return;
                }

                if (!_allowMultContinue)
                {
                    MessageBoxEx.ShowError(Resource.disableMultContinue, Resource.error);
                    return;
                }

                // Declining leaves the dialog open with the file still loaded.
                if (MessageBoxEx.ShowQuestion(Resource.HisContinueSvrTip, Resource.ask, this) != MessageBoxResult.Yes)
                    return;
                this.IsLoading = true;


                //创建测试记录模拟接续数据
                this._makeVirTestThread = new Thread(new ThreadStart(this.RunMakeVirTestThread));
                this._makeVirTestThread.IsBackground = true;
                this._makeVirTestThread.Start();

                // The dialog stays open here. OnMakeVirFinish closes it once the thread ends.
                return;
            }


            this.DialogResult = true;
            this.Close();
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        //创建测试记录模拟接续数据
        void RunMakeVirTestThread()
        {
            string errCode = string.Empty;
            try
            {

                // MakeVirTest reports failure by filling errCode. A thrown exception is caught
                // below and its message is used instead.
                _loading.MakeVirTest(ref errCode);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                errCode = ex.Message;
                MessageBoxEx.ShowError(ex.Message, Resource.error);

            }
            finally
            {
                // Called on every path, so IsLoading is always cleared and the result is always
                // reported.
                this.OnMakeVirFinish(errCode);
            }

        }
        private void OnMakeVirFinish(object objErrCode)
        {
            try
            {
                // Cleared from the worker thread before marshalling, so the busy state ends even
                // if the UI work below fails.
                this.IsLoading = false;
                // Invoke is synchronous, so this worker thread is still alive while the lambda
                // sets DialogResult and calls Close on the UI thread.
                this.Dispatcher.Invoke(new Action(() =>
                {

                    String errCode = (String)objErrCode;
                    if (!string.IsNullOrWhiteSpace(errCode))
                    {
                        MessageBoxEx.ShowError(string.Format(Resource.continueFailed + ":" + errCode), Resource.error);
                        return;
                    }

                    // A non-empty Warning from the helper needs a second confirmation. Declining
                    // leaves the dialog open with the simulated data already made.
                    if (!(String.IsNullOrWhiteSpace(_loading.Warning)))
                    {
                        if (MessageBoxEx.ShowQuestion(_loading.Warning + "\n" + Resource.makesureContinue, Resource.ask, this) != MessageBoxResult.Yes)
                            return;
                    }

                    // Because the worker thread is still alive inside Invoke, this flag stops
                    // Closing from prompting and stops Closed from aborting the very thread that
                    // is closing the window.
                    _closed = true;
                    this.DialogResult = true;
                    this.Close();

                }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
