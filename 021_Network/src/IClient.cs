using System.Collections.Generic;

using Common;

namespace Network
{
    /// <summary>
    /// A connection to one server, as the WPF client (004_BTS/src/WpfBTS) holds it
    /// (RuntimeData.CurrClient, the right-menu utilities, the view models). Client implements it.
    /// </summary>
    public interface IClient
    {
        string SvrIP { get; }

        bool Connected { get; }

        Common.Version.ServerVersion SvrVersion { get; }

        string CurrUserName { get; }

        BTSCS.PacketGetPopedomResp.UserInfo UserInfo { get; }

        List<Device> LookForAllDev(DevType.type devType = 0);

        Device LookForDev(DevType.type devType, ushort sDevID);

        List<Channel> LookForChls(DevType.type devType, ushort sDevID);

        Channel LookForChl(DevType.type devType, int nDevID, int nUnitID, int nChlID);

        void SendGetAlarm(DevType.type devType, ushort sDevID, bool bClearAllDevAlarm, List<Channel> listChl);

        void SendStop(List<Channel> listChl, bool bAllowStopWhenPause);

        void SendContinue(List<Channel> listChl);

        void SendJump(List<Channel> listChl, List<int> listSubStep);

        void SendResetChlStatus(List<Channel> listChl, bool bAllow = true);
    }
}
