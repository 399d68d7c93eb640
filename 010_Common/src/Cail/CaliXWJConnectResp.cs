/*
 * Carries a board's answer to the connect request: its protocol, client kind, calibration
 * date-time and hardware kinds. EncodeBody writes the fields in one fixed order, and DecodeBody
 * reads them back in that same order while advancing a shared index, so the two methods must
 * always change together.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A board's answer to Connect: its protocol, client kind, calibration date-time (bytes 7..12) and hardware kinds.
    /// Fields after the header: [Result byte] [protocolVer byte] [ClientType ushort] [CaliDateTime bytes6] [ADtype byte] [DAtype byte] [RangeType byte] [SampleType byte] [VolDischarge byte].
    /// </summary>
    public class CaliXWJConnectResp : CaliXWJPacket
    {
        /// <summary>
        /// Built with CALI_XWJ_ConnectReq, the same packet type CaliXWJConnect uses, so the request
        /// and its answer share one type code.
        /// </summary>
        public CaliXWJConnectResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_ConnectReq)
        {
        }

        public byte Result;

        public byte protocolVer;

        public ushort ClientType;

        /// <summary>
        /// Kept as the six raw bytes the body carries; nothing here turns them into a date.
        /// </summary>
        public byte[] CaliDateTime;

        public byte ADtype;

        public byte DAtype;

        public byte RangeType;

        public byte SampleType;

        public byte VolDischarge;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, protocolVer);
            EncodeDecodeBase.EncodeValue(data, ClientType);
            // Written with a fixed width of six so that the fields after it stay at the offsets
            // DecodeBody expects.
            EncodeFixed(data, CaliDateTime, 6);
            EncodeDecodeBase.EncodeValue(data, ADtype);
            EncodeDecodeBase.EncodeValue(data, DAtype);
            EncodeDecodeBase.EncodeValue(data, RangeType);
            EncodeDecodeBase.EncodeValue(data, SampleType);
            EncodeDecodeBase.EncodeValue(data, VolDischarge);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            protocolVer = EncodeDecodeBase.DecodeByte(data, ref index);
            ClientType = EncodeDecodeBase.DecodeUInt16(data, ref index);
            CaliDateTime = EncodeDecodeBase.DecodeBuf(data, ref index, 6);
            ADtype = EncodeDecodeBase.DecodeByte(data, ref index);
            DAtype = EncodeDecodeBase.DecodeByte(data, ref index);
            RangeType = EncodeDecodeBase.DecodeByte(data, ref index);
            SampleType = EncodeDecodeBase.DecodeByte(data, ref index);
            VolDischarge = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
