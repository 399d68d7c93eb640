using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValmeDex;
using Xunit;

namespace ValmeDex.Tests
{
    public class BTSGraphControlTests
    {
        /// <summary>
        /// The control draws a curve given as X/Y lists: LineItem decimates the points to pixels
        /// for the current scales and the line is painted in its colour across the chart.
        /// </summary>
        [Fact]
        public void DrawsCurveFromPoints()
        {
            using (BTSGraphControl control = new BTSGraphControl())
            {
                control.Size = new Size(400, 300);
                ZedGraph.GraphPane pane = control.GraphPane;
                List<double> x = new List<double>();
                List<double> y = new List<double>();
                for (int i = 0; i <= 5000; i++)
                {
                    x.Add(i);
                    y.Add(Math.Sin(i / 500.0));
                }
                Color curveColor = Color.FromArgb(255, 0, 0);
                LineItem line = new LineItem("Y1", "volt", x, y, curveColor, false, true);
                pane.CurveList.Add(line);
                pane.XAxis.Scale.Min = 0;
                pane.XAxis.Scale.Max = 5000;
                pane.YAxis.Scale.Min = -1.5;
                pane.YAxis.Scale.Max = 1.5;
                control.AxisChange();

                using (Bitmap bmp = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));

                    // Far fewer pixel points than samples, and the curve's colour spans the chart.
                    Assert.InRange(line.DisplayPoints.Length, 2, 2000);
                    RectangleF chart = pane.Chart.Rect;
                    int minX = int.MaxValue, maxX = int.MinValue, count = 0;
                    for (int px = 0; px < bmp.Width; px++)
                    {
                        for (int py = 0; py < bmp.Height; py++)
                        {
                            if (bmp.GetPixel(px, py).ToArgb() == curveColor.ToArgb())
                            {
                                count++;
                                minX = Math.Min(minX, px);
                                maxX = Math.Max(maxX, px);
                            }
                        }
                    }
                    Assert.True(count > chart.Width, "curve pixels: " + count);
                    Assert.True(maxX - minX > chart.Width * 0.9, "curve spans " + minX + ".." + maxX);
                }
            }
        }

        /// <summary>The control as the user works it: mouse and keys reach it as its events.</summary>
        private class Driven : BTSGraphControl
        {
            public void Press(Point p) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }
            public void Move(Point p) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0)); }
            public void Release(Point p) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }
            public void Escape() { OnKeyDown(new KeyEventArgs(Keys.Escape)); }
        }

        /// <summary>
        /// Stretching the Y axis on its band left of the chart and pressing Escape before the
        /// release gives the axis back the range it had at the press; a stretch released tells
        /// the zoom's subscriber that range as its old state.
        /// </summary>
        [Fact]
        public void EscapeDuringAnAxisStretchRestoresTheAxisRangeAndAFinishedOneTellsIt()
        {
            using (Driven control = new Driven())
            {
                control.Size = new Size(400, 300);
                ZedGraph.GraphPane pane = control.GraphPane;
                pane.CurveList.Add(new LineItem("Y1", "volt", new List<double> { 0, 100 }, new List<double> { 0, 10 }, Color.Red, false, true));
                pane.XAxis.Scale.Min = 0;
                pane.XAxis.Scale.Max = 100;
                pane.YAxis.Scale.Min = 0;
                pane.YAxis.Scale.Max = 10;
                control.AxisChange();
                using (Bitmap bmp = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }
                int y = (int)(pane.Chart.Rect.Top + pane.Chart.Rect.Height / 2);
                bool stretched = false;
                int band = 0;
                for (int x = 1; x < pane.Chart.Rect.Left && !stretched; x++)
                {
                    band = x;
                    control.Press(new Point(x, y));
                    control.Move(new Point(x, y - 60));
                    control.Move(new Point(x, y - 80));
                    // A stretch changes the range; a drag of the axis only shifts it.
                    stretched = Math.Abs(pane.YAxis.Scale.Max - pane.YAxis.Scale.Min - 10) > 0.5;
                    if (stretched)
                    {
                        control.Escape();
                    }
                    else
                    {
                        control.Release(new Point(x, y - 80));
                        pane.YAxis.Scale.Min = 0;
                        pane.YAxis.Scale.Max = 10;
                    }
                }
                Assert.True(stretched, "no stretch band found");
                Assert.Equal(0, pane.YAxis.Scale.Min, 6);
                Assert.Equal(10, pane.YAxis.Scale.Max, 6);

                ZedGraph.ZoomState told = null;
                control.ZoomEvent += (sender, oldState, newState) => told = oldState;
                control.Press(new Point(band, y));
                control.Move(new Point(band, y - 60));
                control.Move(new Point(band, y - 80));
                control.Release(new Point(band, y - 80));
                Assert.NotNull(told);
                told.ApplyState(pane);
                Assert.Equal(0, pane.YAxis.Scale.Min, 6);
                Assert.Equal(10, pane.YAxis.Scale.Max, 6);
            }
        }
    }
}
