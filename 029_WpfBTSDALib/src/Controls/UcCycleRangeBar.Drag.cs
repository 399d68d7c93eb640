using System;
using System.Windows.Input;

namespace WpfBTSDALib.Controls
{
    public partial class UcCycleRangeBar
    {
        /// <summary>
        /// Drags the one range block (after Border_MouseDown) with the mouse: the block's left edge
        /// follows the pointer, snapped to whole cycle cells and kept inside 1..Count, and the span
        /// keeps its width (Min 3, Max 5 dragged two cells right gives 5..7). BarDragMoving tells
        /// each step; ValueChanged follows when the button is released (MouseUp).
        /// </summary>
        void UcCycleRangeBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isDragDown || barBorder == null || e.LeftButton != MouseButtonState.Pressed || Count == 0)
            {
                return;
            }
            double itemWidth = this.gridBack.ActualWidth / Count;
            if (itemWidth <= 0)
            {
                return;
            }
            lock (dragLock)
            {
                double left = Mouse.GetPosition(this.barCanvas).X - mouseDownBarX;
                uint width = Max - Min + 1;
                long first = (long)Math.Round(left / itemWidth) + 1;
                first = Math.Max(1, Math.Min(first, (long)Count - width + 1));
                if (first == Min)
                {
                    return;
                }
                if (first > Min)
                {
                    // Max moves first so that Min never passes it.
                    uint f = (uint)first - Min;
                    Max += f;
                    Min += f;
                }
                else
                {
                    uint f = Min - (uint)first;
                    Min -= f;
                    Max -= f;
                }
            }
            BarDragMoving?.Invoke(this, EventArgs.Empty);
        }
    }
}
