using System;
using Common;

namespace Network
{
    /// <summary>
    /// A command queued for one device (Client.SaveCmd): the head of the queue is on the wire
    /// until its reply moves it on (SendNextCmd) or it times out and is resent once.
    /// </summary>
    public abstract class CmdToSvr : CmdBase
    {
        /// <summary>
        /// What a reply must name for the queue head to move on. The protocol generations name
        /// one command differently at different stages; the names a command's stage replies use
        /// are one value here, so every stage moves the command on:
        /// start (CmdStart76 ... CmdStart85, CmdHisContinue), ResetStep (CmdResetStep80 ... 85),
        /// Move (CmdMove, CmdMovePlus), UpgradeMove (CmdUpgradeMovePlus), UpdateXwj and UpdateZwj.
        /// </summary>
        public enum CmdType
        {
            login = 0,
            start,
            startConfirm = start,
            TYPE_CMD_SET_START_INFO_MACHINE = start,
            PutFileStart = start,
            SBarcode = start,
            INVALID_HARD_VERSION = start,
            HisContinue = start,
            continueCmd = start,
            ResetStep,
            setStep = ResetStep,
            TYPE_CMD_SET_CHL_START_INFO = ResetStep,
            SStep = ResetStep,
            NOT_SUPPORT_CONFIG_FILE_TYPE = ResetStep,
            Move,
            move = Move,
            CopyMove = Move,
            moveAfterCopy = Move,
            csMove = Move,
            UpgradeMove,
            upgradeModeMove = UpgradeMove,
            TYPE_CMD_SET_UPGRADE_MCACHINE_MOVE = UpgradeMove,
            UpdateXwj,
            updateXwj = UpdateXwj,
            GetUpgradeStatus = UpdateXwj,
            UpdateZwj,
            updateZwj = UpdateZwj,
            TYPE_CMD_SET_STEP_MACHINE_INFO,
            StartCmd,
            EndCmd,
            DataCmd,
            SMap,
            SimName,
            TYPE_CMD_COPY_DATA_TO_CHANNEL,
            Continue,
            Jump,
            ResetChlStutus,
            GetVersionInfo,
            GetPopedom,
            SetPopedom,
            GetZwjSn,
            GetZwjSnEx,
            GetXwjSn,
            GetZwjIP,
            getZwjVer,
            getXwjVer,
            GetAlarm,
            paral,
            getReservePause,
            setTempBoxMap,
            GetChlView,
            SetMapTodb,
            SendGlobalPrt,
            SendFormationResult,
            ResponseSuccessResol,
            IntPort,
        }

        protected CmdType _currCmdType;
        public CmdType CurrCmdType
        {
            get { return _currCmdType; }
        }

        private OnLineInterface _sendNetWork;
        /// <summary>
        /// The connection the command's packets go through.
        /// </summary>
        public OnLineInterface SendNetWork
        {
            get { return _sendNetWork; }
        }

        private DateTime _lastSendTime = DateTime.Now;
        public DateTime LastSendTime
        {
            get { return _lastSendTime; }
            set { _lastSendTime = value; }
        }

        private int _resendTimes;
        public int ResendTimes
        {
            get { return _resendTimes; }
            set { _resendTimes = value; }
        }

        /// <summary>
        /// The settings the command follows (continue after a reset or a move ...), set by the
        /// sender; null when it gave none.
        /// </summary>
        public SysConfigParam sysConfig;

        protected CmdToSvr(OnLineInterface netWork)
        {
            _sendNetWork = netWork;
        }

        /// <summary>
        /// Sends the command for the first time.
        /// </summary>
        public abstract void SendCmd();

        /// <summary>
        /// Sends the current packet again after a timeout.
        /// </summary>
        public abstract void ResendCmd();

        /// <summary>
        /// After a successful reply: sends the command's next packet and returns true, or returns
        /// false when the command is done.
        /// </summary>
        public abstract bool SendNextCmd();

        /// <summary>
        /// True when no reply came within nSeconds of the last send.
        /// </summary>
        public bool IsTimeOut(int nSeconds)
        {
            return (DateTime.Now - _lastSendTime).TotalSeconds >= nSeconds;
        }

        /// <summary>
        /// True while the command has been resent fewer than nTimes times.
        /// </summary>
        public bool AllowResend(int nTimes)
        {
            return _resendTimes < nTimes;
        }

        public string AllowResendLog(uint uiDevKey)
        {
            return string.Format("设备{0}命令{1}超时，第{2}次重发", uiDevKey, _currCmdType, _resendTimes);
        }

        public string TimeOutLog(uint uiDevKey)
        {
            return string.Format("设备{0}命令{1}超时，重发{2}次后放弃", uiDevKey, _currCmdType, _resendTimes);
        }
    }
}
