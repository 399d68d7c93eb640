using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Takes a board out of calibration.
    /// </summary>
    public class CaliXWJEndCali : CaliXWJPacket
    {
        public CaliXWJEndCali()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_EndCali)
        {
        }
    }
}
