using Microsoft.Win32;

namespace BTSPLUS
{
    /// <summary>
    /// 协议类型枚举 - 已经更新并保持同步
    /// 同步更新协议版本号
    /// 如果是后面添加的协议需要更新当前协议版本
    /// 客户端和服务器端加载时会进行协议版本号检测
    /// </summary>
    public enum TCndType
    {
        /// <summary>
        /// Values are exchanged as numbers by client and server, so existing values must never be
        /// renumbered; add new types only at the end and raise the protocol version with them.
        /// </summary>
        ctUndefine = 0,              //未定义
        ctVolt = 1,					//电压
        ctCurr = 2,					//电流
        ctTime = 3,					//时间
        ctMainTemp = 4,				//主控温度
        ctCap = 5,					//容量
        ctEng = 6,					//能量
        ctIr = 7,					//内阻
        ctPow = 8,					//功率
        ctDelayTime = 9,			//延时时间
        ctEvnTemp = 10,				//环境温度
        ctAuxTemp = 11,			    //辅助温度
        /// <summary>
        /// The numbering jumps from 11 to 22 here; 12 to 21 are not assigned, and a new member
        /// placed in that gap would still need the protocol version raised.
        /// </summary>
        ctExpression = 22,			    //表达式
        ctSet = 23,					//集合
        ctCndFile = 24,				//条件文件
        ctArray = 25,				//数组
        ctAirpress = 26,				//气压
        ctPress = 27,				//压力
        ctDBC = 28,				//边界
        //以下条件类型协议更新
        ctAuxVolt = 29,				//辅助电压
        ctFixTempRange = 30,			//温度设定范围
        ctHumidity = 31,				//湿度
        ctFixTemp = 32,				//恒温机当前实时温度值
        //以下条件类型协议更新
        ctModeOpenClose = 33,			//模块开关量（1－开，2－关，3－未知）
        //以下条件类型协议更新
        ctPolarStatus = 34,			//极性翻转状态
        //以下条件类型协议更新
        ctSMBUS = 35,			//SMBUS电池管理系统数据
        //以下条件类型协议更新
        ctThickness = 36,
        //以下条件类型协议更新
        ctOcvAcrTestStatus = 37,	//OCVACR 测试状态
        //以下条件类型协议更新
        ctFlow = 38,	//流量值
        /// <summary>
        /// This is a separate value from ctOcvAcrTestStatus (37) and does not replace it; it sits
        /// after ctFlow because it was added later.
        /// </summary>
        ctOcvAcrTestStatus2 = 39,	//OCVACR 测试状态2
        //以下条件类型协议更新
        ctSMBUSEx = 40,
        //以下条件类型协议更新
        ctWater = 41,
        //以下条件类型协议更新
        ctPressureSensor = 42,
        //以下条件类型协议更新
        ctVacuumN2Value = 43, //真空N2条件
        //以下条件类型协议更新
        ctTempBoxStatus = 44,
        //以下条件类型协议更新
        ctPressureBar = 45,
        //以下条件类型协议更新
        ctTempIn = 46,
        /// <summary>
        /// This value is paired with ctTempIn; both arrived in the same update, so they carry
        /// consecutive values.
        /// </summary>
        ctTempOut = 47,
        //以下条件类型协议更新
        ctVoltRate = 48,
        //以下条件类型协议更新
        ctTempRate = 49,
        //以下条件类型协议更新
        ctEnvPara = 50,
        //以下条件类型协议更新
        ctTriggerBMSSignal = 51,
        /// <summary>
        /// This value was added in the same update as ctTriggerBMSSignal, with no marker of its
        /// own.
        /// </summary>
        ctMulPressN = 52,
        //以下条件类型协议更新
        ctUpCast = 53,    //针对某电池单元，各参数上攻值的集合
        //以下条件类型协议更新
        ctSumAH = 54,
        /// <summary>
        /// ctSumAH through ctExtDevSet were added together without markers, and they still belong
        /// at the end of the enum.
        /// </summary>
        ctSumWH = 55,
        ctExtDev = 56,
        ctAutoPlc = 57,
        ctExtDevCmp = 58,
        ctExtDevSet = 59,
    }

