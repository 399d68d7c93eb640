using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace WpfControl.Controls
{
    public partial class LimitTextBox
    {
        /// <summary>
        /// Shows a note beside the box (why its text is refused) that hides itself after 2000 ms,
        /// as the WinForms NwLimitTextBox's tip does.
        /// </summary>
        public void ShowToolTip(string str)
        {
            ToolTip tip = new ToolTip { Content = str, PlacementTarget = this, Placement = PlacementMode.Right };
            tip.IsOpen = true;
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(2000) };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                tip.IsOpen = false;
            };
            timer.Start();
        }
    }
}
