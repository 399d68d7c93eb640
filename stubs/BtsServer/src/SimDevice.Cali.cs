// Stands in for the BtsServer service: what the calibration boards (XWJ) of the device hold for each
// channel while it is calibrated: the step last set on it (its kind and its converter value).
using System.Collections.Generic;

namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// The step a calibration set on a channel: the set command (CV, DV, CC or DC) and its value.
        /// </summary>
        public class CaliStep
        {
            public byte Cmd;

            public uint Value;
        }

        /// <summary>
        /// The steps set for calibration, by board and channel (from 0) as "board-channel".
        /// </summary>
        public Dictionary<string, CaliStep> CaliSteps = new Dictionary<string, CaliStep>();
    }
}
