using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SlopeStep.
    /// </summary>
    public class SlopeStep
    {
        public uint Cycle { get; set; }

        public List<SlopeStepItem> ListSlopeItem { get; set; } = new List<SlopeStepItem>();

        public SlopeStep.type SlopeType { get; set; }

        public enum type
        {
            Current = 0,
            CurrentSlope = 1,
            Volt = 2,
            Voltage = 3,
            current = 4,
        }

        public static string Text(type t)
        {
            return t.ToString();
        }
    }
}
