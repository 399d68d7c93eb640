using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AdapterPlcPlcRead.
    /// </summary>
    public class AdapterPlcPlcRead
    {
        public List<string> ListCustomMsg { get; set; } = new List<string>();

        public List<string> ListSpecifyMsg { get; set; } = new List<string>();
    }
}
