/*
 * Wraps the transfer-board IP query in a single command, tagging it as GetZwjIP and sending Cmd
 * through the network link when SendCurrCmd runs.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for a transfer board's IP addresses.
    /// </summary>
    public class CmdGetIP : CmdSingle
    {
        private PacketGetIP _cmd = new PacketGetIP();
        public PacketGetIP Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        /// <summary>
        /// An untyped reference the caller can attach to the command.
        /// </summary>
        private object _parent;
        public object Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public CmdGetIP(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetZwjIP;
        }

        protected override void SendCurrCmd()
        {
            // Sends the packet as it stands at the time of the call.
            SendNetWork.SendCmd(_cmd);
        }
    }
}
