using System;
using Common;

namespace Network
{
    public partial class NetEvent
    {
        /// <summary>
        /// The device's result code of a reply event (sent as the first message, Msg1).
        /// </summary>
        public int Result
        {
            get { return Msg1 is IConvertible ? Convert.ToInt32(Msg1) : 0; }
        }

        /// <summary>
        /// DevType as the device-type enum.
        /// </summary>
        public DevType.type DevTypee
        {
            get { return (DevType.type)DevType; }
        }
    }
}
