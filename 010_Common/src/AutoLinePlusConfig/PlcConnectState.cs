using System;
using System.Collections.Generic;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The PLC link of a fixture, per device (or cool fixture): connected or not, why it is
    /// down, and when the PLC last answered.
    /// </summary>
    public class PlcConnectState
    {
        public Dictionary<int, bool> bPlcConnection { get; set; } = new Dictionary<int, bool>();

        public Dictionary<int, string> dicDisconnectionReason { get; set; } = new Dictionary<int, string>();

        public DateTime LastPlcConnectionTime { get; set; } = DateTime.MinValue;
    }
}
