using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Puts a board into calibration.
    /// </summary>
    public class CaliXWJBeginCali : CaliXWJPacket
    {
        public CaliXWJBeginCali()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_BeginCali)
        {
        }
    }
}
