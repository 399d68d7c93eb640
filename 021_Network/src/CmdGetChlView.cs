/*
 * Holds a channel-view request packet and the caller's object (Parent); SendCurrCmd passes that
 * packet to SendNetWork.SendCmd.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for a device's channel view for the window that wants it (Parent).
    /// </summary>
    public class CmdGetChlView : CmdSingle
    {
        private PacketGetChlView _cmd = new PacketGetChlView();
        public PacketGetChlView Cmd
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

        public CmdGetChlView(OnLineInterface netWork, object parent)
            : base(netWork)
        {
            _currCmdType = CmdType.GetChlView;
            // Parent is stored on the command object, not written into the packet that SendCurrCmd
            // sends.
            _parent = parent;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
