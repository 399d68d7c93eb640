/*
 * Builds and parses the body of a board's configuration reply: a Result byte followed by the same
 * seventeen bytes as the request, 18 in all. EncodeBody and DecodeBody walk the fields in the same
 * order, with DecodeBody advancing index past each. Every offset is therefore one byte later than
 * in the request layout: ResistanceValue sits at bytes 13 to 16 and XWJSampleType at byte 17. The
 * reply shares its packet type with the request, so the packet type alone does not tell which
 * layout a body has.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A board's configuration, as read or set.
    /// Fields after the header: [Result byte] [readOrSet byte] [Type byte] [isMeterDev bool] [SampleRate byte] [CVDSupport byte] [LogicChlNum byte] [LogicStart byte] [DesignChlNum byte] [MultimeterVoltRange byte] [MultimeterVoltPrecision byte] [MultimeterCurrRange byte] [MultimeterCurrPrecision byte] [ResistanceValue uint] [XWJSampleType byte].
    /// </summary>
    public class CaliXWJSetDevConfigResp : CaliXWJPacket
    {
        public CaliXWJSetDevConfigResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetDevConfig)
        {
        }

        /// <summary>
        /// Status of the read or set. It comes first, before readOrSet, and is kept as the raw
        /// byte.
        /// </summary>
        public byte Result;

        public byte readOrSet;

        public byte Type;

        public bool isMeterDev;

        public byte SampleRate;

        public byte CVDSupport;

        public byte LogicChlNum;

        public byte LogicStart;

        public byte DesignChlNum;

        public byte MultimeterVoltRange;

        public byte MultimeterVoltPrecision;

        public byte MultimeterCurrRange;

        public byte MultimeterCurrPrecision;

        public uint ResistanceValue;

        public byte XWJSampleType;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, readOrSet);
            EncodeDecodeBase.EncodeValue(data, Type);
            // Written as one byte: 1 for true, 0 for false.
            EncodeDecodeBase.EncodeValue(data, (byte)(isMeterDev ? 1 : 0));
            EncodeDecodeBase.EncodeValue(data, SampleRate);
            EncodeDecodeBase.EncodeValue(data, CVDSupport);
            EncodeDecodeBase.EncodeValue(data, LogicChlNum);
            EncodeDecodeBase.EncodeValue(data, LogicStart);
            EncodeDecodeBase.EncodeValue(data, DesignChlNum);
            EncodeDecodeBase.EncodeValue(data, MultimeterVoltRange);
            EncodeDecodeBase.EncodeValue(data, MultimeterVoltPrecision);
            EncodeDecodeBase.EncodeValue(data, MultimeterCurrRange);
            EncodeDecodeBase.EncodeValue(data, MultimeterCurrPrecision);
            EncodeDecodeBase.EncodeValue(data, ResistanceValue);
            EncodeDecodeBase.EncodeValue(data, XWJSampleType);
        }

        /// <summary>
        /// Expects the Result byte at index, not readOrSet. Decoding a request body with this class
        /// would shift every field by one byte.
        /// </summary>
        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            readOrSet = EncodeDecodeBase.DecodeByte(data, ref index);
            Type = EncodeDecodeBase.DecodeByte(data, ref index);
            // Any non-zero byte decodes as true; only 0 gives false.
            isMeterDev = EncodeDecodeBase.DecodeByte(data, ref index) != 0;
            SampleRate = EncodeDecodeBase.DecodeByte(data, ref index);
            CVDSupport = EncodeDecodeBase.DecodeByte(data, ref index);
            LogicChlNum = EncodeDecodeBase.DecodeByte(data, ref index);
            LogicStart = EncodeDecodeBase.DecodeByte(data, ref index);
            DesignChlNum = EncodeDecodeBase.DecodeByte(data, ref index);
            MultimeterVoltRange = EncodeDecodeBase.DecodeByte(data, ref index);
            MultimeterVoltPrecision = EncodeDecodeBase.DecodeByte(data, ref index);
            MultimeterCurrRange = EncodeDecodeBase.DecodeByte(data, ref index);
            MultimeterCurrPrecision = EncodeDecodeBase.DecodeByte(data, ref index);
            ResistanceValue = EncodeDecodeBase.DecodeUInt32(data, ref index);
            XWJSampleType = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
