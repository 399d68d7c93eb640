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

        /// <summary>
        /// How many read messages a PLC of the protocol has: its custom frames for the custom
        /// protocol, its register reads otherwise.
        /// </summary>
        public int GetMsgCount(AdapterEnum.ProtoTypes protoType)
        {
            return protoType == AdapterEnum.ProtoTypes.Custom ? ListCustomMsg.Count : ListSpecifyMsg.Count;
        }
    }
}
