using System.Collections.Generic;
using Common.Cail.Calculate;

namespace Common.Cail
{
    /// <summary>
    /// A calibration box (XWJ) of a device: its kind, ranges and the K/B sets of its channels.
    /// </summary>
    public class CailBox
    {
        public CailBox(DevType.type devType, ushort devID, int xwjIndex, Device dev)
        {
            DevType = devType;
            DevID = devID;
            XwjIndex = xwjIndex;
            this.dev = dev;
        }

        public DevType.type DevType { get; private set; }

        public ushort DevID { get; private set; }

        /// <summary>0-based index of the box in its device.</summary>
        public int XwjIndex { get; private set; }

        /// <summary>The device the box belongs to (null when unknown).</summary>
        public Device dev { get; set; }

        /// <summary>The box's kind: the board type its base information gives.</summary>
        public CailEnum.BoxType boxType
        {
            get { return (CailEnum.BoxType)BoardType; }
            set { BoardType = (byte)value; }
        }

        /// <summary>Discharge current is not calibrated itself: it takes the charge current's K/B.</summary>
        public bool DCCopyCC { get; set; }

        /// <summary>Battery voltage is not calibrated itself: it takes the charge voltage's K/B.</summary>
        public bool DVCopyCV { get; set; }

        /// <summary>The box measures with 24-bit converters.</summary>
        public bool HighPrecision_24 { get; set; }

        /// <summary>The 24-bit box keeps the signed offset format.</summary>
        public bool HighPrecision_24_Compatibility { get; set; }

        /// <summary>The box has its own battery voltage (DV) measurement.</summary>
        public bool DVSupport { get; set; }

        public int LogicChannelNum { get; set; }

        public byte VoltRangeNum { get; set; }

        public byte CurrRangeNum { get; set; }

        /// <summary>Calibration segments of each voltage range.</summary>
        public int VoltPeriodNumber { get; set; } = 1;

        /// <summary>Calibration segments of each current range.</summary>
        public int CurrPeriodNumber { get; set; } = 1;

        /// <summary>Upper limit of each voltage range, by range index (base units).</summary>
        public Dictionary<int, double> CVRangeHigh { get; } = new Dictionary<int, double>();

        public Dictionary<int, double> CVRangeLow { get; } = new Dictionary<int, double>();

        /// <summary>Upper limit of each charge current range, by range index (base units).</summary>
        public Dictionary<int, double> CCRangeHigh { get; } = new Dictionary<int, double>();

        public Dictionary<int, double> CCRangeLow { get; } = new Dictionary<int, double>();

        /// <summary>Upper limit of each discharge current range, by range index (base units).</summary>
        public Dictionary<int, double> DCRangeHigh { get; } = new Dictionary<int, double>();

        public Dictionary<int, double> DCRangeLow { get; } = new Dictionary<int, double>();

        /// <summary>
        /// The K/B sets of the box: by kind (CV, CC, DV, DC), channel, range and segment.
        /// </summary>
        internal Dictionary<string, KBValue> DicKB { get; } = new Dictionary<string, KBValue>();

        public override string ToString()
        {
            return string.Format("{0}-{1}", DevID, XwjIndex + 1);
        }

        /// <summary>Shunt resistance of a single-range tool (ohm).</summary>
        public double SplitFlow { get; set; }

        /// <summary>Shunt resistance of each range (0..5) of a multi-range tool (ohm).</summary>
        public double[] SplitFlowList { get; } = new double[6];

        /// <summary>Temperature offsets of the eight probes of a temperature tool.</summary>
        public short[] ArrayTempOffet { get; } = new short[8];

        public bool HighPrecVer { get; set; }
        public bool SupportRev { get; set; }
        public bool ToolSupportSpecPower { get; set; }
        public bool ReducedXwjDateContent { get; set; }

        /// <summary>Fixed information: GUID (16 bytes), PSN, CPN and their dates.</summary>
        public byte[] UniqueGUID { get; set; }
        public uint GUIDDate { get; set; }
        public string PSN { get; set; }
        public uint PSNDate { get; set; }
        public uint EfectiveDate { get; set; }
        public byte Never { get; set; }
        public uint FuncSet { get; set; }
        public string CPN { get; set; }
        public uint CPNDate { get; set; }
        public uint FirstCaliTime { get; set; }

