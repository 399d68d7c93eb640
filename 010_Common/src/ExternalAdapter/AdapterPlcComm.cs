using System;

namespace Common.ExternalAdapter
{
    /// <summary>
    /// How a converter reaches one PLC of the adapter: its IP, port and device address.
    /// </summary>
    public class AdapterPlcComm
    {
        public string Ip { get; set; } = "";

        public string Port { get; set; } = "";

        public string DevAddr { get; set; } = "";

        public AdapterPlcComm Clone()
        {
            return (AdapterPlcComm)MemberwiseClone();
        }
    }
}