    /// <summary>
    /// 控制类型枚举 - 已经更新并保持同步
    /// </summary>
    public enum TCtrlType
    {
        /// <summary>
        /// Control commands share the same wire rule as condition types: values are fixed once
        /// used, and new ones go at the end.
        /// </summary>
        tctUndefine = 0,           //未定义
        tctWait = 1,				//等待
        tctVacuum = 2,			    //抽真空
        tctRelease = 3,			//破真空
        tctPress = 4,				//设定压力值
        tctTemp = 5,				//设定温度值
        tctTempPress = 6,			//高温高压值
        //以下控制类型协议更新
        tctModeOpenClose = 7,			//模块开关量
        //以下控制类型协议更新
        tctPolarStatus = 8,			//极性翻转状态
        //以下控制类型协议更新
        tctHumidity = 9,		//湿度控制
        //以下控制类型协议更新
        tctThickness = 10,			//厚度
        //以下控制类型协议更新
        tctCanDataFrame = 11,			//CAN命令
        /// <summary>
        /// Per the comment, OCV and ACR are driven by one command rather than one each.
        /// </summary>
        tctOcvAcr = 12,                           // ocv\acr
        //以下控制类型协议更新
        tctPressF = 13,  //压力档位设置
        /// <summary>
        /// This value was added in the same update as tctPressF, so it keeps the next number.
        /// </summary>
        tctBmsDataFrame = 14,
        //以下控制类型协议更新
        tctTempHeatingSwitch = 15,     //循环槽温度控制可用
        tctLiquidCoolingFlow = 16,     //液冷循环阀控制可用
        tctVacuumF = 17,  //真空档位设置
        tctReleaseF = 18,  //破空档位设置
        tctTempF = 19,  //温度档位设置
        /// <summary>
        /// Per the comment, both the high temperature and pressure control and the vacuum switch
        /// control use this one command.
        /// </summary>
        tctTempPressFloat = 20,//高温高压控制  真空开关量控制都使用这个命令
        tctHumidityFloat=21,//湿度档位设置
        tctVoc=22, //VOC 的ON\OFF 控制
        tctPressureSensorCtrl = 23,  //压力传感器控制状态
        tctVacuumN2Trigger = 24,  //真空N2触发工步命令
        tctEnvironment = 25,  //环境温湿度控制命令
        tctExtDevCtrlData = 26,  //触发扩展设备
        tctExtDevCtrlBlock = 27,  //触发扩展设备在线解锁
    }

    /// <summary>
    /// 测量数据类型 - 已经更新并保持同步 - 同步更新协议版本号
    /// </summary>
    public enum TDataType
    {
        /// <summary>
        /// Locally measured kinds run from 1 to 18. Each external kind is the local value plus
        /// 1000, so MAIN (1) has no external twin.
        /// </summary>
        NONE = 0,
        /// <summary>No measured kind: the entry of a lower machine's main channel board, as the client names it.</summary>
        DataUnknow = NONE,
        MAIN = 1,
        /// <summary>
        /// The main channel data of a lower machine, as the client names it.
        /// </summary>
        CHANNEL = MAIN,
        AUXVOL = 2,
        AUXTEMP = 3,
        AUXCUR = 4,
        MULTVOL = 5,
        MULTTEMP = 6,
        MULTCUR = 7,
        CLAMPTEMP = 8,
        CLAMPPRESS = 9,
        CLAMPAIRPRESS = 10,
        LEADERTEMP = 11,
        REDTEMP = 12,
        HUMIDITY = 13,
        THICK = 14,
        FLOW = 15,
        VOC = 16,
        BAR = 17,//压力
        Newton = 18,//拉力测试

