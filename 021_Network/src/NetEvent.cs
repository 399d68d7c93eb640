/*
 * Carries one network event from a connection to the code that handles it. An instance holds the
 * event kind in MsgType, plus the device type, device ID, unit ID, server IP, the OnLine
 * connection involved and four untyped payload slots. All of these are plain get/set properties
 * with no checks. The nested type enum lists the event kinds, and many of its later members are
 * extra names that equal an earlier member's value, so several names describe one event. The class
 * is partial and derives from EventArgs, so it can be passed as event data.
 */
using System;
using Common;

namespace Network
{
    //************************************************
    // Feature : NetEvent类（网络通讯，事件数据类型）       *
    //************************************************
    public partial class NetEvent : EventArgs
    {
        /// <summary>
        /// 事件集合
        /// </summary>
        public enum type
        {
            /// <summary>
            /// undefine is 0, the default of any unset type field, so a NetEvent whose MsgType was
            /// never assigned reads as undefine.
            /// </summary>
            undefine = 0,
            /// <summary>
            /// Members from here to EncodeStepFailed have no initializers and take 1 to 77 in line
            /// order, e.g. svrOnline 1, svrOffline 2 and failedSendStart 20. Inserting or moving
            /// one renumbers every member after it up to EncodeStepFailed, which changes what any
            /// stored or sent integer maps to.
            /// </summary>
            svrOnline,//主服务器在线
            svrOffline,//服务器离线
            updateDev,//新设备更新
            updateChlMap,//刷新当前通道状态  
            updateParal,
            getChlInfo,
            GetChlView,
            RecRtData,//接收实时数据
            RecPlcData,//接收PLC数据 
            OnGetDevList,//接收端子服务器列表数据
            OnUpDevStatus,//设备状态更新
            GetSvrVersion,//下位机的版本
            failedGetChlView,//改变主机失败
            failedDelMapDb,
            failedSetMapDb,
            failedSendBarcode,
            failedSendMap,
            failedSendAux,
            failedSendStep,
            failedSendStart,
            successSendStart,
            successStartStep,
            StartTestID,
            failedResetStep,
            failedMove,
            getPopedom,
            SetPopedom,
            GetVersionInfo,
            GetZwjSnEx,//取得下位机状态及序列号
            GetXwjSn,//下发主机序列号
            GetZwjIP,
            GetZwjSn,
            GetZwjVer,
            GetXwjVer,
            SendUpdateZwj,//下发更新下位机程序的命令
            UpdateZwjTimeOut,//下发更新下位机程序的命令超时
            SendUpdateXwj,
            UpdateXwjTimeOut,
            updateXwjProgress,//更新下载下位机程序进度条
            FormationResult,//容量测试测试结果
            StartTestTimeOut,
            DiskAlarm,
            PrtChanged,
            failedSetParal,
            failedReservePause,
            getReservePause,
            specialContinue,
            getDevInfo,
            failedSendTempMap,
            updateTempBoxMap,
            DelCombMap,
            failedSendChlInfo,
            failedStartConfirm,
            failedSendStartRemark,
            SetTftp,
            successSendBarcode,
            successSendMap,
            successSendAux,
            successSendStep,
            ServiceStatus,
            FailedModifyDevID,
            UpdateDevCailToolStatus,
            SetParal,
            getReservePausePlus,
            GetXwjVerEx,
            failedHisContinue,
            failedUpgradeMove,
            UpgradeMoveTimeOut,
            failedSetTempMap,
            successSetTempMap,
            PanException, //盘存异常
            failedGetDevList,//刷新设备列表失败
            AbnormalDevStatus,//设备状态异常
            DevInfoPlus,//更新设备类型版本及编号
            ClientHeartBeatResp,//客户端心跳包通知
            GetLastDfTime,//取得最近有数据记录时刻
            EncodeStepFailed,//工步加密失败            

