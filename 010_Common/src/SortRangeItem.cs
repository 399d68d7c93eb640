using System;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// One range of the capacity sort: cells whose value of SortType lies from Min (included)
    /// up to Max (not included) may go into grade SortGrade. Min and Max are kept in the base
    /// unit of the type; the grid shows them as "min-max" in the display unit.
    /// </summary>
    [Serializable]
    public class SortRangeItem
    {
        public CapSort.type SortType { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
        public int SortGrade { get; set; }

        /// <summary>
        /// The name of the type, which is also the name of its grid column.
        /// </summary>
        public string SortTypeStr
        {
            get { return CapSort.Text(SortType); }
        }

        /// <summary>
        /// The range as the grid shows it: "min-max" in the display unit.
        /// </summary>
        public string ToString(SystemUnit sysUnit, double currRange)
        {
            return string.Format("{0}-{1}", GetDisplayValue(Min, SortType, sysUnit, currRange, false), GetDisplayValue(Max, SortType, sysUnit, currRange, false));
        }

        public override string ToString()
        {
            return string.Format("{0}-{1}", Min, Max);
        }

        /// <summary>
        /// Reads "min-max" (either bound may be negative: "-1.5-2"). False when the text is not
        /// two numbers joined by '-'.
        /// </summary>
        public static bool TryParse(string text, ref double min, ref double max)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            text = text.Trim();
            for (int i = 1; i < text.Length; i++)
            {
                if (text[i] == '-' && text[i - 1] != '-' && text[i - 1] != 'e' && text[i - 1] != 'E')
                {
                    double a;
                    double b;
                    if (double.TryParse(text.Substring(0, i), NumberStyles.Float, CultureInfo.InvariantCulture, out a)
                        && double.TryParse(text.Substring(i + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out b))
                    {
                        min = a;
                        max = b;
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks a range typed into a column: empty is allowed (no range), else it must read as
        /// "min-max" with max above min, and below 0 only for the types that may be negative.
        /// Gives the error to show, or an empty string.
        /// </summary>
        public static string IsValidate(string text, SortCol col)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return string.Empty;
            }
            double min = 0;
            double max = 0;
            if (!TryParse(text, ref min, ref max))
            {
                return Resource.Resource.inputFormatErr;
            }
            if (max <= min)
            {
                return Resource.Resource.maxMustLargeThanMin;
            }
            if (min < 0 && col != null && !CapSort.CanBeNegative(col.SortType))
            {
                return string.Format(Resource.Resource1.canNotNegative, CapSort.Text(col.SortType));
            }
            return string.Empty;
        }

        /// <summary>
        /// A value typed in the display unit of the type, in its base unit.
        /// </summary>
        public static double GetBaseValue(double value, CapSort.type t, SystemUnit sysUnit)
        {
            if (sysUnit != null && CapSort.UnitTypeTable.ContainsKey(t))
            {
                return sysUnit.ToBaseValue(value, CapSort.UnitTypeTable[t]);
            }
            return value;
        }

        /// <summary>
        /// A value in the base unit of the type as a number in its display unit, with the
        /// decimal places of the unit (for capacities, of the current range).
        /// </summary>
        public static string GetDisplayValue(double value, CapSort.type t, SystemUnit sysUnit, double currRange, bool bRoundHalfUp)
        {
            if (sysUnit != null && CapSort.UnitTypeTable.ContainsKey(t))
            {
                Unit.type u = CapSort.UnitTypeTable[t];
                double d = sysUnit.ToDisplayValue(value, u);
                int radio = Math.Max(0, sysUnit.GetRadio(u, currRange));
                if (bRoundHalfUp)
                {
                    d = Math.Round(d, radio, MidpointRounding.AwayFromZero);
                }
                return d.ToString("F" + radio, CultureInfo.InvariantCulture);
            }
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }
    }
}
