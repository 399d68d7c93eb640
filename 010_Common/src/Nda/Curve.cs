using System;
using System.Collections.Generic;
using Common.Resource;

namespace Common.Nda
{
    /// <summary>
    /// What a data file's values are called on a chart or in a table: the axis types (record
    /// columns, step and cycle statistics, bands for bus and custom values), the ways records are
    /// grouped into cycles, and the step and cycle statistics themselves.
    /// </summary>
    public partial class Curve
    {
        /// <summary>
        /// A value a chart axis or a table column shows. Record values first, then step (AT...)
        /// and cycle values; from RTB, SMBUS_REC_VALUE and VAR_1000 on, each band holds one value
        /// per bus or variable index (RTB + 3 is bus value 3).
        /// </summary>
        public enum AxisType : int
        {
            none = 0,
            None = 0,
            UNKNOW = 0,
            CY_NONE = 0,
            Index = 1,
            SeqID = 2,
            CycleID = 3,
            Cycle = 3,
            StepID = 4,
            StepIndex = 5,
            StepType = 6,
            Time = 7,
            TestTime = 7,
            TotalTime = 8,
            totalTime = 8,
            AbsTime = 9,
            AbsTime2 = 10,
            MAbsTime = 11,
            AuxTime = 12,
            RelaTime = AuxTime,
            Volt = 13,
            Vol = 13,
            voltage = 13,
            RecordVolt = 13,
            Curr = 14,
            Current = 14,
            RecordCurr = 14,
            Cap = 15,
            curCapacity = 15,
            Eng = 16,
            energy = 16,
            CCap = 17,
            DCap = 18,
            CEng = 19,
            RecordCEng = 19,
            DEng = 20,
            RecordDEng = 20,
            Power = 21,
            IR = 22,
            Temp = 23,
            AuxChlTemp1 = 23,
            Aux = 24,
            AUX = 24,
            Barcode = 25,
            TotalCap = 26,
            TotalEng = 27,
            TotalDCap = 28,
            TotalDEng = 29,
            AccCap = 30,
            RealChgCap = 31,
            RealChgEng = 32,
            DVdQPerCap = 33,
            LogCode = 34,
            DevLogCode = 35,
            LogTime = 36,
            RecordLogIndex = 37,
            RecordAux = 38,
            PlusLogValue1 = 41,
            PlusLogValue2 = 42,
            PlusLogValue3 = 43,
            PlusLogValue4 = 44,
            PlusLogValue5 = 45,

            ATIndex = 100,
            ATStep = 101,
            ATStepIndex = 102,
            ATCycNumber = 103,
            ATTime = 104,
            ATTimeEnd = 105,
            ATTotalTime = 106,
            ATABSTime = 107,
            ATVoltage = 108,
            ATCurrent = 109,
            ATCap = 110,
            ATEng = 111,
            ATCCap = 112,
            ATDCap = 113,
            ATCEng = 114,
            ATDEng = 115,
            ATTotalCap = 116,
            ATTotalEng = 117,
            ATTotalCCap = 118,
            ATTotalDCap = 119,
            ATTotalCEng = 120,
            ATTotalDEng = 121,
            ATPower = 122,
            ATWorkerTemp = 123,
            ATBarCode = 124,
            ATChgTime = 125,
            ATDChgTime = 126,
            ATChgStartVolt = 127,
            ATChgEndVolt = 128,
            ATDChgStartVolt = 129,
            ATDChgEndVolt = 130,
            ATChgEndCurr = 131,
            ATDChgEndCurr = 132,
            ATChgAvgVolt = 133,
            ATDChgAvgVolt = 134,
            ATCycleChgDChgDff = 135,
            ATCycleChgDensity = 136,
            ATCycleDChgDensity = 137,

            cycleCount = 200,
            cycleTime = 201,
            DChgCap = 202,
            DChgEng = 203,
            DChgTime = 204,
            DChgStartVolt = 205,
            DChgEndVolt = 206,
            DChgEndCurr = 207,
            DisAvgVolt = 208,
            EndVolt = 209,
            EndCurr = 210,
            EndTemp = 211,
            DCapDensity = 212,
            chargEnergyCapacityRatio = 213,
            dischargEnergyCapacityRatio = 214,

