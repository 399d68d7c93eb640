/*
 * Carries one calibration segment's settings as a packet body: five one-byte selectors, then four
 * 32-bit numbers, 5 × 1 + 4 × 4 = 21 bytes in all. EncodeBody writes and DecodeBody reads the
 * fields in one fixed order, with DecodeBody advancing index past each. A field that is added or
 * moved must be changed in both methods.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Sets the K/B values and check points of a channel's calibration segment.
    /// Fields after the header: [CaliType byte] [CurRangeType byte] [VolRangeType byte] [CaliPlace1 byte] [CaliPoints byte] [KValue uint] [BValue int] [HighPoint uint] [LowPoint uint].
    /// </summary>
    public class CaliXWJSetCaliData : CaliXWJPacket
    {
        public CaliXWJSetCaliData()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetCaliData)
        {
        }

        public byte CaliType;

        public byte CurRangeType;

        public byte VolRangeType;

        public byte CaliPlace1;

        public byte CaliPoints;

        public uint KValue;

        /// <summary>
        /// The only signed number in the body. It is encoded as int and read with DecodeInt32, so a
        /// value below zero keeps its sign, unlike KValue, HighPoint and LowPoint, which are
        /// unsigned.
        /// </summary>
        public int BValue;

        public uint HighPoint;

        public uint LowPoint;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, CaliType);
            EncodeDecodeBase.EncodeValue(data, CurRangeType);
            EncodeDecodeBase.EncodeValue(data, VolRangeType);
            EncodeDecodeBase.EncodeValue(data, CaliPlace1);
            EncodeDecodeBase.EncodeValue(data, CaliPoints);
            EncodeDecodeBase.EncodeValue(data, KValue);
            EncodeDecodeBase.EncodeValue(data, BValue);
            EncodeDecodeBase.EncodeValue(data, HighPoint);
            EncodeDecodeBase.EncodeValue(data, LowPoint);
        }

        /// <summary>
        /// Reads 21 bytes from index, in the order EncodeBody writes them.
        /// </summary>
        protected override void DecodeBody(List<byte> data, ref int index)
        {
            CaliType = EncodeDecodeBase.DecodeByte(data, ref index);
            CurRangeType = EncodeDecodeBase.DecodeByte(data, ref index);
            VolRangeType = EncodeDecodeBase.DecodeByte(data, ref index);
            CaliPlace1 = EncodeDecodeBase.DecodeByte(data, ref index);
            CaliPoints = EncodeDecodeBase.DecodeByte(data, ref index);
            KValue = EncodeDecodeBase.DecodeUInt32(data, ref index);
            BValue = EncodeDecodeBase.DecodeInt32(data, ref index);
            HighPoint = EncodeDecodeBase.DecodeUInt32(data, ref index);
            LowPoint = EncodeDecodeBase.DecodeUInt32(data, ref index);
        }
    }
}
