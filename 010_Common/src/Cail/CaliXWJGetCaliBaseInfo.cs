using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for the calibration record a board keeps.
    /// </summary>
    public class CaliXWJGetCaliBaseInfo : CaliXWJPacket
    {
        public CaliXWJGetCaliBaseInfo()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliBaseInfo)
        {
        }
    }
}
