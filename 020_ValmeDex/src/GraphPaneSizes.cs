using System.Runtime.CompilerServices;

namespace ValmeDex
{
    /// <summary>
    /// The chart settings of the modified ZedGraph that the analysis windows set and read back
    /// (the axis scale settings dialog, the DCIR view), on the served ZedGraph 5.2.1: the width the
    /// axes and the chart frame are drawn with, the length of the major tics, whether the grid is
    /// drawn, and the unit an axis title's values are in. Kept per object; a setter hands the value
    /// on to ZedGraph's own axis and chart members.
    /// </summary>
    public static class GraphPaneSizes
    {
        /// <summary>
        /// ZedGraph's own major tic length (Default.Size of its MajorTic).
        /// </summary>
        private const float DefaultTicSize = 5f;

        private static readonly ConditionalWeakTable<GraphPane, StrongBox<float>> _axisWidths =
            new ConditionalWeakTable<GraphPane, StrongBox<float>>();
        private static readonly ConditionalWeakTable<GraphPane, StrongBox<float>> _axisLengths =
            new ConditionalWeakTable<GraphPane, StrongBox<float>>();
        private static readonly ConditionalWeakTable<GraphPane, StrongBox<bool>> _drawGrades =
            new ConditionalWeakTable<GraphPane, StrongBox<bool>>();
        private static readonly ConditionalWeakTable<AxisLabel, StrongBox<int>> _unitIndexes =
            new ConditionalWeakTable<AxisLabel, StrongBox<int>>();

        extension(GraphPane pane)
        {
            /// <summary>
            /// The pen width of the axes' tics and the chart frame; 0 while never set (ZedGraph's
            /// own widths).
            /// </summary>
            public float AxisWidth
            {
                get { return _axisWidths.GetOrCreateValue(pane).Value; }
                set
                {
                    _axisWidths.GetOrCreateValue(pane).Value = value;
                    if (value <= 0)
                    {
                        return;
                    }
                    pane.Chart.Border.Width = value;
                    foreach (Axis axis in AllAxes(pane))
                    {
                        axis.MajorTic.PenWidth = value;
                        axis.MinorTic.PenWidth = value;
                    }
                }
            }

            /// <summary>
            /// The length of the axes' major tics; 0 while never set (ZedGraph's own length).
            /// </summary>
            public float AxisLength
            {
                get { return _axisLengths.GetOrCreateValue(pane).Value; }
                set
                {
                    _axisLengths.GetOrCreateValue(pane).Value = value;
                    foreach (Axis axis in AllAxes(pane))
                    {
                        axis.MajorTic.Size = value > 0 ? value : DefaultTicSize;
                    }
                }
            }

            /// <summary>
            /// The major tic length the chart has when none is set.
            /// </summary>
            public float AxisLengthAuto
            {
                get { return DefaultTicSize; }
            }

            /// <summary>
            /// Whether the major grid lines of the X and Y axes are drawn.
            /// </summary>
            public bool IsDrawGrade
            {
                get { return _drawGrades.GetValue(pane, p => new StrongBox<bool>(true)).Value; }
                set
                {
                    _drawGrades.GetValue(pane, p => new StrongBox<bool>(true)).Value = value;
                    foreach (Axis axis in AllAxes(pane))
                    {
                        axis.MajorGrid.IsVisible = value;
                    }
                }
            }
        }

        extension(AxisLabel label)
        {
            /// <summary>
            /// The unit (Common.Unit.UnitIndex) the axis's values are shown in, as set with its
            /// title.
            /// </summary>
            public int UnitIndex
            {
                get { return _unitIndexes.GetOrCreateValue(label).Value; }
                set { _unitIndexes.GetOrCreateValue(label).Value = value; }
            }
        }

        private static System.Collections.Generic.IEnumerable<Axis> AllAxes(GraphPane pane)
        {
            yield return pane.XAxis;
            foreach (Axis axis in pane.YAxisList)
            {
                yield return axis;
            }
            foreach (Axis axis in pane.Y2AxisList)
            {
                yield return axis;
            }
        }
    }
}
