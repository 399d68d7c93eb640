using System.Collections.Generic;
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// Asks for a device's sound and light alarms, to clear them: all of them (IsClearAllAlarm),
    /// or those of the channels in ListChl.
    /// </summary>
    public class CmdGetAlarm : CmdSingle
    {
        private PacketGetAlarm _cmd = new PacketGetAlarm();
        public PacketGetAlarm Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        private bool _isClearAllAlarm;
        public bool IsClearAllAlarm
        {
            get { return _isClearAllAlarm; }
            set { _isClearAllAlarm = value; }
        }

        private List<Channel> _listChl = new List<Channel>();
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public CmdGetAlarm(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetAlarm;
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(_cmd);
        }
    }
}
