using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtWhole.
    /// </summary>
    public class AtlPrtWhole
    {
        public string TailBatteryCount { get; set; } = "";

        public string TailBatteryTimeOut { get; set; } = "";
    }
}
