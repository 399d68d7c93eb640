/*
 * Maps an axis kind to a number for display, taken either from the record a data file reader
 * currently points at or from one cycle's statistics. Base values are converted to the requested
 * unit with Unit.ToUnit. Several AxisType members share a case, so a plain axis and its AT
 * counterpart give the same value. Any axis not listed returns 0 rather than throwing, so callers
 * cannot tell an unsupported axis from a true zero.
 */
using System;

namespace Common.Nda
{
    public partial class Curve
    {
        /// <summary>
        /// The value of axis t of the record the file's cursor is on, in unit u (the LG, BCO and
        /// curve exports read the records this way); 0 for an axis a record does not hold.
        /// </summary>
        public static double ToDisplayValue(Ndc.NdcFile ndc, AxisType t, Unit.UnitIndex u)
        {
            switch (t)
            {
                case AxisType.Time:
                case AxisType.ATTime:
                case AxisType.TotalTime:
                case AxisType.ATTotalTime:
                    // All four time axes read the same ndc.TestTime value, so step time and total
                    // time are not told apart here.
                    return ndc.TestTime(u);
                case AxisType.AbsTime:
                case AxisType.ATABSTime:
                    DateTime time = ndc.ATime();
                    // This gives the seconds since 1970-01-01 of the DateTime as it stands, with
                    // no time zone change, converted to u. For example, 1970-01-01 00:01:30 gives
                    // 90 seconds. DateTime.MinValue, which stands for no absolute time, gives 0
                    // instead of a large negative number.
                    return time == DateTime.MinValue ? 0 : Unit.ToUnit((time - new DateTime(1970, 1, 1)).TotalSeconds, u);
                case AxisType.Volt:
                case AxisType.ATVoltage:
                    return ndc.Volt(u);
                case AxisType.Curr:
                case AxisType.ATCurrent:
                    return ndc.Curr(u);
                case AxisType.Cap:
                case AxisType.ATCap:
                    return ndc.Cap(u);
                case AxisType.Eng:
                case AxisType.ATEng:
                    return ndc.Eng(u);
                case AxisType.CCap:
                case AxisType.ATCCap:
                    return ndc.CCap(u);
                case AxisType.DCap:
                case AxisType.ATDCap:
                case AxisType.DChgCap:
                    // DChgCap shares this case, so it reads the same discharge capacity as DCap.
                    return ndc.DCap(u);
                case AxisType.CEng:
                case AxisType.ATCEng:
                    return ndc.CEng(u);
                case AxisType.DEng:
                case AxisType.ATDEng:
                case AxisType.DChgEng:
                    return ndc.DEng(u);
                case AxisType.IR:
                    return ndc.IR(u);
                case AxisType.Temp:
                case AxisType.ATWorkerTemp:
                    return ndc.Temp(u);
                case AxisType.SeqID:
                case AxisType.ATIndex:
                    // Sequence and step numbers are counts, so u is not applied to them.
                    return ndc.SeqID(true);
                case AxisType.StepID:
                case AxisType.ATStep:
                    return ndc.StepID();
                default:
                    return 0;
            }
        }

        public partial class CycleParam
        {
            /// <summary>
            /// The cycle's statistic of axis t in unit u (the cycle number, capacities, energies,
            /// times, volts and currents of its charge and discharge, their ratios); 0 for an axis
            /// a cycle does not hold.
            /// </summary>
            public double ToDisplayValue(AxisType t, Unit.UnitIndex u)
            {
                switch (t)
                {
                    // The cycle number is returned as it is, with no unit conversion.
                    case AxisType.Cycle:
                    case AxisType.ATCycNumber:
                    case AxisType.cycleCount:
                        return CycleID;
                    case AxisType.CCap:
                    case AxisType.ATCCap:
                        return Unit.ToUnit(CCap, u);
                    case AxisType.DCap:
                    case AxisType.ATDCap:
                    case AxisType.DChgCap:
                        return Unit.ToUnit(DCap, u);
                    case AxisType.CEng:
                    case AxisType.ATCEng:
                        return Unit.ToUnit(CEng, u);
                    case AxisType.DEng:
                    case AxisType.ATDEng:
                    case AxisType.DChgEng:
                        return Unit.ToUnit(DEng, u);
                    // Only the AT charge-time axis has a case here; other charge-time kinds fall
                    // to the default 0.
                    case AxisType.ATChgTime:
                        return Unit.ToUnit(ChgTime, u);
                    case AxisType.DChgTime:
                    case AxisType.ATDChgTime:
                        return Unit.ToUnit(DChgTime, u);
                    // TotalTime and cycleTime both give the cycle's summed time.
                    case AxisType.TotalTime:
                    case AxisType.cycleTime:
                        return Unit.ToUnit(TotalTime, u);
                    case AxisType.ATChgStartVolt:
                        return Unit.ToUnit(ChgStartVolt, u);
                    case AxisType.ATChgEndVolt:
                        return Unit.ToUnit(ChgEndVolt, u);
                    case AxisType.DChgStartVolt:
                    case AxisType.ATDChgStartVolt:
                        return Unit.ToUnit(DChgStartVolt, u);
                    case AxisType.DChgEndVolt:
                    case AxisType.ATDChgEndVolt:
                        return Unit.ToUnit(DChgEndVolt, u);
                    case AxisType.ATChgEndCurr:
                        return Unit.ToUnit(ChgEndCurr, u);
                    case AxisType.DChgEndCurr:
                    case AxisType.ATDChgEndCurr:
                        return Unit.ToUnit(DChgEndCurr, u);
                    case AxisType.ATChgAvgVolt:
                        return Unit.ToUnit(ChgAvgVolt, u);
                    case AxisType.DisAvgVolt:
                    case AxisType.ATDChgAvgVolt:
                        return Unit.ToUnit(DisAvgVolt, u);
                    // This value is returned without unit conversion, like the cycle number.
                    case AxisType.ATCycleChgDChgDff:
                        return ChgDchgDff;
                    case AxisType.EndTemp:
                        return Unit.ToUnit(EndTemp, u);
                    // These ratios are energy over capacity in base units and do not depend on u.
                    // A cycle with no capacity gives 0 instead of a division by zero. For example,
                    // CEng 7.4 and CCap 2.0 give 3.7.
                    case AxisType.chargEnergyCapacityRatio:
                        return CCap == 0 ? 0 : CEng / CCap;
                    case AxisType.dischargEnergyCapacityRatio:
                        return DCap == 0 ? 0 : DEng / DCap;
                    default:
                        return 0;
                }
            }
        }
    }
}
