using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: BmsLimitParam.
    /// </summary>
    public class BmsLimitParam
    {
        public List<string> ListSigLimit { get; set; } = new List<string>();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public BmsLimitParam Clone()
        {
            return StepXml.FromElement<BmsLimitParam>(StepXml.ToElement("BmsLimitParam", this));
        }
    }
}
