using System.IO;

namespace BTSPLUS
{
    /// <summary>
    /// Selects the wire protocol used to reach an external device. The numeric values are protocol
    /// codes, so existing members must keep their numbers.
    /// </summary>
    public enum ExtDevProtoType
    {
        proTypeTransfer = 0,        //本机转发规约
        proTypeModbusTcp = 1,       //Modbus Tcp规约
        proTypeFinsTcp = 2,         //欧姆龙FinsTcp规约
        proTypeMewtocol = 3,        //册机通讯协议，旧规约
        proTypeMelsec3E = 4,        //三菱FX3U系列协议
        proTypeHostLink = 5,        //Field PLC – Host link
        proTypePCLINKSUM = 6,       //上海上海汇川伺服控制器Link
        /// <summary>
        /// Value 7 is a newer variant of Mewtocol (3) that uses a header; the two are kept as
        /// separate codes.
        /// </summary>
        proTypeMewtocolHeader = 7,   //册机通讯协议 新规约(使用Header)
    }; 
	/// <summary>
	/// A smaller contract than the one in BTSCS: it carries no device addressing, only size and
	/// serialization.
	/// </summary>
	public interface ProtoInterface
	{
        int SerializedSize { get; }
        void WriteTo(Stream output);
	}
    /// <summary>
    /// Function codes used in step conditions. Zero means no function is set.
    /// </summary>
    public enum TCndFuncType
    {
        cftUndefine = 0,
        cftSin = 1,
        cftCos = 2,
        cftTan = 3,
        cftAtan2 = 4,
        cftSqrt = 5,
        cftPow = 6,
        cftAbs = 7,
        cftFabs = 8,
        cftFrand = 9,
        cftFloor = 10,
        cftCeil = 11,
        cftRound = 12,
        cftContRise = 13,
        cftContFall = 14
    }
    /// <summary>
    /// Comparison operators for conditions. coNone (0) means no comparison; note that CoGreater
    /// starts with a capital letter, unlike its neighbours.
    /// </summary>
    public enum TCndOperator
    {
        coNone = 0,
        coEqual = 1,
        coUnequal = 2,
        CoGreater = 3,
        coGreaterOrEqual = 4,
        coLess = 5,
        coLessOrEqual = 6
    }
    public enum TAdapterTypes
    {
        NormalZwj = 0,          // 普通执行工步的转接工步
        ConvertZwj = 1,         // 变化状态的转接工步
        ConnectZwj = 2          // 连接转接工步
    }
    /// <summary>
    /// Jump targets for a step condition. Special actions are counted down from 65535, so ordinary
    /// line numbers must stay below the lowest special code, 65521.
    /// </summary>
    public enum TCndJumpLine
    {
        /// <summary>
        /// Zero stands for "next line" rather than a line number.
        /// </summary>
        cjlUndefine = 0,        // "下一行|1"
        cjlFinish = 65535,      // "完成|65535"
        cjlProtect = 65534,     // "保护|65534"
        cjlStop = 65533,        // "停止|65533"
        cjlPause = 65532,       // "挂起|65532"
        cjlAnd = 65531,         // "条件|65531"
        cjlRecord = 65530,      //"记录点|65530"
        cjlVacuum = 65529,      //"抽真空|65529"
        cjlDrainageVacuum = 65528,      //"排液抽真空|65528"
        cjlFormation = 65527,      //"化成|65527"
        cjlNextStep = 65526,      //"转工步|65526"
        cjlN2Group = 65525,       //"氮气组|65525"
        cjlGroup10PPM = 65524,    //"10PPM组|65524"
        cjlMainZwjPowerOff = 65523,   //"主变压器掉电|65523"
        cjlOpenWaterCooler = 65522,   //"启动水冷机|65522"
        cjlCloseWaterCooler = 65521,   //"关闭水冷机|65521"
    };
    /// <summary>
    /// Action codes for the 10PPM group, selected through the cjlGroup10PPM jump target.
    /// </summary>
    public enum TAction10PPM
    {
        tapUndefine = 0,        // "不启用"
        tapA1 = 1,              // "启动"
        tapA2 = 2,              // "关闭"
        tapA3 = 3,              // "压力显示-进真空540pa，截止63pa"
        tapA4 = 4,              // "排液真空540pa，停止63pa"
        tapA5 = 5,              // "排液真空635pa，停止55pa"
    };
    /// <summary>
    /// Action codes for the nitrogen group, selected through the cjlN2Group jump target.
    /// </summary>
    public enum TActionN2
    {
        tanUndefine = 0,        // "不启用"
        tanA1 = 1,              // "启动"
        tanA2 = 2,              // "关闭"
        tanA3 = 3,              // "通气进浓度19%O2，截止通入浓度2%O2"
        tanA4 = 4,              // "排液水通入浓度19%O2，截止通入浓度4%O2"
        tanA5 = 5,              // "进氮气(模拟量25%)，截止模拟量2.6%"
    };
    /// <summary>
    /// Only the first member has an explicit value. Every later member takes the previous value
    /// plus one, so inserting or reordering entries renumbers everything after that point.
    /// </summary>
    public enum TAutoPlcStatusMapType
    {
        autoPlcMapNone = 0,
        autoPlcMapSetPress,           // 设置压力
        autoPlcMapRealPress,          // 真实压力
        autoPlcMapAutoStatus,         // 自动工作状态
        autoPlcMapFixShield,          // 设备屏蔽状态
        autoPlcMapSmokeAlarm,         // 烟雾报警状态
        autoPlcMapFixStatus,          // 设备工作状态
        autoPlcMapMaterial,           // PLC 1#工步上料请求
        autoPlcMapFixTempRange,       // 保温箱实时温区
        autoPlcMapRequest,            // 设备请求
        autoPlcMapPressChange,        // 压力设置变化
        autoPlcMapWorkFinish,         // 工步完成
        autoPlcMapHeart,              // 心跳探测
        autoPlcMapRunStatus,          // 指示运行状态
        autoPlcMapCaliTrigger,        // 触发校准请求
        autoPlcMapCaliFinish,         // 校准完成
        autoPlcMapPressErrStop,       // 压力错误停机
        autoPlcMapMove2,              // 移位2
        autoPlcMapFanStatus,          // 风机转速状态
        autoPlcMapForecast,           // 预测信息
        autoPlcMapSpotCheckStart,     // 通道开始点检
        autoPlcMapSpotCheckResult,    // 通道点检结果
        autoPlcMapSpotCheckDoing,     // 通道点检状态
        autoPlcMapTempHeartStop,      // 温区心跳计时结束
        autoPlcMapFixPolarity,        // 设备极性配置
        autoPlcMapFixAbnormalAlarm,   // 设备异常报警状态
        autoPlcMapParticleSmokeAlarm, // 烟雾颗粒传感器报警
        autoPlcMapCOSmokeAlarm,       // - 烟雾 CO 传感器报警
        autoPlcMapAllowFeed,          // 停机上料限制指示
        autoPlcMapVolCurCheck,        // 电压电流点检结果
        autoPlcMapFire1230,           // 11-12.30 行灭火器灭火
        autoPlcMapFireSprayStart,     // 工站内灭火装置启动
        autoPlcMapEnvTemp,            // 工站环境温度
        autoPlcMapSysAirPressStatus,  // 压缩空气压力状态
        autoPlcMapSmokeExhaustFanStatus,   // 排烟风机状态
        autoPlcMapLightActivatStatus, // 警示光柱激活状态
        autoPlcMapUrgentPoweroff,     // 紧急断电
        autoPlcMapNeedleBedStatus,    // 针床状态
        autoPlcMapNeedleBedEvent,     // 针床事件
        autoPlcMapTrayStatus,         // 托盘状态
        autoPlcMapFireSpary,          // 灭火事件
        autoPlcMapFireSparyFault,     // 灭火故障
        autoPlcMapComStatus,          // swift 通信状态
        autoPlcMapNeedleBedClose,     // Ready 信号丢失
        autoPlcMapFireLevel,          // 火灾等级
        autoPlcMapVolSuddenly,        // 单体电压跳降
        autoPlcMapSingleCellTempAlarm,      // 单体温度报警
        autoPlcMapMultiCellTempAlarm,       // 多体温度报警
        autoPlcMapSingleCellEarlyTempAlarm, // 单体温度预警
        autoPlcMapFixAbnorStop,       // 设备异常停机
        autoPlcMapMove1,              // 移位1
        autoPlcMapTurnCap,            // 倒数第二容量
        autoPlcMapGlobalVolUp,        // 总电压值
        autoPlcMapAccessDoor,         // 机房门禁状态
        autoPlcMapTempChangeOK,       // 温度改变完成
        autoPlcMapPressChangeOK,       // 接收压力改变
        autoPlcMapPushPollInPlace,    // 推挽缸到位
        autoPlcMapPushPollReset,    // 推挽缸复位
        autoPlcMapLamTemp,    // 层流风机温度
        autoPlcMapInspectionTemp,    // 抽检电芯温度
        autoPlcMapAllNG,  // 全部NG
        autoPlcMapPowerCali,  // 掉电校准
        autoPlcMapTestingAddr,  // 检测仓位
        autoPlcMapBarCodeBind,  // 是否绑定条码
        autoPlcMapForm5Verr, //表格5测试异常
        autoPlcMapFireAlarm, //火灾报警
        autoPlcMapFixOpen, //设备开门
        autoPlcMapWholeError, //整体设备有报警
        autoPlcMapMESFireAlarm, //MES火灾报警
        autoPlcMapFixReqSpray, //请求灭火设备
        autoPlcMapSmokeAlarm2, //烟雾报警2
        autoPlcMapSmokeAlarmOpp, //对应界面站位烟雾探测器报警
        autoPlcMapFixTempRangeOpp, //对应界面站位保温箱温区
        autoPlcMapBarCode, //条码
        autoPlcMapBatSerialNo, //电池条码
        autoPlcMapFixComeFrom, //当前来自设备
        autoPlcMapLocationAddr, //工站位置

