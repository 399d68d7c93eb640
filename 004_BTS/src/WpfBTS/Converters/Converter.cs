/*
 * WPF binding converters that turn a Channel's runtime state, a tag enum or a status string into
 * opacity values, icon resources, brushes or localized text for the channel views. The multi-value
 * converters expect the Channel in values[0]; the blinking ones also expect an int counter in
 * values[1], and its parity or value picks the frame. Most of them look up keys in
 * Application.Current.Resources and return early in design mode. ConvertBack throws in most of
 * them; the tag converters implement it.
 */
using Common;
using Common.Resource;
using System;
using System.Windows;
using System.Windows.Data;
using WpfCommon;
using WpfCommon.Helpers;

namespace WpfBTS.Converters
{
	/// <summary>
	/// Makes a channel icon blink by switching between full and 0.2 opacity on the parity of
	/// values[1]. This happens for protect states with a nonzero VoiceLightState, for aux verify,
	/// and for a reserved pause whose timeout is positive. In every other case the icon stays
	/// opaque. Example: a counter of 3 gives 0.2 and a counter of 4 gives 1.
	/// </summary>
	public class ChannelOpacityIconForegroundConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// v1 is the opaque frame and the fallback for every early exit; v2 is the dimmed
			// frame.
			Double v1 = 1;
			Double v2 = 0.2;

			if (RuntimeData.InDesignMode)
				return v1;

			var resources = Application.Current.Resources;
			// Both bindings must have resolved. An unset counter or channel leaves the icon opaque
			// instead of blinking.
			if (resources == null || (values.Length <= 1 || DependencyProperty.UnsetValue == values[0]
				|| DependencyProperty.UnsetValue == values[1]))
				return v1;

			var item = values[0] as Channel;
			if (item == null)
				return v1;
			// Direct unboxing, so values[1] must be a boxed int; any other type throws
			// InvalidCastException.
			var indexChange = (int)values[1];

			// A channel that is offline, or whose aux side is offline, never blinks.
			if (!item.IsOnline || !item.IsAuxOnline)
				return v1;

			if (item.WorkTypee == Common.WorkType.type.CT_PROTECT || item.WorkTypee == Common.WorkType.type.CT_PROTECT_NEX)
			{
				// In the protect states, blinking depends on VoiceLightState being nonzero; with
				// zero the icon stays steady.
				if (item.VoiceLightState != 0)
				{
					if (indexChange % 2 == 0)
					{
						return v1;
					}
					else
					{
						return v2;
					}
				}
				return v1;
			}
			else if (item.WorkTypee.Equals(Common.WorkType.type.CT_AUX_VERIFY))
			{
				if (indexChange % 2 == 0)
				{
					return v1;
				}
				else
				{
					return v2;
				}
			}
			else if (item.WorkTypee.Equals(Common.WorkType.type.CT_RESERVED_PAUSE))
			{
				// A reserved pause blinks only while its timeout is still above zero.
				if (item.ReservePauseTimeOut > 0)
				{
					if (indexChange % 2 == 0)
					{
						return v1;
					}
					else
					{
						return v2;
					}
				}
				return v1;
			}
			return v1;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Shows the reserved-pause icon while a channel has a pending reserve pause but has not yet
	/// entered CT_RESERVED_PAUSE. Once it is in that state, ChannelStatusIconConverter returns the
	/// same resource key, so this converter returns UnsetValue and the binding falls back.
	/// </summary>
	public class ChannelReservePauseIconConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (RuntimeData.InDesignMode)
				return Binding.DoNothing;

			var resources = Application.Current.Resources;
			if (resources == null || values.Length == 0 || DependencyProperty.UnsetValue == values[0])
				return DependencyProperty.UnsetValue;

			var item = values[0] as Channel;
			if (item == null)
				return DependencyProperty.UnsetValue;

			if (!item.IsOnline || !item.IsAuxOnline)
				return DependencyProperty.UnsetValue;

			if (item.WorkTypee != WorkType.type.CT_RESERVED_PAUSE && item.HaveReservePause) {
				return resources["icon_chl_reserved_pause"];
			}
			return DependencyProperty.UnsetValue;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
	/// <summary>
	/// Foreground counterpart of ChannelReservePauseIconConverter under the same condition. The
	/// difference is that a non-Channel or offline item gets MainForeground here instead of
	/// UnsetValue. An unset values[0] still yields UnsetValue.
	/// </summary>
	public class ChannelReservePauseIconForegroundConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (RuntimeData.InDesignMode)
				return Binding.DoNothing;

