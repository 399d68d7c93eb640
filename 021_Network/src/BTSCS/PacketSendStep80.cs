using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One block of a start's steps for the channels listed (80) (reply 0x80AB).
    /// </summary>
    public class PacketSendStep80 : PacketSendEx
    {
        public const ushort CMD = 0xAB;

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
        public byte EndFlag
        {
            get { return _endFlag; }
            set { _endFlag = value; }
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

        public PacketSendStep80()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, (ushort)_listStartChl.Count, false);
            foreach (var item in _listStartChl)
            {
                item.Encode(data);
            }
            EncodeValue(data, _stepCount, false);
            EncodeValue(data, _currStepCount, false);
            EncodeValue(data, _endFlag);
            EncodeValue(data, (ushort)_listStepData.Count, false);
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
            ushort nListstartchlCount = 0;
            iPos += DecodeValue(data, iPos, ref nListstartchlCount, false);
            _listStartChl.Clear();
            for (int i = 0; i < nListstartchlCount; i++)
            {
                StartChl item = new StartChl();
                iPos += item.Decode(data, iPos);
                _listStartChl.Add(item);
            }
            iPos += DecodeValue(data, iPos, ref _stepCount, false);
            iPos += DecodeValue(data, iPos, ref _currStepCount, false);
            iPos += DecodeValue(data, iPos, ref _endFlag);
            ushort nListstepdataCount = 0;
            iPos += DecodeValue(data, iPos, ref nListstepdataCount, false);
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
