using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The calibration settings: waits, which sets are calibrated, and the accuracy limits.
    /// </summary>
    public class CaliSystemConfig
    {
        public string BtsTitleName { get; set; } = "";

        /// <summary>The laboratory's settings for certificates and uncertainties.</summary>
        public LaboratoryConfig laboratoryConfig { get; set; } = new LaboratoryConfig();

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

        /// <summary>The segments of a box with one, two and three segments a range.</summary>
        public CaliSegmGather CaliSegmGather_1 { get; set; } = new CaliSegmGather();
        public CaliSegmGather CaliSegmGather_2 { get; set; } = new CaliSegmGather();
        public CaliSegmGather CaliSegmGather_3 { get; set; } = new CaliSegmGather();

        /// <summary>Accuracy check points: the defaults or the custom list.</summary>
        public CailEnum.SelectType precisionSelectType { get; set; } = CailEnum.SelectType.Default;

        /// <summary>How the custom check points are given.</summary>
        public CailEnum.SelectValueWay precisionSelectValueWayCustom { get; set; } = CailEnum.SelectValueWay.Ratio;

        public List<PrecisionPoint> listPrecisionPointCustom { get; set; } = new List<PrecisionPoint>();

        /// <summary>Check points of the tasks other than calibration, by task.</summary>
        public List<SubPrecisionPoint> listSubPrecisionPointCustom { get; set; } = new List<SubPrecisionPoint>();

        /// <summary>Only the devices (middle machines) whose IP is in listZwjIP are calibrated.</summary>
        public bool bOnlySpeciZwjIP { get; set; }

        /// <summary>The IPs of the devices to calibrate when bOnlySpeciZwjIP is set.</summary>
        public List<string> listZwjIP { get; set; } = new List<string>();

        /// <summary>The multimeters found on line (their IPs).</summary>
        public List<string> listOKMultIP { get; set; } = new List<string>();

        /// <summary>The temperature calibration tools found on line (their IPs).</summary>
        public List<string> listOKTempIP { get; set; } = new List<string>();
    }
}
