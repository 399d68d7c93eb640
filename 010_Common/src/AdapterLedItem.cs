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
    }
}
