using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// Builds the FormattedText the channel views draw a text with, and where it goes in a
    /// rectangle.
    /// </summary>
    public static class FormattedTextHelper
    {
        /// <summary>
        /// The text in the font, brush and size; realRect is where it lies in the rectangle: left,
        /// centred or right as the alignment says, centred in height, as wide and high as the
        /// text.
        /// </summary>
        public static FormattedText GetFormattedText(string strText, string fontName, SolidColorBrush brush, double dSize, TextAlignment textAlignment, Rect rect, out Rect realRect)
        {
            FormattedText text = new FormattedText(strText ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(fontName), dSize, brush, null, TextFormattingMode.Display, 1.0);
            double width = text.WidthIncludingTrailingWhitespace;
            double x = rect.Left;
            if (textAlignment == TextAlignment.Center)
            {
                x = rect.Left + (rect.Width - width) / 2;
            }
            else if (textAlignment == TextAlignment.Right)
            {
                x = rect.Right - width;
            }
            double y = rect.Top + (rect.Height - text.Height) / 2;
            realRect = new Rect(x, y, width, text.Height);
            return text;
        }
    }
}
