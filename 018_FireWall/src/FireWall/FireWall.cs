using System;

namespace FireWall
{
    using NetFwTypeLib;

    public class FireWall
    {
        ///<summary>
        ///返回防火墙管理接口
        ///</summary>
        private static NetFwTypeLib.INetFwMgr GetFirewallManager()
        {
            // Creates the firewall manager from its COM class id; "as" yields null instead of
            // throwing if the object does not implement INetFwMgr.
            // Without COM (Mono) the class of that name beside the program (stubs/HNetCfg) stands in.
            return Activator.CreateInstance(Type.GetType("HNetCfg.FwMgr, HNetCfg") ?? Type.GetTypeFromCLSID(new Guid("{304CE942-6E39-40D8-943A-B913C40C9CD4}"))) as NetFwTypeLib.INetFwMgr;
        }

        /// <summary>
        ///开启防火墙
        /// </summary>
        public static void OpenFireWall()
        {
            INetFwMgr netFwMgr = GetFirewallManager();
            // Writes only when the current profile is off, so an already-enabled firewall is left
            // untouched.
            if (!netFwMgr.LocalPolicy.CurrentProfile.FirewallEnabled)
            {
                netFwMgr.LocalPolicy.CurrentProfile.FirewallEnabled = true;
            }
        }

        ///<summary>
        ///添加防火墙授权例外程序等
        ///</summary>
        ///<param name="strProcessName">被授权的应用程序名</param>
        ///<param name="strApplicationPath">程序完整路径名</param>
        ///<param name="scope">漏洞授权应用范围</param>
        ///<param name="ipVersion">IP类型</param>
        public static bool AuthFireWall(string strProcessName, string strApplicationPath, int scope, int ipVersion)
        {
            try
            {
                // Each call builds a new authorization object; Add registers it in the current
                // profile only.
                INetFwAuthorizedApplication NetFwApp = Activator.CreateInstance(Type.GetType("HNetCfg.FwAuthorizedApplication, HNetCfg") ?? Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication")) as INetFwAuthorizedApplication;
                NetFwApp.Name = strProcessName;
                NetFwApp.ProcessImageFileName = strApplicationPath;
                // The casts do no range check. Scope 1 becomes NET_FW_SCOPE_LOCAL_SUBNET and
                // ipVersion 2 becomes NET_FW_IP_VERSION_ANY.
                NetFwApp.Scope = (NET_FW_SCOPE_)scope;
                NetFwApp.IpVersion = (NET_FW_IP_VERSION_)ipVersion;
                // Every property must be set before Add, because the object is handed to the
                // profile as it stands at that point.
                NetFwApp.Enabled = true;
                INetFwMgr netFwMgr = GetFirewallManager();
                netFwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(NetFwApp);
                return true;
            }
            catch (Exception ex)
            {
                // Rewraps any COM or cast failure, so callers see only this exception type, never
                // a false return.
                throw new Exception("添加防火墙例外失败 " + ex.Message);
            }
        }
    }
}
