// Stands in for a Windows firewall profile's authorized programs (INetFwAuthorizedApplications),
// kept in memory: a program added again (the same image file) replaces its earlier entry.
using System;
using System.Collections;
using System.Collections.Generic;
using NetFwTypeLib;

namespace HNetCfg
{
    public class FwAuthorizedApplications : INetFwAuthorizedApplications
    {
        private readonly List<INetFwAuthorizedApplication> _apps = new List<INetFwAuthorizedApplication>();

        // Mono's type loader wants the interface's placeholders for the library's members it leaves out.
        public virtual void _VtblGap1_1() { }

        public void Add(INetFwAuthorizedApplication app)
        {
            lock (_apps)
            {
                _apps.RemoveAll(a => string.Equals(a.ProcessImageFileName, app.ProcessImageFileName, StringComparison.OrdinalIgnoreCase));
                _apps.Add(app);
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (_apps)
            {
                return _apps.ToArray().GetEnumerator();
            }
        }
    }
}
