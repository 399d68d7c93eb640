using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The built-in variables of a 9S step file (the variable table's first rows, numbered 1 to
    /// Step_End): what each one is, its unit and value type. Numbers with no name here are still
    /// built-in rows; they are shown by their number.
    /// </summary>
    public class VarBuildIn
    {
        public enum Type
        {
            None = 0,
            V_Volt = 1,
            V_Curr = 2,
            V_Cap = 3,
            V_Eng = 4,
            V_StepTime = 5,
            V_TotalTime = 6,
            V_Power = 7,
            V_AuxVolt = 8,
            V_AuxTemp = 9,
            V_ChgCap = 10,
            V_DchgCap = 11,
            V_ChgEng = 12,
            V_DchgEng = 13,
            V_StepID = 14,
            V_CycleCount = 15,
            V_Res = 16,
            /// <summary>The last built-in variable: rows after it are the user's own.</summary>
            Step_End = 104,

            // the names the channel canvases give the auxiliary entries
            AuxVoltType = V_AuxVolt,
            AUX_VOLT = V_AuxVolt,
            Volt = V_AuxVolt,
            AuxTemperatureType = V_AuxTemp,
            AUX_TEMP = V_AuxTemp,
            Temp = V_AuxTemp,
        }

        /// <summary>
        /// The variable's name as the variable table shows it: the enum name without its "V_";
        /// an auxiliary channel's name carries its channel number ("AuxVolt_1"); an unnamed
        /// number is shown as "Var" and its number.
        /// </summary>
        public static string Name(Type t, uint nAuxID = 1)
        {
            if (t == Type.V_AuxVolt)
                return "AuxVolt_" + nAuxID.ToString();
            if (t == Type.V_AuxTemp)
                return "AuxTemp_" + nAuxID.ToString();
            string s = t.ToString();
            int n;
            if (int.TryParse(s, out n))
                return "Var" + s;
            return s.StartsWith("V_", StringComparison.Ordinal) ? s.Substring(2) : s;
        }

        /// <summary>
        /// The base unit the variable's value is kept in (seconds, V, A, Ah, Wh, W, Ohm, ℃).
        /// </summary>
        public static Unit.UnitIndex GetUnit(Type t)
        {
            switch (t)
            {
                case Type.V_Volt:
                case Type.V_AuxVolt:
                    return (Unit.UnitIndex)18;
                case Type.V_Curr:
                    return (Unit.UnitIndex)34;
                case Type.V_Cap:
                case Type.V_ChgCap:
                case Type.V_DchgCap:
                    return (Unit.UnitIndex)50;
                case Type.V_Eng:
                case Type.V_ChgEng:
                case Type.V_DchgEng:
                    return (Unit.UnitIndex)66;
                case Type.V_StepTime:
                case Type.V_TotalTime:
                    return (Unit.UnitIndex)3;
                case Type.V_Power:
                    return (Unit.UnitIndex)83;
                case Type.V_Res:
                    return (Unit.UnitIndex)99;
                case Type.V_AuxTemp:
                    return (Unit.UnitIndex)113;
                default:
                    return Unit.UnitIndex.NONE;
            }
        }

        /// <summary>
        /// Step and cycle numbers are whole numbers; every other built-in value is a float.
        /// </summary>
        public static ValueType.Type GetValueType(Type t)
        {
            if (t == Type.V_StepID || t == Type.V_CycleCount)
                return ValueType.Type.INT;
            return ValueType.Type.Float;
        }

        /// <summary>
        /// True for the auxiliary channel variables (voltage or temperature of one aux channel).
        /// </summary>
        public static bool IsAux(Type t)
        {
            return t == Type.V_AuxVolt || t == Type.V_AuxTemp;
        }
    }
}