        autoPlcMapSetTemp, //设定温度

        autoPlcMapInTray,   //该托盘是否在工位
        autoPlcMapHasTray, //是否有托盘在化成柜
        autoPlcMapCylinderForeIn,   //推拉缸前进行请求
        autoPlcMapCylinderBackIn,   //推拉缸后退行请求
        autoPlcMapCylinderPowerState,   //工站运行模式
        autoPlcMapWzyAirState,  //万转缸气压报警
        autoPlcMapLowAirState,  //空压机气压低于4bar的报警
        autoPlcMapHighAirState, //空压机气压高于7bar的报警
        autoPlcMapIsTrayTop,  //来自于几层的送样架
        autoPlcMapLightState, //当前报警状态
        autoPlcMapNegAirValue, //通断阀负压值
        autoPlcMapOptionType, //打包机的取消绑扎，继续，完成
        autoPlcMapErrCode, //打包机的异常报警码
        autoPlcMapNearFireAlarm, //邻近线烟雾报警
        autoPlcMapFixAbnormal, //设备异常报警
        autoPlcMapWholeDoorStatus, //整体开门状态
        autoPlcMapWholeHeart, //整体心跳
        autoPlcMapWholeAutoState, //整体自动工步
        autoPlcMapWholeProtect, //整体保护
        autoPlcMapSystemRun,//系统运行
        autoPlcMapAlarmReset,//报警复位
        autoPlcMapOnlineDetection,//在线检测
    };
    /// <summary>
    /// Charge direction of a channel. Zero means idle.
    /// </summary>
    public enum TChargeState
    {
        csIdle = 0,             // 未充电
        csCharge = 1,           // 充电
        csDcharge = 2,          // 放电
        csSim = 3               // 模拟
    };
    /// <summary>
    /// Constant-current or constant-voltage regulation mode. Zero means not working.
    /// </summary>
    public enum TCCCVState
    {
        cvsIdle = 0,            // 未工作
        cvsCC = 1,              // 恒流
        cvsCV = 2,              // 恒压
        cvsSim = 3              // 模拟
    };
    /// <summary>
    /// Channel state codes, where 0 is idle. esPauseReserve (7) is a pause that keeps its data,
    /// separate from esPause (3).
    /// </summary>
    public enum TChStatus
    {
        esIdle = 0,             // 空闲
        esTesting = 1,          // 正在测试
        esStop = 2,             // 停止
        esPause = 3,            // 暂停
        esProtected = 4,        // 保护
        esReadyRun = 5,         // 准备执行
        esLight = 6,            // 光表
        esPauseReserve = 7      // 保留数据暂停状态
    };
}
