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
            Deactivated += (sender, e) =>
            {
                if (CloseWhenDeactivated && !IsClosed)
                {
                    Close();
                }
            };
            Closed += (sender, e) => IsClosed = true;
        }

        /// <summary>
        /// The popup closes itself when another window is activated (a search or drop-down popup).
        /// </summary>
        public bool CloseWhenDeactivated { get; set; }

        /// <summary>
        /// The popup has been closed (a closed window cannot be shown again: the caller makes a new one).
        /// </summary>
        public bool IsClosed { get; private set; }
    }
}
