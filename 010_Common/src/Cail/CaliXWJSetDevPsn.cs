using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Sets the product serial number of a board.
    /// </summary>
    public class CaliXWJSetDevPsn : CaliXWJPacket
    {
        public CaliXWJSetDevPsn()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetDevPsn)
        {
        }
    }
}
