using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// The width in pixels the text takes in the default font at the height given (pixels):
        /// the channel views size a value column by the widest text it holds.
        /// </summary>
        public static int GetLength(this string text, int nHeight)
        {
            if (string.IsNullOrEmpty(text) || nHeight <= 0)
            {
                return 0;
            }
            using (Font font = new Font(SystemFonts.DefaultFont.FontFamily, nHeight, GraphicsUnit.Pixel))
            {
                return TextRenderer.MeasureText(text, font).Width;
            }
        }
    }
}
