using System;
using Common;

namespace BTS9
{
    /// <summary>
    /// The 9-series system's own helpers: how a middle machine's NUID is turned into its unit's,
    /// the middle machine types, the modes of the 9-series DCR, simulation and pulse steps, and
    /// the operators of a step's expressions.
    /// </summary>
    public static partial class BTS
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

        /// <summary>
        /// The mode a text shows (Text's reverse); an unknown text is the current mode.
        /// </summary>
        public static DcrModes TextToDcrModes(string text)
        {
            return TextToMode(text, DcrModes.Curr);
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
    }
}
