using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AdapterInfoReadFuns.
    /// </summary>
    public class AdapterInfoReadFuns
    {
        public List<string> ListReadFunItem { get; set; } = new List<string>();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterInfoReadFuns Clone()
        {
            return StepXml.FromElement<AdapterInfoReadFuns>(StepXml.ToElement("AdapterInfoReadFuns", this));
        }
    }
}
