/*
 * Carries one part of a simulation-file transfer, tagged by a CmdType byte, together with the
 * unit/channel pairs it applies to. Encode writes the head, the type byte, a ushort count and each
 * StartChl, then Index, FileLength, FileData and the tail. Decode walks the same layout with one
 * running cursor and lets each StartChl report how many bytes it used. Every field is written
 * whatever the CmdType, so a start or end part still carries Index, FileLength and a FileData that
 * may be empty.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One part of a simulation file for the channels listed: start, name, data blocks, end (reply 0x80AD).
    /// </summary>
    public class PacketSendSimFile : PacketSendEx
    {
        public const ushort CMD = 0xAD;

        /// <summary>
        /// Sent as a single byte; Decode casts the byte back without a range check, so a byte such
        /// as 7 becomes an unnamed CmdType value rather than an error.
        /// </summary>
        public enum CmdType
        {
            StartCmd = 0,
            SimName = 1,
            DataCmd = 2,
            EndCmd = 3,
        }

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

            /// <summary>
            /// Writes the one-byte unit, then the uint channel; Decode below must keep this order.
            /// </summary>
            public void Encode(List<byte> data)
            {
                EncodeValue(data, _btUnitID);
                EncodeValue(data, _nChlID, false);
            }

            /// <summary>
            /// Reads from iStart rather than from zero and returns iPos - iStart, the bytes this
            /// entry took; for example, if the two reads move iPos from 10 to 15, it returns 5 and
            /// the outer Decode adds that to its cursor.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _btUnitID);
                iPos += DecodeValue(data, iPos, ref _nChlID, false);
                return iPos - iStart;
            }
        }

        private CmdType _cmdTypee;
        public CmdType CmdTypee
        {
            get { return _cmdTypee; }
            set { _cmdTypee = value; }
        }

        /// <summary>
        /// Decode clears and refills this same list instead of creating a new one, so a reference
        /// taken from ListStartChl sees the decoded entries.
        /// </summary>
        private List<StartChl> _listStartChl = new List<StartChl>();
        public List<StartChl> ListStartChl
        {
            get { return _listStartChl; }
            set { _listStartChl = value; }
        }

        private uint _index;
        public uint Index
        {
            get { return _index; }
            set { _index = value; }
        }

        private uint _fileLength;
        public uint FileLength
        {
            get { return _fileLength; }
            set { _fileLength = value; }
        }

        /// <summary>
        /// Starts as an empty array rather than null, so a part that never sets FileData still
        /// encodes an empty block.
        /// </summary>
        private byte[] _fileData = new byte[0];
        public byte[] FileData
        {
            get { return _fileData; }
            set { _fileData = value; }
        }

        public PacketSendSimFile()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (byte)_cmdTypee);
            // The count is cast to ushort, so the list must hold at most 65535 entries for the
            // count to match the entries the loop writes after it.
            EncodeValue(data, (ushort)_listStartChl.Count, false);
            foreach (var item in _listStartChl)
            {
                item.Encode(data);
            }
            EncodeValue(data, _index, false);
            EncodeValue(data, _fileLength, false);
            EncodeValue(data, _fileData, true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            byte vCmdtypee = 0;
            iPos += DecodeValue(data, iPos, ref vCmdtypee);
            _cmdTypee = (CmdType)vCmdtypee;
            ushort nListstartchlCount = 0;
            iPos += DecodeValue(data, iPos, ref nListstartchlCount, false);
            // Cleared first so a packet object decoded twice holds only the second packet's
            // channels, not both.
            _listStartChl.Clear();
            for (int i = 0; i < nListstartchlCount; i++)
            {
                StartChl item = new StartChl();
                iPos += item.Decode(data, iPos);
                _listStartChl.Add(item);
            }
            iPos += DecodeValue(data, iPos, ref _index, false);
            iPos += DecodeValue(data, iPos, ref _fileLength, false);
            iPos += DecodeValue(data, iPos, ref _fileData, true);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
