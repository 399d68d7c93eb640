/*
 * Wraps a PacketGetZwjSnEx request as a CmdSingle command tagged CmdType.GetZwjSnEx. SendCurrCmd
 * passes SendNetWork whatever packet Cmd holds at that moment, so fields set on Cmd before sending
 * go out.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for a transfer board's serial information.
    /// </summary>
    public class CmdGetZwjSnEx : CmdSingle
    {
        private PacketGetZwjSnEx _cmd = new PacketGetZwjSnEx();
        public PacketGetZwjSnEx Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        /// <summary>
        /// Kept for callers. Nothing here reads it.
        /// </summary>
        private object _parent;
        public object Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public CmdGetZwjSnEx(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetZwjSnEx;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
