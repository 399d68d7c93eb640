using System.Collections.Generic;

namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// For a 9-series channel: the real-time table of its running test's step (which variables
        /// it reports, in order), read from the step with Step9.GetChlRtCustom; null until read.
        /// </summary>
        public RtCustom ChlRtParam9 { get; set; }

        /// <summary>
        /// For a 9-series channel: the real-time values it reported, one a ChlRtParam9 entry, in the
        /// table's order, each in its entry's unit (read through RtCustom.GetValueFloatBase).
        /// </summary>
        public List<double> ListRtValue9 { get; set; } = new List<double>();
    }
}
