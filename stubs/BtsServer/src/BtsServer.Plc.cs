// Stands in for the BtsServer service: the PLC status push (0x80CA; 0x80C5, the bed status, for an N2 PLC) to
// every logged-in client.
using BTSCS;

namespace BtsServer
{
    public partial class BtsServer
    {
        public void PushPlcStatus()
        {
            ProtocPLCStatus status = null;
            ProtocBonStatus81 bon = null;
            lock (Device)
            {
                if (Device.IsN2Plc)
                {
                    bon = Device.BuildBonStatus81();
                }
                else
                {
                    status = Device.BuildPlcStatus();
                }
            }
            foreach (SvrSession s in SessionsNow())
            {
                if (s.LoggedIn)
                {
                    if (bon != null)
                    {
                        s.SendBonStatus(bon);
                    }
                    else
                    {
                        s.SendPlcStatus(status);
                    }
                }
            }
        }
    }
}
