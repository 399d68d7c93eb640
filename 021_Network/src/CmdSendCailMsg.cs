using BTSCS;
using Common;
using Common.Cail;
using BTSPLUS;

namespace Network
{
    /// <summary>
    /// A calibration frame for the calibration boards, relayed by the server to the device's
    /// middle machine: a ProtocCali in an extended command (0xE7, reply 0x80E7) for the older
    /// devices, a TPacketCali in a Plus command for the Plus devices (type 27 and up). The Plus
    /// command is numbered 0x220; its answer comes back as the extended reply 0x8220 (command
    /// byte 255), so it does not meet the Plus notification 544 (TPlusCmdUpdateXwjProgress), which
    /// comes with command byte 127. The frame's message (range, segment, what it sets) rides
    /// along in cailMessage so the reply can be matched to it.
    /// </summary>
    public class CmdSendCailMsg : CmdSingle
    {
        public const ushort CmdCali = 0xE7;
        public const ushort CmdCaliPlus = 0x220;

        /// <summary>
        /// The device types from which the Plus command is used.
        /// </summary>
        public const int PlusDevTypeMin = 27;

        private readonly DevType.type _devType;

        private PacketProto _cmd = new PacketProto(CmdCali, ProtocCali.DefaultInstance);
        public PacketProto Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        private PacketPlus _cmdPlus = new PacketPlus(CmdCaliPlus, TPacketCali.DefaultInstance);
        public PacketPlus CmdPlus
        {
            get { return _cmdPlus; }
            set { _cmdPlus = value; }
        }

        public CailMessage cailMessage;

        public CmdSendCailMsg(OnLineInterface netWork, DevType.type devType)
            : base(netWork)
        {
            _devType = devType;
            _currCmdType = CmdType.ResponseSuccessResol;
        }

        protected override void SendCurrCmd()
        {
            if ((int)_devType >= PlusDevTypeMin)
            {
                SendNetWork.SendCmd(_cmdPlus);
            }
            else
            {
                SendNetWork.SendCmd(_cmd);
            }
        }
    }
}
