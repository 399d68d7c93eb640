// Stands in for the BtsServer service (and the cabinet behind it): a channel whose value crosses its
// step's protection limit stops in the protected state, reporting the protection's log code and the
// value that crossed it in its real-time data, with its sound-and-light alarm on, as a cabinet does.
// The log codes are this stand-in's own (no table of the Plus devices' codes is in the repository):
// 1 voltage above the upper limit, 2 voltage below the lower limit, 3 current above the upper
// limit, 4 current below the lower limit.
using System;
using BTSPLUS;

namespace BtsServer
{
    public partial class SimChannel
    {
        public const uint LogVolUpper = 1;
        public const uint LogVolLower = 2;
        public const uint LogCurUpper = 3;
        public const uint LogCurLower = 4;

        /// <summary>
        /// The log code of the protection the channel stopped on (0: none) and the value that crossed
        /// the limit.
        /// </summary>
        public uint LogCode;
        public double LogValue;

        /// <summary>
        /// Checks the step's protection limits against the channel's present values; true when one is
        /// crossed and the channel has stopped protected. The current's lower limit counts only while
        /// the step drives a current.
        /// </summary>
        private bool Protect(SimStep step)
        {
            double i = Math.Abs(Current);
            uint code = 0;
            double value = 0;
            if (step.VolUpper > 0 && Voltage > step.VolUpper) { code = LogVolUpper; value = Voltage; }
            else if (step.VolLower > 0 && Voltage < step.VolLower) { code = LogVolLower; value = Voltage; }
            else if (step.CurUpper > 0 && i > step.CurUpper) { code = LogCurUpper; value = Current; }
            else if (step.CurLower > 0 && i > 0 && i < step.CurLower) { code = LogCurLower; value = Current; }
            if (code == 0)
            {
                return false;
            }
            LogCode = code;
            LogValue = value;
            Status = TChStatus.esProtected;
            Current = 0;
            VoiceLightState = 1;
            SaveData();
            if (Protected != null) Protected(this);
            return true;
        }
    }
}
