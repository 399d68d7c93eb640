// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevComponents.DotNetBar
{
    /// <summary>Paints styles: a background between two colours and an ElementStyle's borders.</summary>
    internal static class StyleDraw
    {
        /// <summary>
        /// Colour helpers: a colour that is set wins, else the scheme part's ColorScheme.Default,
        /// else the fallback. A fill is solid when both colours match or the second is empty, and
        /// borders draw only Solid sides with a positive width.
        /// </summary>
        public static Color Resolve(Color color, eColorSchemePart part, Color fallback)
        {
            if (!color.IsEmpty)
            {
                return color;
            }
            Color scheme = ColorScheme.Default(part);
            return scheme.IsEmpty ? fallback : scheme;
        }

        public static void Fill(Graphics g, Rectangle rect, Color back1, Color back2, int angle)
        {
            if (rect.Width <= 0 || rect.Height <= 0 || back1.IsEmpty || back1 == Color.Transparent)
            {
                return;
            }
            using (Brush brush = back1 == back2 || back2.IsEmpty ? (Brush)new SolidBrush(back1) : new LinearGradientBrush(rect, back1, back2, angle))
            {
                g.FillRectangle(brush, rect);
            }
        }

        public static void Background(Graphics g, ElementStyle style, Rectangle rect, Color fallback)
        {
            Color back1 = Resolve(style.BackColor, style.BackColorSchemePart, fallback);
            Color back2 = Resolve(style.BackColor2, style.BackColor2SchemePart, back1);
            Fill(g, rect, back1, back2, style.BackColorGradientAngle);
        }

        public static void Border(Graphics g, ElementStyle style, Rectangle rect)
        {
            Color color = Resolve(style.BorderColor, style.BorderColorSchemePart, SystemColors.ControlDark);
            int right = rect.Right - 1;
            int bottom = rect.Bottom - 1;
            Line(g, color, style.BorderTop, style.BorderTopWidth, rect.Left, rect.Top, right, rect.Top);
            Line(g, color, style.BorderBottom, style.BorderBottomWidth, rect.Left, bottom, right, bottom);
            Line(g, color, style.BorderLeft, style.BorderLeftWidth, rect.Left, rect.Top, rect.Left, bottom);
            Line(g, color, style.BorderRight, style.BorderRightWidth, right, rect.Top, right, bottom);
        }

        private static void Line(Graphics g, Color color, eStyleBorderType type, int width, int x1, int y1, int x2, int y2)
        {
            if (type != eStyleBorderType.Solid || width <= 0)
            {
                return;
            }
            using (Pen pen = new Pen(color, width))
            {
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }
    }
}
