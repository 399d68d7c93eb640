/*
 * Builds and sends a single version-info request (packet code 524) to one device; the request
 * body, device type and device ID come from properties that must be set before sending.
 */
using BTSPLUS;
using Common;

namespace Network
{
    public class CmdGetVersionInfoPlus : CmdSingle
    {
        private TPacketGetVersionInfo _cmd = TPacketGetVersionInfo.DefaultInstance;
        public TPacketGetVersionInfo Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        private DevType.type _devType;
        public DevType.type DeviceType
        {
            get { return _devType; }
            set { _devType = value; }
        }
        
        private ushort _devID;
        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        private object _parent;
        public object Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public CmdGetVersionInfoPlus(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType= CmdType.GetVersionInfo;
        }

        protected override void SendCurrCmd()
        {
            // The packet is built anew each time this runs, so the current Cmd, DeviceType and
            // DevID values are used; the enum device type is narrowed to a byte for the header.
            PacketPlus packet = new PacketPlus(524, _cmd);
            packet.DevType = (byte)_devType;
            packet.DevID = _devID;
            SendNetWork.SendCmd(packet);
        }

    }
}
