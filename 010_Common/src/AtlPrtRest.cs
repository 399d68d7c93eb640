using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtRest.
    /// </summary>
    public class AtlPrtRest
    {
        public string P2Press { get; set; } = "";

        public string T4Temp { get; set; } = "";

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtRest Clone()
        {
            return StepXml.FromElement<AtlPrtRest>(StepXml.ToElement("AtlPrtRest", this));
        }
    }
}
