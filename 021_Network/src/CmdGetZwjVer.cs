/*
 * Wraps a PacketGetZwjVer request as a CmdSingle command tagged CmdType.getZwjVer. SendCurrCmd
 * passes SendNetWork whatever packet Cmd holds at that moment, so fields set on Cmd before sending
 * go out.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for a transfer board's version.
    /// </summary>
    public class CmdGetZwjVer : CmdSingle
    {
        private PacketGetZwjVer _cmd = new PacketGetZwjVer();
        public PacketGetZwjVer Cmd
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

        public CmdGetZwjVer(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.getZwjVer;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
