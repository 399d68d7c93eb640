/*
 * Maps a device log level to its localized label from the Resource strings. The Error, Fatal and
 * LevelError levels share one error text, and unlisted levels give an empty string.
 */
using Common;
using Common.Resource;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WpfBTS.Converters
{
    public class LogLevelToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing requires the value to be a boxed LogLeaver. Any other type throws
            // InvalidCastException.
            DevLogItem.LogLeaver level = (DevLogItem.LogLeaver)value;
            string text = string.Empty;
            switch (level)
            {
                case DevLogItem.LogLeaver.LevelAll:
                    text = Resource.displayAll;
                    break;
                case DevLogItem.LogLeaver.Rec:
                    text = Resource.Rec;
                    break;
                case DevLogItem.LogLeaver.Info:
                    text = Resource.tip;
                    break;
                case DevLogItem.LogLeaver.Warn:
                    text = Resource.warning;
                    break;
                case DevLogItem.LogLeaver.Error:
                    text = Resource.error;
                    break;
                // Fatal has no separate label and shows the same text as Error.
                case DevLogItem.LogLeaver.Fatal:
                    text = Resource.error;
                    break;
                case DevLogItem.LogLeaver.LevelError:
                    text = Resource.error;
                    break;
                // Levels not listed here return the empty string.
                default:
                    break;
            }

            return text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
