namespace Common.Cail
{
    /// <summary>
    /// The calibration laboratory's settings printed on the certificate and used for the
    /// uncertainty: place and conditions, the coverage factor, TUR and acceptance rules.
    /// </summary>
    public class LaboratoryConfig
    {
        public string Place { get; set; } = "";

        /// <summary>Ambient temperature (°C).</summary>
        public double Temperature { get; set; } = 23;

        /// <summary>Relative humidity (%).</summary>
        public double Humidity { get; set; } = 50;

        public string CertificationNumber { get; set; } = "";

        public string CaliEntity { get; set; } = "";

        public string CalibrationEngineer { get; set; } = "";

        public string DeviceType { get; set; } = "";

        /// <summary>Coverage factor k of the expanded uncertainty.</summary>
        public double ExpansionCoefficient { get; set; } = 2;

        public CailEnum.eTUR TURSet { get; set; } = CailEnum.eTUR.notreq;

        public double TURCustom { get; set; }

        public CailEnum.eAcceptanceLimit AcceptanceLimitSet { get; set; } = CailEnum.eAcceptanceLimit.Pass;

        public double AcceptanceLimitSetCustom { get; set; }

        /// <summary>Recalibration interval in years (a fraction is printed in months).</summary>
        public double RecheckInterval { get; set; } = 1;
    }
}
