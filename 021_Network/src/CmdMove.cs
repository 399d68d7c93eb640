using System;
using System.Collections.Generic;
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// Moves a test from one channel to another on a device of the older protocol: stops a
    /// running test, copies the aux map when the aux channels move too, refreshes the device's
    /// map, moves the test, then continues it (or leaves it paused).
    /// </summary>
    public class CmdMove : CmdToSvr
    {
        private enum Progress
        {
            StopTest = 0,
            CopyMap,
            GetMap,
            SetMove,
            SetContinue,
        }

        private Progress _currProgress = Progress.SetMove;

        private bool _isMoveAux;
        /// <summary>
        /// Whether the aux channels move with the test; set it before SendCmd.
        /// </summary>
        public bool IsMoveAux
        {
            get { return _isMoveAux; }
            set
            {
                _isMoveAux = value;
                ResetStartProgress();
            }
        }

        private byte[] _guid = new byte[16];
        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                if (value != null && value.Length == 16)
                {
                    _guid = value;
                }
            }
        }

        private Channel _moveToChl;
        /// <summary>
        /// The channel the test moves to; replaced by the rebuilt channel when the map is refreshed.
        /// </summary>
        public Channel MoveToChl
        {
            get { return _moveToChl; }
            set { _moveToChl = value; }
        }

        private Channel _moveFromChl;
        /// <summary>
        /// Whether the test was running when the move was asked for (it is stopped by then).
        /// </summary>
        private bool _isRunning;

        public CmdMove(OnLineInterface netWork, Channel moveFromChl, Channel moveToChl)
            : base(netWork)
        {
            _isRunning = moveFromChl.IsRunning;
            _currCmdType = CmdType.Move;
            _moveFromChl = moveFromChl;
            _moveToChl = moveToChl;
            ResetStartProgress();
        }

        private void ResetStartProgress()
        {
            if (_moveFromChl.IsRunning)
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
            if (_currProgress == Progress.StopTest && !_isMoveAux)
            {
                _currProgress = Progress.SetMove;
            }
            else
            {
                _currProgress = _currProgress + 1;
            }
            SendCurrCmd(_currProgress);
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
            return true;
        }

        private void SendCurrCmd(Progress progress)
        {
            switch (progress)
            {
                case Progress.StopTest:
                    SendNetWork.SendStop(new List<Channel>() { _moveFromChl }, false);
                    break;
                case Progress.CopyMap:
                    SendNetWork.SendCmd(CopyMapPacket());
                    break;
                case Progress.GetMap:
                    SendNetWork.UpdateDevice((byte)_moveFromChl.DevType, _moveFromChl.DevID);
                    break;
                case Progress.SetMove:
                    SendNetWork.SendCmd(MoveMapPacket());
                    break;
                case Progress.SetContinue:
                    SendContinue();
                    break;
            }
        }

        private void SetHead(Packet packet)
        {
            packet.DevType = (byte)_moveToChl.DevType;
            packet.DevID = _moveToChl.DevID;
            packet.UnitID = _moveToChl.UnitID;
            packet.Guid = _guid;
        }

        private PacketSendCopyMoveMap CopyMapPacket()
        {
            PacketSendCopyMoveMap packet = new PacketSendCopyMoveMap();
            SetHead(packet);
            packet.SrcUnitID = _moveFromChl.UnitID;
            packet.SrcChlID = (byte)_moveFromChl.ChlID;
            packet.DstUnitID = _moveToChl.UnitID;
            packet.DstChlID = (byte)_moveToChl.ChlID;
            return packet;
        }

        private PacketSendMoveMap MoveMapPacket()
        {
            PacketSendMoveMap packet = new PacketSendMoveMap();
            SetHead(packet);
            packet.SrcUnitID = _moveFromChl.UnitID;
            packet.SrcChlID = (byte)_moveFromChl.ChlID;
            packet.DstUnitID = _moveToChl.UnitID;
            packet.DstChlID = (byte)_moveToChl.ChlID;
            return packet;
        }

        /// <summary>
        /// Continues the moved test (Left) when it was running and the settings continue moved
        /// tests; otherwise it stays paused (Right).
        /// </summary>
        private void SendContinue()
        {
            PacketSpecialContinue packet = new PacketSpecialContinue();
            SetHead(packet);
            packet.Channel = 1UL << (_moveToChl.ChlID - 1);
            if (_isRunning && sysConfig != null && sysConfig.sysSet.IsMoveContinue)
            {
                packet.ContinueType = PacketSpecialContinue.Type.Left;
            }
            else
            {
                packet.ContinueType = PacketSpecialContinue.Type.Right;
            }
            SendNetWork.SendCmd(packet);
        }
    }
}
