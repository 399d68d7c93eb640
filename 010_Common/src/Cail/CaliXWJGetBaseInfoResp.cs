/*
 * Holds a board's base information reply and converts it to and from bytes in one fixed field
 * order. EncodeBody and DecodeBody must list the fields identically. The body is 26 bytes: four
 * single bytes, 4 version bytes, two 4-byte unsigned integers, 8 GUID bytes and two more single
 * bytes.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A board's base information: kind, number, channels, software version (4 bytes), sample rate, step kinds, GUID, range counts.
    /// Fields after the header: [Result byte] [BoardType byte] [BoardNo byte] [LogicChannelNum byte] [SoftWareVer bytes4] [MaxSampleRate uint] [SupportStepType uint] [BoardGUID bytes8] [VoltRangeNum byte] [CurrRangeNum byte].
    /// </summary>
    public class CaliXWJGetBaseInfoResp : CaliXWJPacket
    {
        public CaliXWJGetBaseInfoResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetBaseInfo)
        {
        }

        public byte Result;

        public byte BoardType;

        public byte BoardNo;

        public byte LogicChannelNum;

        /// <summary>
        /// Kept as the 4 bytes received, not turned into text or a number.
        /// </summary>
        public byte[] SoftWareVer;

        public uint MaxSampleRate;

        public uint SupportStepType;

        /// <summary>
        /// Kept as the 8 bytes received.
        /// </summary>
        public byte[] BoardGUID;

        public byte VoltRangeNum;

        public byte CurrRangeNum;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, BoardType);
            EncodeDecodeBase.EncodeValue(data, BoardNo);
            EncodeDecodeBase.EncodeValue(data, LogicChannelNum);
            // Decode always reads exactly 4 version bytes and 8 GUID bytes, so encode passes those
            // widths to EncodeFixed to keep every later field at the same offset.
            EncodeFixed(data, SoftWareVer, 4);
            EncodeDecodeBase.EncodeValue(data, MaxSampleRate);
            EncodeDecodeBase.EncodeValue(data, SupportStepType);
            EncodeFixed(data, BoardGUID, 8);
            EncodeDecodeBase.EncodeValue(data, VoltRangeNum);
            EncodeDecodeBase.EncodeValue(data, CurrRangeNum);
        }

        /// <summary>
        /// Reads in the same order EncodeBody writes. A field moved in one method must move in the
        /// other, or every later field shifts.
        /// </summary>
        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            BoardType = EncodeDecodeBase.DecodeByte(data, ref index);
            BoardNo = EncodeDecodeBase.DecodeByte(data, ref index);
            LogicChannelNum = EncodeDecodeBase.DecodeByte(data, ref index);
            SoftWareVer = EncodeDecodeBase.DecodeBuf(data, ref index, 4);
            MaxSampleRate = EncodeDecodeBase.DecodeUInt32(data, ref index);
            SupportStepType = EncodeDecodeBase.DecodeUInt32(data, ref index);
            BoardGUID = EncodeDecodeBase.DecodeBuf(data, ref index, 8);
            VoltRangeNum = EncodeDecodeBase.DecodeByte(data, ref index);
            CurrRangeNum = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