        /// <summary>
        /// ExternalAUXVOL is AUXVOL (2) plus 1000, giving 1002. Keep that offset when adding a
        /// local kind and its external twin.
        /// </summary>
        ExternalAUXVOL = 1002,
        ExternalAUXTEMP = 1003,
        ExternalAUXCUR = 1004,
        ExternalMULTVOL = 1005,
        ExternalMULTTEMP = 1006,
        ExternalMULTCUR = 1007,
        ExternalCLAMPTEMP = 1008,
        ExternalCLAMPPRESS = 1009,
        ExternalCLAMPAIRPRESS = 1010,
        ExternalLEADERTEMP = 1011,
        ExternalREDTEMP = 1012,
        ExternalHUMIDITY = 1013,
        ExternalTHICK = 1014,
        ExternalFLOW = 1015,
        ExternalVOC = 1016,
        ExternalBAR = 1017,//压力
        ExternalNewton = 1018,

        /// <summary>
        /// 卷绕机的Plc状态数据定义
        /// </summary>
        AutoPlcAutoStatus = 1200, //自动生产开关 00
        AutoPlcFixShield = 1201, //有恒温标志 01
        AutoPlcSmokeAlarm = 1202,//烟雾报警 02
        AutoPlcFixStatus = 1203,//恒温机状态 03
        AutoPlcMaterial = 1204,//物料状态 04
        AutoPlcFixTempRange = 1205,//恒温定置点温度要求档位 05
        AutoPlcRequest = 1206,//设备请求动作 06
        AutoPlcPressChange = 1207,//压力要求调整 07
        AutoPlcWorkFinish = 1208,//当前工步完成 08
        AutoPlcHeart = 1209,//心跳 09
        AutoPlcRunStatus = 1210,//PLC 运行状态 10
        AutoPlcCaliTrigger = 1211, //下发标定数据 11
        AutoPlcCaliFinish = 1212, //标定完成 12
        AutoPlcPressErrStop = 1213,//压力值异常停机 13
        AutoPlcMove2 = 1214,//计算机叠片位置 14
        AutoPlcFanStatus = 1215,//风机开启状态 15
        AutoPlcForecast = 1216,//预报警 16
        AutoPlcSpotCheckStart = 1217, //PLC抽检开始 17
        AutoPlcSpotCheckResult = 1218, //PLC抽检结果 18
        AutoPlcSpotCheckDoing = 1219, //PLC抽检中 19
        AutoPlcTempHeartStop = 1220, //温度心跳停止20
        AutoPlcFixPolarity = 1221, //是否允许极性翻转 21
        AutoPlcFixAbnormalAlarm = 1222,//恒温机异常报警 22
        AutoPlcParticleSmokeAlarm = 1223,//粒子复合烟雾报警 23
        AutoPlcCOSmokeAlarm = 1224,//CO烟雾报警 24
        AutoPlcAllowFeed = 1225,//允许放料 25
        AutoPlcVolCurCheck = 1226, //电压电流极性判反 26
        AutoPlcFire1230 = 1227, //火警 27
        AutoPlcFireSprayStart = 1228, //可以喷淋 28
        AutoPlcEnvTemp = 1229, //环境温度 29
        AutoPlcSysAirPressStatus = 1230,//系统气压状态 30
        AutoPlcSmokeExhaustFanStatus = 1231,//排烟风机启停状态 31
        AutoPlcLightActivatStatus = 1232,//消防光柱支持状态 32
        AutoPlcUrgentPoweroff = 1233,//紧急断电1234声光报警 33
        AutoPlcNeedleBedStatus = 1234,//针床浮起 34
        AutoPlcNeedleBedEvent = 1235,//针床浮起/落下事件 35
        AutoPlcTrayStatus = 1236,//放料/取料 36
        AutoPlcFireSpary = 1237,//火警吹灭动作 37
        AutoPlcFireSparyFault = 1238,//消防喷淋故障 38
        /// <summary>
        /// Per the comment, this signal reads 40 when the PLC is on and 41 when its state is
        /// unknown.
        /// </summary>
        AutoPlcComStatus = 1239, //通信状态，40为PLC开启，41为未知， 39
        AutoPlcNeedleBedClose = 1240, //针床 40
        AutoPlcFireLevel = 1241, //火警等级 41
        AutoPlcVolSuddenly = 1242,//电池电压突增 42
        AutoPlcSingleCellTempAlarm = 1243,//单体温度超过阈值报警停机 43
        AutoPlcMultiCellTempAlarm = 1244,//多单体温度超过阈值报警 44
        AutoPlcSingleCellEarlyTempAlarm = 1245,//单体温度预警 45
        AutoPlcFixAbnorStop = 1246,//恒温机异常报警停机 46
        AutoPlcMove1 = 1247,//负载正常到位 47
        AutoPlcTurnCap = 1248,//倒转电池 48
        AutoPlcGlobalVolUp = 1249,//电压上攻报警49
        AutoPlcAccessDoor = 1250,//PLC下发PACK舱门开门状态 50
        AutoPlcTempChangeOK = 1251,//PLC下发温度调整完成 51
        AutoPlcPressChangeOK = 1252,//PLC下发压力调整完成 52
        AutoPlcPushPollInPlace = 1253,//PLC下发推杆到位 53
        AutoPlcPushPollReset = 1254,//PLC下发推杆复位 54
        AutoPlcSetPress = 1255,//压力给定值 55
        AutoPlcRealPress = 1256,//实际压力值 56
        AutoPlcLamTemp = 1257,//PLC下发当前循环槽温度 57
        AutoPlcInspectionTemp = 1258,//PLC下发当前巡检温度 58
        AutoPlcAllNG = 1259,//PLC下发直接NG 59
        AutoPlcPowerCali = 1260, //PLC下发功率上限标定 60
        AutoPlcTestingAddr = 1261, //PLC下发测试机位地址诊断 61
        AutoPlcBarCodeBind = 1262, //PLC下发条码绑定参数号信号 62
        AutoPlcForm5Verr = 1263, //PLC下发表5中间电压V错 63
        AutoPlcFireAlarm = 1264, //PLC下发电池火警报警 64
        AutoPlcFixOpen = 1265, //PLC下发恒温机开机信号 65
        AutoPlcWholeError = 1266, //PLC下发成套补电机报警信号 66
        AutoPlcMESFireAlarm = 1267, //MES系统下发火警信号 67
        AutoPlcFixReqSpray = 1268, //恒温机请求喷淋灭火 68
        AutoPlcSmokeAlarm2 = 1269, //烟雾断路信号报警 69
        AutoPlcSmokeAlarmOpp = 1270, //对向烟雾断路信号报警 70 
        AutoPlcFixTempRangeOpp = 1271, //对向恒温区温度区间 71
        AutoPlcBarCode = 1272, //电池条码信息 72
        AutoPlcBatSerialNo = 1273, //电池序列号 73
        AutoPlcFixComeFrom = 1274, //电池物料来源 74
        AutoPlcLocationAddr = 1275, //电池在恒温机中位置信息 75
        AutoPlcSetTemp = 1276, //设定温度 76
        AutoPlcInTray = 1277, //入恒温托盘信息 77
        AutoPlcHasTray = 1278, //托盘信息 78
        AutoPlcCylinderForeIn = 1279, //气缸到位信息之生产完成允许前进 79
        AutoPlcCylinderBackIn = 1280, //气缸到位信息之允许后退状态 80
        AutoPlcCylinderPowerState = 1281, //气缸电源检测状态 81
        AutoPlcWzyAirState = 1282, //气压电源检测状态 82
        AutoPlcLowAirState = 1283, //负压气压报警 83
        AutoPlcHighAirState = 1284, //正压气压报警 84
        AutoPlcIsTrayTop = 1285, //设备是否在最顶托盘 85
        AutoPlcLightState = 1286, //光栅报警 86
        /// <summary>
        /// This value follows the 1200 plus index rule, so it stands for signal index 87.
        /// </summary>
        AutoPlcNegAirValue = 1287,
        AutoPlcOptionType = 1288, //开关机类型 88
        AutoPlcErrCode = 1289, //流程图故障代码 89
        AutoPlcNearFireAlarm = 1290, //近端火警报警 90
        AutoPlcFixAbnormal = 1291, //恒温机异常报警 91
        AutoPlcWholeDoorStatus = 1292, //成套设备舱门状态 = 92
        AutoPlcWholeHeart = 1293, //成套设备心跳 = 93
        AutoPlcWholeAutoState = 1294, //成套设备自动状态 = 94
        AutoPlcWholeProtect = 1295, //成套设备保护状态 = 95
        AutoPlcSystemRun = 1296, //成套设备系统运行状态 = 96
        AutoPlcAlarmReset = 1297, //成套设备系统复位信号 = 97
        /// <summary>
        /// The 1200-based block is full up to index 98, so the next signal would be 1299.
        /// </summary>
        AutoPlcOnlineDetection = 1298, //BMS下发在线检测心跳 98
        /// <summary>
        /// The aux data kinds an upgraded device's channel types map to (ZwjUpdateAll's aux
        /// map): voltage, current and pressure are the local kinds above; the others are local
        /// kinds numbered on from Newton (18).
        /// </summary>
        AAUX_VOLTAGE = AUXVOL,
        AAUX_CURRENT = AUXCUR,
        AAUX_KPA = BAR,
        AAUX_INPUT = 19,
        AAUX_LCL = 20,
        AAUX_SOH = 21,
        AAUX_LINE_SOLIDER = 22,
        AAUX_RT_SOH = 23,
        AAUX_RT_LCL = 24,
        AAUX_RT_GPS = 25,
        AAUX_KPA_STABLE = 26,
    }

