/*
 * Sizes and centers a version-check popup so that it fits its content, and starts the version
 * check once the window has loaded. On load it subscribes to the view model's resize notice and
 * sizes the window once. It then refreshes the language setting on a background task and calls the
 * version check. Changes to the content size and resize notices from the view model both lead to
 * ResizeWin, which does its work on the UI thread.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using WpfBTS.ViewModel;
using WpfControl.Controls;
using Common;
using System.Windows.Forms;

namespace WpfBTS.View
{
    /// <summary>
    /// WinUpdateVersion.xaml 的交互逻辑
    /// </summary>
    public partial class WinUpdateVersion : WindowPopup
    {
        public WinUpdateVersion()
        {
            InitializeComponent();
            Width = 273;
            Height = 224;

            // The view model is read from DataContext in the Loaded handler rather than here, so
            // it is looked up only when the window is shown.
            Loaded += WinUpdateVersion_Loaded;
            stackMain.SizeChanged += StackMain_SizeChanged;
        }

        private void StackMain_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ResizeWin();
        }

        private void WinUpdateVersion_Loaded(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as WinUpdateVersionViewModel;
            vm.NoticeResizeWinEvent += Vm_NoticeResizeWinEvent;
            ResizeWin();

            //判断语言是否变动
            Task.Run(() =>
            {
                Common.BTS.RefreshLanguage(WpfCommon.RuntimeData.SysConfig.Language, null, true);
                vm.CheckVersion();
            });
        }

        private void Vm_NoticeResizeWinEvent(object sender, System.EventArgs e)
        {
            ResizeWin();
        }

        private void ResizeWin()
        {
            // Invoke is used because the resize notice may come from the background task that runs
            // CheckVersion.
            Dispatcher.Invoke(() =>
            {
                var vm = DataContext as WinUpdateVersionViewModel;
                // The height adds fixed allowances to the measured stack, plus 26 when a new
                // version is offered. For example, a stack 100 high gives 211, or 237 with a new
                // version.
                double winHeight = stackMain.ActualHeight + 53 + 34 + 24 + (vm.HaveNewVersion ? 26 : 0);
                double winWidth = Math.Max(stackServerTitle.ActualWidth, stackClientTitle.ActualWidth) + 30 + 24;
                if (vm.HaveNewVersion)
                {
                    winWidth = 608;
                }
                // The window is centered in the primary screen's working area. For example, a
                // width of 1920 and a window 608 wide give a Left of 656.
                double left = (Screen.PrimaryScreen.WorkingArea.Width - winWidth) / 2;
                double top = (Screen.PrimaryScreen.WorkingArea.Height - winHeight) / 2;
                Height = winHeight;
                Width = winWidth;
                Left = left;
                Top = top;
            });
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }

        private void btnUpgrade_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
