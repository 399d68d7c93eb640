using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ValmeDex
{
    /// <summary>
    /// The members the graph control and LineItem read from the modified ZedGraph they were written
    /// for, on the served ZedGraph 5.2.1: computed from its public members where it keeps them
    /// internal, and kept here per object where 5.2.1 has no such state.
    /// </summary>
    public static class ZedGraphBridge
    {
        private static readonly FieldInfo _axisTmpSpace =
            typeof(ZedGraph.Axis).GetField("_tmpSpace", BindingFlags.Instance | BindingFlags.NonPublic);

        private static readonly ConditionalWeakTable<Scale, ScaleState> _scaleStates =
            new ConditionalWeakTable<Scale, ScaleState>();
        private static readonly ConditionalWeakTable<AxisLabel, StrongBox<string>> _customTexts =
            new ConditionalWeakTable<AxisLabel, StrongBox<string>>();
        private static readonly ConditionalWeakTable<GraphPane, ZoomStateStack> _zoomUndoStacks =
            new ConditionalWeakTable<GraphPane, ZoomStateStack>();
        private static readonly ConditionalWeakTable<GraphPane, StrongBox<bool>> _titleInScale =
            new ConditionalWeakTable<GraphPane, StrongBox<bool>>();
        private static readonly FieldInfo _scaleOwnerAxis =
            typeof(ZedGraph.Scale).GetField("_ownerAxis", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly ConditionalWeakTable<Axis, StrongBox<string>> _axisNames =
            new ConditionalWeakTable<Axis, StrongBox<string>>();
        private static readonly ConditionalWeakTable<CurveList, StrongBox<int>> _selectCurveIndexes =
            new ConditionalWeakTable<CurveList, StrongBox<int>>();

        /// <summary>
        /// What the control marks on a scale while the mouse is over its axis or stretches it.
        /// </summary>
        private class ScaleState
        {
            public bool ShowDragBackground;
            public bool ShowFlexBackground;
            public bool IsFlexDragReverse;
            public bool IsDrawFlexLine;
            public Point FlexPoint;
            public double UnitMag = 1;
            public bool UnitMagFormat;
        }

        extension(Scale scale)
        {
            /// <summary>
            /// Pixel bounds of the scale after SetupScaleData: left/right for X, top/bottom for Y.
            /// </summary>
            public float _minPix
            {
                get { return Math.Min(scale.Transform(scale.Min), scale.Transform(scale.Max)); }
            }

            public float _maxPix
            {
                get { return Math.Max(scale.Transform(scale.Min), scale.Transform(scale.Max)); }
            }

            public double _minLinTemp
            {
                get { return scale.Linearize(scale.Min); }
            }

            public double _maxLinTemp
            {
                get { return scale.Linearize(scale.Max); }
            }

            /// <summary>
            /// Pixels per linear unit of the scale.
            /// </summary>
            public double _transfomRange
            {
                get { return (scale._maxPix - scale._minPix) / (scale._maxLinTemp - scale._minLinTemp); }
            }

            public double _minLinearized
            {
                get { return scale.Linearize(scale.Min); }
                set { scale.Min = scale.DeLinearize(value); }
            }

            public double _maxLinearized
            {
                get { return scale.Linearize(scale.Max); }
                set { scale.Max = scale.DeLinearize(value); }
            }

            public bool _showDragBackground
            {
                get { return _scaleStates.GetOrCreateValue(scale).ShowDragBackground; }
                set { _scaleStates.GetOrCreateValue(scale).ShowDragBackground = value; }
            }

            public bool _showFlexBackground
            {
                get { return _scaleStates.GetOrCreateValue(scale).ShowFlexBackground; }
                set { _scaleStates.GetOrCreateValue(scale).ShowFlexBackground = value; }
            }

            public bool _isFlexDragReverse
            {
                get { return _scaleStates.GetOrCreateValue(scale).IsFlexDragReverse; }
                set { _scaleStates.GetOrCreateValue(scale).IsFlexDragReverse = value; }
            }

            public bool _isDrawFlexLine
            {
                get { return _scaleStates.GetOrCreateValue(scale).IsDrawFlexLine; }
                set { _scaleStates.GetOrCreateValue(scale).IsDrawFlexLine = value; }
            }

            public Point _flexPoint
            {
                get { return _scaleStates.GetOrCreateValue(scale).FlexPoint; }
                set { _scaleStates.GetOrCreateValue(scale).FlexPoint = value; }
            }

            /// <summary>
            /// ZedGraph 5.2.1 prepares the transform in SetupScaleData, which the callers run next.
            /// </summary>
            public void BeginTransform()
            {
            }

            /// <summary>
            /// The factor the curves' values carry on this scale: the tick labels show each value
            /// divided by it (and by the scale's power of ten, as ZedGraph does).
            /// </summary>
            public double UnitMag
            {
                get { return _scaleStates.GetOrCreateValue(scale).UnitMag; }
                set
                {
                    ScaleState state = _scaleStates.GetOrCreateValue(scale);
                    state.UnitMag = value;
                    Axis axis = _scaleOwnerAxis == null ? null : _scaleOwnerAxis.GetValue(scale) as Axis;
                    if (axis != null && !state.UnitMagFormat)
                    {
                        state.UnitMagFormat = true;
                        axis.ScaleFormatEvent += new Axis.ScaleFormatHandler(FormatUnitMag);
                    }
                }
            }

            /// <summary>
            /// The value at a pixel of the scale (ZedGraph's ReverseTransform; an ordinal scale's
            /// pixels give the ordinal number either way).
            /// </summary>
            public double DeTransform(bool isOverrideOrdinal, float pixVal)
            {
                return scale.ReverseTransform(pixVal);
            }
        }

        private static string FormatUnitMag(GraphPane pane, Axis axis, double val, int index)
        {
            Scale scale = axis.Scale;
            double unitMag = scale.UnitMag;
            if (unitMag == 1 || unitMag == 0 || scale.IsText || scale.IsDate)
            {
                return null;
            }
            return (val / unitMag / Math.Pow(10.0, scale.Mag)).ToString(scale.Format);
        }

        extension(Axis axis)
        {
            /// <summary>
            /// The space the axis took in the last layout (ZedGraph's own value).
            /// </summary>
            public float _tmpSpace
            {
                get { return (float)_axisTmpSpace.GetValue(axis); }
            }

            /// <summary>
            /// The name the curves address the axis by ("X", "Y1", "Y2" ...).
            /// </summary>
            public string AxisName
            {
                get { return _axisNames.GetOrCreateValue(axis).Value; }
                set { _axisNames.GetOrCreateValue(axis).Value = value; }
            }

            /// <summary>
            /// The axis title as ZedGraph draws it: the custom text if set, else the title text
            /// with the scale's magnitude unless that is omitted.
            /// </summary>
            public string MakeTitle()
            {
                if (!string.IsNullOrWhiteSpace(axis.Title.TextCustom))
                {
                    return axis.Title.TextCustom;
                }
                string title = axis.Title.Text;
                if (axis.Scale.Mag != 0 && !axis.Title.IsOmitMag)
                {
                    title += string.Format(" (10^{0})", axis.Scale.Mag);
                }
                return title;
            }
        }

        extension(AxisLabel label)
        {
            public string TextCustom
            {
                get { return _customTexts.GetOrCreateValue(label).Value; }
                set { _customTexts.GetOrCreateValue(label).Value = value; }
            }
        }

        extension(GraphPane pane)
        {
            /// <summary>
            /// Zoom states undone, for redo.
            /// </summary>
            public ZoomStateStack ZoomUndoStack
            {
                get { return _zoomUndoStacks.GetValue(pane, p => new ZoomStateStack()); }
            }

            public bool IsZoomedUndo
            {
                get { return !pane.ZoomUndoStack.IsEmpty; }
            }

            /// <summary>
            /// True: the Y axis titles are drawn beside their scales; false: they are hidden there
            /// (the graph control lists them above the chart).
            /// </summary>
            public bool IsDrawYTitleInScale
            {
                get { return _titleInScale.GetOrCreateValue(pane).Value; }
                set
                {
                    _titleInScale.GetOrCreateValue(pane).Value = value;
                    foreach (YAxis axis in pane.YAxisList)
                    {
                        axis.Title.IsVisible = value;
                    }
                    foreach (Y2Axis axis in pane.Y2AxisList)
                    {
                        axis.Title.IsVisible = value;
                    }
                }
            }
        }

        extension(GraphPane pane)
        {
            /// <summary>
            /// Adds a LineItem on the named Y axis ("Y1", "Y2", ...). With bDrawAllPoint every point
            /// is kept, else LineItem draws the lists decimated to pixels; isXOrderly says X ascends.
            /// </summary>
            public LineItem AddCurve(string yAxisType, string label, List<double> x, List<double> y, Color color,
                SymbolType symbolType, bool bDrawAllPoint, bool isXOrderly)
            {
                LineItem curve = new LineItem(yAxisType, label, x, y, color, bDrawAllPoint, isXOrderly);
                curve.Symbol.Type = symbolType;
                pane.CurveList.Add(curve);
                return curve;
            }

            /// <summary>
            /// The same for a curve given as several runs of points.
            /// </summary>
            public LineItem AddCurve(string yAxisType, string label, List<List<double>> x, List<List<double>> y, Color color,
                SymbolType symbolType, bool bDrawAllPoint, bool isXOrderly)
            {
                LineItem curve = new LineItem(yAxisType, label, x, y, color, bDrawAllPoint, isXOrderly);
                curve.Symbol.Type = symbolType;
                pane.CurveList.Add(curve);
                return curve;
            }

            /// <summary>
            /// Finds, on each visible LineItem, the point whose X is nearest the mouse's X, and
            /// returns the curve whose point lies nearest the mouse vertically. The index is into
            /// Points when the curve draws all points, else into AllPointX/AllPointY.
            /// </summary>
            public bool FindNearestX(PointF mousePt, out CurveItem nearestCurve, out int iNearest)
            {
                nearestCurve = null;
                iNearest = -1;
                double minDist = double.MaxValue;
                foreach (ZedGraph.CurveItem item in pane.CurveList)
                {
                    LineItem line = item as LineItem;
                    if (line == null || !line.IsVisible)
                    {
                        continue;
                    }
                    int count = line.IsDrawAllPoints ? line.Points.Count : Math.Min(line.AllPointX.Count, line.AllPointY.Count);
                    double mouseX = line.GetXAxis(pane).Scale.ReverseTransform(mousePt.X);
                    int best = -1;
                    double bestDx = double.MaxValue;
                    for (int i = 0; i < count; i++)
                    {
                        double dx = Math.Abs((line.IsDrawAllPoints ? line.Points[i].X : line.AllPointX[i]) - mouseX);
                        if (dx < bestDx)
                        {
                            bestDx = dx;
                            best = i;
                        }
                    }
                    if (best < 0)
                    {
                        continue;
                    }
                    double y = line.IsDrawAllPoints ? line.Points[best].Y : line.AllPointY[best];
                    double dist = Math.Abs(line.GetYAxis(pane).Scale.Transform(y) - mousePt.Y);
                    if (dist < minDist)
                    {
                        minDist = dist;
                        nearestCurve = line;
                        iNearest = best;
                    }
                }
                return nearestCurve != null;
            }

            /// <summary>
            /// ZedGraph's FindNearestObject for callers that pass the results by ref.
            /// </summary>
            public bool FindNearestObject(PointF mousePt, Graphics g, ref object nearestObj, ref int index)
            {
                return pane.FindNearestObject(mousePt, g, out nearestObj, out index);
            }
        }

        extension(CurveList list)
        {
            /// <summary>
            /// The curve the user picked (-1 for none); it is drawn in ZedGraph's selection style.
            /// </summary>
            public int SelectCurveIndex
            {
                get { return _selectCurveIndexes.GetValue(list, l => new StrongBox<int>(-1)).Value; }
                set
                {
                    _selectCurveIndexes.GetValue(list, l => new StrongBox<int>(-1)).Value = value;
                    for (int i = 0; i < list.Count; i++)
                    {
                        list[i].IsSelected = i == value;
                    }
                }
            }
        }

        extension(MasterPane master)
        {
            public bool IsDrawBorder
            {
                get { return master.Border.IsVisible; }
                set { master.Border.IsVisible = value; }
            }

            /// <summary>
            /// Releases the curves of every pane and empties the pane list.
            /// </summary>
            public void Dispose(bool disposing)
            {
                foreach (GraphPane pane in master.PaneList)
                {
                    foreach (ZedGraph.CurveItem curve in pane.CurveList)
                    {
                        CurveItem item = curve as CurveItem;
                        if (item != null)
                        {
                            item.Dispose(disposing);
                        }
                    }
                    pane.CurveList.Clear();
                }
                master.PaneList.Clear();
            }
        }
    }
}
