using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlCCChg.
    /// </summary>
    public class AtlPrtAtlCCChg
    {
    }
}
