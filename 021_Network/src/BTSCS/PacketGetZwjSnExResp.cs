/*
 * Carries a middle machine's serial record back to the requester. Encode writes the channel and
 * test, then each record field, with every time value passed through SnTime. Decode reads the same
 * sequence into a new ZwjSnInfo and only then swaps it into ZwjSn. Byte arrays go out through
 * Fixed and come in through SnTime.DecodeFixed, both with lengths 16 and 32, so the two sides must
 * be edited together.
 */
using System;
using System.Collections.Generic;
using Common.Nda;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The middle machine's serial record (reply to PacketGetZwjSnEx): after the channel and test
    /// it was asked for, the GUID (16 bytes) and its time, the serial number (32) and the
    /// production time, the copy counter (CNP) with its time, language and compatibility.
    /// </summary>
    public class PacketGetZwjSnExResp : PacketRespEx
    {
        public const ushort CMD = 0x80C2;

        /// <summary>
        /// Plain holder whose arrays start at the wire lengths; Decode fills a new instance rather
        /// than the one already in ZwjSn.
        /// </summary>
        public class ZwjSnInfo
        {
            public byte[] Guid = new byte[16];
            public NdaDefine.SYSTEMTIME GuidTime;
            public byte[] SN = new byte[32];
            public NdaDefine.SYSTEMTIME ProductionTime;
            public uint Cnp;
            public NdaDefine.SYSTEMTIME CnpTime;
            public byte CnpLanguate;
            public byte Compatibility;
        }

        public byte ChlID { get; set; }
        public uint TestID { get; set; }
        public ZwjSnInfo ZwjSn { get; set; } = new ZwjSnInfo();

        public PacketGetZwjSnExResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, ChlID);
            EncodeValue(data, TestID, false);
            EncodeValue(data, Fixed(ZwjSn.Guid, 16), false);
            SnTime.Encode(data, ZwjSn.GuidTime);
            EncodeValue(data, Fixed(ZwjSn.SN, 32), false);
            SnTime.Encode(data, ZwjSn.ProductionTime);
            EncodeValue(data, ZwjSn.Cnp, false);
            SnTime.Encode(data, ZwjSn.CnpTime);
            EncodeValue(data, ZwjSn.CnpLanguate);
            EncodeValue(data, ZwjSn.Compatibility);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // Locals are needed because properties cannot be passed by ref; they are copied into
            // ChlID and TestID after both are read.
            byte chlID = 0;
            uint testID = 0;
            iPos += DecodeValue(data, iPos, ref chlID);
            iPos += DecodeValue(data, iPos, ref testID, false);
            ChlID = chlID;
            TestID = testID;
            ZwjSnInfo sn = new ZwjSnInfo();
            iPos += SnTime.DecodeFixed(data, iPos, ref sn.Guid, 16);
            iPos += SnTime.Decode(data, iPos, ref sn.GuidTime);
            iPos += SnTime.DecodeFixed(data, iPos, ref sn.SN, 32);
            iPos += SnTime.Decode(data, iPos, ref sn.ProductionTime);
            iPos += DecodeValue(data, iPos, ref sn.Cnp, false);
            iPos += SnTime.Decode(data, iPos, ref sn.CnpTime);
            iPos += DecodeValue(data, iPos, ref sn.CnpLanguate);
            iPos += DecodeValue(data, iPos, ref sn.Compatibility);
            // ZwjSn is replaced here, before the tail is checked, so a failing tail still leaves
            // the new record in place while Decode returns the error.
            ZwjSn = sn;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
