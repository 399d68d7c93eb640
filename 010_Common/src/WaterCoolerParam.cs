using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: WaterCoolerParam.
    /// </summary>
    public class WaterCoolerParam
    {
        public float Flow { get; set; }

        public string SysUnit { get; set; } = "";

        public double Temp { get; set; }
    }
}
