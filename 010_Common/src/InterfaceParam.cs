using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The settings of a communication box's port (CAN or RS485): which settings there are, and
    /// the values the settings window offers for the baud rate and the check bit.
    /// </summary>
    public class InterfaceParam
    {
        /// <summary>
        /// A port's settings: baud rate, packing length (frames or bytes), packing time (ms), and
        /// for RS485 the data bits, check bit and stop bits.
        /// </summary>
        public enum Type
        {
            BAUD = 0,
            BULIDLEN,
            BULIDTIME,
            DATABIT,
            CHECKBIT,
            STOPBIT,
        }

        /// <summary>
        /// The RS485 check bit.
        /// </summary>
        public enum CheckType
        {
            NONE = 0,
            ODD,
            EVEN,
        }

        /// <summary>
        /// The CAN baud rates offered (bit/s).
        /// </summary>
        public static readonly List<uint> CanDefaultBaud = new List<uint>
        {
            5000, 10000, 20000, 50000, 100000, 125000, 250000, 500000, 800000, 1000000
        };

        /// <summary>
        /// The RS485 baud rates offered (bit/s).
        /// </summary>
        public static readonly List<uint> Rs485DefaultBaud = new List<uint>
        {
            1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200
        };

        /// <summary>
        /// The RS485 check bits offered.
        /// </summary>
        public static readonly List<CheckType> Rs485DefaultCheckBit = new List<CheckType>
        {
            CheckType.NONE, CheckType.ODD, CheckType.EVEN
        };
    }
}
