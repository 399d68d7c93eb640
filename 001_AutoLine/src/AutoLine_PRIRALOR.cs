/*
 * Handles one fixture's data round trip with the tray dispatch service, plus the local CSV exports
 * for this test mode. Barcodes are fetched by tray code and assigned to channels, either directly
 * by channel number or, when running without a tray, through a position table chosen by test
 * count. After a test, ExportPRIRALOR_SH checks completion and then, depending on the start mode,
 * writes either a per-step CSV built from each channel's NDC file or a DCIR CSV with OK/NG
 * judgments. PRIRALOR_fnUpdateResultToWCF collects per-channel results, adds DCIR values in the
 * no-tray mode, and uploads them. Debug mode replaces both service calls with simulated results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Network;
using Common;
using Common.Ndc;
using Common.Nda;
using static Common.Nda.Curve;
using Common.Log;
using Bramedor.BTS.Service;
using WCFManager;
using Newtonsoft.Json;
using Common.Resource;
using BTSJudgOKNG = Common.BTSJudgOKNG;
using StepType = Common.StepType;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region PRIRALOR

        /// <summary>
        /// 2025-8-18 PRIRALOR8CH 创建导出文件
        /// </summary>
        /// <returns></returns>
        private bool CreatePriralor8ChExportFile()
        {
            // Opens or reuses one daily CSV writer pair in _swPriralor8Ch and _csvPriralor8Ch, and
            // records when it was opened in _dtPriralor8Ch so later calls on the same day skip the
            // work.
            try
            {
                // Reuses the open writer while both objects exist and the last open was on today's
                // calendar date. After midnight the next call falls through and switches to a new
                // day file.
                if (_csvPriralor8Ch != null && _swPriralor8Ch != null)
                    if (DateTime.Now.Year == _dtPriralor8Ch.Year)
                        if (DateTime.Now.Month == _dtPriralor8Ch.Month)
                            if (DateTime.Now.Day == _dtPriralor8Ch.Day)
                                return true;
                // Without a backup path no file can be named, so the call fails before it touches
                // the existing writer.
                if (string.IsNullOrWhiteSpace(_config.BackUpPath))
                {
                    SendTip(0, Leaver.Error, Resource.Priralor8CH0Send11);
                    return false;
                }
                DirectoryInfo info = new DirectoryInfo(_config.BackUpPath);
                // DirectoryInfo.Create leaves an existing folder as it is, so repeated calls need
                // no existence check.
                info.Create();

                // One file per day directly under the backup path, named with a zero-padded
                // four-digit year, two-digit month and two-digit day, as in YYYYMMDD.csv.
                string strPath = _config.BackUpPath + string.Format("\\{0:D4}{1:D2}{2:D2}.csv", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                // Checked before the writer opens, because opening in append mode creates the file
                // and would hide whether a title row is still needed.
                bool exist = File.Exists(strPath);
                // The previous writer is closed first, so its file handle is released before the
                // new stream replaces it.
                if (_swPriralor8Ch != null)
                {
                    _swPriralor8Ch.Close();
                    _swPriralor8Ch = null;
                }
                // Append mode keeps rows already written to the same day's file, for example
                // before a restart.
                _swPriralor8Ch = new StreamWriter(strPath, true, Encoding.Default);
                _csvPriralor8Ch = new CsvStreamWriter();

                // Only a brand-new file gets the 14-column title row, because an existing day file
                // already has one.
                if (!exist)
                {
                    int iCol = 1;
                    _csvPriralor8Ch[1, iCol++] = "Cell条码";
                    _csvPriralor8Ch[1, iCol++] = "通道号";
                    _csvPriralor8Ch[1, iCol++] = "测试日期";
                    _csvPriralor8Ch[1, iCol++] = "开路电压(mV)";
                    _csvPriralor8Ch[1, iCol++] = "I1(mA)";
                    _csvPriralor8Ch[1, iCol++] = "放电时间(s)";
                    _csvPriralor8Ch[1, iCol++] = "V1(mV)";
                    _csvPriralor8Ch[1, iCol++] = "I2(mA)";
                    _csvPriralor8Ch[1, iCol++] = "放电时间(s)";
                    _csvPriralor8Ch[1, iCol++] = "V2(mV)";
                    _csvPriralor8Ch[1, iCol++] = "△I(mA)";
                    _csvPriralor8Ch[1, iCol++] = "△V(mV)";
                    _csvPriralor8Ch[1, iCol++] = "DCIR(mΩ)";
                    _csvPriralor8Ch[1, iCol++] = "判定结果";


                    // The title row is saved at once and the CSV object is replaced by an empty
                    // one, so the title cells are not saved again with later rows.
                    _csvPriralor8Ch.Save(_swPriralor8Ch);
                    _csvPriralor8Ch = new CsvStreamWriter();
                }
                // Set only after success. The early-return check above compares against this date.
                _dtPriralor8Ch = DateTime.Now;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(0, Leaver.Error, ex.Message);
                // Clearing the CSV object makes the first check fail on the next call, so that
                // call retries opening the file instead of reusing this state.
                _csvPriralor8Ch = null;
                return false;
            }
        }

        /// <summary>
        /// 获取NDC文件的循环累计容量和能量
        /// </summary>
        /// <param name="ndc"></param>
        /// <param name="ChargingCapacity">充电容量</param>
        /// <param name="DischargeCapacity">放电容量</param>
        /// <param name="ChargingEnergy">充电能量</param>
        /// <param name="DischargeEnergy">放电能量</param>
        private void GetCyclicAccCapEne(NdcFile ndc, out double ChargingCapacity, out double DischargeCapacity, out double ChargingEnergy, out double DischargeEnergy)
        {
            // Sums capacity and energy over runs of consecutive charge steps and over runs of
            // consecutive discharge steps of the file's first channel, keeping the figure from the
            // last sample read. Each value is cumulative within its step, so a step's last value
            // is banked into the running total when the step ID changes. All outputs start at
            // zero, so a file with no charge or no discharge samples reports zero for that side.
            ChargingCapacity = 0;
            DischargeCapacity = 0;
            ChargingEnergy = 0;
            DischargeEnergy = 0;

            // _charge remembers the direction of the last charge or discharge step. Other step
            // types leave it unchanged.
            ChargeType _charge = ChargeType.eUndef;
            double tmpC = 0;
            double tmpCumC = 0;
            double tmpED = 0;
            double tmpCumED = 0;
            uint iStep = 0;
            // Samples are read one by one through the first channel. Records are addressed from 1,
            // hence iSample + 1 in the seek.
            for (uint iSample = 0; iSample < ndc.DataCount(0, 0, 0, 0); iSample++)//读取数据
            {
                ndc.Seek(0, iSample + 1, 0, 0); //第一个通道 从第一条开始读
                // Records that fail IsOK are skipped without changing any running value.
                if (ndc.IsOK())
                {
                    int range = ndc.CurStepRange();
                    // On a step change the previous step's final value is banked. Example: charge
                    // step 1 ends at 100 mAh, and the change to a rest step banks that 100. The
                    // rest step sets tmpC to 0. Charge step 3 then reaches 40 mAh, giving
                    // ChargingCapacity 100 + 40 = 140.
                    if (iStep != ndc.StepID())
                    {
                        tmpCumC += tmpC;
                        tmpCumED += tmpED;
                    }
                    iStep = ndc.StepID();
                    StepType.type nStepType = (StepType.type)(ndc.StepType());
                    if (StepType.IsCharge(nStepType))
                    {
                        // Switching from discharge, or from the initial undefined state, to charge
                        // discards the banked total, so only the current run of charge steps is
                        // summed. The discharge branch below does the same in reverse.
                        if (ChargeType.eCharge != _charge)
                        {
                            tmpCumC = 0;
                            tmpCumED = 0;
                        }
                        _charge = ChargeType.eCharge;
                        // tmpC and tmpED hold this sample's in-step value so it can be banked when
                        // the step ends. The step's current range selects the display conversion.
                        tmpC = ToDisplayValueF(ndc.CCap(), Unit.type.mAH, range);
                        tmpED = ToDisplayValueF(ndc.CEng(), Unit.type.mWH, range);
                        ChargingCapacity = tmpCumC + ToDisplayValueF(ndc.CCap(), Unit.type.mAH, range);
                        ChargingEnergy = tmpCumED + ToDisplayValueF(ndc.CEng(), Unit.type.mWH, range);
                    }
                    else if (StepType.IsDisCharge(nStepType))
                    {
                        if (ChargeType.eDisCharge != _charge)
                        {
                            tmpCumC = 0;
                            tmpCumED = 0;
                        }
                        _charge = ChargeType.eDisCharge;
                        tmpC = ToDisplayValueF(ndc.DCap(), Unit.type.mAH, range);
                        tmpED = ToDisplayValueF(ndc.DEng(), Unit.type.mWH, range);
                        DischargeCapacity = tmpCumC + ToDisplayValueF(ndc.DCap(), Unit.type.mAH, range);
                        DischargeEnergy = tmpCumED + ToDisplayValueF(ndc.DEng(), Unit.type.mWH, range);
                    }
                    else
                    {
                        // Other step types add nothing when banked but do not reset the totals, so
                        // charge steps separated by rests still add up.
                        tmpC = 0;
                        tmpED = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 从MES上获取条码-///从MES系统获取条码
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool PRIRALORGetBarCodeFromMes(FixtureStatus fix)
        {
            // Fetches barcodes for a fixture by the tray code stored in its start info and records
            // them on the fixture. Without a tray code nothing is requested.
            if (string.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].LeftTrayCode))
            {
                SendTip(fix.FixtureID, Leaver.Error, "获取条码失败,托盘码为空"); return false;
            }
            // Channel configs for fixture N sit at index N - 1. The first channel's device ID
            // selects the progress condition, and a null condition ends the call with false.
            List<FixtureConfig> listFixconfig = _config.GetChlConfig(fix.FixtureID - 1);
            ProgressCnd cnd = GetProgressCnd(fix, listFixconfig[0].DevID);
            if (cnd == null)
                return false;
            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
            if (!string.IsNullOrWhiteSpace(_config.DicStartInfo[fix.FixtureID].LeftTrayCode))
            {
                fix.TrayCode = _config.DicStartInfo[fix.FixtureID].LeftTrayCode;
                // On failure the stored tray code is kept, so a retry queries the same tray.
                if (!PRIRALOR_MesInterFace(fix, ref listBarcode, _config.DicStartInfo[fix.FixtureID].LeftTrayCode, cnd.FixTestCount))
                {
                    return false;
                }
                // In the no-tray mode the code stays for the next run until the last row of the
                // tray is reached. In other modes one fetch consumes it.
                if (SystemSet.StartMode.UnLoadBarType == StartModee) // 无托盘模式
                {
                    if (cnd.bLastRow)
                        _config.DicStartInfo[fix.FixtureID].LeftTrayCode = string.Empty;
                }
                else
                    _config.DicStartInfo[fix.FixtureID].LeftTrayCode = string.Empty;
            }

            // Barcodes are committed to the fixture only after a successful fetch, and
            // GetBarcodeFinished marks this stage as done.
            fix.ListBarcode = listBarcode;
            fix.GetBarcodeFinished = true;
            SetFixBarcode(fix, listBarcode);
            // The tray code is also persisted under the key TrayCode followed by the fixture ID.
            WriteIni("TrayCode" + fix.FixtureID, fix.TrayCode);
            SendTip(fix.FixtureID, Leaver.Pass, string.Format("托盘号:{0}", fix.TrayCode));
            SendTip(fix.FixtureID, Leaver.Pass, "从WCF获取条码成功");
            return true;
        }

        /// <summary>
        /// 获取条码接口，按托盘号从调度获取电池条码并按通道分配
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listBarcode"></param>
        /// <param name="strTray"></param>
        /// <param name="nFixTestCount"></param>
        /// <returns></returns>
        public bool PRIRALOR_MesInterFace(FixtureStatus fix, ref List<BarcodeDefine> listBarcode, string strTray, int nFixTestCount)
        {
            // Queries the dispatch service for the batteries on a tray and appends one
            // BarcodeDefine per configured channel to listBarcode, in channel-config order. The
            // list is added to, not cleared, so callers pass a fresh list.
            Bramedor.BTS.Service.TrayInfo trayInfo = new Bramedor.BTS.Service.TrayInfo();
            IWCSInterface.WcfReturnResult wcfReturnResult = new IWCSInterface.WcfReturnResult();
            IWCSInterface iWCSInterface = new IWCSInterface(_config.WCFBatteryServiceAddress);
            using (FuncTime cs = new FuncTime("R7WCFGetBarcode", 10, true))
            {
                // 若为调试模式 则直接生成假条码
                if (_config.DebugMode)
                {
                    // Debug mode makes up one barcode per channel, keyed by channel number (Index
                    // + 1) with a timestamp and a three-digit suffix, so the rest of the flow runs
                    // without the service.
                    wcfReturnResult.resultCode = IWCSInterface.ResultCodeType.Success;
                    trayInfo.TrayCode = string.Format("VirTrayCode{0}", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    trayInfo.Batteries = new Dictionary<int, string>();
                    foreach (var item in _config.GetChlConfig(fix.FixtureID - 1))
                    {
                        trayInfo.Batteries[item.Index + 1] = string.Format("VirBarcode{0}{1:D3}", DateTime.Now.ToString("yyyyMMddHHmmss"), item.Index + 1);
                    }
                    SendTip(fix.FixtureID, Leaver.Info, "WCF模拟对接,生成假条码");
                }
                else
                {
                    // The call fills trayInfo by reference. Its result code is checked after the
                    // optional log below.
                    wcfReturnResult = iWCSInterface.TrayInfoResult(strTray, ref trayInfo, _config.WCFDispatchServiceAddress, _config.TransferMode);
                }
            }
            if (_config.IsPrintInterfaInfo)
            {
                string strLogInfo = string.Format("调用TrayBatteriesWithBatmesResult接口返回的dicTrayBatteries为{0}", JsonConvert.SerializeObject(trayInfo));
                SendTip(fix.FixtureID, Leaver.Info, strLogInfo);
            }

            // Any code other than Success stops here and leaves listBarcode untouched.
            if (wcfReturnResult.resultCode != IWCSInterface.ResultCodeType.Success)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format("错误代码:{0},错误消息:{1}", wcfReturnResult.resultCode, wcfReturnResult.resultMessage));
                return false;
            }

            if (StartModee == SystemSet.StartMode.UnLoadBarType)//无托盘模式
            {
                // nFixTestCount selects which tray positions this run covers, and it is shown to
                // the operator.
                SendTip(fix.FixtureID, Leaver.Pass, Common.Resource.Resource.LocationAddress + string.Format(": {0}", nFixTestCount));
                List<BarcodeDefine> listAllBarcode = new List<BarcodeDefine>();
                foreach (FixtureConfig chl in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    BarcodeDefine bar = new BarcodeDefine();
                    // DicBarLocation maps a test count to a list of tray keys indexed by channel.
                    // Example: if the entry for count 2 is [9, 10, ...], channel index 0 gets the
                    // battery at key 9. A missing test count, or a list shorter than the channel
                    // count, throws, and nothing in this method catches it.
                    List<int> listLocation = DicBarLocation[nFixTestCount];
                    int nKey = listLocation[chl.Index];
                    // A position with no battery gets an empty barcode, so listBarcode still holds
                    // one entry per channel.
                    if (trayInfo.Batteries.ContainsKey(nKey))
                    {
                        bar.Barcode = trayInfo.Batteries[nKey];
                    }
                    else
                    {
                        bar.Barcode = "";
                    }
                    listBarcode.Add(bar);
                }
                // ListAllBarcode keeps every battery on the tray, in the dictionary's enumeration
                // order, not just this run's positions.
                foreach (var item in trayInfo.Batteries)
                {
                    BarcodeDefine bar = new BarcodeDefine();
                    bar.Barcode = item.Value;
                    listAllBarcode.Add(bar);
                }
                fix.ListAllBarcode = listAllBarcode;
            }
            else
            {
                foreach (FixtureConfig chl in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    BarcodeDefine bar = new BarcodeDefine();
                    // With a tray, channel index i takes the battery at key i + 1, and empty
                    // barcodes fill any gaps.
                    if (trayInfo.Batteries.ContainsKey(chl.Index + 1))
                    {
                        bar.Barcode = trayInfo.Batteries[chl.Index + 1];
                    }
                    else
                    {
                        bar.Barcode = "";
                    }
                    listBarcode.Add(bar);
                }
            }
            return true;
        }

        /// <summary>
        /// 2025-8-18 PRIRALOR8CH 导出
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool ExportPRIRALOR_SH(FixtureStatus fix)
        {
            // Runs the whole post-test export for a fixture and returns false at the first failed
            // check or export. Completion checks come first, then per-channel data, then the
            // mode-specific step or DCIR export, and only then the progress check that marks the
            // fixture exported.
            try
            {
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);

                if (!CheckFormationName(fix))
                { return false; }

                // 一个夹具，要带所有通道都写完状态，才ok
                if (_config.OneZwjSomeFix && !CheckSingleFixAllChlWriteTestNote(fix, listFixtureConfig))
                {
                    // A non-zero Modee forces export even when not every channel has written its
                    // test note. The skipped check is only logged.
                    if (fix.Modee != 0)
                    {
                        LogFile.LogErr((string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID)));
                    }
                    else
                    {
                        return false;
                    }
                }

                // CheckFinsh runs in both cases, so a forced export can still stop here.
                if (!CheckFinsh(fix, listFixtureConfig))
                { return false; }

                //1、导出电芯数据
                if (!ExportEachChlDBFData(listFixtureConfig, fix))
                    return false;

                //2、单体或工步数据导出
                if (SystemSet.StartMode.EveryCycle == StartModee ||
                    SystemSet.StartMode.MixtureCycle== StartModee)
                {
                    // Both cycle-based start modes export the per-step CSV.
                    if (!ExportPRIRALORStepData(fix))
                    { return false; }
                }
                else if (StartModee == SystemSet.StartMode.UnLoadBarType)
                {
                    // The no-tray mode fills the formation results first. The DCIR CSV and its
                    // OK/NG results are made only when BTS battery judgment is enabled. Otherwise
                    // nothing is exported and the method goes on as if the stage succeeded.
                    InitFormationResult(fix, 1);
                    if(!_config.bIsBTSjudgeBar)                    
                    {
                        SendTip(fix.FixtureID, Leaver.Info, "未勾选BTS电池判断，测试结果不导出");
                    }
                    else
                    {
                        if (!ExportBYDSHDcirData(fix))
                        {
                            return false;
                        }
                    }
                }
                // Start modes other than the three named above skip the second stage. Only Export,
                // ExportDCR or ExportSOC progress counts as done, which resets ExportErrCnt and
                // sets Exported. Any other progress shows an error tip, yet the method still
                // returns true.
                if (fix.Progres != FixtureStatus.Progress.Export &&
                    fix.Progres != FixtureStatus.Progress.ExportDCR &&
                     fix.Progres != FixtureStatus.Progress.ExportSOC)//2024.9.14新增ExportSOC进度------电芯版本
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Pass, Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from any stage end here. The message is kept in fix.Errorr and the
                // full trace goes to the log.
                fix.Errorr = string.Format(Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 导出步骤数据 
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool ExportPRIRALORStepData(FixtureStatus fix)
        {
            // Builds one CSV of step statistics for every started channel of a fixture, read from
            // each channel's NDC file. It then writes the CSV through SaveToCsv and backs up NG
            // barcodes. One NdcFile object is reused, with its path replaced for each channel.
            NdcFile ndcFile = new NdcFile();
            List<BYDSHRSrepData> listPRIRALORData = new List<BYDSHRSrepData>();
            Step stepinfo = null;

            try
            {
                // bFirst makes the step plan come from the first started channel only. SaveToCsv
                // orders all rows by that plan.
                bool bFirst = true;
                
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                
                string strChlBarcode = string.Empty;
                DateTime dtStartTime = new DateTime();

                if (listFixtureConfig == null)
                {
                    return false;
                }
                string DeviceID = string.Empty;
                foreach (FixtureConfig item in listFixtureConfig)
                {
                    // Channels that were not started are skipped and get no rows.
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, item, false);
                    if (chl == null)
                    {
                        // A started channel with no matching Channel object aborts the whole
                        // export before SaveToCsv runs, so no file is written.
                        return false;
                    }
                    // 2024.9.13电芯改造
                    strChlBarcode = Common.MySql.GetBarcode(chl);
                    DeviceID = chl.DevID.ToString();

                    // A main NDC path already recorded for this channel index is used first.
                    // Otherwise the path is resolved from the channel and its test ID.
                    if (fix.DicMainNdcPath.ContainsKey(item.Index))
                    {
                        ndcFile.FilePathMain = fix.DicMainNdcPath[item.Index];
                    }
                    else
                    {
                        uint nTestID = GetTestID(fix, item);
                        string strNdc = string.Empty;
                        string headFile = string.Empty;
                        if (!GetNDCFilePath(chl, nTestID, ref strNdc, ref headFile))
                        {
                            fix.Errorr = string.Format("通道{0},获取NDC路径失败", chl.ToString());
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            return false;
                        }
                        ndcFile.FilePathMain = strNdc;
                    }
                    // An empty path means the data has not been exported yet, so results cannot be
                    // built.
                    if (string.IsNullOrWhiteSpace(ndcFile.FilePathMain))
                    {
                        fix.Errorr = "获取电池结果前，请先导出数据";
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }

                    if (!ndcFile.OpenFile(true))
                    {
                        fix.Errorr = string.Format("BTS自动判断结果，获取电池工步数据时,通道{0}打开ndc数据失败", item.Remark);
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        LogFile.LogErr(fix.Errorr);
                        return false;
                    }

                    if (bFirst)
                    {
                        stepinfo = GetStepInfo(LookForChl(fix.FixtureID, item, false));

                        bFirst = false;
                    }
                    List<TempPress> listTempPress = new List<TempPress>();
                    // Temperature and pressure samples from this file feed the end-of-step values
                    // below.
                    GetTempPress(fix, ndcFile, ref listTempPress);

                    // Positions the reader at record 1 before the statistics pass.
                    ndcFile.Seek(0, 1, 0, 0);
                    NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                    // Statistics are grouped per cycle and cover charge, discharge and rest steps,
                    // without auxiliary channels. Every step of every cycle becomes one row.
                    cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.BYCYCLE;
                    cnd.CCStep = true;
                    cnd.DCStep = true;
                    cnd.RestStep = true;
                    cnd.Aux = false;

                    List<CycleParam> listParams = ndcFile.CycleStatisticsEx(cnd);//获取当前通道的所有工步
                    // Reset for each channel. GetAddCap carries ct and dCompteCap by reference
                    // across this channel's steps, so one channel's capacity is not carried into
                    // the next.
                    double dCompteCap = 0.00;
                    ChargeType ct = ChargeType.eUndef;
                    foreach (CycleParam param in listParams)
                    {
                        foreach (StepParam step in param.ListStep)
                        {
                            BYDSHRSrepData data = new BYDSHRSrepData();
                            data.Dev = DeviceID;
                            data.Fix = fix.FixtureID.ToString();
                            data.CellNo = (item.Index + 1).ToString();

                            data.StepID = (int)step.StepID;
                            data.StepName = GetStepType(step.StepTypee);
                            // MI holds the first three characters of the barcode. A barcode
                            // shorter than three characters throws, and the catch below returns
                            // false.
                            data.MI = strChlBarcode.Substring(0, 3); 
                            data.BarCode = strChlBarcode;




                            data.StartTime = step.StartATime.ToString("yyyy/MM/dd HH:mm:ss");

                            // Voltages and currents are converted to display units and written
                            // with four decimals.
                            data.OpenVol = (SystemUnit.ToDisplayValue(step.StartVolt, Unit.UnitIndex.VOLT)).ToString("f4");
                            data.EndVol = SystemUnit.ToDisplayValue(step.EndVolt, Unit.UnitIndex.VOLT).ToString("f4"); 
                            data.EndCurrent = SystemUnit.ToDisplayValue(step.EndCurr, Unit.UnitIndex.AMPERE).ToString("f4"); 
                            data.Time = (SystemUnit.ToDisplayValue(step.TestTime, Unit.UnitIndex.S) / 60000).ToString("f4"); // 时间 毫秒 -->分钟
                            data.Cap = GetAddCap(step.StepTypee, ref ct, ref dCompteCap, step.Cap, true).ToString("f4");
                            data.Energy = SystemUnit.ToDisplayValue(step.Eng, Unit.UnitIndex.mWh).ToString("f4"); // 工步能量
                            SystemUnit.ToBaseValueStr(step.EndTemp.ToString(), Unit.UnitIndex.C);//温度没有转换自动根据用户自定义单位转换成工步文件存储的基本单位
                            // Temperature and pressure are the values CalculatedEnd reports for
                            // this step's end, parsed and rewritten as plain doubles. A
                            // non-numeric result throws into the catch.
                            data.Temp = double.Parse(CalculatedEnd(listTempPress, step, TestTempPress.Temp)).ToString();

                            data.Press = double.Parse(CalculatedEnd(listTempPress, step, TestTempPress.Press)).ToString();
                            listPRIRALORData.Add(data);
                            // Overwritten on every step, so after the loops it holds the start
                            // time of the last step of the last started channel. It names the CSV
                            // and is passed to the NG backup.
                            dtStartTime = step.StartATime;
                        }
                    }
                }
                // DeviceID likewise comes from the last started channel and appears in the file
                // name.
                SaveToCsv(fix, listPRIRALORData, dtStartTime, stepinfo, DeviceID);
                NGBarcodeBackUp(fix, dtStartTime);
                return true;
            }
            catch (Exception ex)
            {
                // The caller sees only false, and the detail is in the log.
                LogFile.LogErr("ExportPRIRALORStepData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 保存到csv文件中
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listData"></param>
        /// <param name="dtStartTime"></param>
        private void SaveToCsv(FixtureStatus fix, List<BYDSHRSrepData> listData, DateTime dtStartTime, Step stepinfo, string strDev)
        {
            // Writes the collected step rows to a CSV in the fixture's backup folder, with the
            // title row first and data from row 2.
            try
            {
                //1.创建文件夹和csv文件的绝对路径
                string strPath = CreateBYDSHExportFile(fix, dtStartTime, strDev);
                //2.创建CsvStreamWriter和写入流对象StreamWriter
                CsvStreamWriter csv = new CsvStreamWriter();
                // append is false, so rerunning the export for the same device, fixture and start
                // second replaces the file instead of adding rows.
                StreamWriter sw = new StreamWriter(strPath, false, Encoding.Default);

                // Title cells fill row 1 from column 1. The data cells below follow a fixed
                // 16-column order that ends with pressure and then temperature, so any change to
                // one needs the same change to the other.
                List<string> listTitle = GetCsvTitle112IntegratedData();
                for (int iCol = 0; iCol < listTitle.Count; iCol++)
                {
                    csv[1, iCol + 1] = listTitle[iCol];
                }
                //更新文件行数
                int iRow = 2;
                // Rows follow the order of the first channel's step list, and within one step they
                // follow channel order. Data whose StepID is not in that list is not written. A
                // null stepinfo throws here, and the catch shows a tip and throws on.
                for (int k = 0; k < stepinfo.ListStep.Count; k++)
                {
                    foreach (var item in listData)
                    {
                        // Example: with 8 started channels and a plan of 5 steps, each matched
                        // once per channel, rows 2 to 41 are written. A StepID that appears twice
                        // in the plan writes its matching rows twice.
                        if (stepinfo.ListStep[k].StepID == item.StepID)
                        {
                            int iCol = 1;
                            csv[iRow, iCol++] = item.Dev;
                            csv[iRow, iCol++] = item.Fix;
                            csv[iRow, iCol++] =item.CellNo;
                            csv[iRow, iCol++] = item.StepID.ToString();
                            csv[iRow, iCol++] = item.StepName;
                            csv[iRow, iCol++] = item.MI;//截取前三
                            csv[iRow, iCol++] = item.BarCode;
                            csv[iRow, iCol++] = item.StartTime;
                            csv[iRow, iCol++] = item.OpenVol;
                            csv[iRow, iCol++] = item.EndVol;
                            csv[iRow, iCol++] = item.EndCurrent;
                            csv[iRow, iCol++] = item.Time;
                            csv[iRow, iCol++] = item.Cap;
                            csv[iRow, iCol++] = item.Energy;
                            csv[iRow, iCol++] = item.Press;
                            csv[iRow, iCol++] = item.Temp;
                            iRow += 1;
                        }
                    }
                }
                //3.最后将csv和流写入本地文件，关闭流，内存清理
                csv.Save(sw);
                sw.Close();
                csv = new CsvStreamWriter();
                SendTip(fix.FixtureID, Leaver.Pass, Resource.Priralor8CH0Send10);
                // Exported is set only after the file is saved. An exception leaves it unchanged,
                // shows a tip and goes on to the caller, whose step-data export then fails.
                fix.Exported = true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Error, ex.ToString());
                // A bare throw keeps the original stack trace, so the caller's catch logs where
                // the failure happened.
                throw;
            }
        }

        /// <summary>
        /// 创建导出目录
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public string CreateBYDSHExportFile(FixtureStatus fix, DateTime dtStartTime, string DeviceID)
        {
            // Builds the step-CSV path BackUpPath\FixtureN\Device_Fixture_yyyyMMddHHmmss.csv and
            // creates the folder if needed. Two exports with the same device, fixture and start
            // second map to one file.
            string strFilepath = string.Empty;
            try
            {
                string strDate = string.Empty;
                string strDir = string.Empty;
                strDir = _config.BackUpPath + string.Format("\\Fixture{0}", fix.FixtureID);
                if (!Directory.Exists(strDir))
                {
                    DirectoryInfo info = new DirectoryInfo(strDir);
                    info.Create();
                }
                strDate = dtStartTime.ToString("yyyyMMddHHmmss");
                strFilepath = strDir + string.Format("\\{0}_{1}_{2}.csv", DeviceID, fix.FixtureID, strDate);
                return strFilepath;
            }
            catch (Exception ex)
            {
                // On failure the still-empty path is returned. The StreamWriter in SaveToCsv then
                // throws on the empty path, so the error surfaces there.
                LogFile.LogErr(string.Format("GetCsvPath()异常：{0}", ex.ToString()));
                return strFilepath;
            }
        }

        /// <summary>
        /// 导出DCIR数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool ExportBYDSHDcirData(FixtureStatus fix)
        {
            // Writes one DCIR CSV per fixture run, named DCIR_ followed by the fixture ID and
            // start time, under the backup path. It also rebuilds the fixture's per-channel OK/NG
            // list.
            try
            {
                SendTip(fix.FixtureID, Leaver.Pass, "开始导出DCIR数据");
                //时间戳
                DateTime dtStartTime;
                // Without a start time there is no file name, so nothing is written.
                if (!GetStartTime(fix, out dtStartTime))
                { return false; }

                CsvStreamWriter csv = new CsvStreamWriter(_config.BackUpPath + string.Format("\\DCIR_{0}_{1}.csv", fix.FixtureID, dtStartTime.ToString("yyyyMMddHHmmss")));
                csv[1, 1] = "电芯条码";
                csv[1, 2] = "通道号";
                csv[1, 3] = "测试日期";
                csv[1, 4] = "开路电压";
                csv[1, 5] = "I1(mA)";
                csv[1, 6] = "放电时间(s)";
                csv[1, 7] = "V1(mV)";
                csv[1, 8] = "I2(mA)";
                csv[1, 9] = "放电时间(s)";
                csv[1, 10] = "V2(mV)";
                csv[1, 11] = "△V";
                csv[1, 12] = "DCIR";
                csv[1, 13] = "判断结果";

                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (listFixtureConfig == null)
                {
                    return false;
                }

                // ListTestResult is rebuilt from scratch on each call, while ListDcirParams below
                // is only appended to.
                fix.ListTestResult.Clear();

                int row = 2;
                foreach (var item in listFixtureConfig)
                {
                    FormationResult ts = new FormationResult();
                    // Channels that were not started are judged NG with an empty barcode and get
                    // no CSV row, so the written rows stay contiguous.
                    if (!EliminationNoStartChl(fix, item))
                    {
                        ts.ChlNo = item.Index + 1;
                        ts.strBarcode = "";
                        ts.TestResult = _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                        fix.ListTestResult.Add(ts);
                        continue;
                    }
                    // The per-channel DCIR values and judgment come from ExportSinglePriralor8Ch,
                    // and the same object feeds both the result list and the CSV row.
                    DcrParam dp = ExportSinglePriralor8Ch(fix, item);//获取值
                    fix.ListDcirParams.Add(dp);

                    ts.ChlNo = item.Index + 1;
                    ts.strBarcode = dp.Barcode;
                    ts.TestResult = dp.Result;
                    fix.ListTestResult.Add(ts);

                    csv[row, 1] = dp.Barcode;
                    // The channel column is written as device_unit_channel, for example 1_2_5.
                    csv[row, 2] = string.Format("{0}_{1}_{2}", dp.DevID, dp.UnitID, dp.ChlID);
                    csv[row, 3] = dtStartTime.ToString("yyyy.MM.dd HH:mm:ss");
                    csv[row, 4] = dp.OpenVolt.ToString();
                    csv[row, 5] = dp.I1.ToString();
                    csv[row, 6] = dp.V1Time.ToString();
                    csv[row, 7] = dp.V1.ToString();
                    csv[row, 8] = dp.I2.ToString();
                    csv[row, 9] = dp.V2Time.ToString();
                    csv[row, 10] = dp.V2.ToString();
                    csv[row, 11] = dp.DV.ToString();
                    csv[row, 12] = dp.DCIR.ToString();
                    // Only a result equal to the configured OK text prints OK. Anything else
                    // prints NG.
                    if(dp.Result == _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK])
                    {
                        csv[row, 13] = "OK";
                    }
                    else
                    {
                        csv[row, 13] = "NG";
                    }                            
                    row += 1;
                }
                // The file is saved once after all channels. An exception from any channel skips
                // the save and returns false.
                csv.Save(false);
                SendTip(fix.FixtureID, Leaver.Pass, "导出DCIR据完成");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 2025-8-18 Priralor8Ch获取并上仰电阻测试结果
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool PRIRALOR_fnUpdateResultToWCF(FixtureStatus fix)
        {
            // Uploads the fixture's per-channel test results to the dispatch service. If WCF is
            // not enabled in the config, the method fails before building anything.
            TestResult result = new TestResult();
            IWCSInterface.WcfReturnResult wcfReturnResult = new IWCSInterface.WcfReturnResult();

            string strFileName = string.Empty;
            if (!_config.IsStartWCF)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.UnstartWCF, fix.FixtureID));
                return false;
            }

            // 上报数据
            LogFile.LogHit(string.Format("夹具{0} 导出TestResult数据 开始", fix.FixtureID));
            // Cell carries the fixture ID as text.
            result.Cell = fix.FixtureID.ToString();
            result.Ops = fix.Ops; //工序名
            result.TrayCode = fix.TrayCode;
            Dictionary<int, ChannelResult> dicChannelResult;
            // Channel results and the step file name come from GetdicChannelResult. Any failure
            // there ends the upload before the service is called.
            if (!GetdicChannelResult(fix, out dicChannelResult, out strFileName))
            {
                return false;
            }
            result.ProcessName = strFileName;
            result.ChannelResult = dicChannelResult;
            //上抛的数据              

            string strLogInfo = string.Format("上抛调度的测试数据:{0}", JsonConvert.SerializeObject(result));
            // The JSON above is always built, but it is logged only when interface printing is on.
            if (_config.IsPrintInterfaInfo)
            {
                LogFile.LogHit(strLogInfo);

            }
            IWCSInterface iWCSInterface = new IWCSInterface(_config.WCFBatteryServiceAddress);
            using (FuncTime cs = new FuncTime("R7WCFAnalyticThrow", 10, true))
            {
                // Debug mode reports success without calling the service.
                if (_config.DebugMode)
                {
                    wcfReturnResult.resultCode = IWCSInterface.ResultCodeType.Success;
                    wcfReturnResult.resultMessage = "Success";
                    SendTip(fix.FixtureID, Leaver.Info, string.Format("模拟 接口fnGetFinishTest数据上传"));
                }
                else
                {
                    wcfReturnResult = iWCSInterface.fnGetFinishTest(result, _config.WCFDispatchServiceAddress, 0);
                }
            }
            LogFile.LogHit(string.Format("{0}{1}", Resource.ConfigWcfText6, _config.WCFDispatchServiceAddress));
            // Success is judged by IsResultSuccess, unlike the barcode fetch, which compares
            // against the Success code.
            if (!iWCSInterface.IsResultSuccess(wcfReturnResult.resultCode))
            {
                SendTip(fix.FixtureID, Leaver.Error, "向调度上传测试完成数据结果失败!");
                LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource2.Minicell2LogDPT1, wcfReturnResult.resultCode, wcfReturnResult.resultMessage));
                LogFile.LogErr(String.Format(Resource2.Minicell2LogDPT1, wcfReturnResult.resultCode, wcfReturnResult.resultMessage));
                return false;
            }

            SendTip(fix.FixtureID, Leaver.Pass, string.Format("上传测试完成数据结果为. Code:{0}, Message:{1}.", wcfReturnResult.resultCode, wcfReturnResult.resultMessage));


            return true;
        }

        /// <summary>
        /// 获取上抛结果 8ch
        /// </summary>
        /// <param name="fix"></param>
        private bool GetdicChannelResult(FixtureStatus fix, out Dictionary<int, ChannelResult> dicChannelResult, out string strFileName)
        {
            // Builds the upload dictionary keyed by channel number (Index + 1), for started
            // channels only. The outputs are set first, so on failure the caller gets an empty or
            // partly filled dictionary together with false.
            dicChannelResult = new Dictionary<int, ChannelResult>();
            strFileName = string.Empty;
            try
            {
                Dictionary<int, DcrParam> dicDcirResult = new Dictionary<int, DcrParam>();
                if (StartModee == SystemSet.StartMode.UnLoadBarType)
                {
                    // DCIR values are gathered only in the no-tray mode, keyed by channel number
                    // like the result dictionary.
                    dicDcirResult = GeDCIRValue(fix);
                }
                foreach (FixtureConfig item in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, item, false);
                    if (chl == null)
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format("上抛数据失败，通道{0}不存在", item.Remark));
                        return false;
                    }

                    // 获取工步
                    Step step = Common.MySql.GetStepChlInfo(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0, -1);
                    // The step read from the local database also supplies the process name. A
                    // missing step ends the whole build.
                    if (step == null)
                    {
                        SendTip(fix.FixtureID, Leaver.Pass, "从本机数据库获取工步信息为空");
                        return false;
                    }
                    // Overwritten for each channel, so the step file name of the last started
                    // channel is the one reported.
                    strFileName = step.StepFileName;
                    uint nTestID = GetTestID(fix, item);
                    // A test ID of 0 counts as a failed lookup.
                    if (nTestID == 0)
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format("上抛数据失败，通道{0}获取测试ID失败", item.Remark));
                        return false;
                    }
                    ChannelResult result = new ChannelResult();

                    // The barcode is looked up for this test ID, so it matches the run being
                    // reported.
                    result.BatteryCode = GetBarcode(chl, nTestID);

                    // GetlistStepResult fills the step results into result, and its failure aborts
                    // all channels.
                    if (!GetlistStepResult(fix, item, chl, nTestID, step, ref result))
                    {
                        return false;
                    }
                    if (StartModee == SystemSet.StartMode.UnLoadBarType)
                    {
                        DcrParam dcirValue = new DcrParam();
                        // A channel without a DCIR entry gets the values of a new DcrParam.
                        if (dicDcirResult.ContainsKey(item.Index + 1))
                            dcirValue = dicDcirResult[item.Index + 1];
                        // V1 and V2 are truncated to whole numbers by the cast, so 3456.9 becomes
                        // 3456. DCIR keeps its fraction as a decimal.
                        result.V1 = (int)dcirValue.V1;
                        result.V2 = (int)dcirValue.V2;
                        result.Dcir = (decimal)dcirValue.DCIR;
                    }
                    dicChannelResult[item.Index + 1] = result;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception goes to the log, and the caller only sees false.
                LogFile.LogErr("GetdicChannelResult()" + ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
