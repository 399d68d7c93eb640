using System.Collections.Generic;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// A multimeter's calibration certificate: identity, due date, the calibration's coverage
    /// factor and temperature, and its uncertainties by voltage and current range.
    /// </summary>
    public class MeterCalInfo
    {
        public string Model { get; set; } = "";

        public string SerialNumber { get; set; } = "";

        public string AssetNumber { get; set; } = "";

        public string CertificateNumber { get; set; } = "";

        public string Certifiedby { get; set; } = "";

        public string DueDate { get; set; } = "";

        /// <summary>Coverage factor of the certificate's uncertainties.</summary>
        public double KFactor { get; set; } = 2;

        /// <summary>Temperature of the calibration (°C).</summary>
        public double Tcal { get; set; } = 23;

        /// <summary>How the uncertainties are given ("Relative_%" ...).</summary>
        public string UncType { get; set; } = "Relative_%";

        public List<MSA.MeterCaliUncert> CUncDCV { get; set; } = new List<MSA.MeterCaliUncert>();

        public List<MSA.MeterCaliUncert> CUncDCI { get; set; } = new List<MSA.MeterCaliUncert>();
    }
}