            /// <summary>
            /// An uninitialised member added right after CaliOk would take 7002. Enums allow
            /// duplicate values, so nothing warns if two ranges meet.
            /// </summary>
            CaliInfoRemove = 7000,//校准信息移除
            CaliOk = 7001,//设备可以开始分容下发

            /// <summary>
            /// Probe information and probe data each have a failed and a success value, in adjacent
            /// numbers.
            /// </summary>
            GetNdcInfoFailed = 9000,//获取工步探头信息失败
            GetNdcInfoSuccess = 9001,//获取工步探头信息成功
            GetNdcDataFailed = 9002,//获取探头数据失败（报警时用）
            GetNdcDataSuccess = 9003,//获取探头数据成功（报警时用）

            /// <summary>
            /// Ten generic slots from 10000 to 10009. Further down, DecodePacketFailed, DfInfo,
            /// DecodeDfFailed and DfData take msg1 to msg4; msg5 to msg10 have no other name.
            /// </summary>
            msg1 = 10000,//自定义类型
            msg2 = 10001,//自定义类型
            msg3 = 10002,//自定义类型
            msg4 = 10003,//自定义类型
            msg5 = 10004,//自定义类型
            msg6 = 10005,//自定义类型
            msg7 = 10006,//自定义类型
            msg8 = 10007,//自定义类型
            msg9 = 10008,//自定义类型
            msg10 = 10009,//自定义类型

