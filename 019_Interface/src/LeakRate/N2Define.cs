/*
 * Holds the numeric codes that the upper PC, lower machines, MES and calibration tooling exchange
 * about leak-rate testing and negative-pressure calibration, plus three static Text overloads that
 * turn some of those codes into Chinese display text. Most enums carry explicit values, and
 * several give more than one name to the same value, so a name and its aliases always convert and
 * display the same way. The Text methods are independent switch lookups with no shared state and
 * no required call order. Floor states and tray answers fall back to "未定义", while calibration
 * results fall back to an empty string and also log the unmapped code.
 */
namespace Interface.LeakRate
{
    /// <summary>
    /// Only nested enums and static methods live here; there is no instance state, so nothing needs
    /// to be created or initialised before calling Text.
    /// </summary>
    public class N2Define
    {
        #region 上下位机间通信相关
        /// <summary>
        /// 状态及异常类型
        /// </summary>
        public enum FloorState
        {
            /// <summary>
            /// 未定义
            /// </summary>
            fsUndefine = 0,
            /// <summary>
            /// 测试完成(OK/NG)
            /// </summary>
            fsTestFinish = 1,
            /// <summary>
            /// 正在测试
            /// </summary>
            fsTesting = 2,
            /// <summary>
            /// 空闲
            /// </summary>
            fsTestFree = 3,
            /// <summary>
            /// 空托盘
            /// </summary>
            fsNoTyay = 4,
            /// <summary>
            /// 等待启动
            /// </summary>
            fsWaitStart = 5,
            /// <summary>
            /// 工步完成
            /// </summary>
            fsStepFinish = 6,
            /// <summary>
            /// 压床异常
            /// </summary>
            fsBedErr = 7,
            /// <summary>
            /// 抽真空异常
            /// </summary>
            fsVacuumErr = 8,
            /// <summary>
            /// 漏率不达标
            /// </summary>
            fsLeakageRageErr = 9,
            /// <summary>
            /// 通道保护
            /// </summary>
            fsProtect = 10,
            /// <summary>
            /// 校准准备中(等待闭合压床)
            /// </summary>
            fsPrepareCali = 11,
            /// <summary>
            /// 正在校准
            /// </summary>
            fsCaliing = 12,
            /// <summary>
            /// 校准结束
            /// </summary>
            fsCalied = 13,
            /// <summary>
            /// 火警
            /// </summary>
            fsFire = 20,
            /// <summary>
            /// 真空保护
            /// </summary>
            fsVacuumPrt = 21,
            /// <summary>
            /// 调用Mes获取条码失败
            /// </summary>
            fsMesBarcodeFailed = 22,
            /// <summary>
            /// 压床通讯异常
            /// </summary>
            fsBedConnectErr = 23,
            /// <summary>
            /// 压床未压到位
            /// </summary>
            fsBedNotInPlace = 24,
            /// <summary>
            /// 托盘未到位
            /// </summary>
            fsTrayNotInPlace = 25,
            /// <summary>
            /// 无托盘
            /// </summary>
            fsNoTrayErr = 26,
            /// <summary>
            /// 测堵异常
            /// </summary>
            fsBlockErr = 27,
            /// <summary>
            /// 调用MES获取工艺路径失败
            /// </summary>
            fsMesStepFailed = 28,
            /// <summary>
            /// 调用MES获取通道状态失败
            /// </summary>
            fsMesLockFailed = 29,
            /// <summary>
            /// 调用MES获取化成Start失败
            /// </summary>
            fsMesStartFailed = 30,
            /// <summary>
            /// 客户端不存在
            /// </summary>
            fsClientNoExist = 31,
            /// <summary>
            /// 数据导出超时
            /// </summary>
            fsExportTimeOut = 32,
            /// <summary>
            /// 抽真空时关闭压床失败
            /// </summary>
            fsCloseBedFailedWhenVacuum = 33,
            /// <summary>
            /// 测堵打开压床失败
            /// </summary>
            fsOpenBedFailedWhenBlock = 34,
            /// <summary>
            /// 测堵时间设置异常
            /// </summary>
            fsBlockTimeErr = 35,
            /// <summary>
            /// 抽真空压床未闭合
            /// </summary>
            fsBedNoCloseWhenVacuum = 36,
            /// <summary>
            /// 测漏压床未闭合
            /// </summary>
            fsBedNoCloseWhenLeakageRage = 37,
            /// <summary>
            /// 启动测试失败
            /// </summary>
            fsStartTestFailed = 38,
            /// <summary>
            /// 火警喷淋
            /// </summary>
            fsFire1230 = 39,
            /// <summary>
            /// 库门感应
            /// </summary>
            fsFireDoorOpen = 40,
            /// <summary>
            /// 压床闭合
            /// </summary>
            PressClose = 51,
            /// <summary>
            /// 压床张开
            /// </summary>
            PressOpen = 52,

