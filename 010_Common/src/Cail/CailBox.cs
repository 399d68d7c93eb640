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

        public CailEnum.BoxType boxType { get; set; }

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
    }
}
