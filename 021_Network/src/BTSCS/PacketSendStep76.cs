/*
 * Sends one block of a multi-block step upload for the channels in a 64-bit ChannelID. Besides the
 * block's own bytes, every block repeats the recipe-wide StepCount and StepFileLen along with its
 * own Index and EndFlag. Encode writes head, guid, ChannelID, StepCount, CurrStepCount, EndFlag,
 * Index, StepFileLen, a ushort byte count and the bytes one by one, then the tail; Decode reads in
 * that order with one cursor. Nothing here checks that these counts agree with each other or with
 * the data.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One block of a start's steps (76) (reply 0x8084).
    /// </summary>
    public class PacketSendStep76 : PacketSendEx
    {
        public const ushort CMD = 0x84;

        private ulong _channelID;
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        /// <summary>
        /// Steps in the whole recipe.
        /// </summary>
        private ushort _stepCount;
        public ushort StepCount
        {
            get { return _stepCount; }
            set { _stepCount = value; }
        }

        /// <summary>
        /// Steps in this block.
        /// </summary>
        private ushort _currStepCount;
        public ushort CurrStepCount
        {
            get { return _currStepCount; }
            set { _currStepCount = value; }
        }

        /// <summary>
        /// 1 more blocks follow, 2 the last block.
        /// </summary>
        private byte _endFlag;
        /// <summary>
        /// For example, a 3000-byte step file sent in blocks of up to 1024 bytes would go out as
        /// Index 1, 2, 3 carrying 1024, 1024 and 952 bytes, EndFlag 1, 1, 2, and StepFileLen 3000
        /// in each.
        /// </summary>
        public byte EndFlag
        {
            get { return _endFlag; }
            set { _endFlag = value; }
        }

        /// <summary>
        /// This block's number, from 1.
        /// </summary>
        private ushort _index;
        public ushort Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Bytes of encoded steps in all blocks together.
        /// </summary>
        private uint _stepFileLen;
        public uint StepFileLen
        {
            get { return _stepFileLen; }
            set { _stepFileLen = value; }
        }

        /// <summary>
        /// The encoded steps of this block.
        /// </summary>
        private List<byte> _listStepData = new List<byte>();
        public List<byte> ListStepData
        {
            get { return _listStepData; }
            set { _listStepData = value; }
        }

        public PacketSendStep76()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _channelID, false);
            EncodeValue(data, _stepCount, false);
            EncodeValue(data, _currStepCount, false);
            EncodeValue(data, _endFlag);
            EncodeValue(data, _index, false);
            EncodeValue(data, _stepFileLen, false);
            // The byte count is sent as ushort, so one block can carry at most 65535 bytes of step
            // data.
            EncodeValue(data, (ushort)_listStepData.Count, false);
            // Each byte gets its own EncodeValue call rather than one array call, matching the
            // per-byte loop in Decode.
            foreach (var item in _listStepData)
            {
                EncodeValue(data, item);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _channelID, false);
            iPos += DecodeValue(data, iPos, ref _stepCount, false);
            iPos += DecodeValue(data, iPos, ref _currStepCount, false);
            iPos += DecodeValue(data, iPos, ref _endFlag);
            iPos += DecodeValue(data, iPos, ref _index, false);
            iPos += DecodeValue(data, iPos, ref _stepFileLen, false);
            ushort nListstepdataCount = 0;
            iPos += DecodeValue(data, iPos, ref nListstepdataCount, false);
            // Cleared before refilling so decoding into a reused packet does not append to the
            // previous block's bytes.
            _listStepData.Clear();
            for (int i = 0; i < nListstepdataCount; i++)
            {
                byte item = 0;
                iPos += DecodeValue(data, iPos, ref item);
                _listStepData.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
