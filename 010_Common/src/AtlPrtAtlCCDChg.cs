using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlCCDChg.
    /// </summary>
    public class AtlPrtAtlCCDChg
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlCCDChg Clone()
        {
            return StepXml.FromElement<AtlPrtAtlCCDChg>(StepXml.ToElement("AtlPrtAtlCCDChg", this));
        }
    }
}
