/*
 * Forwards equipment notifications and queries to a dispatch service over WCF and turns each reply
 * into a small code-and-message result. Most methods follow one path. They pick the service
 * address (a non-blank per-call address also overwrites the static address shared by all
 * instances), open a WcfClient for IWCSService and make the call inside a FuncTime scope. They
 * then convert the ServiceResult through WcfToBtsResultInfo and ToResultType, catch any exception
 * as an Exception result and log the outcome with TypeToText. Query methods hand back their
 * payload through a ref parameter. SendOutPutCmdToM2DPL and GetToolInfo call the M2 device service
 * and return its value directly; PostCaliResult goes through FcRestful without any address and
 * throws on failure. Separately, fnAlarmValue keeps a per-fixture alarm table guarded by
 * AlarmLock.
 */
using BatMes;
using BatMes.Device.FC.M2Service;
using BatMes.Service.SDK.Fc;
using Common;
using Bramedor.BTS.Service;
using Bramedor.BTS.Service.WXA123;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace WCFManager
{
    /// <summary>
    /// 调度服务接口
    /// </summary>
    public class IWCSInterface
    {
        /// <summary>
        /// 系统服务地址（临时）
        /// </summary>
        /// <remarks>
        /// 外部需要赋值
        /// </remarks>
        private static string _strServiceAddress = string.Empty;


        #region 报警

        /// <summary>
        /// 报警参数
        /// </summary>
        public class alarmInfo
        {
            /// <summary>
            /// 是否有效
            /// </summary>
            public bool bUse { get; set; }

            /// <summary>
            /// 是否报警
            /// —1：未知
            /// —0：恢复
            /// —1：报警
            /// </summary>
            public int nIsHave { get; set; }

            /// <summary>
            /// 报警代码
            /// </summary>
            public string strAlarmCode { get; set; }

            /// <summary>
            /// 报警信息
            /// </summary>
            public string strTipInfo { get; set; }

            /// <summary>
            /// 是否上传
            /// </summary>
            private bool _bUploaded;
            /// <summary>
            /// Defaults to false, and fnAlarmValue sets it to false on every entry it creates, so a
            /// replaced entry always reads as not yet uploaded.
            /// </summary>
            public bool bUploaded
            {
                get { return _bUploaded; }
                set { _bUploaded = value; }
            }

            /// <summary>
            /// 上次上传报警的时间
            /// </summary>
            public DateTime _LastTime = DateTime.MinValue;
            /// <summary>
            /// Wraps the public _LastTime field, so writing through either the field or this
            /// property changes the same value; fnAlarmValue stores DateTime.MinValue for each new
            /// entry.
            /// </summary>
            public DateTime LastTime
            {
                get { return _LastTime; }
                set { _LastTime = value; }
            }
        }

        /// <summary>
        /// 存放监控开关
        /// </summary>
        private Dictionary<int, alarmInfo> _MonitAlarmUse = new Dictionary<int, alarmInfo>();
        /// <summary>
        /// Returns the same dictionary instance that fnAlarmValue changes under AlarmLock; neither
        /// accessor takes that lock, and the setter swaps in the instance that later fnAlarmValue
        /// calls write into.
        /// </summary>
        public Dictionary<int, alarmInfo> MonitAlarmUse
        {
            get { return _MonitAlarmUse; }
            set { _MonitAlarmUse = value; }
        }

        /// <summary>
        /// 报警访问锁
        /// </summary>
        public readonly object AlarmLock = new object();

        #endregion


        /// <summary>
        /// Leaves the shared static address as it is, so an instance made this way uses whatever
        /// address an earlier constructor or per-call address stored.
        /// </summary>
        public IWCSInterface()
        {
        }

        /// <summary>
        /// The address goes into a static field, so constructing any instance with an address
        /// changes the default address for every instance in the process.
        /// </summary>
        public IWCSInterface(string strAddress)
        {
            _strServiceAddress = strAddress;
        }

        /// <summary>
        /// 处理报警内容
        /// </summary>
        /// <param name="fixId"></param>
        /// <param name="alarmCode"></param>
        /// <param name="tipInfo"></param>
        /// <param name="isHave">提示是否恢复(0―恢复 1―报警 -1―未知)</param>
        public void fnAlarmValue(int fixId, string alarmCode, string tipInfo, int isHave = -1)
        {
            // Holding AlarmLock makes the check-then-add one step; without it two threads
            // reporting the same new fixId could both miss ContainsKey, and the second Add would
            // throw.
            lock (AlarmLock)
            {
                // An unknown (-1) report never replaces an existing entry, so a stored alarm or
                // recovery state is kept; for a fixId not yet present, a -1 report is still
                // stored. Example: fixture 5 holds nIsHave 1; fnAlarmValue(5, code, tip) with the
                // default isHave returns here and the entry stays 1.
                if (_MonitAlarmUse.ContainsKey(fixId) && isHave == -1)
                {
                    return;
                }
                // Each report builds a new object rather than editing the old one, so any earlier
                // upload flag or upload time for this fixture is discarded.
                alarmInfo almInfo = new alarmInfo();
                almInfo.bUse = true;
                almInfo.bUploaded = false;
                almInfo.strAlarmCode = alarmCode;
                almInfo.strTipInfo = tipInfo;
                almInfo.nIsHave = isHave;
                almInfo.LastTime = DateTime.MinValue;
                // The indexer replaces the entry for an existing key; Add is reached only for a
                // key not yet present.
                if (_MonitAlarmUse.ContainsKey(fixId))
                    _MonitAlarmUse[fixId] = almInfo;
                else
                    _MonitAlarmUse.Add(fixId, almInfo);
            }
        }

        #region 上传报警

        /// <summary>
        /// 更新报警信息
        /// </summary>
        /// <param name="cell">
        /// Cell编号
        /// </param>
        /// <param name="alarmCode">
        /// 报警编码
        /// </param>
        /// <param name="alertResume">
        /// 警报信息
        /// </param>
        /// <param name="strhServiceAddress">
        /// 写入地址帮定的服务代理
        /// </param>
        /// <param name="nTransferMode">流传输模式,0-Buffered[默认]；1-Streamed；2-StreamedRequest；3-StreamedResponse</param>
        /// <returns>
        /// 处理请求和返回结果
        /// </returns>
        public WcfReturnResult fnGetAlarm(string cell, string alarmCode, string alertResume, string strhServiceAddress = null, Byte nTransferMode = 0)
        {
            // Gives the result a defined value before the try; each path below then assigns its
            // own code and message.
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");

            try
            {
                // Address rule shared by the service methods: a non-blank strhServiceAddress wins
                // and is also written to the static field, so it becomes the default for later
                // calls on any instance; a null or blank one falls back to the stored address.
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                // With no address at all, the service is not contacted and the caller gets an
                // Exception result with a fixed message.
                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    // The byte is cast straight to System.ServiceModel.TransferMode, whose values
                    // 0 to 3 are Buffered, Streamed, StreamedRequest and StreamedResponse,
                    // matching the documented codes; a new client is built on every call.
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, (TransferMode)nTransferMode);
                    // The FuncTime scope is disposed when the block ends, whether UseService
                    // returns or throws.
                    using (new FuncTime("fnGetAlarm"))
                    {
                        // CellAlarm's reply is mapped by WcfToBtsResultInfo, so a Failure code
                        // from the service comes back as Failure rather than reaching the catch.
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.CellAlarm(cell, alarmCode, alertResume)));
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes an Exception result whose message is the full exception
                // text including the stack trace. That covers building the client, the remote
                // call, or a null reply dereferenced in WcfToBtsResultInfo.
                wcfResult = ToEqual(ResultCodeType.Exception, ex.ToString());
            }

            // Runs after the try on every path, so success, failure, missing address and exception
            // are all logged with the mapped code text.
            LogFile.LogHit(string.Format("fnGetAlarm(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        #endregion

        #region 标定/清洁通知

        /// <summary>
        /// 标定/清洁结果通知
        /// </summary>
        /// <param name="caliResult">
        /// 标定结果数据
        /// </param>
        /// <param name="strhServiceAddress">
        /// 写入地址帮定的服务代理
        /// </param>
        /// <returns>
        /// 处理请求和返回结果
        /// </returns>
        public WcfReturnResult fnGetCalibrationOrCleanTest(CaliResult caliResult, string strhServiceAddress = null)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");

            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    // Unlike fnGetAlarm, this call has no transfer-mode parameter and always uses
                    // Buffered.
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, TransferMode.Buffered);
                    using (new FuncTime("fnGetCalibrationOrCleanTest"))
                    {
                        // Sends the calibration or cleaning result through CaliFinishWithWXA123
                        // and converts the reply the same way fnGetAlarm does.
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.CaliFinishWithWXA123(caliResult)));
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                wcfResult = ToEqual(ResultCodeType.Exception, ex.ToString());
            }

            LogFile.LogHit(string.Format("fnGetCalibrationOrCleanTest(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        #endregion

        #region Batmes 通知

        #region 健康度检测

        /// <summary>
        /// 健康度检测结果通知
        /// </summary>
        /// <param name="cellNo">
        /// Cell编号
        /// </param>
        /// <param name="result">
        /// 检测结果
        /// </param>
        /// <param name="msg">
        /// 附加信息
        /// </param>
        /// <param name="strhServiceAddress">
        /// 写入地址帮定的服务代理
        /// </param>
        /// <returns>
        /// 处理请求和返回结果
        /// </returns>
        public WcfReturnResult fnGetContactTest(string cellNo, bool result, string msg = null, string strhServiceAddress = null)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");

            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, TransferMode.Buffered);
                    using (new FuncTime("fnGetContactTest"))
                    {
                        // msg defaults to null and is passed to ContactFinish as given.
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.ContactFinish(cellNo, result, msg)));
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                wcfResult = ToEqual(ResultCodeType.Exception, ex.ToString());
            }

            LogFile.LogHit(string.Format("fnGetContactTest(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        #endregion



        /// <summary>
        /// 发送工装出架命令至DPL服务
        /// </summary>
        /// <param name="disp_cell"></param>
        /// <param name="trayCode"></param>
        /// <param name="strhServiceAddress"></param>
        /// <param name="isTool"></param>
        /// <param name="opsID"></param>
        /// <returns></returns>
        public bool SendOutPutCmdToM2DPL(string disp_cell, string trayCode, string strhServiceAddress = null, bool isTool = true, int opsID = 0)
        {
            // Uses the same address rule as the result-returning methods. There is no catch,
            // though, so exceptions from the client or the service reach the caller.
            string strAddress = _strServiceAddress;
            if (!string.IsNullOrWhiteSpace(strhServiceAddress))
            {
                _strServiceAddress = strhServiceAddress;
                strAddress = strhServiceAddress;
            }

            // A missing address yields plain false, which the caller cannot tell apart from a
            // false returned by OutReady.
            if (string.IsNullOrWhiteSpace(strAddress))
            {
                return false;
            }

            // isTool true, the default, sends TrayAttr.Tool; false sends TrayAttr.TryTool.
            var tryAttr = BatMes.Enums.TrayAttr.Tool;
            if (!isTool)
                tryAttr = BatMes.Enums.TrayAttr.TryTool;
            // Talks to the M2 device service interface, not IWCSService, always with Buffered
            // transfer.
            WcfClient<BatMes.Device.FC.M2Service.IService> wcf =
                new WcfClient<BatMes.Device.FC.M2Service.IService>(strAddress, TransferMode.Buffered);
            using (new FuncTime("SendOutPutCmdToM2DPL"))
            {
                // OutReady's bool is returned directly, with no result conversion and no LogHit
                // line; opsID defaults to 0.
                return wcf.UseService(k => k.OutReady(disp_cell, opsID, tryAttr, trayCode));
            }
        }

        /// <summary>
        /// 更新标定结果
        /// </summary>
        public bool PostCaliResult(string cellMakerCode, string toolingCode, bool resultVal, string[] resultFilePath, int userID)
        {
            BatMes.Enums.FcCellCaliResult caliResult = BatMes.Enums.FcCellCaliResult.Fail;
            if (resultVal)
            {
                caliResult = BatMes.Enums.FcCellCaliResult.Success;
            }
            // Uses FcRestful rather than a WCF client, so neither the stored address nor any
            // per-call address affects this call.
            IFc fcService = new FcRestful();

            using (new FuncTime("PostCaliResult"))
            {
                // The fourth argument is always false here; resultFilePath and userID are passed
                // through unchanged.
                BatMes.Service.Model.ServiceResult<bool> ssr = fcService.CompleteCalibration(cellMakerCode, toolingCode, caliResult, false, resultFilePath, userID);
                // True needs all three: a non-null result, a Success code and Data equal to true.
                // A Success code with Data false still takes the failure branch.
                if (ssr != null && ssr.Code == BatMes.Service.Model.ServiceResultCode.Success && ssr.Data)
                {
                    return true;
                }
                else
                {
                    // The method never returns false; every failure, including a null result,
                    // throws, with the service message appended when there is one. Example: Code
                    // Success, Data false and Message null throws with an empty suffix.
                    if (ssr != null && ssr.Message != null)
                    {
                        throw new Exception("PostCaliResult 返回失败！: " + ssr.Message);
                    }
                    throw new Exception("PostCaliResult 返回失败！: ");
                }
            }
        }

        /// <summary>
        /// Returns null both when no address is available and when the call throws. Only the
        /// exception case writes the exception text into str, which is otherwise left as the caller
        /// passed it.
        /// </summary>
        public ToolingInfo GetToolInfo(string tool_code, ref string str, string strhServiceAddress = null)
        {
            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (string.IsNullOrWhiteSpace(strAddress))
                {
                    return null;
                }

                WcfClient<BatMes.Device.FC.M2Service.IService> wcf
                    = new WcfClient<BatMes.Device.FC.M2Service.IService>(strAddress, TransferMode.Buffered);

                using (new FuncTime("GetToolInfo"))
                {
                    // Hands back the M2 service's ToolingInfo reply as received, over Buffered
                    // transfer and with no LogHit line.
                    return wcf.UseService(k => k.ToolingInfo(tool_code));
                }
            }
            catch (Exception ex)
            {
                str = ex.ToString();
            }

            return null;
        }

        #region M1A

        /// <summary>
        /// 电芯化成分容结果通知含ATLMes
        /// </summary>
        /// <param name="testResult"></param>
        public WcfReturnResult fnTestFinishWithAtlMes(Bramedor.BTS.Service.TELLETIA.TestResult testResult, string strhServiceAddress = null, Byte nTransferMode = 0)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");

            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    // Same flow as fnGetAlarm, including the caller-chosen transfer mode, but it
                    // sends the TELLETIA TestResult type.
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, (TransferMode)nTransferMode);
                    using (new FuncTime("fnTestFinishWithAtlMes"))
                    {
                        // Calls TestFinishWithTelletiaMes and maps its reply like the other
                        // notifications.
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.TestFinishWithTelletiaMes(testResult)));
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                wcfResult = ToEqual(ResultCodeType.Exception, ex.ToString());
            }

            LogFile.LogHit(string.Format("fnTestFinishWithAtlMes(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        #endregion

        #region M2

        /// <summary>
        /// 电芯化成分容结果通知
        /// </summary>
        /// <param name="testResultData"></param>
        public WcfReturnResult fnGetFinishTest(Bramedor.BTS.Service.TestResult testResultData, string strhServiceAddress = null, Byte nTransferMode = 0)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");

            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    // The transfer mode comes from the caller's byte, as in fnGetAlarm; the
                    // default 0 is Buffered.
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, (TransferMode)nTransferMode);
                    using (new FuncTime("fnGetFinishTest"))
                    {
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.TestFinish(testResultData)));
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                // Here the full exception text goes to the error log and only ex.Message goes into
                // the returned result, while fnGetAlarm returns ex.ToString().
                LogFile.LogErr(string.Format("fnGetFinishTest()Exception:{0}", ex.ToString()));
                wcfResult = ToEqual(ResultCodeType.Exception, ex.Message);
            }

            // Logged after the catch, so a failed call leaves both a LogErr entry and this LogHit
            // line.
            LogFile.LogHit(string.Format("fnGetFinishTest(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        /// <summary>
        /// 上传火修信息至BATMES
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="alarmCode"></param>
        /// <param name="msg"></param>
        /// <param name="strhServiceAddress"></param>
        /// <returns></returns>
        public WcfReturnResult fnGetFireProtection(string cell, string alarmCode, string msg, string strhServiceAddress = null)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");

            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    // Always Buffered; CellFire's reply is converted as in fnGetAlarm.
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, System.ServiceModel.TransferMode.Buffered);
                    using (new FuncTime("fnGetFireProtection"))
                    {
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.CellFire(cell, alarmCode, msg)));
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                wcfResult = ToEqual(ResultCodeType.Exception, ex.ToString());
            }

            LogFile.LogHit(string.Format("fnGetFireProtection(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        #endregion

        #region 先测后用

        /// <summary>
        /// 先测后用 申请测试文件-返回ATLMes
        /// </summary>
        public WcfReturnResult fnTestFileWithAtlMes(string cell, ref Bramedor.BTS.Service.FileSetting FileSet, string strhServiceAddress = null, Byte nTransferMode = 0)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");

            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, (TransferMode)nTransferMode);
                    using (new FuncTime("fnTestFileWithAtlMes"))
                    {
                        // The FileSetting overload writes the reply's Data into FileSet whatever
                        // the code, so a Failure reply still replaces FileSet with whatever Data
                        // holds. On a blank address or an exception, FileSet keeps the caller's
                        // value.
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.TestFileWithTelletiaMes(cell)), ref FileSet);
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                wcfResult = ToEqual(ResultCodeType.Exception, ex.ToString());
            }

            LogFile.LogHit(string.Format("fnTestFileWithAtlMes(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        #endregion

        #region 两次馈电
        /// <summary>
        /// 获取托盘BATMES电子标签及目标状态
        /// </summary>
        /// <param name="trayCode">
        /// 托盘编号
        /// </param>
        /// <param name="dicTrayBatteries">
        /// key：为托盘行列位置（连续的一位数字，范围为：0~N-1）；value：从BATMES查询的托盘行列位置的电池状态
        /// </param>
        /// <param name="strhServiceAddress">
        /// </param>
        /// <param name="nTransferMode">流传输模式,0-Buffered[默认]；1-Streamed；2-StreamedRequest；3-StreamedResponse</param>
        /// <returns>
        /// 处理请求和返回结果
        /// </returns>
        public WcfReturnResult TrayBatteriesWithBatmesResult(string trayCode, ref Dictionary<int, string> dicTrayBatteries, string strhServiceAddress = null, Byte nTransferMode = 0)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");
            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, (TransferMode)nTransferMode);
                    using (new FuncTime("TrayBatteriesWithBatmesResult"))
                    {
                        // The caller's dictionary variable is replaced by the service's dictionary
                        // rather than filled in. That also happens on a Failure code, so the
                        // result code has to be checked before the dictionary is used.
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.TrayBatteriesWithBatmes(trayCode)), ref dicTrayBatteries);
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                // Same logging split as fnGetFinishTest: full text to the error log, ex.Message in
                // the result.
                LogFile.LogErr(string.Format("TrayBatteriesWithBatmesResult()Exception:{0}", ex.ToString()));
                wcfResult = ToEqual(ResultCodeType.Exception, ex.Message);
            }

            LogFile.LogHit(string.Format("TrayBatteriesWithBatmesResult(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        /// <summary>
        /// 获取托盘信息
        /// </summary>
        /// <param name="cell">
        /// Cell编号
        /// </param>
        /// <param name="trayInfo">
        /// 从BATMES查询的托盘信息
        /// </param>
        /// <param name="strhServiceAddress">
        /// </param>
        /// <param name="nTransferMode">流传输模式,0-Buffered[默认]；1-Streamed；2-StreamedRequest；3-StreamedResponse</param>
        /// <returns>
        /// 处理请求和返回结果
        /// </returns>
        public WcfReturnResult TrayInfoResult(string cell, ref Bramedor.BTS.Service.TrayInfo trayInfo, string strhServiceAddress = null, Byte nTransferMode = 0)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");
            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, (TransferMode)nTransferMode);
                    using (new FuncTime("TrayInfoResult"))
                    {
                        // trayInfo is assigned from Data by the private TrayInfo overload; it
                        // keeps its previous value only when the service call never completes.
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.TrayInfo(cell)), ref trayInfo);
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("TrayInfoResult()Exception:{0}", ex.ToString()));
                wcfResult = ToEqual(ResultCodeType.Exception, ex.Message);
            }

            LogFile.LogHit(string.Format("TrayInfoResult(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        /// <summary>
        /// 获取通道状态
        /// </summary>
        /// <param name="cell">
        /// Cell编号
        /// </param>
        /// <param name="dicChannelStatus">
        /// key为通道号；value为（文件类型、馈电电压上下限、两次馈电实验时间）
        /// </param>
        /// <param name="strhServiceAddress">
        /// </param>
        /// <param name="nTransferMode">流传输模式,0-Buffered[默认]；1-Streamed；2-StreamedRequest；3-StreamedResponse</param>
        /// <returns>
        /// 处理请求和返回结果
        /// </returns>
        public WcfReturnResult ChannelStatusWithBatmesResult(string cell, ref Dictionary<int, Bramedor.BTS.Service.ChannelStatus> dicChannelStatus, string strhServiceAddress = null, Byte nTransferMode = 0)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");
            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, (TransferMode)nTransferMode);
                    using (new FuncTime("ChannelStatusWithBatmesResult"))
                    {
                        // dicChannelStatus is replaced with the reply's dictionary as sent, keyed
                        // by the service's channel numbers; no keys are checked here.
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.ChannelStatusWithBatmes(cell)), ref dicChannelStatus);
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                // Same logging split as fnGetFinishTest.
                LogFile.LogErr(string.Format("ChannelStatusWithBatmesResult()Exception:{0}", ex.ToString()));
                wcfResult = ToEqual(ResultCodeType.Exception, ex.Message);
            }

            LogFile.LogHit(string.Format("ChannelStatusWithBatmesResult(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }

        /// <summary>
        /// 申请文件
        /// </summary>
        /// <param name="ops">
        /// 工序
        /// </param>
        /// <param name="fileSetting">
        /// 文件设置
        /// </param>
        /// <param name="strhServiceAddress">
        /// </param>
        /// <param name="nTransferMode">流传输模式,0-Buffered[默认]；1-Streamed；2-StreamedRequest；3-StreamedResponse</param>
        /// <returns>
        /// 处理请求和返回结果
        /// </returns>
        public WcfReturnResult TestFileWithBatmesResult(string ops, ref Bramedor.BTS.Service.FileSetting fileSetting, string strhServiceAddress = null, Byte nTransferMode = 0)
        {
            WcfReturnResult wcfResult = new WcfReturnResult(ResultCodeType.undefine, "未定义");

            try
            {
                string strAddress = _strServiceAddress;
                if (!string.IsNullOrWhiteSpace(strhServiceAddress))
                {
                    _strServiceAddress = strhServiceAddress;
                    strAddress = strhServiceAddress;
                }

                if (!string.IsNullOrWhiteSpace(strAddress))
                {
                    WcfClient<IWCSService> wcf = new WcfClient<IWCSService>(strAddress, (TransferMode)nTransferMode);
                    using (new FuncTime("TestFileWithBatmesResult"))
                    {
                        // Uses the same FileSetting overload as fnTestFileWithAtlMes, but requests
                        // by ops through TestFileWithBatmes and logs exceptions like
                        // fnGetFinishTest.
                        wcfResult = WcfToBtsResultInfo(wcf.UseService(k => k.TestFileWithBatmes(ops)), ref fileSetting);
                    }
                }
                else
                {
                    wcfResult = ToEqual(ResultCodeType.Exception, "调度服务地址为空！！！");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("TestFileWithBatmesResult()Exception:{0}", ex.ToString()));
                wcfResult = ToEqual(ResultCodeType.Exception, ex.Message);
            }

            LogFile.LogHit(string.Format("TestFileWithBatmesResult(): 报警类型：{0}，报警详述：{1}", TypeToText(wcfResult.resultCode), wcfResult.resultMessage));

            return wcfResult;
        }



        #endregion

        #endregion

        #region 结果返回处理

        /// <summary>
        /// 无附加数据的通知与响应数据包装
        /// </summary>
        public struct WcfReturnResult
        {
            /// <summary>
            /// A zero-initialized value, such as default(WcfReturnResult) or an array element, has
            /// resultCode 0, which is Success, and a null message; the undefine defaults apply only
            /// when the constructor below is called.
            /// </summary>
            public ResultCodeType resultCode;

            public string resultMessage;

            public WcfReturnResult(ResultCodeType code = ResultCodeType.undefine, string message = "未定义")
            {
                resultCode = code;
                resultMessage = message;
            }
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        public enum ResultCodeType
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success = 0,

            /// <summary>
            /// 失败
            /// </summary>
            Failure = 1,

            /// <summary>
            /// 异常
            /// </summary>
            Exception = 2,

            /// <summary>
            /// 未定义
            /// </summary>
            undefine = 3
        }

        /// <summary>
        /// 返回数据封装 统一出口
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public WcfReturnResult ToEqual(ResultCodeType code = ResultCodeType.undefine, string message = "未定义")
        {
            // Every missing-address and exception path in this class builds its result here; it
            // adds nothing beyond the constructor.
            return new WcfReturnResult(code, message);
        }

        /// <summary>
        /// Wcf结果对象转换为Bts结果对象
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public ResultCodeType ToResultType(ResultCode code)
        {
            // Maps the service's ResultCode member by member; any value other than Success,
            // Failure or Exception becomes undefine.
            ResultCodeType codeType = ResultCodeType.undefine;
            switch (code)
            {
                case ResultCode.Success:
                    codeType = ResultCodeType.Success;
                    break;

                case ResultCode.Failure:
                    codeType = ResultCodeType.Failure;
                    break;

                case ResultCode.Exception:
                    codeType = ResultCodeType.Exception;
                    break;

                default:
                    codeType = ResultCodeType.undefine;
                    break;
            }

            return codeType;
        }

        /// <summary>
        /// 错误编码 转 文本
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string TypeToText(ResultCodeType code)
        {
            // Produces the member name as text for the LogHit lines; undefine and any unnamed
            // numeric value both print undefine.
            string text = string.Empty;
            switch (code)
            {
                case ResultCodeType.Success:
                    text = "Success";
                    break;

                case ResultCodeType.Failure:
                    text = "Failure";
                    break;

                case ResultCodeType.Exception:
                    text = "Exception";
                    break;

                default:
                    text = "undefine";
                    break;
            }

            return text;
        }

        /// <summary>
        /// 处理WCF处理结果
        /// </summary>
        /// <param name="wcfResult"></param>
        /// <returns></returns>
        public WcfReturnResult WcfToBtsResultInfo(ServiceResult wcfResult)
        {
            // The object initializer runs after the constructor, so the undefine defaults are
            // always overwritten by the reply's code and message. wcfResult is dereferenced
            // without a null check, and each caller runs this inside its try, where that exception
            // becomes an Exception result.
            return new WcfReturnResult(ResultCodeType.undefine, "未定义")
            {
                resultCode = ToResultType(wcfResult.Code),
                resultMessage = wcfResult.Message
            };
        }

        /// <summary>
        /// 处理WCF处理结果
        /// </summary>
        /// <param name="wcfResult"></param>
        /// <param name="FileSet"></param>
        /// <returns></returns>
        public WcfReturnResult WcfToBtsResultInfo(ServiceResult<Bramedor.BTS.Service.FileSetting> wcfResult, ref Bramedor.BTS.Service.FileSetting FileSet)
        {
            // Shape shared by the ref overloads: map code and message, then assign Data to the
            // caller's variable unconditionally. The ServiceResult type argument picks the
            // matching overload for each query.
            WcfReturnResult result = new WcfReturnResult(ResultCodeType.undefine, "未定义");
            result.resultCode = ToResultType(wcfResult.Code);
            result.resultMessage = wcfResult.Message;
            FileSet = wcfResult.Data;
            return result;
        }

        /// <summary>
        /// Private like the two overloads after it, so only this class's query methods reach the
        /// dictionary and tray versions; the FileSetting one is public.
        /// </summary>
        private WcfReturnResult WcfToBtsResultInfo(ServiceResult<Dictionary<int, string>> wcfResult, ref Dictionary<int, string> dicTrayBatteries)
        {
            WcfReturnResult result = new WcfReturnResult(ResultCodeType.undefine, "未定义");
            result.resultCode = ToResultType(wcfResult.Code);
            result.resultMessage = wcfResult.Message;
            dicTrayBatteries = wcfResult.Data;
            return result;
        }

        private WcfReturnResult WcfToBtsResultInfo(ServiceResult<Bramedor.BTS.Service.TrayInfo> wcfResult, ref Bramedor.BTS.Service.TrayInfo trayInfo)
        {
            WcfReturnResult result = new WcfReturnResult(ResultCodeType.undefine, "未定义");
            result.resultCode = ToResultType(wcfResult.Code);
            result.resultMessage = wcfResult.Message;
            trayInfo = wcfResult.Data;
            return result;
        }

        private WcfReturnResult WcfToBtsResultInfo(ServiceResult<Dictionary<int, Bramedor.BTS.Service.ChannelStatus>> wcfResult, ref Dictionary<int, Bramedor.BTS.Service.ChannelStatus> dicChannelStatus)
        {
            WcfReturnResult result = new WcfReturnResult(ResultCodeType.undefine, "未定义");
            result.resultCode = ToResultType(wcfResult.Code);
            result.resultMessage = wcfResult.Message;
            dicChannelStatus = wcfResult.Data;
            return result;
        }

        /// <summary>
        /// 判断WCF结果状态是否为成功
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsResultSuccess(ResultCodeType code)
        {
            // Only Success counts; Failure, Exception and undefine all give false.
            if (code == ResultCodeType.Success)
            {
                return true;
            }
            return false;

        }

        #endregion

        /// <summary>
        /// 入盘类型: what the line answers dispatch when a tray asks to come in (AutoLine's
        /// StartUpReqWx); undefined when no start info is held for the fixture's cell.
        /// </summary>
        public enum TrayType
        {
            /// <summary>
            /// Zero, so an unset TrayType field or default(TrayType) reads as undefined.
            /// </summary>
            undefined = 0,
            common = 1,
            ignored = 2,
            hellDuty = 3
        }
    }
}
