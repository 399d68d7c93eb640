/*
 * Builds and parses the UDP command packets for a serial-to-Ethernet module. EncodeSearch writes a
 * search command with a fixed 31-byte payload. DecodeValue fills the fields from a reply.
 * EncodeModify then writes a write command built from those fields plus two new IP addresses. A
 * modify packet therefore only carries the device's own MAC, mask, gateway and ports after the
 * same instance has decoded that device's reply. The getters turn the decoded MAC and IP bytes
 * back into text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using Common;
using Network;

namespace ZwjList
{
    /// <summary>
    /// 设置串口转以太网的结构体
    /// </summary>
    public partial class com2net
    {
        //搜索0
        private byte[] _des_mac = new byte[6];
        /// <summary>
        /// Command codes go into the first field of every packet, so a reply's _cmd_id is
        /// overwritten from the received bytes.
        /// </summary>
        private const UInt16 cmd_search = 0x0100;
        //设置1
        private const UInt16 cmd_write = 0x0300;
        //2
        private byte[] _data = new byte[31];
        //3
        private byte[] _sync = new byte[2];
        //4
        private byte[] _src_mac = new byte[6];
        //5
        private byte[] _local_ip = new byte[4];
        //6
        private byte[] _mask = new byte[4];
        //7
        private byte[] _gateway = new byte[4];
        //8
        private byte[] _remote_ip = new byte[4];

        /// <summary>
        /// Values written into _is_tcp; MakeSet always selects cmTCP, and cmUDP is not used by the
        /// shown code.
        /// </summary>
        private const byte cmUDP = 0x00;
        private const byte cmTCP = 0x01;

        /// <summary>
        /// Set by MakeSearch or MakeSet before encoding, or taken from a reply in DecodeValue.
        /// </summary>
        private UInt16 _cmd_id = 0;
        private Int16 _local_port = 0;//9
        private Int16 _remote_port = 0;//10
        private byte _bandrate = 0;//11
        private byte _is_tcp = 0;//12
        private byte _is_server = 0;//13

        private byte _dev_id = 0;//14
        /// <summary>
        /// Sent as the last field of the modify packet and read from the reply, so a caller can
        /// change it between decoding and encoding.
        /// </summary>
        public byte Dev_ID
        {
            get { return _dev_id; }
            set { _dev_id = value; }
        }

        /// <summary>
        /// 创建搜索指令
        /// </summary>
        private void MakeSearch()
        {
            // The search payload replaces the 31-byte default with the bytes of a fixed
            // 31-character text.
            _cmd_id = cmd_search;
            string strMsg = @"0123456789:;<=>?@ABCDEFGHIJKLMN";
            _data = Encoding.Default.GetBytes(strMsg);
        }
        /// <summary>
        /// 创建修改指令，发送给硬件模块
        /// </summary>
        private void MakeSet()
        {
            _cmd_id = cmd_write;
            // Addresses the write command to the MAC that the device reported in its reply; both
            // fields then share one array.
            _des_mac = _src_mac;                
            _sync[0] = 0x55;
            _sync[1] = 0xAA;
            // Fixed values override whatever the reply carried for baud rate, protocol and server
            // mode.
            _bandrate = 7;
            // The local port is made equal to the decoded remote port, so both port fields in the
            // modify packet carry the same number.
            _local_port = _remote_port;
            _is_tcp = cmTCP;
            _is_server = 0;
        }

        /// <summary>
        /// 将ip转为数组
        /// </summary>
        /// <param name="_ip"></param>
        /// <returns></returns>
        private byte[] IPConvert(string _ip)
        {
            // Throws FormatException on text that is not an IP address; an IPv6 string would give
            // 16 bytes instead of 4 and lengthen the packet.
            return IPAddress.Parse(_ip).GetAddressBytes();
        }

        /// <summary>
        /// 设置搜索命令
        /// </summary>
        /// <param name="Data"></param>
        public void EncodeSearch(List<byte> Data)
        {
            // A search packet is only the command code, the destination MAC (all zeros unless
            // decoded earlier) and the payload.
            MakeSearch();
            Packet.EncodeValue(Data, _cmd_id);
            Packet.EncodeValue(Data, _des_mac);
            Packet.EncodeValue(Data, _data);
        }

        /// <summary>
        /// 封包流程
        /// </summary>
        /// <param name="Data">数据缓存区</param>
        /// <param name="locatIP">本机在外网侧的IP信息</param>
        /// <param name="serverIP">远程服务器IP信息</param>
        public void EncodeModify(List<byte> Data, string locatIP, string serverIP)
        {
            MakeSet();
            // The new addresses are parsed after MakeSet, so only the two IP fields differ from
            // what DecodeValue read.
            _local_ip = IPConvert(locatIP);
            _remote_ip = IPConvert(serverIP);
            // Fields are written in the same order DecodeValue reads them, except that the modify
            // packet leaves out the final field that DecodeValue reads.
            Packet.EncodeValue(Data, _cmd_id);
            Packet.EncodeValue(Data, _des_mac);
            Packet.EncodeValue(Data, _sync);
            Packet.EncodeValue(Data, _src_mac);
            Packet.EncodeValue(Data, _local_ip);
            Packet.EncodeValue(Data, _mask);
            Packet.EncodeValue(Data, _gateway);
            Packet.EncodeValue(Data, _remote_ip);
            Packet.EncodeValue(Data, _local_port);
            Packet.EncodeValue(Data, _remote_port);
            Packet.EncodeValue(Data, _bandrate);
            Packet.EncodeValue(Data, _is_tcp);
            Packet.EncodeValue(Data, _is_server);
            Packet.EncodeValue(Data, _dev_id);
        }

        /// <summary>
        /// Parses a reply in place; each call's return value is added to pos, so every field is
        /// read where the previous one ended.
        /// </summary>
        public void DecodeValue(Byte[] Data)
        {
	        int pos = 0;
	        // A short or malformed reply would leave later fields at their previous contents or
	        // make Packet.DecodeValue fail.
	        pos += Packet.DecodeValue(Data, pos, ref _cmd_id);
	        pos += Packet.DecodeValue(Data, pos, ref _des_mac);
	        pos += Packet.DecodeValue(Data, pos, ref _sync);
	        pos += Packet.DecodeValue(Data, pos, ref _src_mac);
	        pos += Packet.DecodeValue(Data, pos, ref _local_ip);
	        pos += Packet.DecodeValue(Data, pos, ref _mask);
	        pos += Packet.DecodeValue(Data, pos, ref _gateway);
	        pos += Packet.DecodeValue(Data, pos, ref _remote_ip);
	        pos += Packet.DecodeValue(Data, pos, ref _local_port);
	        pos += Packet.DecodeValue(Data, pos, ref _remote_port);
	        pos += Packet.DecodeValue(Data, pos, ref _bandrate);
	        pos += Packet.DecodeValue(Data, pos, ref _is_tcp);
	        pos += Packet.DecodeValue(Data, pos, ref _is_server);
            pos += Packet.DecodeValue(Data, pos, ref _dev_id);
            pos += Packet.DecodeValue(Data, pos, ref _dhcp);
        }

        /// <summary>
        /// 获取壳体MAC地址
        /// </summary>
        /// <returns></returns>
        public string GetMac()
        {
            // Gives hyphen-separated hex, e.g. bytes 00 1A 2B 3C 4D 5E become "00-1A-2B-3C-4D-5E".
            return BitConverter.ToString(_src_mac);
        }

        public string GetMidIP()
        {
            return new IPAddress(_local_ip).ToString();
        }

        public string GetServerIP()
        {
            return new IPAddress(_remote_ip).ToString();
        }
    }
}
