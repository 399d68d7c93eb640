/*
 * Holds the state of one fixture on an automatic test line: the Progress step it is in, its mode,
 * and the timers, flags and collections each step uses while it runs. Static helpers turn
 * Progress, Mode, MesAbnormalType and LibraryStatus values into display text, and turn Progress,
 * Mode and LibraryStatus text back into values. Static arrays list the step sequences offered for
 * different line types. A caller assigns Progres, then calls Refresh, which puts back to idle
 * values the bookkeeping of every step the fixture is no longer in, and RefreshBeginTime, which
 * stamps the start of the new step once. GetBeginTime reads that start back so time spent in a
 * step can be measured.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using AutoLine.WebReference_GetSorting;
using BatMes.Service.Model;
using static AutoLine.AutoLine;

namespace AutoLine
{
    /// <summary>
    /// 治具状态信息
    /// </summary>
    public partial class FixtureStatus
    {
        #region 进度状态
        /// <summary>
        /// Steps a fixture moves through. Members take their numbers from declaration order, so
        /// inserting a member shifts the value of every member after it, which matters wherever a
        /// Progress is kept or compared as a number. The trailing names (IDLE, WAITWITH,
        /// NORMALCHLCHECK, Finish, 导出数据, 解析测试数据) are aliases that share an earlier member's value,
        /// so they are the same case in every switch and comparison.
        /// </summary>
        public enum Progress
        {
            /// <summary>
            /// The default result of TextToProgress when no text matches; Text maps it to
            /// Resource.undefine, and TextToProgress never tests that text, so it still comes back
            /// as Undefine.
            /// </summary>
            Undefine,
            /// <summary>
            /// The value _progress starts with. While the fixture is in this step, each Refresh
            /// empties the tray code, process type and tray number list.
            /// </summary>
            Free,       // 置空
            WaitPutTrayFinish,
            SendBedPutTrayFinish,
            WaitStart,
            GetBarcode,
            GetStep,
            Starting,
            Running,
            /// <summary>
            /// Shares its reset block in _Refresh with ExportDCR, ExportSOC and PretestExport, so
            /// moving directly between those four steps keeps the export timers, upload list and
            /// NDC paths.
            /// </summary>
            Export,
            GetResult,
            SendResult,
            SendDplGetTray,
            TestFinish,
            WaitCali,
            Caliing,
            CaliFinish,
            BlockUp,
            LeakRate,
            WaitNegaPressCali,
            NegaPressCali,
            NegaPressCaliFinish,
            GetBarcodeDCR,
            GetStepDCR,
            StartingDCR,
            RunningDCR,
            ExportDCR,
            GetBarcodeSOC,
            GetStepSOC,
            StartingSOC,
            RunningSOC,
            ExportSOC,
            ApplyDisconnPress,
            NoticeOutputTray,
            CompleteProcess,
            VerifyProcess,
            WaitPressClose,
            PretestGetStep, // 预测量获取流程文件
            PretestStarting, // 预测量Start状态
            PretestRuning, //预测量测试中的状态
            BatterySwitching, // 电池切换中
            WaitPressDesc, // 等待压力下降至释放阀的值
            CheckCanStart, // 检查能否启动
            CheckCanStartDCR, // DCR CheckCanStart
            CheckCanStartSOC, // SOC CheckCanStart
            AnalyticThrow,//  数据解析与抛出
            GetMesBarInfo,//  获取MES条码信息
            PretestGetBarcode,
            //Form定制
            WaitLocationControl, // 等待位置控制
            ClosedPress,// 闭合压头
            OpenPress,  // 打开压头
            //cap 定制
            LocInfoQuery,//位置查询
            NoticePutTray,// 放盘通知
            NoticePutTrayFinish,//放盘完成
            WaitScanCodeReq,//等待Mes请求通知
            NoticeWCSOutputTray,//等待货盘通知
            TriggerScanCode,//触发Mes请求
            WaitBedReady,//等扫码复位
            PretestExport, //预测量数据导出
            CaliAnalyticThrow, //校准完成抛出
            /// <summary>
            /// The channel check run, also reachable as NORMALCHLCHECK. Refresh keeps
            /// BeginCheckTime and CheckFinish only while the fixture is in this step, but
            /// RefreshBeginTime has no branch for it.
            /// </summary>
            CheckRunning,
            proceeding,
            ResultWait,
            abortProceeding,
            SMOGSENSOR_SAFETYPROTECTION,
            // the steps the fixture status dialog (CustomStatus) offers for the GYHX/TFE lines
            NoOutput,
            FormationSetOk,
            StepSetOk,
            TrayCodeScan,
            PcbDistance,
            PcbLevelness,
            TfePcbLevelness,
            JigPressDown,
            IctShortingChecked,
            ContactMineRClose2p,
            ContactMineRClose,
            Discharge,
            SetBarrier,
            DataDump,
            DataWrite,
            ContactTfeChecked,
            ForcedEnd,
            DataUpload,
            IctShortingCheckIctR,
            JigPressUp,
            // the MiniCell window's other steps (its line and check views)
            Nothing,
            IdEnd,
            OPEnd,
            BarcodeScanNg,
            CheckVolEnd,
            Imputting,
            Imputted,
            Emergency,
            // the same steps under the names the MiniCell window gives them
            IDLE = Free,
            // the channel check's names (CalveBex ChlCheck): waiting to start, and the engine's check run
            WAITWITH = WaitStart,
            NORMALCHLCHECK = CheckRunning,
            /// <summary>
            /// Has TestFinish's value, so Text(Progress.Finish) gives Resource.FinishedTest and
            /// TextToProgress can never return a value that differs from TestFinish.
            /// </summary>
            Finish = TestFinish,
            /// <summary>
            /// Has Export's value, so it falls under the export reset group in _Refresh and gets
            /// Resource.DataExport from Text.
            /// </summary>
            导出数据 = Export,
            解析测试数据 = AnalyticThrow,
        };

        #region 模式
        /// <summary>
        /// Run modes of a fixture. Only production and debug have display text; NORMAL and DEBUG
        /// are aliases with the same values as production and debug, so they convert to the same
        /// texts.
        /// </summary>
        public enum Mode
        {
            production,
            debug,
            merge,
            条码模式,
            Compel,
            // the MiniCell window's modes
            None,
            Hand,
            Series,
            // the same modes under the names the channel check gives them
            NORMAL = production,
            DEBUG = debug,
        };

        /// <summary>
        /// Returns the localized resource text for a mode. Modes other than production and debug give
        /// string.Empty.
        /// </summary>
        public static string Text(Mode m)
        {
            string st = "";
            // Any mode other than production and debug, such as merge, Compel or Hand, matches no
            // case and leaves st empty. NORMAL and DEBUG fall into the production and debug cases
            // because they share those values.
            switch (m)
            {
                case Mode.production:
                    st = Resource.Produce;
                    break;
                case Mode.debug:
                    st = Resource.Debug;
                    break;
            }
            return st;
        }

        /// <summary>
        /// Reverses Text(Mode) for the two modes that have text. Every other string, including
        /// empty and unknown ones, gives production, so the round trip loses the other modes:
        /// Text(Mode.merge) is empty and TextToMode of that empty string returns production.
        /// </summary>
        public static Mode TextToMode(string str)
        {
            // Starting at production means the first branch changes nothing; its only effect is
            // that a string equal to Resource.Produce never reaches the Debug comparison.
            Mode mode = Mode.production;
            if (str == Resource.Produce)
            {
                mode = Mode.production;
            }
            else if (str == Resource.Debug)
            {
                mode = Mode.debug;
            }
            return mode;
        }

        /// <summary>
        /// The two modes that have display text. It is a public static field, so every caller reads
        /// and writes this one array instance.
        /// </summary>
        public static Mode[] DefaultMode = new Mode[]
        {
            Mode.production,
            Mode.debug
        };
        #endregion

        /// <summary>
        /// Kind of MES call that went wrong. The MES region below keeps an abnormal count and an OK
        /// flag for each kind, under comments that match these members' comments.
        /// </summary>
        public enum MesAbnormalType
        {
            Undefined,
            GetBarcodeOvertime, //获取电芯条码接口超时
            GetStepOvertime, //获取流程文件路径接口超时
            GetChannelStatusOvertime, //获取通道状态接口超时
            GetStartFalse, //所有电芯start失败
            UpDataToMes,//上抛数据给Mes失败
            GetResultOvertime,//获取测试结果接口超时
            callCompleteOvertime//调用测试完成接口超时
        }

        /// <summary>
        /// Returns fixed literal messages rather than Resource entries. Every declared member has a
        /// case, so only a value cast from an undeclared number gets string.Empty.
        /// </summary>
        public static string MesAbnormalTypeToText(MesAbnormalType t)
        {
            string result = string.Empty;
            switch (t)
            {
                case MesAbnormalType.Undefined:
                    result = "未定义!";
                    break;
                case MesAbnormalType.GetBarcodeOvertime:
                    result = "获取电芯条码接口超时!";
                    break;
                case MesAbnormalType.GetStepOvertime:
                    result = "获取流程文件路径接口超时!";
                    break;
                case MesAbnormalType.GetChannelStatusOvertime:
                    result = "获取通道状态接口超时!";
                    break;
                case MesAbnormalType.GetStartFalse:
                    result = "所有电芯start失败!";
                    break;
                case MesAbnormalType.UpDataToMes:
                    result = "上抛数据给Mes失败!";
                    break;
                case MesAbnormalType.GetResultOvertime:       
                    result = "获取测试结果接口超时!";
                    break;
                case MesAbnormalType.callCompleteOvertime:
                    result = "调用测试完成接口超时!";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps each step to its Resource text. DCR and SOC variants reuse the base step's text
        /// with a "DCR " or "SOC " prefix, so GetStepSOC gives "SOC " plus Resource.GetProcess.
        /// Steps without a case give string.Empty unless the check after the switch replaces it,
        /// and aliases use their target's case.
        /// </summary>
        public static string Text(Progress p)
        {
            string st = string.Empty;
            switch (p)
            {
                case Progress.Undefine:
                    st = Resource.undefine;
                    break;
                case Progress.Free:
                    st = Resource.free;
                    break;
                case Progress.WaitPutTrayFinish:
                    st = Resource.WaitPlacingGoods;
                    break;
                case Progress.SendBedPutTrayFinish:
                    st = Resource.InfpressPlGoods;
                    break;
                case Progress.WaitStart:
                    st = Resource.WaitStart;
                    break;
                case Progress.GetBarcode:
                    st = Resource.GetBar;
                    break;
                case Progress.VerifyProcess:
                    st = Resource.CheckProcess;
                    break;
                case Progress.GetStep:
                    st = Resource.GetProcess;
                    break;
                case Progress.CheckCanStart:
                    st = Resource.CheckCanStart;
                    break;
                case Progress.Starting:
                    st = Resource.StartTesting;
                    break;
                case Progress.Running:
                    st = Resource.Testing;
                    break;
                case Progress.Export:
                    st = Resource.DataExport;
                    break;
                case Progress.GetResult:
                    st = Resource.GetResults;
                    break;
                case Progress.SendResult:
                    st = Resource.SendResult;
                    break;
                case Progress.SendDplGetTray:
                    st = Resource.NotLogTakePlate;
                    break;
                case Progress.TestFinish:
                    st = Resource.FinishedTest;
                    break;
                case Progress.WaitCali:
                    st = Resource.PowCapreWaitClspres;
                    break;
                case Progress.Caliing:
                    st = Resource.PowerInCalib;
                    break;
                case Progress.CaliFinish:
                    st = Resource.PowerCalibComplet;
                    break;
                case Progress.BlockUp:
                    st = Resource.jam;
                    break;
                case Progress.LeakRate:
                    st = Resource.Leakage;
                    break;
                case Progress.WaitNegaPressCali:
                    st = Resource.WaitNegPreCalib;
                    break;
                case Progress.NegaPressCali:
                    st = Resource.NegPreInCalib;
                    break;
                case Progress.NegaPressCaliFinish:
                    st = Resource.NegPreCalibComplet;
                    break;
                case Progress.GetBarcodeDCR:
                    // The prefix text must stay the same as the one TextToProgress builds, or the
                    // DCR step would no longer read back from its own text.
                    st = "DCR " + Resource.GetBar;
                    break;
                case Progress.GetStepDCR:
                    st = "DCR " + Resource.GetProcess;
                    break;
                case Progress.CheckCanStartDCR:
                    st = "DCR " + Resource.CheckCanStart;
                    break;
                case Progress.StartingDCR:
                    st = "DCR " + Resource.StartTesting;
                    break;
                case Progress.RunningDCR:
                    st = "DCR " + Resource.Testing;
                    break;
                case Progress.ExportDCR:
                    st = "DCR " + Resource.DataExport;
                    break;
                case Progress.GetBarcodeSOC:
                    st = "SOC " + Resource.GetBar;
                    break;
                case Progress.GetStepSOC:
                    st = "SOC " + Resource.GetProcess;
                    break;
                case Progress.CheckCanStartSOC:
                    st = "SOC " + Resource.CheckCanStart;
                    break;
                case Progress.StartingSOC:
                    st = "SOC " + Resource.StartTesting;
                    break;
                case Progress.RunningSOC:
                    st = "SOC " + Resource.Testing;
                    break;
                case Progress.ExportSOC:
                    st = "SOC " + Resource.DataExport;
                    break;
                case Progress.NoticeOutputTray:
                    st = Resource.NotFTSLogTakePlate;
                    break;
                case Progress.ApplyDisconnPress:
                    st = Resource.ApplyPreRele;
                    break;
                case Progress.WaitPressDesc:
                    st= Resource.WaitForPressureDesc;
                    break;
                case Progress.CompleteProcess:
                    st = Resource.EndPro;
                    break;
                case Progress.PretestStarting:
                    st = Resource.PreStarting;
                    break;
                case Progress.PretestRuning:
                    st = Resource.PreRuning;
                    break;
                case Progress.BatterySwitching:
                    st = Resource.Batswitch;
                    break;
                case Progress.WaitPressClose:
                    st = Resource.WaitPressClose;
                    break;
                case Progress.AnalyticThrow:
                    st = Resource.AnalyticThrow;
                    break;
                case Progress.GetMesBarInfo:
                    st = Resource.GetMesBarInfo;
                    break;
                case Progress.PretestGetBarcode:
                    st = Resource.PretestGetBarcode;
                    break;
                case Progress.PretestGetStep:
                    st = Resource.PreGetStep;
                    break;
                case Progress.WaitLocationControl:
                    st = Resource.WaitLocationControl;
                    break;
                case Progress.ClosedPress:
                    st = Resource.ClosedPress;
                    break;
                case Progress.OpenPress:
                    // The resource entry name differs from the step name; TextToProgress compares
                    // against the same Resource.openBed entry, so both places change together.
                    st = Resource.openBed;
                    break;
                case Progress.LocInfoQuery:
                    st = Resource.LocInfoQuery;
                    break;
                case Progress.NoticePutTray:
                    st = Resource.NoticePutTray;
                    break;
                case Progress.NoticePutTrayFinish:
                    st = Resource.NoticePutTrayFinish;
                    break;
                case Progress.WaitScanCodeReq:
                    st = Resource.WaitScanCodeReq;
                    break;
                case Progress.NoticeWCSOutputTray:
                    st = Resource.NoticeWCSOutputTray;
                    break;
                case Progress.TriggerScanCode:
                    st = Resource.TriggerScan;
                    break;
                case Progress.WaitBedReady:
                    st = Resource.WaitBedReady;
                    break;
                case Progress.PretestExport:
                    st = Resource.PreExport;
                    break;
                case Progress.CaliAnalyticThrow:
                    st = Resource.CaliAnalyticThrow;
                    break;
                case Progress.CheckRunning:
                    st = Resource.checkRuning;
                    break;
            }
            // Runs after the switch, so for every step IsMiniCellStep accepts, the enum name
            // replaces whatever text a case had set. TextToProgress accepts that name back only
            // through its own IsMiniCellStep test.
            if (IsMiniCellStep(p))
            {
                st = p.ToString();
            }
            return st;
        }
        /// <summary>
        /// 转换文本为Progress状态
        /// 文本应该是配置文件和界面中使用的
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static Progress TextToProgress(string str)
        {
            // Tests texts one by one in roughly the order Text(Progress) uses; the first equal
            // resource wins, so if two resource entries held the same text the later step could
            // not be reached. A string that matches nothing stays Undefine unless the fallback at
            // the end accepts it.
            Progress prop = Progress.Undefine;
            if (str == Resource.free)
            {
                prop = Progress.Free;
            }
            else if (str == Resource.WaitPlacingGoods)
            {
                prop = Progress.WaitPutTrayFinish;
            }
            else if (str == Resource.InfpressPlGoods)
            {
                prop = Progress.SendBedPutTrayFinish;
            }
            else if (str == Resource.WaitStart)
            {
                prop = Progress.WaitStart;
            }
            else if (str == Resource.GetBar)
            {
                prop = Progress.GetBarcode;
            }
            else if (str == Resource.CheckProcess)
            {
                prop = Progress.VerifyProcess;
            }
            else if (str == Resource.GetProcess)
            {
                prop = Progress.GetStep;
            }
            else if (str == Resource.CheckCanStart)
            {
                prop = Progress.CheckCanStart;
            }
            else if (str == Resource.StartTesting)
            {
                prop = Progress.Starting;
            }
            else if (str == Resource.Testing)
            {
                prop = Progress.Running;
            }
            else if (str == Resource.DataExport)
            {
                prop = Progress.Export;
            }
            else if (str == Resource.GetResults)
            {
                prop = Progress.GetResult;
            }
            else if (str == Resource.SendResult)
            {
                prop = Progress.SendResult;
            }
            else if (str == Resource.NotLogTakePlate)
            {
                prop = Progress.SendDplGetTray;
            }
            else if (str == Resource.FinishedTest)
            {
                prop = Progress.TestFinish;
            }
            else if (str == Resource.PowCapreWaitClspres)    //wait4 cali
            {
                prop = Progress.WaitCali;
            }
            else if (str == Resource.PowerInCalib)
            {
                prop = Progress.Caliing;
            }
            else if (str == Resource.PowerCalibComplet)    //cali finish
            {
                prop = Progress.CaliFinish;
            }
            else if (str == Resource.jam)
            {
                prop = Progress.BlockUp;
            }
            else if (str == Resource.Leakage)
            {
                prop = Progress.LeakRate;
            }
            else if (str == Resource.WaitNegPreCalib)
            {
                prop = Progress.WaitNegaPressCali;
            }
            else if (str == Resource.NegPreInCalib)
            {
                prop = Progress.NegaPressCali;
            }
            else if (str == Resource.NegPreCalibComplet)
            {
                prop = Progress.NegaPressCaliFinish;
            }
            else if (str == ("DCR " + Resource.GetBar))
            {
                prop = Progress.GetBarcodeDCR;
            }
            else if (str == ("DCR " + Resource.GetProcess))
            {
                prop = Progress.GetStepDCR;
            }
            else if (str == ("DCR " + Resource.CheckCanStart))
            {
                prop = Progress.CheckCanStartDCR;
            }
            else if (str == ("DCR " + Resource.StartTesting))
            {
                prop = Progress.StartingDCR;
            }
            else if (str == ("DCR " + Resource.Testing))
            {
                prop = Progress.RunningDCR;
            }
            else if (str == ("DCR " + Resource.DataExport))
            {
                prop = Progress.ExportDCR;
            }
            else if (str == ("SOC " + Resource.GetBar))
            {
                prop = Progress.GetBarcodeSOC;
            }
            else if (str == ("SOC " + Resource.GetProcess))
            {
                prop = Progress.GetStepSOC;
            }
            else if (str == ("SOC " + Resource.CheckCanStart))
            {
                prop = Progress.CheckCanStartSOC;
            }
            else if (str == ("SOC " + Resource.StartTesting))
            {
                prop = Progress.StartingSOC;
            }
            else if (str == ("SOC " + Resource.Testing))
            {
                prop = Progress.RunningSOC;
            }
            else if (str == ("SOC " + Resource.DataExport))
            {
                prop = Progress.ExportSOC;
            }
            else if (str == Resource.NotFTSLogTakePlate)
            {
                prop = Progress.NoticeOutputTray;
            }
            else if (str == Resource.ApplyPreRele)
            {
                prop = Progress.ApplyDisconnPress;
            }
            else if (str == Resource.WaitForPressureDesc)
            {
                prop = Progress.WaitPressDesc;
            }
            else if (str == Resource.EndPro)
            {
                prop = Progress.CompleteProcess;
            }
            else if (str == Resource.PreStarting)
            {
                prop = Progress.PretestStarting;
            }
            else if (str == Resource.PreRuning)
            {
                prop = Progress.PretestRuning;
            }
            else if (str == Resource.Batswitch)
            {
                prop = Progress.BatterySwitching;
            }
            else if (str == Resource.WaitPressClose)
            {
                prop = Progress.WaitPressClose;
            }
            else if (str == Resource.AnalyticThrow)
            {
                prop = Progress.AnalyticThrow;
            }
            else if (str == Resource.GetMesBarInfo)
            {
                prop = Progress.GetMesBarInfo;
            }
            else if (str == Resource.PretestGetBarcode)
            {
                prop = Progress.PretestGetBarcode;
            }
            else if (str == Resource.PreGetStep)
            {
                prop = Progress.PretestGetStep;
            }
            else if (str == Resource.WaitLocationControl)
            {
                prop = Progress.WaitLocationControl;
            }
            else if (str == Resource.ClosedPress)
            {
                prop = Progress.ClosedPress;
            }
            else if (str == Resource.openBed)
            {
                prop = Progress.OpenPress;
            }
            else if(str == Resource.LocInfoQuery)
            {
                prop = Progress.LocInfoQuery;
            }
            else if (str == Resource.NoticePutTray)
            {
                prop = Progress.NoticePutTray;
            }
            else if (str == Resource.NoticePutTrayFinish)
            {
                prop = Progress.NoticePutTrayFinish;
            }
            else if (str == Resource.WaitScanCodeReq)
            {
                prop = Progress.WaitScanCodeReq;
            }
            else if (str == Resource.NoticeWCSOutputTray)
            {
                prop = Progress.NoticeWCSOutputTray;
            }
            else if (str == Resource.TriggerScan)
            {
                prop = Progress.TriggerScanCode;
            }
            else if (str == Resource.WaitBedReady)
            {
                prop = Progress.WaitBedReady;
            }
            else if (str == Resource.PreExport)
            {
                prop = Progress.PretestExport;
            }
            else if (str == Resource.CaliAnalyticThrow)
            {
                prop = Progress.CaliAnalyticThrow;
            }
            else if (str == Resource.checkRuning)
            {
                prop = Progress.CheckRunning;
            }

            Progress step;
            // Fallback for steps that Text(Progress) writes as their enum name. It runs only when
            // no resource matched. Enum.TryParse is case-sensitive here and also accepts digits,
            // so the comparison with step.ToString() turns away a digit string such as "5" for a
            // named member; IsMiniCellStep must also accept the parsed step.
            if (prop == Progress.Undefine && Enum.TryParse(str, out step) && IsMiniCellStep(step) && str == step.ToString())
            {
                prop = step;
            }
            return prop;
        }

        /// <summary>
        /// 通道是否处于启动状态
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static bool IsStartingProgress(Progress p)
        {
            // True for the four launch steps, including PretestStarting. This is the same set of
            // steps through which _Refresh keeps the start timers and DicStartFlag.
            return (p == Progress.Starting || p == Progress.StartingDCR || p == Progress.StartingSOC || p == Progress.PretestStarting);
        }

        /// <summary>
        /// 通道是否处于预测量中
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static bool IsPretestProgress(Progress p)
        {
            // True only for the five Pretest members; the plain GetBarcode and GetStep that follow
            // them in DefaultProgressWX return false.
            return (p == Progress.PretestGetBarcode || p == Progress.PretestGetStep || p == Progress.PretestStarting || p == Progress.PretestRuning || p == Progress.PretestExport);
        }

        /// <summary>
        /// The plain ten-step sequence from Free to TestFinish. DefaultProgress and the four
        /// DefaultProgressBYD properties at the end of the class all return this one array.
        /// </summary>
        private static Progress[] _DefaultProgress = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        /// <summary>
        /// Returns the static array itself, not a copy, so a caller that writes an element changes
        /// the sequence every other caller of this property sees.
        /// </summary>
        public static Progress[] DefaultProgress
        {
            get
            {
                return _DefaultProgress;
            }
        }

        /// <summary>
        /// The plain sequence with AnalyticThrow in GetResult's place between Export and
        /// SendResult; element for element the same as _DefaultProgressPRIRALOR.
        /// </summary>
        private static Progress[] _DefaultProgressXJTN = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressXJTN
        {
            get
            {
                return _DefaultProgressXJTN;
            }
        }

        /// <summary>
        /// Seven steps only: no Free, no GetResult and no TestFinish, so the sequence starts at
        /// WaitStart and ends at SendResult.
        /// </summary>
        private static Progress[] _defaultProgressPriralor8Ch = new Progress[]
        {
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.SendResult
        };
        

        public static Progress[] DefaultProgressPriralor8Ch
        {
            get
            {
                return _defaultProgressPriralor8Ch;
            }
        }

        /// <summary>
        /// Declared public, unlike the other sequences, so it can be read directly as well as
        /// through DefaultProgress10PPMSoc. It adds tray hand-over steps, WaitPutTrayFinish and
        /// SendBedPutTrayFinish before WaitStart and SendDplGetTray after TestFinish, and
        /// CheckCanStart before Starting.
        /// </summary>
        public static Progress[] _DefaultProgress10PPMSoc = new Progress[]
        {
            Progress.Free,
            Progress.WaitPutTrayFinish,
            Progress.SendBedPutTrayFinish,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,
            Progress.SendDplGetTray
        };
        public static Progress[] DefaultProgress10PPMSoc
        {
            get
            {
                return _DefaultProgress10PPMSoc;
            }
        }

        /// <summary>
        /// The plain sequence with CheckCanStart before Starting and none of the tray hand-over
        /// steps.
        /// </summary>
        private static Progress[] _DefaultProgress10PPMFormCap = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgress10PPMFormCap
        {
            get
            {
                return _DefaultProgress10PPMFormCap;
            }
        }


        /// <summary>
        /// Runs the six DCR steps from GetBarcodeDCR to ExportDCR, then the six SOC steps, before
        /// the shared GetResult, SendResult and TestFinish. Each variant has its own prefixed text,
        /// so the display can tell the two passes apart.
        /// </summary>
        private static Progress[] _DefaultProgress10PPMDcrSoc = new Progress[]
        {
            Progress.Free,
            Progress.WaitPutTrayFinish,
            Progress.SendBedPutTrayFinish,
            Progress.WaitStart,
            Progress.GetBarcodeDCR,
            Progress.GetStepDCR,
            Progress.CheckCanStartDCR,
            Progress.StartingDCR,
            Progress.RunningDCR,
            Progress.ExportDCR,
            Progress.GetBarcodeSOC,
            Progress.GetStepSOC,
            Progress.CheckCanStartSOC,
            Progress.StartingSOC,
            Progress.RunningSOC,
            Progress.ExportSOC,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,
            Progress.SendDplGetTray
        };
        
        public static Progress[] DefaultProgress10PPMDcrSoc
        {
            get
            {
                return _DefaultProgress10PPMDcrSoc;
            }
        }

        

        /// <summary>
        /// Adds BlockUp and LeakRate after GetStep, AnalyticThrow before GetResult, and both
        /// calibration groups (power, then negative pressure) after TestFinish; element for element
        /// the same as _DefaultProgressL52Form.
        /// </summary>
        private static Progress[] _DefaultProgressN2 = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode, 
            Progress.GetStep,
            Progress.BlockUp,
            Progress.LeakRate,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliFinish,
            Progress.WaitNegaPressCali,
            Progress.NegaPressCali,
            Progress.NegaPressCaliFinish
        };
        public static Progress[] DefaultProgressN2
        {
            get
            {
                return _DefaultProgressN2;
            }
        }

        /// <summary>
        /// The N2 sequence up to TestFinish without any calibration steps; the same array contents
        /// as _DefaultProgressC2Form.
        /// </summary>
        private static Progress[] _DefaultProgressQHAutoForm = new Progress[]
        {            
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.BlockUp,
            Progress.LeakRate,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressQHAutoForm
        {
            get
            {
                return _DefaultProgressQHAutoForm;
            }
        }

        /// <summary>
        /// The QHAutoForm sequence followed by the negative pressure calibration trio, without the
        /// power calibration steps.
        /// </summary>
        private static Progress[] _DefaultProgressQHSyForm = new Progress[]
        {            
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.BlockUp,
            Progress.LeakRate,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,
            Progress.WaitNegaPressCali,
            Progress.NegaPressCali,
            Progress.NegaPressCaliFinish
        };
        public static Progress[] DefaultProgressQHSyForm
        {
            get
            {
                return _DefaultProgressQHSyForm;
            }
        }

        /// <summary>
        /// The form sequence without the BlockUp and LeakRate checks; the same contents as
        /// _DefaultProgressC2Cap.
        /// </summary>
        private static Progress[] _DefaultProgressQHAutoCap = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,  
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressQHAutoCap
        {
            get
            {
                return _DefaultProgressQHAutoCap;
            }
        }

        /// <summary>
        /// The QHAutoCap sequence without Free, so it begins at WaitStart.
        /// </summary>
        private static Progress[] _DefaultProgressQHManualCap = new Progress[]
        {
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,  
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressQHManualCap
        {
            get
            {
                return _DefaultProgressQHManualCap;
            }
        }

        /// <summary>
        /// The longest sequence: VerifyProcess after GetBarcode, BlockUp, LeakRate and
        /// WaitLocationControl before CheckCanStart, CompleteProcess before TestFinish, then
        /// WaitPressDesc, ApplyDisconnPress and NoticeOutputTray, then both calibration groups.
        /// </summary>
        private static Progress[] _DefaultProgress3PTForm = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.VerifyProcess,
            Progress.GetStep,
            Progress.BlockUp,
            Progress.LeakRate,
            Progress.WaitLocationControl,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.CompleteProcess,
            Progress.TestFinish,
            Progress.WaitPressDesc,
            Progress.ApplyDisconnPress,
            Progress.NoticeOutputTray,
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliFinish,
            Progress.WaitNegaPressCali,
            Progress.NegaPressCali,
            Progress.NegaPressCaliFinish
        };
        public static Progress[] DefaultProgress3PTForm
        {
            get
            {
                return _DefaultProgress3PTForm;
            }
        }
        

        /// <summary>
        /// Like the 3PTForm sequence, but WaitPressClose stands where BlockUp and LeakRate are,
        /// there is no WaitPressDesc, and only the power calibration group follows the tray notice.
        /// </summary>
        private static Progress[] _DefaultProgress3PTCap = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.VerifyProcess,            
            Progress.GetStep,
            Progress.WaitPressClose,
            Progress.WaitLocationControl,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.CompleteProcess,
            Progress.TestFinish, 
            Progress.ApplyDisconnPress,
            Progress.NoticeOutputTray,
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliFinish
            
        };
        public static Progress[] DefaultProgress3PTCap
        {
            get
            {
                return _DefaultProgress3PTCap;
            }
        }
        

        /// <summary>
        /// Skips barcode and step lookup: from WaitStart straight into Starting, ending at
        /// SendResult with no TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressKB = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export, 
            Progress.SendResult
        };
        public static Progress[] DefaultProgressKB
        {
            get
            {
                return _DefaultProgressKB;
            }
        }

        /// <summary>
        /// A full pretest pass from PretestGetBarcode to PretestExport runs before the formal
        /// barcode and step lookup; AnalyticThrow comes after SendResult, and the power calibration
        /// group includes CaliAnalyticThrow before CaliFinish.
        /// </summary>
        private static Progress[] _DefaultProgressWX = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.PretestGetBarcode,
            Progress.PretestGetStep,
            Progress.PretestStarting,
            Progress.PretestRuning,
            Progress.PretestExport,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,   
            Progress.SendResult,
            Progress.AnalyticThrow,
            Progress.TestFinish,
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliAnalyticThrow,
            Progress.CaliFinish
        };
        public static Progress[] DefaultProgressWX
        {
            get
            {
                return _DefaultProgressWX;
            }
        }

        /// <summary>
        /// The plain sequence with BatterySwitching between Running and Export.
        /// </summary>
        private static Progress[] _DefaultProgressJNDCR = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.BatterySwitching,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressJNDCR
        {
            get
            {
                return _DefaultProgressJNDCR;
            }
        }

        /// <summary>
        /// Starts at GetMesBarInfo with no Free or WaitStart, has no GetResult or SendResult, and
        /// ends at TestFinish after AnalyticThrow.
        /// </summary>
        private static Progress[] _DefaultProgressShortingM_AUTO = new Progress[]
        {
            Progress.GetMesBarInfo,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressShortingM_AUTO
        {
            get
            {
                return _DefaultProgressShortingM_AUTO;
            }
        }

        /// <summary>
        /// The plain sequence without GetResult, so SendResult follows Export directly.
        /// </summary>
        private static Progress[] _DefaultProgressDFDdcr = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressDFDdcr
        {
            get
            {
                return _DefaultProgressDFDdcr;
            }
        }

        /// <summary>
        /// Element for element the same as _DefaultProgressN2.
        /// </summary>
        private static Progress[] _DefaultProgressL52Form = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.BlockUp,
            Progress.LeakRate,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliFinish,
            Progress.WaitNegaPressCali,
            Progress.NegaPressCali,
            Progress.NegaPressCaliFinish
        };
        public static Progress[] DefaultProgressL52Form
        {
            get
            {
                return _DefaultProgressL52Form;
            }
        }

        /// <summary>
        /// Element for element the same as _DefaultProgressQHAutoForm.
        /// </summary>
        private static Progress[] _DefaultProgressC2Form = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.BlockUp,
            Progress.LeakRate,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressC2Form
        {
            get
            {
                return _DefaultProgressC2Form;
            }
        }

        /// <summary>
        /// The C2Cap sequence with ClosedPress added between GetStep and CheckCanStart.
        /// </summary>
        private static Progress[] _DefaultProgressL52Cap = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.ClosedPress,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressL52Cap
        {
            get
            {
                return _DefaultProgressL52Cap;
            }
        }

        /// <summary>
        /// Element for element the same as _DefaultProgressQHAutoCap.
        /// </summary>
        private static Progress[] _DefaultProgressC2Cap = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressC2Cap
        {
            get
            {
                return _DefaultProgressC2Cap;
            }
        }

        /// <summary>
        /// The plain sequence without Free, beginning at WaitStart.
        /// </summary>
        private static Progress[] _DefaultProgressJQDCIR = new Progress[]
        {
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressJQDCIR
        {
            get
            {
                return _DefaultProgressJQDCIR;
            }
        }

        /// <summary>
        /// Five steps starting at Running, with no setup, barcode or step lookup before it.
        /// </summary>
        private static Progress[] _DefaultProgressML = new Progress[]
        {
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressML
        {
            get
            {
                return _DefaultProgressML;
            }
        }

        /// <summary>
        /// Reads barcodes once, then runs a pretest from PretestGetStep to PretestRuning before the
        /// formal GetStep; it has no PretestGetBarcode or PretestExport.
        /// </summary>
        private static Progress[] _DefaultProgressDALRONO256 = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.PretestGetStep,
            Progress.PretestStarting,
            Progress.PretestRuning,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressDALRONO256
        {
            get
            {
                return _DefaultProgressDALRONO256;
            }
        }

        /// <summary>
        /// A pretest from PretestGetBarcode to PretestRuning, then the plain sequence; unlike the
        /// WX sequence it has no PretestExport, AnalyticThrow or calibration.
        /// </summary>
        private static Progress[] _DefaultProgressMiniCell352 = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.PretestGetBarcode,
            Progress.PretestGetStep,
            Progress.PretestStarting,
            Progress.PretestRuning,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressMiniCell352
        {
            get
            {
                return _DefaultProgressMiniCell352;
            }
        }

        /// <summary>
        /// Starts at WaitStart without Free, and puts AnalyticThrow after SendResult, the reverse
        /// of most sequences here.
        /// </summary>
        private static Progress[] _DefaultProgressJMYW = new Progress[]
        {
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.AnalyticThrow,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressJMYW
        {
            get
            {
                return _DefaultProgressJMYW;
            }
        }

        /// <summary>
        /// BlockUp and LeakRate come right after WaitStart, before GetBarcode, and OpenPress comes
        /// just before TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressAHLSShellForm = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.BlockUp,
            Progress.LeakRate,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.OpenPress,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressAHLSShellForm
        {
            get
            {
                return _DefaultProgressAHLSShellForm;
            }
        }

        /// <summary>
        /// The AHLSShellForm sequence without BlockUp and LeakRate.
        /// </summary>
        private static Progress[] _DefaultProgressAHLSShellCap = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,        
            Progress.SendResult,
            Progress.OpenPress,
            Progress.TestFinish
        };

        public static Progress[] DefaultProgressAHLSShellCap
        {
            get
            {
                return _DefaultProgressAHLSShellCap;
            }
        }

        /// <summary>
        /// The AHLSShellCap sequence without OpenPress.
        /// </summary>
        private static Progress[] _DefaultAHLSSoftProgress = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultAHLSSoftProgress
        {
            get
            {
                return _DefaultAHLSSoftProgress;
            }
        }

        /// <summary>
        /// Three steps only: Running, Export and TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressShortingTFE = new Progress[]
        {
            Progress.Running,            
            Progress.Export,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressShortingTFE
        {
            get
            {
                return _DefaultProgressShortingTFE;
            }
        }

        /// <summary>
        /// A scan-driven sequence: WaitScanCodeReq and TriggerScanCode before GetBarcode,
        /// WaitBedReady between GetStep and CheckCanStart, and NoticeWCSOutputTray after
        /// TestFinish; there is no WaitStart, GetResult or SendResult.
        /// </summary>
        private static Progress[] _DefaultProgressHX4_DCR = new Progress[]
        {
            Progress.Free,
            Progress.WaitScanCodeReq,//等待条码请求
            Progress.TriggerScanCode,//触发条码请求
            Progress.GetBarcode,//获取条码
            Progress.GetStep,//获取制程信息
            Progress.WaitBedReady,//等待扫码复位
            Progress.CheckCanStart,//检查能否启动
            Progress.Starting,//启动
            Progress.Running,//运行状态
            Progress.Export,//导出数据
            Progress.TestFinish,
            Progress.NoticeWCSOutputTray,//通知WCS
        };
        public static Progress[] DefaultProgressHX4_DCR
        {
            get
            {
                return _DefaultProgressHX4_DCR;
            }
        }

        /// <summary>
        /// The AHLSShellForm sequence without AnalyticThrow.
        /// </summary>
        private static Progress[] _DefaultProgressKX_From = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.BlockUp,
            Progress.LeakRate,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.OpenPress,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressKX_From
        {
            get
            {
                return _DefaultProgressKX_From;
            }
        }

        /// <summary>
        /// Element for element the same as _DefaultProgressXJTN.
        /// </summary>
        private static Progress[] _DefaultProgressPRIRALOR = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,            
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressPRIRALOR
        {
            get
            {
                return _DefaultProgressPRIRALOR;
            }
        }

        /// <summary>
        /// LeakRate alone (no BlockUp) before GetBarcode, and OpenPress instead of SendResult after
        /// AnalyticThrow.
        /// </summary>
        private static Progress[] _DefaultProgressPRIRALOR_From = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.LeakRate,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,            
            Progress.OpenPress,
            Progress.TestFinish
        };

        public static Progress[] DefaultProgressPRIRALOR_From
        {
            get
            {
                return _DefaultProgressPRIRALOR_From;
            }
        }

        /// <summary>
        /// The PRIRALOR_From sequence without LeakRate.
        /// </summary>
        private static Progress[] _DefaultProgressPRIRALOR_Cap = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.OpenPress,
            Progress.TestFinish
        };

        public static Progress[] DefaultProgressPRIRALOR_Cap
        {
            get
            {
                return _DefaultProgressPRIRALOR_Cap;
            }
        }

        /// <summary>
        /// The plain sequence with CheckRunning, the channel check run, right after WaitStart.
        /// </summary>
        private static Progress[] _DefaultProgressMTW = new Progress[]
        {
            Progress.Free,
            Progress.WaitStart,
            Progress.CheckRunning,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
        };
        public static Progress[] DefaultProgressMTW
        {
            get
            {
                return _DefaultProgressMTW;
            }
        }
        #endregion 进度状态

        #region 出库状态
        /// <summary>
        /// States of a storage location. Text(LibraryStatus) and Text(string) convert them to and
        /// from fixed labels.
        /// </summary>
        public enum LibraryStatus
        {
            Undefine,
            Run,
            RunFull,        //开启-运行中（满）
            RunNull,        //开启-运行中（空）
            RunFinsh,       //开启-运行中（Finsh）
            Disable,
            Maintain,
            Alarm,
            Cali,        //校准
            CaliWait,    //校准-待校准
            Caliing,     //校准-校准中
        };

        /// <summary>
        /// An instance method, unlike the static Text overloads, so it needs a FixtureStatus
        /// object. RunFinsh has no case and gives string.Empty although DefaultLibraryStatus lists
        /// it; Undefine uses the resource text while the others use literals.
        /// </summary>
        public string Text(LibraryStatus t)
        {
            string str = string.Empty;
            switch (t)
            {
                case LibraryStatus.Undefine:
                    str = Resource.undefine;
                    break;
                case LibraryStatus.Run:
                    str = "启用";
                    break;
                case LibraryStatus.Cali:
                    str = "校准";
                    break;
                case LibraryStatus.CaliWait:
                    str = "校准-待校准";
                    break;
                case LibraryStatus.Caliing:
                    str = "校准-校准中";
                    break;
                case LibraryStatus.RunNull:
                    str = "启用-运行中（空）";
                    break;
                case LibraryStatus.RunFull:
                    str = "启用-运行中（满）";
                    break;
                case LibraryStatus.Disable:
                    str = "禁用";
                    break;
                case LibraryStatus.Maintain:
                    str = "维护";
                    break;
                case LibraryStatus.Alarm:
                    str = "告警";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Reverses Text(LibraryStatus) for its nine literal labels; anything else, including the
        /// Resource.undefine text, gives Undefine. Equals is called on str, so a null str throws
        /// NullReferenceException. The comparison is ordinal, so the full-width parentheses must be
        /// exactly those Text writes.
        /// </summary>
        public LibraryStatus Text(string str)
        {
            LibraryStatus la = LibraryStatus.Undefine;
            if (str.Equals("启用"))
            {
                la = LibraryStatus.Run;
            }
            else if (str.Equals("校准"))
            {
                la = LibraryStatus.Cali;
            }
            else if (str.Equals("校准-待校准"))
            {
                la = LibraryStatus.CaliWait;
            }
            else if (str.Equals("校准-校准中"))
            {
                la = LibraryStatus.Caliing;
            }
            else if (str.Equals("启用-运行中（空）"))
            {
                la = LibraryStatus.RunNull;
            }
            else if (str.Equals("启用-运行中（满）"))
            {
                la = LibraryStatus.RunFull;
            }
            else if (str.Equals("禁用"))
            {
                la = LibraryStatus.Disable;
            }
            else if (str.Equals("维护"))
            {
                la = LibraryStatus.Maintain;
            }
            else if (str.Equals("告警"))
            {
                la = LibraryStatus.Alarm;
            }
            return la;
        }

        /// <summary>
        /// 重发类型 设备上线为TestNameAndStep
        /// </summary>
        public enum ResendType
        {
            FixID,
            BarcodeAndStep,
            TestNameAndStep,
            /// <summary>
            /// These aliases share values with the short names, so ResendFixtureID equals FixID and
            /// a switch cannot have a case for both.
            /// </summary>
            ResendFixtureID = FixID,
            ResendBarcodeAndStep = BarcodeAndStep,
            ResendTestNameAndStep = TestNameAndStep
        }

        #endregion

        #region 成员
        /// <summary>
        /// Device ids that make up this fixture; the setter replaces the list object, so a
        /// reference taken earlier keeps pointing at the old list.
        /// </summary>
        private List<int> _listDevID = new List<int>();
        public List<int> ListDevID
        {
            get { return _listDevID; }
            set { _listDevID = value; }
        }

        private int _FixtureID = 0;												//每个设备由多个治具组成
        public int FixtureID
        {
            get { return _FixtureID; }
            set { _FixtureID = value; }
        }
        public DateTime FixtureFloorStatusTime { get; set; }					//状态记录时间戳
        
        private Dictionary<int, Channel> _dicChls = new Dictionary<int, Channel>();	//通道列表，传过来的是副本不影响线程安全
        public Dictionary<int, Channel> DicChls
        {
            get { return _dicChls; }
            set { _dicChls = value; }
        }

        /// <summary>
        /// Starts one day before construction so that, until real-time data first arrives, any age
        /// check against LastRtDataTime sees the data as old.
        /// </summary>
        private DateTime _lastRtDataTime = DateTime.Now.AddDays(-1);
        
        public DateTime LastRtDataTime
        {
            get { return _lastRtDataTime; }
            set { _lastRtDataTime = value; }
        }
        //plc数据更新时间记录
        private DateTime _lastPlcDataTime = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Backed by a value set one day before construction, like LastRtDataTime, so PLC data
        /// reads as old until it is first updated.
        /// </summary>
        public DateTime LastPlcDataTime
        {
            get { return _lastPlcDataTime; }
            set { _lastPlcDataTime = value; }
        }
        
        /// <summary>
        /// Assigning through Progres only stores the value. Per-step fields are put back to idle
        /// only when Refresh runs afterwards, and the new step's start time is set only when
        /// RefreshBeginTime runs.
        /// </summary>
        private Progress _progress = Progress.Free;	//对应状态为Free
        //正在进行的过程
        public Progress Progres
        {
            get { return _progress; }
            set { _progress = value; }
        }
        
        private string _error = String.Empty;
        
        /// <summary>
        /// Error text for the fixture; Refresh does not clear it, so it stays until a caller
        /// assigns a new value.
        /// </summary>
        public string Errorr
        {
            get { return _error; }
            set { _error = value; }
        }
        
        private bool _allowAction = true;			//默认允许操作
        
        public bool AllowAction
        {
            get { return _allowAction; }
            set { _allowAction = value; }
        }

        private Mode _mode = Mode.production;		//生产模式
        
        public Mode Modee
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// Starts empty and is not touched by Refresh.
        /// </summary>
        private string _getPutTip = string.Empty;

        public string GetPutTip
        {
            get { return _getPutTip; }
            set { _getPutTip = value; }
        }

        /// <summary>
        /// Created with the fixture, so it is never null unless a caller assigns null to this
        /// public field.
        /// </summary>
        public TrayCodeWndData TrayCodeWnd = new TrayCodeWndData();
        private bool _IsCoerceRetest = false;//强制重测
        public bool IsCoerceRetest
        {
            get { return _IsCoerceRetest; }
            set { _IsCoerceRetest = value; }
        }

        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        private bool _isTrayCodeWndCheck = false;

        public bool IsTrayCodeWndCheck
        {
            get { return _isTrayCodeWndCheck; }
            set { _isTrayCodeWndCheck = value; }
        }
        //治具错误计数 
        public int FixErrorCount { get; set; }

        //不导出数据的通道  key通道号 value 计数
        public Dictionary<int, int> NoExportDataChl = new Dictionary<int, int>();
        /// <summary>
        /// Same key and value shape as NoExportDataChl; Refresh does not clear either dictionary.
        /// </summary>
        public Dictionary<int, int> NoExportDataChlProVol = new Dictionary<int, int>();
        //plc连接状态
        public Dictionary<Progress, bool> dicPLCStatusErrorTip = new Dictionary<Progress, bool>();
        
        /// <summary>
        /// 重发数组
        /// </summary>
        public ResendInfo ResendInfoTask = new ResendInfo();

        /// <summary>
        /// Counts kept per Progress step; Refresh does not clear it, so counts carry across steps
        /// and trays.
        /// </summary>
        private Dictionary<Progress, int> _dicWxProcessNG = new Dictionary<Progress, int>();
        public Dictionary<Progress, int> dicWxProcessNG
        {
            get { return _dicWxProcessNG; }
            set { _dicWxProcessNG = value; }
        }

        private bool _isChlChecking = false;//正在进行绝缘检查的治具
        public bool IsChlChecking
        {
            get { return _isChlChecking; }
            set { _isChlChecking = value; }
        }

        /// <summary>
        /// Starts true, unlike most flags here, and Refresh does not change it.
        /// </summary>
        private bool _isSeriesConnection = true;
        public bool IsSeriesConnection
        {
            get { return _isSeriesConnection; }
            set { _isSeriesConnection = value; }
        }

        /// <summary>
        /// Not reset by Refresh, unlike LastStartTime, so it keeps the last value a caller
        /// assigned.
        /// </summary>
        private DateTime _lastStartDate = DateTime.MinValue;
        
        public DateTime LastStartDate
        {
            get { return _lastStartDate; }
            set { _lastStartDate = value; }
        }

        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        private bool _retest = false;
        
        public bool Retest
        {
            get { return _retest; }
            set { _retest = value; }
        }
        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        private bool _spotCheck = false;
        
        public bool SpotCheck
        {
            get { return _spotCheck; }
            set { _spotCheck = value; }
        }

        /// <summary>
        /// Starts empty; not touched by Refresh.
        /// </summary>
        private string _CurrentUseProcedurePath = "";
       
        public string CurrentUseProcedurePath
        {
            get { return _CurrentUseProcedurePath; }
            set { _CurrentUseProcedurePath = value; }
        }

        //化成或容量选择的参数
        private string _FormOrCapTypeName = "IC";
        /// <summary>
        /// Starts as "IC", the same default mtw_5TestType has.
        /// </summary>
        public string FormOrCapTypeName
        {
            get { return _FormOrCapTypeName; }
            set { _FormOrCapTypeName = value; }
        }

        //试验线治具
        private bool _IsExperiment = false;
        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        public bool IsExperiment
        {
            get { return _IsExperiment; }
            set { _IsExperiment = value; }
        }

        //化成测试
        private int _formOrCap = 1;
        //化成1， 容量 0   二合一的区分化成   容量的
        public int FormOrCap
        {
            get { return _formOrCap; }
            set { _formOrCap = value; }
        }

        private string _formationName = string.Empty;//正式测试名字
        
        public string FormationName
        {
            get { return _formationName; }
            set { _formationName = value; }
        }

        private string _pretestFormationName = string.Empty;//预测量测试名字
        public string PretestFormationName
        {
            get { return _pretestFormationName; }
            set { _pretestFormationName = value; }
        }        

        /// <summary>
        /// Starts at 0 and is not reset by Refresh.
        /// </summary>
        private int _lastStartIndex = 0;

        public int LastStartIndex
        {
            get { return _lastStartIndex; }
            set { _lastStartIndex = value; }
        }

        /// <summary>
        /// 开启测试继续开启的第几盘
        /// </summary>
        private int _TrayTestIndex = 0;
        /// <summary>
        /// Starts at 0 and is not reset by Refresh.
        /// </summary>
        public int TrayTestIndex
        {
            get { return _TrayTestIndex; }
            set { _TrayTestIndex = value; }
        }
       
       
        /// <summary>
        /// Refresh clears this start time, LastStartTime, FirstStartTime and DicStartFlag only
        /// outside the four starting steps. RefreshBeginTime stamps it for Starting, StartingDCR
        /// and StartingSOC but not for PretestStarting.
        /// </summary>
        private DateTime _beginStartTime = DateTime.MinValue;
        
        public DateTime BeginStartTime
        {
            get { return _beginStartTime; }
            set { _beginStartTime = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside the starting steps.
        /// </summary>
        private DateTime _lastStartTime = DateTime.MinValue;
        
        public DateTime LastStartTime
        {
            get { return _lastStartTime; }
            set { _lastStartTime = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside the starting steps, together with
        /// BeginStartTime.
        /// </summary>
        private DateTime _firstStartTime = DateTime.MinValue;
        
        public DateTime FirstStartTime
        {
            get { return _firstStartTime; }
            set { _firstStartTime = value; }
        }
        /// <summary>
        /// Keyed by ushort; Refresh empties it in place outside the starting steps, so a reference
        /// held elsewhere sees it empty too.
        /// </summary>
        private Dictionary<ushort, bool> _dicStartFlag = new Dictionary<ushort, bool>();
        
        public Dictionary<ushort, bool> DicStartFlag
        {
            get { return _dicStartFlag; }
            set { _dicStartFlag = value; }
        }
        /// <summary>
        /// Starts at construction time and Refresh never clears it, so RefreshBeginTime's
        /// DateTime.MinValue test for the running steps passes only after a caller assigns
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _beginRunningStatusTime = DateTime.Now;//进入Running状态的时间
        
        public DateTime BeginRunningStatusTime
        {
            get { return _beginRunningStatusTime; }
            set { _beginRunningStatusTime = value; }
        }
        
        /// <summary>
        /// Set to construction time and not touched by Refresh.
        /// </summary>
        private DateTime _DevStartOnlineTime = DateTime.Now;//设备上线时间
        public DateTime DevStartOnlineTime
        {
            get { return _DevStartOnlineTime; }
            set { _DevStartOnlineTime = value; }
        }
        //ndc基础文件夹
        private string _baseDataPath = string.Empty;
        
        /// <summary>
        /// Starts empty and is not touched by Refresh.
        /// </summary>
        public string BaseDataPath
        {
            get { return _baseDataPath; }
            set { _baseDataPath = value; }
        }
        /// <summary>
        /// Starts empty and is not touched by Refresh.
        /// </summary>
        private string _strFileName = string.Empty;
        
        public string StrFileName
        {
            get { return _strFileName; }
            set { _strFileName = value; }
        }
        
        //出库状态下的出库托盘条码
        //托盘条码
        private string _trayCode = string.Empty;
        
        /// <summary>
        /// Emptied by Refresh while the fixture is Free and kept in every other step.
        /// </summary>
        public string TrayCode
        {
            get { return _trayCode; }
            set { _trayCode = value; }
        }
        /// <summary>
        /// 小于4.0版本增加堆垛机系统的49,或50盘
        /// </summary>
        private List<string> _ListAllFormName = new List<String>();
        /// <summary>
        /// Starts as an empty list; Refresh does not clear it.
        /// </summary>
        public List<string> ListAllFormName
        {
            get { return _ListAllFormName; }
            set { _ListAllFormName = value; }
        }
        /// <summary>
        /// Backed by listTrayNo, declared further down. Refresh gives it a new empty list while
        /// Free rather than clearing it, so a list taken earlier keeps its contents.
        /// </summary>
        public List<string> ListTrayNo
        {
            get { return listTrayNo; }
            set { listTrayNo = value; }
        }
        //mes操作
        private string _mesOperation = string.Empty;
        
        /// <summary>
        /// Starts empty and is not touched by Refresh.
        /// </summary>
        public string MesOperation
        {
            get { return _mesOperation; }
            set { _mesOperation = value; }
        }
        
        /// <summary>
        /// Backed by _opsID, declared in the MCV region, which starts at 0.
        /// </summary>
        public int opsID 
        {
            get { return _opsID; }
            set { _opsID = value; }
        }
        
        /// <summary>
        /// Backed by _times, declared in the MCV region, which starts at 1.
        /// </summary>
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        //mes区域名字
        
        public string MesRegionName { get; set; } = string.Empty;
        
        /// <summary>
        /// Backed by _PreventTypeState, declared in the MCV region, which starts at Undefined.
        /// </summary>
        public PreventType PreventTypeState
        {
            get { return _PreventTypeState; }
            set { _PreventTypeState = value; }
        }
        //启动失败设备ID 
        private List<ushort> _ListStartFailDevID = new List<ushort>();
        /// <summary>
        /// Backing field of ListTrayNo; starts as an empty list.
        /// </summary>
        private List<string> listTrayNo = new List<string>();
        //启动失败设备ID 
        
        public List<ushort> ListStartFailDevID
        {
            get { return _ListStartFailDevID; }
            set { _ListStartFailDevID = value; }
        }
        //托盘条码检查
        private List<string> _listTrayCode = new List<string>();
        
        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        public List<string> listTrayCode
        {
            get { return _listTrayCode; }
            set { _listTrayCode = value; }
        }
        //流程文件路径
        private string _processPath = string.Empty;
        
        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        public string ProcessPath
        {
            get { return _processPath; }
            set { _processPath = value; }
        }
        //流程文件备份路径
        private string _backUpPath = string.Empty;
        
        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        public string BackUpPath
        {
            get { return _backUpPath; }
            set { _backUpPath = value; }
        }
        //检查通过的tray条码
        private string _trayCodeRight = string.Empty;
        
        /// <summary>
        /// Emptied by Refresh while Free, together with TrayCode.
        /// </summary>
        public string TrayCodeRight
        {
            get { return _trayCodeRight; }
            set { _trayCodeRight = value; }
        }
       
        /// <summary>
        /// 通道 托盘条码 电芯条码
        /// </summary>
        private Dictionary<string, string> _dictTCCCV = new Dictionary<string, string>();
        
        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        public Dictionary<string, string> DictTCCCV
        {
            get { return _dictTCCCV; }
            set { _dictTCCCV = value; }
        }
            
                
        private string _processStep = string.Empty;//第一站的工序工艺

        
        public string ProcessStep
        {
            get { return _processStep; }
            set { _processStep = value; }
        }

        private string _processType = string.Empty;//工序工艺类型
        
        /// <summary>
        /// Emptied by Refresh while Free; ProcessStep and ProcessStepPath beside it are left as
        /// they are.
        /// </summary>
        public string ProcessType
        {
            get { return _processType; }
            set { _processType = value; }
        }

        private string _processStepPath = string.Empty;//工序工艺路径 

        
        public string ProcessStepPath
        {
            get { return _processStepPath; }
            set { _processStepPath = value; }
        }

        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        private string _processDCRStepPath = string.Empty;//版本为4.0的工序工艺路径
        
        public string ProcessDCRStepPath
        {
            get { return _processDCRStepPath; }
            set { _processDCRStepPath = value; }
        }

        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        private string _Press = string.Empty;//压机数据是否清成0 告警记录

        
        public string Press
        {
            get { return _Press; }
            set { _Press = value; }
        }
        
        

        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        private string _ProtectAndStopCount = string.Empty;//保护及停止区达成计数
        
        public string ProtectAndStopCount
        {
            get { return _ProtectAndStopCount; }
            set { _ProtectAndStopCount = value; }
        }

        /// <summary>
        /// Keyed by int; Refresh does not clear it.
        /// </summary>
        private Dictionary<int, bool> _dicOutPut = new Dictionary<int, bool>();//放行出料数量
        
        public Dictionary<int, bool> DicOutPut
        {
            get { return _dicOutPut; }
            set { _dicOutPut = value; }
        }

        /// <summary>
        /// WaitStart timers: RefreshBeginTime stamps this on the first call in WaitStart, and
        /// Refresh clears it and LastWaitStartTime in any other step.
        /// </summary>
        private DateTime _beginWaitStartTime = DateTime.MinValue;
        
        public DateTime BeginWaitStartTime
        {
            get { return _beginWaitStartTime; }
            set { _beginWaitStartTime = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside WaitStart.
        /// </summary>
        private DateTime _lastWaitStartTime = DateTime.MinValue;
        
        public DateTime LastWaitStartTime
        {
            get { return _lastWaitStartTime; }
            set { _lastWaitStartTime = value; }
        }
        /// <summary>
        /// False again after any Refresh outside WaitStart, so a range result never carries into a
        /// later wait.
        /// </summary>
        private bool _isPressInRange = false;
        public bool IsPressInRange
        {
            get { return _isPressInRange; }
            set { _isPressInRange = value; }
        }
        /// <summary>
        /// False again after any Refresh outside WaitStart, together with IsPressInRange.
        /// </summary>
        private bool _isTempInRange = false;
        public bool IsTempInRange
        {
            get { return _isTempInRange; }
            set { _isTempInRange = value; }
        }
        /// <summary>
        /// A public field with a property over it, so it can be written either way; starts true and
        /// is not reset by Refresh.
        /// </summary>
        public bool _isHaveChlToStart = true;//通道数据更新判断使用
        
        public bool IsHaveChlToStart
        {
            get { return _isHaveChlToStart; }
            set { _isHaveChlToStart = value; }
        }
        /// <summary>
        /// Starts at DateTime.MinValue and is not reset by Refresh.
        /// </summary>
        private DateTime _lastSendTempreTime = DateTime.MinValue;
        
        public DateTime LastSendTempreTime
        {
            get { return _lastSendTempreTime; }
            set { _lastSendTempreTime = value; }
        }
        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        private bool _ProcessRequest = false;
        
        public bool ProcessRequest
        {
            get { return _ProcessRequest; }
            set { _ProcessRequest = value; }
        }
        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        private string _haveMaterialTime = string.Empty;
        
        public string HaveMaterialTime
        {
            get { return _haveMaterialTime; }
            set { _haveMaterialTime = value; }
        }
        
        #region 获取MES条码信息

        /// <summary>
        /// MES barcode-info timers: RefreshBeginTime stamps this in GetMesBarInfo, and Refresh
        /// clears it, LastGetMesBarInfoTime and GetMesBarInfoFinished in every other step.
        /// </summary>
        private DateTime _beginGetMesBarInfoTime = DateTime.MinValue;
        
        public DateTime BeginGetMesBarInfoTime
        {
            get { return _beginGetMesBarInfoTime; }
            set { _beginGetMesBarInfoTime = value; }
        }
        private DateTime _lastGetMesBarInfoTime = DateTime.MinValue;
        
        public DateTime LastGetMesBarInfoTime
        {
            get { return _lastGetMesBarInfoTime; }
            set { _lastGetMesBarInfoTime = value; }
        }
        /// <summary>
        /// False again after any Refresh outside GetMesBarInfo.
        /// </summary>
        private bool _getMesBarInfoFinished = false;
        
        public bool GetMesBarInfoFinished
        {
            get { return _getMesBarInfoFinished; }
            set { _getMesBarInfoFinished = value; }
        }
        
        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        private List<customSfcSortingData> _listSortingData = new List<customSfcSortingData>();
        
        public List<customSfcSortingData> ListSortingData
        {
            get { return _listSortingData; }
            set { _listSortingData = value; }
        }
        #endregion

        #region 获取条码信息
        
        /// <summary>
        /// Barcodes keyed by a ushort. Refresh empties it while the fixture is in Running,
        /// RunningDCR or RunningSOC, but leaves it in PretestRuning, so barcodes read for the
        /// pretest are still there for the formal run.
        /// </summary>
        private Dictionary<ushort, List<BarcodeDefine>> _dicBarcode = new Dictionary<ushort, List<BarcodeDefine>>();
        
        public Dictionary<ushort, List<BarcodeDefine>> DicBarcode
        {
            get { return _dicBarcode; }
            set { _dicBarcode = value; }
        }
        /// <summary>
        /// Barcode timers: RefreshBeginTime stamps this in GetBarcode, GetBarcodeDCR and
        /// GetBarcodeSOC, not in PretestGetBarcode, although Refresh keeps it through all four.
        /// </summary>
        private DateTime _beginGetBarcodeTime = DateTime.MinValue;

        
        public DateTime BeginGetBarcodeTime
        {
            get { return _beginGetBarcodeTime; }
            set { _beginGetBarcodeTime = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside the four barcode steps.
        /// </summary>
        private DateTime _lastGetBarcodeTime = DateTime.MinValue;
        
        public DateTime LastGetBarcodeTime
        {
            get { return _lastGetBarcodeTime; }
            set { _lastGetBarcodeTime = value; }
        }
        /// <summary>
        /// False again after any Refresh outside the four barcode steps.
        /// </summary>
        private bool _getBarcodeFinished = false;
        
        public bool GetBarcodeFinished
        {
            get { return _getBarcodeFinished; }
            set { _getBarcodeFinished = value; }
        }
        //判断接下来要流入的托盘种类
        public enum TrayType
        {
            /// <summary>
            /// Explicit values 0 to 3, so a number stored for a tray type keeps meaning the same
            /// member if members are reordered.
            /// </summary>
            eUndef = 0,
            eCellTray = 1,
            NegativePressTray = 2,          //吸液前测试
            PowerCaliTray = 3               //功率校准盘type
        }
        /// <summary>
        /// Refresh sets it back to eUndef outside the barcode steps, so a value assigned during a
        /// barcode step is gone after the Refresh for the next step.
        /// </summary>
        private TrayType _getTrayType = TrayType.eUndef;
        
        public TrayType GetTrayType
        {
            get { return _getTrayType; }
            set { _getTrayType = value; }
        }

        /// <summary>
        /// Starts at 0 and is not reset by Refresh.
        /// </summary>
        private int _getMESErrorTimes = 0;
        
        public int GetMESErrorTimes
        {
            get { return _getMESErrorTimes; }
            set { _getMESErrorTimes = value; }
        }
        
        /// <summary>
        /// Starts empty and is not cleared by Refresh, unlike DicBarcode.
        /// </summary>
        private List<BarcodeDefine> _listBarcode = new List<BarcodeDefine>();
        
        public List<BarcodeDefine> ListBarcode
        {
            get { return _listBarcode; }
            set { _listBarcode = value; }
        }
        
        /// <summary>
        /// A HashSet, so adding a BarcodeDefine that is already present is ignored, using
        /// BarcodeDefine's own equality.
        /// </summary>
        private HashSet<BarcodeDefine> _LockBarcode = new HashSet<BarcodeDefine>();
        
        public HashSet<BarcodeDefine> LockBarcode
        {
            get { return _LockBarcode; }
            set { _LockBarcode = value; }
        }
        
        //单一控制启动
        private bool _isBefShouldStart = false;
        
        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        public bool isBefShouldStart
        {
            get { return _isBefShouldStart; }
            set { _isBefShouldStart = value; }
        }

        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        private bool _isAftShouldStart = false;
        
        public bool isAftShouldStart
        {
            get { return _isAftShouldStart; }
            set { _isAftShouldStart = value; }
        }

        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        private bool _isChangeToAft = false;
        
        public bool isChangeToAft
        {
            get { return _isChangeToAft; }
            set { _isChangeToAft = value; }
        }
        #endregion

        #region 获取流程信息
        /// <summary>
        /// 通道NG状态
        /// </summary>
        private Dictionary<int, List<int>> _dictNGChlNo = new Dictionary<int, List<int>>();
        /// <summary>
        /// Keyed by int, each holding a list of ints; Refresh does not clear it.
        /// </summary>
        public Dictionary<int, List<int>> DictNGChlNo
        {
            get { return _dictNGChlNo; }
            set { _dictNGChlNo = value; }
        }

        /// <summary>
        /// A public field with a property over it; Refresh does not clear it.
        /// </summary>
        public List<int> _listNoDataChl = new List<int>();
        public List<int> listNoDataChl
        {
            get { return _listNoDataChl; }
            set { _listNoDataChl = value; }
        }

        //无条码通道号
        private Dictionary<int, List<int>> _dictEmptyBarcodeNo = new Dictionary<int, List<int>>();
        
        /// <summary>
        /// Keyed by int, each holding a list of ints; Refresh does not clear it.
        /// </summary>
        public Dictionary<int, List<int>> DictEmptyBarcodeNo
        {
            get { return _dictEmptyBarcodeNo; }
            set { _dictEmptyBarcodeNo = value; }
        }
        //治具未启动的通道， PC,CV中的通道但是工控机不在运行中
        private Dictionary<int, List<int>> _dictNoStartChlIndex = new Dictionary<int, List<int>>();
        
        /// <summary>
        /// Keyed by int, each holding a list of ints; Refresh does not clear it.
        /// </summary>
        public Dictionary<int, List<int>> DictNoStartChlIndex
        {
            get { return _dictNoStartChlIndex; }
            set { _dictNoStartChlIndex = value; }
        }
        
        //PLc不允许启动的通道
        private Dictionary<int, List<int>> _dictNoPermitStartChlNo = new Dictionary<int, List<int>>();

        
        /// <summary>
        /// Keyed by int, each holding a list of ints; Refresh does not clear it.
        /// </summary>
        public Dictionary<int, List<int>> DictNoPermitStartChlNo
        {
            get { return _dictNoPermitStartChlNo; }
            set { _dictNoPermitStartChlNo = value; }
        }
        //PC群控提示锁定的通道
        private Dictionary<int, List<int>> _dictLockChlNo = new Dictionary<int, List<int>>();
        
        /// <summary>
        /// Keyed by int, each holding a list of ints; Refresh does not clear it.
        /// </summary>
        public Dictionary<int, List<int>> DictLockChlNo
        {
            get { return _dictLockChlNo; }
            set { _dictLockChlNo = value; }
        }
        //上位机下发给PLC群控，DPlc异步数据判断是否下发
        public object m_locker = new object();
        //ftw线程的测试种类  IC OCV DCIR
        private IFactory.FtwTestType _ftwTestType;
        
        /// <summary>
        /// Backed by _ftwTestType, which starts at the default value of IFactory.FtwTestType.
        /// </summary>
        public IFactory.FtwTestType ftwTestType
        {
            get { return _ftwTestType; }
            set { _ftwTestType = value; }
        }
        //MTW_5值容量测试选择配置的类型
        private string _mtw_5TestType = "IC";
        
        /// <summary>
        /// Starts as "IC", like FormOrCapTypeName.
        /// </summary>
        public string mtw_5TestType
        {
            get { return _mtw_5TestType; }
            set { _mtw_5TestType = value; }
        }
        /// <summary>
        /// Starts null and is set back to null by Refresh while the fixture is in any of the four
        /// running steps, including PretestRuning.
        /// </summary>
        private Step _step = null;

        //流程信息
        
        public Step Step
        {
            get { return _step; }
            set { _step = value; }
        }
        
        //流程跳转仅拍快充,但是有些设置成绝对位置的也是只判断快充
        private Dictionary<int, int> _dicStepRunTime = new Dictionary<int, int>();
        
        /// <summary>
        /// Keyed by int; Refresh does not clear it.
        /// </summary>
        public Dictionary<int, int> DicStepRunTime
        {
            get { return _dicStepRunTime; }
            set { _dicStepRunTime = value; }
        }

        // 批次 和运行时间保持
        private Dictionary<string, int> _dicStepRunTimeN4 = new Dictionary<string, int>();
        /// <summary>
        /// Keyed by a string instead of an int; Refresh does not clear it.
        /// </summary>
        public Dictionary<string, int> DicStepRunTimeN4
        {
            get { return _dicStepRunTimeN4; }
            set { _dicStepRunTimeN4 = value; }
        }

        /// <summary>
        /// Keyed by ushort; Refresh does not clear it.
        /// </summary>
        private Dictionary<ushort, List<StepDefine>> _dicStepList = new Dictionary<ushort, List<StepDefine>>();
        
        public Dictionary<ushort, List<StepDefine>> DicStepList
        {
            get { return _dicStepList; }
            set { _dicStepList = value; }
        }

        /// <summary>
        /// Step lookup timers: Refresh clears this, BeginGetStepTime and GetStepFinished outside
        /// GetStep, GetStepDCR, GetStepSOC and PretestGetStep.
        /// </summary>
        private DateTime _lastGetStepTime = DateTime.MinValue;
        
        public DateTime LastGetStepTime
        {
            get { return _lastGetStepTime; }
            set { _lastGetStepTime = value; }
        }
        /// <summary>
        /// RefreshBeginTime stamps this in GetStep, GetStepDCR and GetStepSOC, not in
        /// PretestGetStep.
        /// </summary>
        private DateTime _beginGetStepTime = DateTime.MinValue;
        
        public DateTime BeginGetStepTime
        {
            get { return _beginGetStepTime; }
            set { _beginGetStepTime = value; }
        }
        /// <summary>
        /// False again after any Refresh outside the four step lookup steps.
        /// </summary>
        private bool _getStepFinished = false;
        
        public bool GetStepFinished
        {
            get { return _getStepFinished; }
            set { _getStepFinished = value; }
        }
        /// <summary>
        /// Keyed by int; Refresh does not clear it.
        /// </summary>
        private Dictionary<int, string> _dictStepFile = new Dictionary<int, string>();
        
        public Dictionary<int, string> DictStepFile
        {
            get { return _dictStepFile; }
            set { _dictStepFile = value; }
        }
        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        private string _stepFile = "";
        
        public string StepFile
        {
            get { return _stepFile; }
            set { _stepFile = value; }
        }
        
        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        private string _stepFilePath = "";
        
        public string StepFilePath
        {
            get { return _stepFilePath; }
            set { _stepFilePath = value; }
        }
        
        /// <summary>
        /// Starts at 1, not 0, and is not reset by Refresh.
        /// </summary>
        private int _trayStatus = 1;
        
        public int TrayStatus
        {
            get { return _trayStatus; }
            set { _trayStatus = value; }
        }

        //StepAGTestType区分工步布局定制的其他功能

        private int stepAGTestType = 0;
        
        /// <summary>
        /// Backed by stepAGTestType, which starts at 0 and is not reset by Refresh.
        /// </summary>
        public int StepAGTestType
        {
            get { return stepAGTestType; }
            set { stepAGTestType = value; }
        }
        
        #endregion

        #region 启动检查
        /// <summary>
        /// Check-can-start timers: RefreshBeginTime stamps this in any of the three check steps,
        /// and Refresh clears it outside all three.
        /// </summary>
        private DateTime _beginCheckCanStartTime = DateTime.MinValue;
        
        public DateTime BeginCheckCanStartTime
        {
            get { return _beginCheckCanStartTime; }
            set { _beginCheckCanStartTime = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside the three check steps.
        /// </summary>
        private DateTime _lastCheckCanStartTime = DateTime.MinValue;
        
        public DateTime LastCheckCanStartTime
        {
            get { return _lastCheckCanStartTime; }
            set { _lastCheckCanStartTime = value; }
        }
        /// <summary>
        /// False again after any Refresh outside the three check steps.
        /// </summary>
        private bool _checkCanStartFinish = false;
        
        public bool CheckCanStartFinish
        {
            get { return _checkCanStartFinish; }
            set { _checkCanStartFinish = value; }
        }
        #endregion

        #region 导出
        /// <summary>
        /// False again after any Refresh outside the four export steps.
        /// </summary>
        private bool _exported = false;
        
        public bool Exported
        {
            get { return _exported; }
            set { _exported = value; }
        }
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside the four export steps.
        /// </summary>
        private DateTime _lastExportTime = DateTime.MinValue;
        
        public DateTime LastExportTime
        {
            get { return _lastExportTime; }
            set { _lastExportTime = value; }
        }
        
        /// <summary>
        /// RefreshBeginTime stamps this in Export, ExportDCR and ExportSOC; PretestExport uses
        /// BeginPreExportTime instead.
        /// </summary>
        private DateTime _beginExportTime = DateTime.MinValue;
        
        public DateTime BeginExportTime
        {
            get { return _beginExportTime; }
            set { _beginExportTime = value; }
        }

        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside the four export steps.
        /// </summary>
        private DateTime _StartExportingTime = DateTime.MinValue;
        
        public DateTime StartExportingTime
        {
            get { return _StartExportingTime; }
            set { _StartExportingTime = value; }
        }
        /// <summary>
        /// 导出通道集合
        /// </summary>
        private List<Int32> _listUploadChl = new List<int>();
        
        /// <summary>
        /// Emptied in place, not replaced, by Refresh outside the four export steps.
        /// </summary>
        public List<int> ListUploadChl
        {
            get { return _listUploadChl; }
            set { _listUploadChl = value; }
        }
        /// <summary>
        /// 测试id
        /// </summary>
        private Dictionary<int, UInt32> _dicTestID = new Dictionary<int, uint>();
        
        /// <summary>
        /// Survives from the export steps into GetResult, because Refresh clears it only when the
        /// fixture is in neither the export group nor GetResult.
        /// </summary>
        public Dictionary<int, UInt32> DicTestID
        {
            get { return _dicTestID; }
            set { _dicTestID = value; }
        }
        /// <summary>
        /// 升级ndc导出
        /// </summary>

        private Dictionary<int, string> _dicMainNdcPath = new Dictionary<int, string>();
        
        /// <summary>
        /// Emptied in place by Refresh outside the four export steps.
        /// </summary>
        public Dictionary<int, string> DicMainNdcPath
        {
            get { return _dicMainNdcPath; }
            set { _dicMainNdcPath = value; }
        }
        //新版本下需求测试完成的时候通知PLC，得到PLC反馈，再导出数据
        private List<Dictionary<int, string>> _listdicMainNdcPath = new List<Dictionary<int, string>>();
       
        /// <summary>
        /// Not cleared by Refresh, unlike DicMainNdcPath.
        /// </summary>
        public List<Dictionary<int, string>> ListdicMainNdcPath
        {
            get { return _listdicMainNdcPath; }
            set { _listdicMainNdcPath = value; }
        }

        /// <summary>
        /// Each tuple holds an int, a StepType.type and an int; Refresh does not clear the list.
        /// </summary>
        private List<Tuple<int, StepType.type, int>> _listStepInfo = new List<Tuple<int, StepType.type, int>>();
        public List<Tuple<int, StepType.type, int>> ListStepInfo
        {
            get { return _listStepInfo; }
            set { _listStepInfo = value; }
        }
        #endregion

        #region 流程分割表
        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        private List<ScheduleTable> _listScheduleData = new List<ScheduleTable>();
        
        public List<ScheduleTable> ListScheduleData
        {
            get { return _listScheduleData; }
            set { _listScheduleData = value; }
        }
        #endregion

        #region 电芯转换表
        /// <summary>
        /// Keyed by int; Refresh does not clear it.
        /// </summary>
        private Dictionary<int, CellNameTable> _dicCellName = new Dictionary<int, CellNameTable>();
        
        public Dictionary<int, CellNameTable> DicCellName
        {
            get { return _dicCellName; }
            set { _dicCellName = value; }
        }
        #endregion

        #region 压力判定
        /// <summary>
        /// Created with the fixture and not replaced by Refresh.
        /// </summary>
        private JudgePressParam _judgePressParam = new JudgePressParam();
        
        public JudgePressParam JudgePressParamm
        {
            get { return _judgePressParam; }
            set { _judgePressParam = value; }
        }
        #endregion

        #region 位置请求信息
        /// <summary>
        /// Created with the fixture and not replaced by Refresh.
        /// </summary>
        private LocationRequestInfo _locatInfo = new LocationRequestInfo();
        
        public LocationRequestInfo LocatInfo
        {
            get { return _locatInfo; }
            set { _locatInfo = value; }
        }
        #endregion

        #region 导出异常计数
        /// <summary>
        /// Starts at 0 and is not reset by Refresh, so it keeps counting across exports.
        /// </summary>
        private int _exportErrCnt = 0;
        
        public int ExportErrCnt
        {
            get { return _exportErrCnt; }
            set { _exportErrCnt = value; }
        }
        /// <summary>
        /// Starts false and is not reset by Refresh, unlike Exported.
        /// </summary>
        private bool _exporting = false;
        
        public bool Exporting
        {
            get { return _exporting; }
            set { _exporting = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside the four export steps.
        /// </summary>
        private DateTime _lastFlushTime = DateTime.MinValue;
        
        public DateTime LastFlushTime
        {
            get { return _lastFlushTime; }
            set { _lastFlushTime = value; }
        }

        //导出名字格式中包含实验名字
        private string _QueryFormationName = String.Empty;
       
        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        public string QueryFormationName
        {
            get { return _QueryFormationName; }
            set { _QueryFormationName = value; }
        }

        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        private string _ExportDataNum = string.Empty;
       
        public string ExportDataNum
        {
            get { return _ExportDataNum; }
            set { _ExportDataNum = value; }
        }

        /// <summary>
        /// 数据解析与抛出的流程种类
        /// </summary>
        private string _FlowName = string.Empty;
        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        public string FlowName
        {
            get { return _FlowName; }
            set { _FlowName = value; }
        }
        /// <summary>
        /// Has a public setter; Refresh puts back an empty dictionary if null was assigned.
        /// </summary>
        public Dictionary<int, string> dicChlAndMesAnalyticThrowParameter { get; set; } = new Dictionary<int, string>();
        #endregion

        #region 数据解析与抛出
        /// <summary>
        /// AnalyticThrow timers: RefreshBeginTime stamps this in AnalyticThrow, and Refresh clears
        /// it, StartAnalyticThrowTime, LastAnalyticThrowTime and GetAnalyticThrowFinished in every
        /// other step.
        /// </summary>
        private DateTime _beginAnalyticThrowTime = DateTime.MinValue;
       
        public DateTime BeginAnalyticThrowTime
        {
            get { return _beginAnalyticThrowTime; }
            set { _beginAnalyticThrowTime = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside AnalyticThrow.
        /// </summary>
        private DateTime _startAnalyticThrowTime = DateTime.MinValue;
       
        public DateTime StartAnalyticThrowTime
        {
            get { return _startAnalyticThrowTime; }
            set { _startAnalyticThrowTime = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside AnalyticThrow.
        /// </summary>
        private DateTime _lastAnalyticThrowTime = DateTime.MinValue;
       
        public DateTime LastAnalyticThrowTime
        {
            get { return _lastAnalyticThrowTime; }
            set { _lastAnalyticThrowTime = value; }
        }
        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        private bool _throwing = false;
        
        public bool Throwing
        {
            get { return _throwing; }
            set { _throwing = value; }
        }
        /// <summary>
        /// False again after any Refresh outside AnalyticThrow.
        /// </summary>
        private bool _getAnalyticThrowFinished = false;
        
        public bool GetAnalyticThrowFinished
        {
            get { return _getAnalyticThrowFinished; }
            set { _getAnalyticThrowFinished = value; }
        }
        /// <summary>
        /// False again after any Refresh outside CaliAnalyticThrow.
        /// </summary>
        public bool GetCaliAnalyticThrowFinished { get; set; } = false;
        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        private string _AnalyticThrowFlowType = "";
        public  string AnalyticThrowFlowType
        {
            get { return _AnalyticThrowFlowType; }
            set { _AnalyticThrowFlowType = value; }
        }

        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside CaliAnalyticThrow.
        /// </summary>
        public DateTime LastCaliAnalyticThrowTime { get; set; } = DateTime.MinValue;
        /// <summary>
        /// RefreshBeginTime stamps this in CaliAnalyticThrow, and GetBeginTime returns it for that
        /// step.
        /// </summary>
        public DateTime BeginCaliAnalyticThrowime { get; set; } = DateTime.MinValue;
        #endregion
        

        #region 获取结果
        /// <summary>
        /// 获取NDC数据
        /// </summary>
        private DateTime _lastGetResultTime = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside GetResult.
        /// </summary>
        public DateTime LastGetResultTime
        {
            get { return _lastGetResultTime; }
            set { _lastGetResultTime = value; }
        }
        
        /// <summary>
        /// RefreshBeginTime stamps this in GetResult, and Refresh clears it in every other step.
        /// </summary>
        private DateTime _beginGetResultTime = DateTime.MinValue;
        
        public DateTime BeginGetResultTime
        {
            get { return _beginGetResultTime; }
            set { _beginGetResultTime = value; }
        }
        /// <summary>
        /// False again after any Refresh outside GetResult.
        /// </summary>
        private bool _getResultFinished = false;
        
        public bool GetResultFinished
        {
            get { return _getResultFinished; }
            set { _getResultFinished = value; }
        }

        /// <summary>
        /// Kept through GetResult and SendResult and set to null by Refresh in any other step, so a
        /// result set in GetResult is still there in SendResult.
        /// </summary>
        private int[] _result = null;
        
        public int[] Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Starts null and is not reset by Refresh, unlike Result.
        /// </summary>
        private int[] _stepTestResult = null;
        
        public int[] StepTestResult
        {
            get { return _stepTestResult; }
            set { _stepTestResult = value; }
        }
        private List<FormationResult> _listTestResult = new List<FormationResult>();   //当前治具的测试信息
        
        public List<FormationResult> ListTestResult
        {
            get { return _listTestResult; }
            set { _listTestResult = value; }
        }
        #endregion

        #region 发送数据结果
        /// <summary>
        /// 用于处理整个治具都为NG的情况包括断线
        /// </summary>
        private bool _sendAllNGFlag = false;
       
        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        public bool SendAllNGFlag
        {
            get { return _sendAllNGFlag; }
            set { _sendAllNGFlag = value; }
        }
        /// <summary>
        /// 用于处理整个治具都为NG的情况，无NDC数据的情况
        /// </summary>
        
        private bool _NoResultOfAllNG = false;
        
        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        public bool NoResultOfAllNG
        {
            get { return _NoResultOfAllNG; }
            set { _NoResultOfAllNG = value; }
        }
        /// <summary>
        /// Starts null and is not touched by Refresh.
        /// </summary>
        public object UpgradeWnd = null;
        /// <summary>
        /// 传入surviceTime和通道结果 通道对应
        /// </summary>
        
        private Dictionary<string, string> _dictTestResultContrast = new Dictionary<string, string>();
        
        /// <summary>
        /// Replaced by a new empty dictionary, not cleared in place, each time Refresh runs outside
        /// GetResult.
        /// </summary>
        public Dictionary<string, string> dictBisTestResultContrast
        {
            get { return _dictTestResultContrast; }
            set { _dictTestResultContrast = value; }
        }
        
        /// <summary>
        /// Set back to 0 by Refresh outside GetResult, together with the contrast dictionary.
        /// </summary>
        private int getBisTestResultCount = 0;
        
        public int GetBisTestResultCount
        {
            get { return getBisTestResultCount; }
            set { getBisTestResultCount = value; }
        }
        /// <summary>
        /// 判断时间间隔 60s 15s
        /// </summary>
        public enum BisTimeInterval
        {
            Bis60s,
            Bis15s
        };
        /// <summary>
        /// Starts at Bis60s and is not reset by Refresh.
        /// </summary>
        private BisTimeInterval bisTime = BisTimeInterval.Bis60s;
       
        public BisTimeInterval BisTime
        {
            get { return bisTime; }
            set { bisTime = value; }
        }
        /// <summary>
        /// 是否已发送数据             
        /// </summary>
        private bool _sendResultFinished = false;
        
        /// <summary>
        /// False again after any Refresh outside SendResult.
        /// </summary>
        public bool SendResultFinished
        {
            get { return _sendResultFinished; }
            set { _sendResultFinished = value; }
        }
        /// <summary>
        /// Cleared by Refresh outside SendResult. SendResult has no start time of its own, so
        /// GetBeginTime returns DateTime.Now while the fixture is in that step.
        /// </summary>
        private DateTime _lastSendResultTime = DateTime.MinValue;
        
        public DateTime LastSendResultTime
        {
            get { return _lastSendResultTime; }
            set { _lastSendResultTime = value; }
        }
        #endregion

        #region 远程升级
        /// <summary>
        /// 远程升级开始时间
        /// </summary>
        private DateTime _beginUpgreadTime = DateTime.Now;
        
        /// <summary>
        /// Starts at construction time and is not touched by Refresh.
        /// </summary>
        public DateTime BeginUpgradeTime
        {
            get { return _beginUpgreadTime; }
            set { _beginUpgreadTime = value; }
        }
        /// <summary>
        /// 远程升级控制通知
        /// </summary>
        private DateTime _lastRecUpgradeTime = DateTime.Now;
        
        /// <summary>
        /// Starts at construction time and is not touched by Refresh.
        /// </summary>
        public DateTime LastRecUpgradeTime
        {
            get { return _lastRecUpgradeTime; }
            set { _lastRecUpgradeTime = value; }
        }
        #endregion

        #region 上下盘功能状态
        /// <summary>
        /// 放盘通知开始尝试接收时间
        /// </summary>
        private DateTime _beginWaitDplPutTray = DateTime.MinValue;
        
        /// <summary>
        /// Start time of Free: RefreshBeginTime stamps it in Free and Refresh clears it in every
        /// other step, so GetBeginTime measures how long the fixture has been Free.
        /// </summary>
        public DateTime BeginWaitDplPutTray
        {
            get { return _beginWaitDplPutTray; }
            set { _beginWaitDplPutTray = value; }
        }
        /// <summary>
        /// 放盘通知发送开始时间时间
        /// </summary>
        private DateTime _beginWaitDplPutTrayFinish = DateTime.MinValue;
        
        /// <summary>
        /// Start time of WaitPutTrayFinish; cleared by Refresh in every other step.
        /// </summary>
        public DateTime BeginWaitDplPutTrayFinish
        {
            get { return _beginWaitDplPutTrayFinish; }
            set { _beginWaitDplPutTrayFinish = value; }
        }
        /// <summary>
        /// 放盘通知最后发送时间
        /// </summary>
        private DateTime _lastQueryDplPutTrayFinish = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside WaitPutTrayFinish.
        /// </summary>
        public DateTime LastQueryDplPutTrayFinish
        {
            get { return _lastQueryDplPutTrayFinish; }
            set { _lastQueryDplPutTrayFinish = value; }
        }
        /// <summary>
        /// 放盘完成
        /// </summary>
        private bool _putTrayFinish = false;
        
        /// <summary>
        /// Kept while the fixture is Free or WaitPutTrayFinish and false after Refresh in any other
        /// step, so a finish recorded while Free is still set in WaitPutTrayFinish.
        /// </summary>
        public bool PutTryFinish
        {
            get { return _putTrayFinish; }
            set { _putTrayFinish = value; }
        }
        /// <summary>
        /// 通知进料开始时间
        /// </summary>
        private DateTime _beginSendBedPutTrayFinish = DateTime.MinValue;
        
        /// <summary>
        /// Start time of SendBedPutTrayFinish; cleared by Refresh in every other step.
        /// </summary>
        public DateTime BeginSendBedPutTrayFinish
        {
            get { return _beginSendBedPutTrayFinish; }
            set { _beginSendBedPutTrayFinish = value; }
        }
        /// <summary>
        /// 通知进料最后发送时间
        /// </summary>
        private DateTime _lastSendBedPutTrayFinish = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside SendBedPutTrayFinish.
        /// </summary>
        public DateTime LastSendBedPutTrayFinish
        {
            get { return _lastSendBedPutTrayFinish; }
            set { _lastSendBedPutTrayFinish = value; }
        }
        /// <summary>
        /// 通知下盘开始时间
        /// </summary>
        private DateTime _beginSendDplGetTrayFinish = DateTime.MinValue;
        
        /// <summary>
        /// Start time of SendDplGetTray; cleared by Refresh in every other step.
        /// </summary>
        public DateTime BeginSendDplGetTrayFinish
        {
            get { return _beginSendDplGetTrayFinish; }
            set { _beginSendDplGetTrayFinish = value; }
        }
        /// <summary>
        /// 通知下盘最后发送时间
        /// </summary>
        private DateTime _lastSendDplGetTrayFinish = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside SendDplGetTray.
        /// </summary>
        public DateTime LastSendDplGetTrayFinish
        {
            get { return _lastSendDplGetTrayFinish; }
            set { _lastSendDplGetTrayFinish = value; }
        }
        /// <summary>
        /// 取货成功
        /// </summary>
        private bool _getTraySuccess = false;
        
        /// <summary>
        /// False again after any Refresh outside SendDplGetTray.
        /// </summary>
        public bool GetTraySuccess
        {
            get { return _getTraySuccess; }
            set { _getTraySuccess = value; }
        }
        #endregion

        #region 压力校准
        /// <summary>
        /// Constant 20, the same number WaitPowerOnTimes starts at.
        /// </summary>
        public const int MaxWaitCaliStartTimes = 20;
        /// <summary>
        /// 压力校准等待时间
        /// </summary>
        private DateTime _lastPreCaliTime = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside WaitCali.
        /// </summary>
        public DateTime LastPreCaliTime
        {
            get { return _lastPreCaliTime; }
            set { _lastPreCaliTime = value; }
        }
        /// <summary>
        /// 压力校准开始时间
        /// </summary>
        private DateTime _beginPreCaliTime = DateTime.MinValue;
        
        /// <summary>
        /// Start time of WaitCali; RefreshBeginTime stamps it and GetBeginTime reads it for that
        /// step.
        /// </summary>
        public DateTime BeginPreCaliTime
        {
            get { return _beginPreCaliTime; }
            set { _beginPreCaliTime = value; }
        }
        /// <summary>
        /// 压力校准发送状态信息
        /// </summary>
        private DateTime _lastPrintCaliErrTime = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside Caliing.
        /// </summary>
        public DateTime LastPrintCaliErrTime
        {
            get { return _lastPrintCaliErrTime; }
            set { _lastPrintCaliErrTime = value; }
        }
        /// <summary>
        /// 压力校准通道测试结束的通道
        /// </summary>
        private List<Int32> _listCaliChls = new List<int>();
        
        /// <summary>
        /// Emptied in place by Refresh outside Caliing.
        /// </summary>
        public List<int> ListCaliChls
        {
            get { return _listCaliChls; }
            set { _listCaliChls = value; }
        }
        /// <summary>
        /// 处于压力校准状态的最后发送时间
        /// </summary>
        private DateTime _lastCaliingime = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside Caliing.
        /// </summary>
        public DateTime LastCaliingTime
        {
            get { return _lastCaliingime; }
            set { _lastCaliingime = value; }
        }
        /// <summary>
        /// 压力校准次数
        /// </summary>
        private int _waitPowerOnTimes = 20;
        
        /// <summary>
        /// Starts at 20, but Refresh sets it to 0 on any call outside Caliing, so after the first
        /// such call it is non-zero only when a caller sets it.
        /// </summary>
        public int WaitPowerOnTimes
        {
            get { return _waitPowerOnTimes; }
            set { _waitPowerOnTimes = value; }
        }
        /// <summary>
        /// 处于压力校准的开始时间
        /// </summary>
        private DateTime _beginCaliingTime = DateTime.MinValue;
        
        /// <summary>
        /// Start time of Caliing; cleared by Refresh in every other step.
        /// </summary>
        public DateTime BeginCaliingTime
        {
            get { return _beginCaliingTime; }
            set { _beginCaliingTime = value; }
        }
        /// <summary>
        /// 校准的数据正在解析中，用于判断是否可以开启校准
        /// </summary>
        private bool _caliRunning = false;

        /// <summary>
        /// False again after any Refresh outside Caliing.
        /// </summary>
        public bool CaliRunning
        {
            get { return _caliRunning; }
            set { _caliRunning = value; }
        }
        /// <summary>
        /// 校准文件保存地址
        /// </summary>
        private string _caliExportFilePath = string.Empty;
        
        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        public string CaliExportFilePath
        {
            get { return _caliExportFilePath; }
            set { _caliExportFilePath = value; }
        }
        /// <summary>
        /// Starts at 0 and is not reset by Refresh.
        /// </summary>
        public int CaliChlCount { get; set; } = 0;

        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside CaliFinish.
        /// </summary>
        private DateTime _lastCaliedTime = DateTime.MinValue;

        public DateTime LastCaliedTime
        {
            get { return _lastCaliedTime; }
            set { _lastCaliedTime = value; }
        }
        /// <summary>
        /// 发送出料库成功
        /// </summary>
        private bool _sendOutputTraySuccess = false;
        
        /// <summary>
        /// False again after any Refresh outside CaliFinish, together with LastCaliedTime.
        /// </summary>
        public bool SendOutputTraySuccess
        {
            get { return _sendOutputTraySuccess; }
            set { _sendOutputTraySuccess = value; }
        }
        /// <summary>
        /// 堵片上报
        /// </summary>
        private DateTime _lastBlockUpTime = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside BlockUp.
        /// </summary>
        public DateTime LastBlockUpTime
        {
            get { return _lastBlockUpTime; }
            set { _lastBlockUpTime = value; }
        }

        /// <summary>
        /// Start time of BlockUp; RefreshBeginTime stamps it and Refresh clears it in every other
        /// step.
        /// </summary>
        private DateTime _beginBlockUpTime = DateTime.MinValue;
        
        public DateTime BeginBlockUpTime
        {
            get { return _beginBlockUpTime; }
            set { _beginBlockUpTime = value; }
        }
        /// <summary>
        /// May stay null. When set, Refresh stops it and clears its progress and error code on
        /// every call outside BlockUp.
        /// </summary>
        private Interface.LeakRate.BlockUp _blockUp;
        
        public Interface.LeakRate.BlockUp BlockUpWnd
        {
            get { return _blockUp; }
            set { _blockUp = value; }
        }
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside LeakRate.
        /// </summary>
        private DateTime _lastLeakRateTime = DateTime.MinValue;
        
        public DateTime LastLeakRateTime
        {
            get { return _lastLeakRateTime; }
            set { _lastLeakRateTime = value; }
        }

        /// <summary>
        /// Start time of LeakRate; RefreshBeginTime stamps it and Refresh clears it in every other
        /// step.
        /// </summary>
        private DateTime _beginLeakRateTime = DateTime.MinValue;
        
        public DateTime BeginLeakRateTime
        {
            get { return _beginLeakRateTime; }
            set { _beginLeakRateTime = value; }
        }
        /// <summary>
        /// May stay null. When set, Refresh stops it and clears its progress and error code on
        /// every call outside LeakRate.
        /// </summary>
        private Interface.LeakRate.LeakRate _leakRateWnd;
        
        public Interface.LeakRate.LeakRate LeakRateWnd
        {
            get { return _leakRateWnd; }
            set { _leakRateWnd = value; }
        }
        /// <summary>
        /// 吸液前测试相关
        /// </summary>
        private DateTime _lastWaitNegaPressCali = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside WaitNegaPressCali.
        /// </summary>
        public DateTime LastWaitNegaPressCaliTime
        {
            get { return _lastWaitNegaPressCali; }
            set { _lastWaitNegaPressCali = value; }
        }

        /// <summary>
        /// Start time of WaitNegaPressCali; cleared by Refresh in every other step.
        /// </summary>
        private DateTime _beginWaitNegaPressCali = DateTime.MinValue;
        
        public DateTime BeginWaitNegaPressCaliTime
        {
            get { return _beginWaitNegaPressCali; }
            set { _beginWaitNegaPressCali = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside NegaPressCali.
        /// </summary>
        private DateTime _lastNegaPressCali = DateTime.MinValue;
        
        public DateTime LastNegaPressCaliTime
        {
            get { return _lastNegaPressCali; }
            set { _lastNegaPressCali = value; }
        }

        /// <summary>
        /// Start time of NegaPressCali; cleared by Refresh in every other step.
        /// </summary>
        private DateTime _beginNegaPressCali = DateTime.MinValue;
        
        public DateTime BeginNegaPressCaliTime
        {
            get { return _beginNegaPressCali; }
            set { _beginNegaPressCali = value; }
        }
        /// <summary>
        /// Unlike the BlockUp and LeakRate windows, Refresh neither stops nor resets this one.
        /// </summary>
        private NegaPressCali _negaPressCaliWnd;
        
        public NegaPressCali NegaPressCaliWnd
        {
            get { return _negaPressCaliWnd; }
            set { _negaPressCaliWnd = value; }
        }
        
        /// <summary>
        /// Starts null and is not touched by Refresh.
        /// </summary>
        public SuctionNozzle SuctionNozzleWnd { get; set; } = null;
        #endregion

        #region MES共通
        #region Mes接口调用异常类型        
        /// <summary>
        /// Starts at Undefined and is not reset by Refresh.
        /// </summary>
        private MesAbnormalType _mesAbnormalState = MesAbnormalType.Undefined;
        
        public MesAbnormalType MesAbnormalState
        {
            get { return _mesAbnormalState; }
            set { _mesAbnormalState = value; }
        }

        //获取电芯条码接口超时
        private int _getMesBarcodeAbnormalCount = 0;
        
        /// <summary>
        /// Starts at 0; Refresh does not reset it.
        /// </summary>
        public int GetMesBarcodeAbnormalCount
        {
            get { return _getMesBarcodeAbnormalCount; }
            set { _getMesBarcodeAbnormalCount = value; }
        }
        /// <summary>
        /// Starts false; Refresh does not reset it.
        /// </summary>
        private bool _getMesBarcodeAbnormalIsOK = false;
        
        public bool GetMesBarcodeAbnormalIsOK
        {
            get { return _getMesBarcodeAbnormalIsOK; }
            set { _getMesBarcodeAbnormalIsOK = value; }
        }
        
        //获取流程文件路径接口超时
        public int GetMesStepAbnormalCount { get; set; } = 0;
        
        /// <summary>
        /// Starts false; Refresh does not reset it, nor any of the other MES counts and flags
        /// below.
        /// </summary>
        public bool GetMesStepAbnormalIsOK { get; set; } = false;
        //获取通道状态接口超时
        public int GetMesChannelStatusAbnormalCount { get; set; } = 0;
        
        public bool GetMesChannelStatusIsOK { get; set; } = false;
        //所有电芯都start失败
        public int GetMesStartFalseAbnormalCount { get; set; } = 0;
        
        public bool GetMesStartFalseIsOK { get; set; } = false;
        //上抛数据给mes失败
        public int MESUpDataAbnormalCount { get; set; } = 0;
        
        public bool MESUpDataIsOK { get; set; } = false;
        //获取测试结果接口超时
        public int GetMesResultAbnormalCount { get; set; } = 0;
        
        public bool GetMesResultIsOK { get; set; } = false;
        //调用测试完成接口超时
        public int CallMesTestCompleteAbnormalCount { get; set; } = 0;
        
        public bool CallMesTestCompleteIsOK { get; set; } = false;
        #endregion

        #region 通知出货盘
        /// <summary>
        /// Start time of NoticeOutputTray; cleared by Refresh in every other step.
        /// </summary>
        private DateTime _beginNoticeOutputTray = DateTime.MinValue;
        
        public DateTime BeginNoticeOutputTray
        {
            get { return _beginNoticeOutputTray; }
            set { _beginNoticeOutputTray = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside NoticeOutputTray.
        /// </summary>
        private DateTime _lastNoticeOutputTray = DateTime.MinValue;
        
        public DateTime LastNoticeOutputTray
        {
            get { return _lastNoticeOutputTray; }
            set { _lastNoticeOutputTray = value; }
        }

        /// <summary>
        /// 发送过异常出货
        /// </summary>
        private bool _sendAbnormalOutput = false;
        
        /// <summary>
        /// Cleared only while Free, so once set it stays set through every other step of the tray's
        /// run.
        /// </summary>
        public bool SendAbnormalOutput
        {
            get { return _sendAbnormalOutput; }
            set { _sendAbnormalOutput = value; }
        }

        /// <summary>
        /// False again after any Refresh outside NoticeOutputTray.
        /// </summary>
        private bool _sendTraySuccess = false;
        
        public bool SendTraySuccess
        {
            get { return _sendTraySuccess; }
            set { _sendTraySuccess = value; }
        }
        /// <summary>
        /// Backing list of FireAlarmListPrtChl; Refresh puts back an empty list if null was
        /// assigned through the setter.
        /// </summary>
        private List<Channel> _FireAlarmListPrtChl = new List<Channel>();
        public List<Channel> FireAlarmListPrtChl
        {
            get { return _FireAlarmListPrtChl; }
            set { _FireAlarmListPrtChl = value; }
        }

        #endregion
        #region 发料
        /// <summary>
        /// False again after any Refresh outside NoticeWCSOutputTray.
        /// </summary>
        public bool OutputTraySuccess { get; set; } = false;
        #region 申请解除压力
        //申请解除压力
        private DateTime _beginApplyDisconnPress = DateTime.MinValue;
        
        /// <summary>
        /// Start time of ApplyDisconnPress; cleared by Refresh in every other step.
        /// </summary>
        public DateTime BeginApplyDisconnPress
        {
            get { return _beginApplyDisconnPress; }
            set { _beginApplyDisconnPress = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside ApplyDisconnPress.
        /// </summary>
        private DateTime _lastApplyDisconnPress = DateTime.MinValue;
        
        public DateTime LastApplyDisconnPress
        {
            get { return _lastApplyDisconnPress; }
            set { _lastApplyDisconnPress = value; }
        }

        /// <summary>
        /// False again after any Refresh outside ApplyDisconnPress.
        /// </summary>
        private bool _sendApplyDiscPressSuccess = false;
        
        public bool SendApplyDiscPressSuccess
        {
            get { return _sendApplyDiscPressSuccess; }
            set { _sendApplyDiscPressSuccess = value; }
        }
        #endregion
        #region 压力校准结束
        /// <summary>
        /// Start time of CompleteProcess; cleared by Refresh in every other step.
        /// </summary>
        private DateTime _beginCompleteProcess = DateTime.MinValue;
        
        public DateTime BeginCompleteProcess
        {
            get { return _beginCompleteProcess; }
            set { _beginCompleteProcess = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside CompleteProcess.
        /// </summary>
        private DateTime _lastCompleteProcess = DateTime.MinValue;
        
        public DateTime LastCompleteProcess
        {
            get { return _lastCompleteProcess; }
            set { _lastCompleteProcess = value; }
        }
        /// <summary>
        /// False again after any Refresh outside CompleteProcess.
        /// </summary>
        private bool _sendCompleteProcSuccess = false;
        
        public bool SendCompleteProcSuccess
        {
            get { return _sendCompleteProcSuccess; }
            set { _sendCompleteProcSuccess = value; }
        }
        #endregion

        #region 校验过程是否允许继续往下进行
        /// <summary>
        /// Start time of VerifyProcess; cleared by Refresh in every other step.
        /// </summary>
        private DateTime _beginVerifyProcess = DateTime.MinValue;
        
        public DateTime BeginVerifyProcess
        {
            get { return _beginVerifyProcess; }
            set { _beginVerifyProcess = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside VerifyProcess.
        /// </summary>
        private DateTime _lastVerifyProcess = DateTime.MinValue;
        
        public DateTime LastVerifyProcess
        {
            get { return _lastVerifyProcess; }
            set { _lastVerifyProcess = value; }
        }
        /// <summary>
        /// 校验结束
        /// </summary>        
        private bool _verifyProcessSuccess = false;
        
        /// <summary>
        /// False again after any Refresh outside VerifyProcess.
        /// </summary>
        public bool VerifyProcessFinish
        {
            get { return _verifyProcessSuccess; }
            set { _verifyProcessSuccess = value; }
        }
        #endregion

        #region 等待治具关闭完成
        /// <summary>
        /// 最后一次压力信号关闭状态并未关闭，持续发送通知，2-5S发送一次
        /// </summary>
        private DateTime _beginWaitPressClose = DateTime.MinValue;
        
        /// <summary>
        /// Start time of WaitPressClose. Outside that step Refresh clears it, the last-send time
        /// and the close delay, and sets FirstWaitCloseDelay back to true.
        /// </summary>
        public DateTime BeginWaitPressCloseTime
        {
            get { return _beginWaitPressClose; }
            set { _beginWaitPressClose = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside WaitPressClose.
        /// </summary>
        private DateTime _lastSendPressClose = DateTime.MinValue;
        
        public DateTime LastSendPressCloseTime
        {
            get { return _lastSendPressClose; }
            set { _lastSendPressClose = value; }
        }

        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside WaitPressClose.
        /// </summary>
        private DateTime _beginWaitCloseDelay = DateTime.MinValue;
        
        public DateTime BeginWaitCloseDelay
        {
            get { return _beginWaitCloseDelay; }
            set { _beginWaitCloseDelay = value; }
        }

        /// <summary>
        /// A public field that starts true; Refresh sets it back to true outside WaitPressClose.
        /// </summary>
        public bool FirstWaitCloseDelay = true;
        /// <summary>
        /// 关闭治具延时结束
        /// </summary>        
        private bool _waitCloseSuccess = false;
        
        /// <summary>
        /// False again after any Refresh outside WaitPressClose.
        /// </summary>
        public bool WaitCloseSuccess
        {
            get { return _waitCloseSuccess; }
            set { _waitCloseSuccess = value; }
        }
        #endregion

        #region 放行完成请求上下盘开始
        /// <summary>
        /// 检查是否达到放行条件使用
        /// </summary>
        private DateTime _inputTrayTime = DateTime.MinValue;
        
        /// <summary>
        /// Starts at DateTime.MinValue and is not reset by Refresh.
        /// </summary>
        public DateTime InputTrayTime
        {
            get { return _inputTrayTime; }
            set { _inputTrayTime = value; }
        }
        /// <summary>
        /// 检查是否达到放行条件使用78开启
        /// </summary>
        private DateTime _beginWaitPressDescTime = DateTime.MinValue;
        
        /// <summary>
        /// Start time of WaitPressDesc; cleared by Refresh in every other step.
        /// </summary>
        public DateTime BeginWaitPressDescTime
        {
            get { return _beginWaitPressDescTime; }
            set { _beginWaitPressDescTime = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside WaitPressDesc.
        /// </summary>
        private DateTime _lastWaitPressDescTime = DateTime.MinValue;
        
        public DateTime LastWaitPressDescTime
        {
            get { return _lastWaitPressDescTime; }
            set { _lastWaitPressDescTime = value; }
        }
        /// <summary>
        /// 压力卸力完成
        /// </summary>        
        private bool _waitPressDescSuccess = false;
        
        /// <summary>
        /// False again after any Refresh outside WaitPressDesc.
        /// </summary>
        public bool WaitPressDescSuccess
        {
            get { return _waitPressDescSuccess; }
            set { _waitPressDescSuccess = value; }
        }
        #endregion

        #region 存储治具气缸及压力信号
        /// <summary>
        /// 包含12个Dcir值
        /// </summary>
        private List<DcrParam> _listDcirParams = new List<DcrParam>();
        
        /// <summary>
        /// Starts empty; Refresh does not clear it.
        /// </summary>
        public List<DcrParam> ListDcirParams
        {
            get { return _listDcirParams; }
            set { _listDcirParams = value; }
        }
        #endregion
        #endregion
        #endregion

        #region 锁定
        /// <summary>
        /// Starts at eLockStatus.None and is not reset by Refresh.
        /// </summary>
        private eLockStatus _StoragelockStatus = eLockStatus.None;//库位锁定状态 el
        
        public eLockStatus StorageLockStatus
        {
            get { return _StoragelockStatus; }
            set { _StoragelockStatus = value; }
        }
        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        public string StorageLockReason { get; set; } = string.Empty;
        #endregion
        #region 启动发送条码开始的托盘时间
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh while Free.
        /// </summary>
        private DateTime _trayBeginTime = DateTime.MinValue; //放盘完成时间
        
        public DateTime TrayBeginTime
        {
            get { return _trayBeginTime; }
            set { _trayBeginTime = value; }
        }
        #endregion

        #region 选择的xml路径
        
        /// <summary>
        /// Emptied by Refresh both while Free and while in any of the four running steps.
        /// </summary>
        public string strSelectXmlPath { get; set; } = "";
        #endregion
        #region 库位非空上报停机
        /// <summary>
        /// 等待非要为空判断的时间
        /// </summary>
        private DateTime _beginWaitLocCtlTime = DateTime.MinValue;
        
        /// <summary>
        /// Start time of WaitLocationControl; cleared by Refresh in every other step.
        /// </summary>
        public DateTime BeginWaitLocCtlTime
        {
            get { return _beginWaitLocCtlTime; }
            set { _beginWaitLocCtlTime = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside WaitLocationControl.
        /// </summary>
        private DateTime _lastWaitLocCtlTime = DateTime.MinValue; 
        
        public DateTime LastWaitLocCtlTime
        {
            get { return _lastWaitLocCtlTime; }
            set { _lastWaitLocCtlTime = value; }
        }
        /// <summary>
        /// False again after any Refresh outside WaitLocationControl.
        /// </summary>
        private bool _waitLocCtlSuccess = false;
        
        public bool WaitLocCtlSuccess
        {
            get { return _waitLocCtlSuccess; }
            set { _waitLocCtlSuccess = value; }
        }
        #endregion
        #region 闭合压头
        
        /// <summary>
        /// Start time of ClosedPress; RefreshBeginTime stamps it and Refresh clears it in every
        /// other step.
        /// </summary>
        public DateTime BeginClosedPressTime { get; set; } = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside ClosedPress.
        /// </summary>
        public DateTime LastClosedPressTime { get; set; } = DateTime.MinValue;
        #endregion
        #region 打开压头
        
        /// <summary>
        /// Start time of OpenPress; RefreshBeginTime stamps it and Refresh clears it in every other
        /// step.
        /// </summary>
        public DateTime BeginOpenPressTime { get; set; } = DateTime.MinValue;
        
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside OpenPress.
        /// </summary>
        public DateTime LastOpenPressTime { get; set; } = DateTime.MinValue;
        #endregion

        #region cap 定制
        #region 位置查询
        
        /// <summary>
        /// Start time of LocInfoQuery; cleared by Refresh in every other step, with
        /// LastLocInfoQueryTime and LocInfoQuerySuccess.
        /// </summary>
        public DateTime BeginLocInfoQueryTime { get; set; } = DateTime.MinValue;
        
        public DateTime LastLocInfoQueryTime { get; set; } = DateTime.MinValue;
        
        public bool LocInfoQuerySuccess { get; set; } = false;
        #endregion
        #region 放盘通知
        
        /// <summary>
        /// Start time of NoticePutTray; cleared by Refresh in every other step, with its last time
        /// and success flag.
        /// </summary>
        public DateTime BeginNoticePutTrayTime { get; set; } = DateTime.MinValue;
        
        public DateTime LastNoticePutTrayTime { get; set; } = DateTime.MinValue;
        
        public bool NoticePutTraySuccess { get; set; } = false;
        #endregion
        #region 放盘完成
        
        /// <summary>
        /// Start time of NoticePutTrayFinish; cleared by Refresh in every other step, with its last
        /// time and success flag.
        /// </summary>
        public DateTime BeginNoticePutTrayFinishTime { get; set; } = DateTime.MinValue;
        
        public DateTime LastNoticePutTrayFinishTime { get; set; } = DateTime.MinValue;
        
        public bool NoticePutTrayFinishSuccess { get; set; } = false;
        #endregion
        #region 触发请求
        
        /// <summary>
        /// Start time of TriggerScanCode; cleared by Refresh in every other step, with its last
        /// time and success flag.
        /// </summary>
        public DateTime BeginTriggerScanCodeTime { get; set; } = DateTime.MinValue;
        
        public DateTime LastTriggerScanCodeTime { get; set; } = DateTime.MinValue;
        
        public bool TriggerScanCodeSuccess { get; set; } = false;
        #endregion
        #region 等待扫码复位
        
        /// <summary>
        /// Start time of WaitBedReady; cleared by Refresh in every other step, with its last time
        /// and success flag.
        /// </summary>
        public DateTime BeginWaitBedReadyTime { get; set; } = DateTime.MinValue;
        
        public DateTime LastWaitBedReadyTime { get; set; } = DateTime.MinValue;
        
        public bool WaitBedReadySuccess { get; set; } = false;
        #endregion
        #region 通知出料库
        
        /// <summary>
        /// Start time of NoticeWCSOutputTray, stamped by RefreshBeginTime; Refresh clears it
        /// outside that step together with OutputTraySuccess.
        /// </summary>
        public DateTime BeginOutputTrayTime { get; set; } = DateTime.MinValue;
        
        public DateTime LastOutputTrayTime { get; set; } = DateTime.MinValue;
        #endregion
        #endregion
        #region 盘检
        /// <summary>
        /// 盘检开始
        /// </summary>
        
        public DateTime BeginCheckTime { get; set; } = DateTime.MinValue;
        
        /// <summary>
        /// False again after any Refresh outside CheckRunning; RefreshBeginTime does not stamp
        /// BeginCheckTime.
        /// </summary>
        public bool CheckFinish { get; set; } = false;
        #endregion
        #region 预测量
        /// <summary>
        /// Refresh does not clear it, so pretest data stays across steps until a caller replaces or
        /// empties it.
        /// </summary>
        private Dictionary<int, DcrParam> dicPretestData = new Dictionary<int, DcrParam>();//kv:通道id，dcrparam结构体(预测量数据)
        
        public Dictionary<int, DcrParam> DicPretestData
        {
            get { return dicPretestData; }
            set { dicPretestData = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside PretestRuning.
        /// </summary>
        private DateTime _pretestFinishedTime = DateTime.MinValue;
        
        public DateTime PretestFinishedTime
        {
            get { return _pretestFinishedTime; }
            set { _pretestFinishedTime = value; }
        }

        /// <summary>
        /// False again after any Refresh outside the four export steps, since pretest export shares
        /// that reset block.
        /// </summary>
        private bool _pretestExported = false;
        
        public bool PretestExported
        {
            get { return _pretestExported; }
            set { _pretestExported = value; }
        }
        /// <summary>
        /// Put back to DateTime.MinValue by Refresh outside the four export steps.
        /// </summary>
        private DateTime _pretestExportTime = DateTime.MinValue;
        
        public DateTime PretestExportTime
        {
            get { return _pretestExportTime; }
            set { _pretestExportTime = value; }
        }
        /// <summary>
        /// Start time of PretestExport; RefreshBeginTime stamps it and GetBeginTime reads it for
        /// that step.
        /// </summary>
        private DateTime _beginPreExportTime = DateTime.MinValue;
        
        public DateTime BeginPreExportTime
        {
            get { return _beginPreExportTime; }
            set { _beginPreExportTime = value; }
        }

        private bool _allowPretestExport = false;  //处于预测量导出状态    
        public bool AllowPretestExport
        {
            get { return _allowPretestExport; }
            set { _allowPretestExport = value; }
        }
        /// <summary>
        /// Starts false and is not reset by Refresh, unlike PretestExported.
        /// </summary>
        private bool _isPretestExporting = false;   //正在进行预测量导出
        public bool IsPretestExporting
        {
            get { return _isPretestExporting; }
            set { _isPretestExporting = value; }
        }
        /// <summary>
        /// Starts at 0 and is not reset by Refresh.
        /// </summary>
        private int _failedNum = 0;
        
        public int FailedNum
        {
            get { return _failedNum; }
            set { _failedNum = value; }
        }
        #endregion
        #region 库值
        
        /// <summary>
        /// Outcomes are negative for failure or pending states, 0 for undefine and 1 for success,
        /// with initializer at -5 as the starting value.
        /// </summary>
        public enum PredictiveDataResult
        {
            initializer = -5,
            SvrDataNotFinish = -1,
            PredictiveFailed = -2,
            undefine = 0,
            success = 1
        }

       
        /// <summary>
        /// Holds initializer (-5) only until the first Refresh outside the export steps, which sets
        /// undefine (0); after that initializer comes back only if a caller assigns it.
        /// </summary>
        private PredictiveDataResult _PredictiveDataResult = PredictiveDataResult.initializer;
        
        public PredictiveDataResult PredictiveDataResutt
        {
            get { return _PredictiveDataResult; }
            set { _PredictiveDataResult = value; }
        }
        
        private bool _PredictiveType = true;//库值还是niewu库值 默认库值
        
        public bool PredictiveType
        {
            get { return _PredictiveType; }
            set { _PredictiveType = value; }
        }

        
        /// <summary>
        /// Keyed by int; Refresh does not clear it.
        /// </summary>
        private Dictionary<int, bool> _predictiveVQual = new Dictionary<int, bool>();
        
        public Dictionary<int, bool> PredictiveVQual
        {
            get { return _predictiveVQual; }
            set { _predictiveVQual = value; }
        }

        #endregion
        #region PLC附带的数据
        
        /// <summary>
        /// Keyed by PlcStatus.type with short values; Refresh does not clear it.
        /// </summary>
        public Dictionary<PlcStatus.type, short> DicPlcStatus { get; set; } = new Dictionary<PlcStatus.type, short>();
        #endregion
        #region alarm
        private List<BarcodeDefine> _listAllBarcode = new List<BarcodeDefine>();//只想用于缓存通道和掩模台采集相同标签
        
        public List<BarcodeDefine> ListAllBarcode
        {
            get { return _listAllBarcode; }
            set { _listAllBarcode = value; }
        }
        #endregion
        #region cap工艺需求(成组判断)

        /// <summary>
        /// Keyed by string; Refresh does not clear it.
        /// </summary>
        private Dictionary<string, bool> _dicCapStart = new Dictionary<string, bool>();
        
        public Dictionary<string, bool> DicCapStart
        {
            get { return _dicCapStart; }
            set { _dicCapStart = value; }
        }
        #endregion
        #region PLC区分是Form还是Cap（0代表Form, 1代表Cap）
        
        public string Ops { get; set; } //0 form; 1 Cap
        #endregion
        #region PLC连线通讯故障
        
        /// <summary>
        /// Refresh clears it in every step except BlockUp, LeakRate, CheckCanStart, Starting and
        /// PretestStarting; the DCR and SOC check and start steps are not in that list, so it is
        /// cleared there too.
        /// </summary>
        public bool bN2ProgressErrorr { get; set; }
        #endregion
        #region MCV计数


        /// <summary>
        /// Backing field of times, declared here although the property sits with the other members
        /// above.
        /// </summary>
        private int _times = 1;
        /// <summary>
        /// Only two kinds: Undefined and repeated barcode.
        /// </summary>
        public enum PreventType
        {    
            Undefined,      
            RepetBarcode,     //条码重复
        }
        /// <summary>
        /// Backing field of PreventTypeState, starting at Undefined.
        /// </summary>
        private PreventType _PreventTypeState = PreventType.Undefined;

        /// <summary>
        /// Backing field of opsID, starting at 0.
        /// </summary>
        private int _opsID = 0;
        // 0000 Form
        // 0001 Cap
        public enum eTrayType
        {
            /// <summary>
            /// Explicit values 0 to 4, with None as 0, the default of HX4TrayType.
            /// </summary>
            None=0,
            AType =1,
            BType =2,
            CType =3,
            DType =4
        }

        public eTrayType HX4TrayType { get; set; } = eTrayType.None;   //DCR根据治具类型区分显示
        #endregion
        #region 工艺选择界面信号类型
        /// <summary>
        /// 工艺选择界面信号类型
        /// </summary>        
        private bool _pretestType = false;
        
        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        public bool PretestType
        {
            get { return _pretestType; }
            set { _pretestType = value; }
        }
        #endregion

        /// <summary>
        /// Starts null, not an empty array, and is not reset by Refresh.
        /// </summary>
        private string[] _allbarcode;
        public string[] AllBarcode
        {
            get { return _allbarcode; }
            set { _allbarcode = value; }
        }

        /// <summary>
        /// Starts null, not an empty list, and is not reset by Refresh.
        /// </summary>
        private List<ExportExcelData> _xjExportData;
        public List<ExportExcelData> XjExportData
        {
            get { return _xjExportData; }
            set { _xjExportData = value; }
        }

        /// <summary>
        /// Starts null, not an empty list, and is not reset by Refresh.
        /// </summary>
        private List<Informationone> _aLLChlNdc;
        public List<Informationone> ALLChlNdc
        {
            get { return _aLLChlNdc; }
            set { _aLLChlNdc = value; }
        }

        private bool _bWXCaliing;//工艺选择 压力校准中
        public bool WXCaliing
        {
            get { return _bWXCaliing; }
            set { _bWXCaliing = value; }
        }

        /// <summary>
        /// Set back to false by Refresh while Free, together with WXCaliing.
        /// </summary>
        private bool _bWXCalied;//工艺选择 压力校准完成
        public bool WXCalied
        {
            get { return _bWXCalied; }
            set { _bWXCalied = value; }
        }

        /// <summary>
        /// Starts false and is not reset by Refresh.
        /// </summary>
        public bool PLCOnline { get; set; }


        /// <summary>
        /// Each block checks the current step and, when the fixture is not in the step or steps a
        /// group of fields belongs to, puts those fields back to their idle values. Called after
        /// every change of Progres, it wipes a step's timers and flags once the fixture leaves it,
        /// and a repeated call within the same step leaves them alone. Moving from GetBarcode to
        /// GetStep clears BeginGetBarcodeTime, LastGetBarcodeTime, GetBarcodeFinished and
        /// GetTrayType and keeps the GetStep fields. The running-steps and Free blocks run only
        /// while the fixture is in those steps.
        /// </summary>
        private void _Refresh()
        {
            #region 状态复位
            // Free's own start time; clearing it here lets RefreshBeginTime stamp a fresh time on
            // the next entry into Free.
            if (_progress != Progress.Free)
            {
                BeginWaitDplPutTray = DateTime.MinValue;
            }
            #region 等待启动
            if (_progress != Progress.WaitStart)
            {
                LastWaitStartTime = DateTime.MinValue;
                BeginWaitStartTime = DateTime.MinValue;

                // The range results belong to WaitStart, so every later wait starts with both
                // false.
                IsPressInRange = false;
                IsTempInRange = false;
            }
            #endregion
            #region 检查是否能启动
            // The three check-can-start variants share one set of fields, so moving directly from
            // one to another keeps the timer and the finish flag.
            if (_progress != Progress.CheckCanStart && _progress != Progress.CheckCanStartDCR && _progress != Progress.CheckCanStartSOC)
            {
                LastCheckCanStartTime = DateTime.MinValue;
                BeginCheckCanStartTime = DateTime.MinValue;
                CheckCanStartFinish = false;
            }
            #endregion
            #region 启动
            // PretestStarting is in this group, so its start flags survive there, although
            // RefreshBeginTime stamps BeginStartTime only for the other three.
            if (_progress != Progress.Starting && _progress != Progress.StartingDCR && _progress != Progress.StartingSOC && _progress != Progress.PretestStarting)
            {
                LastStartTime = DateTime.MinValue;
                BeginStartTime = DateTime.MinValue;
                FirstStartTime = DateTime.MinValue;
                // Emptied in place, so any reference to DicStartFlag held elsewhere sees the same
                // empty dictionary.
                DicStartFlag.Clear();
            }
            #endregion
            #region 获取MES条码信息
            if (_progress != Progress.GetMesBarInfo)
            {
                LastGetMesBarInfoTime = DateTime.MinValue;
                BeginGetMesBarInfoTime = DateTime.MinValue;
                GetMesBarInfoFinished = false;
            }
            #endregion
            #region 获取条码信息
            // PretestGetBarcode is in this group, so the barcode timers and finish flag survive
            // the pretest barcode step.
            if (_progress != Progress.GetBarcode && _progress != Progress.GetBarcodeDCR && _progress != Progress.GetBarcodeSOC && _progress != Progress.PretestGetBarcode)
            {
                LastGetBarcodeTime = DateTime.MinValue;
                BeginGetBarcodeTime = DateTime.MinValue;
                GetBarcodeFinished = false;
                // The tray type is reset with the barcode timers, so it reads eUndef in every
                // later step unless something sets it again.
                GetTrayType = TrayType.eUndef;
            }
            #endregion
            #region 获取流程信息
            if (_progress != Progress.GetStep && _progress != Progress.GetStepDCR && _progress != Progress.GetStepSOC && _progress != Progress.PretestGetStep)
            {
                LastGetStepTime = DateTime.MinValue;
                BeginGetStepTime = DateTime.MinValue;
                GetStepFinished = false;
            }
            #endregion
            #region 堵片
            if (_progress != Progress.BlockUp)
            {
                LastBlockUpTime = DateTime.MinValue;
                BeginBlockUpTime = DateTime.MinValue;
                // The window is optional; only a set window is stopped and blanked, and that
                // repeats on every refresh outside BlockUp.
                if (BlockUpWnd != null)
                {
                    BlockUpWnd.Stop();
                    BlockUpWnd.currProgress = Interface.LeakRate.LeakRateProgress.Progress.Undefine;
                    BlockUpWnd.errCode = string.Empty;
                }
            }
            #endregion
            #region 漏率检测
            if (_progress != Progress.LeakRate)
            {
                LastLeakRateTime = DateTime.MinValue;
                BeginLeakRateTime = DateTime.MinValue;
                // Same treatment as the BlockUp window, for every refresh outside LeakRate.
                if (LeakRateWnd != null)
                {
                    LeakRateWnd.Stop();
                    LeakRateWnd.currProgress = Interface.LeakRate.LeakRateProgress.Progress.Undefine;
                    LeakRateWnd.errCode = string.Empty;
                }
            }
            #endregion
            #region N2 Progress状态时检查运行超时
            // The error flag survives only through BlockUp, LeakRate, CheckCanStart, Starting and
            // PretestStarting; any other step clears it.
            if ((_progress != Progress.BlockUp) && (_progress != Progress.LeakRate) && (_progress != Progress.CheckCanStart) && (_progress != Progress.Starting) && (_progress != Progress.PretestStarting))
            {
                bN2ProgressErrorr = false;
            }
            #endregion
            #region 导出状态
            // The four export steps share this block, including PretestExport, so pretest and
            // formal export data are reset together when the fixture leaves them.
            if (_progress != Progress.Export && _progress != Progress.ExportDCR && _progress != Progress.ExportSOC && _progress != Progress.PretestExport)
            {
                LastExportTime = DateTime.MinValue;
                BeginExportTime = DateTime.MinValue;
                StartExportingTime = DateTime.MinValue;
                LastFlushTime = DateTime.MinValue;
                Exported = false;
                // Upload list and NDC paths are emptied in place, so references to them held
                // elsewhere see them empty.
                ListUploadChl.Clear();
                DicMainNdcPath.Clear();
                // The predictive result is reset here too, so outside the export steps it reads
                // undefine rather than its starting value initializer.
                PredictiveDataResutt = PredictiveDataResult.undefine;

                BeginPreExportTime = DateTime.MinValue;
                PretestExportTime = DateTime.MinValue;
                PretestExported = false;
            }
            #endregion
            #region 测试id
            if (_progress != Progress.Export && _progress != Progress.ExportDCR && _progress != Progress.ExportSOC && _progress != Progress.GetResult && _progress != Progress.PretestExport)
            {
                // GetResult is added to the export group, so test ids recorded during export are
                // still there while results are fetched.
                DicTestID.Clear();
            }
            #endregion
            #region 数据解析与抛出
            if (_progress != Progress.AnalyticThrow)
            {
                StartAnalyticThrowTime = DateTime.MinValue;
                LastAnalyticThrowTime = DateTime.MinValue;
                BeginAnalyticThrowTime = DateTime.MinValue;
                // Only the AnalyticThrow step keeps these; CaliAnalyticThrow has its own block
                // below.
                GetAnalyticThrowFinished = false;

            }
            #endregion

            //上述流程均正常执行，同时复位NG状态下继续执行（不会产生2个通道同用一个NDC导出数据的情况 因为已经执行了通道是否正常 另外也加了保护）
            #region 获取NDC
            if (_progress != Progress.GetResult) //当ATS当前状态中不存在GetResult对应的进度，则为false
            {

                // The NDC result timers survive only while the fixture is in GetResult.
                LastGetResultTime = DateTime.MinValue;
                BeginGetResultTime = DateTime.MinValue;
                GetResultFinished = false;
                GetBisTestResultCount = 0;             //发送完数据清零
                // A new dictionary replaces the old one rather than clearing it, so a reference
                // taken earlier keeps its old contents.
                dictBisTestResultContrast = new Dictionary<string, string>();
            }
            #endregion
            #region 发送数据结果
            if (_progress != Progress.SendResult) //当ATS当前状态中不存在SendResult对应的进度，则为false
            {
                LastSendResultTime = DateTime.MinValue;
                // SendResult has no start time field, only this last-send time and the finish
                // flag.
                SendResultFinished = false;
            }
            if (_progress != Progress.GetResult && _progress != Progress.SendResult)
            {
                // Result is kept across GetResult and SendResult, so a result set in GetResult is
                // still there in SendResult; in any other step it becomes null.
                Result = null;
            }
            #endregion
            #region 等待放盘完成状态
            if (_progress != Progress.WaitPutTrayFinish)
            {
                BeginWaitDplPutTrayFinish = DateTime.MinValue;
                LastQueryDplPutTrayFinish = DateTime.MinValue;
            }
            // Kept while Free as well as in WaitPutTrayFinish, so a put-tray finish recorded while
            // Free is not lost on the way into WaitPutTrayFinish.
            if ((_progress != Progress.WaitPutTrayFinish)
                && (_progress != Progress.Free))
            {
                PutTryFinish = false;
            }
            #endregion
            #region 通知进料
            if (_progress != Progress.SendBedPutTrayFinish)
            {
                LastSendBedPutTrayFinish = DateTime.MinValue;
                BeginSendBedPutTrayFinish = DateTime.MinValue;
            }
            #endregion
            #region 通知下盘
            if (_progress != Progress.SendDplGetTray)
            {
                LastSendDplGetTrayFinish = DateTime.MinValue;
                BeginSendDplGetTrayFinish = DateTime.MinValue;
                GetTraySuccess = false;
            }
            #endregion
            #region 测试过程中
            // Unlike the blocks above, this runs while the fixture is in a running step, and again
            // on every refresh there.
            if (_progress == Progress.Running
                || _progress == Progress.RunningDCR
                || _progress == Progress.RunningSOC
                || _progress == Progress.PretestRuning)
            {
                if (_progress != Progress.PretestRuning)    //预测量获取的条码要保留不能够清除
                {
                    DicBarcode.Clear();
                }
                // Step info and the selected XML path are dropped once a run has begun, including
                // PretestRuning, so Step is null from then until something assigns it again.
                Step = null;

                strSelectXmlPath = ""; 
            }
            #endregion

            #region 预测量恢复初始化
            if (_progress != Progress.PretestRuning)
            {
               
                // The pretest finish time survives only while the fixture is in PretestRuning.
                PretestFinishedTime = DateTime.MinValue;
            }
            #endregion
            #region 压力校准
            if (_progress != Progress.WaitCali)
            {
                LastPreCaliTime = DateTime.MinValue;
                BeginPreCaliTime = DateTime.MinValue;
            }
            if (_progress != Progress.Caliing)
            {
                // Set to 0, not back to its starting value of 20.
                WaitPowerOnTimes = 0;
                LastCaliingTime = DateTime.MinValue;
                BeginCaliingTime = DateTime.MinValue;
                LastPrintCaliErrTime = DateTime.MinValue;
              
                // The calibration channel list is emptied in place and CaliRunning cleared
                // whenever the fixture is outside Caliing.
                ListCaliChls.Clear();
                CaliRunning = false;
            }
            if (_progress != Progress.CaliAnalyticThrow)
            {
                LastCaliAnalyticThrowTime = DateTime.MinValue;
                BeginCaliAnalyticThrowime = DateTime.MinValue;
                // CaliAnalyticThrow keeps its own timers and finish flag apart from
                // AnalyticThrow's.
                GetCaliAnalyticThrowFinished = false;
            }
            if (_progress != Progress.CaliFinish)
            {
                LastCaliedTime = DateTime.MinValue;
                // The output-tray success flag lives only in CaliFinish, so it is false again as
                // soon as the fixture leaves that step.
                SendOutputTraySuccess = false;
            }
            #endregion

            #region 吸液前测试
            if (_progress != Progress.WaitNegaPressCali)
            {
                // Waiting for and running negative pressure calibration use separate timer pairs,
                // each cleared outside its own step.
                BeginWaitNegaPressCaliTime = DateTime.MinValue;
                LastWaitNegaPressCaliTime = DateTime.MinValue;
            }
            if (_progress != Progress.NegaPressCali)
            {
                BeginNegaPressCaliTime = DateTime.MinValue;
                LastNegaPressCaliTime = DateTime.MinValue;
            }

            #endregion
            #region 通知出货盘
            if (_progress != Progress.NoticeOutputTray)
            {
                BeginNoticeOutputTray = DateTime.MinValue;
                LastNoticeOutputTray = DateTime.MinValue;
                // The send-tray flag is cleared with the notice timers outside NoticeOutputTray.
                SendTraySuccess = false;
            }
            #endregion
            #region 申请解除压力
            if (_progress != Progress.ApplyDisconnPress)
            {
                BeginApplyDisconnPress = DateTime.MinValue;
                LastApplyDisconnPress = DateTime.MinValue;
                // Cleared with the pressure release timers outside ApplyDisconnPress.
                SendApplyDiscPressSuccess = false;
            }
            #endregion
            #region 压力校准结束
            if (_progress != Progress.CompleteProcess)
            {
                BeginCompleteProcess = DateTime.MinValue;
                LastCompleteProcess = DateTime.MinValue;
                // Cleared with the CompleteProcess timers outside that step.
                SendCompleteProcSuccess = false;
            }
            #endregion
            #region 校验过程中
            if (_progress != Progress.VerifyProcess)
            {
                BeginVerifyProcess = DateTime.MinValue;
                LastVerifyProcess = DateTime.MinValue;
                // Cleared with the VerifyProcess timers outside that step.
                VerifyProcessFinish = false;
            }
            #endregion
            #region 压力告警下降
            if (_progress != Progress.WaitPressClose)
            {
                BeginWaitPressCloseTime = DateTime.MinValue;
                LastSendPressCloseTime = DateTime.MinValue;

                BeginWaitCloseDelay = DateTime.MinValue;
                // FirstWaitCloseDelay goes back to its starting value of true, so the next
                // WaitPressClose begins with the close delay not yet started.
                FirstWaitCloseDelay = true;
                WaitCloseSuccess = false;
            }

            if (_progress != Progress.WaitPressDesc)
            {
                BeginWaitPressDescTime = DateTime.MinValue;
                LastWaitPressDescTime = DateTime.MinValue;
                // Cleared with the WaitPressDesc timers outside that step.
                WaitPressDescSuccess = false;
            }
            #endregion
            #region 库位非空上报停机
            if (_progress != Progress.WaitLocationControl)
            {
                BeginWaitLocCtlTime = DateTime.MinValue;
                LastWaitLocCtlTime = DateTime.MinValue;
                // Cleared with the WaitLocationControl timers outside that step.
                WaitLocCtlSuccess = false;
            }
            #endregion
            #endregion

            #region 闭合压头
            if (_progress != Progress.ClosedPress)
            {
                // Closing and opening the press each keep only their own pair of times, with no
                // success flag.
                BeginClosedPressTime = DateTime.MinValue;
                LastClosedPressTime = DateTime.MinValue;
            }
            #endregion
            #region 打开压头
            if (_progress != Progress.OpenPress)
            {
                BeginOpenPressTime = DateTime.MinValue;
                LastOpenPressTime = DateTime.MinValue;
            }
            #endregion

            #region cap 进出盘需求
            #region 位置查询
            if (_progress != Progress.LocInfoQuery)
            {
                // The cap tray steps below each reset their begin time, last time and success flag
                // outside their own step, in the same pattern.
                BeginLocInfoQueryTime = DateTime.MinValue;
                LastLocInfoQueryTime = DateTime.MinValue;
                LocInfoQuerySuccess = false;
            }
            #endregion
            #region 放盘请求
            if (_progress != Progress.NoticePutTray)
            {
                BeginNoticePutTrayTime = DateTime.MinValue;
                LastNoticePutTrayTime = DateTime.MinValue;
                NoticePutTraySuccess = false;
            }
            #endregion
            #region 放盘完成
            if (_progress != Progress.NoticePutTrayFinish)
            {
                BeginNoticePutTrayFinishTime = DateTime.MinValue;
                LastNoticePutTrayFinishTime = DateTime.MinValue;
                NoticePutTrayFinishSuccess = false;
            }
            #endregion
            #region 触发条码请求
            if (_progress != Progress.TriggerScanCode)
            {
                BeginTriggerScanCodeTime = DateTime.MinValue;
                LastTriggerScanCodeTime = DateTime.MinValue;
                TriggerScanCodeSuccess = false;
            }
            #endregion
            #region 等待扫码复位
            if (_progress != Progress.WaitBedReady)
            {
                BeginWaitBedReadyTime = DateTime.MinValue;
                LastWaitBedReadyTime = DateTime.MinValue;
                WaitBedReadySuccess = false;
            }
            #endregion
            #region 通知出料库
            if (_progress != Progress.NoticeWCSOutputTray)
            {
                BeginOutputTrayTime = DateTime.MinValue;
                LastOutputTrayTime = DateTime.MinValue;
                // OutputTraySuccess belongs to NoticeWCSOutputTray here, not to NoticeOutputTray,
                // which uses SendTraySuccess.
                OutputTraySuccess = false;
            }
            #endregion
            #endregion


            #region 空闲状态复位
            // Runs on every refresh while Free, so tray and process data are emptied at the start
            // of each tray cycle and kept through all other steps.
            if (_progress == Progress.Free)
            {
                TrayCode = "";
                TrayCodeRight = "";
                ProcessType = "";
                TrayBeginTime = DateTime.MinValue; //放盘完成时间
                SendAbnormalOutput = false; //发送了出货盘
                // A new list is assigned rather than the old one cleared, so a list obtained
                // earlier keeps its contents.
                ListTrayNo = new List<string>();
                
                strSelectXmlPath = "";

                WXCaliing = false;      //工艺选择 压力校准中
                WXCalied = false;       //工艺选择 压力校准完成        
            }
            #endregion
            #region 盘检中
            // The check-run finish flag and start time survive only while in CheckRunning.
            if (_progress != Progress.CheckRunning)
            {
                BeginCheckTime = DateTime.MinValue;
                CheckFinish = false;
            }
            // Both collections have public setters; these checks put back an empty one if null was
            // assigned, so later code can use them without a null test.
            if(_FireAlarmListPrtChl == null)
            {
                _FireAlarmListPrtChl = new List<Channel>();
            }

            if (dicChlAndMesAnalyticThrowParameter == null)
            {
                dicChlAndMesAnalyticThrowParameter = new Dictionary<int, string>();
            }
            #endregion
        }

        /// <summary>
        /// 默认的出库状态
        /// </summary>
        public LibraryStatus[] DefaultLibraryStatus { get; set; } = new LibraryStatus[]
        {
            LibraryStatus.Undefine,
            LibraryStatus.Run,
            LibraryStatus.RunFull,
            LibraryStatus.RunFinsh,
            LibraryStatus.Disable,
            LibraryStatus.Maintain,
            LibraryStatus.Alarm,
            LibraryStatus.Cali,
            LibraryStatus.CaliWait,
            LibraryStatus.Caliing,
        };
        #endregion 成员

        #region 方法
        /// <summary>
        /// Public entry point for _Refresh; call it after assigning Progres so the fields of the
        /// step just left are put back to idle.
        /// </summary>
        public void Refresh()
        {
            _Refresh();
        }

        /// <summary>
        /// 刷新当前状态的起始时间
        /// </summary>
        public void RefreshBeginTime()
        {
            // Stamps the current step's start only while it is still DateTime.MinValue, so calling
            // this every cycle keeps the time of first entry; Refresh must have cleared it when
            // the previous step ended. At most one time is set per call. Steps with no branch,
            // such as TestFinish, SendResult, PretestStarting, CheckRunning and CaliFinish, get no
            // start time.
            if (_progress == Progress.Free)
            {
                if (BeginWaitDplPutTray == DateTime.MinValue)
                {
                    BeginWaitDplPutTray = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.WaitStart)
            {
                if (BeginWaitStartTime == DateTime.MinValue)
                {
                    BeginWaitStartTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.GetMesBarInfo)
            {
                if (BeginGetMesBarInfoTime == DateTime.MinValue)
                {
                    BeginGetMesBarInfoTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.GetBarcode ||
                _progress == Progress.GetBarcodeDCR ||
                _progress == Progress.GetBarcodeSOC)
            {
                // PretestGetBarcode is not listed, so the pretest barcode step gets no start time
                // even though Refresh keeps the barcode timers through it.
                if (BeginGetBarcodeTime == DateTime.MinValue)
                {
                    BeginGetBarcodeTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.GetStep ||
                _progress == Progress.GetStepDCR ||
                _progress == Progress.GetStepSOC)
            {
                if (BeginGetStepTime == DateTime.MinValue)
                {
                    // PretestGetStep is not listed either, so BeginGetStepTime stays
                    // DateTime.MinValue during the pretest step lookup.
                    BeginGetStepTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.CheckCanStart ||
                _progress == Progress.CheckCanStartDCR ||
                _progress == Progress.CheckCanStartSOC)
            {
                if (BeginCheckCanStartTime == DateTime.MinValue)
                {
                    BeginCheckCanStartTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.Starting ||
                _progress == Progress.StartingDCR ||
                _progress == Progress.StartingSOC)
            {
                // PretestStarting is not listed, although IsStartingProgress counts it as a
                // starting step.
                if (BeginStartTime == DateTime.MinValue)
                {
                    BeginStartTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.Running ||
                _progress == Progress.RunningDCR ||
                _progress == Progress.RunningSOC ||
                _progress == Progress.PretestRuning)
            {
                // BeginRunningStatusTime starts at construction time and Refresh never clears it,
                // so this stamp happens only after a caller assigns DateTime.MinValue; until then
                // GetBeginTime reports the construction time for the running steps.
                if (BeginRunningStatusTime == DateTime.MinValue)
                {
                    BeginRunningStatusTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.BlockUp)
            {
                if (BeginBlockUpTime == DateTime.MinValue)
                {
                    BeginBlockUpTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.LeakRate)
            {
                if (BeginLeakRateTime == DateTime.MinValue)
                {
                    BeginLeakRateTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.Export ||
                _progress == Progress.ExportDCR ||
                _progress == Progress.ExportSOC)
            {
                if (BeginExportTime == DateTime.MinValue)
                {
                    // Export steps only; PretestExport has its own branch further down, using
                    // BeginPreExportTime.
                    BeginExportTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.AnalyticThrow)
            {
                if (BeginAnalyticThrowTime == DateTime.MinValue)
                {
                    BeginAnalyticThrowTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.GetResult)
            {
                if (BeginGetResultTime == DateTime.MinValue)
                {
                    BeginGetResultTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.WaitPutTrayFinish)
            {
                if (BeginWaitDplPutTrayFinish == DateTime.MinValue)
                {
                    BeginWaitDplPutTrayFinish = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.SendBedPutTrayFinish)
            {
                if (BeginSendBedPutTrayFinish == DateTime.MinValue)
                {
                    BeginSendBedPutTrayFinish = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.SendDplGetTray)
            {
                if (BeginSendDplGetTrayFinish == DateTime.MinValue)
                {
                    BeginSendDplGetTrayFinish = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.WaitCali)
            {
                if (BeginPreCaliTime == DateTime.MinValue)
                {
                    BeginPreCaliTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.Caliing)
            {
                if (BeginCaliingTime == DateTime.MinValue)
                {
                    BeginCaliingTime = DateTime.Now;
                    return;
                }
            }
            else if(_progress == Progress.CaliAnalyticThrow)
            {
                if(BeginCaliAnalyticThrowime == DateTime.MinValue)
                {
                    BeginCaliAnalyticThrowime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.WaitNegaPressCali)
            {
                if (BeginWaitNegaPressCaliTime == DateTime.MinValue)
                {
                    BeginWaitNegaPressCaliTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.NegaPressCali)
            {
                if (BeginNegaPressCaliTime == DateTime.MinValue)
                {
                    BeginNegaPressCaliTime = DateTime.Now;
                    return;
                }
            }
           
            else if (_progress == Progress.NoticeOutputTray)
            {
                if (BeginNoticeOutputTray == DateTime.MinValue)
                {
                    BeginNoticeOutputTray = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.ApplyDisconnPress)
            {
                if (BeginApplyDisconnPress == DateTime.MinValue)
                {
                    BeginApplyDisconnPress = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.CompleteProcess)
            {
                if (BeginCompleteProcess == DateTime.MinValue)
                {
                    BeginCompleteProcess = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.VerifyProcess)
            {
                if (BeginVerifyProcess == DateTime.MinValue)
                {
                    BeginVerifyProcess = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.WaitPressClose)
            {
                if (BeginWaitPressCloseTime == DateTime.MinValue)
                {
                    BeginWaitPressCloseTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.WaitPressDesc)
            {
                if (BeginWaitPressDescTime == DateTime.MinValue)
                {
                    BeginWaitPressDescTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.WaitLocationControl)
            {
                if (BeginWaitLocCtlTime == DateTime.MinValue)
                {
                    BeginWaitLocCtlTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.ClosedPress)
            {
                if (BeginClosedPressTime == DateTime.MinValue)
                {
                    BeginClosedPressTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.OpenPress)
            {
                if (BeginOpenPressTime == DateTime.MinValue)
                {
                    BeginOpenPressTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.LocInfoQuery)
            {
                if (BeginLocInfoQueryTime == DateTime.MinValue)
                {
                    BeginLocInfoQueryTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.NoticePutTray)
            {
                if (BeginNoticePutTrayTime == DateTime.MinValue)
                {
                    BeginNoticePutTrayTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.NoticePutTrayFinish)
            {
                if (BeginNoticePutTrayFinishTime == DateTime.MinValue)
                {
                    BeginNoticePutTrayFinishTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.TriggerScanCode)
            {
                if (BeginTriggerScanCodeTime == DateTime.MinValue)
                {
                    BeginTriggerScanCodeTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.WaitBedReady)
            {
                if (BeginWaitBedReadyTime == DateTime.MinValue)
                {
                    BeginWaitBedReadyTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.PretestExport)
            {
                if (BeginPreExportTime == DateTime.MinValue)
                {
                    BeginPreExportTime = DateTime.Now;
                    return;
                }
            }
            else if (_progress == Progress.NoticeWCSOutputTray)
            {
                if (BeginOutputTrayTime == DateTime.MinValue)
                {
                    BeginOutputTrayTime = DateTime.Now;
                    return;
                }
            }

        }

        /// <summary>
        /// 获取当前治具的状态起始时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetBeginTime()
        {
            // Starts at DateTime.Now, so a step with no branch below (TestFinish or SendResult,
            // for example) reports its start as now and its elapsed time as zero. A step whose
            // start was never stamped returns DateTime.MinValue, so DateTime.Now minus the result
            // spans the whole calendar; call RefreshBeginTime first.
            DateTime current = DateTime.Now;
            if (_progress == Progress.Free)
            {
                current = BeginWaitDplPutTray;
            }
            else if (_progress == Progress.WaitStart)
            {
                current = BeginWaitStartTime;
            }
            else if (_progress == Progress.GetMesBarInfo)
            {
                current = BeginGetMesBarInfoTime;
            }
            else if (_progress == Progress.GetBarcode ||
                _progress == Progress.GetBarcodeDCR ||
                _progress == Progress.GetBarcodeSOC)
            {
                current = BeginGetBarcodeTime;
            }
            else if (_progress == Progress.GetStep ||
                _progress == Progress.GetStepDCR ||
                _progress == Progress.GetStepSOC)
            {
                current = BeginGetStepTime;
            }
            else if (_progress == Progress.CheckCanStart ||
                _progress == Progress.CheckCanStartDCR ||
                _progress == Progress.CheckCanStartSOC)
            {
                current = BeginCheckCanStartTime;
            }
            else if (_progress == Progress.Starting ||
                _progress == Progress.StartingDCR ||
                _progress == Progress.StartingSOC)
            {
                current = BeginStartTime;
            }
            else if (_progress == Progress.Running ||
                _progress == Progress.RunningDCR ||
                _progress == Progress.RunningSOC ||
                _progress == Progress.PretestRuning)
            {
                // PretestRuning shares the running steps' start time, so the pretest run and the
                // formal run are timed from the same field.
                current = BeginRunningStatusTime;
            }
            else if (_progress == Progress.BlockUp)
            {
                current = BeginBlockUpTime;
            }
            else if (_progress == Progress.LeakRate)
            {
                current = BeginLeakRateTime;
            }
            else if (_progress == Progress.Export ||
                _progress == Progress.ExportDCR ||
                _progress == Progress.ExportSOC)
            {
                current = BeginExportTime;
            }
            else if (_progress == Progress.AnalyticThrow)
            {
                current = BeginAnalyticThrowTime;
            }
            else if (_progress == Progress.GetResult)
            {
                current = BeginGetResultTime;
            }
            else if (_progress == Progress.WaitPutTrayFinish)
            {
                current = BeginWaitDplPutTrayFinish;
            }
            else if (_progress == Progress.SendBedPutTrayFinish)
            {
                current = BeginSendBedPutTrayFinish;
            }
            else if (_progress == Progress.SendDplGetTray)
            {
                current = BeginSendDplGetTrayFinish;
            }
            else if (_progress == Progress.WaitCali)
            {
                current = BeginPreCaliTime;
            }
            else if (_progress == Progress.Caliing)
            {
                current = BeginCaliingTime;
            }
            else if (_progress == Progress.CaliAnalyticThrow)
            {
                current = BeginCaliAnalyticThrowime;
            }
            else if (_progress == Progress.WaitNegaPressCali)
            {
                current = BeginWaitNegaPressCaliTime;
            }
            else if (_progress == Progress.NegaPressCali)
            {
                current = BeginNegaPressCaliTime;
            }
            
            else if (_progress == Progress.NoticeOutputTray)
            {
                current = BeginNoticeOutputTray;
            }
            else if (_progress == Progress.ApplyDisconnPress)
            {
                current = BeginApplyDisconnPress;
            }
            else if (_progress == Progress.CompleteProcess)
            {
                current = BeginCompleteProcess;
            }
            else if (_progress == Progress.VerifyProcess)
            {
                current = BeginVerifyProcess;
            }
            else if (_progress == Progress.WaitPressClose)
            {
                current = BeginWaitPressCloseTime;
            }
            else if (_progress == Progress.WaitPressDesc)
            {
                current = BeginWaitPressDescTime;
            }
            else if (_progress == Progress.WaitLocationControl)
            {
                current = BeginWaitLocCtlTime;
            }
            else if (_progress == Progress.ClosedPress)
            {
                current = BeginClosedPressTime;
            }
            else if (_progress == Progress.OpenPress)
            {
                current = BeginOpenPressTime;
            }
            else if (_progress == Progress.LocInfoQuery)
            {
                current = BeginLocInfoQueryTime;
            }
            else if (_progress == Progress.NoticePutTray)
            {
                current = BeginNoticePutTrayTime;
            }
            else if (_progress == Progress.NoticePutTrayFinish)
            {
                current = BeginNoticePutTrayFinishTime;
            }
            else if (_progress == Progress.TriggerScanCode)
            {
                current = BeginTriggerScanCodeTime;
            }
            else if (_progress == Progress.WaitBedReady)
            {
                current = BeginWaitBedReadyTime;
            }
            else if (_progress == Progress.PretestExport)
            {
                current = BeginPreExportTime;
            }
            return current;
        }
        #endregion 方法

        /// <summary>
        /// The steps the BYD lines' fixtures go through (the fixture status dialog lists them):
        /// the plain steps.
        /// </summary>
        public static Progress[] DefaultProgressBYD
        {
            get { return _DefaultProgress; }
        }

        /// <summary>
        /// The From, Cap and 8-channel variants return the same _DefaultProgress array as well, so
        /// these four properties and DefaultProgress all share one instance.
        /// </summary>
        public static Progress[] DefaultProgressBYD_From
        {
            get { return _DefaultProgress; }
        }

        public static Progress[] DefaultProgressBYD_Cap
        {
            get { return _DefaultProgress; }
        }

        public static Progress[] DefaultProgressByd8Ch
        {
            get { return _DefaultProgress; }
        }
    }
}
