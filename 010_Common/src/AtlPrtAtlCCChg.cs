using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlCCChg.
    /// </summary>
    public class AtlPrtAtlCCChg
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlCCChg Clone()
        {
            return StepXml.FromElement<AtlPrtAtlCCChg>(StepXml.ToElement("AtlPrtAtlCCChg", this));
        }
    }
}
