using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks which special functions a board has.
    /// </summary>
    public class CaliXWJPeculiarFunction : CaliXWJPacket
    {
        public CaliXWJPeculiarFunction()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_PECULIAR_FUNCTION)
        {
        }
    }
}
