using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One temperature-follow item of an external PLC: the register writes (specified protocol)
    /// that send the temperature.
    /// </summary>
    public class AdapterTempFollowItem
    {
        public List<TempFollowSpecifyInfo> ListTempFollowSpecifyInfo { get; set; } = new List<TempFollowSpecifyInfo>();

        /// <summary>
        /// The frames (user-defined protocol) that send the temperature.
        /// </summary>
        public List<TempFollowCustomInfo> ListTempFollowCustomInfo { get; set; } = new List<TempFollowCustomInfo>();

        /// <summary>
        /// The device (its IP) whose temperature is followed.
        /// </summary>
        public string ZwjIp { get; set; } = "";

        /// <summary>
        /// The main channel whose temperature is followed.
        /// </summary>
        public string MainChl { get; set; } = "";

        /// <summary>
        /// The aux (temperature) channel read.
        /// </summary>
        public string AuxChl { get; set; } = "";

        public string LevelIndex { get; set; } = "";

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterTempFollowItem Clone()
        {
            return StepXml.FromElement<AdapterTempFollowItem>(StepXml.ToElement("AdapterTempFollowItem", this));
        }
    }
}
