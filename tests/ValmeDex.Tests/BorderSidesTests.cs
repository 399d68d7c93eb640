using System.Drawing;
using Xunit;
using ZedGraph;

namespace ValmeDex.Tests
{
    public class BorderSidesTests
    {
        /// <summary>
        /// A side switched off is not drawn while the sides left visible keep the chart border's colour
        /// (the curve windows switch the top and right sides off).
        /// </summary>
        [Fact]
        public void HiddenSideIsNotDrawn()
        {
            GraphPane pane = new GraphPane(new RectangleF(0, 0, 400, 300), "", "", "");
            Color borderColor = Color.FromArgb(0, 0, 255);
            pane.Chart.Border.Color = borderColor;
            pane.Chart.Border.Width = 3;
            pane.TopBorderVisiable = false;
            pane.RightBorderVisiable = false;

            using (Bitmap bmp = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    pane.AxisChange(g);
                    pane.Draw(g);
                }
                RectangleF chart = pane.Chart.Rect;
                int midX = (int)(chart.Left + chart.Width / 2);
                int midY = (int)(chart.Top + chart.Height / 2);
                Assert.NotEqual(borderColor.ToArgb(), bmp.GetPixel(midX, (int)chart.Top).ToArgb());
                Assert.NotEqual(borderColor.ToArgb(), bmp.GetPixel((int)chart.Right, midY).ToArgb());
                Assert.Equal(borderColor.ToArgb(), bmp.GetPixel((int)chart.Left, midY).ToArgb());
                Assert.Equal(borderColor.ToArgb(), bmp.GetPixel(midX, (int)chart.Bottom).ToArgb());
            }
        }
    }
}
