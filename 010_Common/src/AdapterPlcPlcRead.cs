using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The read messages of an external PLC: custom-protocol frames and register reads.
    /// </summary>
    public class AdapterPlcPlcRead
    {
        public List<ReadCustomMsg> ListCustomMsg { get; set; } = new List<ReadCustomMsg>();

        public List<ReadSpecifyMsg> ListSpecifyMsg { get; set; } = new List<ReadSpecifyMsg>();
    }
}
