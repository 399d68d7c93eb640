using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The LED (indicator) settings of an external PLC: one item per LED state it is told about.
    /// </summary>
    public class AdapterLed
    {
        public List<AdapterLedItem> ListLedItem { get; set; } = new List<AdapterLedItem>();
    }
}
