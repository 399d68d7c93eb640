using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for an auxiliary channel's voltage and temperature.
    /// </summary>
    public class CaliXWJGetAucChannelValue : CaliXWJPacket
    {
        public CaliXWJGetAucChannelValue()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetAucChannelValue)
        {
        }
    }
}
