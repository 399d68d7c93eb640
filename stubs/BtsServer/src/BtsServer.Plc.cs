// Stands in for the BtsServer service: the PLC status push (0x80CA) to every logged-in client.
using BTSCS;

namespace BtsServer
{
    public partial class BtsServer
    {
        public void PushPlcStatus()
        {
            ProtocPLCStatus status;
            lock (Device)
            {
                status = Device.BuildPlcStatus();
            }
            foreach (SvrSession s in SessionsNow())
            {
                if (s.LoggedIn)
                {
                    s.SendPlcStatus(status);
                }
            }
        }
    }
}