            /// <summary>
            /// The names the parts that handle these events use (004 MainFrame and MainUc, 001, 002,
            /// 005, 028), each joined to the event above that it stands for.
            /// </summary>
            ON_SVR_ONLINE = svrOnline,
            /// <summary>
            /// Each alias is the same value as its target, not a new member, so ON_SVR_OFFLINE ==
            /// svrOffline is true. A switch cannot list both as case labels, because duplicate case
            /// values do not compile. ToString or Enum.GetName on a shared value returns one of its
            /// names, with no rule for which.
            /// </summary>
            ON_SVR_OFFLINE = svrOffline,
            ON_UPDATE_DEVICE_STATUS = updateDev,
            ON_NOTIFY_ABNORMAL_DEV_STATUS = AbnormalDevStatus,
            SVR_NOTIFY_COMB_DEL = DelCombMap,
            ON_GET_CHL_MAP = updateChlMap,
            ON_UPDATE_PARALL = updateParal,
            ON_GET_CHL_INFO = getChlInfo,
            ON_GET_CHL_VIEW = GetChlView,
            FAILED_GET_CHL_VIEW = failedGetChlView,
            FAILED_DEL_DB = failedDelMapDb,
            FAILED_SEND_DB_MAP = failedSetMapDb,
            FAILED_SEND_BARCODE = failedSendBarcode,
            FAILED_SEND_MAP = failedSendMap,
            FAILED_SEND_AUX = failedSendAux,
            FAILED_SEND_STEP = failedSendStep,
            FAILED_SEND_START = failedSendStart,
            FAILED_RESET_STEP = failedResetStep,
            FAILED_MOVE = failedMove,
            FAILED_MODIFY_DEVID = FailedModifyDevID,
            RESP_GET_DEV_LIST = OnGetDevList,
            RESP_UP_DEVICE_STATUS = OnUpDevStatus,
            RESP_GET_SVR_VERSION = GetSvrVersion,
            ON_SVR_STATUS = ServiceStatus,
            RESP_GET_POPEDOM = getPopedom,
            RESP_SET_POPEDOM = SetPopedom,
            RESP_GET_VERSION_INFO = GetVersionInfo,
            ON_GET_ZWJ_SNEX = GetZwjSnEx,
            RESP_GET_XWJ_SN = GetXwjSn,
            RESP_GET_ZWJ_IP = GetZwjIP,
            RESP_GET_ZWJ_SN = GetZwjSn,
            RESP_GET_ZWJ_VER = GetZwjVer,
            RESP_GET_XWJ_VER = GetXwjVer,
            RESP_START_TEST_SUCCESS = successSendStart,
            RESP_INPUT_START_TEST_SUCCESS = successStartStep,
            ON_START_TEST_ID = StartTestID,
            ON_DISK_ALARM = DiskAlarm,
            RESP_HEART_BEAT = ClientHeartBeatResp,
            ON_PARINT_CHANGED = PrtChanged,
            FAILED_SEND_PARALL = failedSetParal,
            FAILED_RESERVE_PAUSE = failedReservePause,
            GET_RESERVEPAUSE = getReservePause,
            GET_RESERVEPAUSE_PLUS = getReservePausePlus,
            ON_SPECAIL_CONTINUE = specialContinue,
            RESP_GET_DEVINFO = getDevInfo,
            FAILED_SETTEMPMAP = failedSetTempMap,
            RESP_TEMPMAP_SQL = updateTempBoxMap,
            RESP_FAILED_SAVE_CHLINFO = failedSendChlInfo,
            RESP_FAILED_CONFIRM_START = failedStartConfirm,
            RESP_FAILED_SAVE_CHLINFO_REMARK = failedSendStartRemark,
            ON_SELECT_DEV_CHL_CHANGED = UpdateDevCailToolStatus,
            RESP_SETPARAM_SUCCESS = SetParal,
            RESP_CONTUNE_FAILED = failedHisContinue,
            ON_PAN_EXCEPTION = PanException,
            ENCODE_STEP_FAILED = EncodeStepFailed,
            GetDevInfo = getDevInfo,
            SendBarcodeResp = successSendBarcode,
            SendMapFinishResp = successSendMap,
            SendAuxFinishResp = successSendAux,
            SendStepFinishResp = successSendStep,
            StartTestSuccessResp = successSendStart,
            StartTestSuccessRespPlus = successStartStep,
            StartTestIDResp = StartTestID,
            SvrOnLine = svrOnline,
            SvrOffLine = svrOffline,
            GetDevList = OnGetDevList,
            NotifyDevStatus = OnUpDevStatus,
            GetPopedom = getPopedom,
            SetPopedomResp = SetPopedom,
            DevInfo = DevInfoPlus,
            UpdateTempMap = updateTempBoxMap,
            SendTempMapFinishResp = successSetTempMap,
            SpecialContinueTestCmdResp = specialContinue,
            GetReservePausePlus = getReservePausePlus,
            UpdateDevCailTool = UpdateDevCailToolStatus,
            GetZWJIP = GetZwjIP,
            GetDeviceSN = GetZwjSnEx,
            GetDeviceVer = GetVersionInfo,
            GetDeviceChlView = GetChlView,
            /// <summary>
            /// Seven aliases, among them OnLine, ONLINE, client_online and OnConnectSvr, equal
            /// svrOnline (1), so comparing MsgType with any of them matches the same events.
            /// </summary>
            OnLine = svrOnline,
            OffLine = svrOffline,
            DecodePacketFailed = msg1,
            DfInfo = msg2,
            DecodeDfFailed = msg3,
            DfData = msg4,
            GetVersion = GetVersionInfo,
            GetZwjSN = GetZwjSnEx,
            GetXwjSN = GetXwjSn,
            /// <summary>
            /// RTData and RtData differ only in letter case and both equal RecRtData. C# names are
            /// case-sensitive, so both can exist.
            /// </summary>
            RTData = RecRtData,
            TestIDStart = StartTestID,
            updatechlinfo = updateChlMap,
            RtData = RecRtData,
            PlcData = RecPlcData,
            DevStatChg = OnUpDevStatus,
            DevCtrDevStatChg = updateDev,
            UpdateChlMap = updateChlMap,
            onSvrOnline = svrOnline,
            onSvrOffline = svrOffline,
            OnPlcData = RecPlcData,
            SendStartSuccess = successSendStart,
            /// <summary>
            /// The start-stage failure names map onto the general failed* values, and not always
            /// onto the one with the closest name. SendStartFailed_InfoBarcode is
            /// failedSendChlInfo, not failedSendBarcode, and SendStartFailed_ExtraInfo is
            /// failedStartConfirm.
            /// </summary>
            SendStartFailed_InfoBarcode = failedSendChlInfo,
            SendStartFailed_FormationInfo = failedSendStartRemark,
            SendStartFailed_ProcessStep = failedSendStep,
            SendStartFailed_StartBackCmd = failedSendStart,
            SendStartFailed_ExtraInfo = failedStartConfirm,
            OnConnectSvr = svrOnline,
            OnDisconnectSvr = svrOffline,
            OnUpdateDev = updateDev,
            OnGetZwjIP = GetZwjIP,
            OnGetZwjVer = GetZwjVer,
            OnZwjSn = GetZwjSn,
            OnSendUpdateZwj = SendUpdateZwj,
            OnSendUpdataZwjTimeOut = UpdateZwjTimeOut,
            OnSetTftp = SetTftp,
            OnUpdateProgress = updateXwjProgress,
            OnSendMapResp = successSendMap,
            OnGetLastDfTime = GetLastDfTime,
            ONLINE = svrOnline,
            OFFLINE = svrOffline,
            client_online = svrOnline,
            client_offline = svrOffline,
            UpdateDevAttribute = updateDev,
            ZwjSn = GetZwjSn,
            SendUpdataZwjTimeOut = UpdateZwjTimeOut,
            UpdateProgress = updateXwjProgress,
            GetLastRecDfTime = GetLastDfTime,
            ReservePauseFailed = failedReservePause,
            SendAuxFailed = failedSendAux,
            SendBarcodeFailed = failedSendBarcode,
            SendChlInfoFailed = failedSendChlInfo,
            SendHisContinueFailed = failedHisContinue,
            SendMapFailed = failedSendMap,
            SendMoveFailed = failedMove,
            SendStartFailed = failedSendStart,
            SendStartRemarkFailed = failedSendStartRemark,
            SendStepFailed = failedSendStep,
            SetParalFailed = failedSetParal,
            SetTempMapFailed = failedSetTempMap,
            StartConfirmMsgFailed = failedStartConfirm,
            encodeStepFailed = EncodeStepFailed,
            GetReservePauseRep = getReservePause,
            /// <summary>
            /// The initializer names OnUpdateZwjVerPlus, declared further down as 11020. C#
            /// resolves such references anywhere in the enum body, so this alias equals 11020.
            /// </summary>
            UpdateZwjVerPlus = OnUpdateZwjVerPlus,

