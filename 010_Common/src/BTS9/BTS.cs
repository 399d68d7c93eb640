using System;
using Common;

namespace BTS9
{
    /// <summary>
    /// The 9-series system's own helpers: how a middle machine's NUID is turned into its unit's,
    /// the middle machine types, the modes of the 9-series DCR, simulation and pulse steps, and
    /// the operators of a step's expressions.
    /// </summary>
    public static class BTS
    {
        /// <summary>
        /// The middle machine (zwj) types as the 9-series server numbers them (bts902_mid's
        /// mid_dev_type, bts902_unit's unit_type, the logs' mid_type). The device protocol that
        /// names them is not in the repo, so no number is named here; the value read is kept.
        /// </summary>
        public enum eMIDDLETYPE
        {
        }

        /// <summary>
        /// How the pulse currents of a 9-series DCR step are given: as a current, or as rates
        /// (the window keeps the rate strings, PulseRate1/2, in that mode).
        /// </summary>
        public enum DcrModes
        {
            Curr = 0,
            Rates = 1,
        }

        /// <summary>
        /// The most loop count a pulse step may take.
        /// </summary>
        public const int eCnst_MaxLoopCountInStepPulse = 65535;

        /// <summary>
        /// The operators of a step's expressions (the C operators, binary unless noted).
        /// </summary>
        public enum EnumOperatorID
        {
            OP_Plus_2,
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
            /// <summary>
            /// ! (one operand).
            /// </summary>
            OP_BitNot_2,
            OP_Xor_2,
        }

        /// <summary>
        /// What a 9-series simulation step's values are (the window's chart shows them in the
        /// mode's unit; a simulation text file numbers them from 0, its _DEF_Mode line, so 0 here
        /// is "none given"). The repo names no mode: current and power, as the classic simulation
        /// steps have them.
        /// </summary>
        public enum SimModes
        {
            Curr = 1,
            Power = 2,
        }

        /// <summary>
        /// What a 9-series pulse step's pulses are (each pulse's value is in the mode's unit, its
        /// upper and lower limits are voltages, as the classic pulse step's VoltH/VoltL). The repo
        /// names no mode: current and power, as the classic pulse steps have them.
        /// </summary>
        public enum PulseModes
        {
            Curr = 0,
            Power = 1,
        }

        /// <summary>
        /// The unit NUID of a middle machine's unit, from the middle machine's NUID: the server's
        /// tables are keyed and named by it (bts902_unit.unit_nuid, bts902_testinfo_h_{unit
        /// nuid:x8}_{chl}, the logs' unit_nuid) where the client knows only the middle machine's.
        /// The 9-series protocol that fixes the NUID layout is not in the repo; the unit's NUID is
        /// taken as the middle machine's four bytes in the other byte order (the same call turns
        /// it back).
        /// </summary>
        public static uint ChangeNuid(uint nuid)
        {
            return ((nuid & 0x000000FF) << 24) | ((nuid & 0x0000FF00) << 8)
                | ((nuid & 0x00FF0000) >> 8) | ((nuid & 0xFF000000) >> 24);
        }

        /// <summary>
        /// The text a mode is shown by (its name).
        /// </summary>
        public static string Text(DcrModes mode)
        {
            return mode.ToString();
        }

        public static string Text(SimModes mode)
        {
            return mode.ToString();
        }

        public static string Text(PulseModes mode)
        {
            return mode.ToString();
        }

        /// <summary>
        /// The mode a text shows (Text's reverse); an unknown text is the current mode.
        /// </summary>
        public static DcrModes TextToDcrModes(string text)
        {
            return TextToMode(text, DcrModes.Curr);
        }

        public static SimModes TextToSimModes(string text)
        {
            return TextToMode(text, SimModes.Curr);
        }

        public static PulseModes TextToPulseModes(string text)
        {
            return TextToMode(text, PulseModes.Curr);
        }

        private static T TextToMode<T>(string text, T defaultMode)
        {
            foreach (T mode in Enum.GetValues(typeof(T)))
            {
                if (mode.ToString() == text)
                {
                    return mode;
                }
            }
            return defaultMode;
        }

        /// <summary>
        /// The unit a DCR step's pulse values are entered and shown in: a current (in rates mode
        /// the window shows the rate strings instead).
        /// </summary>
        public static Unit.type GetUnitType(DcrModes mode)
        {
            return Unit.type.Curr;
        }

        public static Unit.type GetUnitType(SimModes mode)
        {
            return mode == SimModes.Power ? Unit.type.Power : Unit.type.Curr;
        }

        /// <summary>
        /// The unit of a pulse's value (bLimit false) or of its upper and lower limits (voltages).
        /// </summary>
        public static Unit.type GetUnitType(PulseModes mode, bool bLimit)
        {
            if (bLimit)
            {
                return Unit.type.Volt;
            }
            return mode == PulseModes.Power ? Unit.type.Power : Unit.type.Curr;
        }
    }
}
