using System.Collections.Generic;
using Common;

namespace Network
{
    /// <summary>
    /// What a queued command (CmdToSvr) sends its packets through: the connection to one server
    /// (OnLineEx).
    /// </summary>
    public interface OnLineInterface
    {
        bool SendCmd(Packet packet);

        void SendStop(List<Channel> listChl, bool bAllowStopWhenPause);

        void UpdateDevice(byte btDevType, ushort sDevID);
    }
}
