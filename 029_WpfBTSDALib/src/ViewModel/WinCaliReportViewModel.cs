/*
 * Backs a WPF window that lists calibration reports and calibration certificates for download.
 * Item models are refreshed whenever the shared login view model signals login or logout, or when
 * the certificate becomes paid. Payment is marked in two ways: through the command or through
 * Cali_PaidEvent. Only the certificate items receive the paid flag; report items are just
 * refreshed.
 */
using Infrastructure.Core;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Diagnostics;
using BTSBusinessControls.ViewModels;
using WpfCommon;
using WpfBTSDALib.Models;
namespace WpfBTSDALib.ViewModel
{
    /// <summary>
    /// 校准证书和校准报告下载，收费下载获得校准功能，VIP会员功能
    /// </summary>
    public class WinCaliReportViewModel : INotifyPropertyChanged
    {
        WinStartType startType;

        public WinStartType StartType
        {
            get { return startType; }
            set
            {
                if (startType == value)
                    return;
                startType = value;
                OnPropertyChanged("StartType");
            }
        }

        /// <summary>
        /// Starts as the shared singleton instance, so the constructor's subscriptions attach to
        /// that same object unless this is replaced before construction finishes.
        /// </summary>
        UcUserLoginViewModel loginViewModel = UcUserLoginViewModel.Instance;
        public event EventHandler LoginGetEvent;

        public UcUserLoginViewModel LoginViewModel
        {
            get => loginViewModel; set
            {
                if (Equals(loginViewModel, value))
                {
                    return;
                }

                loginViewModel = value;
                OnPropertyChanged();
            }
        }

        bool isCertificate;

        public bool IsCertificate
        {
            get { return isCertificate; }
            set
            {
                if (isCertificate == value)
                    return;
                isCertificate = value;
                OnPropertyChanged("IsCertificate");
            }
        }
        private bool isCertificatePaid;
        public bool IsCertificatePaid
        {
            get => isCertificatePaid; set
            {
                if (isCertificatePaid == value)
                {
                    return;
                }
                isCertificatePaid = value;
                // Raises a change for the command property too, so bindings read HisCertificateCmd
                // again and get a freshly built command.
                OnPropertyChanged("HisCertificateCmd");
                OnPropertyChanged();
            }
        }
        private ObservableCollection<CaliReportDownloadModel> caliReportList = new ObservableCollection<CaliReportDownloadModel>();
        public ObservableCollection<CaliReportDownloadModel> CaliReportList
        {
            get => caliReportList; set
            {
                // Compares against the current collection; for ObservableCollection this is
                // reference equality, so assigning the same instance raises nothing.
                if (Equals(CaliReportList, value))
                {
                    return;
                }

                caliReportList = value;
                OnPropertyChanged("HisCertificateCmd");
                OnPropertyChanged();
            }
        }
        private ObservableCollection<CaliReportDownloadModel> caliCertificateList = new ObservableCollection<CaliReportDownloadModel>();
        public ObservableCollection<CaliReportDownloadModel> CaliCertificateList
        {
            get => caliCertificateList; set
            {
                if (Equals(CaliCertificateList, value))
                {
                    return;
                }

                caliCertificateList = value;
                OnPropertyChanged("HisCertificateCmd");
                OnPropertyChanged();
            }
        }
        public WinCaliReportViewModel()
        {
            // Both login and logout re-run the status refresh, since item state may depend on who
            // is logged in.
            LoginViewModel.LoginSuccessEvent += () =>
            {
                RefreshStatus();
            };
            LoginViewModel.LogOutEvent += () =>
            {
                RefreshStatus();
            };
        }
        public ICommand HisCertificateCmd
        {
            get
            {
                // A new RelayCommand is built on every read of this property.
                return new RelayCommand(() =>
                {
                    var tiplurrl = @"http://store.example/#/product?id=5683";
                    // Opens the address with the system shell, then marks the certificate paid
                    // right away without waiting for any confirmation.
                    Process.Start(tiplurrl);
                    IsCertificatePaid = true;
                    RefreshStatus();
                });

            }
        }
        private void RefreshStatus()
        {
            try
            {
                // Report items are only told to refresh; their paid state is not touched here.
                foreach (var item in CaliReportList)
                {
                    item.RefreshStatus();
                }
                foreach (var item in CaliCertificateList)
                {
                    // The paid flag must be pushed into each certificate item before its own
                    // refresh, so the refresh sees the new value.
                    item.IsCertificatePaid = IsCertificatePaid;
                    item.RefreshStatus();
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, so one failing item stops the remaining
                // items from refreshing.
                Common.LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Matches the EventHandler signature so it can be attached to an external paid event; it
        /// has the same effect as the command after the page opens.
        /// </summary>
        public void Cali_PaidEvent(object sender, EventArgs e)
        {
            IsCertificatePaid = true;
            RefreshStatus();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When called with no argument, CallerMemberName fills in the calling setter's property
        /// name.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
