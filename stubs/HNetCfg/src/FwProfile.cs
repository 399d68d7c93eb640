// Stands in for a Windows firewall profile (INetFwProfile): whether the firewall is on, and the
// programs it lets through.
using NetFwTypeLib;

namespace HNetCfg
{
    public class FwProfile : INetFwProfile
    {
        private readonly FwAuthorizedApplications _authorizedApplications = new FwAuthorizedApplications();

        public bool FirewallEnabled { get; set; }

        public INetFwAuthorizedApplications AuthorizedApplications
        {
            get { return _authorizedApplications; }
        }
    }
}
