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

        /// <summary>The segments of a box with one, two and three segments a range: each set's
        /// 10 % to 90 % of the range, split evenly.</summary>
        public CaliSegmGather CaliSegmGather_1 { get; set; } = EvenSegments(1);
        public CaliSegmGather CaliSegmGather_2 { get; set; } = EvenSegments(2);
        public CaliSegmGather CaliSegmGather_3 { get; set; } = EvenSegments(3);

        private static CaliSegmGather EvenSegments(int nCount)
        {
            CaliSegmGather gather = new CaliSegmGather();
            foreach (CailEnum.CaliStype sType in new[] { CailEnum.CaliStype.CV, CailEnum.CaliStype.CC, CailEnum.CaliStype.DV, CailEnum.CaliStype.DC })
            {
                for (int i = 0; i < nCount; i++)
                {
                    gather.listCaliSegm.Add(new CaliSegm { SegmID = i + 1, sType = sType, IsSelect = true, lowValueRatio = 10 + 80.0 * i / nCount, HighValueRatio = 10 + 80.0 * (i + 1) / nCount });
                }
            }
            return gather;
        }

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

        /// <summary>The multimeter's integration time a reading.</summary>
        public CailEnum.MeterPrecision DVPrecision { get; set; } = CailEnum.MeterPrecision.M20ms;

        /// <summary>The VISA interface the 3458A multimeter is reached through (resource "ID::Address::INSTR").</summary>
        public string VISA_InterfaceID { get; set; } = "TCPIP0";

        /// <summary>The 3458A multimeter's address on the VISA interface.</summary>
        public string VISA_Address { get; set; } = "127.0.0.1";

        /// <summary>What supplies an aux box's voltage channel while it is calibrated.</summary>
        public CailEnum.AuxAutoCali AuxEquipAdjustMode { get; set; } = CailEnum.AuxAutoCali.CaliMasterChannel;

        /// <summary>Calibration (equipment adjust) runs every set the box has, not the CaliTypeSel ones only.</summary>
        public bool CalTypeDefault { get; set; } = true;

        /// <summary>The sets calibrated when CalTypeDefault is not set.</summary>
        public CaliTypeSelect CaliTypeSel { get; set; } = new CaliTypeSelect();

        /// <summary>The accuracy check runs every set the box has, not the PrecTypeSel ones only.</summary>
        public bool PrecisDefault { get; set; } = true;

        /// <summary>The sets checked when PrecisDefault is not set (the aux temperature only by it).</summary>
        public CaliTypeSelect PrecTypeSel { get; set; } = new CaliTypeSelect();

        /// <summary>The current ranges (1 for the first) the accuracy check runs on.</summary>
        public List<int> listCaliAccuNeedCaliRange { get; set; } = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 };

        /// <summary>The current ranges (1 for the first) the calibration runs on.</summary>
        public List<int> listEquipAdjustNeedCaliRange { get; set; } = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 };

        /// <summary>Battery voltage is skipped where the tool cannot supply it.</summary>
        public bool IgnoreDV { get; set; }

        /// <summary>Readings taken at most for one point.</summary>
        public int MaxRetestCount { get; set; } = 3;

        /// <summary>Wait between two readings of a point that failed, and for the temperature to settle (ms).</summary>
        public int RetestWaitTimeInter { get; set; } = 1000;

        /// <summary>Readings in a row that must pass before a point is taken as passed.</summary>
        public int nTestOKCount { get; set; } = 1;

        /// <summary>Wait between two readings of a point that passed (ms).</summary>
        public int nTestOKInterval { get; set; } = 150;

        /// <summary>Rounds the points out of tolerance are checked again after the run.</summary>
        public int nCranialCount { get; set; } = 1;

        /// <summary>Temperature accuracy: largest difference between set and shown value (degree C).</summary>
        public double TemperaturePrecisRange { get; set; } = 1;

        /// <summary>The tool's voltage wiring is checked before the calibration.</summary>
        public bool ToolRelayVoltWireCheck { get; set; }

        /// <summary>The multimeters and temperature tools are found through the server.</summary>
        public bool bMSeverIP { get; set; }

        /// <summary>The multimeters configured (their IPs).</summary>
        public List<string> listMultIP { get; set; } = new List<string>();

        /// <summary>The temperature calibration tools configured (their IPs).</summary>
        public List<string> listTempIP { get; set; } = new List<string>();

        /// <summary>Wiring sequence check: how far (percent of the set value) the channel's current is expected below it.</summary>
        public double WireSeqOutPutCurrPerc2 { get; set; } = 0;

        /// <summary>Wiring sequence check: the tolerance (percent of the set value) around the expected current.</summary>
        public double SeqCurrJudgePerc2 { get; set; } = 5;

        /// <summary>Wiring sequence check: the window the channel's voltage must lie in (V).</summary>
        public double ProtVoltMin2 { get; set; } = 0;

        public double ProtVoltMax2 { get; set; } = 5;

        /// <summary>Wiring sequence check (the channel against its aux channel): it is made with a current, else with a voltage.</summary>
        public bool CheckWireSeqTestByCC { get; set; }

        /// <summary>Wiring sequence check: the current set on the channel (A) when it is made with a current.</summary>
        public double WireSeqCurSetValue { get; set; } = 1;

        /// <summary>Wiring sequence check: the voltage set on the channel (V) when it is made with a voltage.</summary>
        public double WireSeqVoltSetValue { get; set; } = 4;

        /// <summary>Wiring sequence check: the largest difference allowed between the channel's and the aux channel's voltage (V), made with a current.</summary>
        public double WireSeqRangeLimitValueCC { get; set; } = 0.1;

        /// <summary>Wiring sequence check: the largest difference allowed between the channel's and the aux channel's voltage (V), made with a voltage.</summary>
        public double WireSeqRangeLimitValue { get; set; } = 0.1;

        /// <summary>Wiring sequence check: the share of the set value a channel not under test may read at most.</summary>
        public double WireSeqLimitScale { get; set; } = 0.1;

        /// <summary>How many readings of a point the repeatability measurement takes (the lab export writes as many).</summary>
        public int nRepetition { get; set; } = 10;

        /// <summary>The export entries: what is exported (the kind), in which format, where and under which name.</summary>
        public List<ExConfigpItem> listExConfigpItem { get; set; } = new List<ExConfigpItem>();
    }
}
