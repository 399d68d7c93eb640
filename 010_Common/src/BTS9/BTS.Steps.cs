using System;
using Common;

namespace BTS9
{
    /// <summary>
    /// What the 9-series step editor takes from the 9-series system: the modes of a pulse and a
    /// simulation step (what their values set: current, power, voltage ...), the loop limit of a
    /// pulse step, and the operators a variable's formula may use.
    /// </summary>
    public static partial class BTS
    {
        /// <summary>The most times a pulse step's pulses may repeat.</summary>
        public const int eCnst_MaxLoopCountInStepPulse = 65535;

        /// <summary>
        /// What a pulse's values set. A simulation file numbers them from 0 in this order.
        /// </summary>
        public enum PulseModes
        {
            Curr = 0,
            Power = 1,
            Volt = 2,
        }

        /// <summary>
        /// What a simulation step's points set; a simulation file numbers them from 0 in this
        /// order ("_DEF_Mode 0" is Curr).
        /// </summary>
        public enum SimModes
        {
            None = 0,
            Curr = 1,
            Power = 2,
            Volt = 3,
        }

        /// <summary>
        /// The operators of a variable's formula (the ones with two operands; ! takes one).
        /// </summary>
        public enum EnumOperatorID
        {
            OP_Plus_2 = 1,
            OP_Sub_2,
            OP_Mul_2,
            OP_Div_2,
            OP_Mod_2,
            OP_Assign_2,
            OP_MT_2,
            OP_LT_2,
            OP_Equal_2,
            OP_MTE_2,
            OP_LTE_2,
            OP_NE_2,
            OP_And_2,
            OP_Or_2,
            OP_BitAnd_2,
            OP_BitOr_2,
            OP_BitNot_2,
            OP_Xor_2,
        }

        public static string Text(PulseModes mode)
        {
            return mode.ToString();
        }

        public static string Text(SimModes mode)
        {
            return mode.ToString();
        }

        /// <summary>The pulse mode a text shows (Text's reverse); unknown text is Curr.</summary>
        public static PulseModes TextToPulseModes(string text)
        {
            foreach (PulseModes mode in Enum.GetValues(typeof(PulseModes)))
            {
                if (Text(mode) == text)
                    return mode;
            }
            return PulseModes.Curr;
        }

        /// <summary>The simulation mode a text shows (Text's reverse); unknown text is None.</summary>
        public static SimModes TextToSimModes(string text)
        {
            foreach (SimModes mode in Enum.GetValues(typeof(SimModes)))
            {
                if (Text(mode) == text)
                    return mode;
            }
            return SimModes.None;
        }

        /// <summary>
        /// The unit family a pulse's value (bLimit false) or its limits (bLimit true) are given
        /// in: a current or power pulse is limited by voltage, a voltage pulse by current.
        /// </summary>
        public static Unit.type GetUnitType(PulseModes mode, bool bLimit)
        {
            if (bLimit)
                return mode == PulseModes.Volt ? CurrFamily : VoltFamily;
            switch (mode)
            {
                case PulseModes.Curr: return CurrFamily;
                case PulseModes.Power: return PowerFamily;
                default: return VoltFamily;
            }
        }

        /// <summary>The unit family a simulation step's points are given in (none for None).</summary>
        public static Unit.type GetUnitType(SimModes mode)
        {
            switch (mode)
            {
                case SimModes.Curr: return CurrFamily;
                case SimModes.Power: return PowerFamily;
                case SimModes.Volt: return VoltFamily;
                default: return (Unit.type)0xFFFF;
            }
        }

        // Unit.type's family numbers (a unit's high bits)
        const Unit.type VoltFamily = (Unit.type)16;
        const Unit.type CurrFamily = (Unit.type)32;
        const Unit.type PowerFamily = (Unit.type)80;
    }
}