			var resources = Application.Current.Resources;
			if (resources == null || values.Length == 0 || DependencyProperty.UnsetValue == values[0])
				return DependencyProperty.UnsetValue;

			var item = values[0] as Channel;
			if (item == null)
				return resources["MainForeground"];

			if (!item.IsOnline || !item.IsAuxOnline)
				return resources["MainForeground"];
			
			if (item.WorkTypee != WorkType.type.CT_RESERVED_PAUSE && item.HaveReservePause)
			{
				return resources["PauseBrush"];
			}
			return resources["MainForeground"];
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Maps ChannelTagType to localized text and back. Enum members without a case become an empty
	/// string. ConvertBack treats any text matching neither string as Test.
	/// </summary>
	public class ChannelTagTypeConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Unboxing cast: a null or non-ChannelTagType value throws.
			var temp = (ChannelTagType)value;
			var s = string.Empty;
			switch (temp)
			{
				case ChannelTagType.Test:
					s = Resource.test;
					break;
				case ChannelTagType.User:
					s = Resource.user;
					break;
			}
			return s;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var temp = (string)value;
			var result = ChannelTagType.Test;
			if (temp == Resource.test)
			{
				result = ChannelTagType.Test;
			}
			else if (temp == Resource.user)
			{
				result = ChannelTagType.User;
			}
			return result;
		}
	}

	/// <summary>
	/// Returns the ToString() of the icon resource for the tag, so the target receives a string,
	/// not the resource object. Tags without a case give an empty string.
	/// </summary>
	public class ChannelTagTypeIconConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var temp = (ChannelTagType)value;
			var s = string.Empty;
			var resources = Application.Current.Resources;
			if (resources == null)
				return DependencyProperty.UnsetValue;

			switch (temp)
			{
				case ChannelTagType.Test:
					s = resources["icon_test"].ToString();
					break;
				case ChannelTagType.User:
					s = resources["icon_user"].ToString();
					break;
			}
			return s;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Returns UnsetValue instead of throwing, so a TwoWay binding leaves the source
			// unchanged.
			return DependencyProperty.UnsetValue;
		}
	}

	/// <summary>
	/// Compares the value against the localized Resource strings, so the bound text must come from
	/// the same resources and culture. Null or unmatched text falls through to MainForeground.
	/// </summary>
	public class StatusStrToForegroundConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (RuntimeData.InDesignMode)
				return Binding.DoNothing;

			var resources = Application.Current.Resources;
			if (resources == null || DependencyProperty.UnsetValue == value)
				return DependencyProperty.UnsetValue;

			// The cast throws for a non-string value; a null value passes and reaches the default
			// brush.
			var status = (string)value;
			if (status == Resource.success) { return (System.Windows.Media.Brush)resources["SuccessBrush"]; }
			if (status == Resource.warning) { return (System.Windows.Media.Brush)resources["WarningBrush"]; }
			if (status == Resource.finish) { return (System.Windows.Media.Brush)resources["FinishBrush"]; }
			if (status == Resource.error) { return (System.Windows.Media.Brush)resources["ErrorBrush"]; }
			if (status == Resource.pause) { return (System.Windows.Media.Brush)resources["PauseBrush"]; }
			return (System.Windows.Media.Brush)resources["MainForeground"];
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}


	/// <summary>
	/// The mapping differs from StatusStrToForegroundConverter. Here finish uses SuccessBrush, and
	/// running and pause share FinishBrush. Any unmatched text, null included, also gets
	/// SuccessBrush, so only Normal maps to MainForeground.
	/// </summary>
	public class TaskStatusToForegroundConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (RuntimeData.InDesignMode)
				return Binding.DoNothing;

			var resources = Application.Current.Resources;
			if (resources == null || DependencyProperty.UnsetValue == value)
				return DependencyProperty.UnsetValue;

			var status = (string)value;
			if (status == Resource.finish)
			{
				return (System.Windows.Media.Brush)resources["SuccessBrush"];
			}
			else if (status == Resource.wait)
			{
				return (System.Windows.Media.Brush)resources["WarningBrush"];
			}
			else if (status == Resource.running)
			{
				return (System.Windows.Media.Brush)resources["FinishBrush"];
			}
			else if (status == Resource.delete)
			{
				return (System.Windows.Media.Brush)resources["ErrorBrush"];
			}
			else if (status == Resource.pause)
			{
				return (System.Windows.Media.Brush)resources["FinishBrush"];
			}
			else if (status == Resource.Normal)
			{
				return (System.Windows.Media.Brush)resources["MainForeground"];
			}
			else
			{
				return (System.Windows.Media.Brush)resources["SuccessBrush"];
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}


	/// <summary>
	/// Builds a brush from the channel color settings. A null ConverterParameter selects
	/// GetBlackColor, and any non-null parameter selects GetForeColor. values[1] has to be set, but
	/// its value is never read.
	/// </summary>
	public class ChannelItemColorBrushConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (RuntimeData.InDesignMode)
				return Binding.DoNothing;

			if (values.Length <= 1 || DependencyProperty.UnsetValue == values[0] || DependencyProperty.UnsetValue == values[1])
				return Binding.DoNothing;

			var item = values[0] as Channel;
			if (item == null)
				return Binding.DoNothing;
			System.Drawing.Color drawColor;
			if (parameter == null)
			{
				drawColor = RuntimeData.SysConfig.sysSet.ChlColorInfo.GetBlackColor(item);
			}
			else
			{
				drawColor = RuntimeData.SysConfig.sysSet.ChlColorInfo.GetForeColor(item);
			}

			// An empty color returns DoNothing, which keeps the target's current value instead of
			// clearing it.
			if (drawColor.IsEmpty)
				return Binding.DoNothing;

			// Converts the System.Drawing color to a WPF color and creates a new brush on every
			// evaluation.
			return new System.Windows.Media.SolidColorBrush(ColorConverterUtil.GetWpfColor(drawColor));
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Chooses the status icon from the work type. In the run state the step type picks a blank,
	/// rest, charge or discharge icon. Charge and discharge keys carry the counter as a suffix: a
	/// counter of 2 gives "icon_chl_charge2". Resources must therefore define one key for each
	/// counter value the binding produces, since a missing key makes the indexer return null.
	/// </summary>
	public class ChannelStatusIconConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (RuntimeData.InDesignMode)
				return Binding.DoNothing;

			var resources = Application.Current.Resources;
			if (resources == null || (values.Length <= 1 || DependencyProperty.UnsetValue == values[0]
				|| DependencyProperty.UnsetValue == values[1]))
				return DependencyProperty.UnsetValue;

			var item = values[0] as Channel;
			if (item == null)
				return DependencyProperty.UnsetValue;
			var indexChange = (int)values[1];

			if (!item.IsOnline || !item.IsAuxOnline)
				return DependencyProperty.UnsetValue;

			if (item.WorkTypee == Common.WorkType.type.CT_IDL)
				return resources["icon_chl_filish"];
			else if (item.WorkTypee == Common.WorkType.type.CT_END_VOICE_LIGHT)
				return resources["icon_chl_light"];
			else if (item.WorkTypee == Common.WorkType.type.CT_RUN)
			{
				// ST_ALL_IDLE shows no icon. It returns an empty string, not UnsetValue.
				if (item.StepType == Common.StepType.type.ST_ALL_IDLE)
					return string.Empty;
				else if (item.StepType == StepType.type.ST_IDLE)
					return resources["icon_chl_rest"];
				else
				{
					// The initial value is always overwritten by one of the branches below.
					var isCharge = true;

					if (Common.StepType.IsCharge(item.StepType))
					{
						isCharge = true;
					}
					else if (Common.StepType.IsDisCharge(item.StepType))
					{
						isCharge = false;
					}
					else
					{
						// For a step type that is neither charge nor discharge, the sign of the
						// current decides, and zero counts as charge. Example: Curr = -0.5 selects
						// the discharge icon.
						if (item.Curr >= 0)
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
						return resources[$"icon_chl_charge{indexChange}"];
					}
					else
					{
						return resources[$"icon_chl_discharge{indexChange}"];
					}
				}
			}
			else if (item.WorkTypee == Common.WorkType.type.CT_STOP)
				return resources["icon_chl_stop"];
			else if (item.WorkTypee.Equals(Common.WorkType.type.CT_PROTECT) || item.WorkTypee.Equals(Common.WorkType.type.CT_PROTECT_NEX))
				return resources["icon_chl_protect"];
			else if (item.WorkTypee.Equals(Common.WorkType.type.CT_AUX_VERIFY))
				return resources["icon_chl_protect"];
			else if (item.WorkTypee.Equals(Common.WorkType.type.CT_PAUSE))
				return resources["icon_chl_pause"];
			else if (item.WorkTypee.Equals(Common.WorkType.type.CT_RESERVED_PAUSE))
				return resources["icon_chl_reserved_pause"];
			// Work types not listed above produce UnsetValue, so the binding's fallback applies.
			return DependencyProperty.UnsetValue;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
