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
        /// <summary>
        /// Headers keep this fixed height whatever the font and are drawn as flat boxes in system
        /// colours. DotNetBar sizes its tabs to their text and font and paints them in the
        /// control's style and colour table.
        /// </summary>
        private const int HeaderHeight = 24;

        /// <summary>The size of the header band: its height along the top, its width along the left.</summary>
        private static int BandSize(Control owner, IList<string> texts, eTabStripAlignment alignment, Font font, int horizontalSpacing)
        {
            if (alignment == eTabStripAlignment.Top)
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

        private static List<Rectangle> Layout(Control owner, IList<string> texts, eTabStripAlignment alignment, Font font, int horizontalSpacing, int verticalSpacing)
        {
            List<Rectangle> bounds = new List<Rectangle>();
            int band = BandSize(owner, texts, alignment, font, horizontalSpacing);
            int offset = 0;
            foreach (string text in texts)
            {
                if (alignment == eTabStripAlignment.Left)
                {
                    int height = HeaderHeight + Math.Max(0, verticalSpacing);
                    bounds.Add(new Rectangle(0, offset, band, height));
                    offset += height;
                }
                else
                {
                    int width = TextRenderer.MeasureText(text ?? "", font).Width + 2 * Math.Max(6, horizontalSpacing);
                    bounds.Add(new Rectangle(offset, 0, width, HeaderHeight));
                    offset += width;
                }
            }
            return bounds;
        }

        /// <summary>The area below (or beside) the headers, where the selected tab's panel lies.</summary>
        public static Rectangle ContentArea(Control owner, Rectangle client, IList<string> texts, eTabStripAlignment alignment, Font font, int horizontalSpacing)
        {
            int band = BandSize(owner, texts, alignment, font, horizontalSpacing);
            if (alignment == eTabStripAlignment.Left)
            {
                return new Rectangle(client.X + band, client.Y, Math.Max(0, client.Width - band), client.Height);
            }
            return new Rectangle(client.X, client.Y + band, client.Width, Math.Max(0, client.Height - band));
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

        /// <summary>The index of the header at the point (-1 when none is there).</summary>
        public static int HitTest(Control owner, IList<string> texts, eTabStripAlignment alignment, Font font, int horizontalSpacing, int verticalSpacing, Point point)
        {
            List<Rectangle> bounds = Layout(owner, texts, alignment, font, horizontalSpacing, verticalSpacing);
            return bounds.FindIndex(r => r.Contains(point));
        }
    }
}
