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

        public string Press { get; set; } = "";

        public string Temp { get; set; } = "";

        /// <summary>
        /// The settings as a change list shows them ("name:value" in declared order).
        /// </summary>
        public override string ToString()
        {
            return "AirPress:" + AirPress + ", Bar:" + Bar + ", Flow:" + Flow + ", Press:" + Press + ", Temp:" + Temp;
        }
    }
}
