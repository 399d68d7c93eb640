using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlRecord.
    /// </summary>
    public class AtlPrtAtlRecord
    {
    }
}
