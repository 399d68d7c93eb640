using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlCVChg.
    /// </summary>
    public class AtlPrtAtlCVChg
    {
    }
}
