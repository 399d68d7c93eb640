using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One point of a simulation profile: its time and value.
    /// </summary>
    public class SimDataItem
    {
        public double TimeData { get; set; }

        public double ValueData { get; set; }
    }
}
