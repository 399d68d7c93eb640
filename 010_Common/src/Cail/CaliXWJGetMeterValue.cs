using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks the calibration tool's meter for its reading.
    /// </summary>
    public class CaliXWJGetMeterValue : CaliXWJPacket
    {
        public CaliXWJGetMeterValue()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetMeterValue)
        {
        }
    }
}
