using System.Collections.Generic;
using System.Linq;

using Common;
using Network;

namespace Upgrade
{
    /// <summary>
    /// Upgrades the lower machines of several devices of one type: the devices named, or, with no
    /// list, every device of that type the client knows, online or not.
    /// </summary>
    public class XwjUpdateAllEx : XwjUpdateAll
    {
        public XwjUpdateAllEx(Client client, Common.DevType.type devType, List<ushort> listDevID)
            : base(client, devType, listDevID ?? client.LookForAllDev(devType).Select(d => d.DevID).ToList())
        {
        }
    }
}
