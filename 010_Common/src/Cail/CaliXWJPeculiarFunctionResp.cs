using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The special functions a board has, one bit each of a 32-bit word after the result: bit 0 high
    /// precision, 1 reversed voltage, 2 special voltage source, 3 24-bit high precision, 4 its
    /// compatibility mode, 5 DV copies CV, 6 DC copies CC, 7 reduced data content.
    /// </summary>
    public class CaliXWJPeculiarFunctionResp : CaliXWJPacket
    {
        public CaliXWJPeculiarFunctionResp()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_PECULIAR_FUNCTION)
        {
        }

        public byte Result;

        public bool HighPrecision;

        public bool ReversedVolt;

        public bool SpecVoltSource;

        public bool HighPrecision_24;

        public bool HighPrecision_24_CompatibilityPrecision;

        public bool DVCopyCV;

        public bool DCCopyCC;

        public bool ReducedXwjDateContent;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Result);
            bool[] flags = Flags();
            uint word = 0;
            for (int i = 0; i < flags.Length; i++)
            {
                if (flags[i])
                {
                    word |= 1u << i;
                }
            }
            EncodeDecodeBase.EncodeValue(data, word);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            Result = EncodeDecodeBase.DecodeByte(data, ref index);
            uint word = EncodeDecodeBase.DecodeUInt32(data, ref index);
            HighPrecision = (word & 0x01) != 0;
            ReversedVolt = (word & 0x02) != 0;
            SpecVoltSource = (word & 0x04) != 0;
            HighPrecision_24 = (word & 0x08) != 0;
            HighPrecision_24_CompatibilityPrecision = (word & 0x10) != 0;
            DVCopyCV = (word & 0x20) != 0;
            DCCopyCC = (word & 0x40) != 0;
            ReducedXwjDateContent = (word & 0x80) != 0;
        }

        private bool[] Flags()
        {
            return new bool[] { HighPrecision, ReversedVolt, SpecVoltSource, HighPrecision_24, HighPrecision_24_CompatibilityPrecision, DVCopyCV, DCCopyCC, ReducedXwjDateContent };
        }
    }
}
