using System;
using System.Collections.Generic;
using System.Drawing;

namespace ValmeDex
{
    /// <summary>
    /// Base of the project's curves on ZedGraph 5.2.1. ZedGraph's own CurveItem keeps some members
    /// internal, so this base derives from ZedGraph.LineItem (which implements them) and offers the
    /// members LineItem overrides: point edits, ReSize, Dispose and Draw(g, pane, scaleFactor).
    /// ZedGraph calls Draw(g, pane, pos, scaleFactor); that rebuilds the display points for the
    /// current scales (ReSize) and then draws.
    /// </summary>
    [Serializable]
    public abstract class CurveItem : ZedGraph.LineItem
    {
        /// <summary>
        /// Pixel points of the curve as built by ReSize, when not all points are drawn.
        /// </summary>
        protected Point[] _displayPoints = new Point[0];

        /// <summary>
        /// Pixel point runs, one per sub-list of a split curve.
        /// </summary>
        protected List<Point[]> _displaySubPoints = new List<Point[]>();

        private string _yAxisType;

        /// <summary>
        /// The curve's line, held as ZedGraph.LineItem's Line so that ZedGraph's Color, legend and
        /// copies use the same line the curve draws with.
        /// </summary>
        protected new Line _line
        {
            get { return base.Line as Line; }
            set { base.Line = value; }
        }

        /// <summary>
        /// The Y axis by name: "Y1", "Y3", ... are the left axes in list order, "Y2", "Y4", ... the
        /// right axes.
        /// </summary>
        protected CurveItem(string yAxisType, string label, IPointList points)
            : base(label, points, Color.Empty, SymbolType.None)
        {
            YAxisType = yAxisType;
        }

        protected CurveItem(CurveItem rhs)
            : base(rhs)
        {
            YAxisType = rhs.YAxisType;
        }

        public string YAxisType
        {
            get { return _yAxisType; }
            set
            {
                _yAxisType = value;
                int nAxis;
                if (value != null && value.Length > 1 && (value[0] == 'Y' || value[0] == 'y')
                    && int.TryParse(value.Substring(1), out nAxis) && nAxis > 0)
                {
                    IsY2Axis = nAxis % 2 == 0;
                    YAxisIndex = (nAxis - 1) / 2;
                }
            }
        }

        public Point[] DisplayPoints
        {
            get { return _displayPoints; }
        }

        public List<Point[]> DisplaySubPoints
        {
            get { return _displaySubPoints; }
        }

        public new virtual void AddPoint(double x, double y)
        {
            base.AddPoint(x, y);
        }

        public new virtual void AddPoint(PointPair point)
        {
            base.AddPoint(point);
        }

        public new virtual void Clear()
        {
            base.Clear();
        }

        public new virtual void RemovePoint(int index)
        {
            base.RemovePoint(index);
        }

        public virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _displayPoints = new Point[0];
                _displaySubPoints.Clear();
            }
        }

        /// <summary>
        /// Rebuilds what is drawn for the pane's current scales.
        /// </summary>
        public virtual void ReSize(GraphPane pane)
        {
        }

        public abstract void Draw(Graphics g, GraphPane pane, float scaleFactor);

        internal abstract bool IsZIncluded(GraphPane pane);

        internal abstract bool IsXIndependent(GraphPane pane);

        public override void Draw(Graphics g, GraphPane pane, int pos, float scaleFactor)
        {
            ReSize(pane);
            Draw(g, pane, scaleFactor);
        }
    }
}
