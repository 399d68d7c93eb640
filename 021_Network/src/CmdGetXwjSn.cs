/*
 * Wraps the lower-machine serial query in a single command, tagging it as GetXwjSn and sending Cmd
 * through the network link when SendCurrCmd runs.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for the lower machines' serial information.
    /// </summary>
    public class CmdGetXwjSn : CmdSingle
    {
        private PacketGetXwjSn _cmd = new PacketGetXwjSn();
        public PacketGetXwjSn Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        /// <summary>
        /// An untyped caller object kept alongside the command.
        /// </summary>
        private object _parent;
        public object Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public CmdGetXwjSn(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetXwjSn;
        }

        protected override void SendCurrCmd()
        {
            // Cmd is sent as it is set at the time of the call; replacing Cmd before then changes
            // what goes out.
            SendNetWork.SendCmd(_cmd);
        }
    }
}
