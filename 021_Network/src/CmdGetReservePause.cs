using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for a channel's reserved pause (ProtocGetReserveStop82, reply 0x80D3).
    /// </summary>
    public class CmdGetReservePause : CmdSingle
    {
        public const ushort CMD = 0xD3;

        private PacketProto _cmd = new PacketProto(CMD, ProtocGetReserveStop82.DefaultInstance);
        public PacketProto Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        /// <summary>
        /// Whoever asked (the API manager that waits for the answer); handed back with the reply.
        /// </summary>
        public object Parent { get; set; }

        public CmdGetReservePause(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.getReservePause;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
