using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: BmsLimitParam.
    /// </summary>
    public class BmsLimitParam
    {
        public List<SignalLimit> ListSigLimit { get; set; } = new List<SignalLimit>();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public BmsLimitParam Clone()
        {
            return StepXml.FromElement<BmsLimitParam>(StepXml.ToElement("BmsLimitParam", this));
        }
    }
}
