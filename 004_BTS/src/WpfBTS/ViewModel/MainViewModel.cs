using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using Common;
using WpfCommon;
using WpfBTS.Models;
using WpfControl.Utils;

namespace WpfBTS.ViewModel
{
    /// <summary>
    /// The main window's view model, one for the program (Instance): the notices the bell
    /// counts, whether a newer client waits, whether the program restarts itself instead of
    /// closing, and the folded right side. Its properties raise PropertyChanged through Fody.
    /// </summary>
    public partial class MainViewModel : INotifyPropertyChanged
    {
        private static readonly MainViewModel _instance = new MainViewModel();

        public static MainViewModel Instance
        {
            get { return _instance; }
        }

        private MainViewModel()
        {
            NotiveList = new ObservableCollection<NotiveListModel>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the log search is to be opened; the main window shows its search popup.
        /// </summary>
        public event EventHandler OpenLogSearchEvent;

        /// <summary>
        /// The notices shown in the notice popup (WinNotiveView).
        /// </summary>
        public ObservableCollection<NotiveListModel> NotiveList { get; set; }

        /// <summary>
        /// How many notices are unread (the badge on the menu).
        /// </summary>
        public int NotiveCount { get; set; }

        /// <summary>
        /// A newer client version is on the server (set by the update window).
        /// </summary>
        public bool HaveUpdate { get; set; }

        /// <summary>
        /// The program is restarting itself: closing the main window then asks nothing.
        /// </summary>
        public bool IsRestart { get; set; }

        /// <summary>
        /// The right side of the main window is folded (kept in the window's settings).
        /// </summary>
        public bool IsFlodRight { get; set; }

        /// <summary>
        /// The log search the title bar's search box opens (WinSearchDataPopup).
        /// </summary>
        public SearchDataViewModel SearchDataViewModel { get; } = new SearchDataViewModel();

        /// <summary>
        /// After the settings came from another program: when the start mode is not the one the
        /// client started in, asks whether to restart and, on Yes, closes the main window as a
        /// restart (IsRestart; the window then starts the program again).
        /// </summary>
        public void Restart(SystemSet.StartMode81 startMode)
        {
            if (startMode == RuntimeData.SysConfig.sysSet.StartModee81)
            {
                return;
            }
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (MessageBoxEx.Show(Common.Resource.Resource.startModeChanged, Common.Resource.Resource.ask, Application.Current.MainWindow,
                    MessageBoxButton.YesNo, WpfControl.Global.MessageBoxType.Question) != MessageBoxResult.Yes)
                {
                    return;
                }
                Thread.Sleep(100);
                IsRestart = true;
                LogFile.LogHit("启动模式更改，自动重启客户端");
                Application.Current.MainWindow?.Close();
            }));
        }
    }
}
