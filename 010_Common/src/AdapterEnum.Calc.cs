using System;

namespace Common
{
    /// <summary>
    /// How a statistic variable of the data export is worked out over a step or cycle layer, and
    /// the record value an axis variable stands for.
    /// </summary>
    public partial class AdapterEnum
    {
        /// <summary>
        /// True for the calc type that keeps every value of the layer (All) instead of one
        /// statistic.
        /// </summary>
        public static bool IsSaveAllValue(CalcTypes t)
        {
            return t == CalcTypes.All;
        }

        /// <summary>
        /// The calc type a variable gets when its type is chosen: the X and Z axes are record values
        /// taken as they are (None; their calc cell is read-only), a Y variable starts at the
        /// average.
        /// </summary>
        public static CalcTypes GetCalcTypesFromVarTypes(VarTypes t)
        {
            switch (t)
            {
                case VarTypes.AxisY:
                    return CalcTypes.Avg;
                default:
                    return CalcTypes.None;
            }
        }

        /// <summary>
        /// The record value an axis variable stands for: X is the test time, Z the cycle; a Y
        /// variable is the user's own signal (None).
        /// </summary>
        public static Nda.Curve.AxisType ConvertToAxisType(VarTypes t)
        {
            switch (t)
            {
                case VarTypes.AxisX:
                    return Nda.Curve.AxisType.Time;
                case VarTypes.AxisZ:
                    return Nda.Curve.AxisType.CycleID;
                default:
                    return Nda.Curve.AxisType.None;
            }
        }
    }
}
