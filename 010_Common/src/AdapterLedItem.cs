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

        public string LevelIndex { get; set; } = "";

        /// <summary>
        /// The devices (their IPs) whose state the LED shows.
        /// </summary>
        public List<string> ListZwjIP { get; set; } = new List<string>();

        /// <summary>
        /// The devices as the grid shows them: joined with ",".
        /// </summary>
        public string GetZwjIpStr()
        {
            return string.Join(",", ListZwjIP);
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterLedItem Clone()
        {
            return StepXml.FromElement<AdapterLedItem>(StepXml.ToElement("AdapterLedItem", this));
        }
    }
}
