/*
 * Shows a multi-channel report export dialog whose settings control is bound to an
 * UcMultiChlReportSetViewModel created for the client's current user. Clicking export asks the
 * view model to start. Progress and finish events from the view model update the window's own
 * bindable ProgressValue and IsExporting properties, and the finish event closes the window. On
 * load the window becomes its own DataContext, while the embedded settings control is given the
 * view model directly.
 */
using Common;
using Network;
using System;
using System.ComponentModel;
using System.Windows;
using WpfBTSDALib.ViewModel;
using WpfCommon;

namespace WpfBTS.View
{
    /// <summary>
    /// WinMultiChlReport.xaml 的交互逻辑
    /// </summary>
    public partial class WinMultiChlReport : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        /// <summary>
        /// Must be non-null, because Init reads its CurrUserName during construction.
        /// </summary>
        private Client Client;

        public UcMultiChlReportSetViewModel ucMultiChlReportSetViewModel
        {
            get
            {
                return this.m_ucMultiChlReportSetViewModel;
            }
            set
            {
                if (Object.Equals(this.m_ucMultiChlReportSetViewModel, value))
                    return;
                this.m_ucMultiChlReportSetViewModel = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ucMultiChlReportSetViewModel"));
            }
        }
        private UcMultiChlReportSetViewModel m_ucMultiChlReportSetViewModel;
        /// <summary>
        /// Mirrors the view model's ExportProgressValue; like the other properties, it notifies
        /// only on an actual change.
        /// </summary>
        public int ProgressValue
        {
            get
            {
                return this.progressValue;
            }
            set
            {
                if (this.progressValue == value)
                    return;
                this.progressValue = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ProgressValue"));
            }
        }
        private int progressValue;

        public bool IsExporting
        {
            get
            {
                return this.m_IsExporting;
            }
            set
            {
                if (this.m_IsExporting == value)
                    return;
                this.m_IsExporting = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsExporting"));
            }
        }
        private bool m_IsExporting;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public WinMultiChlReport(Network.Client client)
        {
            this.InitializeComponent();

            this.Client = client;

            // Runs after InitializeComponent because it sets DataContext on the XAML element
            // ucMultiChlReportSet.
            this.Init();
            this.Loaded += WinMultiChlReport_Loaded;
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        void WinMultiChlReport_Loaded(object sender, RoutedEventArgs e)
        {
            // Window-level bindings such as ProgressValue and IsExporting resolve against the
            // window itself.
            this.DataContext = this;
        }


        private void Init()
        {
            this.ucMultiChlReportSetViewModel = new UcMultiChlReportSetViewModel(this.Client.CurrUserName, WinStartType.Win);


            this.ucMultiChlReportSetViewModel.ExportProgress += UcMultiChlReportSetViewModel_ExportProgress;
            this.ucMultiChlReportSetViewModel.ExportFinish += UcMultiChlReportSetViewModel_ExportFinish;
            this.ucMultiChlReportSet.DataContext = this.ucMultiChlReportSetViewModel;
        }

        void UcMultiChlReportSetViewModel_ExportFinish(object sender, EventArgs e)
        {
            this.IsExporting = false;
            // Close goes through the Dispatcher so it runs on the window's UI thread, whichever
            // thread raises ExportFinish.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.Close();
            }));
            
        }

        void UcMultiChlReportSetViewModel_ExportProgress(object sender, EventArgs e)
        {
            // Reads the value from the view model, since the event arguments carry none.
            this.ProgressValue = this.ucMultiChlReportSetViewModel.ExportProgressValue;
        }

        void btnExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsExporting becomes true only when StartExport returns true; a false result or
                // an exception leaves it unchanged, and exceptions are only logged.
                if (this.ucMultiChlReportSetViewModel.StartExport() == true)
                {
                    this.IsExporting = true;
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
