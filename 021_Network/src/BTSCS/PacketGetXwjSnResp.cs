/*
 * Serialises and parses the lower-machine serial reply: a channel byte, a uint TestID, an 8-bit
 * count, then one XwjSn record per machine. Each record mixes plain numbers handled by EncodeValue
 * and DecodeValue, fixed-width arrays handled by Fixed and SnTime.DecodeFixed, and time values
 * handled by SnTime.Encode and SnTime.Decode. Encode and Decode walk the fields in one identical
 * order. Decode builds each record in a fresh XwjSn and adds it to the list only after all its
 * fields are read.
 */
using System;
using System.Collections.Generic;
using Common.Nda;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The lower machines' serial records (reply to PacketGetXwjSn): after the channel and test it
    /// was asked for, a count byte and that many records.
    /// </summary>
    public class PacketGetXwjSnResp : PacketRespEx
    {
        public const ushort CMD = 0x80C3;

        /// <summary>
        /// One lower machine (XwjID from 0): GUID (16 bytes) and its time, serial number (13),
        /// production and first-use times, function word (bit 31: Chinese), how often its
        /// calibration changed, its first and last calibration with the software, tooling and
        /// worker (16 bytes) of the last, and the copy counter with its time.
        /// </summary>
        public class XwjSn
        {
            /// <summary>
            /// Uses public fields rather than properties, so Decode can hand each one to a ref
            /// parameter. The array sizes set here match the widths that Encode and Decode use for
            /// those fields.
            /// </summary>
            public byte XwjID;
            public byte[] Guid = new byte[16];
            public NdaDefine.SYSTEMTIME GuidTime;
            public byte[] SN = new byte[13];
            public NdaDefine.SYSTEMTIME ProductionTime;
            public NdaDefine.SYSTEMTIME EffectiveUserOf;
            public uint XwjFuncTion;
            public uint KbChangeCount;
            public NdaDefine.SYSTEMTIME FirstCaliTime;
            public NdaDefine.SYSTEMTIME LatestCaliTime;
            public uint LatestCaliSoftWareVer;
            public uint LatestCaliToolingVer;
            public byte[] LatestCaliWorker = new byte[16];
            public uint Cnp;
            public NdaDefine.SYSTEMTIME CnpTime;
        }

        public byte ChlID { get; set; }
        public uint TestID { get; set; }
        public List<XwjSn> ListXwjSn { get; set; } = new List<XwjSn>();

        public PacketGetXwjSnResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, ChlID);
            EncodeValue(data, TestID, false);
            // An 8-bit count: 300 records would write 44 while all 300 still follow, so the list
            // must hold at most 255 records.
            EncodeValue(data, (byte)ListXwjSn.Count);
            foreach (XwjSn sn in ListXwjSn)
            {
                EncodeValue(data, sn.XwjID);
                // The widths 16, 13 and 16 for Guid, SN and LatestCaliWorker must match the
                // DecodeFixed calls in Decode, or every later field in the packet shifts.
                EncodeValue(data, Fixed(sn.Guid, 16), false);
                SnTime.Encode(data, sn.GuidTime);
                EncodeValue(data, Fixed(sn.SN, 13), false);
                SnTime.Encode(data, sn.ProductionTime);
                SnTime.Encode(data, sn.EffectiveUserOf);
                EncodeValue(data, sn.XwjFuncTion, false);
                EncodeValue(data, sn.KbChangeCount, false);
                SnTime.Encode(data, sn.FirstCaliTime);
                SnTime.Encode(data, sn.LatestCaliTime);
                EncodeValue(data, sn.LatestCaliSoftWareVer, false);
                EncodeValue(data, sn.LatestCaliToolingVer, false);
                EncodeValue(data, Fixed(sn.LatestCaliWorker, 16), false);
                EncodeValue(data, sn.Cnp, false);
                SnTime.Encode(data, sn.CnpTime);
            }
            EncodeTail(data);
        }

        /// <summary>
        /// ChlID and TestID go through locals because properties cannot be ref arguments. ListXwjSn
        /// is replaced with a new list, so earlier references keep their contents.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            byte chlID = 0;
            uint testID = 0;
            iPos += DecodeValue(data, iPos, ref chlID);
            iPos += DecodeValue(data, iPos, ref testID, false);
            ChlID = chlID;
            TestID = testID;
            byte count = 0;
            iPos += DecodeValue(data, iPos, ref count);
            ListXwjSn = new List<XwjSn>();
            for (int i = 0; i < count; i++)
            {
                XwjSn sn = new XwjSn();
                // This sequence mirrors Encode one field at a time, and each call starts at the
                // offset the previous one returned. A new field must be added at the same place in
                // both methods.
                iPos += DecodeValue(data, iPos, ref sn.XwjID);
                iPos += SnTime.DecodeFixed(data, iPos, ref sn.Guid, 16);
                iPos += SnTime.Decode(data, iPos, ref sn.GuidTime);
                iPos += SnTime.DecodeFixed(data, iPos, ref sn.SN, 13);
                iPos += SnTime.Decode(data, iPos, ref sn.ProductionTime);
                iPos += SnTime.Decode(data, iPos, ref sn.EffectiveUserOf);
                iPos += DecodeValue(data, iPos, ref sn.XwjFuncTion, false);
                iPos += DecodeValue(data, iPos, ref sn.KbChangeCount, false);
                iPos += SnTime.Decode(data, iPos, ref sn.FirstCaliTime);
                iPos += SnTime.Decode(data, iPos, ref sn.LatestCaliTime);
                iPos += DecodeValue(data, iPos, ref sn.LatestCaliSoftWareVer, false);
                iPos += DecodeValue(data, iPos, ref sn.LatestCaliToolingVer, false);
                iPos += SnTime.DecodeFixed(data, iPos, ref sn.LatestCaliWorker, 16);
                iPos += DecodeValue(data, iPos, ref sn.Cnp, false);
                iPos += SnTime.Decode(data, iPos, ref sn.CnpTime);
                ListXwjSn.Add(sn);
            }
            // A negative DecodeTail result is returned unchanged, even though ChlID, TestID and
            // the list have already been replaced by the decoded values.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
