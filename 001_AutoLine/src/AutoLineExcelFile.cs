/*
 * Fetches tray barcodes, step files and channel enable states for a fixture from a dispatch
 * service over WCF, reports finished test results back to it, and turns collected DCR test data
 * into an .xlsx workbook with NPOI. Each service call stores a new client in the shared scanner
 * field, and in debug mode it builds simulated data instead of calling out. The export path runs
 * from ExportDfdDcr2Ch through data gathering and TakeDFDReqDataLock to DfdExportResult.
 * DfdExportResult builds a workbook whose style indices GetWorkbook keeps in fields, then adds one
 * sheet whose OnWriteSheet handler writes the title row and cells as the sheet data is written.
 * Most failures are logged or shown as tips and returned as false or null rather than thrown.
 */
namespace AutoLine
{
    using Common;
    using Common.Log;
    using Common.Resource;
    using Network;
    using NPOI.HSSF.UserModel;
    using NPOI.OpenXmlFormats;
    using NPOI.OpenXmlFormats.Dml;
    using NPOI.OpenXmlFormats.Dml.Spreadsheet;
    using NPOI.OpenXmlFormats.Spreadsheet;
    using NPOI.OpenXmlFormats.Vml.Spreadsheet;
    using NPOI.SS.UserModel;
    using NPOI.SS.Util;
    using NPOI.XSSF.Model;
    using NPOI.XSSF.UserModel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Diagnostics.Contracts;
    using BTSJudgOKNG = Common.BTSJudgOKNG;
    //主要定义一些Excel数据格式，以及单个Excel格式信息，以及导出数据流程

    partial class AutoLine
    {
        #region nonstatic function

        #region 小交通

        /// <summary>
        /// 生成条码信息
        /// </summary>

