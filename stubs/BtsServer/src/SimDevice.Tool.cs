// Stands in for the BtsServer service: what the calibration tool of the device was last set to, by
// board and channel (from 0) as "board-channel".
using System.Collections.Generic;

namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// The tool's mode (the calibration type it is switched to), by "board-channel".
        /// </summary>
        public Dictionary<string, byte> ToolModes = new Dictionary<string, byte>();

        /// <summary>
        /// The tool's output voltage (V), by "board-channel".
        /// </summary>
        public Dictionary<string, uint> ToolVoltages = new Dictionary<string, uint>();
    }
}
