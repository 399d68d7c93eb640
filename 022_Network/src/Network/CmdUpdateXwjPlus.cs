/*
 * Uploads an upgrade buffer to the IDs in ListXwjID by splitting it into numbered file blocks and
 * sending them one at a time. SetBuf builds every block packet up front, each carrying its slice
 * plus the CRC32 and size of the whole buffer. SendCmd and ResendCmd transmit the block at the
 * current index, and SendNextCmd advances that index until every block is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using BTSPLUS;
using Google.ProtocolBuffers;

namespace Network
{
    public class CmdUpdateXwjPlus : CmdToSvr
    {
        private DevType.type _devType;

        private ushort _devID;
        public DevType.type DeviceType
        {
            get { return _devType; }
            set { _devType = value; }
        }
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

        private List<uint> _listXwjID = new List<uint>();
        public List<uint> ListXwjID
        {
            get { return _listXwjID; }
            set { _listXwjID = value; }
        }

        /// <summary>
        /// Block packets built by SetBuf; PacketIndex points into this list.
        /// </summary>
        private List<PacketPlus> _listCmd = new List<PacketPlus>();


        private int _packetIndex;
        public int PacketIndex
        {
            get { return _packetIndex; }
        }

        public int PacketCount
        {
            get { return _listCmd.Count; }
        }

        public CmdUpdateXwjPlus(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.UpdateXwj;
        }
        public List<PacketPlus> ListCmd
        {
            get { return _listCmd; }
            set { _listCmd = value; }
        }

        /// <summary>
        /// DeviceType, DevID and ListXwjID are copied into the packets here, so they must be set
        /// before calling SetBuf.
        /// </summary>
        public void SetBuf(byte[] buf)
        {            
            // The block count is a ceiling division by the chunk size CmdBufferSize - 500. For
            // example, with a chunk size of 1000, a 2500-byte buffer gives 2 full blocks plus 1,
            // so 3 blocks.
            int packetCount = buf.Count() / (BaseControl.CmdBufferSize - 500);
            if (buf.Count() % (BaseControl.CmdBufferSize - 500) != 0)
            {
                packetCount += 1;
            }

            _listCmd.Clear();            
                    
            Crc32 crc = new Crc32();
            // The CRC covers the whole buffer and is repeated in every block.
            crc.CalcCrc32(buf, 0);
                
            for (int i = 0; i < packetCount; i++)
            {                        
                TPacketPutFile.Builder putFileBuilder = TPacketPutFile.CreateBuilder();
                putFileBuilder.FileType = 2;
                putFileBuilder.BlockCount = (uint)packetCount;
                // Block numbers are 1-based, running from 1 to BlockCount.
                putFileBuilder.BlockIndex = (uint)(i + 1);

                int packetBufLen = BaseControl.CmdBufferSize - 500;
                // Only a partial last block is shortened. In the 2500-byte example, the third
                // block starts at 2000 and is 500 bytes long. When the length is an exact
                // multiple, every block keeps the full size.
                if ((i + 1) * (BaseControl.CmdBufferSize - 500) > buf.Count())
                {
                    packetBufLen = buf.Count() % (BaseControl.CmdBufferSize - 500);
                }


                TProtoXwjUpgradeInfo.Builder xwjBuilder = TProtoXwjUpgradeInfo.CreateBuilder();
                xwjBuilder.Buf = ByteString.CopyFrom(buf, i * (BaseControl.CmdBufferSize - 500), packetBufLen);
                foreach (uint var in ListXwjID)
                {
                    xwjBuilder.XwjIDList.Add(var);
                }
                
                xwjBuilder.Crc32 = crc.Get();
                xwjBuilder.TotalSize = (uint)buf.Count();

                putFileBuilder.XwjUpgrade = xwjBuilder.Build();

                PacketPlus putFileCmd = new PacketPlus(526, putFileBuilder.BuildPartial());

                putFileCmd.DevType = (byte)_devType;
                putFileCmd.DevID = _devID;

                _listCmd.Add(putFileCmd);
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
            // Once the index passes the last block, returning false ends the sequence; otherwise
            // the next block is sent with a fresh resend count.
            _packetIndex += 1;
            if (_packetIndex >= PacketCount)
            {
                return false;
            }
            SendCmd();
            return true;
        }
        protected void SendCurrCmd()
        {
            // An empty list, left by an empty buffer or by never calling SetBuf, is treated as an
            // error and throws.
            if (_listCmd.Count == 0)
            {
                throw new Exception("升级数据长度为0");
            }
            // An out-of-range index is only logged, and nothing is sent.
            if (_packetIndex < 0 || _packetIndex >= PacketCount)
            {
                LogFile.LogErr(string.Format("数据总包数:{0},当前包序号:{1}", PacketCount, _packetIndex));
                return;
            }         

            SendNetWork.SendCmd(_listCmd[_packetIndex]);
        }
    }
}
