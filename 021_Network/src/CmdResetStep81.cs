using System;
using Common;

namespace Network
{
    /// <summary>
    /// Restarts one channel of a 81-series device at another step: the new steps (blocks), their
    /// condition and simulation files, the step change with the new remarks (PacketSendStepModify),
    /// then the special continue that resumes the test, or leaves it paused, as the settings say.
    /// </summary>
    public class CmdResetStep81 : CmdStart81
    {
        private enum ResetProgress
        {
            Step,
            GuidFile,
            SimFile,
            Modify,
            Continue,
        }

        private ResetProgress _resetProgress = ResetProgress.Step;

        private byte _chlID;
        /// <summary>
        /// The channel to restart; the step blocks name it as their start channel.
        /// </summary>
        public byte ChlID
        {
            get { return _chlID; }
            set
            {
                _chlID = value;
                ChannelID = value;
            }
        }

        public CmdResetStep81(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.ResetStep;
        }

        public override void SendCmd()
        {
            SendResetCmd();
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            SendResetCmd();
            LastSendTime = DateTime.Now;
            ResendTimes++;
        }

        /// <summary>
        /// Each reply moves to the next packet of the stage, or to the next stage once the stage
        /// has none left; stages without packets are passed over.
        /// </summary>
        public override bool SendNextCmd()
        {
            if (_resetProgress >= ResetProgress.Continue)
            {
                return false;
            }
            if (_resetProgress == ResetProgress.Step)
            {
                _stepIndex++;
            }
            else if (_resetProgress == ResetProgress.GuidFile)
            {
                _cndFileIndex++;
            }
            else if (_resetProgress == ResetProgress.SimFile)
            {
                _simFileIndex++;
            }
            else
            {
                _resetProgress++;
            }
            SkipEmptyStages();
            SendCmd();
            return true;
        }

        private void SkipEmptyStages()
        {
            if (_resetProgress == ResetProgress.Step && _stepIndex >= _listStepCmd.Count)
            {
                _resetProgress = ResetProgress.GuidFile;
            }
            if (_resetProgress == ResetProgress.GuidFile && _cndFileIndex >= _listCndFile.Count)
            {
                _resetProgress = ResetProgress.SimFile;
            }
            if (_resetProgress == ResetProgress.SimFile && _simFileIndex >= _listSimFile.Count)
            {
                _resetProgress = ResetProgress.Modify;
            }
        }

        private void SendResetCmd()
        {
            SkipEmptyStages();
            switch (_resetProgress)
            {
                case ResetProgress.Step:
                    SendNetWork.SendCmd(_listStepCmd[_stepIndex]);
                    break;
                case ResetProgress.GuidFile:
                    SendNetWork.SendCmd(_listCndFile[_cndFileIndex]);
                    break;
                case ResetProgress.SimFile:
                    SendNetWork.SendCmd(_listSimFile[_simFileIndex]);
                    break;
                case ResetProgress.Modify:
                    SendModify(_chlID);
                    break;
                case ResetProgress.Continue:
                    SendContinue();
                    break;
            }
        }
    }
}