            RTB = 100000,
            DBC = 100000,
            SMBUS_REC_VALUE = 200000,
            SMBUS = 200000,
            VAR_1000 = 300000,
            CustomVar = 300000,
            Voltage = 13,
            Custom = -1,
            // The LG export's names: the first temperature, the cycle's capacity and energy as a
            // share of the first cycle's, and the charge/discharge IR refreshed each cycle.
            temperture_T1 = 23,
            capacityPercent = 215,
            energyPercent = 216,
            refreshIrChg = 217,
            refreshIrDchg = 218,
            // the names the DCIR view's chart axes are set by: cycle number, DCIR, its power
            CYCLE = 3,
            DCIR = 22,
            POWER = 21,
            // the data grid's own columns: an NDF file's custom data, the fold (tree) column, the step type
            NDF_AUX_DATA = 300001,
            Fold = 300002,
            STEP_STTP = 300003,
        }

        /// <summary>
        /// How records are grouped into cycles. None (and its other names) keeps the cycle number
        /// the device wrote into each record; CC_DC starts a cycle at each charge step that
        /// follows a discharge, DC_CC at each discharge step that follows a charge.
        /// </summary>
        public enum CycleMode : int
        {
            None = 0,
            Normal = 0,
            normal = 0,
            ByCycle = 0,
            BYCYCLE = 0,
            User = 0,
            CC_DC = 1,
            ChgDChg = 1,
            ChgFirst = 1,
            ccModeFirst = 1,
            DC_CC = 2,
            DChgChg = 2,
            DChgFirst = 2,
            DCModeFirst = 2,
            Each = 0,
            OneCyleChargeAndDisCharge = 1,
            by_ONE = 0,
            ELoopEnd = 0,
            EStd = 0,
            Cycle = 0,
            Free = 0,
            StepID = 0,
            PerCycle = 0,
            // Cycles as the device recorded them.
            Record = 0,
            // The Plus line's exports: cycles as recorded (Loop, same) and charge-then-discharge.
            Loop = 0,
            same = 0,
            ChargeDischarge = 1,
            // No charge/discharge order chosen: cycles as recorded.
            NoCycleMode = 0,
        }

        /// <summary>
        /// The table a value belongs to.
        /// </summary>
        public enum DataType : int
        {
            DATA = 0,
            Detail = 0,
            DETAIL = 0,
            STEP = 1,
            Step = 1,
            CYCLE = 2,
            Cycle = 2,
            CycleDetail = 3,
            // The record layer (the LG export's unit data).
            Unit = 0,
            // the WPF data grid's layers: cycles (the index rows) and records
            INDEX = 4,
            NDR = 5,
        }

        /// <summary>
        /// How a statistics run groups cycles (held by NdcFile.CycleStatisticsCnd.CycleMode).
        /// </summary>
        [Serializable]
        public partial class CycleParam
        {
            public CycleMode CycleMode = CycleMode.None;

            /// <summary>
            /// The cycle number: the device's one, or counted from 1 when the mode regroups.
            /// </summary>
            public uint CycleID;

            /// <summary>
            /// The steps of this cycle that the statistics conditions let through.
            /// </summary>
            public List<StepParam> ListStep = new List<StepParam>();

            /// <summary>Charge and discharge capacity (Ah) and energy (Wh) of the cycle.</summary>
            public double CCap;
            public double DCap;
            public double CEng;
            public double DEng;

            /// <summary>Time spent charging and discharging (s), and the cycle's whole time.</summary>
            public double ChgTime;
            public double DChgTime;
            public double TotalTime;

            public double ChgStartVolt;
            public double ChgEndVolt;
            public double DChgStartVolt;
            public double DChgEndVolt;
            public double ChgEndCurr;
            public double DChgEndCurr;

            /// <summary>Mean voltage of charge (CEng / CCap) and of discharge (DEng / DCap).</summary>
            public double ChgAvgVolt;
            public double DisAvgVolt;

            /// <summary>Discharge over charge capacity in percent (0 without charge).</summary>
            public double ChgDchgDff;

            public double EndTemp;
        }

        /// <summary>
        /// One step run of a data file: the records from a change of step to the next.
        /// </summary>
        [Serializable]
        public partial class StepParam
        {
            public uint CycleID;
            /// <summary>Running number of the step run in the file, from 1.</summary>
            public int StepIndex;
            /// <summary>The step number of the recipe the records carry.</summary>
            public uint StepID;
            public StepType.type StepTypee;

            /// <summary>Sequence numbers of the step's first and last record.</summary>
            public uint FirstSeqID;
            public uint LastSeqID;

            public double StartVolt;
            public double EndVolt;
            public double StartCurr;
            public double EndCurr;
            public double EndTemp;

            /// <summary>Capacity (Ah) and energy (Wh) at the step's end.</summary>
            public double CCap;
            public double DCap;
            public double CEng;
            public double DEng;
            public double Cap;
            public double Eng;
            public double NetDCap;
            public double NetDEng;

