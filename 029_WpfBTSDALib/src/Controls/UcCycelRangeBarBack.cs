using System.Windows;
using System.Windows.Media;

namespace WpfBTSDALib.Controls
{
    /// <summary>
    /// The back of the cycle range bar (UcCycleRangeBar's backControl, under its range blocks): it
    /// draws the bar's RangeBackImg stretched over its whole area, nothing while the bar has none.
    /// The bar redraws it (InvalidateVisual) when its ranges change.
    /// </summary>
    public class UcCycelRangeBarBack : FrameworkElement
    {
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            UcCycleRangeBar bar = FindBar();
            if (bar == null || bar.RangeBackImg == null || ActualWidth <= 0 || ActualHeight <= 0)
            {
                return;
            }
            drawingContext.DrawImage(bar.RangeBackImg, new Rect(0, 0, ActualWidth, ActualHeight));
        }

        private UcCycleRangeBar FindBar()
        {
            DependencyObject parent = VisualTreeHelper.GetParent(this);
            while (parent != null && !(parent is UcCycleRangeBar))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }
            return parent as UcCycleRangeBar;
        }
    }
}