            /// <summary>
            /// No member from here to FLOOR_OPEN_ERR has a doc comment. NegaCaliErr (60) is the
            /// only one of them that Text(FloorState) maps, to "负压校准失败", and that text is defined
            /// nowhere else.
            /// </summary>
            NegaCaliErr = 60,
            /// <summary>
            /// 停止 is a legal C# identifier written in Chinese. The values from 100 to 127 are
            /// contiguous with no gaps, and Text(FloorState) has no case for any of them, so all of
            /// them display as "未定义".
            /// </summary>
            停止 = 100,
            Off = 101,
            Process = 102,
            NgExport = 103,
            Ready = 104,
            Ok = 105,
            Ng = 106,
            Idle = 107,
            WaitPress = 108,
            InstrError = 109,
            InitError = 110,
            Purge = 111,
            ConfigError = 112,
            WantNegaPressCali = 113,
            IngNegaPressCali = 114,
            LeakRateCali = 115,
            Reinstall = 116,
            Losing = 117,
            WaitTest = 118,
            StartPump = 119,
            Clearing = 120,
            StablePump = 121,
            Pressurize = 122,
            Balance = 123,
            ClosePositionArrived = 124,
            OpenPositionArrived = 125,
            FLOOR_ENABLE = 126,
            FLOOR_OPEN_ERR = 127,
        }
        
        /// <summary>
        /// 客户端提供给MES的通道状态名称(暂时使用不到)
        /// </summary>
        public enum GetPutReq
        {
            /// <summary>
            /// Put and None take 2 and 3 by implicit increment. Zero has no name, so
            /// default(GetPutReq) is an unnamed value.
            /// </summary>
            Get = 1,
            Put,
            None
        }

        /// <summary>
        /// MES对PC的托盘放取答案类型
        /// </summary>
        public enum GetPutAnswer
        {
            /// <summary>
            /// AllowGet through ForbitPut take 1 to 4 by increment. Keep this order: moving a
            /// member changes its number and breaks the aliases below, which are written as
            /// literals.
            /// </summary>
            AllowGet = 1,
            ForbitGet,
            AllowPut,
            ForbitPut,
            /// <summary>
            /// CanGetPut equals AllowGet, CanPutPut equals AllowPut and CanPutPutNot equals
            /// ForbitPut, while no alias shares ForbitGet's 2. IsBusy (5) is the only new value,
            /// and Text(GetPutAnswer) has no case for it, so it shows "未定义".
            /// </summary>
            CanGetPut = 1,
            CanPutPut = 3,
            CanPutPutNot = 4,
            IsBusy = 5,
        }
        #endregion

