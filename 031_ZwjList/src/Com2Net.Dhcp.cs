using System;
using System.Collections.Generic;
using System.Net;
using Network;

namespace ZwjList
{
    /// <summary>
    /// The newer module's settings: its subnet mask, gateway and whether it takes its address by
    /// DHCP (one byte after the device ID; a module that does not send it reads as manual, 0).
    /// </summary>
    public partial class com2net
    {
        //15
        private byte _dhcp = 0;

        /// <summary>
        /// The command word of the decoded packet (0x0100 for a search reply).
        /// </summary>
        public UInt16 CmdID
        {
            get { return _cmd_id; }
        }

        /// <summary>
        /// 1: the module takes its address by DHCP, 0: the address is set by hand.
        /// </summary>
        public byte GetDHCPSet()
        {
            return _dhcp;
        }

        public string GetSubnetmask()
        {
            return new IPAddress(_mask).ToString();
        }

        public string GetGateway()
        {
            return new IPAddress(_gateway).ToString();
        }

        /// <summary>
        /// 封包流程: the three-argument write with the mask, the gateway and the DHCP choice set by
        /// the user instead of the ones the module sent; the DHCP byte follows the device ID.
        /// </summary>
        public void EncodeModify(List<byte> Data, string locatIP, string serverIP, string subNetMask, string gateWay, byte dhcp)
        {
            _mask = IPConvert(subNetMask);
            _gateway = IPConvert(gateWay);
            _dhcp = dhcp;
            EncodeModify(Data, locatIP, serverIP);
            Packet.EncodeValue(Data, _dhcp);
        }
    }
}
