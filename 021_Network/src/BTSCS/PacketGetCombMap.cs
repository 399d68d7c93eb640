/*
 * Request 0x65 whose body is a ushort count followed by that many single-byte device IDs. Encode
 * writes them between the head and tail, and Decode reads them back into a cleared list. Decode
 * returns the end offset, or DecodeTail's negative value.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for the maps of combined devices (reply 0x8065).
    /// </summary>
    public class PacketGetCombMap : PacketSendEx
    {
        public const ushort CMD = 0x65;

        private List<byte> _listDevID = new List<byte>();
        public List<byte> ListDevID
        {
            get { return _listDevID; }
            set { _listDevID = value; }
        }

        public PacketGetCombMap()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The ushort count limits the request to 65535 IDs.
            EncodeValue(data, (ushort)_listDevID.Count, false);
            foreach (var item in _listDevID)
            {
                // Each ID goes out as a single byte, so only IDs from 0 to 255 fit.
                // PacketGetAllCombDevResp carries IDs as ushort values, so an ID above 255 from
                // that reply cannot be sent here.
                EncodeValue(data, item);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListdevidCount = 0;
            iPos += DecodeValue(data, iPos, ref nListdevidCount, false);
            _listDevID.Clear();
            for (int i = 0; i < nListdevidCount; i++)
            {
                byte item = 0;
                // One byte is read per ID, matching the single-byte writes in Encode.
                iPos += DecodeValue(data, iPos, ref item);
                _listDevID.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
