namespace DorveMex.BLL.Export
{
    /// <summary>
    /// A shunt's calibration certificate: identity, due date, its nominal current, the resistance
    /// measured, the certificate's uncertainty with its coverage factor, and the calibration's
    /// temperature.
    /// </summary>
    public class ResisCalInfo
    {
        public string Model { get; set; } = "";

        public string SerialNumber { get; set; } = "";

        public string CertificateNumber { get; set; } = "";

        public string Certifiedby { get; set; } = "";

        public string DueDate { get; set; } = "";

        /// <summary>Nominal current of the shunt (A).</summary>
        public double Range { get; set; } = 1;

        /// <summary>Resistance the certificate gives (ohm).</summary>
        public double MeasureR { get; set; } = 1;

        /// <summary>The certificate's uncertainty of the resistance (ppm).</summary>
        public double CUncR { get; set; }

        /// <summary>Coverage factor of the certificate's uncertainty.</summary>
        public double KFactor { get; set; } = 2;

        /// <summary>Temperature of the calibration (°C).</summary>
        public double Tcal { get; set; } = 23;

        /// <summary>How the uncertainty is given ("Relative" ...).</summary>
        public string UncType { get; set; } = "Relative";
    }
}
