/*
 * Code-behind for a pop-up window whose only work is loading its XAML and placing itself at the
 * main window's lower right.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfBTS.View
{
    /// <summary>
    /// WinFanStateView.xaml 的交互逻辑
    /// </summary>
    public partial class WinFanStateView : WpfControl.Controls.WindowPopup
    {
        public WinFanStateView()
        {
            InitializeComponent();

            WpfCommon.RuntimeData.SetLocationToMainWinRightBottom(this);
        }
    }
}