        /// <param name="dicTrayBatteries"></param>
        /// <returns></returns>
        bool GetBarcodeByWcf(FixtureStatus fix, ref Dictionary<int, string> dicTrayBatteries)
        {
            // Fills dicTrayBatteries with one barcode per channel number for fix.TrayCode. It
            // returns true only when the result code is Success; any exception is logged and
            // becomes false.
            try
            {
                WCFManager.IWCSInterface.WcfReturnResult wcfReturnResult = new WCFManager.IWCSInterface.WcfReturnResult();
                // A new client for the battery service address replaces the shared scanner field
                // on every call; the dispatch address is passed as an argument to the service
                // method instead.
                scanner = new WCFManager.IWCSInterface(_config.WCFBatteryServiceAddress);
                using (new FuncTime("GetBarcodeByWcf()"))
                {
                    if (_config.DebugMode)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.LEG_CONTROLLER, "模拟调度获取条码");
                        wcfReturnResult.resultCode = WCFManager.IWCSInterface.ResultCodeType.Success;
                        // Debug mode replaces the caller's dictionary rather than adding to it,
                        // with one simulated entry for each channel from 1 to
                        // TotalChlCountEachFix.
                        dicTrayBatteries = new Dictionary<int, string>();
                        int totalChlCount = Config.TotalChlCountEachFix;
                        for (int i = 0; i < totalChlCount; i++)//愚人节内测版本不支持移位
                        {
                            // The simulated barcode is "VirBarcode", then the current local time
                            // as 14 digits, then the channel number padded to three digits, so
                            // channel 5 ends in "005".
                            dicTrayBatteries[i + 1] = string.Format("VirBarcode{0}{1:D3}", DateTime.Now.ToString("yyyyMMddHHmmss"), i + 1);
                        }
                    }
                    else
                    {
                        // Outside debug mode the service fills dicTrayBatteries through ref, so
                        // the dictionary the caller passed in may be replaced.
                        wcfReturnResult = scanner.TrayBatteriesWithBatmesResult(fix.TrayCode, ref dicTrayBatteries, _config.WCFDispatchServiceAddress, _config.TransferMode);
                    }
                }
                if (_config.IsPrintInterfaInfo)
                {
                    LogFile.LogHit(string.Format("调用TrayBatteriesWithBatmesResult接口返回的dicTrayBatteries为{0}", Newtonsoft.Json.JsonConvert.SerializeObject(dicTrayBatteries)));
                }
                // A non-Success code is shown as a tip with its code and message, and false is
                // returned even if the dictionary already holds entries.
                if (wcfReturnResult.resultCode != WCFManager.IWCSInterface.ResultCodeType.Success)
                {
                    SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, string.Format(Resource2.Minicell2LogDPT1, wcfReturnResult.resultCode,wcfReturnResult.resultMessage));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("GetBarcodeByWcf()Exception:{0}", ex.ToString()));
                return false;

            }
        }
        /// <summary>
        /// 获取工步，并且转换为XmlStep
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        Step GetStepByWcf(FixtureStatus fix)
        {
            // Returns a Step for fix.Ops. It finds a step file (local in debug mode, from the
            // dispatch service otherwise), downloads it when it is a URL, loads it as XML and
            // merges device and ATL parameters into it; every failure path shows or logs the
            // reason and returns null.
            try
            {
                Bramedor.BTS.Service.FileSetting fileSetting = new Bramedor.BTS.Service.FileSetting();
                WCFManager.IWCSInterface.WcfReturnResult wcfReturnResult = new WCFManager.IWCSInterface.WcfReturnResult();
                scanner = new WCFManager.IWCSInterface(_config.WCFBatteryServiceAddress);
                using (new FuncTime("GetStepByWcf()", 10, true))
                {
                    if (_config.DebugMode)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.LEG_CONTROLLER, "模拟调度获取工步");
                        wcfReturnResult.resultCode = WCFManager.IWCSInterface.ResultCodeType.Success;
                        string strCSVName = "";
                        // Default folder for simulated step files. Only cavity (型腔) start mode
                        // switches fixtures 1 and 2 to their own folders; any other fixture ID
                        // keeps the default.
                        string strCSVPath = Config.StepFolder;
                        if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.型腔)
                        {
                            if (fix.FixtureID == 1)
                            {
                                strCSVPath = _config.StepFolderFixOne;
                            }
                            else if (fix.FixtureID == 2)
                            {
                                strCSVPath = _config.StepFolderFixTwo;
                            }
                        }
                        
                        fileSetting.FilePathType = Bramedor.BTS.Service.FilePathType.Local;
                        // GetLocalStepFilePath returns the path and reports the expected file name
                        // through strCSVName. A blank path with a non-blank name is only shown as
                        // a tip, and loading continues with the blank path.
                        fileSetting.FilePath = GetLocalStepFilePath(fix, strCSVPath, ref strCSVName);
                        if (string.IsNullOrWhiteSpace(fileSetting.FilePath) && !string.IsNullOrWhiteSpace(strCSVName))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, string.Format("模拟调度获取工步文件失败:{0}", strCSVName));
                        }
                    }
                    else
                    {
                        // The service fills fileSetting through ref with the path type and path of
                        // the step file for fix.Ops.
                        wcfReturnResult = scanner.TestFileWithBatmesResult(fix.Ops, ref fileSetting, _config.WCFDispatchServiceAddress, _config.TransferMode);
                    }
                }
                if (_config.IsPrintInterfaInfo)
                {
                    LogFile.LogHit(string.Format("调用TestFileWithBatmesResult接口返回的fileSetting为{0}", Newtonsoft.Json.JsonConvert.SerializeObject(fileSetting)));
                }
                if (wcfReturnResult.resultCode != WCFManager.IWCSInterface.ResultCodeType.Success)
                {
                    SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, string.Format(Resource2.Minicell2LogDPT1, wcfReturnResult.resultCode, wcfReturnResult.resultMessage));
                    return null;
                }
                SendTip(fix.FixtureID, Log.Leaver.CommandResult, string.Format("从MES获取工步文件路径为: {0}", fileSetting.FilePath));
                //from ifactory 
                Common.StepAtlPrt atlPrt = new Common.StepAtlPrt();
                // Only the first device in fix.ListDevID is checked and used for ATL parameters.
                // An empty list throws here, and the catch returns null.
                ushort dev = (ushort)fix.ListDevID[0];
                if (null == _client.LookForDev(DeviceType, dev))
                {
                    fix.Errorr = string.Format(Resource1.IFactory1Send15, dev);
                    //异常
                    SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, fix.Errorr);
                    return null;
                }
                Common.StepAtlPrt formationAtl;
                Common.StepAtlPrt agingAtl;
                string strAtlXml;
                // LoadAtlPrt supplies both the formation and the aging parameter sets; on false
                // this method returns null without a tip of its own.
                if (!LoadAtlPrt(fix, dev, out formationAtl, out agingAtl, out strAtlXml))
                {
                    return null;
                }
                //加分容老化工序 begin
                if (IsFormation(fix))
                {
                    atlPrt = formationAtl;
                }
                else
                {
                    atlPrt = agingAtl;
                }
                string strFileXml = "";
                if (fileSetting.FilePathType == Bramedor.BTS.Service.FilePathType.Url)
                {
                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        string fileUrl = fileSetting.FilePath;
                        try
                        {
                            string strCurrDir = string.Format("{0}\\fileUrl\\{1}", Environment.CurrentDirectory, fix.FixtureID);
                            DirectoryInfo theFolder = new DirectoryInfo(strCurrDir);
                            // Create does nothing when the folder already exists, so repeated
                            // calls for the same fixture reuse it.
                            theFolder.Create();
                            strFileXml = strCurrDir + "\\" + Path.GetFileName(fileUrl);
                            client.DownloadFile(fileUrl, strFileXml);
                        }
                        catch
                        {
                            // If the failure happens before strFileXml is assigned, the tip shows
                            // an empty target path.
                            SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, string.Format("下载从调度获取的fileUrl:{0}文件,保存到:{1}失败", fileUrl, strFileXml));
                            return null;
                        }

                    }

                }
                else
                {
                    // Any non-URL path type is used unchanged as a file path.
                    strFileXml = fileSetting.FilePath;
                }

                // The XML is loaded with the system byte-code path. A null result means the load
                // failed, and XmlStep.ErrCode is appended to the error text.
                Step step = new XmlStep().LoadFile(strFileXml, _sysConfig.sysSet.ByteCodePath);


                if (null == step)
                {
                    fix.Errorr = string.Format(Resource1.IFactory1Send25 + ":" + XmlStep.ErrCode, strFileXml);
                    SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, fix.Errorr);
                    return null;
                }
                {
                    string strXmlName = Path.GetFileName(strFileXml);
                    // Only the file name, without its folder, is kept on the step.
                    step.StepFileName = strXmlName;
                }
                step.IsRetest = fix.Retest;
                // Whole-device parameters are merged only for device types that come before
                // MINICELL in the enum.
                if (_devType < Common.DevType.type.MINICELL)
                {
                    step.MergeWholePrt(_sysConfig.sysSet);
                }
                //merge atl parameter
                if (null != step.AtlPrt)
                {
                    // Parameters carried in the step file are merged first and the device's
                    // formation or aging set second, so the device set is applied last.
                    step.MergeAtlPrt(step.AtlPrt.Atl, _sysConfig.sysSet);
                }
                step.MergeAtlPrt(atlPrt.Atl, _sysConfig.sysSet);
                return step;
            }
            catch (Exception ex)
            {
                // Any exception, including an index error on ListDevID, is logged and returns
                // null.
                LogFile.LogHit(string.Format("GetStepByWcf()Exception:{0}", ex.ToString()));
                return null;
            }

        }

        /// <param name="fix"></param>
        /// <returns></returns>
        bool GetChlStatusByWCF(FixtureStatus fix, ref Dictionary<int, Bramedor.BTS.Service.ChannelStatus> dicChannelStatus)
        {
            // Fills dicChannelStatus with an enable state per channel number for fix.TrayCode. It
            // returns true only on a Success result code and false on a failure code or an
            // exception.
            try
            {
                WCFManager.IWCSInterface.WcfReturnResult wcfReturnResult = new WCFManager.IWCSInterface.WcfReturnResult();
                scanner = new WCFManager.IWCSInterface(_config.WCFBatteryServiceAddress);
                using (new FuncTime("GetChlStatusByWCF()", 10, true))
                {
                    if (_config.DebugMode)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.LEG_CONTROLLER, "模拟调度获取锁定通道");
                        wcfReturnResult.resultCode = WCFManager.IWCSInterface.ResultCodeType.Success;
                        dicChannelStatus = new Dictionary<int, Bramedor.BTS.Service.ChannelStatus>();
                        int totalChlCount = Config.TotalChlCountEachFix;
                        for (int i = 0; i < totalChlCount; i++)//愚人节内测版本不支持移位
                        {
                            // Simulated data disables every tenth channel, starting at the first.
                            // With 24 channels, channels 1, 11 and 21 are DISABLE and the rest are
                            // ENABLE.
                            if (i % 10 == 0)
                            {
                                dicChannelStatus[i + 1] =Bramedor.BTS.Service.ChannelStatus.DISABLE;
                            }
                            else
                            {
                                dicChannelStatus[i + 1] = Bramedor.BTS.Service.ChannelStatus.ENABLE;
                            }
                        }
                    }
                    else
                    {
                        // In live mode the service fills the dictionary through ref.
                        wcfReturnResult = scanner.ChannelStatusWithBatmesResult(fix.TrayCode, ref dicChannelStatus, _config.WCFDispatchServiceAddress, _config.TransferMode);
                    }
                }
                if (_config.IsPrintInterfaInfo)
                {
                    LogFile.LogHit(string.Format("调用ChannelStatusWithBatmesResult接口返回的dicChannelStatus为{0}", Newtonsoft.Json.JsonConvert.SerializeObject(dicChannelStatus)));
                }
                if (wcfReturnResult.resultCode != WCFManager.IWCSInterface.ResultCodeType.Success)
                {
                    SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, string.Format(Resource2.Minicell2LogDPT1, wcfReturnResult.resultCode, wcfReturnResult.resultMessage));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("GetChlStatusByWCF()Exception:{0}", ex.ToString()));
                return false;

            }
        }

        /// <summary>
        /// 根据不需要启动的通道，删除条码
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        bool DelectNoChlStatusXjtn(FixtureStatus fix)
        {
            // Only cavity (型腔) start mode checks channel states; every other mode returns true
            // without calling the service or touching barcodes.
            if (StartModee != Common.SystemSet.StartMode.型腔)
            {
                return true;
            }
            Dictionary<int, Bramedor.BTS.Service.ChannelStatus> dicChannelStatus = new Dictionary<int, Bramedor.BTS.Service.ChannelStatus>();
            // A failed status query returns false here, before any barcode is deleted.
            if (!GetChlStatusByWCF(fix, ref dicChannelStatus))
            {
                return false;
            }
            // GetChlConfig takes a zero-based fixture index, hence FixtureID - 1. Configured
            // channel iChl is looked up under key iChl + 1 in the status map.
            List<FixtureConfig> fixConfigs = _config.GetChlConfig(fix.FixtureID - 1);
            List<int> listNotStartRang = new List<int>();
            for (int iChl = 0; iChl < fixConfigs.Count; iChl++)
            {
                // Channels missing from the status map keep their barcodes; only a state other
                // than ENABLE removes one. With the simulated 24-channel data this deletes
                // channels 1, 11 and 21, and the tip lists "1,11,21".
                if (dicChannelStatus.ContainsKey(iChl + 1) && (Bramedor.BTS.Service.ChannelStatus.ENABLE != dicChannelStatus[iChl + 1]))
                {
                    DeleteBarcode(fix, fixConfigs[iChl]);
                    listNotStartRang.Add(iChl + 1);
                }
            }
            if (listNotStartRang.Count > 0)
            {
                SendTip(fix.FixtureID, Log.Leaver.CommandResult, string.Format("从调度获取不需要启动的通道:{0}", string.Join(",",listNotStartRang)));
            }
            else
            {
                SendTip(fix.FixtureID, Log.Leaver.CommandResult, string.Format("从调度获取不需要启动的通道:无"));
            }
            return true;
        }

        /// <summary>
        /// 上抛调度的测试完成数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool UpdateResultToWCFXjtn(FixtureStatus fix)
        {
            // Packs fix.XjExportData into one TestResult keyed by channel and sends it to the
            // dispatch service. It returns true only on Success, and false on a failure code or
            // any exception.
            try
            {
                Bramedor.BTS.Service.TestResult testResult = new Bramedor.BTS.Service.TestResult();
                // The fixture ID, as text, is sent as the cell identifier.
                testResult.Cell = fix.FixtureID.ToString();
                testResult.Ops = fix.Ops;
                testResult.TrayCode = fix.TrayCode;
                Dictionary<int, Bramedor.BTS.Service.ChannelResult> dicChannelResults=new Dictionary<int,Bramedor.BTS.Service.ChannelResult>();
                foreach (var item in fix.XjExportData)
		        {
                    Bramedor.BTS.Service.ChannelResult cellResult = new Bramedor.BTS.Service.ChannelResult();
                    cellResult.Location = item.strdevID_unitID_chlID;
                    // Convert.ToDateTime parses the stored time text. Text it cannot parse throws,
                    // which ends the upload through the catch with false.
                    cellResult.StartTime = Convert.ToDateTime(item.startTime);
                    cellResult.OverTime = Convert.ToDateTime(item.endTime);
                    // Current, voltages and capacity are multiplied by 1000 and cast to int, which
                    // cuts toward zero: a sort voltage of 3.65437 becomes 3654. DCR is sent as a
                    // decimal with no scaling.
                    cellResult.StopCurrent =(int)(item.limitCurr*1000);
                    cellResult.Dcir = (decimal)item.dcr;
                    cellResult.BatteryCode = item.barCode;
                    cellResult.V1 = (int)(item.sortVolt * 1000);
                    cellResult.StopVol = (int)(item.cutoffVolt*1000);
                    cellResult.StopCap = (int)(item.capacity * 1000);

                    // Keys are ItemChlIndex + 1, so index 0 becomes channel 1; a repeated index
                    // overwrites the earlier entry.
                    dicChannelResults[item.ItemChlIndex+1] = cellResult; 
		        }
                testResult.ChannelResult = dicChannelResults;
                string strData = Newtonsoft.Json.JsonConvert.SerializeObject(testResult); 
                // The payload is logged before the mode check, so it is logged in debug mode too.
                LogFile.LogHit(string.Format("上抛调度的测试完成数据:{0}", strData));
                WCFManager.IWCSInterface.WcfReturnResult wcfReturnResult = new WCFManager.IWCSInterface.WcfReturnResult();
                scanner = new WCFManager.IWCSInterface(_config.WCFBatteryServiceAddress);
                using (new FuncTime("UpdateResultToWCFXjtn()"))
                {
                    if (_config.DebugMode)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.LEG_CONTROLLER, "模拟上抛调度的测试完成数据");
                        wcfReturnResult.resultCode = WCFManager.IWCSInterface.ResultCodeType.Success;
                    }
                    else
                    {
                        // In debug mode this call is skipped and Success is assumed.
                        wcfReturnResult = scanner.fnGetFinishTest(testResult, _config.WCFDispatchServiceAddress, _config.TransferMode);
                    }
                }
                if (wcfReturnResult.resultCode != WCFManager.IWCSInterface.ResultCodeType.Success)
                {
                    SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, string.Format(Resource2.Minicell2LogDPT1, wcfReturnResult.resultCode, wcfReturnResult.resultMessage));
                    return false;
                }
                SendTip(fix.FixtureID, Log.Leaver.CommandResult, "上抛结果至调度成功");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("UpdateResultToWCFXjtn()Exception:{0}", ex.ToString()));
                return false;

            }
        }



        /// <summary>
        /// Wraps _ListDCRData. TakeDFDReqData appends to it during by-time exports, so it must be
        /// non-null before those run.
        /// </summary>
        public List<DFDdcrExportByTime> ListDCRData
        {

            get { return _ListDCRData; }


            set { _ListDCRData = value; }
        }
        /// <summary>
        /// 导出DCR数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public void ExportDfdDcr2Ch(FixtureStatus fix, FixtureStatus fixData, bool bExportByTime)
        {
            // Runs one DCR export for fix: it resets the current-test map, gathers data, takes
            // results under TakeDFDReqDataLock, clears the map and writes the workbook. An
            // exception sets fix.Errorr, shows it and increments fix.ExportErrCnt.
            try
            {

                // A fresh map is assigned so each export starts from an empty current-test map.
                NDCDATA.TestNdcData = new Dictionary<int, Informationone>();
                //获取需要导出的数据
                using (new FuncTime("GetTheDataExported"))
                {

                    if (!GetTheDataExported(fix))
                    {
                        // When gathering fails the method returns quietly, leaving ExportErrCnt
                        // and Exported unchanged.
                        return;
                    }
                }
                using (new FuncTime("TakeTheReqData"))
                {
                    TakeDFDReqDataLock(fix, false);
                }
                
                // The map is emptied after the results have been taken and before the workbook is
                // written.
                NDCDATA.TestNdcData.Clear();
                DfdExportResult(fix);

            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format("夹具{0} ExportDfdDcir2Ch函数异常消息{1}", fix.FixtureID, ex.Message);
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, fix.Errorr);
                fix.ExportErrCnt++;
            }

        }
        /// <summary>
        /// 获取导出的数据，
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="bExportByTome"></param>
        /// <returns></returns>
        public void TakeDFDReqData(FixtureStatus fix, bool bExportByTome)
        {
            // Builds one DFDdcrExport per channel in AllDFDdcrExport, from historical data when
            // bExportByTome is true and from current test data otherwise. Charge and discharge DCR
            // each come from two sample points and are judged OK or NG. Exceptions are only
            // logged, so a failure partway leaves AllDFDdcrExport partly filled.
            try
            {
                double upVal = 0;
                double downVal = 0;
                double HighDCR_upVal = 0;
                double HighDCR_downVal = 0;
                // AllDFDdcrExport is replaced, not appended to, on each call.
                AllDFDdcrExport = new Dictionary<int, DFDdcrExport>();
                Dictionary<int, Informationone> dicTestDataalldcrdata = new Dictionary<int, Informationone>();
                //导出前先清空结果队列里的值,实时数据时不清空
                if (!bExportByTome)
                {
                    // Time-based exports keep the existing result list.
                    fix.ListTestResult.Clear();
                }

                LogFile.LogHit("导出所有的基础数据");
                //开启内阻判定后添加 可以通过配置文件读到相关设置（原始数据不判定）
                if (_config.bIsBTSjudgeBar)
                {
                    // Each BTSjudg entry holds two limits as text: a value passes when it is >=
                    // element 0 and <= element 1. double.Parse throws on non-numeric text, which
                    // ends the method in the catch.
                    upVal = double.Parse(_config.BTSjudg[BTSJudgOKNG.BTSJudgOKNG.type.JudgUpValChargeDCIR][0]);
                    downVal = double.Parse(_config.BTSjudg[BTSJudgOKNG.BTSJudgOKNG.type.JudgUpValChargeDCIR][1]);
                    HighDCR_upVal = double.Parse(_config.BTSjudg[BTSJudgOKNG.BTSJudgOKNG.type.JudgUpValDisChargeDCIR][0]);
                    HighDCR_downVal = double.Parse(_config.BTSjudg[BTSJudgOKNG.BTSJudgOKNG.type.JudgUpValDisChargeDCIR][1]);
                }
                else
                {
                    // With judging off, the range spans every finite double, so every computed DCR
                    // is judged OK.
                    upVal = HighDCR_upVal = double.MinValue;
                    downVal = HighDCR_downVal = double.MaxValue;
                }
                if (bExportByTome)
                {
                    // The dictionary reference is assigned, so the loop reads the shared
                    // historical or current-test map directly.
                    dicTestDataalldcrdata = NDCDATA.HisNdcData;
                }
                else
                {
                    dicTestDataalldcrdata = NDCDATA.TestNdcData;
                }
                foreach (var item in dicTestDataalldcrdata)
                {
                    DFDdcrExport dfddcr;
                    dfddcr = new DFDdcrExport();
                    DFDdcrExportByTime dcrexportbytime;
                    dcrexportbytime = new DFDdcrExportByTime();

                    dfddcr.BraCode = item.Value.Barcode;
                    dfddcr.DevChl = string.Format("{0}_{1}_{2}", item.Value._devID, item.Value._unitID, item.Value._chlID);

                    double v1 = 0;
                    double v2 = 0;
                    double i1 = 0;
                    double i2 = 0;
                    // XWDGetDcrValue returns a voltage and a current through ref for each
                    // configured charge point, ChgDcrV1 and ChgDcrV2.
                    XWDGetDcrValue(item.Value.Onechndcdata, item.Key, _config.ChgDcrV1, ref v1, ref i1);
                    XWDGetDcrValue(item.Value.Onechndcdata, item.Key, _config.ChgDcrV2, ref v2, ref i2);
                    // DCR is |ΔV / ΔI| × 1000; for example, v1 3.60, v2 3.50, i1 1.0 and i2 2.0
                    // give |0.10 / -1.0| × 1000 = 100. Equal currents would divide by zero, so the
                    // single current is used instead, giving |0.10 / 1.0| × 1000 = 100. Two zero
                    // currents give 0.
                    if (i1 == i2)
                    {
                        if (i1 == 0)
                        {
                            dfddcr.ChgDcr = 0;
                        }
                        else
                        {
                            dfddcr.ChgDcr = Math.Abs(((v1 - v2) / i1)) * 1000;
                        }
                    }
                    else
                    {
                        dfddcr.ChgDcr = (Math.Abs(((v1 - v2) / (i1 - i2)))) * 1000;
                    }
                    //将内阻与配置文件数值进行对比 在范围内设置OK 否则设置NG 
                    if (dfddcr.ChgDcr >= upVal && dfddcr.ChgDcr <= downVal)
                    {
                        dfddcr.ChgResult = _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK].ToString();
                    }
                    else
                    {
                        dfddcr.ChgResult = _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG].ToString();
                    }

                    // The same variables are reused for the discharge points DcrV1 and DcrV2,
                    // which are judged against the discharge limits.
                    XWDGetDcrValue(item.Value.Onechndcdata, item.Key, _config.DcrV1, ref v1, ref i1);
                    XWDGetDcrValue(item.Value.Onechndcdata, item.Key, _config.DcrV2, ref v2, ref i2);
                    if (i1 == i2)
                    {
                        if (i1 == 0)
                        {
                            dfddcr.DChgDcr = 0;
                        }
                        else
                        {
                            dfddcr.DChgDcr = Math.Abs(((v1 - v2) / i1)) * 1000;
                        }
                    }
                    else
                    {
                        dfddcr.DChgDcr = (Math.Abs(((v1 - v2) / (i1 - i2)))) * 1000;
                    }
                    if (dfddcr.DChgDcr >= HighDCR_upVal && dfddcr.DChgDcr <= HighDCR_downVal)
                    {
                        dfddcr.DChgResult = _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK].ToString();
                    }
                    else
                    {
                        dfddcr.DChgResult = _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG].ToString();
                    }

                    if (bExportByTome)
                    {
                        // By-time exports also append a row to ListDCRData with the channel's
                        // stored DFD values and the discharge DCR.
                        dcrexportbytime.BarCode = item.Value.Barcode;
                        dcrexportbytime.StartTime = item.Value.DFDExportData.StartTime;
                        dcrexportbytime.EndTime = item.Value.DFDExportData.EndTime;
                        dcrexportbytime.StartVol = item.Value.DFDExportData.StartVol;
                        dcrexportbytime.EndVol = item.Value.DFDExportData.EndVol;
                        dcrexportbytime.Cap = item.Value.DFDExportData.Cap;
                        dcrexportbytime.Current = item.Value.DFDExportData.Current;
                        dcrexportbytime.DChgDcr = dfddcr.DChgDcr;
                        ListDCRData.Add(dcrexportbytime);
                    }

                    // The time of the last sample; a channel with no samples is exported without one.
                    if (item.Value.Onechndcdata.Count > 0)
                    {
                        // The time of the last sample is taken only when the channel has samples;
                        // the existing comment covers the empty case.
                        dfddcr.AbsTime = item.Value.Onechndcdata[item.Value.Onechndcdata.Count - 1].AbsTime;
                    }

                   // Add would throw on a repeated key, but the keys come from a dictionary, so
                   // each channel appears once.
                   AllDFDdcrExport.Add(item.Key, dfddcr);
                   FormationResult formationResult = new FormationResult();
                   formationResult.ChlNo = item.Key;
                   formationResult.strBarcode = item.Value.Barcode;
                   // The result code is the discharge judgement parsed as an integer, so
                   // DicJudgResults must map OK and NG to numeric text. Otherwise int.Parse throws
                   // after this channel is added to AllDFDdcrExport, and the remaining channels
                   // are skipped.
                   formationResult.TestResult = int.Parse(dfddcr.DChgResult);
                   if (!bExportByTome)
                   {
                       fix.ListTestResult.Add(formationResult);
                   }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("TakeDFDReqData函数异常消息{0}", ex.Message));
            }
        }

        /// <summary>
        /// 小交通DFD格式导出结果数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public void DfdExportResult(FixtureStatus fix)
        {
            // Writes the workbook to <BackUpPath>\<FormationName>.xlsx: it creates the folder if
            // needed, builds the styled workbook, adds sheet 0 and saves. Success resets
            // ExportErrCnt and sets fix.Exported; any exception records the error and increments
            // ExportErrCnt.
            try
            {
                GetSartTime(fix);


                LogFile.LogHit("导出结果数据");//
                //备份以及生成的Excel文件路径
                string strbackuppath = string.Format("{0}\\{1}.xlsx", Config.BackUpPath, fix.FormationName);
                //检查路径是否存在，不存在就创建
                if (!System.IO.Directory.Exists(this.Config.BackUpPath))
                {
                    System.IO.Directory.CreateDirectory(this.Config.BackUpPath);
                }
                using (new FuncTime("Export"))
                {
                    // The path always ends in .xlsx, the only extension GetWorkbook accepts.
                    NPOI.SS.UserModel.IWorkbook wookbook = GetWorkbook(strbackuppath);

                    // Sheet index 0 selects the DFD title set and column widths; the returned bool
                    // is not checked.
                    SetSingleWorksheet(wookbook,0);
                    using(new FuncTime("SaveExcel"))
                    {
                        // Titles and cells are not placed into the sheet beforehand; they come
                        // from the OnWriteSheet handler attached in SetSingleWorksheet.
                        SaveExcel(wookbook, strbackuppath);
                    }
                }
                SendTip(fix.FixtureID, Log.Leaver.CommandResult, Resource.Export0Send2);
                fix.ExportErrCnt = 0;
                fix.Exported = true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format("夹具{0} DfdExportResult函数异常消息{1}", fix.FixtureID, ex.Message);
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.LEG_CATL_BARSCANNER, fix.Errorr);
                fix.ExportErrCnt++;
            }
        }
        #endregion //小交通

        #region Npoi 导出Excel 

        /// <summary>
        /// 获取导出excel包
        /// </summary>
        /// <param name="strPath">Excel路径</param>
        public NPOI.SS.UserModel.IWorkbook GetWorkbook(string strPath)
        {
            // Creates an empty XSSF workbook when the extension is .xlsx in any letter case, since
            // it is lowered first. It registers cell styles and keeps their indices in fields such
            // as _headStyle for use when cells are written. Any other extension logs an error and
            // returns null, and so does any exception.
            try
            {
                //新建excel包
                IWorkbook wookbook;
                string fileExt = Path.GetExtension(strPath).ToLower();
                if (fileExt == ".xlsx")
                {
                    // The document properties are fixed text written into the package metadata and
                    // do not depend on the test data.
                    wookbook = new XSSFWorkbook();
                    ((XSSFWorkbook)wookbook).GetProperties().ExtendedProperties.GetUnderlyingProperties().Application = "NDCTest";
                    ((XSSFWorkbook)wookbook).GetProperties().ExtendedProperties.GetUnderlyingProperties().Company = "ExampleVendor";
                    ((XSSFWorkbook)wookbook).Package.GetPackageProperties().SetCreatorProperty("tester");
                    ((XSSFWorkbook)wookbook).Package.GetPackageProperties().SetDescriptionProperty("描述信息");
                    ((XSSFWorkbook)wookbook).Package.GetPackageProperties().SetTitleProperty("标题信息");
                    ((XSSFWorkbook)wookbook).Package.GetPackageProperties().SetSubjectProperty("主题信息");
                    ((XSSFWorkbook)wookbook).Package.GetPackageProperties().SetLastModifiedByProperty("最后保存者信息");
                    ((XSSFWorkbook)wookbook).Package.GetPackageProperties().SetVersionProperty("版本号");
                    ((XSSFWorkbook)wookbook).Package.GetPackageProperties().SetCategoryProperty("类别");
                    ((XSSFWorkbook)wookbook).Package.GetPackageProperties().SetContentStatusProperty("内容状态");
                    
                }
                
                else
                {
                    Common.LogFile.LogErr(string.Format("文件格式错误:{0}",fileExt));
                    wookbook = null;
                }
                // Only the .xlsx branch produces a workbook, which is why the casts to
                // XSSFWorkbook below hold.
                if (wookbook == null)
                {
                    return null;
                }

               
                //设置Excel样式
                StylesTable stylesheet = ((XSSFWorkbook)wookbook).GetStylesSource();

                // Each style is built, added with PutStyle, and only the returned index is stored.
                // Those indices belong to this workbook's style table.
                XSSFCellStyle SdataCellStyle = (XSSFCellStyle)stylesheet.CreateCellStyle();
                IDataFormat df = wookbook.CreateDataFormat();
                SdataCellStyle.DataFormat = df.GetFormat("yyyy-mm-dd hh:mm:ss");

                // The date-time style for timestamp cells.
                _DateTimeStyle = (uint)stylesheet.PutStyle(SdataCellStyle);//

                SdataCellStyle = (XSSFCellStyle)stylesheet.CreateCellStyle();
                // A four-decimal number format added to the style table by its format string.
                SdataCellStyle.DataFormat = (short)stylesheet.PutNumberFormat("0.0000");

                _DoubleStyle1 = (uint)stylesheet.PutStyle(SdataCellStyle);//

                // GetStylesSource is called again on the same workbook, so _DoubleStyle2 goes into
                // the same style table as the other styles.
                StylesTable stylesheet2 = ((XSSFWorkbook)wookbook).GetStylesSource();
                var doubleStyle = (XSSFCellStyle)stylesheet2.CreateCellStyle();
                
                // The "0.0" format is looked up among the built-in formats by its format string.
                doubleStyle.SetDataFormat(HSSFDataFormat.GetBuiltinFormat("0.0"));


                _DoubleStyle2 = (uint)stylesheet2.PutStyle(doubleStyle);//
                //表头列样式1
                XSSFCellStyle headStyle = (XSSFCellStyle)stylesheet.CreateCellStyle();
                //横向居中
                headStyle.Alignment = HorizontalAlignment.Center;
                //背景颜色灰色
                headStyle.FillForegroundColor = 22; //灰25%
                // The solid fill pattern is what makes the foreground colour show as the cell
                // background.
                headStyle.FillPattern = FillPattern.SolidForeground;
                //字体设置
                IFont font1 = wookbook.CreateFont();
                // The header font is 11 pt bold 宋体.
                font1.FontHeightInPoints = 11;
                font1.Boldweight = (short)FontBoldWeight.Bold;
                font1.FontName = "宋体";
                headStyle.SetFont(font1);
                _headStyle = (uint)stylesheet.PutStyle(headStyle);//


                //仿品
                XSSFCellStyle headStyleno = (XSSFCellStyle)stylesheet.CreateCellStyle();
                //横向居中
                headStyleno.Alignment = HorizontalAlignment.Center;
                //背景颜色紫色
                headStyleno.FillForegroundColor = 43; //紫色20%
                //字体设置
                IFont fontno = wookbook.CreateFont();
                // Same font settings as the grey header, in a separate font object added to the
                // workbook.
                fontno.FontHeightInPoints = 11;
                fontno.Boldweight = (short)FontBoldWeight.Bold;
                fontno.FontName = "宋体";
                headStyleno.SetFont(fontno);
                _headStyleno = (uint)stylesheet.PutStyle(headStyleno);//




                //数据样式
                XSSFCellStyle dataCellStyle = (XSSFCellStyle)stylesheet.CreateCellStyle();
                //字体设置
                IFont font2 = wookbook.CreateFont();
                // The data font is 9 pt 宋体, not bold.
                font2.FontHeightInPoints = 9;
                font2.FontName = "宋体";
                dataCellStyle.SetFont(font2);
                _default = (uint)stylesheet.PutStyle(dataCellStyle);//

                
                XSSFCellStyle dataCellStyle3 = (XSSFCellStyle)stylesheet.CreateCellStyle();
                // This style sets right alignment only, with no font or number format.
                dataCellStyle3.Alignment = HorizontalAlignment.Right;
                _rightside = (uint)stylesheet.PutStyle(dataCellStyle3);
                return wookbook;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetWorkbook异常：{0}",ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 设置excel文件
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="iSheetCount">sheet个数</param>
        /// <returns>是否成功</returns>
        public bool SetWorksheet(IWorkbook workbook, int iSheetCount)
        {
            // Adds sheets 0 to iSheetCount - 1 in order. Each SetSingleWorksheet result is
            // ignored, so true only means no exception escaped; a count of zero or less adds
            // nothing and returns true.
            try
            {
                for (int i = 0; i < iSheetCount; i++)
                {
                    SetSingleWorksheet(workbook, i);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SetWorksheet异常：{0}", ex.ToString()));
                return false;
            }
            
        }

        /// <summary>
        /// 设置单个excel文件
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="iSheetIndex">sheet个数</param>
        /// <param name="SheetName">sheetname</param>
        /// <returns>是否成功</returns>
        public bool SetSingleWorksheet(IWorkbook workbook, int iSheetIndex, string SheetName = "")
        {
            try
            {
                // CreateSheet appends a sheet, while SetSheetName addresses a sheet by
                // iSheetIndex. Sheets must therefore be created in index order (0, 1, …) for the
                // name to land on the new sheet.
                XSSFSheet sheet = workbook.CreateSheet() as XSSFSheet;
                string strSheetName = SheetName;
                if (string.IsNullOrWhiteSpace(SheetName))
                {
                    // A blank name becomes "sheet" plus the one-based index, so index 0 gives
                    // "sheet1".
                    strSheetName = string.Format("sheet{0}", iSheetIndex + 1);
                }
                workbook.SetSheetName(iSheetIndex, strSheetName);
                if (sheet == null)
                {
                    LogFile.LogErr("sheet in null");
                    return false;
                }
                CT_SheetData sheetData = sheet.GetCTWorksheet().sheetData;
                // The sheet data records its name and sheet, so the OnWriteSheet event can tell
                // the handler which sheet is being written.
                sheetData.IsSimple = true;
                sheetData.SheetName = sheet.SheetName;
                sheetData.Sheet = sheet;
                IRow cellCur = sheet.CreateRow(0);
                // Row 0 and its first cell are created up front, and the cell is kept in the
                // shared _cell field.
                _cell = cellCur.CreateCell(0) as XSSFCell;
                // The handler writes the title row and the data cells when this sheet data is
                // written.
                sheetData.OnWriteSheet += SheetIndexData_OnWriteSheet;

                // Column widths are chosen by sheet index, just as titles are; indices other than
                // 0 and 1 get an empty list.
                List<int> listColWidth = GetSheetColumnWidth(iSheetIndex);
                SetSheetColumnWidth(sheet, listColWidth);


                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SetWorksheet异常：{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 设置SheetIndexData超过小指针大小的数据（可属于数据量多余200R）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e"></param>
        public void SheetIndexData_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                // One handler serves every sheet, with e.SheetIndex choosing the title set; the
                // title row is written before the data cells.
                int iSheetIndex = e.SheetIndex;
                List<string> listTitle = new List<string>();
                using (new FuncTime(string.Format("Sheet{0}Data_OnWriteSheet", e.SheetIndex)))
                {
                    listTitle = GetSheetTitle(iSheetIndex);
                    SetSheetTitle(e, listTitle);
                    SetSheetCell(e);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged with the sheet index and not rethrown to the writer.
                LogFile.LogErr(string.Format("Sheet{0} SheetNumData_OnWriteSheet异常：{1}", e.SheetIndex, ex.ToString()));
            }
        }

        /// <summary>
        /// 获取sheet标题
        /// </summary>
        /// <param name="iSheetIndex">sheet编号iSheetIndex</param>
        /// <returns>sheet标题</returns>
        public List<string> GetSheetTitle(int iSheetIndex)
        {
            List<string> listReturnTitle = new List<string>();
            try
            {
                // Index 0 gives the DFD titles and index 1 the list from GetSheet2Title; any other
                // index gives an empty list.
                switch (iSheetIndex)
                {
                    case 0:
                        listReturnTitle = GetSheet1Title();
                        break;
                    case 1:
                        listReturnTitle = GetSheet2Title();
                        break;
                    default:
                        break;
                }
                return listReturnTitle;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetSheetTitle异常：{0}", ex.ToString()));
                return listReturnTitle;
            }
        }

        /// <summary>
        /// 设置单sheet头数据
        /// </summary>
        /// <param name="e"></param>
        /// <param name="listTitle">sheet标题</param>
        public void SetSheetTitle(CT_SheetData.EventWriteSheet e, List<string> listTitle)
        {
            try
            {
                // Titles go in row 0, and AddRowHead and AddRowTail must enclose the cells of a
                // row in the stream.
                AddRowHead(e.stream, 0);
                for (int i = 0; i < listTitle.Count(); i++)
                {
                    // 利用内部类 CT_Cell 可以灵活地设置 t类型 v值
                    CT_Cell c = GetCellValue(listTitle[i]);
                    // Column i gets title i with the header style index registered by GetWorkbook,
                    // so GetWorkbook must have run on this workbook first.
                    AddCell(e.stream, 0, i, c.v, c.t, _headStyle);
                }

                AddRowTail(e.stream);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SetSheetTitle异常：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 获取sheet1Title
        /// </summary>
        /// <returns></returns>
        public List<string> GetSheet1Title()
        {
            List<string> listSheet1Title = new List<string>();
            try
            {

                SheetTitleType[] listTitleType = null;
                #region



                // Only DFD start mode selects a title set; Text turns each title type into its
                // column heading.
                if (StartModee == Common.SystemSet.StartMode.DFD)
                {
                    listTitleType = DfdSheetTitle;
                }

                #endregion
                foreach (SheetTitleType item in listTitleType)
                {
                    listSheet1Title.Add(Text(item));
                }
                return listSheet1Title;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetSheet1Title异常：{0}", ex.ToString()));
                return listSheet1Title;
            }
        }

        /// <summary>
        /// 获取sheet2Title
        /// </summary>
        /// <returns></returns>
        public List<string> GetSheet2Title()
        {
            // Always returns an empty list, so a second sheet has no title row cells.
            List<string> listSheet2Title = new List<string>();
            try
            {
                //具体方案具体分析
                return listSheet2Title;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetSheet2Title异常：{0}", ex.ToString()));
                return listSheet2Title;
            }
        }

        public List<int> GetSheetColumnWidth(int iSheetIndex)
        {
            List<int> listColWidth = new List<int>();
            try
            {
                // Uses the same index dispatch as GetSheetTitle: index 0 goes to
                // GetSheet1ColumnWidth and index 1 to GetSheet2ColumnWidth.
                switch (iSheetIndex)
                {
                    case 0:
                        listColWidth = GetSheet1ColumnWidth();
                        break;
                    case 1:
                        listColWidth = GetSheet2ColumnWidth();
                        break;
                    default:
                        break;
                }
                return listColWidth;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetSheetColumnWidth异常：{0}", ex.ToString()));
                return listColWidth;
            }
        }
        #endregion

        #endregion
    }
}
