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

        /// <summary>
        /// Whether no error count is set (the list is empty or all its counts are 0).
        /// </summary>
        public bool IsEmpty()
        {
            return Count == null || Count.TrueForAll(c => c == 0);
        }
    }
}
