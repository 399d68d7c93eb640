using System;
using System.Drawing;

namespace ValmeDex
{
    /// <summary>
    /// The line of a LineItem: ZedGraph's Line plus the two flags LineItem reads, and drawing of
    /// the pixel points LineItem.ReSize builds when it does not keep all points.
    /// </summary>
    [Serializable]
    public class Line : ZedGraph.Line
    {
        /// <summary>
        /// The curve is a set of points: ReSize keeps its point list as given.
        /// </summary>
        public bool IsPointSet { get; set; }

        /// <summary>
        /// Each point is drawn as a dot, so ReSize keeps every sample it picks.
        /// </summary>
        public bool IsDrawPoint { get; set; }

        public Line(Color color)
            : base(color)
        {
        }

        public Line(Line rhs)
            : base(rhs)
        {
            IsPointSet = rhs.IsPointSet;
            IsDrawPoint = rhs.IsDrawPoint;
        }

        /// <summary>
        /// Draws the curve's pixel points when ReSize built them, else its point list.
        /// </summary>
        public new void Draw(Graphics g, GraphPane pane, ZedGraph.CurveItem curve, float scaleFactor)
        {
            CurveItem item = curve as CurveItem;
            if (item == null || (item.DisplayPoints.Length == 0 && item.DisplaySubPoints.Count == 0))
            {
                base.Draw(g, pane, curve, scaleFactor);
                return;
            }
            if (!IsVisible || Color.IsEmpty)
            {
                return;
            }
            using (Pen pen = GetPen(pane, scaleFactor))
            {
                DrawPoints(g, pen, item.DisplayPoints);
                foreach (Point[] points in item.DisplaySubPoints)
                {
                    DrawPoints(g, pen, points);
                }
            }
        }

        private void DrawPoints(Graphics g, Pen pen, Point[] points)
        {
            if (points.Length > 1)
            {
                g.DrawLines(pen, points);
            }
            if (IsDrawPoint)
            {
                using (Brush brush = new SolidBrush(pen.Color))
                {
                    foreach (Point p in points)
                    {
                        g.FillRectangle(brush, p.X - 1, p.Y - 1, 3, 3);
                    }
                }
            }
        }
    }
}
