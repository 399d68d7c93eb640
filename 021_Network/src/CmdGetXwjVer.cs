/*
 * Wraps a PacketGetXwjVer request as a CmdSingle command tagged CmdType.getXwjVer. SendCurrCmd
 * passes SendNetWork whatever packet Cmd holds at that moment, so fields set on Cmd before sending
 * go out.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for a lower machine's version.
    /// </summary>
    public class CmdGetXwjVer : CmdSingle
    {
        private PacketGetXwjVer _cmd = new PacketGetXwjVer();
        public PacketGetXwjVer Cmd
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

        public CmdGetXwjVer(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.getXwjVer;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
