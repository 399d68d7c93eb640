/*
 * Wraps a PacketResetChlStatus request as a CmdSingle command tagged CmdType.ResetChlStutus.
 * SendCurrCmd sends whatever packet Cmd holds when it runs, so replacing Cmd changes what goes
 * out.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// Resets the status of the channels of a unit.
    /// </summary>
    public class CmdResetChlStatus : CmdSingle
    {
        private PacketResetChlStatus _cmd = new PacketResetChlStatus();
        public PacketResetChlStatus Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        public CmdResetChlStatus(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.ResetChlStutus;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
