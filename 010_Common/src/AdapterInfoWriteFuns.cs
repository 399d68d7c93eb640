using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AdapterInfoWriteFuns.
    /// </summary>
    public class AdapterInfoWriteFuns
    {
        public List<string> ListWriteFunItem { get; set; } = new List<string>();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterInfoWriteFuns Clone()
        {
            return StepXml.FromElement<AdapterInfoWriteFuns>(StepXml.ToElement("AdapterInfoWriteFuns", this));
        }
    }
}
