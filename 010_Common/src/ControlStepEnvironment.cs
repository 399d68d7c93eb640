using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: ControlStepEnvironment.
    /// </summary>
    public class ControlStepEnvironment
    {
        public string AirPress { get; set; } = "";

        public string Bar { get; set; } = "";

        public string Flow { get; set; } = "";

        public int Press { get; set; }

        public double Temp { get; set; }
    }
}
