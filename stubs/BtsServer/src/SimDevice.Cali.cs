// Stands in for the BtsServer service: what the calibration boards (XWJ) of the device hold for each
// channel while it is calibrated: the step last set on it (its kind and its converter value), the
// K/B sets written to it, and each board's calibration information (time, versions, person).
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

        /// <summary>
        /// The K/B sets written, by "board-channel" and then by "type-current range-voltage range-segment".
        /// </summary>
        public Dictionary<string, Dictionary<string, Common.Cail.CaliXWJSetCaliData>> CaliData
            = new Dictionary<string, Dictionary<string, Common.Cail.CaliXWJSetCaliData>>();

        /// <summary>
        /// Each board's calibration information as last written, by board (from 0).
        /// </summary>
        public Dictionary<byte, Common.Cail.CaliXWJSetCaliBaseInfo> CaliBaseInfo
            = new Dictionary<byte, Common.Cail.CaliXWJSetCaliBaseInfo>();
    }
}
