// Stands in for the Windows firewall manager, COM class HNetCfg.FwMgr
// ({304CE942-6E39-40D8-943A-B913C40C9CD4}): its local policy, one for the machine.
using System.Runtime.InteropServices;
using NetFwTypeLib;

namespace HNetCfg
{
    [Guid("304CE942-6E39-40D8-943A-B913C40C9CD4"), ProgId("HNetCfg.FwMgr")]
    public class FwMgr : INetFwMgr
    {
        private static readonly FwPolicy _localPolicy = new FwPolicy();

        public INetFwPolicy LocalPolicy
        {
            get { return _localPolicy; }
        }
    }
}
