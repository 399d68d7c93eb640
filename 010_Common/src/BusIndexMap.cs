using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Which buses a channel's BMS signals come in on: its CAN bus numbers (1-8), message channels
    /// (0-7) and RS485 bus numbers (1-8), as the bus index map window edits them and the server's
    /// database keeps them (MySql.GetAllListBusIndexMap / UpdateBusIndex).
    /// </summary>
    public class BusIndexMap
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

        public List<byte> ListCanBusIndex { get; set; } = new List<byte>();

        public List<byte> ListMsgChl { get; set; } = new List<byte>();

        public List<byte> ListRs485BusIndex { get; set; } = new List<byte>();

        /// <summary>
        /// Unit and channel numbers as the user counts them (from 1).
        /// </summary>
        public int UnitIDDisplay
        {
            get { return UnitID + 1; }
        }

        public int ChlIDDisplay
        {
            get { return ChlID + 1; }
        }
    }
}
