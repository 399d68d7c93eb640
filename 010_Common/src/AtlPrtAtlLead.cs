using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlLead.
    /// </summary>
    public class AtlPrtAtlLead
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlLead Clone()
        {
            return StepXml.FromElement<AtlPrtAtlLead>(StepXml.ToElement("AtlPrtAtlLead", this));
        }
    }
}
