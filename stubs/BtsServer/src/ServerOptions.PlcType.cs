// Stands in for the BtsServer service's settings: the type of the line PLC behind the device (--plc-type), which
// decides the layout the server relays the PLC's status in.
using System;
using Common;

namespace BtsServer
{
    public partial class ServerOptions
    {
        /// <summary>
        /// The line PLC's type (a Device.PlcType name or number): MiniCell (status 0x80CA in the
        /// MiniCell layout) unless given; PLC_TSC750_N2 and PLC_SOC are relayed as the N2 bed
        /// status (0x80C5), PLC_AutoLine_M2 as 0x80CA in the M2AU layout.
        /// </summary>
        public Device.PlcType PlcType = Device.PlcType.MiniCell;

        private static Device.PlcType ParsePlcType(string value)
        {
            Device.PlcType t;
            if (Enum.TryParse(value, false, out t) && Enum.IsDefined(typeof(Device.PlcType), t))
            {
                return t;
            }
            throw new ArgumentException("unknown PLC type " + value);
        }
    }
}
