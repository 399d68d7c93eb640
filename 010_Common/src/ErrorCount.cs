using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: ErrorCount.
    /// </summary>
    public class ErrorCount
    {
        public List<byte> Count { get; set; } = new List<byte>();
    }
}