        #region 数据库日志记录
        /// <summary>
        /// 事件类型（与数据日子表中操作类型枚举列表中一致）
        /// </summary>
        public enum LogCodeType
        {
            /// <summary>
            /// Members without a value take the previous value plus one, so LOG_VOL_DOWN is 68,
            /// LOG_CUR_UP is 69 and LOG_CUR_DOWN is 70. Declaration order is not numeric order, so
            /// read each value from the nearest explicit assignment above it.
            /// </summary>
            LOG_MIGRATE = 29, // 迁移文件
            LOG_VOL_UP = 67, // 抬压
            LOG_VOL_DOWN, // 下量
            LOG_CUR_UP, // 升流
            LOG_CUR_DOWN, // 降流
            LOG_SMOKE_ALARM = 80, // 引爆器报警
            NEILSBED_ABNORMAL = 136,
            LOG_IF_PROTECT_ENGNIE_TIME = 148, // 微电解工况
            /// <summary>
            /// The value drops back to 140 after the 148 above, which makes LOG_PRESSURE_UPPER 141
            /// and not 149. Putting a member without an explicit value between the two would move
            /// LOG_PRESSURE_UPPER to 142.
            /// </summary>
            LOG_PRESSURE_LOWER = 140, // 压强过低
            LOG_PRESSURE_UPPER, // 压强过高
            LOG_IF_PROTECT_PRESS_AIR_ERR = 209, // 压力保护状态异常
            /// <summary>
            /// The three following members become 152, 153 and 154 by increment. Inserting a member
            /// between them renumbers every later one.
            /// </summary>
            LOG_NEILSBED_ABNORMAL_COMM_ERR = 151, // 上位机committest命令出现在标识0/1/2且未完成入库时，下位机抢先收到立马回复1和NG1，此时报通讯异常
            LOG_NEILSBED_ABNORMAL_TRAY_UNPLACE, // 压床打开情况下不允许启动测试（上位机tray命令表明到位2）
            LOG_NEILSBED_ABNORMAL_CYLINDER_PRESS_UNPLACE, // 压床闭合情况下未下发committest命令
            LOG_NEILSBED_ABNORMAL_NO_TRAY, // tray命令表明无托盘
            /// <summary>
            /// LOG_LEAKAGE_RATE_ERR becomes 207 and LOG_LEAKAGE_RATE_INFO becomes 208. A further
            /// implicit member after them would get 209, which LOG_IF_PROTECT_PRESS_AIR_ERR already
            /// uses, and C# accepts the duplicate without warning.
            /// </summary>
            LOG_PUMP_AIR_ERR = 206, // 抽真空异常
            LOG_LEAKAGE_RATE_ERR, // 漏率不达标
            LOG_LEAKAGE_RATE_INFO, // 漏率从多少到多少Kpa信息
            /// <summary>
            /// LOG_BY_OTHER_CH_TEMP becomes 251 by increment. LOG_PROTECT_SECOND is given 252
            /// explicitly, which is the value it would have taken anyway.
            /// </summary>
            LOG_BY_OTHER_CH_VOL_SUD = 250, // 高压突变
            LOG_BY_OTHER_CH_TEMP, // 受其他通道异常影响降流
            LOG_PROTECT_SECOND = 252,
            LOG_SMOKE_ALARM_PROTECT_ALL_CH = 261, // 引爆保护所有通道
            LOG_SEND_SPRAY_SIGNAL = 276, // 温度达到32-34喷淋保护
            LOG_NEILSBED_ABNORMAL_CTROL_WITH_PLC = 305,
            LOG_ALLOW_EXECUTE_AUTO_FIRE = 377, // 符合电解喷淋启动条件
            LOG_SEND_SECOND_GROUP_NOT_SPRAY = 322, // 微电解二次启动非符合喷淋保护条件（3329=0）
            LOG_SEND_SECOND_GROUP_SPRAY = 323, // 微电解二次启动符合喷淋保护条件（3329=1）
            /// <summary>
            /// From here to the end each member has an explicit value, so reordering these lines
            /// changes no numbers. The 396 to 399 group and the 400 to 407 group are separated by
            /// 341.
            /// </summary>
            LOG_REST_IF_PROTECT_PRESS_AIR_ERR = 396,
            LOG_CCC_IF_PROTECT_PRESS_AIR_ERR = 397,
            LOG_CCD_IF_PROTECT_PRESS_AIR_ERR = 398,
            LOG_CVC_IF_PROTECT_PRESS_AIR_ERR = 399,
            LOG_NEG_PRESS_SUDDENLY_UP = 341,
            LOG_REST_PRESSURE_UPPER = 400,
            LOG_REST_PRESSURE_LOWER = 401,
            LOG_CCC_PRESSURE_UPPER = 402,
            LOG_CCC_PRESSURE_LOWER = 403,
            LOG_CCD_PRESSURE_UPPER = 404,
            LOG_CCD_PRESSURE_LOWER = 405,
            LOG_CVC_PRESSURE_UPPER = 406,
            LOG_CVC_PRESSURE_LOWER = 407,
        }
        #endregion

