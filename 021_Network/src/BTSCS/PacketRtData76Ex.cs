using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Real-time data of a 76-series (extended) device (pushed, extended command 0x80A2): one entry per main or aux channel reading.
    /// </summary>
    public class PacketRtData76Ex : PacketRespEx
    {
        public const ushort CMD = 0x80A2;

        /// <summary>
        /// One reading; AuxChlID 0 is the main channel.
        /// </summary>
        public class RtData
        {
            private byte _chlID;
            public byte ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            private byte _auxChlID;
            public byte AuxChlID
            {
                get { return _auxChlID; }
                set { _auxChlID = value; }
            }

            private byte _dataFlag;
            public byte DataFlag
            {
                get { return _dataFlag; }
                set { _dataFlag = value; }
            }

            private uint _cycle;
            public uint Cycle
            {
                get { return _cycle; }
                set { _cycle = value; }
            }

            private ushort _stepID;
            public ushort StepID
            {
                get { return _stepID; }
                set { _stepID = value; }
            }

            private byte _stepType;
            public byte StepType
            {
                get { return _stepType; }
                set { _stepType = value; }
            }

            private uint _workType;
            public uint WorkType
            {
                get { return _workType; }
                set { _workType = value; }
            }

            private uint _testTime;
            public uint TestTime
            {
                get { return _testTime; }
                set { _testTime = value; }
            }

            private float _volt;
            public float Volt
            {
                get { return _volt; }
                set { _volt = value; }
            }

            private float _curr;
            public float Curr
            {
                get { return _curr; }
                set { _curr = value; }
            }

            private float _iR;
            public float IR
            {
                get { return _iR; }
                set { _iR = value; }
            }

            private float _temp;
            public float Temp
            {
                get { return _temp; }
                set { _temp = value; }
            }

            private byte _currStepRange;
            public byte CurrStepRange
            {
                get { return _currStepRange; }
                set { _currStepRange = value; }
            }

            private uint _prtCode;
            public uint PrtCode
            {
                get { return _prtCode; }
                set { _prtCode = value; }
            }

            private float _cCap;
            public float CCap
            {
                get { return _cCap; }
                set { _cCap = value; }
            }

            private float _dCap;
            public float DCap
            {
                get { return _dCap; }
                set { _dCap = value; }
            }

            private float _cEng;
            public float CEng
            {
                get { return _cEng; }
                set { _cEng = value; }
            }

            private float _dEng;
            public float DEng
            {
                get { return _dEng; }
                set { _dEng = value; }
            }

            public void Encode(List<byte> data)
            {
                EncodeValue(data, _chlID);
                EncodeValue(data, _auxChlID);
                EncodeValue(data, _dataFlag);
                EncodeValue(data, _cycle, false);
                EncodeValue(data, _stepID, false);
                EncodeValue(data, _stepType);
                EncodeValue(data, _workType, false);
                EncodeValue(data, _testTime, false);
                EncodeValue(data, _volt, false);
                EncodeValue(data, _curr, false);
                EncodeValue(data, _iR, false);
                EncodeValue(data, _temp, false);
                EncodeValue(data, _currStepRange);
                EncodeValue(data, _prtCode, false);
                EncodeValue(data, _cCap, false);
                EncodeValue(data, _dCap, false);
                EncodeValue(data, _cEng, false);
                EncodeValue(data, _dEng, false);
            }

            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _chlID);
                iPos += DecodeValue(data, iPos, ref _auxChlID);
                iPos += DecodeValue(data, iPos, ref _dataFlag);
                iPos += DecodeValue(data, iPos, ref _cycle, false);
                iPos += DecodeValue(data, iPos, ref _stepID, false);
                iPos += DecodeValue(data, iPos, ref _stepType);
                iPos += DecodeValue(data, iPos, ref _workType, false);
                iPos += DecodeValue(data, iPos, ref _testTime, false);
                iPos += DecodeValue(data, iPos, ref _volt, false);
                iPos += DecodeValue(data, iPos, ref _curr, false);
                iPos += DecodeValue(data, iPos, ref _iR, false);
                iPos += DecodeValue(data, iPos, ref _temp, false);
                iPos += DecodeValue(data, iPos, ref _currStepRange);
                iPos += DecodeValue(data, iPos, ref _prtCode, false);
                iPos += DecodeValue(data, iPos, ref _cCap, false);
                iPos += DecodeValue(data, iPos, ref _dCap, false);
                iPos += DecodeValue(data, iPos, ref _cEng, false);
                iPos += DecodeValue(data, iPos, ref _dEng, false);
                return iPos - iStart;
            }
        }

        private List<RtData> _listRtData = new List<RtData>();
        public List<RtData> ListRtData
        {
            get { return _listRtData; }
            set { _listRtData = value; }
        }

        public PacketRtData76Ex()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (ushort)_listRtData.Count, false);
            foreach (var item in _listRtData)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListrtdataCount = 0;
            iPos += DecodeValue(data, iPos, ref nListrtdataCount, false);
            _listRtData.Clear();
            for (int i = 0; i < nListrtdataCount; i++)
            {
                RtData item = new RtData();
                iPos += item.Decode(data, iPos);
                _listRtData.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
