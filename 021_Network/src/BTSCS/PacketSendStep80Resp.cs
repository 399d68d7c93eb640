/*
 * Encodes and decodes the reply to a step block (80): header, a ushort count of start channels,
 * each channel's unit byte and uint channel, the ushort Index, then the tail. Its StartChl has the
 * same layout as the one in PacketSendStep80 but is a separate type, so entries cannot be passed
 * between the two without copying.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to one block of steps (80).
    /// </summary>
    public class PacketSendStep80Resp : PacketRespEx
    {
        /// <summary>
        /// Unlike the request's 0xAB, this constant already holds the 0x80 high byte and goes into
        /// _cmdEx unchanged.
        /// </summary>
        public const ushort CMD = 0x80AB;

        /// <summary>
        /// A channel of the start: unit and channel.
        /// </summary>
        public class StartChl
        {
            private byte _btUnitID;
            public byte btUnitID
            {
                get { return _btUnitID; }
                set { _btUnitID = value; }
            }

            private uint _nChlID;
            public uint nChlID
            {
                get { return _nChlID; }
                set { _nChlID = value; }
            }

            public void Encode(List<byte> data)
            {
                EncodeValue(data, _btUnitID);
                EncodeValue(data, _nChlID, false);
            }

            /// <summary>
            /// Returns the width of this entry, which Decode adds to its running position.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _btUnitID);
                iPos += DecodeValue(data, iPos, ref _nChlID, false);
                return iPos - iStart;
            }
        }

        private List<StartChl> _listStartChl = new List<StartChl>();
        public List<StartChl> ListStartChl
        {
            get { return _listStartChl; }
            set { _listStartChl = value; }
        }

        private ushort _index;
        public ushort Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public PacketSendStep80Resp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (ushort)_listStartChl.Count, false);
            foreach (var item in _listStartChl)
            {
                item.Encode(data);
            }
            // Index comes after the channel list, and Decode reads it at the same point; moving it
            // on one side shifts every later read on the other.
            EncodeValue(data, _index, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListstartchlCount = 0;
            iPos += DecodeValue(data, iPos, ref nListstartchlCount, false);
            // Clearing keeps entries from an earlier decode of the same object out of the result.
            _listStartChl.Clear();
            for (int i = 0; i < nListstartchlCount; i++)
            {
                StartChl item = new StartChl();
                iPos += item.Decode(data, iPos);
                _listStartChl.Add(item);
            }
            iPos += DecodeValue(data, iPos, ref _index, false);
            // A negative tail result passes straight back; otherwise the total offset is returned.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