        /// <summary>
        /// 状态文本转换
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string Text(FloorState status)
        {
            // Because the default is set here, the switch needs no default branch. fsUndefine,
            // every value in the gaps (14 to 19, 41 to 50, 53 to 59, 61 to 99), 100 to 127, and
            // any out-of-range integer cast to FloorState all return "未定义".
            string text = "未定义";
            switch (status)
			{
                case FloorState.fsTestFinish:
                    text = "测试完成";
                    break;
                case FloorState.fsTesting:
                    text = "正在测试";
                    break;
                case FloorState.fsTestFree:
                    text = "空闲";
                    break;
                case FloorState.fsNoTyay:
                    text = "空托盘";
                    break;
                case FloorState.fsWaitStart:
                    text = "等待启动";
                    break;
                case FloorState.fsStepFinish:
                    text = "工步完成";
                    break;
                case FloorState.fsBedErr:
                    text = "压床异常";
                    break;
                case FloorState.fsVacuumErr:
                    text = "抽真空异常";
                    break;
                case FloorState.fsLeakageRageErr:
                    text = "漏率不达标";
                    break;
                case FloorState.fsProtect:
                    text = "通道保护";
                    break;
                case FloorState.fsPrepareCali:
                    text = "校准准备中(等待闭合压床)";
                    break;
                case FloorState.fsCaliing:
                    text = "正在校准";
                    break;
                case FloorState.fsCalied:
                    text = "校准结束";
                    break;
                case FloorState.fsFire:
                    text = "火警";
                    break;
                case FloorState.fsVacuumPrt:
                    text = "真空保护";
                    break;
                case FloorState.fsMesBarcodeFailed:
                    text = "调用Mes获取条码失败";
                    break;
                case FloorState.fsBedConnectErr:
                    text = "压床通讯异常";
                    break;
                case FloorState.fsBedNotInPlace:
                    text = "压床未压到位";
                    break;
                case FloorState.fsTrayNotInPlace:
                    text = "托盘未到位";
                    break;
                case FloorState.fsNoTrayErr:
                    text = "无托盘";
                    break;
                case FloorState.fsBlockErr:
                    text = "测堵异常";
                    break;
                case FloorState.fsMesStepFailed:
                    text = "调用MES获取工艺路径失败";
                    break;
                case FloorState.fsMesLockFailed:
                    text = "调用MES获取通道状态失败";
                    break;
                case FloorState.fsMesStartFailed:
                    text = "调用MES获取化成Start失败";
                    break;
                case FloorState.fsClientNoExist:
                    text = "客户端不存在";
                    break;
                case FloorState.fsExportTimeOut:
                    text = "数据导出超时";
                    break;
                case FloorState.fsCloseBedFailedWhenVacuum:
                    text = "抽真空时关闭压床失败";
                    break;
                case FloorState.fsOpenBedFailedWhenBlock:
                    text = "测堵打开压床失败";
                    break;
                case FloorState.fsBlockTimeErr:
                    text = "测堵时间设置异常";
                    break;
                case FloorState.fsBedNoCloseWhenVacuum:
                    text = "抽真空压床未闭合";
                    break;
                case FloorState.fsBedNoCloseWhenLeakageRage:
                    text = "测漏压床未闭合";
                    break;
                case FloorState.fsStartTestFailed:
                    text = "启动测试失败";
                    break;
                case FloorState.fsFire1230:
                    text = "火警喷淋";
                    break;
                case FloorState.fsFireDoorOpen:
                    text = "库门感应";
                    break;
                case FloorState.PressClose:
                    text = "压床闭合";
                    break;
                case FloorState.PressOpen:
                    text = "压床张开";
                    break;
                // This is the only place that gives NegaCaliErr a meaning, since the enum member
                // has no doc comment.
                case FloorState.NegaCaliErr:
                    text = "负压校准失败";
                    break;
            }
            // A single exit returns either the matched text or the preset fallback. Adding a state
            // only needs a new case above.
            return text;
        }

        /// <summary>
        /// MES对PC的托盘放取答案类型文本转换
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        public static string Text(GetPutAnswer answer)
        {
            // The switch matches values, not names, so aliases land on the same cases. For example
            // CanPutPut (3) returns "允许放盘" and CanPutPutNot (4) returns "禁止放盘". A separate case
            // for an alias such as CanGetPut would repeat value 1, which C# rejects as a duplicate
            // case label.
            switch (answer)
            {
                case GetPutAnswer.AllowGet:
                    return "允许取盘";
                case GetPutAnswer.ForbitGet:
                    return "禁止取盘";
                case GetPutAnswer.AllowPut:
                    return "允许放盘";
                case GetPutAnswer.ForbitPut:
                    return "禁止放盘";
            }
            // Reached for IsBusy (5), for 0, and for any integer above 5 cast to GetPutAnswer.
            return "未定义";
        }

