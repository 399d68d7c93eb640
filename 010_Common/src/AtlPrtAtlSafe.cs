using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlSafe.
    /// </summary>
    public class AtlPrtAtlSafe
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlSafe Clone()
        {
            return StepXml.FromElement<AtlPrtAtlSafe>(StepXml.ToElement("AtlPrtAtlSafe", this));
        }
    }
}
