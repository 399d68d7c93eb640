using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One LED item of an external PLC: the register writes (specified protocol) that set the LED.
    /// </summary>
    public class AdapterLedItem
    {
        public List<LedSpecifyInfo> ListLedSpecifyInfo { get; set; } = new List<LedSpecifyInfo>();

        /// <summary>
        /// The LED's states in the user-defined (custom) protocol, one request frame a state.
        /// </summary>
        public List<LedCustomInfo> ListLedCustomInfo { get; set; } = new List<LedCustomInfo>();
    }
}
