using BTSCS;

namespace Network
{
    /// <summary>
    /// Adds, changes or deletes user groups and users for the window that asked (ParentWnd).
    /// </summary>
    public class CmdSetPopedom : CmdSingle
    {
        private PacketSetPopedom _cmd = new PacketSetPopedom();
        public PacketSetPopedom Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        private object _parent;
        public object ParentWnd
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public CmdSetPopedom(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.SetPopedom;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
