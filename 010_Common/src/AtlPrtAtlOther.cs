using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlOther.
    /// </summary>
    public class AtlPrtAtlOther
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtAtlOther Clone()
        {
            return StepXml.FromElement<AtlPrtAtlOther>(StepXml.ToElement("AtlPrtAtlOther", this));
        }
    }
}
