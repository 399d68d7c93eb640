using System.Collections.Generic;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// A shunt model's specification: the coverage factor of its figures, the temperature span its
    /// coefficient is given for, how its power coefficient is applied ("Direct" or not) and its
    /// stability, temperature and power figures by current.
    /// </summary>
    public class ResisDevInfo
    {
        /// <summary>Coverage factor of the specification.</summary>
        public double KFactor { get; set; } = 2;

        /// <summary>Temperature span the coefficient is given for (°C).</summary>
        public double DeltaTCal { get; set; } = 5;

        /// <summary>How the power coefficient is applied: "Direct", else indirect.</summary>
        public string PowerCoMethod { get; set; } = "Direct";

        public List<ResisUncert> UncR { get; set; } = new List<ResisUncert>();
    }
}
