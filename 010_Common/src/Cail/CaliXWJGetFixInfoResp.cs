/*
 * Carries a board's fixed-information reply as a flat record. EncodeBody writes each field at a
 * fixed width in declaration order, and DecodeBody reads them back in the same order, so the two
 * lists must change together. The text fields use 16-byte ASCII slots that are zero-padded on
 * write and stripped of trailing zeros on read. The body is 76 bytes, so with the 3 header bytes
 * it ends at offset 79, inside the 128 bytes that CaliXWJPacket.Decode demands.
 */
using System.Collections.Generic;
using System.Text;

namespace Common.Cail
{
    /// <summary>
    /// One kind of a board's fixed information: the GUID, the PSN or the CPN with their dates (codes are 16 ASCII bytes).
    /// Fields after the header: [Result byte] [infoType ushort] [GuidCode bytes16] [GUIDDate uint] [PSN str16] [PSNDate uint] [efectiveDate uint] [Never byte] [funcSet uint] [CPN str16] [CPN_PSN_Date uint] [firstCaliTime uint].
    /// </summary>
    public class CaliXWJGetFixInfoResp : CaliXWJPacket
    {
        public CaliXWJGetFixInfoResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetFixInfo)
        {
        }

        public byte Result;

        /// <summary>
        /// In this reply's layout this field takes two bytes, in network order.
        /// </summary>
        public ushort infoType;

        /// <summary>
        /// After DecodeBody this always holds 16 bytes. On encode, a null or shorter array is
        /// zero-filled and a longer one is cut to 16.
        /// </summary>
        public byte[] GuidCode;

        public uint GUIDDate;

        public string PSN;

        public uint PSNDate;

        public uint efectiveDate;

        public byte Never;

        public uint funcSet;

        public string CPN;

        public uint CPN_PSN_Date;

        public uint firstCaliTime;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, infoType);
            EncodeFixed(data, GuidCode, 16);
            EncodeDecodeBase.EncodeValue(data, GUIDDate);
            // Encoding.ASCII turns any non-ASCII character into '?'. A PSN longer than 16
            // characters keeps only its first 16, and null yields 16 zero bytes.
            EncodeFixed(data, PSN == null ? null : Encoding.ASCII.GetBytes(PSN), 16);
            EncodeDecodeBase.EncodeValue(data, PSNDate);
            EncodeDecodeBase.EncodeValue(data, efectiveDate);
            EncodeDecodeBase.EncodeValue(data, Never);
            EncodeDecodeBase.EncodeValue(data, funcSet);
            EncodeFixed(data, CPN == null ? null : Encoding.ASCII.GetBytes(CPN), 16);
            EncodeDecodeBase.EncodeValue(data, CPN_PSN_Date);
            EncodeDecodeBase.EncodeValue(data, firstCaliTime);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            infoType = EncodeDecodeBase.DecodeUInt16(data, ref index);
            GuidCode = EncodeDecodeBase.DecodeBuf(data, ref index, 16);
            GUIDDate = EncodeDecodeBase.DecodeUInt32(data, ref index);
            // Only trailing zeros from the padding are trimmed, so "AB" round-trips as "AB", but a
            // zero byte in mid-slot stays in the string.
            PSN = Encoding.ASCII.GetString(EncodeDecodeBase.DecodeBuf(data, ref index, 16)).TrimEnd('\0');
            PSNDate = EncodeDecodeBase.DecodeUInt32(data, ref index);
            efectiveDate = EncodeDecodeBase.DecodeUInt32(data, ref index);
            Never = EncodeDecodeBase.DecodeByte(data, ref index);
            funcSet = EncodeDecodeBase.DecodeUInt32(data, ref index);
            CPN = Encoding.ASCII.GetString(EncodeDecodeBase.DecodeBuf(data, ref index, 16)).TrimEnd('\0');
            CPN_PSN_Date = EncodeDecodeBase.DecodeUInt32(data, ref index);
            firstCaliTime = EncodeDecodeBase.DecodeUInt32(data, ref index);
        }
    }
}
