using System;
using Common;

namespace Network
{
    //************************************************
    // Feature : NetEvent类（网络通讯，事件数据类型）       *
    //************************************************
    public class NetEvent : EventArgs
    {
        /// <summary>
        /// 事件集合
        /// </summary>
        public enum type
        {
            /// <summary>
            /// Members before 7000 are numbered implicitly from 0, so inserting or reordering any
            /// of them changes every later value, including any value already stored or passed as a
            /// number.
            /// </summary>
            undefine = 0,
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
            /// <summary>
            /// New implicit members belong above this line; past 6999 they would clash with the
            /// numbers fixed at 7000.
            /// </summary>
            EncodeStepFailed,//工步加密失败            

            /// <summary>
            /// Explicit values start a separate block, so adding members above it never shifts
            /// these numbers.
            /// </summary>
            CaliInfoRemove = 7000,//校准信息移除
            CaliOk = 7001,//设备可以开始分容下发

            /// <summary>
            /// Probe results are kept at 9000 and up so they stay apart from the ordinary events
            /// and the calibration block.
            /// </summary>
            GetNdcInfoFailed = 9000,//获取工步探头信息失败
            GetNdcInfoSuccess = 9001,//获取工步探头信息成功
            GetNdcDataFailed = 9002,//获取探头数据失败（报警时用）
            GetNdcDataSuccess = 9003,//获取探头数据成功（报警时用）

            /// <summary>
            /// Free slots from 10000 up; what each one means is set by whoever sends and handles
            /// it, not by this enum.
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
        }
        //类型
        byte _devType;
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
        public string SvrIP
        {
            get { return _svrIP; }
            set { _svrIP = value; }
        }
        type _type;
        public type MsgType
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// The connection that raised the event, letting a handler tell several clients apart.
        /// </summary>
        OnLine _client;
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
