using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlCCCVChg.
    /// </summary>
    public class AtlPrtAtlCCCVChg
    {
    }
}
