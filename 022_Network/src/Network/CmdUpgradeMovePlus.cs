/*
 * Moves a test from a source channel into a destination channel through a staged sequence that
 * also sends the remark, the step data and the simulation file, ending with a resume command.
 * SendNextCmd advances through the stages in enum order, but in the Step or SimFile stage it moves
 * an index instead of the stage. The move and resume packets go to the destination channel's
 * device and carry the GUID inherited from the base command.
 */
using System;
using Common;
using BTSPLUS;
using Google.ProtocolBuffers;

namespace Network
{
    using Step = Common.Step;
    /// <summary>
    /// 2.x 拷贝3.x 的迁移指令
    /// </summary>
    public class CmdUpgradeMovePlus : CmdStart85
    {
        /// <summary>
        /// Unlike the other staged commands, steps are sent here before the simulation file.
        /// </summary>
        private enum Progress
        {
            SetMove = 0,
            RemarkInfo,
            Step,
            SimFile,
            SetContinue,
        }

        private Progress _currProgress;

        private Channel _moveFromChl;
        private Channel _moveToChl;
        public Channel MoveToChl
        {
            get { return _moveToChl; }
            set { _moveToChl = value; }
        }

        public Int32 ChlIndex { get; set; }

        public CmdUpgradeMovePlus(OnLineInterface netWork, Channel moveFromChl, Channel moveToChl)
            : base(netWork)
        {
            _currCmdType = CmdType.UpgradeMove;
            _moveFromChl = moveFromChl;
            _moveToChl = moveToChl;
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

        public override bool SendNextCmd()
        {
            if (_currProgress >= Progress.SetContinue)
            {
                return false;
            }

            // In the Step and SimFile stages only the index moves; this method does not leave
            // those stages by itself.
            if (_currProgress == Progress.Step)
            {
                _stepIndex += 1;
            }
            else if (_currProgress == Progress.SimFile)
            {
                _simFileIndex += 1;
            }
            else
            {
                // SetMove and RemarkInfo advance one stage each here.
                NextProgress();
            }

            SendCurrCmd(_currProgress);
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
            return true;
        }

#region 发送
        protected override void NextProgress()
        {
            // Enum arithmetic moves to the next declared value.
            _currProgress += 1;
        }

        private void SendCurrCmd(Progress progress)
        {
            if (progress == Progress.SetMove)
            {
                SendMove();
            }
            else if(progress == Progress.RemarkInfo)
            {
                SendRemarkInfo();

            }
            else if (progress == Progress.Step)
            {
                SendStep();

            }
            else if(progress == Progress.SimFile)
            {
                SendSim();
            }
            else if(progress == Progress.SetContinue )
            {
                SendContinue();
            }
            else
            {
                LogFile.LogErr(string.Format("未识别命令:{0}", progress));
            }
        }

        private void SendMove()
        {
            LogFile.LogHit(string.Format("2.X迁移3.X,GUID:{0},迁移通道:{1},迁移后通道:{2}", StrChg.BufToStr16(_guid, false), _moveFromChl.ToString(), _moveToChl.ToString()));
            TPacketMove.Builder moveBuilder = TPacketMove.CreateBuilder();
            moveBuilder.Guid = ByteString.CopyFrom(_guid);
            // Unlike the plain move command, SrcCh uses the source's RealChlID while SrcMapChlID
            // keeps its ChlID, and MoveType is set to 1.
            moveBuilder.SrcCh = (uint)_moveFromChl.RealChlID;
            moveBuilder.DstCh = (uint)_moveToChl.ChlID;
            moveBuilder.SrcDevType = (uint)_moveFromChl.DevType;
            moveBuilder.SrcDevID = (uint)_moveFromChl.DevID;
            moveBuilder.SrcUnitID = (uint)_moveFromChl.UnitID;
            moveBuilder.SrcMapChlID = (uint)_moveFromChl.ChlID;
            moveBuilder.MoveType = 1;

            PacketPlus packetMove = new PacketPlus(528, moveBuilder.BuildPartial());
            packetMove.DevType = (byte)_moveToChl.DevType;
            packetMove.DevID = _moveToChl.DevID;

            SendNetWork.SendCmd(packetMove);
        }

        protected void SendContinue()
        {
            LogFile.LogHit(string.Format("发送特殊接续指令,GUID:{0},通道:{1}", StrChg.BufToStr16(_guid, false), _moveToChl.ToString()));
            TPacketResume.Builder packet = TPacketResume.CreateBuilder();
            packet.ChNoList.Add((uint)_moveToChl.ChlID);
            packet.Guid = ByteString.CopyFrom(_guid);
            // Resume type 6 is fixed for this command and does not depend on any system setting.
            packet.Type = 6;

            PacketPlus packetRes = new PacketPlus(521, packet.BuildPartial());
            packetRes.DevType = (byte)_moveToChl.DevType;
            packetRes.DevID = _moveToChl.DevID;

            SendNetWork.SendCmd(packetRes);
        }
#endregion 发送

    }
}
