/*
 * Wraps a PacketGetZwjSn request as a CmdSingle command tagged CmdType.GetZwjSn. SendCurrCmd
 * passes SendNetWork whatever packet Cmd holds at that moment, so fields set on Cmd before sending
 * go out.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for a transfer board's serial number.
    /// </summary>
    public class CmdGetZwjSn : CmdSingle
    {
        private PacketGetZwjSn _cmd = new PacketGetZwjSn();
        public PacketGetZwjSn Cmd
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

        public CmdGetZwjSn(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetZwjSn;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
