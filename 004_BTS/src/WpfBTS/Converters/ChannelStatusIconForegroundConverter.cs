/*
 * Chooses a brush for a channel's status icon from Application resources. The choice depends on
 * online state, work type, step type and, when needed, the sign of the current. Rules are checked
 * in order, and the first match wins.
 */
using Common;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using WpfCommon;

namespace WpfBTS.Converters
{
    public class ChannelStatusIconForegroundConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing leaves the target unchanged at design time.
            if (RuntimeData.InDesignMode)
            {
                return Binding.DoNothing;
            }

            ResourceDictionary resourceDic = Application.Current.Resources;
            // values[1] is only checked for being set; its value is never read.
            if (resourceDic == null || values.Length <= 1 || DependencyProperty.UnsetValue == values[0] || DependencyProperty.UnsetValue == values[1])
            {
                return DependencyProperty.UnsetValue;
            }

            Channel chl = values[0] as Channel;
            if (chl == null)
            {
                return DependencyProperty.UnsetValue;
            }
            // Channels that are offline or have their auxiliary link offline show the main
            // foreground, whatever their work type.
            if (!chl.IsOnline || !chl.IsAuxOnline)
            {
                return resourceDic["MainForeground"];
            }

            if (chl.WorkTypee == WorkType.type.Unknown)
            {
                return resourceDic["FinishBrush"];
            }
            if (chl.WorkTypee == WorkType.type.NeedProtect)
            {
                return resourceDic["ProtectBrush"];
            }
            if (chl.WorkTypee == WorkType.type.Working)
            {
                if (chl.StepType == StepType.type.Idle)
                {
                    return resourceDic["MainForeground"];
                }
                else if (chl.StepType == StepType.type.Standing)
                {
                    return resourceDic["RestBrush"];
                }
                else
                {
                    // The step type decides charge or discharge. If it decides neither, the sign
                    // of Curr decides, and zero counts as charge; for example, Curr 0 gives
                    // ChargeBrush.
                    bool isCharge;
                    if (StepType.IsCharge(chl.StepType))
                    {
                        isCharge = true;
                    }
                    else if (StepType.IsDisCharge(chl.StepType))
                    {
                        isCharge = false;
                    }
                    else
                    {
                        if (chl.Curr >= 0)
                        {
                            isCharge = true;
                        }
                        else
                        {
                            isCharge = false;
                        }
                    }

                    if (isCharge)
                    {
                        return resourceDic["ChargeBrush"];
                    }
                    return resourceDic["DischargeBrush"];
                }
            }
            // The Protect, Maintain, TaskError and NeedProtect work types all share ProtectBrush.
            if (chl.WorkTypee == WorkType.type.Stop)
            {
                return resourceDic["StopBrush"];
            }
            if (chl.WorkTypee == WorkType.type.Protect || chl.WorkTypee == WorkType.type.Maintain)
            {
                return resourceDic["ProtectBrush"];
            }
            if (chl.WorkTypee == WorkType.type.TaskError)
            {
                return resourceDic["ProtectBrush"];
            }
            // Both Pausing and Pauseing map to PauseBrush.
            if (chl.WorkTypee == WorkType.type.Pausing || chl.WorkTypee == WorkType.type.Pauseing)
            {
                return resourceDic["PauseBrush"];
            }

            // Any other work type falls back to the main foreground.
            return resourceDic["MainForeground"];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
