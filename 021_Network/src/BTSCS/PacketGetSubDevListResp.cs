/*
 * Serialises and parses a device's unit list: the DeviceID byte, a 16-bit count, then one byte per
 * unit, all between the head and the tail. Each unit ID uses the byte overload on both sides.
 * Decode clears the list before refilling it, so repeated decodes do not pile up.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The sub-devices (units) of a device.
    /// </summary>
    public class PacketGetSubDevListResp : PacketRespEx
    {
        public const ushort CMD = 0x8002;

        private byte _deviceID;
        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        private List<byte> _listSubDevs = new List<byte>();
        public List<byte> ListSubDevs
        {
            get { return _listSubDevs; }
            set { _listSubDevs = value; }
        }

        public PacketGetSubDevListResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _deviceID);
            // Casting the count to ushort wraps past 65535, so a 65540-entry list writes 4 while
            // all entries are still written. The list must therefore stay within 65535 entries.
            EncodeValue(data, (ushort)_listSubDevs.Count, false);
            foreach (var item in _listSubDevs)
            {
                EncodeValue(data, item);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _deviceID);
            ushort nListsubdevsCount = 0;
            iPos += DecodeValue(data, iPos, ref nListsubdevsCount, false);
            _listSubDevs.Clear();
            for (int i = 0; i < nListsubdevsCount; i++)
            {
                byte item = 0;
                iPos += DecodeValue(data, iPos, ref item);
                _listSubDevs.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
