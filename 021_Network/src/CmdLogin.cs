namespace Network
{
    /// <summary>
    /// Login to the server (PacketConnect, reply 0x80); the server then sends its version (0x81).
    /// </summary>
    public class CmdLogin : CmdSingle
    {
        private PacketConnect _cmd = new PacketConnect();
        public PacketConnect Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        public CmdLogin(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.login;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
