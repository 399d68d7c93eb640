using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A channel's aux sampling over CAN: the CAN bus it is read on and, for that bus, the
    /// sampling points (from 1) that are the channel's, as the aux CAN sampling map window edits
    /// them and the server's database keeps them (MySql.GetAllListAuxCANBusIndexMap /
    /// UpdateAuxCANBusIndex).
    /// </summary>
    public class AuxCanIndexMap
    {
        public DevType.type DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        /// <summary>
        /// The channel's device as one number (type in the high bits, ID in the low 16).
        /// </summary>
        public uint DevUid
        {
            get { return ValueValidate.MakeDevUid((byte)DevType, DevID); }
        }

        public List<int> ListCanBusIndex { get; set; } = new List<int>();

        /// <summary>
        /// Per CAN bus (Item1) its sampling points (Item2); the window keeps one entry, for the
        /// channel's first CAN bus.
        /// </summary>
        public List<Tuple<int, List<int>>> ListCanSamplingIndex { get; set; } = new List<Tuple<int, List<int>>>();

        public int UnitIDDisplay
        {
            get { return UnitID + 1; }
        }

        public int ChlIDDisplay
        {
            get { return ChlID + 1; }
        }

        /// <summary>
        /// The channel as the user names it with its device's UID: UID, unit and channel numbers
        /// counted from 1.
        /// </summary>
        public string devUidUnitChl_ID_ToString()
        {
            return string.Format("{0}-{1}-{2}", ValueValidate.MakeDevUid((byte)DevType, DevID), UnitIDDisplay, ChlIDDisplay);
        }
    }
}
