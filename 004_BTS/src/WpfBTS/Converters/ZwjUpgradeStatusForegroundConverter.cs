/*
 * Colours a Zwj upgrade status for display in the same way as the Xwj converter. It also counts a
 * restart failure as an error. A success shows the success brush only when the parameter is blank,
 * and every other status shows the warning brush.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Upgrade;
using WpfCommon;

namespace WpfBTS.Converters
{
    public class ZwjUpgradeStatusForegroundConverter : IValueConverter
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

            // Unboxing requires the value to be an UpdateZwjStatus.type; any other type throws.
            UpdateZwjStatus.type status = (UpdateZwjStatus.type)value;

            if (status == UpdateZwjStatus.type.UpgradeFail ||
                status == UpdateZwjStatus.type.ConnectFail ||
                status == UpdateZwjStatus.type.RestartFail)
            {
                return resourceDic["ErrorBrush"];
            }
            else if (status == UpdateZwjStatus.type.UpgradeSuccess)
            {
                // A non-blank parameter message marks a success as an error. The parameter must be
                // a string or null.
                string message = (string)parameter;
                if (!string.IsNullOrWhiteSpace(message))
                {
                    return resourceDic["ErrorBrush"];
                }

                return resourceDic["SuccessBrush"];
            }

            // Any status not listed above falls back to WarningBrush.
            return resourceDic["WarningBrush"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
