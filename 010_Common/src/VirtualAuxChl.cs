using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An aux value the channel gets from outside its own aux hardware (SMBus, bus data ...),
    /// shown like an aux channel.
    /// </summary>
    public class VirtualAuxChl : AuxChl
    {
        /// <summary>
        /// The last report came with another test number than the one before.
        /// </summary>
        public bool bTestIDChange { get; set; }

        /// <summary>
        /// The raw data of the last report.
        /// </summary>
        public List<byte> ListData { get; set; } = new List<byte>();
    }
}
