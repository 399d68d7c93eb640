/*
 * Drives the log download window: it owns a DownloadLogManager, exposes the date range and save
 * path the user picks, and shows a fixed five-step progress list plus an overall status line.
 * DownloadCmd checks the input, resets the list, marks step 1 as running and calls StartDownload.
 * Each ProgressDownloadLogEvent is then mapped in two passes: its Step moves the current row
 * through SetProcessStep, and its State sets that row's percent or error and also the overall
 * Progress, StrStatus and InfoStatus. StepProgress is the shared cursor that tells the progress
 * and error setters which row to change. Property change notification relies on the
 * PropertyChanged library's weaving, which AlsoNotifyFor belongs to.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Resource;
using Microsoft.Win32;
using Network;
using PropertyChanged;
using WpfControl.Utils;

namespace WpfBTS.ViewModel
{
    public class WinDownloadLogViewModel : INotifyPropertyChanged
    {
        public enum EnumCompare
        {
            None,
            Less,
            Equal,
            Large
        }

        /// <summary>
        /// 进度条运行状态
        /// </summary>
        public enum Status
        {
            Running,
            Finish,
            Error,
        }

        /// <summary>
        /// Passes straight through to the manager's SvrIP, so StrTitle always reads the same value.
        /// </summary>
        public string ServerIp { get { return DowloadLogManager.SvrIP; } set { DowloadLogManager.SvrIP = value; } }
        public string StrTitle { get { return Resource.downloadLog + "(" + DowloadLogManager.SvrIP + ")"; } }

        /// <summary>
        /// When true, DownloadCmd rejects a StartDate that is not before EndDate, and the flag is
        /// passed on to StartDownload.
        /// </summary>
        public bool EnableStartEndDate { get; set; } = true;
        public bool HideEnableTime { get; set; } = true;
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
        public string SavePath { get; set; }
        /// <summary>
        /// Overall bar value, taken from e.Progress on Progress events and forced to 100 on a
        /// Finish state.
        /// </summary>
        public double Progress { get; set; }
        public bool IsProgressIndeterminate { get; set; }

        /// <summary>
        /// Starts as the wait text; each event with a mapped step overwrites it with that step's
        /// label, and the state may append to it.
        /// </summary>
        public string StrStatus { get; set; } = Resource.wait;

        /// <summary>
        /// Running on Progress, Finish on a Finish state, Error on any of the four error states;
        /// any other state leaves it unchanged.
        /// </summary>
        public Status InfoStatus { get; set; }


        /// <summary>
        /// Mirrors the manager's flag through IsRunningChangedEvent.
        /// </summary>
        public bool IsRunning { get; set; }

        /// <summary>
        /// Notification for DownloadCmd fires only when this property is assigned, not when items
        /// are added or cleared, since those raise CollectionChanged on the collection instead.
        /// </summary>
        [AlsoNotifyFor("DownloadCmd")]
        public ObservableCollection<DownloadLogStepItemModel> ListDownloadStep { get; set; } =
            new ObservableCollection<DownloadLogStepItemModel>();

        /// <summary>
        /// Index (1 to 5) of the row currently in progress, clamped by SetProcessStep and used to
        /// find the row for progress and error updates.
        /// </summary>
        public int StepProgress { get; set; }
        public string ErrMsg { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public readonly DownloadLogManager DowloadLogManager = new DownloadLogManager();
        /// <summary>
        /// Invoked whenever an event reports the Finish step, whatever its state.
        /// </summary>
        public Action OnFinshEvent;
        /// <summary>
        /// The step rows are built before the manager handlers are attached, so each handler always
        /// finds the five rows in place.
        /// </summary>
        public WinDownloadLogViewModel()
        {
            InitDownLoadStep();
            EndDate = DateTime.Now.Date;
            StartDate = EndDate.AddDays(-7);
            SavePath = GetDefaultSavePath();
            DowloadLogManager.ProgressDownloadLogEvent += _dowloadLogManager_ProgressDownloadLogEvent;
            DowloadLogManager.IsRunningChangedEvent += _dowloadLogManager_IsRunningChangedEvent;
        }

        /// <summary>
        /// The Index values 1 to 5 must match the numbers the event handler passes to
        /// SetProcessStep, because SetProcessStep compares Index, not list position. The final
        /// SetProcessStep(1) leaves Start as the current row, shown at 0% with a determinate bar.
        /// </summary>
        private void InitDownLoadStep()
        {
            ListDownloadStep.Clear();
            ListDownloadStep.Add(new DownloadLogStepItemModel()
                {Index = 1, Step = DownloadLogManager.DownloadStep.Start, Title = Resource.start});
            ListDownloadStep.Add(new DownloadLogStepItemModel()
                {Index = 2, Step = DownloadLogManager.DownloadStep.ZipServerLog, Title = Resource.zipServerLog});
            ListDownloadStep.Add(new DownloadLogStepItemModel()
                {Index = 3, Step = DownloadLogManager.DownloadStep.DownLog, Title = Resource.DownloadServerLog});

            ListDownloadStep.Add(new DownloadLogStepItemModel()
                {Index = 4, Step = DownloadLogManager.DownloadStep.ZipPCLog, Title = Resource.zipClientLog});
            ListDownloadStep.Add(new DownloadLogStepItemModel()
                {Index = 5, Step = DownloadLogManager.DownloadStep.Finish, Title = Resource.finish, IsLastItem = true});

            SetProcessStep(1);
        }

        /// <summary>
        /// Clears only per-row state and ErrMsg; StepProgress is left as it was, so DownloadCmd
        /// follows this with SetProcessStep(1, true).
        /// </summary>
        private void ResetDownLoadStep()
        {
            ErrMsg = null;
            foreach (var p in ListDownloadStep)
            {

                p.IsFinish = false;
                p.IsError = false;
                p.SubTitle = null;
                p.Percent = 0;
                p.IsProgressIndeterminate = false;
            }
        }

        /// <summary>
        /// Clamps index to 1..5 (0 becomes 1, 7 becomes 5), then marks every earlier row as done at
        /// 100%, the row at index as current at 0%, and every later row as not started.
        /// </summary>
        private void SetProcessStep(int index, bool start = false)
        {
            if (index <= 0)
            {
                index = 1;
            }
            if (index > 5)
            {
                index = 5;
            }
            StepProgress = index;
            foreach (var p in ListDownloadStep)
            {
                // 先设置之前的为完成
                if (p.Index < index)
                {
                    p.IsProgressIndeterminate = false;
                    p.Percent = 100;
                    p.IsError = false;
                    p.IsFinish = true;
                }
                // 设置刚好当前状态正在处理
                else if (p.Index == index)
                {
                    p.IsProgressIndeterminate = false;
                    p.Percent = 0;
                    p.IsError = false;
                    // The Finish row counts as finished as soon as it becomes current, so reaching
                    // index 5 shows all five rows finished.
                    if (p.Step == DownloadLogManager.DownloadStep.Finish)
                        p.IsFinish = true;
                    else
                        p.IsFinish = false;

                    // Zip steps report no measurable percent, so their bar runs as indeterminate.
                    if (p.Step == DownloadLogManager.DownloadStep.ZipServerLog ||
                        p.Step == DownloadLogManager.DownloadStep.ZipPCLog)
                    {
                        p.IsProgressIndeterminate = true;
                    }
                    // Only DownloadCmd passes start as true, which animates the Start row until
                    // the first event moves to another step.
                    if (p.Step == DownloadLogManager.DownloadStep.Start && p.Index == 1 && start)
                    {
                        p.IsProgressIndeterminate = true;
                    }
                }
                // 后续的还没开始执行
                else if (p.Index > index)
                {
                    p.IsProgressIndeterminate = false;
                    p.Percent = 0;
                    p.IsError = false;
                    p.IsFinish = false;
                }
            }
        }

        /// <summary>
        /// Sets the percent of the row at StepProgress; zip rows stay indeterminate even when given
        /// a value, for example 100 on a Finish state.
        /// </summary>
        private void SetProcessStepProgress(double progress)
        {
            var item = ListDownloadStep.Where(p => p.Index == StepProgress).FirstOrDefault();
            if (item != null)
            {
                if (item.Step == DownloadLogManager.DownloadStep.ZipServerLog ||
                    item.Step == DownloadLogManager.DownloadStep.ZipPCLog)
                {
                    item.IsProgressIndeterminate = true;
                }
                else
                {
                    item.IsProgressIndeterminate = false;
                }
                item.Percent = progress;
            }
        }

        /// <summary>
        /// ErrMsg is set even if no row matches; the row keeps its IsFinish and Percent and shows
        /// the error text as its subtitle.
        /// </summary>
        private void SetProcessStepErr(string errStr)
        {
            ErrMsg = errStr;
            var item = ListDownloadStep.Where(p => p.Index == StepProgress).FirstOrDefault();
            if (item != null)
            {
                item.IsProgressIndeterminate = false;
                item.IsError = true;
                item.SubTitle = errStr;
            }
        }

        private void _dowloadLogManager_IsRunningChangedEvent(object sender, EventArgs e)
        {
            IsRunning = DowloadLogManager.IsRunning;
        }

        /// <summary>
        /// The order matters: SetProcessStep resets the current row to 0% with no error, so the
        /// state has to be applied after it. Example: Step DownLog with State Progress and Progress
        /// 40 calls SetProcessStep(3), so rows 1 and 2 are done and row 3 is at 0. Then row 3 gets
        /// 40%, StrStatus becomes the download label plus "...", Progress becomes 40 and InfoStatus
        /// becomes Running.
        /// </summary>
        private void _dowloadLogManager_ProgressDownloadLogEvent(object sender,
            DownloadLogManager.DownloadLogEventArg e)
        {
            // The Start step has no case here, so an event with the Start step keeps the current
            // row unchanged.
            switch (e.Step)
            {
                case DownloadLogManager.DownloadStep.ZipServerLog:
                    SetProcessStep(2);
                    break;
                case DownloadLogManager.DownloadStep.DownLog:
                    SetProcessStep(3);
                    break;
                case DownloadLogManager.DownloadStep.ZipPCLog:
                    SetProcessStep(4);
                    break;
                case DownloadLogManager.DownloadStep.Finish:
                    SetProcessStep(5);
                    break;
            }

            // 进度
            if (e.State == DownloadLogManager.DownloadState.Progress)
            {
                SetProcessStepProgress(e.Progress);
            }
                    else if (e.State == DownloadLogManager.DownloadState.Finish)
                    {
                        SetProcessStepProgress(100);
                    }
            else if (e.State == DownloadLogManager.DownloadState.CrcError)
            {
                SetProcessStepErr(Resource.crc32CheckErr);
            }
                    else if (e.State == DownloadLogManager.DownloadState.DecodeErr)
                    {
                        SetProcessStepErr(Resource.decodeFailed);
                    }
            else if (e.State == DownloadLogManager.DownloadState.ConnectErr)
            {
                SetProcessStepErr(Resource.connectserverfail);
            }
                    else if (e.State == DownloadLogManager.DownloadState.FileWriteErr)
                    {
                        SetProcessStepErr(Resource.fileWriteFail);
                    }

            // 状态
            switch (e.Step)
            {
                case DownloadLogManager.DownloadStep.ZipServerLog:
                    StrStatus = Resource.zipServerLog + "...";
                    IsProgressIndeterminate = true;
                    break;
                case DownloadLogManager.DownloadStep.DownLog:
                    StrStatus = Resource.DownloadServerLog + "...";
                    IsProgressIndeterminate = false;
                    break;
                case DownloadLogManager.DownloadStep.ZipPCLog:
                    StrStatus = Resource.zipClientLog + "...";
                    IsProgressIndeterminate = true;
                    break;
                case DownloadLogManager.DownloadStep.Finish:
                    StrStatus = Resource.finish;
                    IsProgressIndeterminate = false;
                    break;
            }


            // 进度
            if (e.State == DownloadLogManager.DownloadState.Progress)
            {
                Progress = e.Progress;
                InfoStatus = Status.Running;
            }
                    else if (e.State == DownloadLogManager.DownloadState.Finish)
                    {
                        // Appends to the step text, so Step ZipPCLog with State Finish gives the
                        // client zip label, "...", then the finish text. Step Finish with State
                        // Finish shows the finish text twice.
                        StrStatus += Resource.finish;
                        Progress = 100;
                        IsProgressIndeterminate = false;
                        InfoStatus = Status.Finish;
                    }
            else if (e.State == DownloadLogManager.DownloadState.CrcError)
            {
                // On an error, Progress keeps its last value, so the bar stays where the failure
                // happened.
                StrStatus += Resource.crc32CheckErr;
                InfoStatus = Status.Error;
            }
                    else if (e.State == DownloadLogManager.DownloadState.DecodeErr)
                    {
                        StrStatus += Resource.decodeFailed;
                        InfoStatus = Status.Error;
                    }
            else if (e.State == DownloadLogManager.DownloadState.ConnectErr)
            {
                StrStatus += Resource.connectserverfail;
                InfoStatus = Status.Error;
            }
                    else if (e.State == DownloadLogManager.DownloadState.FileWriteErr)
                    {
                        StrStatus += Resource.fileWriteFail;
                        InfoStatus = Status.Error;
                    }

            if(e.Step == DownloadLogManager.DownloadStep.Finish)
            {
                OnFinshEvent?.Invoke();
            }
        }
        /// <summary>
        /// Joins the file name directly onto the application base directory string.
        /// </summary>
        private string GetDefaultSavePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "BTS_LOG.7z";
        }

        public ICommand SelFileCmd
        {
            get
            {
                // Each read of the property builds a new command; cancelling the dialog leaves
                // SavePath unchanged, and any exception is only logged.
                return new Infrastructure.Core.RelayCommand(() =>
                {
                    try
                    {
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(SavePath);
                        saveFileDialog.Filter = @"*.7z|*.7z";
                        if (saveFileDialog.ShowDialog() == true)
                            SavePath = saveFileDialog.FileName;
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                });
            }
        }


        public ICommand DownloadCmd
        {
            get
            {
                // Checks run in order: the date range, then the existing file. Equal dates are
                // rejected too, because the test is StartDate >= EndDate. An exception thrown
                // before StartDownload, such as a failed delete, is logged and no download starts.
                return new Infrastructure.Core.RelayCommand(() =>
                {
                    try
                    {
                        if (EnableStartEndDate && StartDate >= EndDate)
                        {
                            MessageBoxEx.ShowError(Resource.EndLessThanStartTimeNotQuery, Resource.error);
                            return;
                        }

                        if (System.IO.File.Exists(SavePath))
                        {
                            // Answering anything but Yes aborts without changing the step list or
                            // the file.
                            if (MessageBoxEx.ShowQuestion(Resource.fileExist, Resource.ask, null, MessageBoxButton.YesNo) !=
                                MessageBoxResult.Yes)
                                return;
                            // The old file is deleted before the download starts, so once the user
                            // confirms it is gone even if the download later fails.
                            System.IO.File.Delete(SavePath);
                        }
                        ResetDownLoadStep();
                        SetProcessStep(1, true);
                        DowloadLogManager.StartDownload(EnableStartEndDate, StartDate, EndDate, SavePath);
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                });
            }
        }
    }
}
