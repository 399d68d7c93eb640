using System.Windows;
using System.Windows.Media;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// Builds the GlyphRun the channel views draw a short text with (cheaper than FormattedText
    /// for the many small values of a channel panel).
    /// </summary>
    public static class GlyphRunHelper
    {
        /// <summary>
        /// The text in the typeface at the size, placed in the rectangle: left, centred or right
        /// as the alignment says and centred in height. dWidth and dHeight give the text's width
        /// and line height. Empty text, or a typeface without glyphs, gives null.
        /// </summary>
        public static GlyphRun GetGlyphRunBsae(string strText, Rect rectText, double dSize, Typeface typeface, TextAlignment textAlignment, ref double dWidth, ref double dHeight)
        {
            if (string.IsNullOrEmpty(strText) || typeface == null)
            {
                return null;
            }
            GlyphTypeface glyphTypeface;
            if (!typeface.TryGetGlyphTypeface(out glyphTypeface))
            {
                return null;
            }

            ushort[] glyphIndexes = new ushort[strText.Length];
            double[] advanceWidths = new double[strText.Length];
            double width = 0;
            for (int i = 0; i < strText.Length; i++)
            {
                ushort glyphIndex;
                if (!glyphTypeface.CharacterToGlyphMap.TryGetValue(strText[i], out glyphIndex))
                {
                    glyphIndex = 0;
                }
                glyphIndexes[i] = glyphIndex;
                advanceWidths[i] = glyphTypeface.AdvanceWidths[glyphIndex] * dSize;
                width += advanceWidths[i];
            }
            double height = glyphTypeface.Height * dSize;
            dWidth = width;
            dHeight = height;

            double x = rectText.Left;
            if (textAlignment == TextAlignment.Center)
            {
                x = rectText.Left + (rectText.Width - width) / 2;
            }
            else if (textAlignment == TextAlignment.Right)
            {
                x = rectText.Right - width;
            }
            double y = rectText.Top + (rectText.Height - height) / 2 + glyphTypeface.Baseline * dSize;

            return new GlyphRun(glyphTypeface, 0, false, dSize, 1.0f, glyphIndexes, new Point(x, y), advanceWidths,
                null, null, null, null, null, null);
        }
    }
}
