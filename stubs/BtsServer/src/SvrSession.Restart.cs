// Stands in for the BtsServer service: the middle machine's restart that the device tree's menu
// asks (Network.Client.SendRestartZwj, Plus command 535 for the newer device types).
using BTSPLUS;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        /// <summary>
        /// A restart of the served device's middle machine is counted and answered; a device the
        /// stand-in does not serve is offline.
        /// </summary>
        private ProtoInterface OnRestartZwj(PacketPlus req, ref uint result)
        {
            if (!IsOurs(req))
            {
                result = (uint)Packet.TError.DevOffline;
                return null;
            }
            Dev.Restarts++;
            _server.Log("middle machine {0}-{1} restarted", Dev.DevType, Dev.DevID);
            return TRespRestart.CreateBuilder().Build();
        }
    }
}
