using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Opens the calibration session with a board.
    /// </summary>
    public class CaliXWJConnect : CaliXWJPacket
    {
        public CaliXWJConnect()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_ConnectReq)
        {
        }
    }
}
