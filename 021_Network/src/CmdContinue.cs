/*
 * Wraps a continue packet in a single command: the constructor marks the command type, and
 * SendCurrCmd hands Cmd to the network link.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// Continues the channels of a unit.
    /// </summary>
    public class CmdContinue : CmdSingle
    {
        private PacketContinue _cmd = new PacketContinue();
        public PacketContinue Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        public CmdContinue(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.Continue;
        }

        protected override void SendCurrCmd()
        {
            // Sends whatever Cmd holds when this runs, so its fields must be set first.
            SendNetWork.SendCmd(_cmd);
        }
    }
}
