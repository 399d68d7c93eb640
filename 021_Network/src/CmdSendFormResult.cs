using BTSCS;

namespace Network
{
    /// <summary>
    /// Sends a formation machine its results or tray status (ProtocPLCFormationResult, reply 0x80CB).
    /// </summary>
    public class CmdSendFormResult : CmdSingle
    {
        public const ushort CMD = 0xCB;

        private PacketProto _cmd = new PacketProto(CMD, ProtocPLCFormationResult.DefaultInstance);
        public PacketProto Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        public CmdSendFormResult(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.SendFormationResult;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
