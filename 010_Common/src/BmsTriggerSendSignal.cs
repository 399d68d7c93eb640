using System;

namespace Common
{
    /// <summary>
    /// The BMS message a condition sends when it triggers: its send index, the BMS bus it goes
    /// out on and its name (the protocol's TProtoBmsTriggerSendSignal).
    /// </summary>
    public class BmsTriggerSendSignal
    {
        public uint SendIndex { get; set; }

        public uint BmsBusID { get; set; }

        public string Name { get; set; } = "";

        /// <summary>
        /// The signal as a change list shows it ("name:value" in declared order).
        /// </summary>
        public override string ToString()
        {
            return "SendIndex:" + SendIndex + ", BmsBusID:" + BmsBusID + ", Name:" + Name;
        }
    }
}
