using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: ErrorCount.
    /// </summary>
    public class ErrorCount
    {
        /// <summary>
        /// The counts of the three sections (grid rows, protocol entries); a new count holds three 0s.
        /// </summary>
        public List<byte> Count { get; set; } = new List<byte> { 0, 0, 0 };

        /// <summary>
        /// Whether no error count is set (the list is empty or all its counts are 0).
        /// </summary>
        public bool IsEmpty()
        {
            return Count == null || Count.TrueForAll(c => c == 0);
        }
    }
}
