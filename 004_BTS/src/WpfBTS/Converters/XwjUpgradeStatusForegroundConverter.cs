/*
 * Colours an Xwj upgrade status for display. Upgrade and connect failures show the error brush,
 * and success shows the success brush unless a message is passed. Every other status shows the
 * warning brush.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Upgrade;
using WpfCommon;

namespace WpfBTS.Converters
{
    public class XwjUpgradeStatusForegroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (RuntimeData.InDesignMode)
            {
                return Binding.DoNothing;
            }

            ResourceDictionary resourceDic = Application.Current.Resources;
            if (resourceDic == null || DependencyProperty.UnsetValue == value)
            {
                return DependencyProperty.UnsetValue;
            }

            // Unboxing requires the value to be an UpdateXwjStatus.type; any other type throws.
            UpdateXwjStatus.type status = (UpdateXwjStatus.type)value;

            if (status == UpdateXwjStatus.type.UpgradeFail ||
                status == UpdateXwjStatus.type.ConnectFail)
            {
                return resourceDic["ErrorBrush"];
            }
            else if (status == UpdateXwjStatus.type.UpgradeSuccess)
            {
                // A non-blank message passed as the parameter turns a success red. A non-string
                // parameter throws InvalidCastException.
                string message = (string)parameter;
                if (!string.IsNullOrWhiteSpace(message))
                {
                    return resourceDic["ErrorBrush"];
                }

                return resourceDic["SuccessBrush"];
            }

            // Every other status, including any in progress, uses WarningBrush.
            return resourceDic["WarningBrush"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
