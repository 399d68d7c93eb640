using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlRest.
    /// </summary>
    public class AtlPrtAtlRest
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlRest Clone()
        {
            return StepXml.FromElement<AtlPrtAtlRest>(StepXml.ToElement("AtlPrtAtlRest", this));
        }
    }
}