    /// <summary>
    /// 文件类型枚举 - 已经更新并保持同步
    /// </summary>
    public enum TFileType
    {
        /// <summary>
        /// These are file kinds carried in file transfer messages; the values are fixed once in
        /// use.
        /// </summary>
        tftUndefine = 0,           //未定义
        tftSim = 1,				//仿真
        tftXwjUpgrade = 2,		//站点盒升级
        tftSMBusXwjUpgrade = 3,	//SMBus升级
        tftExtDevJSONFile = 4,  //扩展设备JSON
    }

    /// <summary>
    /// 跟随类型枚举 - 已经更新并保持同步
    /// </summary>
    public enum TFollowMsgUnit
    {
        /// <summary>
        /// Units for the follow step; within each quantity the scale steps down from kilo to base
        /// unit to milli, for example KA, A, MA.
        /// </summary>
        tfmuUndefine = 0,           //未定义
        tfmuKA = 1,				//KA
        tfmuA = 2,				//A
        tfmuMA = 3,				//MA
        tfmuUA = 4,				//UA
        tfmuKW = 5,				//KW
        tfmuW = 6,				//W
        tfmuMW = 7,				//MW
        tfmuKV = 8,				//KV
        tfmuV = 9,				//V
        /// <summary>
        /// The final member has no trailing comma, so adding a unit after it means adding a comma
        /// here first.
        /// </summary>
        tfmuMV = 10				//MV
    }

