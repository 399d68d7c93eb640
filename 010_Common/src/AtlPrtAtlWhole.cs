using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlWhole.
    /// </summary>
    public class AtlPrtAtlWhole
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlWhole Clone()
        {
            return StepXml.FromElement<AtlPrtAtlWhole>(StepXml.ToElement("AtlPrtAtlWhole", this));
        }
    }
}
