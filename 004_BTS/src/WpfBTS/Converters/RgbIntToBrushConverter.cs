using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace WpfBTS.Converters
{
    /// <summary>
    /// A colour kept as an RGB integer (0xRRGGBB, as the channel tags keep theirs) to an opaque
    /// brush, and back.
    /// </summary>
    [ValueConversion(typeof(int), typeof(SolidColorBrush))]
    public class RgbIntToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int rgb = System.Convert.ToInt32(value);
            Color color = Color.FromRgb((byte)((rgb >> 16) & 0xFF), (byte)((rgb >> 8) & 0xFF), (byte)(rgb & 0xFF));
            return new SolidColorBrush(color);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            SolidColorBrush brush = value as SolidColorBrush;
            if (brush == null)
            {
                return 0;
            }
            return (brush.Color.R << 16) | (brush.Color.G << 8) | brush.Color.B;
        }
    }
}
