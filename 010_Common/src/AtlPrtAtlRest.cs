using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlRest.
    /// </summary>
    public class AtlPrtAtlRest
    {
    }
}
