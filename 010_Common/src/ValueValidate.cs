using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Checks and measures values the views show.
    /// </summary>
    public static class ValueValidate
    {
        /// <summary>
        /// The width in pixels of the text drawn in the default font at the given font height.
        /// </summary>
        public static int GetLength(string text, int fontHeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            using (var font = new Font(SystemFonts.DefaultFont.FontFamily, Math.Max(1, fontHeight), GraphicsUnit.Pixel))
            {
                return TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPadding).Width;
            }
        }
    }
}
