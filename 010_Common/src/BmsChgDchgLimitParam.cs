using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The BMS signal limits of a charge or discharge step, one a limit kind and mode.
    /// </summary>
    public class BmsChgDchgLimitParam
    {
        public List<ChgDchgSigLimit> ListSigLimit { get; set; } = new List<ChgDchgSigLimit>();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public BmsChgDchgLimitParam Clone()
        {
            return StepXml.FromElement<BmsChgDchgLimitParam>(StepXml.ToElement("BmsChgDchgLimitParam", this));
        }
    }
}
