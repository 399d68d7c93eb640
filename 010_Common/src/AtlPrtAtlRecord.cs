using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlRecord.
    /// </summary>
    public class AtlPrtAtlRecord
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlRecord Clone()
        {
            return StepXml.FromElement<AtlPrtAtlRecord>(StepXml.ToElement("AtlPrtAtlRecord", this));
        }
    }
}
