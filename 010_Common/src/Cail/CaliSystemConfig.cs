namespace Common.Cail
{
    /// <summary>
    /// The calibration settings: waits, which sets are calibrated, and the accuracy limits.
    /// </summary>
    public class CaliSystemConfig
    {
        public string BtsTitleName { get; set; } = "";

        /// <summary>Wait after a tool switch (ms).</summary>
        public int ToolWaitTime { get; set; } = 1000;

        /// <summary>Wait after a voltage is output (ms).</summary>
        public int VoltOutputWait { get; set; } = 1000;

        /// <summary>Wait after a channel switch (ms).</summary>
        public int ChlSwitchWaitTime { get; set; } = 1000;

        /// <summary>Discharge current is not calibrated: it takes the charge current's K/B.</summary>
        public bool NoCaliDC { get; set; }

        /// <summary>Battery voltage is not calibrated: it takes the charge voltage's K/B.</summary>
        public bool NoCaliDV { get; set; }

        /// <summary>K/B sets whose calculation failed are written all the same.</summary>
        public bool WriteErrorKB { get; set; }

        /// <summary>Voltage accuracy, fixed part: per mille of the range.</summary>
        public double voltagePrecisRange { get; set; } = 0.5;

        /// <summary>Current accuracy, fixed part: per mille of the range.</summary>
        public double currentPrecisRange { get; set; } = 0.5;

        /// <summary>Voltage accuracy, proportional part: per mille of the reading.</summary>
        public double voltagePrecisSegRange { get; set; } = 0.5;

        /// <summary>Current accuracy, proportional part: per mille of the reading.</summary>
        public double currentPrecisSegRange { get; set; } = 0.5;

        /// <summary>The temperature calibration tool's reference probe.</summary>
        public CailEnum.TempCaliProbetype tempCaliProbetype { get; set; } = CailEnum.TempCaliProbetype.In;

        /// <summary>The temperature calibration tool compensates its reference.</summary>
        public bool OpenTemperatureCompensation { get; set; }
    }
}
