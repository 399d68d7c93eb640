namespace Common.Cail
{
    /// <summary>
    /// A channel as the calibration sees it: its device, its real (0-based) index in the device,
    /// the box (XWJ) it sits in and its channel number (1-based) in that box.
    /// </summary>
    public class CaliChannel : CailChannel
    {
        /// <summary>Channels per box: real index = box index * 8 + channel index in the box.</summary>
        public const int ChlPerBox = 8;

        public CaliChannel(DevType.type devType, ushort devID, int realChlIndex)
        {
            DevType = devType;
            DevID = devID;
            RealChlIndex = realChlIndex;
        }

        public DevType.type DevType { get; private set; }

        public ushort DevID { get; private set; }

        /// <summary>0-based index of the channel in its device.</summary>
        public int RealChlIndex { get; private set; }

        /// <summary>0-based index of the box the channel sits in.</summary>
        public int xwjIndex
        {
            get { return RealChlIndex / ChlPerBox; }
        }

        /// <summary>1-based channel number in its box (the device's channel address plus one).</summary>
        public int ChlID
        {
            get { return RealChlIndex % ChlPerBox + 1; }
        }

        /// <summary>The box the channel sits in.</summary>
        public CailBox Box { get; set; }

        public override string ToString()
        {
            return string.Format("{0}-{1}", DevID, RealChlIndex + 1);
        }

        /// <summary>
        /// The channel's board was told to begin calibration (and not yet to end it).
        /// </summary>
        public bool IsStartCali { get; set; }
    }
}
