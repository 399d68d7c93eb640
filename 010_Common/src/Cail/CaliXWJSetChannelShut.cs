using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Stops a channel's output.
    /// </summary>
    public class CaliXWJSetChannelShut : CaliXWJPacket
    {
        public CaliXWJSetChannelShut()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetChannelShut)
        {
        }
    }
}