            /// <summary>Step time at its last record (s).</summary>
            public double TestTime;
            /// <summary>Time from the test's start to the step's end (ms).</summary>
            public double TotalTime;
            public DateTime StartAbsTime;
            public DateTime EndAbsTime;

            /// <summary>
            /// The absolute times of the step's first and last record (the auto line's names).
            /// </summary>
            public DateTime StartATime
            {
                get { return StartAbsTime; }
            }
        }

        /// <summary>
        /// An axis type offered in a list (a report's columns, a chart's axes): shown by its name.
        /// </summary>
        [Serializable]
        public class AxisTypeItem
        {
            public AxisType T;

            public override string ToString()
            {
                return Text(T);
            }
        }

        /// <summary>
        /// The name an axis type is shown by.
        /// </summary>
        public static string Text(AxisType t)
        {
            switch (t)
            {
                case AxisType.SeqID:
                    return Resource.Resource.seqID;
                case AxisType.CycleID:
                    return Resource.Resource.cycleID;
                case AxisType.StepID:
                    return Resource.Resource.stepID;
                case AxisType.StepType:
                    return Resource.Resource.stepType;
                case AxisType.Time:
                    return Resource.Resource.time;
                case AxisType.TotalTime:
                    return Resource.Resource.totalTime;
                case AxisType.AbsTime:
                    return Resource.Resource.absTime;
                case AxisType.Volt:
                    return Resource.Resource.Voltage;
                case AxisType.Curr:
                    return Resource.Resource.current;
                case AxisType.Cap:
                    return Resource.Resource.cap;
                case AxisType.Eng:
                    return Resource.Resource.Energy;
                case AxisType.Power:
                    return Resource.Resource.Power;
                case AxisType.Temp:
                    return Resource.Resource.Temperature;
                case AxisType.Aux:
                    return Resource.Resource.auxChl;
                case AxisType.VAR_1000:
                    return Resource.Resource.CustomVar;
                default:
                    return t.ToString();
            }
        }

        /// <summary>
        /// What a curve's values of unit u are divided by to show them: the battery mass in g for
        /// a specific capacity or energy unit (per mass), else 1 (also for aux data and when the
        /// mass is not known).
        /// </summary>
        public static double GetRateScale(double batteryMass, Unit.UnitIndex u, AuxDataType.type t)
        {
            if ((int)t >= AuxDataType.AuxBase || !Unit.IsRateUnit(u) || batteryMass <= 0)
            {
                return 1;
            }
            return batteryMass;
        }

        /// <summary>
        /// A capacity in Ah (bCap) or an energy in Wh as text: per gram of the battery mass
        /// (strBatteryMass when given, else the step file's) in mAh/g or mWh/g when there is a
        /// mass, else as it is in Ah or Wh; with the unit when bShowUnit. The decimals are those
        /// the settings give capacity (energy).
        /// </summary>
        public static string GetRateStr(double value, string strBatteryMass, Step step, SystemUnit sysunit, bool bCap, bool bShowUnit)
        {
            double mass;
            string strMass = strBatteryMass ?? (step == null ? null : step.BatteryMass);
            if (!double.TryParse(strMass, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mass))
            {
                mass = 0;
            }
            int radio = sysunit == null ? 3 : sysunit.GetRadio(bCap ? Unit.type.Cap : Unit.type.Energy);
            string unit;
            if (mass > 0)
            {
                value = value * 1000.0 / mass;
                unit = bCap ? "mAh/g" : "mWh/g";
            }
            else
            {
                unit = bCap ? "Ah" : "Wh";
            }
            string text = value.ToString("F" + radio.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            return bShowUnit ? text + unit : text;
        }

        /// <summary>
        /// The unit family a record value is shown in (None for a value with no unit); the
        /// callers take its unit from the system units (SysUnit.GetUnitIndex/GetUnitStr).
        /// </summary>
        public static Unit.type UnitType(AxisType t)
        {
            return UnitType(t, RateType.Percent);
        }

        /// <summary>
        /// One column of a file's curve points: the line it is (CurveLineParam) and its values in
        /// record order, in base units.
        /// </summary>
        public class CurveDatas
        {
            public CurveLineParam Line;

            public List<double> ListData = new List<double>();

            public CurveDatas(CurveLineParam line)
            {
                Line = line;
            }
        }

        /// <summary>
        /// The Y axis a curve line is drawn against: a chart has up to four, Y1 being the first
        /// (the line at index i of a curve goes on axis Y(i + 1)).
        /// </summary>
        public enum YAxisType
        {
            Y1 = 0,
            Y2 = 1,
            Y3 = 2,
            Y4 = 3,
        }
    }
}
