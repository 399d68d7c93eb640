using System;

namespace Common
{
    /// <summary>
    /// A port of a communication box.
    /// </summary>
    public class CommInterface
    {
        /// <summary>
        /// The port kinds: CAN, and the serial (RS485) port, which the code names both RS485 and
        /// Serial (one number).
        /// </summary>
        public enum Type
        {
            CAN = 0,
            RS485 = 1,
            Serial = 1,
        }
    }
}
