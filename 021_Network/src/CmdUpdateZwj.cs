using System;
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// Updates a transfer board's (ZWJ) program: asks to update, sends the image in blocks of BlockSize bytes,
    /// one per reply, then ends the update.
    /// </summary>
    public class CmdUpdateZwj : CmdToSvr
    {
        /// <summary>
        /// Image bytes per block.
        /// </summary>
        public const int BlockSize = 1000;

        private byte _devType;
        public byte DevType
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

        private List<byte> _listData = new List<byte>();
        /// <summary>
        /// The program image.
        /// </summary>
        public List<byte> ListData
        {
            get { return _listData; }
        }

        /// <summary>
        /// -1 while asking to update, then the block on the wire, PacketCount when ending, and
        /// PacketCount + 2 once the end is answered (the request, every block and the end: all
        /// PacketCount + 2 packets answered), which the upgrade windows wait for (index above
        /// PacketCount + 1).
        /// </summary>
        private int _packetIndex = -1;
        public int PacketIndex
        {
            get { return _packetIndex; }
        }

        public int PacketCount
        {
            get { return (_listData.Count + BlockSize - 1) / BlockSize; }
        }

        public CmdUpdateZwj(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.UpdateZwj;
        }

        private void SendCurrCmd()
        {
            PacketUpdateZwj packet = new PacketUpdateZwj();
            packet.DevType = _devType;
            packet.DevID = _devID;
            packet.PacketCount = (ushort)PacketCount;
            if (_packetIndex < 0)
            {
                packet.UpdateCmdType = PacketUpdateZwj.type.requestUpdate;
            }
            else if (_packetIndex >= PacketCount)
            {
                packet.UpdateCmdType = PacketUpdateZwj.type.requestExit;
                packet.PacketIndex = (ushort)PacketCount;
            }
            else
            {
                packet.UpdateCmdType = PacketUpdateZwj.type.updateData;
                packet.PacketIndex = (ushort)_packetIndex;
                int start = _packetIndex * BlockSize;
                packet.Data = _listData.GetRange(start, Math.Min(BlockSize, _listData.Count - start)).ToArray();
            }
            SendNetWork.SendCmd(packet);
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
            if (_packetIndex >= PacketCount)
            {
                _packetIndex = PacketCount + 2;
                return false;
            }
            _packetIndex++;
            SendCmd();
            return true;
        }
    }
}
