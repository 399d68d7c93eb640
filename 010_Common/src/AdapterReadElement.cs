using System;

namespace Common
{
    /// <summary>
    /// One value an adapter reads: a signal of one of its PLCs' read messages, by the PLC it comes
    /// from, the layer (floor) it belongs to and its index among all the adapter's read values.
    /// </summary>
    public class AdapterReadElement
    {
        /// <summary>
        /// The PLC the value is read from, 0-based (shown as PLC1 for 0).
        /// </summary>
        public int PlcIndex { get; set; }

        /// <summary>
        /// The layer (floor) the value belongs to.
        /// </summary>
        public int LevelIndex { get; set; }

        /// <summary>
        /// The value's index among all the values the adapter reads (the data index channels map).
        /// </summary>
        public int GloIndex { get; set; }

        public string Name { get; set; } = "";

        public string Unit { get; set; } = "";

        /// <summary>
        /// The PLC as the grids show it: "PLC1" for index 0.
        /// </summary>
        public string GetPlcString()
        {
            return string.Format("PLC{0}", PlcIndex + 1);
        }

        public AdapterReadElement Clone()
        {
            return (AdapterReadElement)MemberwiseClone();
        }
    }
}
