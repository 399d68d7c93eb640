using System;

namespace Common
{
    /// <summary>
    /// An aux channel (voltage, temperature, pressure ...) mapped to a main channel, with the
    /// value it last measured.
    /// </summary>
    public partial class AuxChl : ChlBase
    {
        /// <summary>
        /// Number of the aux channel within its main channel.
        /// </summary>
        public int AuxID { get; set; }

        /// <summary>
        /// Kind number of the aux channel within its type.
        /// </summary>
        public uint TypeID { get; set; }

        /// <summary>
        /// The value measured on the aux channel, in the base unit of its kind.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Which data the last report carried.
        /// </summary>
        public uint DataFlag { get; set; }

        public uint CycleID { get; set; }
    }
}
