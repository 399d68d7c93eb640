using System;

namespace Common.ExternalAdapter
{
    /// <summary>
    /// A device an adapter converter can serve: the server (by IP) it hangs on, its type and ID,
    /// and the adapter kind it is set up with (NULL: none yet).
    /// </summary>
    public class AdapterDevItem
    {
        public AdapterDevItem(string svrIP, DevType.type devType, ushort devID, DevType.AdapterTypes adapterType)
        {
            SvrIP = svrIP;
            DevTypee = devType;
            DevID = devID;
            AdapterType = adapterType;
        }

        public string SvrIP { get; set; }

        public DevType.type DevTypee { get; set; }

        public ushort DevID { get; set; }

        public DevType.AdapterTypes AdapterType { get; set; }
    }
}
