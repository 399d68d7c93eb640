/*
 * Code-behind for the calibration report window, which takes a WinCaliReportViewModel as data
 * context. On load it hooks the view model's login request to open the login drop-down, and hooks
 * login and logout to resize the window. Switching tabs resizes the window as well.
 */
using Common;
using System;
using System.Windows;
using System.Windows.Controls;
using WpfBTSDALib.ViewModel;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinCaliReport.xaml 的交互逻辑
    /// </summary>
    public partial class WinCaliReport : WpfControl.Controls.WindowPopup
    {
        public WinCaliReport()
        {
            InitializeComponent();
            this.Loaded += WinCaliReport_Loaded;
        }
        private void WinCaliReport_Loaded(object sender, RoutedEventArgs e)
        {
            //登录绑定
            WinCaliReportViewModel vm = DataContext as WinCaliReportViewModel;
            if (vm != null)
            {
                vm.LoginGetEvent += Vm_LoginGetEvent;
                vm.LoginViewModel.LoginSuccessEvent += () =>
                {
                    RefreshHieght();//刷新高度
                };
                vm.LoginViewModel.LogOutEvent += () =>
                {
                    RefreshHieght();//刷新高度
                };
            }
        }

        public void Vm_LoginGetEvent(object sender, EventArgs e)
        {
            this.loginBtn.ShowDrop();
        }

        /// <summary>
        /// 点击页头刷新窗口高度
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshHieght();
        }

        /// <summary>
        /// 刷新窗口高度
        /// </summary>
        private void RefreshHieght()
        {
            // Dispatcher.Invoke runs the resize on the UI thread, so login or logout events raised
            // from another thread can still set Height.
            this.Dispatcher.Invoke(() =>
            {
                WinCaliReportViewModel vm = DataContext as WinCaliReportViewModel;
                // Only the certificate view with a logged-in account gets the taller 516 height
                // for the account panel; every other case uses 464.
                if (vm != null && vm.IsCertificate)
                {
                    if (vm.LoginViewModel.IsLogined)//登录状态，显示账号界面，扩窗
                    {
                        this.Height = 516;
                    }
                    else//未登录，高度464
                    {
                        this.Height = 464;
                        // While logged out on the certificate view, the login control is also made
                        // to blink to prompt sign-in.
                        vm.LoginViewModel.SetBlink(6000);//闪烁提醒
                    }
                }
                else//校准报告，默认高度464
                {
                    this.Height = 464;
                }
            });
        }
    }
}
