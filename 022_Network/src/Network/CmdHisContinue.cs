/*
 * Drives a history-continue sequence for one channel as a small state machine: history info,
 * remark, simulation file, steps, then a resume command. SetCmds prepares the step packets, the
 * simulation file and the history-info packets up front. SendCmd and ResendCmd then transmit
 * whatever the current stage holds. SendNextCmd advances an index within a multi-packet stage or
 * moves to the next stage. The history info combines the GUID, an optional ES buffer with its
 * CRC32, the last data frame, the channel and the test ID, and is split into sub-packets when it
 * is too large for one packet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSPLUS;
using Google.ProtocolBuffers;
using System.IO;
using System.Runtime.InteropServices;
using Common;

namespace Network
{
    public class CmdHisContinue : CmdStart85
    {
        /// <summary>
        /// Stage order is the send order. NextProgress relies on consecutive values, and Continue
        /// must stay last because SendNextCmd stops there.
        /// </summary>
        private enum Progress
        {
            HisInfo=0,
            Remark,
            SimFile,
            Step,
            Continue,
        }

        private Progress _currProgress;
        /// <summary>
        /// Index into _listHisInfoCmd of the sub-packet currently being sent; it starts at 0.
        /// </summary>
        protected int _HisInfoIndex;

        private uint _chlID;
        public uint ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        private byte[] _esBuf;
        public byte[] EsBuf
        {
            get { return _esBuf; }
            set { _esBuf = value; }
        }

        private TProtoOneDf.Builder _lastDf = TProtoOneDf.CreateBuilder();
        public TProtoOneDf.Builder LastDf 
        {
            get { return _lastDf; }
            set { _lastDf = value; }
        }

        private uint _testID;
        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }

        /// <summary>
        /// History-info packets filled by SetHisContinueInfo: either one whole packet, or several
        /// data sub-packets with the final one flagged end.
        /// </summary>
        protected List<PacketPlus> _listHisInfoCmd = new List<PacketPlus>();

        public CmdHisContinue(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.HisContinue;
        }

        public override void SendCmd()
        {
            SendCurrCmd(_currProgress);
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            SendCurrCmd(_currProgress);
            LastSendTime = DateTime.Now;
            ResendTimes += 1;
        }

        protected override void NextProgress()
        {
            _currProgress = (Progress)((int)_currProgress + 1);
        }

        public override bool SendNextCmd()
        {
            if (_currProgress >= Progress.Continue)
            {
                return false;
            }

            // Within HisInfo, each call moves to the next sub-packet. Once the index reaches the
            // count (for example, index 3 with 3 sub-packets), the stage becomes Remark and the
            // remark is sent instead.
            if (_currProgress == Progress.HisInfo)
            {
                _HisInfoIndex += 1;
                if (_HisInfoIndex >= _listHisInfoCmd.Count)
                {
                    NextProgress();
                }
            }
            else if (_currProgress == Progress.Step)
            {
                _stepIndex += 1;
                if (_stepIndex >= _listStepCmd.Count)
                {
                    NextProgress();
                }
            }
            else if (_currProgress == Progress.SimFile)
            {
                // The SimFile stage only moves its index here; this method does not leave that
                // stage by itself.
                _simFileIndex += 1;
            }
            else
            {
                // Only Remark reaches this branch, so after the remark the stage becomes SimFile.
                NextProgress();
            }

            SendCurrCmd(_currProgress);
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
            return true;
        }

        private void SendCurrCmd(Progress progress)
        {
            if (progress == Progress.HisInfo)
            {
                SendHisContinueInfo();
            }
            else if (progress == Progress.Remark)
            {
                SendRemarkInfo();
            }
            else if (progress == Progress.SimFile)
            {
                SendSim();
            }
            else if (progress == Progress.Step)
            {
                SendStep();
            }
            else if (progress == Progress.Continue)
            {
                SendContinue();
            }
            else
            {
                LogFile.LogErr(string.Format("未识别命令:{0}", progress));
            }
        }

        /// <summary>
        /// All three packet lists must be filled before the first SendCmd, since the send methods
        /// only index into them.
        /// </summary>
        public override void SetCmds()
        {
            TPacketStepData packet = GetStepToProto(_step);
            SetSubCmd(packet, 516, _listStepCmd);
            SetSimFile();
            
            SetHisContinueInfo();
        }

        private void SetHisContinueInfo()
        {
            TPacketESFileInfo.Builder packetES = TPacketESFileInfo.CreateBuilder();
            packetES.StartGuid = ByteString.CopyFrom(_guid);

            // Without an ES buffer, the file and CRC fields are left unset.
            if (_esBuf != null)
            {
                packetES.ESFile = ByteString.CopyFrom(_esBuf);

                Crc32 crc32 = new Crc32();
                crc32.CalcCrc32(_esBuf, 0);
                packetES.Crc32 = crc32.Get();
            }

            packetES.DF = _lastDf.Build();
            packetES.ChNo = ChlID;
            packetES.TestID = TestID;

            TPacketESFileInfo packet = packetES.Build();
            int serLen = 0;
            int total = packet.SerializedSize;

            // Messages over 3996 bytes are split into raw byte chunks of at most 3996. For
            // example, 10000 bytes gives chunks of 3996, 3996 and 2008 with SubIndex 0, 1 and 2. A
            // message of exactly 3996 bytes is still sent whole.
            if (total > 3996)
            {
                MemoryStream mstest = new MemoryStream();
                packet.WriteTo(mstest);
                int count = 0;
                PacketPlus packetPlus = null;
                while (count < total)
                {
                    int readBytes = 3996;
                    // Clamp the last chunk to the bytes that remain, so the loop ends with count
                    // equal to total.
                    if (readBytes + count >= total)
                    {
                        readBytes = total - count;
                    }

                    // Chunk packets carry no protobuf message; the serialized bytes are copied
                    // straight into ProtoBuf.
                    packetPlus = new PacketPlus(537, null);
                    packetPlus.DevType = DevType;
                    packetPlus.DevID = DevID;
                    packetPlus.ProtoBuf = new byte[readBytes];

                    packetPlus.SubIndex = (ushort)(serLen++);
                    packetPlus.SubFlagg = PacketPlus.SubFlag.data;

                    mstest.Seek(count, System.IO.SeekOrigin.Begin);
                    mstest.Read(packetPlus.ProtoBuf, 0, readBytes);

                    _listHisInfoCmd.Add(packetPlus);

                    count += readBytes;
                }
                // Only the final chunk is relabelled end; all earlier chunks keep the data flag.
                if (packetPlus != null)
                {
                    packetPlus.SubFlagg = PacketPlus.SubFlag.end;
                }

            }
            else
            {
                PacketPlus packetes = new PacketPlus(537, packet);

                packetes.DevType = DevType;
                packetes.DevID = DevID;

                _listHisInfoCmd.Add(packetes);
            }
        }

        private void SendHisContinueInfo()
        {
            // Past the last history-info packet, move on and send the next stage through SendCmd,
            // which also resets the resend count.
            if (_HisInfoIndex >= _listHisInfoCmd.Count)
            {
                NextProgress();
                SendCmd();
                return;
            }

            PacketPlus packet = _listHisInfoCmd[_HisInfoIndex];

            LogFile.LogDebug(string.Format("发送历史接续信息信息,GUID:{0},分包标识:{1},分包序号:{2}",
                StrChg.BufToStr16(Guid, false), packet.SubFlagg.ToString(), packet.SubIndex));

            SendNetWork.SendCmd(packet);
        }

        private void SendContinue()
        {
            LogFile.LogHit(string.Format("发送特殊接续指令,GUID:{0}", StrChg.BufToStr16(_guid, false)));
            TPacketResume.Builder packet = TPacketResume.CreateBuilder();
            packet.ChNoList.Add(_chlID);
            packet.Guid = ByteString.CopyFrom(_guid);
            // Resume type 5 marks this history-continue path; the move and reset commands send
            // other type values.
            packet.Type = 5;

            PacketPlus packetes = new PacketPlus(521, packet.Build());

            packetes.DevType = DevType;
            packetes.DevID = DevID;
            SendNetWork.SendCmd(packetes);
        }
    }
}
