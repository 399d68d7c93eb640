using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlCVChg.
    /// </summary>
    public class AtlPrtAtlCVChg
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlCVChg Clone()
        {
            return StepXml.FromElement<AtlPrtAtlCVChg>(StepXml.ToElement("AtlPrtAtlCVChg", this));
        }
    }
}
