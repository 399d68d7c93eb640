/*
 * Moves a test from a source channel to a destination channel through an ordered series of
 * commands. It can first stop the source, then copy the source's auxiliary-channel mapping to the
 * destination and refresh the source device. It then sends the move and finally a resume. Whether
 * the source is running and whether auxiliary channels move decide the starting stage and which
 * stages are skipped. Map, move and resume packets are addressed to the destination channel's
 * device, with the command's GUID identifying the test.
 */
using System;
using System.Collections.Generic;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    public class CmdMovePlus : CmdToSvr
    {      
        /// <summary>
        /// Stages are sent in numeric order; CopyMap and GetMap are used only when auxiliary
        /// channels are moved.
        /// </summary>
        private enum Progress
        {
            StopTest = 0,
            CopyMap,
            GetMap,
            SetMove,
            SetContinue,
        }
        /// <summary>
        /// The constructor overwrites this initial value through ResetStartProgress.
        /// </summary>
        private Progress _currProgress = Progress.SetMove;
        private bool _isMoveAux;
        public bool IsMoveAux
        {
            get { return _isMoveAux; }
            set 
            { 
                _isMoveAux = value;
                // Changing the aux flag recomputes the start stage, so set it before the first
                // SendCmd. Setting it mid-sequence would restart from the beginning.
                ResetStartProgress();
            }
        }

        private byte[] _guid = new byte[16];
        public byte[] Guid
        {
            get { return _guid; }
            set 
            {
                // Values that are null or not exactly 16 bytes are ignored, and the previous GUID
                // is kept.
                if (value != null && value.Length == 16)
                {
                    _guid = value;
                }
            }
        }


        private Channel _moveToChl;
        public Channel MoveToChl
        {
            get { return _moveToChl; }
            set { _moveToChl = value; }
        }

        private Channel _moveFromChl;
        /// <summary>
        /// The source's running state is captured at construction. It later chooses the resume
        /// type, even after the source has been stopped.
        /// </summary>
        private bool _isRunning;

        public CmdMovePlus(OnLineInterface netWork, Channel moveFromChl, Channel moveToChl)
            : base(netWork)
        {
            _isRunning = moveFromChl.IsRunning;
            _currCmdType = CmdType.Move;
            _moveFromChl = moveFromChl;
            _moveToChl = moveToChl;
            ResetStartProgress();
        }

        /// <summary>
        /// Start stage rules: a running source starts at StopTest; a stopped source with aux moving
        /// starts at CopyMap; otherwise SetMove. This reads the channel's live IsRunning, unlike
        /// _isRunning.
        /// </summary>
        private void ResetStartProgress() 
        { 
            if(_moveFromChl.IsRunning)
            {
                _currProgress = Progress.StopTest;
            }
            else if (_isMoveAux)
            {
                _currProgress = Progress.CopyMap;
            }
            else
            {
                _currProgress = Progress.SetMove;
            }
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

            // Stage paths: running without aux goes StopTest→SetMove→SetContinue; running with aux
            // goes StopTest→CopyMap→GetMap→SetMove→SetContinue; stopped without aux goes
            // SetMove→SetContinue.
            if(_currProgress == Progress.StopTest && !_isMoveAux)
            {
                _currProgress = Progress.SetMove;
            }
            else
            {
                _currProgress = (Progress)((int)_currProgress + 1);
            }
            
            SendCurrCmd(_currProgress);
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
            return true;
        }

        private void SendCurrCmd(Progress progress)
        {
            if (progress == Progress.StopTest)
            {             
                List<Channel> list = new List<Channel>();
                list.Add(_moveFromChl);
                // The stop is sent for the source channel alone.
                SendNetWork.SendStop(list,false);
            }
            else if (progress == Progress.CopyMap)
            {
                SendCopyMap();
            }
            else if (progress == Progress.GetMap)
            {
                // Requests a refresh of the source device after the map copy and before the move
                // is sent.
                SendNetWork.UpdateDevice((byte)_moveFromChl.DevType, _moveFromChl.DevID);
            }
            else if (progress == Progress.SetMove)
            {
                SendMove();
            }
            else if (progress == Progress.SetContinue)
            {
                SendContinue();
            }
            else
            {
                LogFile.LogErr(string.Format("未识别命令:{0}", progress));
            }
        }

        private void SendCopyMap()
        {
            LogFile.LogHit(string.Format("发送迁移拷贝通道映射,GUID:{0}", StrChg.BufToStr16(_guid, false)));
            TPacketSetAuxMap.Builder setMapBuilder = TPacketSetAuxMap.CreateBuilder();
            // The map is sent as a partial map (IsTotalMap 0) holding one entry, keyed by the
            // destination main channel.
            setMapBuilder.IsTotalMap = 0;

            TAuxChlMap.Builder mapBuilder = TAuxChlMap.CreateBuilder();
            mapBuilder.MainChlID = (uint)_moveToChl.ChlID;
            foreach (AuxChl chl in _moveFromChl.ListAuxChl)
            {
                TAuxChl.Builder addBuilder = TAuxChl.CreateBuilder();
                addBuilder.AuxChlID = (uint)chl.RealChlID;
                // The data type is the channel type's offset from ChlType.AI, so an AI channel
                // maps to TDataType value 0 and later channel types to following values.
                addBuilder.DataType = (TDataType)(chl.ChlType - ChlType.AI);
                addBuilder.TypeID = chl.TypeID;
                mapBuilder.AuxChlList.Add(addBuilder.BuildPartial());
            }
            setMapBuilder.AuxMapSetList.Add(mapBuilder.BuildPartial());


            setMapBuilder.Guid = ByteString.CopyFrom(_guid);
            // BuildPartial skips protobuf required-field checks, so the packet is built even if
            // some map fields are unset.
            PacketPlus packet = new PacketPlus(525, setMapBuilder.BuildPartial());

            packet.DevType = (byte)_moveToChl.DevType;
            packet.DevID = _moveToChl.DevID;

            SendNetWork.SendCmd(packet);
        }

        private void SendMove()
        {
            LogFile.LogHit(string.Format("发送迁移,GUID:{0},迁移前通道:{1},迁移后通道:{2}",StrChg.BufToStr16(_guid,false),_moveFromChl.ToString(),_moveToChl.ToString()));
            TPacketMove.Builder moveBuilder = TPacketMove.CreateBuilder();
            moveBuilder.Guid = ByteString.CopyFrom(_guid);
            moveBuilder.SrcCh = (uint)_moveFromChl.ChlID;
            moveBuilder.DstCh = (uint)_moveToChl.ChlID;
            moveBuilder.SrcDevType = (uint)_moveFromChl.DevType;
            moveBuilder.SrcDevID = (uint)_moveFromChl.DevID;
            moveBuilder.SrcUnitID = (uint)_moveFromChl.UnitID;
            // SrcCh and SrcMapChlID both carry the source ChlID here, while the packet itself goes
            // to the destination device.
            moveBuilder.SrcMapChlID = (uint)_moveFromChl.ChlID;

            PacketPlus packetMove = new PacketPlus(528, moveBuilder.BuildPartial());
            packetMove.DevType = (byte)_moveToChl.DevType;
            packetMove.DevID = _moveToChl.DevID;

            SendNetWork.SendCmd(packetMove);
        }

        protected void SendContinue()
        {
            LogFile.LogHit(string.Format("发送特殊接续指令,GUID:{0},通道:{1}", StrChg.BufToStr16(_guid, false),_moveToChl.ToString()));
            TPacketResume.Builder packet = TPacketResume.CreateBuilder();
            packet.ChNoList.Add((uint)_moveToChl.ChlID);
            packet.Guid = ByteString.CopyFrom(_guid);
            // Type 1 is used only when the source was running at construction and the
            // IsMoveContinue setting is on. Every other case, including a null sysConfig, sends
            // type 3.
            if (_isRunning && sysConfig != null && sysConfig.sysSet.IsMoveContinue)
            {
                packet.Type = 1;
            }
            else
            {
                packet.Type = 3;
            }

            PacketPlus packetRes = new PacketPlus(521, packet.BuildPartial());
            packetRes.DevType = (byte)_moveToChl.DevType;
            packetRes.DevID = _moveToChl.DevID;

            SendNetWork.SendCmd(packetRes);
        }
    }
}