        /// <summary>The multimeter of a meter box: its ranges, precisions and sample type.</summary>
        public byte MeterVoltRange { get; set; }
        public byte MeterVoltPrecision { get; set; }
        public byte MeterCurrRange { get; set; }
        public byte MeterCurrPrecision { get; set; }
        public byte MeterSampleType { get; set; }

        /// <summary>A board's sampling and channel layout.</summary>
        public CailEnum.eSampRType SampleRate { get; set; }
        public byte ByteDVSupport { get; set; }
        public int LogicStart { get; set; }
        public byte btLogicChlNum { get; set; }
        public byte DesignChlNum { get; set; }

        /// <summary>Temperature ranges (degree C) and precision per range, and the probe kind.</summary>
        public Dictionary<int, double> TempRangeHigh { get; } = new Dictionary<int, double>();
        public Dictionary<int, double> TempRangeLow { get; } = new Dictionary<int, double>();
        public Dictionary<int, byte> TempPrecision { get; } = new Dictionary<int, byte>();
        public CailEnum.AuxTempType TempType { get; set; }

        /// <summary>Precision of each range of CV, CC and DC.</summary>
        public Dictionary<int, byte> CVPrecision { get; } = new Dictionary<int, byte>();
        public Dictionary<int, byte> CCPrecision { get; } = new Dictionary<int, byte>();
        public Dictionary<int, byte> DCPrecision { get; } = new Dictionary<int, byte>();

        /// <summary>The last calibration: its time (6 bytes: year-2000, month, day, hour, minute,
        /// second), software and tool versions, person, and how often the KB values changed.</summary>
        public byte[] CaliTime { get; set; }
        public uint CaliSoftVer { get; set; }
        public int ToolSoftVer { get; set; }
        public string CaliPerson { get; set; }
        public int KBChangeTime { get; set; }

        /// <summary>Base information of a board.</summary>
        public byte BoardType { get; set; }
        public byte BoardNo { get; set; }
        public uint SoftVer { get; set; }
        public uint MaxSampleRate { get; set; }
        public uint SupportStepType { get; set; }
        public byte[] BoardGUID { get; set; }

        /// <summary>Version text for comparing boards ("M0102..._..." for a board, "A..." for a tool).</summary>
        public string strVerStr { get; set; } = "";

        /// <summary>What the board answered to Connect.</summary>
        public byte protocolVer { get; set; }
        public ushort clientType { get; set; }
        public byte[] caliDateTime { get; set; }
        public CailEnum.eADtype ADtype { get; set; }
        public CailEnum.eDAtype DAtype { get; set; }
        public CailEnum.eToolRangeType RangeType { get; set; }
        public CailEnum.eSampleType SampleType { get; set; }
        public CailEnum.eIsAupportVolDischarge VolDischarge { get; set; }

        /// <summary>A board with a device test running on it (the relay reports the channels occupied).</summary>
        public bool haveDevWork { get; set; }

        /// <summary>The box's number in its device (from 1): the board messages carry it less one (its index,
        /// the address the replies name), as they carry the channel's number less one.</summary>
        public int xwjID
        {
            get { return XwjIndex + 1; }
        }

        /// <summary>The calibration type the box's fixture was last switched to.</summary>
        public byte SwitchTool_caliType { get; set; }

        /// <summary>The IP address of the multimeter connected to this box (a multimeter box).</summary>
        public string conMultIP { get; set; } = "";

        /// <summary>The tool channel a calibrated channel is wired to (set per channel before it is taken).</summary>
        public int toolTempChlID { get; set; }

        /// <summary>The temperature calibration tool's IP.</summary>
        public string conTempIP { get; set; } = "";

        /// <summary>The board's serial number (from the saved serials, by GUID).</summary>
        public string SerialNumber { get; set; } = "";

        /// <summary>The board was found in order; else AbnormalString says why.</summary>
        public bool NormalFlag { get; set; } = true;

        public string AbnormalString { get; set; } = "";
    }
}