        #region 校准
        /// <summary>
        /// 校准状态
        /// </summary>
        public enum N2CaliStatus
        {
            /// <summary>
            /// 未校准
            /// </summary>
            UnCali = 0,
            /// <summary>
            /// 正在校准
            /// </summary>
            Caliing,
            /// <summary>
            /// 已校准
            /// </summary>
            Calied,
            /// <summary>
            /// 校准准备中
            /// </summary>
            PrepareCali,
            /// <summary>
            /// 取消校准中（下位机用）
            /// </summary>
            CancelCali,
            /// <summary>
            /// 取消校准中（上位机用）
            /// </summary>
            CancelingCali,
            /// <summary>
            /// 取消校准成功
            /// </summary>
            CaliCanceled,
            /// <summary>
            /// 未定义
            /// </summary>
            Undefined,
            /// <summary>
            /// 数量
            /// </summary>
            Count,
            /// <summary>
            /// Cailing, CaliIng and Running are aliases of Caliing (1), and Finish, FINISH and
            /// CaliFinish are aliases of Calied (2). Count is 8, one past Undefined (7), the last
            /// distinct state before it. MODULED (9) lies beyond Count, so it falls outside any 0
            /// to Count-1 range.
            /// </summary>
            Cailing = 1,
            CaliIng = 1,
            Running = 1,
            Finish = 2,
            FINISH = 2,
            CaliFinish = 2,
            MODULED = 9,
        }
        /// <summary>
        /// 负压校准结果枚举
        /// </summary>
        public enum DPL_CALI_ERR_CODE
        {
            //负压机状态错误码
            /// <summary>
            /// 成功
            /// </summary>
            dcSuccess = 0,
            /// <summary>
            /// 校准或者通讯等切换状态失败
            /// </summary>
            dcErrComm,
            /// <summary>
            ///退出校准
            /// </summary>
            dcErrExit,
            /// <summary>
            ///正在校准
            /// </summary>
            dcErrCaliing_Dpl = 100,
            /// <summary>
            ///正在校准超时
            /// </summary>
            dcErrCaliingTimeOut_Dpl,
            /// <summary>
            ///通讯失败或者也有未校准
            /// </summary>
            dcErrComm_Dpl,
            /// <summary>
            ///启动校准失败
            /// </summary>
            dcErrStartCaliTimeOut_Dpl,

            //Server错误码
            /// <summary>
            ///内存分配失败
            /// </summary>
            dcErrMem_Svr = 200,
            /// <summary>
            ///找不到当前下位机
            /// </summary>
            dcErrZwjUnfound_Svr,
            /// <summary>
            ///托盘状态不为编成未开放
            /// </summary>
            dcErrTrayCtrl_Svr,
            /// <summary>
            ///找不到下位机对应的客户端
            /// </summary>
            dcErrClientUnfound_Svr,
            /// <summary>
            ///下位机不支持校准
            /// </summary>
            dcErrDevNotSupportCali_Svr,
            /// <summary>
            ///设置下位机状态失败
            /// </summary>
            dcErrSetFloorWorkKindFailed_Svr,
            /// <summary>
            ///上位机向下位机启动校准失败
            /// </summary>
            dcErrUnknownCaliStartFlag_Svr,
            /// <summary>
            /// 客户端离线
            /// </summary>
            dcErrClientOffline,

            //Client错误码
            /// <summary>
            ///启动校准副程序失败
            /// </summary>
            dcErrStartCaliSoftwareFailed_Client = 301,
            /// <summary>
            ///与校准副程序通讯失败（或已语校准副程序建立了连接）
            /// </summary>
            dcErrCommWithCaliSoftware_Client,
            /// <summary>
            /// 正在校准
            /// </summary>
            dcErrCaliCmdMore,
            /// <summary>
            ///  校准
            /// </summary>
            dcErrCaliConnectFailed,
            /// <summary>
            ///校准，未知状态
            /// </summary>
            dcErrCaliUnkown,
            /// <summary>
            /// 校准，初始化设备失败
            /// </summary>
            dcErrCaliInitCali,
            /// <summary>
            /// 校准，启动校准线程失败
            /// </summary>
            dcErrCaliCreateThread,
            /// <summary>
            /// 校准，启动校准失败
            /// </summary>
            dcErrCaliStartCali,
            /// <summary>
            /// 校准，退出校准
            /// </summary>
            dcErrCaliExit,
            /// <summary>
            /// 校准，单命令网络不通
            /// </summary>
            dcErrCaliNet,
            /// <summary>
            /// 校准，单命令压床打开失败
            /// </summary>
            dcErrCaliBedOpen,
            /// <summary>
            /// 校准，单命令压床关闭失败
            /// </summary>
            dcErrCaliBedClose,
            /// <summary>
            /// 校准，单命令抽真空给电
            /// </summary>
            dcErrCaliPowerOn,
            /// <summary>
            /// 校准，单命令抽真空去电
            /// </summary>
            dcErrCaliPowerOff,
            /// <summary>
            /// 校准，测堵去电
            /// </summary>
            dcErrCaliBlock,
            /// <summary>
            /// 校准，抽真空NG
            /// </summary>
            dcErrCaliVACCUM,
            /// <summary>
            /// 校准，测漏NG
            /// </summary>
            dcErrCaliLEAKRATE,

