using System;

namespace Network
{
    /// <summary>
    /// A command of one packet: SendCurrCmd sends it, a successful reply ends it.
    /// </summary>
    public abstract class CmdSingle : CmdToSvr
    {
        protected CmdSingle(OnLineInterface netWork)
            : base(netWork)
        {
        }

        protected abstract void SendCurrCmd();

        public override void SendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;
            ResendTimes += 1;
        }

        public override bool SendNextCmd()
        {
            return false;
        }
    }
}
