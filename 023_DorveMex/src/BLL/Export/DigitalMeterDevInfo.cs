using System.Collections.Generic;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// A multimeter model's specification: its accuracy by range, the NPLC errors, the
    /// specification's coverage factor and the NPLC it reads with, and its calibrations.
    /// </summary>
    public class DigitalMeterDevInfo
    {
        /// <summary>Coverage factor of the specification.</summary>
        public double KFactor { get; set; } = 2;

        /// <summary>Integration time the meter reads with (power line cycles).</summary>
        public double NPLC { get; set; } = 10;

        public List<MSA.TechnicalIndicators> listTechnicalIndicators { get; set; } = new List<MSA.TechnicalIndicators>();

        public List<MSA.NPLCErrorValue> listNPLCErrorValue { get; set; } = new List<MSA.NPLCErrorValue>();

        /// <summary>The calibrations of the meters of this model.</summary>
        public List<MeterCalInfo> lCalInfo { get; set; } = new List<MeterCalInfo>();
    }
}
