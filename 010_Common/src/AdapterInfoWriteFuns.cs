using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AdapterInfoWriteFuns.
    /// </summary>
    public class AdapterInfoWriteFuns
    {
        public List<string> ListWriteFunItem { get; set; } = new List<string>();
    }
}
