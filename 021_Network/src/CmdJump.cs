using BTSCS;

namespace Network
{
    /// <summary>
    /// Moves the channels of a unit to a step.
    /// </summary>
    public class CmdJump : CmdSingle
    {
        private PacketJump _cmd = new PacketJump();
        public PacketJump Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        public CmdJump(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.Jump;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
