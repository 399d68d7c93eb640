using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValmeDex
{
    /// <summary>
    /// Members the curve views set on the control: marks the user places, the crosshair and the
    /// value tooltip of the point under the mouse.
    /// </summary>
    public partial class BTSGraphControl
    {
        private List<double> _verticalMarks = new List<double>();
        private List<double> _horizontalMarks = new List<double>();
        private Point _lastMousePt = Point.Empty;

        /// <summary>
        /// X values marked on the curves, each drawn like VerticalMark.
        /// </summary>
        public List<double> VerticalMarks
        {
            get { return _verticalMarks; }
            set { _verticalMarks = value ?? new List<double>(); }
        }

        /// <summary>
        /// Y values, on the first curve's Y axis, each marked by a dashed line across the chart.
        /// </summary>
        public List<double> HorizontalMarks
        {
            get { return _horizontalMarks; }
            set { _horizontalMarks = value ?? new List<double>(); }
        }

        /// <summary>
        /// Shows the value of the point nearest the mouse in a tooltip.
        /// </summary>
        public bool IsShowPointValues { get; set; }

        /// <summary>
        /// Draws crosshair lines through the mouse position inside the chart.
        /// </summary>
        public bool IsAutoCursorInChart { get; set; }

        /// <summary>
        /// Gives the tooltip text of a point; null or empty hides the tooltip.
        /// </summary>
        public event PointValueHandler PointValueEvent;

        /// <summary>
        /// Copies the chart to the clipboard as an image; isShowMessage tells the user when done.
        /// </summary>
        public void Copy(bool isShowMessage)
        {
            Copy();
            if (isShowMessage)
            {
                System.Windows.Forms.MessageBox.Show("Image Copied to ClipBoard");
            }
        }

        private void DrawMarks(Graphics g)
        {
            foreach (double mark in _verticalMarks)
            {
                DrawVMark(g, mark, Color.Gold);
            }
            GraphPane pane = this.GraphPane;
            RectangleF chartRect = pane.Chart.Rect;
            if (_horizontalMarks.Count > 0 && pane.CurveList.Count > 0)
            {
                Axis yAxis = pane.CurveList[0].GetYAxis(pane);
                using (Pen pen = new Pen(Color.Gold, 1f))
                {
                    pen.DashStyle = DashStyle.Dash;
                    foreach (double mark in _horizontalMarks)
                    {
                        float y = yAxis.Scale.Transform(mark);
                        if (y >= chartRect.Top && y <= chartRect.Bottom)
                        {
                            g.DrawLine(pen, chartRect.Left, y, chartRect.Right, y);
                        }
                    }
                }
            }
            if (IsAutoCursorInChart && chartRect.Contains(_lastMousePt))
            {
                using (Pen pen = new Pen(Color.Gray, 1f))
                {
                    pen.DashStyle = DashStyle.Dot;
                    g.DrawLine(pen, _lastMousePt.X, chartRect.Top, _lastMousePt.X, chartRect.Bottom);
                    g.DrawLine(pen, chartRect.Left, _lastMousePt.Y, chartRect.Right, _lastMousePt.Y);
                }
            }
        }

        private void HandlePointValues(Point mousePt)
        {
            _lastMousePt = mousePt;
            if (IsAutoCursorInChart)
            {
                Refresh();
            }
            if (!IsShowPointValues)
            {
                return;
            }
            GraphPane pane = _masterPane.FindChartRect(mousePt);
            ZedGraph.CurveItem curve;
            int iPt;
            if (pane == null || !pane.FindNearestPoint(mousePt, out curve, out iPt) || iPt < 0)
            {
                pointToolTip.Active = false;
                return;
            }
            string label;
            CurveItem item = curve as CurveItem;
            if (PointValueEvent != null && item != null)
            {
                label = PointValueEvent(this, pane, item, iPt);
            }
            else
            {
                PointPair pt = curve.Points[iPt];
                label = "( " + MakeValueLabel(curve.GetXAxis(pane), pt.X, iPt, curve.IsOverrideOrdinal) + ", "
                    + MakeValueLabel(curve.GetYAxis(pane), pt.Y, iPt, curve.IsOverrideOrdinal) + " )";
            }
            if (!string.IsNullOrEmpty(label))
            {
                pointToolTip.SetToolTip(this, label);
                pointToolTip.Active = true;
            }
            else
            {
                pointToolTip.Active = false;
            }
        }
    }
}
