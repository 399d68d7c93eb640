using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for the versions of a device or of the one that ran a test.
    /// </summary>
    public class CmdGetVersionInfo : CmdSingle
    {
        private PacketGetVersionInfo _cmd = new PacketGetVersionInfo();
        public PacketGetVersionInfo Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        private object _parent;
        public object Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public CmdGetVersionInfo(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetVersionInfo;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
