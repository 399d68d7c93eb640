using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Sets the voltage (display units) the calibration tool's source puts out.
    /// Fields after the header: [Voltage uint] [PwrSrcType byte].
    /// </summary>
    public class CaliXWJSetToolOutPutVoltage : CaliXWJPacket
    {
        public CaliXWJSetToolOutPutVoltage()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetToolOutPutVoltage)
        {
        }

        public uint Voltage;

        public byte PwrSrcType;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Voltage);
            EncodeDecodeBase.EncodeValue(data, PwrSrcType);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Voltage = EncodeDecodeBase.DecodeUInt32(data, ref index);
            PwrSrcType = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
