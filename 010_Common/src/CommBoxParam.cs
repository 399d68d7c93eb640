using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A communication box (network module that carries the channels' CAN and RS485 buses): its
    /// kind, name, IP and MAC address, the channels and devices bound to it and the CAN and RS485
    /// ports it serves. The boxes' search and AT parameter commands are not part of it here.
    /// </summary>
    public partial class CommBoxParam
    {
        /// <summary>
        /// The box kinds. The code names the same kind in two spellings (USR/UsrBox,
        /// BRAMEDOR/Bramedor); each pair is one number.
        /// </summary>
        public enum BoxType
        {
            NG = 0,
            UsrBox = 1,
            USR = 1,
            Bramedor = 2,
            BRAMEDOR = 2,
            CanBox = 3,
        }

        public CommBoxParam()
        {
        }

        public CommBoxParam(BoxType type)
        {
            boxType = type;
        }

        public BoxType boxType { get; set; }

        public string Name { get; set; } = "";

        public string BoxIP { get; set; } = "";

        public string BoxMac { get; set; } = "";

        /// <summary>
        /// The channels bound to the box.
        /// </summary>
        public List<Channel> ListChl { get; set; } = new List<Channel>();

        /// <summary>
        /// The devices whose channels the box serves.
        /// </summary>
        public List<Device> ListZwj { get; set; } = new List<Device>();

        /// <summary>
        /// The CAN ports (1-based) the box serves.
        /// </summary>
        public List<int> ListCAN { get; set; } = new List<int>();

        /// <summary>
        /// The RS485 ports (1-based) the box serves.
        /// </summary>
        public List<int> List485 { get; set; } = new List<int>();
    }
}