    /// <summary>
    /// 获取升级文件类型
    /// </summary>
    public enum TGetUpgradeFileType
    {
        tguftUndefine = 0,				//未指定
        tguftDeviceFile = 1,			//设备升级文件
    }


    /// <summary>
    /// 云控制点类型枚举 - 已经更新并保持同步
    /// </summary>
    public enum TPlcCtrlType
    {
        /// <summary>
        /// This enum starts at 0 with no undefined member, so a default or unset field reads as
        /// ctpctCylinder.
        /// </summary>
        ctpctCylinder = 0,			 //气缸
        ctpctHighAir = 1,				//高压气压
        ctpctLowAir = 2,				//低压气压
        ctpctWZYAir = 3,				//WZY气压
        ctpctGapAir = 4,				//夹具气压
        ctpctTemp = 5,				//温度
        ctpctPress = 6,				//压力
        ctpctClampStatus = 7,			//夹子状态
        ctpctMaterial = 8,				//物料状态
        ctpctTransplant1 = 9,			//转运状态
        ctpctSendRequest = 10,			//发送申请
        ctpctTransplant2 = 11,			//转运状态
        ctpctFormatStatus = 12,        //恒温机完成状态	
        ctpctAutoStatus = 13,			//自动状态
        ctpctMaterialEnd = 14,			//物料要结束
        ctpctPressTemp = 15,			//保压温度
        ctpctBTSErrorCode = 16,			//BTS故障代码
        ctpctCaliResult = 17,			//标定结果
        ctpctExportDataEnd = 18,
        ctpctSpotCheckResult = 19,      //抽检结果
        ctpctSpotCheckStart = 20,       //抽检开始
        ctpctPolarityResult = 21,       //允许翻转极性
        ctpctSmokeAlarm = 22,       //烟雾报警
        ctpctSetFixStatus = 23,       //设定恒温机状态
        ctpctFireAccessDoor = 24,       //火警舱门控制
        ctpctFireSpray = 25,       //火警喷淋
        ctpctClearVolSuddenlyFlag = 26,       //清除电压极性判反报警状态
        ctpctClearSingleCellTempAlarm = 27,       //清除单体温度超过阈值报警停机
        ctpctClearMulCellTempAlarm = 28,       //清除多单体温度超过阈值报警
        ctpctClearEarlySingleCellTempAlarm = 29,   //清除电池单体温度预警
        ctpctAdoptConnect = 30,       //采纳联机
        ctpctClearGlobalVolUpAlarm = 31,       //清除全局电压报警
        ctpctNoticeFixStart = 32,       //通知恒温机回路处于有料
        ctpctNoticeFixStop = 33,       //通知恒温机回路处于无料
        ctpctStopCheckStatusInOCP = 34,       //极性判反停止极性确认步骤
    }

