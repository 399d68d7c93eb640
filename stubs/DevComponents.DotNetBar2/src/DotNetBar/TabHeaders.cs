// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Lays out and paints the tab headers of a tab control along its top or its left edge.</summary>
    internal static class TabHeaders
    {
        public const int HeaderHeight = 24;

        public static bool IsVertical(eTabStripAlignment alignment)
        {
            return alignment == eTabStripAlignment.Left || alignment == eTabStripAlignment.Right;
        }

        /// <summary>The size of the header band: its height along the top, its width along the left.</summary>
        public static int BandSize(Control owner, IList<string> texts, eTabStripAlignment alignment, Font font, int horizontalSpacing)
        {
            if (!IsVertical(alignment))
            {
                return HeaderHeight;
            }
            int width = 40;
            foreach (string text in texts)
            {
                width = Math.Max(width, TextRenderer.MeasureText(text ?? "", font).Width + 2 * Math.Max(6, horizontalSpacing));
            }
            return Math.Min(width, Math.Max(40, owner.Width / 2));
        }

        public static List<Rectangle> Layout(Control owner, IList<string> texts, eTabStripAlignment alignment, Font font, int horizontalSpacing, int verticalSpacing)
        {
            List<Rectangle> bounds = new List<Rectangle>();
            int band = BandSize(owner, texts, alignment, font, horizontalSpacing);
            int offset = 0;
            foreach (string text in texts)
            {
                if (IsVertical(alignment))
                {
                    int height = HeaderHeight + Math.Max(0, verticalSpacing);
                    int x = alignment == eTabStripAlignment.Left ? 0 : owner.Width - band;
                    bounds.Add(new Rectangle(x, offset, band, height));
                    offset += height;
                }
                else
                {
                    int width = TextRenderer.MeasureText(text ?? "", font).Width + 2 * Math.Max(6, horizontalSpacing);
                    int y = alignment == eTabStripAlignment.Bottom ? owner.Height - HeaderHeight : 0;
                    bounds.Add(new Rectangle(offset, y, width, HeaderHeight));
                    offset += width;
                }
            }
            return bounds;
        }

        public static Rectangle ContentArea(Control owner, Rectangle client, IList<string> texts, eTabStripAlignment alignment, Font font, int horizontalSpacing)
        {
            int band = BandSize(owner, texts, alignment, font, horizontalSpacing);
            switch (alignment)
            {
                case eTabStripAlignment.Left:
                    return new Rectangle(client.X + band, client.Y, Math.Max(0, client.Width - band), client.Height);
                case eTabStripAlignment.Right:
                    return new Rectangle(client.X, client.Y, Math.Max(0, client.Width - band), client.Height);
                case eTabStripAlignment.Bottom:
                    return new Rectangle(client.X, client.Y, client.Width, Math.Max(0, client.Height - band));
                default:
                    return new Rectangle(client.X, client.Y + band, client.Width, Math.Max(0, client.Height - band));
            }
        }

        public static void Paint(Graphics g, Control owner, IList<string> texts, int selected, eTabStripAlignment alignment,
            Font font, Font selectedFont, int horizontalSpacing, int verticalSpacing)
        {
            List<Rectangle> bounds = Layout(owner, texts, alignment, font, horizontalSpacing, verticalSpacing);
            for (int i = 0; i < bounds.Count; i++)
            {
                Rectangle rect = bounds[i];
                bool isSelected = i == selected;
                using (SolidBrush brush = new SolidBrush(isSelected ? SystemColors.Window : SystemColors.Control))
                {
                    g.FillRectangle(brush, rect);
                }
                ControlPaint.DrawBorder(g, rect, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                TextRenderer.DrawText(g, texts[i], isSelected && selectedFont != null ? selectedFont : font, rect, owner.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        public static int HitTest(Control owner, IList<string> texts, eTabStripAlignment alignment, Font font, int horizontalSpacing, int verticalSpacing, Point point)
        {
            List<Rectangle> bounds = Layout(owner, texts, alignment, font, horizontalSpacing, verticalSpacing);
            for (int i = 0; i < bounds.Count; i++)
            {
                if (bounds[i].Contains(point))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
