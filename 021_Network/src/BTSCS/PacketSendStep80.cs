/*
 * Builds and parses one numbered block of step data for a list of start channels, using the step
 * fields and head/tail helpers it inherits. Encode writes the header, the guid, a ushort count
 * with the ListStartChl entries, then the step count, current step count, end flag, index, step
 * file length and the counted step bytes, then the tail. Decode reads the same fields in the same
 * order, so the two must be changed together. Each StartChl writes and reads its own unit byte and
 * uint channel. It returns how many bytes it used, and Decode adds that to its cursor.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One block of a start's steps for the channels listed (80) (reply 0x80AB): the 78 block
    /// (CmdStart80 numbers the blocks as PacketSendStep78), its channel a list of start channels.
    /// </summary>
    public class PacketSendStep80 : PacketSendStep78
    {
        /// <summary>
        /// Hides the inherited CMD, so PacketSendStep80.CMD is 0xAB while the base class keeps its
        /// own constant.
        /// </summary>
        public new const ushort CMD = 0xAB;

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
            /// Writes the unit byte before the channel number; Decode below reads them in the same
            /// order with the same flags.
            /// </summary>
            public void Encode(List<byte> data)
            {
                EncodeValue(data, _btUnitID);
                EncodeValue(data, _nChlID, false);
            }

            /// <summary>
            /// Returns only the bytes this entry used (iPos - iStart), not the absolute position,
            /// so the caller adds it to its own cursor.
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

        public PacketSendStep80()
        {
            // Runs after the base constructor, so this code replaces any command code the base
            // class set in _cmdEx.
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            // The count goes out as a ushort before the entries, and Decode reads exactly that
            // many; a list longer than 65535 would wrap the count and would not decode the same.
            EncodeValue(data, (ushort)_listStartChl.Count, false);
            foreach (var item in _listStartChl)
            {
                item.Encode(data);
            }
            // The block fields follow the channel list in a fixed order that Decode repeats field
            // by field.
            EncodeValue(data, StepCount, false);
            EncodeValue(data, CurrStepCount, false);
            EncodeValue(data, EndFlag);
            EncodeValue(data, Index, false);
            EncodeValue(data, StepFileLen, false);
            EncodeValue(data, (ushort)ListStepData.Count, false);
            foreach (var item in ListStepData)
            {
                EncodeValue(data, item);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // A fresh 16-byte array is made before reading, so each decode replaces the guid array
            // instead of writing into the old one.
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            ushort nListstartchlCount = 0;
            iPos += DecodeValue(data, iPos, ref nListstartchlCount, false);
            // Clearing first means a reused packet holds only this buffer's channels, not entries
            // left from an earlier decode.
            _listStartChl.Clear();
            for (int i = 0; i < nListstartchlCount; i++)
            {
                StartChl item = new StartChl();
                iPos += item.Decode(data, iPos);
                _listStartChl.Add(item);
            }
            // C# cannot pass properties by ref, so these values are read into locals and copied
            // into the inherited properties afterwards.
            ushort stepCount = 0;
            ushort currStepCount = 0;
            byte endFlag = 0;
            ushort index = 0;
            uint stepFileLen = 0;
            iPos += DecodeValue(data, iPos, ref stepCount, false);
            iPos += DecodeValue(data, iPos, ref currStepCount, false);
            iPos += DecodeValue(data, iPos, ref endFlag);
            iPos += DecodeValue(data, iPos, ref index, false);
            iPos += DecodeValue(data, iPos, ref stepFileLen, false);
            StepCount = stepCount;
            CurrStepCount = currStepCount;
            EndFlag = endFlag;
            Index = index;
            StepFileLen = stepFileLen;
            ushort nListstepdataCount = 0;
            iPos += DecodeValue(data, iPos, ref nListstepdataCount, false);
            ListStepData.Clear();
            for (int i = 0; i < nListstepdataCount; i++)
            {
                byte item = 0;
                iPos += DecodeValue(data, iPos, ref item);
                ListStepData.Add(item);
            }
            // A negative tail result is returned unchanged to report failure; otherwise the result
            // is the offset just past the tail, counted from the start of data.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
