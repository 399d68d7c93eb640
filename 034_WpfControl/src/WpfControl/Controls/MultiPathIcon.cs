/*
 * Draws the icon itself in OnRender rather than through a template. It joins the bounds of the
 * paths that are set, scales that box uniformly to the control's size, centers it and draws each
 * path with its brush. Because every property is registered with AffectsRender, changing a path or
 * brush triggers a redraw.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WpfControl.Controls
{
    /// <summary>
    /// An icon of up to three path geometries drawn over each other in one box (the right menus'
    /// icons): Path1 and Path3 filled with FillBrush1, Path2 with FillBrush2 (FillBrush1 where not
    /// set), each brush the control's Foreground where not set. The paths keep their own
    /// proportions and are scaled together to fit the box.
    /// </summary>
    public class MultiPathIcon : Control
    {
        public static readonly DependencyProperty Path1Property = DependencyProperty.Register("Path1", typeof(Geometry), typeof(MultiPathIcon),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty Path2Property = DependencyProperty.Register("Path2", typeof(Geometry), typeof(MultiPathIcon),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty Path3Property = DependencyProperty.Register("Path3", typeof(Geometry), typeof(MultiPathIcon),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty FillBrush1Property = DependencyProperty.Register("FillBrush1", typeof(Brush), typeof(MultiPathIcon),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty FillBrush2Property = DependencyProperty.Register("FillBrush2", typeof(Brush), typeof(MultiPathIcon),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public Geometry Path1
        {
            get { return (Geometry)GetValue(Path1Property); }
            set { SetValue(Path1Property, value); }
        }

        public Geometry Path2
        {
            get { return (Geometry)GetValue(Path2Property); }
            set { SetValue(Path2Property, value); }
        }

        public Geometry Path3
        {
            get { return (Geometry)GetValue(Path3Property); }
            set { SetValue(Path3Property, value); }
        }

        public Brush FillBrush1
        {
            get { return (Brush)GetValue(FillBrush1Property); }
            set { SetValue(FillBrush1Property, value); }
        }

        public Brush FillBrush2
        {
            get { return (Brush)GetValue(FillBrush2Property); }
            set { SetValue(FillBrush2Property, value); }
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            // Union with an empty rect gives the other rect, so the loop works whichever paths are
            // null.
            Rect bounds = Rect.Empty;
            foreach (Geometry g in new[] { Path1, Path2, Path3 })
            {
                if (g != null)
                {
                    bounds.Union(g.Bounds);
                }
            }
            // Nothing is drawn when there are no paths, when the paths have no area (a purely
            // horizontal or vertical line), or before layout has given the control a size.
            if (bounds.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0 || ActualWidth <= 0 || ActualHeight <= 0)
            {
                return;
            }
            // The smaller ratio keeps the aspect ratio: bounds of 24x12 in a 48x48 control give
            // min(2, 4) = 2, so the paths are drawn 48x24.
            double scale = System.Math.Min(ActualWidth / bounds.Width, ActualHeight / bounds.Height);
            TransformGroup t = new TransformGroup();
            // The order matters: move the paths' corner to the origin, scale, then center the
            // leftover space, which is (0, 12) in the 48x24 example.
            t.Children.Add(new TranslateTransform(-bounds.X, -bounds.Y));
            t.Children.Add(new ScaleTransform(scale, scale));
            t.Children.Add(new TranslateTransform((ActualWidth - bounds.Width * scale) / 2, (ActualHeight - bounds.Height * scale) / 2));
            // Every draw below goes through this transform, and the Pop at the end undoes it.
            dc.PushTransform(t);
            Brush brush1 = FillBrush1 ?? Foreground;
            // A single brush setting colors all three paths, and with none set they follow
            // Foreground.
            Brush brush2 = FillBrush2 ?? brush1;
            if (Path1 != null) dc.DrawGeometry(brush1, null, Path1);
            if (Path2 != null) dc.DrawGeometry(brush2, null, Path2);
            if (Path3 != null) dc.DrawGeometry(brush1, null, Path3);
            dc.Pop();
        }
    }
}
