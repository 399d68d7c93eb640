using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtAtlOther.
    /// </summary>
    public class AtlPrtAtlOther
    {
    }
}
