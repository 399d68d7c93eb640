using System.Text.RegularExpressions;

namespace Common
{
    public static partial class ValueValidate
    {
        private static readonly Regex ClockText = new Regex(@"^(\d+\.)?\d+:[0-5]?\d:[0-5]?\d(\.\d+)?$");

        /// <summary>
        /// text is a time the step list accepts in unit u: in the clock units clock text
        /// ("d.hh:mm:ss" or "hh:mm:ss", minutes and seconds below 60, a fraction of a second
        /// after a dot), in the other units a number not below zero.
        /// </summary>
        public static bool IsTime(string text, Unit.UnitIndex u)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            string s = text.Trim();
            if (u == Unit.UnitIndex.hhmmss || u == Unit.UnitIndex.hhmmssms)
            {
                return ClockText.IsMatch(s);
            }
            return IsUNumber(s);
        }

        /// <summary>
        /// The unit ID of a unit numbered as users count it (from 1; Channel.UnitIDDisplay).
        /// </summary>
        public static int GetUnitId(int unitIDDisplay)
        {
            return unitIDDisplay - 1;
        }

        /// <summary>
        /// The value as a table cell writes it: a missing or blank value as an empty text.
        /// </summary>
        public static string ValuesIsNullOrWhiteSpace(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? string.Empty : value;
        }
    }
}
