using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlCCDChg.
    /// </summary>
    public class AtlPrtAtlCCDChg
    {
    }
}
