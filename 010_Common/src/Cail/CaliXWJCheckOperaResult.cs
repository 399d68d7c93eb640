using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks whether the board's last operation has finished.
    /// </summary>
    public class CaliXWJCheckOperaResult : CaliXWJPacket
    {
        public CaliXWJCheckOperaResult()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_CheckOperaResult)
        {
        }
    }
}
