using System.Windows;
using System.Windows.Media;

namespace WpfControl.Global
{
    /// <summary>
    /// The skin's colours, icon-font glyphs and fonts, looked up by key in the application's
    /// resources (the Color.*.xaml dictionary App.InitSkin merges); a key the skin does not hold
    /// gives the default the caller passes.
    /// </summary>
    public static class ResourcesEnums
    {
        /// <summary>
        /// The colour keys of the skin dictionaries.
        /// </summary>
        public enum Type
        {
            BACKGROUND_THEME,
            BlueLight,
            CellBackground,
            CellCharge,
            CellDisCharge,
            CellFinish,
            CellRest,
            CellSelect,
            CellWarn,
            CellWarnForeground,
            ChannelBackground,
            ChannelBorder,
            ChannelText,
            ContextMenuShadowColor,
            ControlBorder,
            ControlHoverRectBrush,
            Curv,
            CurvScale,
            CurveAxis,
            CurveBackgroudColor,
            CurveFontColor,
            CurveGrid,
            CurveLineBackgroudColor,
            CurveTooltipBackColor,
            DATAGRID_COLUMN_SELECT_BACKGROUND,
            DATAGRID_COLUMN_SELECT_FORE,
            DATAGRID_ROW_BACKGROUND,
            DATAGRID_ROW_UNSELECT_FORE,
            Danger,
            DataGridTitleBackGround,
            GITTCurveAxisColor,
            GITTCurveBackColor,
            GraphBackground,
            GraphBorder,
            GraphGird,
            GraphScale,
            GreenBG,
            GreenLight,
            LockAttrAux,
            Main,
            NumberOne,
            NumberOneLvl2,
            OrangeAccent,
            ReserveOverTime,
            Reserved,
            ShadowColor,
            SuccessForeground,
            TempBoxDisplay,
            TextDefaultBackGround,
            TooTipBackground,
            WH_VerticalScrollBarButton,
            WarnChlAlarm,
            WindowPopupBackGround,
            XwjDisplay,
            YellowLight,
            眠屏_随眠时间段
        }

        /// <summary>
        /// The skin's colour for the key, as a WinForms colour (for the charts).
        /// </summary>
        public static System.Drawing.Color GetSystemSetColor(Type type, System.Drawing.Color defaultColor)
        {
            Color color;
            if (TryGetColor(type, out color))
            {
                return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
            }
            return defaultColor;
        }

        public static Color GetSystemSetColor(Type type, Color defaultColor)
        {
            Color color;
            return TryGetColor(type, out color) ? color : defaultColor;
        }

        public static SolidColorBrush GetSolidColorBrush(Type type, System.Drawing.Color defaultColor)
        {
            return GetSolidColorBrush(type, Color.FromArgb(defaultColor.A, defaultColor.R, defaultColor.G, defaultColor.B), 1d);
        }

        /// <summary>
        /// A brush of the skin's colour for the key (else the default) at the given opacity.
        /// </summary>
        public static SolidColorBrush GetSolidColorBrush(Type type, Color defaultColor, double opacity)
        {
            return new SolidColorBrush(GetSystemSetColor(type, defaultColor)) { Opacity = opacity };
        }

        /// <summary>
        /// The icon-font glyph the resources hold under the key (empty when none).
        /// </summary>
        public static string GetSpecFontString(string key)
        {
            return FindResource(key) as string ?? string.Empty;
        }

        /// <summary>
        /// The font the resources hold under the key (the system's default font when none).
        /// </summary>
        public static FontFamily GetFontFamily(string key)
        {
            return FindResource(key) as FontFamily ?? SystemFonts.MessageFontFamily;
        }

        private static bool TryGetColor(Type type, out Color color)
        {
            object value = FindResource(type.ToString());
            if (value is SolidColorBrush)
            {
                color = ((SolidColorBrush)value).Color;
                return true;
            }
            if (value is Color)
            {
                color = (Color)value;
                return true;
            }
            color = default(Color);
            return false;
        }

        private static object FindResource(string key)
        {
            return Application.Current == null ? null : Application.Current.TryFindResource(key);
        }
    }
}
