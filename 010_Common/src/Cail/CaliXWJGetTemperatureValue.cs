using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Asks for the temperature limits, precision and sensor kind of a board.
    /// </summary>
    public class CaliXWJGetTemperatureValue : CaliXWJPacket
    {
        public CaliXWJGetTemperatureValue()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_GetTemperatureValue)
        {
        }
    }
}
