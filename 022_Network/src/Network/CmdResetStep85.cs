/*
 * Resets the step program of one channel and restarts it through a staged sequence: a reset
 * request, the remark, the simulation file, the step data packets, then a resume command. SetCmds
 * prepares the step and simulation-file packets before sending. SendNextCmd then walks the stages,
 * stepping an index within multi-packet stages. The final resume type depends on the
 * IsResetContinue system setting.
 */
using System;
using System.Linq;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    using Step = Common.Step;
    public class CmdResetStep85 : CmdStart85
    {
        /// <summary>
        /// Explicit values fix the send order; Continue must stay the highest value because
        /// SendNextCmd stops there.
        /// </summary>
        private enum Progress
        {
            Modify = 0,
            Remark = 1,
            SimFile = 2,
            Step = 3,
            Continue = 4,
        }

        private uint _chlID;
        public uint ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        private Progress _currProgress;

        public CmdResetStep85(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.ResetStep;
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

            // Step packets are sent one by one. For example, with 4 step packets the index goes 1,
            // 2, 3, and reaching 4 moves the stage to Continue.
            if (_currProgress == Progress.Step)
            {
                _stepIndex += 1;
                if (_stepIndex >= _listStepCmd.Count)
                {
                    NextProgress();
                }
            } 
            else if (_currProgress == Progress.SimFile )
            {
                // The SimFile stage only moves its index here; this method does not leave that
                // stage by itself.
                _simFileIndex += 1;
            }
            else
            {
                // Modify and Remark reach this branch and advance one stage each.
                NextProgress();
            }

            SendCurrCmd(_currProgress);
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
            return true;
        }

        private void SendCurrCmd(Progress progress)
        {
            if (progress == Progress.Modify)
            {
                SendModify();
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
                LogFile.LogErr(string.Format("未识别命令:{0}",progress));
            }
        }

        /// <summary>
        /// No packets are prepared for the Modify stage; SendModify builds its packet at send time.
        /// </summary>
        public override void SetCmds()
        {
            TPacketStepData packet = GetStepToProto(_step);
            SetSubCmd(packet, 516, _listStepCmd);
            SetSimFile();
        }

        private void SendModify()
        {
            LogFile.LogHit(string.Format("发送重置指令,GUID:{0}", StrChg.BufToStr16(_guid, false)));
            TPacketStepReset.Builder builder = TPacketStepReset.CreateBuilder();

            builder.ChNo = ChlID;
            builder.Guid = ByteString.CopyFrom(_guid);

            PacketPlus packet = new PacketPlus(527, builder.Build());

            // DevType and DevID come from the base command and must be set before sending.
            packet.DevType = DevType;
            packet.DevID = DevID;

            SendNetWork.SendCmd(packet);
        }

        private void SendContinue()
        {
            LogFile.LogHit(string.Format("发送特殊接续指令,GUID:{0}", StrChg.BufToStr16(_guid, false)));
            TPacketResume.Builder packet = TPacketResume.CreateBuilder();
            packet.ChNoList.Add(_chlID);
            packet.Guid = ByteString.CopyFrom(_guid);
            // Type 2 is sent when the reset-continue setting is on; otherwise type 4, including
            // when sysConfig is null.
            if (sysConfig != null && sysConfig.sysSet.IsResetContinue)
            {
                packet.Type = 2;
            }
            else
            {
                packet.Type = 4;
            }

            PacketPlus packetes = new PacketPlus(521, packet.Build());

            packetes.DevType = DevType;
            packetes.DevID = DevID;
            SendNetWork.SendCmd(packetes);
        }
    }
}
