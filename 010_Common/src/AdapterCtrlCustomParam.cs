using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The messages a control step writes to an adapter's PLCs: one item per PLC written.
    /// </summary>
    public class AdapterCtrlCustomParam
    {
        public List<AdapterCtrlCustomItem> ListCtrlItem { get; set; } = new List<AdapterCtrlCustomItem>();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterCtrlCustomParam Clone()
        {
            return StepXml.FromElement<AdapterCtrlCustomParam>(StepXml.ToElement("AdapterCtrlCustomParam", this));
        }
    }
}