            //校准程序错误码
            /// <summary>
            /// 初始化网络模块失败
            /// </summary>
            dcErrInitNetFailed_Cali = 401,
            /// <summary>
            /// 读自动校准数据包出错
            /// </summary>
            dcErrReadDataFailed_Cali,
            /// <summary>
            /// 无法找到指定中位机
            /// </summary>
            dcErrFindMidFailed_Cali,
            /// <summary>
            /// 无法找到指定下位机
            /// </summary>
            dcErrFindLowerFailed_Cali,
            /// <summary>
            /// 无法找到指定工装
            /// </summary>
            dcErrFindToolFailed_Cali,
            /// <summary>
            /// 无法找到万用表设备
            /// </summary>
            dcErrFindMeterFailed_Cali,
            /// <summary>
            /// 下位机到工装的映射错误
            /// </summary>
            dcErrDevToToolFailed_Cali,

            /// <summary>
            /// 部分校准不成功（显示校准失败）
            /// </summary>
            dcErrPartResultFailed_Cali = 417,

            //处理时可以纠正的错误
            /// <summary>
            /// 工装量程不符
            /// </summary>
            dcErrToolRangeUnsuitable_Cali = 422,
            /// <summary>
            /// 工装不支持恒压放电
            /// </summary>
            dcErrToolNotSupportDV_Cali,
            /// <summary>
            /// 下位机不支持恒压放电
            /// </summary>
            dcErrDevNotSurportDV_Cali,

            /// <summary>
            /// 用户手动取消校准
            /// </summary>
            dcErrUserStopCali,

            // The negative-pressure tooling's steps name the same codes by step number. A run
            // that no step fails keeps ERR_1_START, so it is the success code.
            ERR_1_START = dcSuccess,
            /// <summary>
            /// Each step alias maps onto a Client code from 310 to 317, and the number in the name
            /// is not the value: ERR_0_NGNETWORK is 310 and ERR_9_LOWVACCUM is 316. ERR_10_LEAK and
            /// ERR_11_LEAKRATE both equal 317, so once converted they cannot be told apart, and
            /// Text gives "负压工装测漏NG" for both.
            /// </summary>
            ERR_0_NGNETWORK = dcErrCaliNet,
            ERR_1_OPENBED = dcErrCaliBedOpen,
            ERR_2_PRESSINGBED = dcErrCaliBedClose,
            ERR_3_WORKSUPPLY = dcErrCaliPowerOn,
            ERR_4_POWERREMOVAL = dcErrCaliPowerOff,
            ERR_5_BLOCK = dcErrCaliBlock,
            ERR_9_LOWVACCUM = dcErrCaliVACCUM,
            ERR_10_LEAK = dcErrCaliLEAKRATE,
            ERR_11_LEAKRATE = dcErrCaliLEAKRATE,
            /// <summary>
            /// 101 is the same value as dcErrCaliingTimeOut_Dpl. Neither has a case in
            /// Text(DPL_CALI_ERR_CODE), so this code reaches the default branch and is logged.
            /// </summary>
            DPL_CALI_ERR_CODE_CAILING_OVERTIME = 101,
            // a load that failed: an error the line corrects as it runs (after dcErrUserStopCali)
            _LoadFail = 426,
        }
        /// <summary>
        /// 负压校准界面命令自定义消息
        /// </summary>
        public enum action_req
        {
            /// <summary>
            /// originalState and None are both 0, and reqPressOpen becomes 2 by increment, the same
            /// value as OpenBed. InsertMaintenance (3) is the only value with a single name.
            /// </summary>
            originalState = 0,
            reqPressClose = 1,
            reqPressOpen,
            None = 0,
            OpenBed = 2,
            InsertMaintenance = 3,
        };