    /// <summary>
    /// PLC结果类型枚举 - 已经更新并保持同步
    /// </summary>
    public enum TPlcResultType
    {
        /// <summary>
        /// This enum has no undefined member either; a zero value means WX200.
        /// </summary>
        resTypeWX200 = 0,  //WX200
        resTypeN112 = 1,    //N112
    }

    /// <summary>
    /// 协议的PLC状态类型枚举 - 已经更新并保持同步
    /// </summary>
    public enum TProtoPlcStatusType
    {
        /// <summary>
        /// This enum has no undefined member; a zero value means N2.
        /// </summary>
        ppstN2 = 0,   //N2
        ppstN128 = 1,  //N128
        ppstMTW = 2,  //MTW
        ppstAU = 3,      //AU
        ppstAir = 4  //Air
    }

    /// <summary>
    /// 续传类型枚举 - 已经更新并保持同步
    /// </summary>
    public enum TResumType
    {
        /// <summary>
        /// Zero is an actual resume mode, normal continue from a pause, and not an unset value.
        /// </summary>
        trtNormalContinue = 0,		       //从普通暂停开始
        trtMoveContinue = 1,		       //从快速移动（例如：移动图表，后退，快进，移动滚动条）开始
        /// <summary>
        /// This differs from trtMoveContinue only in that the chart must be restored if nothing is
        /// done after the start.
        /// </summary>
        trtResetContinue = 2,		       //从快速移动（例如：移动图表，后退，快进，移动滚动条）开始，在开始后若不操作需要恢复图表
        trtMoveNotContinue = 3,		    //还没有开始，就进行快速移动（例如：移动图表，后退，快进，移动滚动条）开始
        trtResetNotContinue = 4,		    //还没有开始，就进行快速移动（例如：移动图表，后退，快进，移动滚动条）开始，在开始后若不操作需要恢复图表
        trtHistoryContinue = 5,		    //从历史数据开始续传
        trtUpgradeContinue = 6,		    //升级过程中
        trtHistoryContinueResume = 7,	//从历史开始续生产
        trtHistoryContinueStop = 8,	    //暂停历史生产
        /// <summary>
        /// This member keeps the tft prefix even though it belongs to the resume type enum.
        /// </summary>
        tftRecover = 9,			        //将文件移动到备份文件夹
    }

