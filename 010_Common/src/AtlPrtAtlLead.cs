using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlLead.
    /// </summary>
    public class AtlPrtAtlLead
    {
    }
}
