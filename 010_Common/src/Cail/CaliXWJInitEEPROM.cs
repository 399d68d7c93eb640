using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// Clears the calibration memory of a board.
    /// </summary>
    public class CaliXWJInitEEPROM : CaliXWJPacket
    {
        public CaliXWJInitEEPROM()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_InitEEPROM)
        {
        }
    }
}
