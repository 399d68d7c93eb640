// Stands in for a Windows firewall authorized program, COM class HNetCfg.FwAuthorizedApplication
// (INetFwAuthorizedApplication): the program, the addresses it may be reached from, and whether the
// rule is on.
using System.Runtime.InteropServices;
using NetFwTypeLib;

namespace HNetCfg
{
    [ProgId("HNetCfg.FwAuthorizedApplication")]
    public class FwAuthorizedApplication : INetFwAuthorizedApplication
    {
        public string Name { get; set; }

        public string ProcessImageFileName { get; set; }

        public NET_FW_IP_VERSION_ IpVersion { get; set; }

        public NET_FW_SCOPE_ Scope { get; set; }

        public bool Enabled { get; set; }

        // Mono's type loader wants the interface's placeholders for the library's members it leaves out.
        public virtual void _VtblGap1_2() { }
    }
}
