/*
 * Shows the tip in a popup placed under the element, then closes it with a timer. Each call makes
 * its own popup and timer, so tips shown at the same time close independently.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using WpfControl.Global;

namespace WpfControl.Controls
{
    /// <summary>
    /// A short tip ("copied", "finished") shown for two seconds just below the element it is
    /// about, then closed by itself.
    /// </summary>
    public static class MsgTip
    {
        private static readonly TimeSpan ShowTime = TimeSpan.FromSeconds(2);

        /// <summary>
        /// A null element shows nothing; Success tips are green and every other type is gray.
        /// </summary>
        public static void ShowTip(string msg, MessageTipType type, UIElement element)
        {
            if (element == null)
            {
                return;
            }
            Border border = new Border
            {
                Background = type == MessageTipType.Success ? Brushes.SeaGreen : Brushes.DimGray,
                CornerRadius = new CornerRadius(3),
                Padding = new Thickness(8, 4, 8, 4),
                Child = new TextBlock { Text = msg, Foreground = Brushes.White }
            };
            // StaysOpen keeps clicks elsewhere from closing the popup, so the timer is the only
            // thing that closes it.
            Popup popup = new Popup
            {
                PlacementTarget = element,
                Placement = PlacementMode.Bottom,
                AllowsTransparency = true,
                StaysOpen = true,
                Child = border,
                IsOpen = true
            };
            DispatcherTimer timer = new DispatcherTimer { Interval = ShowTime };
            timer.Tick += (sender, e) =>
            {
                // Stopped on its first tick, so the timer fires only once.
                timer.Stop();
                popup.IsOpen = false;
            };
            timer.Start();
        }
    }
}
