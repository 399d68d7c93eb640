using System;

namespace Common.Nda
{
    public partial class Curve
    {
        /// <summary>
        /// A value given in the system unit of axis t as the data grid shows it: with the unit's
        /// decimal places, or a plain number for an axis with no unit.
        /// </summary>
        private static string DisplayText(double value, AxisType t, SystemUnit sysUnit, bool bRoundHalfUp)
        {
            Unit.type ut = UnitType(t);
            if (ut == Unit.type.None)
            {
                return value.ToString();
            }
            return sysUnit.ToDisplayValueStr(sysUnit.ToBaseValue(value, ut), ut, 0, bRoundHalfUp);
        }

        /// <summary>
        /// The text of a record column: for an aux column (auxDataType not none) the aux value of
        /// the record kind ndcDataType, a voltage in volts, any other in degrees; else axis t of
        /// the record the file's cursor is on.
        /// </summary>
        public static string ToDisplayValueStr(Ndc.NdcFile ndc, AxisType t, SystemUnit sysUnit, bool bRoundHalfUp, AuxDataType.type auxDataType, int ndcDataType)
        {
            if (auxDataType != AuxDataType.type.none)
            {
                Unit.type ut = auxDataType == AuxDataType.type.Voltage ? Unit.type.Volt : Unit.type.Temp;
                return sysUnit.ToDisplayValueStr(GetAuxValue(ndc, auxDataType, ndcDataType), ut, 0, bRoundHalfUp);
            }
            return DisplayText(ToDisplayValue(ndc, t, sysUnit.GetUnitIndex(UnitType(t))), t, sysUnit, bRoundHalfUp);
        }

        public partial class CycleParam
        {
            /// <summary>
            /// The text of a cycle column: the cycle's statistic of axis t in the system unit.
            /// </summary>
            public string ToDisplayValueStr(AxisType t, SystemUnit sysUnit)
            {
                return DisplayText(ToDisplayValue(t, sysUnit.GetUnitIndex(UnitType(t))), t, sysUnit, false);
            }
        }

        public partial class StepParam
        {
            /// <summary>
            /// The step's value of axis t in unit u (its cycle, numbers, end volt, current and
            /// temperature, capacities, energies and times); 0 for an axis a step does not hold.
            /// </summary>
            public double ToDisplayValue(AxisType t, Unit.UnitIndex u)
            {
                switch (t)
                {
                    case AxisType.Cycle:
                        return CycleID;
                    case AxisType.StepID:
                        return StepID;
                    case AxisType.StepIndex:
                        return StepIndex;
                    case AxisType.Volt:
                        return Unit.ToUnit(EndVolt, u);
                    case AxisType.Curr:
                        return Unit.ToUnit(EndCurr, u);
                    case AxisType.Temp:
                        return Unit.ToUnit(EndTemp, u);
                    case AxisType.Cap:
                        return Unit.ToUnit(Cap, u);
                    case AxisType.Eng:
                        return Unit.ToUnit(Eng, u);
                    case AxisType.CCap:
                        return Unit.ToUnit(CCap, u);
                    case AxisType.DCap:
                        return Unit.ToUnit(DCap, u);
                    case AxisType.CEng:
                        return Unit.ToUnit(CEng, u);
                    case AxisType.DEng:
                        return Unit.ToUnit(DEng, u);
                    case AxisType.Time:
                        return Unit.ToUnit(TestTime, u);
                    case AxisType.TotalTime:
                        return Unit.ToUnit(TotalTime, u);
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// The text of a step column: the step's value of axis t in the system unit.
            /// </summary>
            public string ToDisplayValueStr(AxisType t, SystemUnit sysUnit)
            {
                return DisplayText(ToDisplayValue(t, sysUnit.GetUnitIndex(UnitType(t))), t, sysUnit, false);
            }
        }
    }
}
