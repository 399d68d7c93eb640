// Stands in for the changed ZedGraph's per-side border switches (GraphPane.TopBorderVisiable, LeftBorderVisiable,
// RightBorderVisiable, BottomBorderVisiable), handing on to ZedGraph: while a side is hidden, the chart's own border
// is switched off and each side left visible is drawn as a ZedGraph line object along that edge of the chart
// rectangle, in the border's colour and width.
using System.Runtime.CompilerServices;

namespace ZedGraph
{
    public static class GraphPaneBorderSides
    {
        private sealed class Sides
        {
            public bool Top = true;
            public bool Left = true;
            public bool Right = true;
            public bool Bottom = true;
            public bool BorderWasVisible = true;
            public bool Hidden;
        }

        // Marks the line objects this class adds, so they are found and replaced when a switch changes.
        private static readonly object SideTag = new object();

        private static readonly ConditionalWeakTable<GraphPane, Sides> table = new ConditionalWeakTable<GraphPane, Sides>();

        extension(GraphPane pane)
        {
            public bool TopBorderVisiable
            {
                get { return table.GetOrCreateValue(pane).Top; }
                set { table.GetOrCreateValue(pane).Top = value; Apply(pane); }
            }

            public bool LeftBorderVisiable
            {
                get { return table.GetOrCreateValue(pane).Left; }
                set { table.GetOrCreateValue(pane).Left = value; Apply(pane); }
            }

            public bool RightBorderVisiable
            {
                get { return table.GetOrCreateValue(pane).Right; }
                set { table.GetOrCreateValue(pane).Right = value; Apply(pane); }
            }

            public bool BottomBorderVisiable
            {
                get { return table.GetOrCreateValue(pane).Bottom; }
                set { table.GetOrCreateValue(pane).Bottom = value; Apply(pane); }
            }
        }

        private static void Apply(GraphPane pane)
        {
            Sides sides = table.GetOrCreateValue(pane);
            pane.GraphObjList.RemoveAll(obj => obj.Tag == SideTag);
            if (sides.Top && sides.Left && sides.Right && sides.Bottom)
            {
                if (sides.Hidden)
                {
                    pane.Chart.Border.IsVisible = sides.BorderWasVisible;
                    sides.Hidden = false;
                }
                return;
            }
            if (!sides.Hidden)
            {
                sides.BorderWasVisible = pane.Chart.Border.IsVisible;
                sides.Hidden = true;
            }
            pane.Chart.Border.IsVisible = false;
            if (!sides.BorderWasVisible)
            {
                return;
            }
            // Chart fractions: x runs left to right, y top to bottom.
            if (sides.Top)
            {
                AddSide(pane, 0, 0, 1, 0);
            }
            if (sides.Left)
            {
                AddSide(pane, 0, 0, 0, 1);
            }
            if (sides.Right)
            {
                AddSide(pane, 1, 0, 1, 1);
            }
            if (sides.Bottom)
            {
                AddSide(pane, 0, 1, 1, 1);
            }
        }

        private static void AddSide(GraphPane pane, double x1, double y1, double x2, double y2)
        {
            Border border = pane.Chart.Border;
            LineObj line = new LineObj(border.Color, x1, y1, x2, y2);
            line.Location.CoordinateFrame = CoordType.ChartFraction;
            line.Line.Width = border.Width;
            line.IsClippedToChartRect = false;
            line.ZOrder = ZOrder.A_InFront;
            line.Tag = SideTag;
            pane.GraphObjList.Add(line);
        }
    }
}
