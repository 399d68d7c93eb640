/*
 * Var gives each member of its nested Type enum a display name, a localized tooltip, a value kind
 * (Common.ValueType.Type) and a measurement unit (Unit.UnitIndex). Text and TextToType convert
 * between a member and its name, and Undefine stands for both the empty and the unknown case.
 * ToolTip, GetValueType and GetUnit are three parallel switch tables keyed by the same enum. A new
 * member therefore needs a case in each of them; without one it falls to that method's default,
 * which is an empty tooltip, INT and NONE. Every method is static and keeps no state of its own.
 */
using System;

using static Common.Unit;
using Common;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// Inside this class the name Type means the nested enum below, not System.Type, even though
    /// System is imported, so every unqualified Type in these signatures is the enum.
    /// </summary>
    public class Var
    {
        /// <summary>
        /// Undefine becomes an empty string so an unset field shows blank. Any other member gives
        /// its enum name, for example CapCC gives "CapCC". An integer cast to Type that matches no
        /// member gives its digits, for example "999". For every named member, TextToType(Text(t))
        /// returns t again, and this includes Undefine because "" maps back to it.
        /// </summary>
        public static string Text(Type t)
        {
            if( t == Type.Undefine )
            {
                return "";
            }
            
            return t.ToString();
        }

        /// <summary>
        /// An exact member name is tried first, then two prefix fallbacks. Any text that matches
        /// none of these gives Undefine.
        /// </summary>
        public static Type TextToType( string str )
        {
            // Null, empty and whitespace-only input stop here before parsing, matching the empty
            // string that Text produces for Undefine.
            if ( string.IsNullOrWhiteSpace( str ) )
            {
                return Type.Undefine;
            }

            // This starting value is overwritten by TryParse's out argument, which is set to
            // default(Type), that is Undefine, when parsing fails.
            Type ret = Type.Undefine;

            // This overload is case-sensitive, so "voltage" fails here and "Voltage" succeeds. It
            // also accepts numeric text: "5" parses to the fifth member after Undefine
            // (AuxChlCnt), and an out-of-range number such as "999" succeeds as an unnamed value.
            if( Enum.TryParse(str, out ret) )
            {
                return ret;
            }
            
            // This is reached only when the text is not an exact member name. Any text that starts
            // with "AuxVolt" collapses to AuxVolt, so "AuxVolt3" gives AuxVolt. "AuxVoltTotal2"
            // also gives AuxVolt, not AuxVoltTotal, because only the shorter prefix is tested.
            // "AuxVoltMax" never reaches this line, because TryParse already matched it.
            if( str.IndexOf(Type.AuxVolt.ToString()) == 0 )
            {
                return Type.AuxVolt;
            }

            // The same prefix rule applies to temperatures, so "AuxTemp12" gives AuxTemp. The two
            // prefixes cannot both match, so the order of these checks does not change any result.
            if(str.IndexOf(Type.AuxTemp.ToString()) == 0)
            {
                return Type.AuxTemp;
            }

            return Type.Undefine;
        }

        /// <summary>
        /// Returns localized help text from the Resource and Resource1 tables, one case per member.
        /// Undefine and any unnamed value get the empty default.
        /// </summary>
        public static string ToolTip(Type t)
        {
            switch(t)
            {
                case Type.Alias: return Resource.Alias;
                // The " ~132" here and the " ~18" on the next case are fixed literals appended
                // after the localized label; they are not localized themselves.
                case Type.UnitID: return Resource.unitID + " ~132";
                case Type.ChlID: return Resource.chlID + " ~18";
                case Type.ChlType: return Resource.chlTypee;
                case Type.AuxChlCnt: return Resource.AuxChlCnt;
                case Type.StepCnt: return Resource.StepCnt;
                case Type.StepID: return Resource.currStepID;
                case Type.StepType: return Resource.currStepType;
                case Type.WorkStatus: return Resource.workStatuss;
                case Type.TestID: return Resource.testIDd;
                case Type.DFDataSerial: return Resource.DFDataSerial;
                case Type.ProtectCode: return Resource.protectCoded;
                case Type.WarningCode: return Resource.warningCode;
                case Type.PulseCnt: return Resource.PulseCnt;
                case Type.BreakPoint: return Resource.BreakPoint;
                case Type.RunTimer: return Resource.RunTimer;
                case Type.FlowTimer: return Resource.FlowTimer;
                case Type.RtcTimer: return Resource.RtcTimer;
                // The four voltage ranges share one resource string and append the digit with no
                // space, so VoltRange3 shows the VoltageRange text followed by "3". The current
                // ranges below follow the same pattern with currRange.
                case Type.VoltRange1: return Resource.VoltageRange + "1";
                case Type.VoltRange2: return Resource.VoltageRange + "2";
                case Type.VoltRange3: return Resource.VoltageRange + "3";
                case Type.VoltRange4: return Resource.VoltageRange + "4";
                case Type.CurrRange1: return Resource.currRange + "1";
                case Type.CurrRange2: return Resource.currRange + "2";
                case Type.CurrRange3: return Resource.currRange + "3";
                case Type.CurrRange4: return Resource.currRange + "4";
                case Type.CondCurr: return Resource.condCurr;
                case Type.CondVolt: return Resource.condVolt;
                case Type.CondPower: return Resource.condPower;
                case Type.CondRes: return Resource.CondRes;
                case Type.CondTemp: return Resource.condTemp;
                case Type.Current: return Resource.Currentt;
                case Type.Voltage: return Resource.Voltage;
                case Type.Power: return Resource.Power;
                case Type.DCIR: return Resource.DCIR;
                case Type.ACIR: return Resource.ACIRR;
                case Type.Temperature: return Resource.Temperature;
                case Type.AuxVoltTotal: return Resource.AuxVoltTotal;
                case Type.CapSpec: return Resource.CapSpec;
                case Type.CapSpecCC: return Resource.CapSpecCC;
                case Type.CapSpecDC: return Resource.CapSpecDC;
                case Type.CapLastCC: return Resource.CapLastCC;
                case Type.CapLastDC: return Resource.CapLastDC;
                case Type.Capacitance: return Resource.Capacitancee;
                case Type.CapCC: return Resource.CapCC;
                case Type.CapDC: return Resource.CapDC;
                case Type.Energy: return Resource.Energy;
                case Type.EnergyCC: return Resource.EnergyCC;
                case Type.EnergyDC: return Resource.EnergyDC;
                case Type.CycleCnt: return Resource.CycleCnt;
                case Type.CycleGrade: return Resource.CycleGrade;
                case Type.CycleStack1: return Resource.CycleStack1;
                case Type.CycleStack2: return Resource.CycleStack2;
                case Type.CycleStack3: return Resource.CycleStack3;
                case Type.CycleStack4: return Resource.CycleStack4;
                // Here the index is passed as a format argument rather than appended, so the
                // resource text decides where, and whether, 1 to 4 appears. A resource holding a
                // placeholder above {0} would make string.Format throw a FormatException.
                case Type.PlatTime1: return string.Format( Resource1.PlatTime, 1 );
                case Type.PlatTime2: return string.Format( Resource1.PlatTime, 2 );
                case Type.PlatTime3: return string.Format( Resource1.PlatTime, 3 );
                case Type.PlatTime4: return string.Format( Resource1.PlatTime, 4 );
                case Type.PlatCapacity1: return string.Format( Resource1.PlatCap, 1 );
                case Type.PlatCapacity2: return string.Format( Resource1.PlatCap, 2 );
                case Type.PlatCapacity3: return string.Format( Resource1.PlatCap, 3 );
                case Type.PlatCapacity4: return string.Format( Resource1.PlatCap, 4 );
                // These cases cover the base members that TextToType's prefix fallback returns, so
                // "AuxVolt3" and "AuxVolt" get the same tooltip.
                case Type.AuxVolt: return Resource.AuxVoltage;
                case Type.AuxVoltMax: return Resource.AuxVoltMax;
                case Type.AuxVoltMin: return Resource.AuxVoltMin;
                case Type.MaxVoltIndex: return Resource.MaxVoltIndex;
                case Type.MinVoltIndex: return Resource.MinVoltIndex;
                case Type.AuxTemp: return Resource.AuxTempepratrue;
                case Type.AuxTempMax: return Resource.AuxTempMax;
                case Type.AuxTempMin: return Resource.AuxTempMin;
                case Type.MaxTempIndex: return Resource.MaxTempIndex;
                case Type.MinTempIndex: return Resource.MinTempIndex;
                case Type.ASoc: return Resource.ASoc;
                case Type.RSoc: return Resource.RSoc;
                case Type.ARate: return Resource.ARate;
                case Type.RRate: return Resource.RRate;
                case Type.Fading: return Resource.Fading;
                // Covers Undefine and any integer value that is not a named member.
                default: return "";
            }
        }

        /// <summary>
        /// Only Undefine has an explicit value (0); the rest are numbered 1, 2, 3 and so on in
        /// declaration order. TextToType accepts numeric text, so any stored number depends on this
        /// order, and inserting a member mid-list renumbers every later member.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Zero makes Undefine equal to default(Type), so an unassigned field or a failed
            /// TryParse reads as Undefine.
            /// </summary>
            Undefine=0   
            ,Alias
            ,UnitID
            ,ChlID
            ,ChlType
            ,AuxChlCnt
            ,StepCnt
            ,StepID
            ,StepType
            ,WorkStatus
            ,TestID
            ,DFDataSerial
            ,ProtectCode
            ,WarningCode
            ,PulseCnt
            ,BreakPoint
            ,RunTimer
            ,FlowTimer
            ,RtcTimer
            ,VoltRange1
            ,VoltRange2
            ,VoltRange3
            ,VoltRange4
            ,CurrRange1
            ,CurrRange2
            ,CurrRange3
            ,CurrRange4
            ,CondCurr
            ,CondVolt
            ,CondPower
            ,CondRes
            ,CondTemp
            ,Current
            ,Voltage
            ,Power
            ,DCIR
            ,ACIR
            ,Temperature
            ,AuxVoltTotal
            ,CapSpec
            ,CapSpecCC
            ,CapSpecDC
            ,CapLastCC
            ,CapLastDC
            ,Capacitance
            ,CapCC
            ,CapDC
            ,Energy
            ,EnergyCC
            ,EnergyDC
            ,CycleCnt
            ,CycleGrade
            ,CycleStack1
            ,CycleStack2
            ,CycleStack3
            ,CycleStack4
            ,PlatTime1
            ,PlatTime2
            ,PlatTime3
            ,PlatTime4
            ,PlatCapacity1
            ,PlatCapacity2
            ,PlatCapacity3
            ,PlatCapacity4
            
            ,AuxVolt
            ,AuxVoltMax
            ,AuxVoltMin
            ,MaxVoltIndex
            ,MinVoltIndex
            ,AuxTemp
            ,AuxTempMax
            ,AuxTempMin
            ,MaxTempIndex
            ,MinTempIndex
            
            ,ASoc
            ,RSoc
            ,ARate
            ,RRate
            ,Fading
        }

        /// <summary>
        /// Chooses how a field's value is typed. Identifiers and most counters are STRING, break
        /// point, timers and PlatTime are INT, and measured or computed quantities are NUMBER.
        /// </summary>
        public 
        static Common.ValueType.Type GetValueType( Type t )
        {
            switch ( t )
            {
                // Identifier and status fields, and PulseCnt, are typed STRING even though several
                // hold counts or codes.
                case Type.Alias: return Common.ValueType.Type.STRING;
                case Type.UnitID: return Common.ValueType.Type.STRING;
                case Type.ChlID: return Common.ValueType.Type.STRING;
                case Type.ChlType: return Common.ValueType.Type.STRING;
                case Type.AuxChlCnt: return Common.ValueType.Type.STRING;
                case Type.StepCnt: return Common.ValueType.Type.STRING;
                case Type.StepID: return Common.ValueType.Type.STRING;
                case Type.StepType: return Common.ValueType.Type.STRING;
                case Type.WorkStatus: return Common.ValueType.Type.STRING;
                case Type.TestID: return Common.ValueType.Type.STRING;
                case Type.DFDataSerial: return Common.ValueType.Type.STRING;
                case Type.ProtectCode: return Common.ValueType.Type.STRING;
                case Type.WarningCode: return Common.ValueType.Type.STRING;
                case Type.PulseCnt: return Common.ValueType.Type.STRING;
                // BreakPoint and the three timers are INT, and they pair with UnitIndex.NONE in
                // GetUnit.
                case Type.BreakPoint: return Common.ValueType.Type.INT;
                case Type.RunTimer: return Common.ValueType.Type.INT;
                case Type.FlowTimer: return Common.ValueType.Type.INT;
                case Type.RtcTimer: return Common.ValueType.Type.INT;
                case Type.VoltRange1: return Common.ValueType.Type.NUMBER;
                case Type.VoltRange2: return Common.ValueType.Type.NUMBER;
                case Type.VoltRange3: return Common.ValueType.Type.NUMBER;
                case Type.VoltRange4: return Common.ValueType.Type.NUMBER;
                case Type.CurrRange1: return Common.ValueType.Type.NUMBER;
                case Type.CurrRange2: return Common.ValueType.Type.NUMBER;
                case Type.CurrRange3: return Common.ValueType.Type.NUMBER;
                case Type.CurrRange4: return Common.ValueType.Type.NUMBER;
                case Type.CondCurr: return Common.ValueType.Type.NUMBER;
                case Type.CondVolt: return Common.ValueType.Type.NUMBER;
                case Type.CondPower: return Common.ValueType.Type.NUMBER;
                case Type.CondRes: return Common.ValueType.Type.NUMBER;
                case Type.CondTemp: return Common.ValueType.Type.NUMBER;
                case Type.Current: return Common.ValueType.Type.NUMBER;
                case Type.Voltage: return Common.ValueType.Type.NUMBER;
                case Type.Power: return Common.ValueType.Type.NUMBER;
                case Type.DCIR: return Common.ValueType.Type.NUMBER;
                case Type.ACIR: return Common.ValueType.Type.NUMBER;
                case Type.Temperature: return Common.ValueType.Type.NUMBER;
                case Type.AuxVoltTotal: return Common.ValueType.Type.NUMBER;
                case Type.CapSpec: return Common.ValueType.Type.NUMBER;
                case Type.CapSpecCC: return Common.ValueType.Type.NUMBER;
                case Type.CapSpecDC: return Common.ValueType.Type.NUMBER;
                case Type.CapLastCC: return Common.ValueType.Type.NUMBER;
                case Type.CapLastDC: return Common.ValueType.Type.NUMBER;
                case Type.Capacitance: return Common.ValueType.Type.NUMBER;
                case Type.CapCC: return Common.ValueType.Type.NUMBER;
                case Type.CapDC: return Common.ValueType.Type.NUMBER;
                case Type.Energy: return Common.ValueType.Type.NUMBER;
                case Type.EnergyCC: return Common.ValueType.Type.NUMBER;
                case Type.EnergyDC: return Common.ValueType.Type.NUMBER;
                // The cycle fields are STRING, unlike the numeric capacity and energy fields just
                // above them.
                case Type.CycleCnt: return Common.ValueType.Type.STRING;
                case Type.CycleGrade: return Common.ValueType.Type.STRING;
                case Type.CycleStack1: return Common.ValueType.Type.STRING;
                case Type.CycleStack2: return Common.ValueType.Type.STRING;
                case Type.CycleStack3: return Common.ValueType.Type.STRING;
                case Type.CycleStack4: return Common.ValueType.Type.STRING;
                // The PlatTime entries are INT with no unit, while their PlatCapacity counterparts
                // are NUMBER in AH.
                case Type.PlatTime1: return Common.ValueType.Type.INT;
                case Type.PlatTime2: return Common.ValueType.Type.INT;
                case Type.PlatTime3: return Common.ValueType.Type.INT;
                case Type.PlatTime4: return Common.ValueType.Type.INT;
                case Type.PlatCapacity1: return Common.ValueType.Type.NUMBER;
                case Type.PlatCapacity2: return Common.ValueType.Type.NUMBER;
                case Type.PlatCapacity3: return Common.ValueType.Type.NUMBER;
                case Type.PlatCapacity4: return Common.ValueType.Type.NUMBER;

                case Type.AuxVolt: return Common.ValueType.Type.NUMBER;
                case Type.AuxVoltMax: return Common.ValueType.Type.NUMBER;
                case Type.AuxVoltMin: return Common.ValueType.Type.NUMBER;
                // The min and max index fields are STRING, while the aux min and max values
                // themselves are NUMBER in V or degC.
                case Type.MaxVoltIndex: return Common.ValueType.Type.STRING;
                case Type.MinVoltIndex: return Common.ValueType.Type.STRING;
                case Type.AuxTemp: return Common.ValueType.Type.NUMBER;
                case Type.AuxTempMax: return Common.ValueType.Type.NUMBER;
                case Type.AuxTempMin: return Common.ValueType.Type.NUMBER;
                case Type.MaxTempIndex: return Common.ValueType.Type.STRING;
                case Type.MinTempIndex: return Common.ValueType.Type.STRING;
                case Type.ASoc: return Common.ValueType.Type.NUMBER;
                case Type.RSoc: return Common.ValueType.Type.NUMBER;
                case Type.ARate: return Common.ValueType.Type.NUMBER;
                case Type.RRate: return Common.ValueType.Type.NUMBER;
                case Type.Fading: return Common.ValueType.Type.NUMBER;
                // Undefine and unnamed values fall back to INT here, unlike the empty tooltip and
                // the NONE unit that the sibling tables return by default.
                default: return Common.ValueType.Type.INT;
            }
        }

        /// <summary>
        /// Gives the unit for each member's value. NONE is used for identifiers, counts, timers,
        /// PlatTime, indices and the ASoc, RSoc, ARate, RRate and Fading entries; the other members
        /// get V, A, W, OHM, degC, AH or WH.
        /// </summary>
        public
        static Unit.UnitIndex GetUnit( Type t )
        {
            switch ( t )
            {
                // UnitIndex is written unqualified because of the using static Common.Unit
                // directive at the top of the file.
                case Type.Alias: return UnitIndex.NONE;
                case Type.UnitID: return UnitIndex.NONE;
                case Type.ChlID: return UnitIndex.NONE;
                case Type.ChlType: return UnitIndex.NONE;
                case Type.AuxChlCnt: return UnitIndex.NONE;
                case Type.StepCnt: return UnitIndex.NONE;
                case Type.StepID: return UnitIndex.NONE;
                case Type.StepType: return UnitIndex.NONE;
                case Type.WorkStatus: return UnitIndex.NONE;
                case Type.TestID: return UnitIndex.NONE;
                case Type.DFDataSerial: return UnitIndex.NONE;
                case Type.ProtectCode: return UnitIndex.NONE;
                case Type.WarningCode: return UnitIndex.NONE;
                case Type.PulseCnt: return UnitIndex.NONE;
                case Type.BreakPoint: return UnitIndex.NONE;
                case Type.RunTimer: return UnitIndex.NONE;
                case Type.FlowTimer: return UnitIndex.NONE;
                case Type.RtcTimer: return UnitIndex.NONE;
                // Voltage ranges are in V and current ranges in A, matching the VoltageRange and
                // currRange tooltips.
                case Type.VoltRange1: return UnitIndex.V;
                case Type.VoltRange2: return UnitIndex.V;
                case Type.VoltRange3: return UnitIndex.V;
                case Type.VoltRange4: return UnitIndex.V;
                case Type.CurrRange1: return UnitIndex.A;
                case Type.CurrRange2: return UnitIndex.A;
                case Type.CurrRange3: return UnitIndex.A;
                case Type.CurrRange4: return UnitIndex.A;
                case Type.CondCurr: return UnitIndex.A;
                case Type.CondVolt: return UnitIndex.V;
                case Type.CondPower: return UnitIndex.W;
                case Type.CondRes: return UnitIndex.OHM;
                case Type.CondTemp: return UnitIndex.degC;
                case Type.Current: return UnitIndex.A;
                case Type.Voltage: return UnitIndex.V;
                case Type.Power: return UnitIndex.W;
                case Type.DCIR: return UnitIndex.OHM;
                case Type.ACIR: return UnitIndex.OHM;
                case Type.Temperature: return UnitIndex.degC;
                case Type.AuxVoltTotal: return UnitIndex.V;
                // All capacity fields, Capacitance included, share AH, and the energy fields below
                // use WH.
                case Type.CapSpec: return UnitIndex.AH;
                case Type.CapSpecCC: return UnitIndex.AH;
                case Type.CapSpecDC: return UnitIndex.AH;
                case Type.CapLastCC: return UnitIndex.AH;
                case Type.CapLastDC: return UnitIndex.AH;
                case Type.Capacitance: return UnitIndex.AH;
                case Type.CapCC: return UnitIndex.AH;
                case Type.CapDC: return UnitIndex.AH;
                case Type.Energy: return UnitIndex.WH;
                case Type.EnergyCC: return UnitIndex.WH;
                case Type.EnergyDC: return UnitIndex.WH;
                case Type.CycleCnt: return UnitIndex.NONE;
                case Type.CycleGrade: return UnitIndex.NONE;
                case Type.CycleStack1: return UnitIndex.NONE;
                case Type.CycleStack2: return UnitIndex.NONE;
                case Type.CycleStack3: return UnitIndex.NONE;
                case Type.CycleStack4: return UnitIndex.NONE;
                case Type.PlatTime1: return UnitIndex.NONE;
                case Type.PlatTime2: return UnitIndex.NONE;
                case Type.PlatTime3: return UnitIndex.NONE;
                case Type.PlatTime4: return UnitIndex.NONE;
                case Type.PlatCapacity1: return UnitIndex.AH;
                case Type.PlatCapacity2: return UnitIndex.AH;
                case Type.PlatCapacity3: return UnitIndex.AH;
                case Type.PlatCapacity4: return UnitIndex.AH;
                
                // Aux voltage values, including the max and min, are in V, and aux temperatures
                // below are in degC. The MaxVoltIndex, MinVoltIndex, MaxTempIndex and MinTempIndex
                // fields carry no unit.
                case Type.AuxVolt: return UnitIndex.V;
                case Type.AuxVoltMax: return UnitIndex.V;
                case Type.AuxVoltMin: return UnitIndex.V;
                case Type.MaxVoltIndex: return UnitIndex.NONE;
                case Type.MinVoltIndex: return UnitIndex.NONE;
                case Type.AuxTemp: return UnitIndex.degC;
                case Type.AuxTempMax: return UnitIndex.degC;
                case Type.AuxTempMin: return UnitIndex.degC;
                case Type.MaxTempIndex: return UnitIndex.NONE;
                case Type.MinTempIndex: return UnitIndex.NONE;
                // ASoc, RSoc, ARate, RRate and Fading are NUMBER in GetValueType but have no unit
                // here.
                case Type.ASoc: return UnitIndex.NONE;
                case Type.RSoc: return UnitIndex.NONE;
                case Type.ARate: return UnitIndex.NONE;
                case Type.RRate: return UnitIndex.NONE;
                case Type.Fading: return UnitIndex.NONE;
                // Undefine and unnamed values get NONE, the same as the explicitly listed unitless
                // members.
                default: return UnitIndex.NONE;
            }
        }
    }
}
