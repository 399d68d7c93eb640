using System.Windows;

namespace WpfControl.Controls
{
    /// <summary>
    /// A small dialog window opened over its owner (settings, cycle statistics, colour and scale
    /// pickers): it does not show in the task bar.
    /// </summary>
    public class WindowPopup : Window
    {
        public WindowPopup()
        {
            ShowInTaskbar = false;
        }
    }
}
