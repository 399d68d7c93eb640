using System;
using Common;

namespace Network
{
    /// <summary>
    /// A command queued for one device (Client.SaveCmd): the head of the queue is on the wire
    /// until its reply moves it on (SendNextCmd) or it times out and is resent once.
    /// </summary>
    public abstract class CmdToSvr
    {
        /// <summary>
        /// What a reply must name for the queue head to move on. The protocol generations name the
        /// same command differently; those names are one value here.
        /// </summary>
        public enum CmdType
        {
            login = 0,
            start,
            setStep = start,
            TYPE_CMD_SET_START_INFO_MACHINE = start,
            startConfirm,
            TYPE_CMD_SET_STEP_MACHINE_INFO,
            TYPE_CMD_SET_CHL_START_INFO,
            StartCmd,
            EndCmd,
            DataCmd,
            SStep,
            SMap,
            SBarcode,
            SimName,
            Move,
            UpgradeMove,
            upgradeModeMove = UpgradeMove,
            TYPE_CMD_SET_UPGRADE_MCACHINE_MOVE = UpgradeMove,
            move = UpgradeMove,
            csMove,
            CopyMove,
            moveAfterCopy,
            TYPE_CMD_COPY_DATA_TO_CHANNEL,
            Continue,
            continueCmd = Continue,
            HisContinue,
            Jump,
            ResetStep,
            ResetChlStutus,
            PutFileStart,
            GetUpgradeStatus,
            GetVersionInfo,
            GetPopedom,
            SetPopedom,
            GetZwjSn,
            GetZwjSnEx,
            GetXwjSn,
            GetZwjIP,
            getZwjVer,
            getXwjVer,
            UpdateZwj,
            updateZwj = UpdateZwj,
            UpdateXwj,
            updateXwj = UpdateXwj,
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
            INVALID_HARD_VERSION,
            NOT_SUPPORT_CONFIG_FILE_TYPE,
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
        /// The settings of the client the command goes through (null for another connection).
        /// </summary>
        protected SysConfigParam sysConfig
        {
            get
            {
                Client client = _sendNetWork as Client;
                return client == null ? null : client.sysConfig;
            }
        }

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