    /// <summary>
    /// 工步（子工步）类型枚举 - 已经更新并保持同步
    /// </summary>
    public enum TStepType
    {
        /// <summary>
        /// Values 11, 12, 14 and 15 are not assigned; new step types should go after 29 instead of
        /// into those gaps.
        /// </summary>
        stNoneStep = 0,	//无工步
        stCCC = 1,			//大电流恒流充电
        stCCD = 2,			//大电流恒流放电
        stCVC = 3,			//恒压充电
        stREST = 4,			//搁置
        stCYCLE = 5,		//循环
        stEND = 6,			//结束
        stCCCVC = 7,		//大电流恒流恒压充电
        stCPD = 8,			//大电流恒功率放电
        stCPC = 9,			//大电流恒功率充电
        stCRD = 10,			//大电流恒电阻放电
        stPAUSE = 13,		//暂停
        stPULSE = 16,		//脉冲
        stSim = 17,			//仿真

        //CV新增子工步类型
        stPCCCVC = 18,		//保压+大电流恒流恒压充电
        stCVD = 19,			//小电流恒压放电
        stCCCVD = 20,		//大电流恒流恒压放电

        //审核新增
        stCtrl = 21,          //控制工步

        //新增
        stOCV = 22,         //静置OCV工步
        stSubStep = 23,     //子工步

        //新增子工步类型
        stFollow = 24,		//跟随

        //CR\CP\PCP\PCR\PCCR 子工步类型
        stSlope = 25,		//斜坡

        //新增子工步类型
        stCPCVD = 26,		//大电流恒功率恒压放电
        stCPCVC = 27,		//大电流恒功率恒压充电
        stCRCVD = 28,		//大电流恒电阻恒压放电
        stCRCVC = 29,		//大电流恒电阻恒压充电
    }

    /// <summary>
    /// 传输文件类型枚举 - 已经更新并保持同步
    /// </summary>
    public enum TTftpFileType
    {
        /// <summary>
        /// Completion notices (4 and 5) are sent as separate values after each file transfer
        /// finishes.
        /// </summary>
        ttftUndefine = 0,					//未定义
        ttftZwjUpgrade = 1,					//站点盒升级
        ttftZwjRestore = 2,					//站点盒恢复
        ttftZwjVersionMove = 3,				//站点盒版本转移
        ttftZwjUpgradeFileFinish = 4,		//站点盒升级文件传输完成
        ttftZwjRestoreFileFinish = 5,		//站点盒恢复文件传输完成
    }

    /// <summary>
    /// 恒温机映射类型
    /// </summary>
    public enum TThermostatMapType
    {
        /// <summary>
        /// ttmmTempMode does not use the ttmt prefix the other members share; it is used as
        /// written.
        /// </summary>
        ttmtThermostat = 0,
        ttmtTaterCooler = 1,
        ttmtPressureSensor = 2,
        ttmtHeightGauge = 3,
        ttmmTempMode = 4,
        ttmtExtDevTransfer = 5,
        ttmtAutoPlc = 6,  //卷绕机的PLC交互模块
    }

    /// <summary>
    /// 升级文件数据类型
    /// </summary>
    public enum TUpgradeFileDataType
    {
        /// <summary>
        /// Both kinds go from client to upgrade service: the file data first, then its CRC.
        /// </summary>
        tufdtFileData = 0,  //文件数据,客户端->升级服务
        tufdtFileCRC = 1,   //文件CRC,客户端->升级服务
    }

    /// <summary>
    /// 运行状态类型
    /// </summary>
    public enum TMoveType
    {
        tmtNormalMove = 0,		//普通运行状态
        tmtUpgradeMove = 1,		//升级运行状态
    }

    /// <summary>
    /// X型CALC(XWJ)类型
    /// </summary>
    public enum TProtoXWJType
    {
        txtUndefine = 0,   //未知
        /// <summary>
        /// The value 25 is fixed by the protocol and does not follow on from txtUndefine.
        /// </summary>
        txtCalcKit = 25,    //标准计算器 YH-150 PNC1
        /// <summary>
        /// The calibration kit as the client names it: a lower machine of this type makes the
        /// device a calibration tool.
        /// </summary>
        TYPE_CALIBRATOR = txtCalcKit,
    }

}
