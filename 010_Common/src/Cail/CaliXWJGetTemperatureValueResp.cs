/*
 * Carries a board's temperature limits, precision and sensor kind. EncodeBody and DecodeBody walk
 * the same five fields in the same order, 11 bytes in all (1 + 4 + 4 + 1 + 1).
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The temperature limits, precision and sensor kind of a board.
    /// Fields after the header: [Result byte] [MaxTemperatureLimit int] [MinTemperatureLimit int] [TemperaturePrecision byte] [TemperatureType byte].
    /// </summary>
    public class CaliXWJGetTemperatureValueResp : CaliXWJPacket
    {
        public CaliXWJGetTemperatureValueResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetTemperatureValue)
        {
        }

        public byte Result;

        public int MaxTemperatureLimit;

        public int MinTemperatureLimit;

        public byte TemperaturePrecision;

        public byte TemperatureType;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            EncodeDecodeBase.EncodeValue(data, MaxTemperatureLimit);
            EncodeDecodeBase.EncodeValue(data, MinTemperatureLimit);
            EncodeDecodeBase.EncodeValue(data, TemperaturePrecision);
            EncodeDecodeBase.EncodeValue(data, TemperatureType);
        }

        /// <summary>
        /// Must mirror EncodeBody. The limits are read as signed 32-bit values and the last two as
        /// single bytes, so swapping precision and type here would silently exchange them.
        /// </summary>
        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            MaxTemperatureLimit = EncodeDecodeBase.DecodeInt32(data, ref index);
            MinTemperatureLimit = EncodeDecodeBase.DecodeInt32(data, ref index);
            TemperaturePrecision = EncodeDecodeBase.DecodeByte(data, ref index);
            TemperatureType = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
