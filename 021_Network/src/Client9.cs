using System.Collections.Generic;
using System.Linq;
using Common;

namespace Network
{
    /// <summary>
    /// The connection to a 9-series server (the WPF client's "9S" connections, RuntimeData's
    /// Clients9). It is not a Client: the callers tell the two apart (a Client is asked for its
    /// server's disk, memory and database state and reads the classic tables; a Client9 reads
    /// MySqlHelper9's). It keeps the server's devices, main channels and aux channels in its own
    /// list (ListAllChl), which its LookFor* searches; a 9-series aux channel carries the NUID of
    /// the middle machine it is on (Channel.ZwjNuid). The 9-series device protocol (login, device
    /// list, start, stop, maps ...) is not in the repo: the Send*/Start* members say so in the
    /// error log and send nothing.
    /// </summary>
    public class Client9 : IClient
    {
        private readonly object _lockListChl = new object();

        public Client9(string strSvrIP, string strPort)
        {
            SvrIP = strSvrIP;
            Port = strPort;
        }

        public string SvrIP { get; private set; }

        public string Port { get; private set; }

        /// <summary>
        /// Whether the 9-series server answers: the protocol is not in the repo, so never.
        /// </summary>
        public bool Connected
        {
            get { return false; }
        }

        public Common.Version.ServerVersion SvrVersion { get; set; }

        /// <summary>
        /// The 9-series server's version, as its database keeps it (bts902_dbver).
        /// </summary>
        public string SvrVerStr
        {
            get { return MySqlHelper9.GetSvrVersionStr(SvrIP); }
        }

        public BTSCS.PacketGetPopedomResp.UserInfo UserInfo { get; set; } = new BTSCS.PacketGetPopedomResp.UserInfo();

        /// <summary>
        /// The logged-in user's name.
        /// </summary>
        public string CurrUserName
        {
            get { return StrChg.ByteToStr(UserInfo.User, true).TrimEnd('\0'); }
        }

        /// <summary>
        /// The server's devices (Device), their main channels and their aux channels
        /// (ChlType.type.Aux), as the server reported them.
        /// </summary>
        public List<Channel> ListAllChl { get; } = new List<Channel>();

        private List<Channel> Snapshot()
        {
            lock (_lockListChl)
            {
                return ListAllChl.ToList();
            }
        }

        private static bool IsMainChl(Channel chl)
        {
            return !(chl is Device) && chl.ChlType != ChlType.type.Aux;
        }

        /// <summary>
        /// The aux channels on a middle machine (by its NUID).
        /// </summary>
        public List<Channel> LookForAuxChls(uint nZwjNuid)
        {
            return Snapshot().Where(chl => !(chl is Device) && chl.ChlType == ChlType.type.Aux && chl.ZwjNuid == nZwjNuid).ToList();
        }

        /// <summary>
        /// The devices of a type (0: all), by their uid.
        /// </summary>
        public List<Device> LookForAllDev(DevType.type devType = 0)
        {
            return Snapshot().OfType<Device>().Where(dev => devType == 0 || dev.DevType == devType)
                .OrderBy(dev => ValueValidate.MakeDevUid(dev.DevType, dev.DevID)).ToList();
        }

        public Device LookForDev(DevType.type devType, ushort sDevID)
        {
            return Snapshot().OfType<Device>().FirstOrDefault(dev => dev.DevType == devType && dev.DevID == sDevID);
        }

        /// <summary>
        /// The main channels of a device.
        /// </summary>
        public List<Channel> LookForChls(DevType.type devType, ushort sDevID)
        {
            return Snapshot().Where(chl => IsMainChl(chl) && chl.DevType == devType && chl.DevID == sDevID).ToList();
        }

        public Channel LookForChl(DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            return Snapshot().FirstOrDefault(chl => IsMainChl(chl) && chl.DevType == devType && chl.DevID == nDevID
                && chl.UnitID == nUnitID && chl.ChlID == nChlID);
        }

        private void NotSent(string strWhat, int nChlCount)
        {
            LogFile.LogErr(string.Format("Client9 {0}: {1} ({2} channels) not sent, the 9-series protocol is not in the repo", SvrIP, strWhat, nChlCount));
        }

        private static int Count(List<Channel> listChl)
        {
            return listChl == null ? 0 : listChl.Count;
        }

        public void SendGetAlarm(DevType.type devType, ushort sDevID, bool bClearAllDevAlarm, List<Channel> listChl)
        {
            NotSent("get alarm", Count(listChl));
        }

        public void SendStop(List<Channel> listChl, bool bAllowStopWhenPause)
        {
            NotSent("stop", Count(listChl));
        }

        public void SendContinue(List<Channel> listChl)
        {
            NotSent("continue", Count(listChl));
        }

        public void SendJump(List<Channel> listChl, List<int> listSubStep)
        {
            NotSent("jump", Count(listChl));
        }

        public void SendResetChlStatus(List<Channel> listChl, bool bAllow = true)
        {
            NotSent("reset channel status", Count(listChl));
        }

        /// <summary>
        /// Starts a test with the step on the channels.
        /// </summary>
        public void StartTest(Step9 step, List<Channel> listChl)
        {
            NotSent("start", Count(listChl));
        }

        /// <summary>
        /// Resets the channels' running test to the step (from its StartStepID).
        /// </summary>
        public void StartRestStep(Step9 step, List<Channel> listChl)
        {
            NotSent("reset step", Count(listChl));
        }

        /// <summary>
        /// Moves the source channel's last test to the target channel.
        /// </summary>
        public void SendMoveChl(Channel chlMoveFrom, Channel chlMoveTo)
        {
            NotSent("move", 2);
        }

        public void SendSelectDev(bool bSelect, ushort sDevID)
        {
            NotSent("select device", 0);
        }

        /// <summary>
        /// Sets a middle machine's aux channel maps.
        /// </summary>
        public void SendSetAuxChlMap(List<AuxChlMap> listMap)
        {
            NotSent("set aux channel map", listMap == null ? 0 : listMap.Count);
        }

        /// <summary>
        /// The clear-flag menu's send for 9-series channels (before their status is reset).
        /// </summary>
        public void SendSetChlDisable(List<Channel> listChl)
        {
            NotSent("set channel disable", Count(listChl));
        }
    }
}
