using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlSafe.
    /// </summary>
    public class AtlPrtAtlSafe
    {
    }
}
