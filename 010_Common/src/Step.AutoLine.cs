using System;

namespace Common
{
    /// <summary>
    /// What an auto line keeps with a step file: the fixture's pre-press (pressure, temperature and their
    /// tolerances, sent to the PLC before the start), the fixture it runs on and whether it is a retest.
    /// </summary>
    public partial class Step
    {
        public string PrePressure { get; set; } = "";

        public string PressTolerance { get; set; } = "";

        public string PreTemperature { get; set; } = "";

        public string TempTolerance { get; set; } = "";

        public int FixID { get; set; }

        public bool IsRetest { get; set; }
    }
}
