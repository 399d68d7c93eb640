using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AdapterInfoReadFuns.
    /// </summary>
    public class AdapterInfoReadFuns
    {
        public List<string> ListReadFunItem { get; set; } = new List<string>();
    }
}
