using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Sets the calibration tool's mode, reference and range.
    /// Fields after the header: [VolRef byte] [CalMode byte] [range byte].
    /// </summary>
    public class CaliXWJSetToolMode : CaliXWJPacket
    {
        public CaliXWJSetToolMode()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetToolMode)
        {
        }

        public byte VolRef;

        public byte CalMode;

        public byte range;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, VolRef);
            EncodeDecodeBase.EncodeValue(data, CalMode);
            EncodeDecodeBase.EncodeValue(data, range);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            VolRef = EncodeDecodeBase.DecodeByte(data, ref index);
            CalMode = EncodeDecodeBase.DecodeByte(data, ref index);
            range = EncodeDecodeBase.DecodeByte(data, ref index);
        }
    }
}
