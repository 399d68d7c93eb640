using System;
using System.Collections.Generic;

namespace Common.Nda
{
    public partial class Curve
    {
        /// <summary>
        /// The record values a curve can have on its X axis.
        /// </summary>
        public static AxisType[] XAxis
        {
            get { return new AxisType[] { AxisType.Time, AxisType.TotalTime, AxisType.Cap, AxisType.Eng }; }
        }

        /// <summary>
        /// For each X axis type, the record values a curve can show on Y against it: against a
        /// time every record value, against capacity or energy the values that change with them.
        /// </summary>
        public static Dictionary<AxisType, AxisType[]> YAxis
        {
            get
            {
                AxisType[] byTime = new AxisType[] { AxisType.Volt, AxisType.Curr, AxisType.Cap, AxisType.Eng, AxisType.Power, AxisType.Temp };
                AxisType[] byCapEng = new AxisType[] { AxisType.Volt, AxisType.Curr, AxisType.Power, AxisType.Temp };
                return new Dictionary<AxisType, AxisType[]>
                {
                    { AxisType.Time, byTime },
                    { AxisType.TotalTime, byTime },
                    { AxisType.Cap, byCapEng },
                    { AxisType.Eng, byCapEng },
                };
            }
        }

        /// <summary>
        /// The unit family a record value is shown in (None for a value with no unit). rateType
        /// says how a rate value is shown; none of the record values here is a rate.
        /// </summary>
        public static Unit.type UnitType(AxisType t, RateType rateType)
        {
            switch (t)
            {
                case AxisType.Time:
                case AxisType.TotalTime:
                    return Unit.type.Time;
                case AxisType.Volt:
                    return Unit.type.Volt;
                case AxisType.Curr:
                    return Unit.type.A;
                case AxisType.Cap:
                    return Unit.type.Cap;
                case AxisType.Eng:
                    return Unit.type.Eng;
                case AxisType.Power:
                    return Unit.type.Power;
                case AxisType.IR:
                    return Unit.type.IR;
                case AxisType.Temp:
                    return Unit.type.Temp;
                default:
                    return Unit.type.None;
            }
        }

        /// <summary>
        /// True when signals stated for this record value carry a unit that must be checked
        /// (the value has a unit family).
        /// </summary>
        public static bool IsSignalStatDataNormal(AxisType t)
        {
            return UnitType(t, RateType.Percent) != Unit.type.None;
        }

        /// <summary>
        /// The columns a custom report's record table can hold: the values each record keeps.
        /// </summary>
        public static readonly AxisType[] AllDetailAxis = new AxisType[]
        {
            AxisType.SeqID, AxisType.CycleID, AxisType.StepID, AxisType.StepType, AxisType.Time, AxisType.TotalTime,
            AxisType.AbsTime, AxisType.Volt, AxisType.Curr, AxisType.Cap, AxisType.Eng, AxisType.CCap, AxisType.DCap,
            AxisType.CEng, AxisType.DEng, AxisType.Power, AxisType.IR, AxisType.Temp,
        };

        /// <summary>
        /// The columns a custom report's step table can hold: the values a step run keeps
        /// (StepParam).
        /// </summary>
        public static readonly AxisType[] AllCustomStepAxis = new AxisType[]
        {
            AxisType.ATCycNumber, AxisType.ATStepIndex, AxisType.ATStep, AxisType.ATTime, AxisType.ATTotalTime,
            AxisType.ATABSTime, AxisType.ATVoltage, AxisType.ATCurrent, AxisType.ATCap, AxisType.ATEng, AxisType.ATCCap,
            AxisType.ATDCap, AxisType.ATCEng, AxisType.ATDEng, AxisType.ATWorkerTemp,
        };

        /// <summary>
        /// The columns a custom report's cycle table can hold: the values a cycle keeps
        /// (CycleParam).
        /// </summary>
        public static readonly AxisType[] AllCustomCycleAxis = new AxisType[]
        {
            AxisType.ATCycNumber, AxisType.ATCCap, AxisType.ATDCap, AxisType.ATCEng, AxisType.ATDEng, AxisType.ATChgTime,
            AxisType.ATDChgTime, AxisType.ATTotalTime, AxisType.ATChgStartVolt, AxisType.ATChgEndVolt,
            AxisType.ATDChgStartVolt, AxisType.ATDChgEndVolt, AxisType.ATChgEndCurr, AxisType.ATDChgEndCurr,
            AxisType.ATChgAvgVolt, AxisType.ATDChgAvgVolt, AxisType.ATCycleChgDChgDff, AxisType.EndTemp,
        };
    }
}
