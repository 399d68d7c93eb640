using System;

namespace Common
{
    /// <summary>
    /// One sample of a channel's live curve.
    /// </summary>
    public class RtCurveItem
    {
        public double Volt { get; set; }

        public double Curr { get; set; }

        public float Range { get; set; }

        public DateTime AbsTime { get; set; }
    }
}
