using System;

namespace Common.BramedorCalculation
{
    /// <summary>
    /// Range and value comparisons of the calibration calculations.
    /// </summary>
    public static class CalRange
    {
        /// <summary>
        /// Two readings count as equal when they differ by less than 1e-9.
        /// </summary>
        public static bool DoubleEquals(double a, double b)
        {
            return Math.Abs(a - b) < 1e-9;
        }

        /// <summary>
        /// Whether a value lies in a range, both bounds included.
        /// </summary>
        public static bool RangeInside_LR(double value, double min, double max)
        {
            return value >= min && value <= max;
        }
    }
}
