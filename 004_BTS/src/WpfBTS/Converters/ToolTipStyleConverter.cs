/*
 * Picks one entry from a dictionary of tooltip style values, using the converter parameter as the
 * key. Whenever the input or the key is unusable, it returns the MainForeground resource instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using WpfCommon.Models;

namespace WpfBTS.Converters
{
    [ValueConversion(typeof(Dictionary<ToolTipStyleType, object>), typeof(object))]
    public class ToolTipStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var defaultValue = Application.Current.Resources["MainForeground"];
            if (value == null || parameter == null)
            {
                return defaultValue;
            }

            // The parameter may be any object whose ToString parses as an integer, such as "1" in
            // XAML.
            int para = 0;
            if (!int.TryParse(parameter.ToString(), out para))
            {
                return defaultValue;
            }

            // Values of 2 or more return the default. Negative numbers pass this check but return
            // the default unless the dictionary has a matching key.
            if (para >= 2)
            {
                return defaultValue;
            }

            ToolTipStyleType styleType = (ToolTipStyleType)para;

            Dictionary<ToolTipStyleType, object> objDic = value as Dictionary<ToolTipStyleType, object>;
            if (objDic == null || !objDic.ContainsKey(styleType))
            {
                return defaultValue;
            }

            return objDic[styleType];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
