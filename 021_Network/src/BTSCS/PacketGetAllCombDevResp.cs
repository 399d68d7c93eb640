/*
 * Reply 0x8067 whose body is a ushort count followed by that many ushort device IDs. Encode and
 * Decode write and read them in this order between the head and tail. Decode returns the end
 * offset, or DecodeTail's negative result.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The combined (virtual) devices of one device type.
    /// </summary>
    public class PacketGetAllCombDevResp : PacketRespEx
    {
        public const ushort CMD = 0x8067;

        private List<ushort> _listDevID = new List<ushort>();
        public List<ushort> ListDevID
        {
            get { return _listDevID; }
            set { _listDevID = value; }
        }

        public PacketGetAllCombDevResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is written as a ushort, so at most 65535 IDs can be sent.
            EncodeValue(data, (ushort)_listDevID.Count, false);
            foreach (var item in _listDevID)
            {
                // Each ID is written as a ushort, so IDs from 0 to 65535 all fit.
                EncodeValue(data, item, false);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListdevidCount = 0;
            iPos += DecodeValue(data, iPos, ref nListdevidCount, false);
            // Clearing first means the list holds exactly the decoded IDs, even when the packet
            // object is reused.
            _listDevID.Clear();
            for (int i = 0; i < nListdevidCount; i++)
            {
                ushort item = 0;
                iPos += DecodeValue(data, iPos, ref item, false);
                _listDevID.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
