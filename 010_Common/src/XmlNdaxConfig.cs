using System;
using Common.Nda;

namespace Common
{
    /// <summary>
    /// A data file's own analysis settings, which go before the system-wide ones: how its cycles
    /// are counted and the battery mass and capacity its rates and specific capacity are worked
    /// out from (the step's values when the file's config was made).
    /// </summary>
    [Serializable]
    public class XmlNdaxConfig
    {
        public Curve.CycleMode CycleMode { get; set; } = Curve.CycleMode.None;

        public int AttCycleID { get; set; } = 1;

        public string BatteryMass { get; set; } = "";

        public Step.RateType RateType { get; set; }

        public string SpecificCap { get; set; } = "";

        public string MultCap { get; set; } = "";
    }
}
