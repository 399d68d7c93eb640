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

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtWhole Clone()
        {
            return StepXml.FromElement<AtlPrtWhole>(StepXml.ToElement("AtlPrtWhole", this));
        }

        public string auxPrtTempH { get; set; } = "";

        public string capMult { get; set; } = "";

        public string capMultH { get; set; } = "";

        public string capMultL { get; set; } = "";
    }
}
