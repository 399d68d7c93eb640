// Stands in for a Windows firewall profile (INetFwProfile): whether the firewall is on, and the
// programs it lets through.
using NetFwTypeLib;

namespace HNetCfg
{
    public class FwProfile : INetFwProfile
    {
        private readonly FwAuthorizedApplications _authorizedApplications = new FwAuthorizedApplications();

        public bool FirewallEnabled { get; set; }

        // Mono's type loader wants the interface's placeholders for the library's members it leaves out.
        public virtual void _VtblGap1_1() { }

        public virtual void _VtblGap2_10() { }

        public INetFwAuthorizedApplications AuthorizedApplications
        {
            get { return _authorizedApplications; }
        }
    }
}
