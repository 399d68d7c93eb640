// Stands in for the Windows firewall's local policy (INetFwPolicy of HNetCfg.FwMgr): its current profile.
using NetFwTypeLib;

namespace HNetCfg
{
    public class FwPolicy : INetFwPolicy
    {
        private readonly FwProfile _currentProfile = new FwProfile();

        public INetFwProfile CurrentProfile
        {
            get { return _currentProfile; }
        }
    }
}
