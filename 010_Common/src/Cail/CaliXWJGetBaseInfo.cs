using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks a board for its base information.
    /// </summary>
    public class CaliXWJGetBaseInfo : CaliXWJPacket
    {
        public CaliXWJGetBaseInfo()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetBaseInfo)
        {
        }
    }
}
