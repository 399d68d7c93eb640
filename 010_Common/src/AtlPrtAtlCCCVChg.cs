using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlCCCVChg.
    /// </summary>
    public class AtlPrtAtlCCCVChg
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlCCCVChg Clone()
        {
            return StepXml.FromElement<AtlPrtAtlCCCVChg>(StepXml.ToElement("AtlPrtAtlCCCVChg", this));
        }
    }
}