        /// <summary>
        /// 校准结果文本转换
        /// </summary>
        /// <param name="err"></param>
        /// <returns></returns>
        public static string Text(DPL_CALI_ERR_CODE err)
        {
            // Only dcSuccess, 310 to 317, 401 to 407, 417 and 422 to 425 have cases. Every other
            // code goes to the default branch and returns string.Empty, not "未定义": dcErrComm,
            // dcErrExit, the 100 and 200 ranges, 301 to 309, _LoadFail (426), and any integer cast
            // to this enum that matches no member.
            string text = string.Empty;

            switch (err)
            {
                // Step aliases resolve through their values. ERR_1_START is dcSuccess and shows
                // "校准成功", and ERR_3_WORKSUPPLY (313) lands on the dcErrCaliPowerOn case below.
                case DPL_CALI_ERR_CODE.dcSuccess:
                    text = "校准成功";
                    break;
                case DPL_CALI_ERR_CODE.dcErrInitNetFailed_Cali:
                    text = "初始化网络模块失败";
                    break;
                case DPL_CALI_ERR_CODE.dcErrReadDataFailed_Cali:
                    text = "读自动校准数据包出错";
                    break;
                case DPL_CALI_ERR_CODE.dcErrFindMidFailed_Cali:
                    text = "无法找到指定中位机";
                    break;
                case DPL_CALI_ERR_CODE.dcErrFindLowerFailed_Cali:
                    text = "无法找到指定下位机";
                    break;
                case DPL_CALI_ERR_CODE.dcErrFindToolFailed_Cali:
                    text = "无法找到足够数量工装";
                    break;
                case DPL_CALI_ERR_CODE.dcErrFindMeterFailed_Cali:
                    text = "无法找到万用表";
                    break;
                case DPL_CALI_ERR_CODE.dcErrDevToToolFailed_Cali:
                    text = "下位机与工装映射关系错误";
                    break;
                case DPL_CALI_ERR_CODE.dcErrPartResultFailed_Cali:
                    text = "部分校准未成功";
                    break;
                case DPL_CALI_ERR_CODE.dcErrToolRangeUnsuitable_Cali:
                    text="工装量程不符";
                    break;
                case DPL_CALI_ERR_CODE.dcErrToolNotSupportDV_Cali:
                    text="工装不支持恒压放电";
                    break;
                case DPL_CALI_ERR_CODE.dcErrDevNotSurportDV_Cali:
                    text="设备不支持恒压放电";
                    break;
                case DPL_CALI_ERR_CODE.dcErrUserStopCali:
                    text="用户手动取消校准";
                    break;
                // The cases from here to dcErrCaliLEAKRATE cover 310 to 317, the values the ERR_
                // step aliases use. A new step alias outside that range would fall to the default
                // branch and be logged.
                case DPL_CALI_ERR_CODE.dcErrCaliNet:
                    text="负压工装网络不通";
                    break;
                case DPL_CALI_ERR_CODE.dcErrCaliBedOpen:
                    text="负压工装压床打开失败";
                    break;
                case DPL_CALI_ERR_CODE.dcErrCaliBedClose:
                    text="负压工装压床闭合失败";
                    break;
                case DPL_CALI_ERR_CODE.dcErrCaliPowerOn:
                    text="负压工装给电失败";
                    break;
                case DPL_CALI_ERR_CODE.dcErrCaliPowerOff:
                    text="负压工装去电失败";
                    break;
                case DPL_CALI_ERR_CODE.dcErrCaliBlock:
                    text="负压工装测堵NG";
                    break;
                case DPL_CALI_ERR_CODE.dcErrCaliVACCUM:
                    text="负压工装抽真空NG";
                    break;
                case DPL_CALI_ERR_CODE.dcErrCaliLEAKRATE:
                    text="负压工装测漏NG";
                    break;
                default:
                    // The message uses the integer value, for example 426 for _LoadFail, because
                    // aliases share values and a number identifies the code whichever name was
                    // used. The text stays empty after logging.
                    Common.LogFile.LogErr(string.Format("当前类型DPL_CALI_ERR_CODE枚举:{0}暂无对应转换text", (int)err));
                    break;
            }
            // Callers receive an empty string for any unmapped code, so a display shows nothing
            // rather than a placeholder.
            return text;
        }
        #endregion
    }
}
