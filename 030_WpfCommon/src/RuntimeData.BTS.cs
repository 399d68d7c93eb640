using System.ComponentModel;
using System.Windows;

namespace WpfCommon
{
    /// <summary>
    /// The run-time state the WPF client's views read besides the data-analysis part: whether
    /// the code runs inside the XAML designer, and where the popups at the main window's
    /// bottom right go.
    /// </summary>
    public partial class RuntimeData
    {
        /// <summary>
        /// True while the XAML designer draws a view (converters then return their plain value).
        /// </summary>
        public static bool InDesignMode
        {
            get { return DesignerProperties.GetIsInDesignMode(new DependencyObject()); }
        }

        /// <summary>
        /// Places a popup so that its bottom right corner sits on the main window's bottom right
        /// corner (the screen's work area while the main window is maximized).
        /// </summary>
        public static void SetLocationToMainWinRightBottom(Window win)
        {
            if (MainWin == null)
            {
                return;
            }
            double width = double.IsNaN(win.Width) ? win.ActualWidth : win.Width;
            double height = double.IsNaN(win.Height) ? win.ActualHeight : win.Height;
            double right;
            double bottom;
            if (MainWin.WindowState == WindowState.Maximized)
            {
                right = SystemParameters.WorkArea.Right;
                bottom = SystemParameters.WorkArea.Bottom;
            }
            else
            {
                right = MainWin.Left + MainWin.ActualWidth;
                bottom = MainWin.Top + MainWin.ActualHeight;
            }
            win.Left = right - width;
            win.Top = bottom - height;
        }
    }
}
