using System;
using System.Collections.Generic;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// The units and decimal places the values are shown in. Values are kept in the base unit of
    /// their family (s, V, A, Ah, Wh, W, Ohm, degree C ...); the unit chosen for a family is held
    /// as its place within the family (the low four bits of the unit number, as Unit describes),
    /// its decimal places as text (Radio*, as the settings window edits them).
    /// The static methods convert with a unit given by number.
    /// </summary>
    [Serializable]
    public partial class SystemUnit
    {
        private const int TimeFamily = 0x00;
        private const int VoltFamily = 0x10;
        private const int CurrFamily = 0x20;
        private const int CapFamily = 0x30;
        private const int EngFamily = 0x40;
        private const int PowFamily = 0x50;
        private const int IRFamily = 0x60;
        private const int TempFamily = 0x70;
        private const int WeightFamily = 0x80;
        private const int FFamily = 0x90;
        private const int PaFamily = 0xA0;
        private const int LengthFamily = 0xB0;

        /// <summary>
        /// Unit numbers of the time family shown as clock text.
        /// </summary>
        private const int HmsUnit = 8;
        private const int HmsMsUnit = 9;

        [IniConventionalAttributes]
        public int Time { get; set; } = HmsUnit;

        [IniConventionalAttributes]
        public int Volt { get; set; } = 2;

        [IniConventionalAttributes]
        public int Curr { get; set; } = 3;

        [IniConventionalAttributes]
        public int Cap { get; set; } = 3;

        [IniConventionalAttributes]
        public int Eng { get; set; } = 3;

        [IniConventionalAttributes]
        public int Pow { get; set; } = 3;

        [IniConventionalAttributes]
        public int IR { get; set; } = 4;

        [IniConventionalAttributes]
        public int Temp { get; set; } = 1;

        [IniConventionalAttributes]
        public int Weight { get; set; } = 2;

        [IniConventionalAttributes]
        public int F { get; set; } = 2;

        [IniConventionalAttributes]
        public int Pa { get; set; } = 2;

        [IniConventionalAttributes]
        public int Length { get; set; } = 2;

        [IniConventionalAttributes]
        public string RadioTime { get; set; } = "3";

        [IniConventionalAttributes]
        public string RadioVolt { get; set; } = "4";

        [IniConventionalAttributes]
        public string RadioCurr { get; set; } = "4";

        [IniConventionalAttributes]
        public string RadioCap { get; set; } = "4";

        [IniConventionalAttributes]
        public string RadioEng { get; set; } = "4";

        [IniConventionalAttributes]
        public string RadioPow { get; set; } = "4";

        [IniConventionalAttributes]
        public string RadioIR { get; set; } = "3";

        [IniConventionalAttributes]
        public string RadioTemp { get; set; } = "1";

        [IniConventionalAttributes]
        public string RadioWeight { get; set; } = "3";

        [IniConventionalAttributes]
        public string RadioF { get; set; } = "3";

        [IniConventionalAttributes]
        public string RadioPa { get; set; } = "3";

        [IniConventionalAttributes]
        public string RadioLength { get; set; } = "3";

        public SystemUnit Clone()
        {
            return (SystemUnit)MemberwiseClone();
        }

        #region units of this setting

        /// <summary>
        /// The unit a family is shown in.
        /// </summary>
        public Unit.UnitIndex GetUnitIndex(Unit.type t)
        {
            int family = (int)t;
            int place;
            if (TryGetPlace(family, out place) && !string.IsNullOrEmpty(Unit.GetUnit((Unit.UnitIndex)(family | place))))
            {
                return (Unit.UnitIndex)(family | place);
            }
            return DefaultIndex(t);
        }

        /// <summary>
        /// The text of the unit a family is shown in.
        /// </summary>
        public string GetUnitStr(Unit.type t)
        {
            return Unit.GetUnit(GetUnitIndex(t));
        }

        public string GetUnitStr(Unit.type t, bool bBase)
        {
            return bBase ? Unit.GetUnit(DefaultIndex(t)) : GetUnitStr(t);
        }

        /// <summary>
        /// The decimal places a family is shown with; for a current-like family and a current
        /// range given (in A), at least enough to show a ten-thousandth of the range.
        /// </summary>
        public int GetRadio(Unit.type t, double currRange = 0)
        {
            int radio = ParseRadio(GetRadioText((int)t), DefaultRadio((int)t));
            int family = (int)t;
            if (currRange > 0 && (family == CurrFamily || family == CapFamily || family == EngFamily || family == PowFamily))
            {
                double step = Unit.ToUnit(Math.Abs(currRange) / 10000.0, GetUnitIndex(t));
                if (step > 0)
                {
                    radio = Math.Max(radio, (int)Math.Ceiling(-Math.Log10(step)));
                }
            }
            return Math.Max(0, Math.Min(radio, 10));
        }

        public double ToDisplayValue(double value, Unit.type t)
        {
            return Unit.ToUnit(value, GetUnitIndex(t));
        }

        public double ToDisplayValue(string value, Unit.type t)
        {
            return ToDisplayValue(ParseNumber(value), t);
        }

        public double ToBaseValue(double value, Unit.type t)
        {
            return Unit.ToBase(value, GetUnitIndex(t));
        }

        public double ToBaseValue(string value, Unit.type t)
        {
            return ToBaseValue(ParseNumber(value), t);
        }

        public string ToBaseValueStr(string value, Unit.type t)
        {
            // Blank text is a value not given (an unset limit): it stays blank.
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }
            // A value with no unit (counts, conditions, remarks: SysStepLimit.UnitType gives
            // UNIT_MAX) is kept as written.
            if (t == Unit.type.UNIT_MAX)
            {
                return value;
            }
            return FormatNumber(ToBaseValue(value, t));
        }

        public string ToBaseValueStr(double value, Unit.type t)
        {
            return FormatNumber(ToBaseValue(value, t));
        }

        /// <summary>
        /// The value in the family's unit with its decimal places (nRadio when not negative); a
        /// time family shown as clock text gives "hh:mm:ss".
        /// </summary>
        public string ToDisplayValueStr(double value, Unit.type t, double currRange = 0, bool bRoundHalfUp = false, int nRadio = -1)
        {
            Unit.UnitIndex u = GetUnitIndex(t);
            int radio = nRadio >= 0 ? nRadio : GetRadio(t, currRange);
            if ((int)t == TimeFamily && IsClockUnit(u))
            {
                return ToClockText(value, (int)u == HmsMsUnit ? Math.Max(radio, 1) : 0);
            }
            return FormatFixed(Unit.ToUnit(value, u), radio, bRoundHalfUp);
        }

        public string ToDisplayValueStr(string value, Unit.type t, double currRange = 0, bool bRoundHalfUp = false, int nRadio = -1)
        {
            // Blank text is a value not given (an unset limit): it stays blank.
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }
            return ToDisplayValueStr(ParseNumber(value), t, currRange, bRoundHalfUp, nRadio);
        }

        public double ToDisplayVolt(double value)
        {
            return ToDisplayValue(value, (Unit.type)VoltFamily);
        }

        public double ToDisplayCurr(double value)
        {
            return ToDisplayValue(value, (Unit.type)CurrFamily);
        }

        public double ToDisplayTemp(double value)
        {
            return ToDisplayValue(value, (Unit.type)TempFamily);
        }

        public double ToDisplayPow(double value)
        {
            return ToDisplayValue(value, (Unit.type)PowFamily);
        }

        public double ToDisplayTime(double value)
        {
            Unit.UnitIndex u = GetUnitIndex((Unit.type)TimeFamily);
            return IsClockUnit(u) ? value : Unit.ToUnit(value, u);
        }

        public double ToBaseVolt(double value)
        {
            return ToBaseValue(value, (Unit.type)VoltFamily);
        }

        public double ToBaseCurr(double value)
        {
            return ToBaseValue(value, (Unit.type)CurrFamily);
        }

        public double ToBasePow(double value)
        {
            return ToBaseValue(value, (Unit.type)PowFamily);
        }

        public string ToDisplayVoltStr(string value, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)VoltFamily, 0, bRoundHalfUp);
        }

        public string ToDisplayVoltStr(double value, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)VoltFamily, 0, bRoundHalfUp);
        }

        public string ToDisplayTempStr(string value, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)TempFamily, 0, bRoundHalfUp);
        }

        public string ToDisplayTempStr(double value, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)TempFamily, 0, bRoundHalfUp);
        }

        public string ToDisplayTimeStr(string value, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)TimeFamily, 0, bRoundHalfUp);
        }

        public string ToDisplayTimeStr(double value, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)TimeFamily, 0, bRoundHalfUp);
        }

        public string ToDisplayCurrStr(string value, double currRange = 0, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)CurrFamily, currRange, bRoundHalfUp);
        }

        public string ToDisplayCurrStr(double value, double currRange = 0, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)CurrFamily, currRange, bRoundHalfUp);
        }

        public string ToDisplayCapStr(string value, double currRange = 0, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)CapFamily, currRange, bRoundHalfUp);
        }

        public string ToDisplayCapStr(double value, double currRange = 0, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)CapFamily, currRange, bRoundHalfUp);
        }

        public string ToDisplayEngStr(string value, double currRange = 0, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)EngFamily, currRange, bRoundHalfUp);
        }

        public string ToDisplayEngStr(double value, double currRange = 0, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)EngFamily, currRange, bRoundHalfUp);
        }

        /// <summary>
        /// Specific capacity (capacity per gram) in the capacity unit per g.
        /// </summary>
        public string ToDisplayCapRateStr(double value, double currRange = 0, bool bRoundHalfUp = false)
        {
            return ToDisplayValueStr(value, (Unit.type)CapFamily, currRange, bRoundHalfUp);
        }

        public string ToBaseVoltStr(string value)
        {
            return ToBaseValueStr(value, (Unit.type)VoltFamily);
        }

        public string ToBaseTempStr(string value)
        {
            return ToBaseValueStr(value, (Unit.type)TempFamily);
        }

        /// <summary>
        /// Time text in the shown unit (clock text "hh:mm:ss" too) back to seconds.
        /// </summary>
        public string ToBaseTimeStr(string value)
        {
            // Blank text is a value not given (an unset limit): it stays blank.
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }
            Unit.UnitIndex u = GetUnitIndex((Unit.type)TimeFamily);
            if (IsClockUnit(u) || (null != value && value.Contains(":")))
            {
                return FormatNumber(FromClockText(value));
            }
            return ToBaseValueStr(value, (Unit.type)TimeFamily);
        }

        /// <summary>
        /// A moment given as seconds since 1970-01-01 (UTC) as local date and time text.
        /// </summary>
        public string ToAbsTimeStr(double seconds)
        {
            return ToAbsTimeStr(seconds, Unit.type.Time);
        }

        public string ToAbsTimeStr(double seconds, Unit.type t)
        {
            DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
            return time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The format text ("0.000") of a family's decimal places.
        /// </summary>
        public string GetRadioStr(Unit.type t)
        {
            int radio = GetRadio(t);
            return radio <= 0 ? "0" : "0." + new string('0', radio);
        }

        public string GetRadioStr(Unit.UnitIndex u)
        {
            return GetRadioStr(Unit.GetUnitType(u));
        }

        private bool TryGetPlace(int family, out int place)
        {
            switch (family)
            {
                case TimeFamily: place = Time; return true;
                case VoltFamily: place = Volt; return true;
                case CurrFamily: place = Curr; return true;
                case CapFamily: place = Cap; return true;
                case EngFamily: place = Eng; return true;
                case PowFamily: place = Pow; return true;
                case IRFamily: place = IR; return true;
                case TempFamily: place = Temp; return true;
                case WeightFamily: place = Weight; return true;
                case FFamily: place = F; return true;
                case PaFamily: place = Pa; return true;
                case LengthFamily: place = Length; return true;
            }
            place = 0;
            return false;
        }

        private string GetRadioText(int family)
        {
            switch (family)
            {
                case TimeFamily: return RadioTime;
                case VoltFamily: return RadioVolt;
                case CurrFamily: return RadioCurr;
                case CapFamily: return RadioCap;
                case EngFamily: return RadioEng;
                case PowFamily: return RadioPow;
                case IRFamily: return RadioIR;
                case TempFamily: return RadioTemp;
                case WeightFamily: return RadioWeight;
                case FFamily: return RadioF;
                case PaFamily: return RadioPa;
                case LengthFamily: return RadioLength;
            }
            return null;
        }

        #endregion

        #region units given by number

        public static double ToDisplayValue(double value, Unit.UnitIndex u)
        {
            return Unit.ToUnit(value, u);
        }

        public static double ToDisplayValue(string value, Unit.UnitIndex u)
        {
            return Unit.ToUnit(ParseNumber(value), u);
        }

        public static double ToBaseValue(double value, Unit.UnitIndex u)
        {
            return Unit.ToBase(value, u);
        }

        public static double ToBaseValue(string value, Unit.UnitIndex u)
        {
            return Unit.ToBase(ParseNumber(value), u);
        }

        public static string ToBaseValueStr(double value, Unit.UnitIndex u)
        {
            return FormatNumber(Unit.ToBase(value, u));
        }

        public static string ToBaseValueStr(string value, Unit.UnitIndex u)
        {
            // Blank text is a value not given (an unset limit): it stays blank.
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }
            return FormatNumber(Unit.ToBase(ParseNumber(value), u));
        }

        /// <summary>
        /// The value in unit u with nRadio decimal places (when not negative), else with the default
        /// places of u's family (at least a ten-thousandth of the current range for current-like
        /// families).
        /// </summary>
        public static string ToDisplayValueStr(double value, Unit.UnitIndex u, double currRange = 0, bool bRoundHalfUp = false, int nRadio = -1)
        {
            int family = (int)Unit.GetUnitType(u);
            int radio = nRadio;
            if (radio < 0)
            {
                radio = DefaultRadio(family);
                if (currRange > 0 && (family == CurrFamily || family == CapFamily || family == EngFamily || family == PowFamily))
                {
                    double step = Unit.ToUnit(Math.Abs(currRange) / 10000.0, u);
                    if (step > 0)
                    {
                        radio = Math.Max(radio, Math.Min(10, (int)Math.Ceiling(-Math.Log10(step))));
                    }
                }
            }
            if (family == TimeFamily && IsClockUnit(u))
            {
                return ToClockText(value, (int)u == HmsMsUnit ? Math.Max(radio, 1) : 0);
            }
            return FormatFixed(Unit.ToUnit(value, u), radio, bRoundHalfUp);
        }

        public static string ToDisplayValueStr(string value, Unit.UnitIndex u, double currRange = 0, bool bRoundHalfUp = false, int nRadio = -1)
        {
            // Blank text is a value not given (an unset limit): it stays blank.
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }
            return ToDisplayValueStr(ParseNumber(value), u, currRange, bRoundHalfUp, nRadio);
        }

        /// <summary>
        /// Milliseconds as clock text: "hh:mm:ss" (hours may pass 24), with the days in front
        /// ("d.hh:mm:ss") when bDay is set, and without the seconds ("hh:mm") when bSecond is not.
        /// </summary>
        public static string SetTimeDispaly(double milliseconds, bool bDay, bool bSecond = true)
        {
            bool negative = milliseconds < 0;
            long totalSeconds = (long)Math.Floor(Math.Abs(milliseconds) / 1000.0);
            long days = bDay ? totalSeconds / 86400 : 0;
            long hours = (totalSeconds - days * 86400) / 3600;
            long minutes = totalSeconds / 60 % 60;
            long seconds = totalSeconds % 60;
            string text = string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", hours, minutes);
            if (bSecond)
            {
                text += string.Format(CultureInfo.InvariantCulture, ":{0:00}", seconds);
            }
            if (bDay)
            {
                text = days.ToString(CultureInfo.InvariantCulture) + "." + text;
            }
            return negative ? "-" + text : text;
        }

        /// <summary>
        /// Milliseconds from a time as SetTimeDispaly writes it ("d.hh:mm:ss", "hh:mm:ss", "hh:mm"),
        /// or from a plain number in unit u; 0 for no text.
        /// </summary>
        public static long GetTimeFromDispaly(string text, Unit.UnitIndex u)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return 0;
            }
            string s = text.Trim();
            if (!s.Contains(":"))
            {
                double value = ParseNumber(s);
                double seconds = IsClockUnit(u) ? value : Unit.ToBase(value, u);
                return (long)Math.Round(seconds * 1000, MidpointRounding.AwayFromZero);
            }
            bool negative = s.StartsWith("-");
            if (negative)
            {
                s = s.Substring(1);
            }
            long days = 0;
            int dot = s.IndexOf('.');
            if (dot > 0 && dot < s.IndexOf(':'))
            {
                days = long.Parse(s.Substring(0, dot), CultureInfo.InvariantCulture);
                s = s.Substring(dot + 1);
            }
            string[] parts = s.Split(':');
            double total = days * 86400;
            total += double.Parse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture) * 3600;
            total += (parts.Length > 1 ? double.Parse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture) : 0) * 60;
            total += parts.Length > 2 ? double.Parse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture) : 0;
            long ms = (long)Math.Round(total * 1000, MidpointRounding.AwayFromZero);
            return negative ? -ms : ms;
        }

        #endregion

        #region text

        /// <summary>
        /// A number typed by a user or read from a file: invariant or current culture, blank as 0.
        /// </summary>
        internal static double ParseNumber(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0;
            }
            double d;
            string s = value.Trim();
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                || double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
            {
                return d;
            }
            if (s.Contains(":"))
            {
                return FromClockText(s);
            }
            throw new FormatException(string.Format("\"{0}\" is no number", value));
        }

        private static string FormatNumber(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string FormatFixed(double value, int radio, bool bRoundHalfUp)
        {
            radio = Math.Max(0, Math.Min(radio, 15));
            if (bRoundHalfUp)
            {
                value = Math.Round(value, radio, MidpointRounding.AwayFromZero);
            }
            return value.ToString("F" + radio, CultureInfo.InvariantCulture);
        }

        private static bool IsClockUnit(Unit.UnitIndex u)
        {
            return (int)u == HmsUnit || (int)u == HmsMsUnit;
        }

        /// <summary>
        /// Seconds as "h:mm:ss" with msDigits digits of the second's fraction (hours may pass 24).
        /// </summary>
        private static string ToClockText(double seconds, int msDigits)
        {
            bool negative = seconds < 0;
            double abs = Math.Abs(seconds);
            double scale = Math.Pow(10, msDigits);
            long ticks = (long)Math.Round(abs * scale, MidpointRounding.AwayFromZero);
            long whole = ticks / (long)scale;
            long fraction = ticks % (long)scale;
            string text = string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", whole / 3600, whole / 60 % 60, whole % 60);
            if (msDigits > 0)
            {
                text += "." + fraction.ToString(CultureInfo.InvariantCulture).PadLeft(msDigits, '0');
            }
            return negative ? "-" + text : text;
        }

        /// <summary>
        /// "h:mm:ss(.fff)", "mm:ss" or plain seconds back to seconds.
        /// </summary>
        private static double FromClockText(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return 0;
            }
            string s = text.Trim();
            bool negative = s.StartsWith("-");
            if (negative)
            {
                s = s.Substring(1);
            }
            double seconds = 0;
            foreach (string part in s.Split(':'))
            {
                seconds = seconds * 60 + double.Parse(part.Length == 0 ? "0" : part, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            return negative ? -seconds : seconds;
        }

        private static Unit.UnitIndex DefaultIndex(Unit.type t)
        {
            Unit.UnitIndex u = Unit.GetPlusDefaultIndex(t);
            return u == Unit.UnitIndex.NONE ? (Unit.UnitIndex)(int)t : u;
        }

        private static int DefaultRadio(int family)
        {
            switch (family)
            {
                case TimeFamily: return 3;
                case TempFamily: return 1;
                case IRFamily:
                case WeightFamily:
                case FFamily:
                case PaFamily:
                case LengthFamily: return 3;
                default: return 4;
            }
        }

        private static int ParseRadio(string text, int fallback)
        {
            int radio;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out radio) && radio >= 0 ? radio : fallback;
        }

        #endregion

        /// <summary>
        /// A current range in A as the middle machine takes a calibration limit: below 1 A in mA,
        /// negative (0.5 A gives -500), else in whole A.
        /// </summary>
        public static int GetZwjCurrRange(double range)
        {
            return Unit.GetBaseCurrRange(range, Math.Abs(range) < 1);
        }
    
        /// <summary>
        /// SetTimeDispaly of milliseconds held as text (as settings keep them).
        /// </summary>
        public static string SetTimeDispaly(string milliseconds, bool bDay, bool bSecond = true)
        {
            return SetTimeDispaly(ParseNumber(milliseconds), bDay, bSecond);
        }
    

        /// <summary>
        /// The time unit (its place in the time family) the step editor's time cells are given in,
        /// saved with the other units.
        /// </summary>
        [IniConventionalAttributes]
        public int StepEditTime { get; set; } = HmsUnit;

        /// <summary>
        /// A value read as an object (a number, or its text), in the unit given.
        /// </summary>
        public static double ToDisplayValue(object value, Unit.UnitIndex u)
        {
            return Unit.ToUnit(System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture), u);
        }

        /// <summary>
        /// The titles of the columns of the 112 integrated step data CSV, in the order the auto
        /// line writes a row: machine, fixture, channel, step, the step values, the places other
        /// reports fill (left blank), the result, pressure, temperature and operator. The column
        /// before the constant-current capacity has no name.
        /// </summary>
        public static List<string> GetCsvTitle112IntegratedData()
        {
            return new List<string>
            {
                "机台编号",
                "机种编号",
                "通道",
                "工步号",
                "工步类型",
                "MI",
                "条码",
                "测试时间",
                "班次",
                "开路电压",
                "截止电压",
                "截止电流",
                "工步时长",
                "工步容量",
                "能量",
                "平均电压",
                "中值电压",
                "当前工步充电容量",
                "工步SOC",
                "总充电容量",
                "总放电容量",
                "golden容量",
                "新增工步号(容)",
                "容量相对偏差(容)",
                "新增工步号(压)",
                "新增工步号(平)",
                "新增工步号(中)",
                "新增工步号(标)",
                "新增工步偏压",
                "",
                "恒流容量",
                "乘以系数K",
                "平均电压",
                "中值电压",
                "平均电流",
                "判断结果",
                "工步压力",
                "工步温度",
                "录入人员",
            };
        }

        /// <summary>
        /// The language values are shown in: the one the program shows (BTS.Language).
        /// </summary>
        public UiLanguage Language
        {
            get { return (UiLanguage)(int)BTS.Language; }
        }
    }
}
