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
    }
}
