using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtRest.
    /// </summary>
    public class AtlPrtRest
    {
        public string P2Press { get; set; } = "";

        public string T4Temp { get; set; } = "";
    }
}
