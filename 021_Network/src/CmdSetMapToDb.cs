/*
 * Runs a two-step exchange as one CmdToSvr command. The first send carries the delete packet, and
 * SendNextCmd, called on its reply, flips _isSetting and sends the set packet. SendCmd and
 * ResendCmd both send whichever packet the current step holds and stamp LastSendTime. SendCmd
 * restarts ResendTimes at 0, while ResendCmd counts up.
 */
using System;
using BTSCS;

namespace Network
{
    /// <summary>
    /// Stores a device's new channel map: first deletes the old entries (CmdDelMap), then, on
    /// its reply, stores the new ones (CmdSetMap).
    /// </summary>
    public class CmdSetMapToDb : CmdToSvr
    {
        private PacketDelChlMap _cmdDelMap = new PacketDelChlMap();
        public PacketDelChlMap CmdDelMap
        {
            get { return _cmdDelMap; }
            set { _cmdDelMap = value; }
        }

        private PacketSetChlMapDb _cmdSetMap = new PacketSetChlMapDb();
        public PacketSetChlMapDb CmdSetMap
        {
            get { return _cmdSetMap; }
            set { _cmdSetMap = value; }
        }

        /// <summary>
        /// False until SendNextCmd first runs, then true for good. It picks the packet SendCurrCmd
        /// sends, so a resend repeats the current step.
        /// </summary>
        private bool _isSetting;

        public CmdSetMapToDb(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.SetMapTodb;
        }

        private void SendCurrCmd()
        {
            if (_isSetting)
            {
                SendNetWork.SendCmd(_cmdSetMap);
            }
            else
            {
                SendNetWork.SendCmd(_cmdDelMap);
            }
        }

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
            // On the second reply there is no further step, so returning false tells the caller
            // the command is done.
            if (_isSetting)
            {
                return false;
            }
            _isSetting = true;
            SendCmd();
            return true;
        }
    }
}
