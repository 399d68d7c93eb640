/*
 * Drives a program update as one CmdToSvr command whose step is _packetIndex. The first send asks
 * to update, each SendNextCmd moves one step and sends it, and the last step ends the update.
 * SendCurrCmd builds a fresh PacketUpdateXwj from the current fields on every send or resend, so a
 * resend repeats the same step. ListData must be filled before sending starts, since PacketCount
 * is read from it on each send.
 */
using System;
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// Updates a lower machines' (XWJ) program: asks to update, sends the image in blocks of BlockSize bytes,
    /// one per reply, then ends the update.
    /// </summary>
    public class CmdUpdateXwj : CmdToSvr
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

        private List<byte> _xwjID = new List<byte>();
        /// <summary>
        /// The lower machines to update.
        /// </summary>
        public List<byte> XwjID
        {
            get { return _xwjID; }
            set { _xwjID = value; }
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
        /// -1 while asking to update, then the block on the wire, PacketCount when ending.
        /// </summary>
        private int _packetIndex = -1;
        public int PacketIndex
        {
            get { return _packetIndex; }
        }

        public int PacketCount
        {
            // Ceiling division: a 2500-byte image gives (2500 + 999) / 1000 = 3 blocks. An empty
            // image gives 0, so the step after the request is already the end.
            get { return (_listData.Count + BlockSize - 1) / BlockSize; }
        }

        public CmdUpdateXwj(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.UpdateXwj;
        }

        private void SendCurrCmd()
        {
            PacketUpdateXwj packet = new PacketUpdateXwj();
            packet.DevType = _devType;
            packet.DevID = _devID;
            packet.XwjID = _xwjID;
            packet.PacketCount = (ushort)PacketCount;
            if (_packetIndex < 0)
            {
                packet.UpdateCmdType = PacketUpdateXwj.type.requestUpdate;
            }
            else if (_packetIndex >= PacketCount)
            {
                packet.UpdateCmdType = PacketUpdateXwj.type.requestEixt;
                // The end packet carries PacketCount as its index, one past the last data block.
                packet.PacketIndex = (ushort)PacketCount;
            }
            else
            {
                packet.UpdateCmdType = PacketUpdateXwj.type.updateData;
                packet.PacketIndex = (ushort)_packetIndex;
                // Block i starts at i * BlockSize, and the last block may be short: for 2500
                // bytes, block 2 starts at 2000 and takes Math.Min(1000, 500) = 500 bytes.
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
            // Steps run -1, then 0 to PacketCount - 1, then PacketCount. Once the end packet has
            // gone out, the next reply returns false and ends the command.
            if (_packetIndex >= PacketCount)
            {
                return false;
            }
            _packetIndex++;
            SendCmd();
            return true;
        }
    }
}
