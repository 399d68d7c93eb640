/*
 * Code-behind for a pop-up window that only loads its XAML layout and then places itself at the
 * main window's lower-right corner.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfBTS.View
{
    /// <summary>
    /// WinDownloadView.xaml 的交互逻辑
    /// </summary>
    public partial class WinDownloadView : WpfControl.Controls.WindowPopup
    {
        public WinDownloadView()
        {
            InitializeComponent();

            WpfCommon.RuntimeData.SetLocationToMainWinRightBottom(this);
        }
    }
}
