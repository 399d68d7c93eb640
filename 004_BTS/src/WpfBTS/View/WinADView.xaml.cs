/*
 * A popup window listing ads, kept anchored to the main window's bottom-right corner. The view
 * model is taken from DataContext on Loaded, so the click and closing handlers do nothing before
 * then. Each show or activation scrolls to the top and re-anchors the window. A list click
 * refreshes the unread state, and closing marks every ad read first. Whenever the items panel
 * resizes, the window height is recomputed.
 */
using System;
using System.Windows;
using System.Windows.Input;
using WpfBTS.ViewModel;
using WpfCommon;
using Common;
using WpfControl.Controls;
using System.Windows.Controls;
using WpfControl.Utils;

namespace WpfBTS.View
{
    /// <summary>
    /// WinADView.xaml 的交互逻辑
    /// </summary>
    public partial class WinADView : WindowPopup
    {
        /// <summary>
        /// This stays null until Loaded fires, or if DataContext is not a WinADViewModel.
        /// </summary>
        WinADViewModel VM;
        public WinADView()
        {
            InitializeComponent();
            RuntimeData.SetLocationToMainWinRightBottom(this);
            this.Loaded += WinADView_Loaded;
            this.Closing += WinADView_Closing;
            this.Activated += WinADView_Activated;
            mainItemsCtrl.MouseLeftButtonDown += mainItemsCtrl_MouseLeftButtonDown;
            this.IsVisibleChanged += WinADView_IsVisibleChanged;
        }

        void WinADView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                mainScroll.ScrollToTop();
                RuntimeData.SetLocationToMainWinRightBottom(this);
            }
        }

        void WinADView_Activated(object sender, EventArgs e)
        {
            if (this.IsVisible)
            {
                mainScroll.ScrollToTop();
                RuntimeData.SetLocationToMainWinRightBottom(this);
            }
        }

        void mainItemsCtrl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (VM != null)
            {
                VM.RefreshUnread();
            }
        }

        void WinADView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (VM != null)
            {
                // Every ad is set read before RefreshUnread runs, so the refresh sees them all as
                // read.
                foreach (var ad in VM.ADInfoList)
                {
                    ad.IsRead = true;
                }
                VM.RefreshUnread();
            }
        }




        void WinADView_Loaded(object sender, RoutedEventArgs e)
        {
            VM = this.DataContext as WinADViewModel;
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 调整窗口高度，向上生长
        /// </summary>
        private void Resize()
        {
            try
            {
                // Resizing returns early when no panel named StackBase is found in the items
                // control's visual tree.
                var panel = ElementTreeUtil.FindVisualChild<VirtualizingStackPanel>(mainItemsCtrl, "StackBase");
                if (panel == null) return;
                // The panel height gets 40 + 24 added; a 300 px panel gives 364, capped at
                // MaxHeight.
                double h = panel.ActualHeight + 40 + 24;
                if (h > this.MaxHeight)
                {
                    h = this.MaxHeight;
                }
                this.Height = h;
                // Re-anchoring after the height change keeps the window at the bottom-right, so it
                // grows upward.
                RuntimeData.SetLocationToMainWinRightBottom(this);
            }

            catch (System.Exception ex)
            {
                // Exceptions are logged rather than rethrown.
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StackPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Resize();
        }

    }
}
