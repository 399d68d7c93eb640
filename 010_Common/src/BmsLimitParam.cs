using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: BmsLimitParam.
    /// </summary>
    public class BmsLimitParam
    {
        public List<string> ListSigLimit { get; set; } = new List<string>();
    }
}