            /// <summary>
            /// Events those parts name that this client does not raise, from 11000 up.
            /// </summary>
            DelMapDbResp = 11000,
            /// <summary>
            /// These values are written out, so reordering the lines keeps them. A line added
            /// without an initializer takes the previous member's value plus one, and that may
            /// duplicate the next explicit value.
            /// </summary>
            DevOffLine = 11001,
            DevOnLine = 11002,
            GetClientInit = 11003,
            GetStartFlow = 11004,
            HeartBeatTimeout = 11005,
            HisConituneTestResp = 11006,
            ModifyDevID = 11007,
            ModifyDevIDResp = 11008,
            MoveResp = 11009,
            NotifyDiskAlarm = 11010,
            NotifyUiOtherJoin = 11011,
            OnDevCanSelect = 11012,
            OnDevSelectOK = 11013,
            OnRespDelMap = 11014,
            OnRespMove = 11015,
            OnRespMove3x = 11016,
            OnRespTempMap = 11017,
            OnRespTempMap3x = 11018,
            OnSendMapResp3x = 11019,
            OnUpdateZwjVerPlus = 11020,
            PacketPayload = 11021,
            PressuresFailed = 11022,
            RESP = 11023,
            ReservePasueTestCmdResp = 11024,
            ReservePasueTestCmdRespPlus = 11025,
            ResetStepRep = 11026,
            ResetStepResp = 11027,
            SelectDevResp = 11028,
            SendChlInfoResp = 11029,
            SendContinueFailed = 11030,
            SendGetChlViewFinishResp = 11031,
            SendMoveIDFailed = 11032,
            SendPressureMapFailed = 11033,
            SendRealContinueFailed = 11034,
            SendReservePauseTimeOut = 11035,
            SendResultResp = 11036,
            SendStartConfiremResp = 11037,
            SendStartFinishResp = 11038,
            SendStartRemarkResp = 11039,
            SendTableHeightGaugeMapFailed = 11040,
            SendWaterMapFailed = 11041,
            SetAllMapDb = 11042,
            SetMapDbResp = 11043,
            SetParalResp = 11044,
            StartCycleFailed = 11045,
            StartDifferentBarcodeFailed = 11046,
            /// <summary>
            /// StartFailed and StartSuccess reuse failedSendStart (20) and successSendStart (21)
            /// instead of taking 11047 and 11054. Those two numbers stay unused, and the explicit
            /// members around them keep their values.
            /// </summary>
            StartFailed = failedSendStart,
            StartGetSampleFailed = 11048,
            StartGetSampleOk = 11049,
            StartGetStepFail = 11050,
            StartGetStepHighGroupCapFail = 11051,
            StartMixedFormaAndCapFailed = 11052,
            StartProcress = 11053,
            StartSuccess = successSendStart,
            TemperatureBoxCtrlFailed = 11055,
            WaterCabinetCtrlFailed = 11056,
            /// <summary>
            /// 11057 to 11061 are the highest values; an uninitialised member appended after
            /// FTSInform_ST_NG would take 11062.
            /// </summary>
            FTSInform_BC_NG = 11057,
            FTSInform_MAP_NG = 11058,
            FTSInform_SI_NG = 11059,
            FTSInform_EP_NG = 11060,
            FTSInform_ST_NG = 11061,
        }
        //类型
        byte _devType;
        /// <summary>
        /// Stored in a byte, so it holds 0 to 255; DevID holds 0 to 65535 and UnitID 0 to 255.
        /// Storing a wider int needs a cast, which in an unchecked context keeps only the low bits.
        /// </summary>
        public byte DevType
        {
            set { _devType = value; }
            get { return _devType; }
        }
        //设备ID
        UInt16 _devID;
        public UInt16 DevID
        {
            set { _devID = value; }
            get { return _devID; }
        }
        //单元Id
        byte _unitID;
        public byte UnitID
        {
            set { _unitID = value; }
            get { return _unitID; }
        }
        //服务器IP
        private string _svrIP = string.Empty;
        /// <summary>
        /// Starts as an empty string rather than null; the setter also accepts null.
        /// </summary>
        public string SvrIP
        {
            get { return _svrIP; }
            set { _svrIP = value; }
        }
        type _type;
        /// <summary>
        /// Reads as undefine until set. Any alias name can be assigned and reads back as the same
        /// value.
        /// </summary>
        public type MsgType
        {
            set { _type = value; }
            get { return _type; }
        }
        OnLine _client;
        /// <summary>
        /// Null until set. It is typed as the OnLine base, so any connection class derived from it,
        /// such as KbClient, can be stored.
        /// </summary>
        public OnLine Client
        {
            set { _client = value; }
            get { return _client; }
        }
        //存储要传递的消息实体
        object _msg1;
        object _msg2;
        object _msg3;
        object _msg4;
        /// <summary>
        /// Payload slots typed object, to which this class gives no meaning. Value types stored
        /// here are boxed, and a reader must cast back to the exact stored type or the cast throws
        /// InvalidCastException.
        /// </summary>
        public object Msg1
        {
            set { _msg1 = value; }
            get { return _msg1; }
        }
        public object Msg2
        {
            set { _msg2 = value; }
            get { return _msg2; }
        }
        public object Msg3
        {
            set { _msg3 = value; }
            get { return _msg3; }
        }
        public object Msg4
        {
            set { _msg4 = value; }
            get { return _msg4; }
        }
    }
}
