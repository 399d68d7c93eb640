using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlWhole.
    /// </summary>
    public class AtlPrtAtlWhole
    {
    }
}
