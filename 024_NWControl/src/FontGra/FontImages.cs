using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NWControl.FontGra
{
    /// <summary>
    /// Draws the icons of the window buttons and menus.
    /// </summary>
    public static class FontImages
    {
        /// <summary>
        /// A square image of imageSize pixels with the icon centred in it, as large as a glyph of
        /// the given font size (points), in the given colour on a transparent ground.
        /// </summary>
        public static Image GetImage(FontIcons icon, float size, int imageSize, Color color)
        {
            Bitmap bmp = new Bitmap(imageSize, imageSize);
            float glyph = Math.Min(size * 96f / 72f, imageSize);
            float left = (imageSize - glyph) / 2f;
            float top = (imageSize - glyph) / 2f;
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen pen = new Pen(color, Math.Max(1f, size / 8f)))
            {
                g.Clear(Color.Transparent);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                switch (icon)
                {
                    case FontIcons.Minimize:
                        g.DrawLine(pen, left, top + glyph / 2f, left + glyph, top + glyph / 2f);
                        break;
                    case FontIcons.Enlarge:
                        g.DrawRectangle(pen, left, top, glyph, glyph);
                        break;
                    case FontIcons.ShutDown:
                        g.DrawLine(pen, left, top, left + glyph, top + glyph);
                        g.DrawLine(pen, left, top + glyph, left + glyph, top);
                        break;
                }
            }
            return bmp;
        }
    }
}
