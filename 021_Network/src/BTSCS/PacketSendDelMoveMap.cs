/*
 * Asks for removal of the map a move copied. The move is named by a one-byte source unit and
 * channel and a one-byte destination unit and channel. Encode writes the head, guid, source unit,
 * source channel, destination unit, destination channel and tail. Decode must read them back in
 * exactly that order, because each read starts where the previous one moved the cursor.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Deletes the aux map a move copied (reply 0x80B1).
    /// </summary>
    public class PacketSendDelMoveMap : PacketSendEx
    {
        public const ushort CMD = 0xB1;

        private byte _srcUnitID;
        public byte SrcUnitID
        {
            get { return _srcUnitID; }
            set { _srcUnitID = value; }
        }

        private byte _srcChlID;
        public byte SrcChlID
        {
            get { return _srcChlID; }
            set { _srcChlID = value; }
        }

        private byte _dstUnitID;
        public byte DstUnitID
        {
            get { return _dstUnitID; }
            set { _dstUnitID = value; }
        }

        private byte _dstChlID;
        public byte DstChlID
        {
            get { return _dstChlID; }
            set { _dstChlID = value; }
        }

        public PacketSendDelMoveMap()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _srcUnitID);
            EncodeValue(data, _srcChlID);
            EncodeValue(data, _dstUnitID);
            EncodeValue(data, _dstChlID);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // A new 16-byte array is allocated on every Decode, so an array a caller got earlier
            // from _guid is not overwritten.
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _srcUnitID);
            iPos += DecodeValue(data, iPos, ref _srcChlID);
            iPos += DecodeValue(data, iPos, ref _dstUnitID);
            iPos += DecodeValue(data, iPos, ref _dstChlID);
            // A negative DecodeTail result means failure and is returned as is; otherwise the
            // tail's bytes are added, so the result counts every byte from the start of data.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
