/*
 * Runs one fixture's data export on a worker thread. It checks the fixture, asks each of its
 * devices to flush data, waits, and records the fixture in a shared list of exporting fixtures
 * guarded by _lockCurrExportFixID. It may then reload fixture data from history and hands the
 * fixture to one export routine chosen by StartModee. The general ExportData routine runs a fixed
 * sequence: it checks the formation name and finish flags, writes channel files and backups,
 * exports the schedule and cell-name tables under lock(this), then uploads results by project
 * type. It marks the fixture exported only when its progress is an export state.
 * CheckSingleFixAllChlWriteTestNote queries the server's MySQL tables to confirm that every
 * channel started together has a finish record.
 */
using Common;
using Common.Log;
using Common.Resource;
using Interface;
using Keyence.AutoID.SDK;
using Bramedor;

using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using ZwjList;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 导出数据

        /// <summary>
        /// The object parameter is cast with as, so a null or non-FixtureStatus argument does
        /// nothing at all, not even the cleanup in the finally block.
        /// </summary>
        public void ExportDataThread(object objFix)
        {
            FixtureStatus fix = objFix as FixtureStatus;
            if (fix != null)
            {
                try
                {
                    // Returning here still runs the finally block, so Exporting is reset and the
                    // List.Remove call has no effect because the ID was never added.
                    if (!AbnormalHints(fix))
                    {
                        return;
                    }

                    // The number shown in the tip is the fixture ID unchanged, except in
                    // BD_8CaiJian mode, where it is mapped through GetFTWFixID.
                    int sendNumber = fix.FixtureID;
                    if (StartModee == SystemSet.StartMode.BD_8CaiJian)
                    {
                        sendNumber = GetFTWFixID(fix.FixtureID);
                    }
                    SendTip(fix.FixtureID, Leaver.Export, string.Format(Resource1.Export1Send2, sendNumber));
                    // Counted on every attempt that passes AbnormalHints, before the outcome is
                    // known; nothing in this method resets it.
                    fix.FixErrorCount++;

                    // Each device ID is cast to byte for the flush request, so only IDs from 0 to
                    // 255 reach the device unchanged.
                    foreach (int devid in fix.ListDevID)
                    {
                        _client.SendFlushDf(DeviceType, (byte)devid);
                    }
                    // The pause sits between the flush requests and any reading of exported data.
                    // HLNY and WX_BB50Geli wait FTSOutputTraySuccess milliseconds, because
                    // Thread.Sleep takes milliseconds, and every other mode waits a fixed 1000 ms.
                    if (StartModee == SystemSet.StartMode.HLNY || StartModee == SystemSet.StartMode.WX_BB50Geli)
                    {
                        Thread.Sleep(FTSOutputTraySuccess);
                    }
                    else
                    {
                        Thread.Sleep(1 * 1000);
                    }
                    // The ID is added under the same lock the finally block uses to remove it, so
                    // other threads can see which fixtures are mid-export. List.Add accepts
                    // duplicates, and Remove drops only the first match.
                    lock (_lockCurrExportFixID)
                    {

                        _lstCurrExportFixID.Add(fix.FixtureID);

                    }
                    // Runs before dispatch so that any fixture fields reloaded from the database
                    // are in place for the chosen export routine.
                    HistoryData(fix);
                    // Conditions are tested top to bottom and only the first match runs, so a mode
                    // that fits an earlier condition never reaches a later one. Reordering the
                    // branches changes which routine handles a mode. M2 and C21 then choose
                    // between the BTS judge export and ExportM2AuData by configuration.
                    if (SystemSet.IsM2(StartModee) || StartModee == SystemSet.StartMode.C21)
                    {
                        if (_config.bIsBTSjudgeBar)
                        {
                            ExportBTSjudgeBarData(fix);
                        }
                        else
                        {
                            ExportM2AuData(fix);
                        }
                    }
                    else if (StartModee == SystemSet.StartMode.BYD_8Ch || StartModee == SystemSet.StartMode.WX_BB50Geli)
                    {
                        ExportByd8Ch(fix);
                    }
                    else if (StartModee == SystemSet.StartMode.BYD_RestInt400)
                    {
                        KbGETData(fix);
                    }
                    else if (SystemSet.IsFTW(StartModee) && !_config.IsMesReform)
                    {
                        ExportDataFTW(fix);
                    }
                    else if (SystemSet.StartMode.SZWJ == StartModee)
                    {
                        ExportDRAVOBEXData(fix);
                    }
                    else if (SystemSet.IsWX(StartModee))
                    {
                        GetNdcDataWx(fix);
                    }
                    else if (StartModee == SystemSet.StartMode.MS_DCIR || StartModee == SystemSet.StartMode.MS_DCIR_5Level || StartModee == SystemSet.StartMode.MS_DCIR_7Level
                        || StartModee == SystemSet.StartMode.MS_DCIR_13Level || StartModee == SystemSet.StartMode.DP || StartModee==StartMode.CATLDCIR || StartModee == StartMode.DP_DCIR)
                    {
                        ExportDataDCR(fix);
                    }
                    else if (StartModee == SystemSet.StartMode.MS_DCIRJN)
                    {
                        DataExportedJN(fix);
                    }
                    else if (StartModee == StartMode.JQ_DCIR)
                    {
                        JQDCIR_fnExportData(fix);
                    }
                    else if (StartModee == StartMode.XJ_T)
                    {
                        ExportXJTN(fix);
                    }
                    else if (StartModee == SystemSet.StartMode.MS_ShortTest16Ch || StartModee == SystemSet.StartMode.MS_HZL_YRJ || StartModee == SystemSet.StartMode.YINGRUI_TEST72 || StartModee == SystemSet.StartMode.JSYL_NEIJIN ||
                      StartModee == StartMode.CTE || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                    {
                        ExportShortingData(fix);
                    }
                    else if (StartModee == SystemSet.StartMode.MS_LW112Ch || StartModee == SystemSet.StartMode.HB_LW)
                    {
                        ExportLw112(fix);
                    }
                    else if (StartModee == StartMode.HN_DALRONO256)
                    {
                        ExportDALRONO256Data(fix);
                    }
                    else if (StartModee == StartMode.C13 || StartModee == StartMode.C14 ||
                        StartModee == StartMode.C15 || StartModee == StartMode.C16 || StartModee == StartMode.C19 || SystemSet.StartMode.TJ_DeRun == StartModee || SystemSet.IsTJ_Space(StartModee) || StartMode.C22 == StartModee)
                    {
                        ExportAHLSData(fix);
                    }
                    else if (StartModee == StartMode.JMYW)
                    {
                        JMYW_fnExportDataChl(fix);
                    }
                    else if (StartModee == StartMode.HLNY)
                    {
                        HLNY_fnExportDataChl(fix);
                    }
                    else if (StartModee == StartMode.WX_DCR_1CH)
                    {
                        WX_DCR_1CH_fnExportDataChl(fix);
                    }
                    else if (StartModee == StartMode.HX4_DCR)
                    {
                        HX4_DCR_fnExportData(fix);
                    }
                    else if (StartModee == StartMode.HNSS)
                    {
                        HNSS_fnExportDataChl(fix);
                    }
                    else if (StartModee == StartMode.KX || StartModee == StartMode.KX_YCNY || StartModee == StartMode.KX_SYNY)
                    {
                        ExportKXData(fix);
                    }
                    else if (StartModee == StartMode.HZHP)
                    {
                        ExportHZHPData(fix);
                    }
                    else if (StartModee == StartMode.CTE)
                    {
                        ExportCTEData(fix);
                    }
                    else
                    {
                        // Fallback for every mode not matched above: the general validate, back
                        // up, export and upload sequence.
                        ExportData(fix);
                    }
                    // Reached only when the chosen routine returns without throwing; the catch
                    // blocks below skip it.
                    ClearMemory.Clear();
                }
                catch (System.Threading.ThreadAbortException eee)
                {
                    LogFile.LogErr(@"ThreadAbort()" + eee.ToString());
                }
                catch (System.Exception exc)
                {
                    LogFile.LogErr(exc.ToString());
                }
                finally
                {
                    // Runs on every exit path, including early returns and exceptions, so
                    // Exporting and the shared ID list never keep a fixture marked after this
                    // thread ends.
                    fix.Exporting = false;
                    lock (_lockCurrExportFixID)
                    {
                        _lstCurrExportFixID.Remove(fix.FixtureID);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the channel temperature and pressure data through ExportCdiskChlTemPressure and
        /// stops if that fails. It then marks the fixture exported only when Progres is Export,
        /// ExportDCR or ExportSOC. Unlike ExportData, an exception here is logged with its message
        /// alone and ExportErrCnt is left unchanged.
        /// </summary>
        private void ExportBTSjudgeBarData(FixtureStatus fix)
        {
            try
            {
                if (!ExportCdiskChlTemPressure(fix))
                {
                    return;
                }
                if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                {
                    SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send2);
                    fix.Exported = true;
                    fix.ExportErrCnt = 0;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
            }
            catch (System.Exception e)
            {
                LogFile.LogErr(string.Format("BTS自动判断导出数据错误:{0}", e.Message));
            }
        }

        /// <summary>
        /// Compares the number of protected or stopped channels with a limit from Config; retest
        /// material uses MaxRetestProtectChlCount. A limit of 0 turns the check off. Otherwise
        /// export is refused once the count reaches the limit: with a limit of 3, a count of 3
        /// returns false with an error tip, while 2 returns true.
        /// </summary>
        private bool JudgeExportByProtectedChlCount(FixtureStatus status, List<FixtureConfig> listFixtureConfig)
        {
            bool isOK = false;
            int actualProtectChlCount = GetChlProtectAndStopCount(status, listFixtureConfig);
            int needProtectChlCount = 0;
            if (status.Retest)
            {
                LogFile.LogHit(string.Format("<==JudgeExportByProtectedChlCount() 复测料判断NG通道:{0}", Config.MaxRetestProtectChlCount));
                needProtectChlCount = Config.MaxRetestProtectChlCount;
            }
            else
            {
                needProtectChlCount = Config.MaxProtectChlCount;
            }
            if (needProtectChlCount == 0)
            {
                isOK = true;
            }
            else if (actualProtectChlCount >= needProtectChlCount)
            {
                SendTip(status.FixtureID, Leaver.Error, string.Format(Resource1.Export1Send10, actualProtectChlCount, needProtectChlCount));
                isOK = false;
            }
            else
            {
                isOK = true;
            }
            return isOK;
        }

        /// <summary>
        /// A chain of gates in which any failed check returns early. Some failures also send an
        /// error code to the PLC or increment ExportErrCnt, and many are ignored outside production
        /// mode. Exceptions are caught at the bottom, written to fix.Errorr and counted in
        /// ExportErrCnt.
        /// </summary>
        private void ExportData(FixtureStatus fix)
        {
            try
            {
                // Kept in a local copy for this export and also stored in the shared field
                // listFixtureConfig, which other methods may also read.
                // The fixture ID is 1-based, so it is shifted to a 0-based index.
                var listFixtureConfig = this.listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                // The && short-circuits, so LoadFormationName is called only in FTS mode, before
                // the formation-name check that relies on it.
                if (StartModee == SystemSet.StartMode.FTS && !LoadFormationName(fix))
                {
                    return;
                }
                if (!CheckFormationName(fix))
                {
                    return;
                }
                // ATL projects pass four extra checks. A failure returns without incrementing
                // ExportErrCnt, so the caller can simply retry later.
                if (SystemSet.IsAtl(StartModee))
                {
                    if (!CheckBarcode(fix))
                    {
                        return;
                    }

                    if (!CheckFormOrCap(fix))
                    {
                        return;
                    }


                    if (!GetFixStatus())
                    {
                        return;
                    }
                    if (!GetIsSeriesConnection(fix))
                    {
                        return;

                    }
                }

                // Applied when OneZwjSomeFix is set, outside FTS mode. If the finish-record count
                // does not match, production mode returns to wait. Other modes force the export,
                // except LY3Pt projects, which force it only when fix.Errorr equals the
                // Thread0Send48 resource text.
                if (_config.OneZwjSomeFix && _sysConfig.sysSet.StartModee != SystemSet.StartMode.FTS)
                {
                    if (!CheckSingleFixAllChlWriteTestNote(fix,listFixtureConfig))
                    {
                        if (fix.Modee == FixtureStatus.Mode.production)
                        {
                            return;
                        }
                        else
                        {
                            if (SystemSet.IsLY3PtProj(StartModee) && fix.Errorr != Resource.Thread0Send48)
                            {
                                LogFile.LogErr($"夹具{fix.FixtureID} 导出数据未超时，不能强制导出数据");
                                return;
                            }
                            LogFile.LogErr($"夹具{fix.FixtureID} 强制导出数据，不判断完成标志数量");
                        }
                    }
                }
                // Runs after the fixture-level check above and tests finish flags for each channel
                // in listFixtureConfig.
                if (!CheckFinsh(fix, listFixtureConfig))
                {
                    return;
                }
                CreateTestNameDir(fix);
                // Per-channel DBF files are skipped for 10PPM, LY3Pt and FTS modes. A failure
                // reports BackUpFail to the PLC, the same code used for the backup step below.
                if (!SystemSet.Is10PPM(StartModee) && !SystemSet.IsLY3PtProj(StartModee)&&StartModee != SystemSet.StartMode.FTS)
                {
                    if (!ExportEachChlDBFData(listFixtureConfig, fix))
                    {
                        SendErrCodeToPLC(fix, ErrorCode.BackUpFail);
                        return;
                    }
                }

                if (!BackUpToCDisc(listFixtureConfig, fix))
                {
                    SendErrCodeToPLC(fix, ErrorCode.BackUpFail);
                    return;
                }
                SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send6);

                // lock(this) makes export threads on this instance take turns when compressing and
                // exporting the schedule and cell-name tables. A failed table export aborts only
                // in production mode; otherwise the sequence continues.
                lock (this)
                {
                    SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send7);
                    CompressCellNameAndSchedule(fix);
                    if (!ExportScheduleTable(fix) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendErrCodeToPLC(fix, ErrorCode.ExportScheduleTablFail);
                        SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send8);
                        ++(fix.ExportErrCnt);
                        return;
                    }
                    if (!ExportCellNameTable(fix) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendErrCodeToPLC(fix, ErrorCode.ExportCellNameTablelFail);
                        SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send9);
                        ++(fix.ExportErrCnt);
                        return;
                    }
                }


                // A failure returns without a PLC code or an error count here.
                if (!ExportBaseData(fix))
                {
                    return;
                }

                // An HX4_DCR export goes past the base data only when IsLastData is set. Otherwise
                // it stops here without marking the fixture exported.
                if (StartModee == SystemSet.StartMode.HX4_DCR && !IsLastData)
                {
                    return;
                }
                BackupData_E(fix);
                ChannelState(fix, StartModee);
                // Bis projects that are not FTW, plus YJTEST and FTS, also save both tables to DBF
                // under the same lock. In production mode a failed save aborts with a counted
                // error. In other modes the failure is passed over silently and the success tip is
                // not shown.
                if ((SystemSet.IsBisProj(StartModee) && !SystemSet.IsFTW(StartModee)) || StartModee == StartMode.YJTEST || StartModee == StartMode.FTS)
                {
                    lock (this)
                    {
                        if (!SaveCellNameTableToDBF())
                        {
                            if (fix.Modee == FixtureStatus.Mode.production)
                            {
                                SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send9);
                                ++(fix.ExportErrCnt);
                                return;
                            }
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Leaver.Export, string.Format(Resource.Export0Send10));
                        }
                        if (!SaveScheduleTableToDBF())
                        {
                            if (fix.Modee == FixtureStatus.Mode.production)
                            {
                                SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send8);
                                ++(fix.ExportErrCnt);
                                return;
                            }
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Leaver.Export, string.Format(Resource.Export0Send11));
                        }
                    }
                }
                // ATL data goes to one upload target, tried in this order: Bis, iFactory MQTT, SQL
                // database, then the ActScan export as a fallback. A failed upload returns before
                // the fixture is marked exported.
                if (SystemSet.IsAtl(StartModee))
                {
                    if (SystemSet.IsBisProj(StartModee))
                    {
                        if (!ExportDataToBis(fix))
                        {
                            return;
                        }
                    }
                    else if (SystemSet.IsIfactoryProj(StartModee))
                    {
                        if (!ExportDataToMqtt123(fix))
                        {
                            return;
                        }
                    }
                    else if (SystemSet.IsDataBaseProj(StartModee))
                    {
                        if (!ExportDatatoSql(fix))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (!ExportActScanData(fix))
                        {
                            return;
                        }
                    }
                }

                // DCR results are handled for BISTEST, HX4_DCR, or any mode whose progress is
                // ExportDCR. The same list instance is passed first to the calculation and backup
                // call and then to the post call. Outside production mode, failures of either call
                // do not stop the sequence.
                if (StartModee == SystemSet.StartMode.BISTEST || StartModee == StartMode.HX4_DCR || fix.Progres == FixtureStatus.Progress.ExportDCR)
                {
                    List<DcrCalcResult> info = new List<DcrCalcResult>();
                    SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send12);
                    if (!CalcDcrResultAndBackUpData(info, fix))
                    {
                        if (fix.Modee == FixtureStatus.Mode.production)
                        {
                            SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send13);
                            ++(fix.ExportErrCnt);
                            return;
                        }
                    }
                    if (!PostDcrTestResult(info, fix))
                    {
                        if (fix.Modee == FixtureStatus.Mode.production)
                        {
                            SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send14);
                            ++(fix.ExportErrCnt);
                            return;
                        }
                    }
                    SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send15);
                    BackupBaseData_C(fix);
                }
                else if (SystemSet.IsCATL(StartModee) && StartModee != StartMode.FTS)
                {
                    BackupBaseData_C(fix);
                    SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send16);
                    if (SystemSet.IsLY3PtProj(StartModee))
                    {
                        string processType = string.Empty;
                        string mesOperator = string.Empty;
                        // An LY3Pt project needs a process type that has an entry in
                        // DictFtsPostParamList, with a non-blank mesOperator and a non-zero
                        // needParam. Without one, the upload is refused with an error tip.
                        if (!CheckProcessType(fix,out processType))
                        {
                            SendTip(fix.FixtureID, Leaver.Error, Resource.NoProcessTypeCannotUpload);
                            return;
                        }
                        if (!Config.DictFtsPostParamList.ContainsKey(processType)
                           || string.IsNullOrWhiteSpace(Config.DictFtsPostParamList[processType].mesOperator)
                           || Config.DictFtsPostParamList[processType].needParam == 0)
                        {
                            SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.haventSetPostParamWithProcessType, processType));
                            return;
                        }
                        mesOperator = Config.DictFtsPostParamList[processType].mesOperator;
                        if (StartModee == SystemSet.StartMode.FIXEDTRAYPT)
                        {
                            if (!AnalyAndPost3PTFormTestData(fix))
                            {
                                SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send17);
                                return;
                            }
                        }
                        else if (StartModee == SystemSet.StartMode.FIXEDTRAYCAPACITY)
                        {

                            // The process type is matched by substring in the order AG, BG, DG, so
                            // a type containing both AG and BG goes to the AG routine. An
                            // unmatched type throws, and the outer catch counts it in
                            // ExportErrCnt.
                            if (processType.Contains("AG"))
                            {
                                if (!AnalyAndPost3PTCapTestData_AG(fix))
                                {
                                    return;
                                }
                            }
                            else if (processType.Contains("BG"))
                            {
                                if (!AnalyAndPost3PTCapTestData_BG(fix))
                                {
                                    return;
                                }
                            }
                            else if (processType.Contains("DG"))
                            {
                                if (!AnalyAndPost3PTCapTestData_DG(fix))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                throw new Exception($"未实现fts系统工位[{processType + "_" + mesOperator}]的参数列表");
                            }
                        }
                    }
                    else if (SystemSet.IsForm(StartModee))
                    {
                        if (!AnalyAndPostFormTestData(fix))
                        {
                            SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send17);
                            return;
                        }
                    }
                    else if (StartModee == SystemSet.StartMode.CAPACITY)
                    {
                        // The configured MES operation selects the routine: CAPAC3 uses the AG
                        // variant, CAPAC4 the DG variant and CAPAC5 the BG variant. Their results
                        // are ignored, and any other value throws.
                        if (this._config.MesOperation == "CAPAC3")
                        {
                            AnalyAndPostCapTestData_AG(fix, eMesOpera.CAPAC3);
                        }
                        else if (this._config.MesOperation == "CAPAC4")
                        {
                            AnalyAndPostCapTestData_DG(fix, eMesOpera.CAPAC4);
                        }
                        else if (this._config.MesOperation == "CAPAC5")
                        {
                            AnalyAndPostCapTestData_BG(fix, eMesOpera.CAPAC5);
                        }
                        else
                        {
                            throw new Exception($"未实现mes系统工位[{this._config.MesOperation}]的参数列表");
                        }
                    }
                    else if (StartModee == StartMode.HTORDER || StartModee == StartMode.CC1 || StartModee == StartMode.CC2)
                    {
                        AnalyAndPostSocTestData(fix);
                    }
                    SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send18);
                }
                // Only the three export progress states mark the fixture exported and reset
                // ExportErrCnt. In any other state an error tip names the current progress and
                // Exported stays unchanged.
                if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                {
                    if (SystemSet.IsCATL(StartModee) && StartModee != StartMode.FTS)
                    {
                        if (StartModee == StartMode.HX4_DCR)
                        {
                            foreach (var name in fix.ListAllFormName)
                            {
                                // DefaultFormPath is joined to the name by plain string
                                // concatenation, so it must already end with a directory
                                // separator. The share copy is made only when BackupSharePath is
                                // set. HX4_DCR backs up every name in ListAllFormName; other modes
                                // back up only FormationName.
                                string filePath = DefaultFormPath + name;
                                if (!string.IsNullOrWhiteSpace(_config.BackupSharePath))
                                {
                                    SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send19);
                                    string backUpPath = Path.Combine(_config.BackupSharePath, name);
                                    BackAllData(filePath, backUpPath);
                                }
                            }
                        }
                        else
                        {
                            string filePath = DefaultFormPath + fix.FormationName;
                            if (!string.IsNullOrWhiteSpace(_config.BackupSharePath))
                            {
                                SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send19);
                                string backUpPath = Path.Combine(_config.BackupSharePath, fix.FormationName);
                                BackAllData(filePath, backUpPath);
                            }
                        }
                    }
                    SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
            }
            catch (System.Exception exc)
            {
                // Any exception from the steps above is recorded in Errorr, shown as an error tip,
                // logged in full and counted in ExportErrCnt.
                fix.Errorr = string.Format(Resource1.Export1Send4, exc.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr(exc.ToString());
                fix.ExportErrCnt++;
            }
        }
        /// <summary>
        /// Runs a shorter form of the ExportData sequence that always uploads through
        /// ExportDataToMqtt123. Its failed file steps send no PLC error code, and the result of
        /// CheckFormOrCap is ignored. When GetStepRemark returns true, the upload is skipped with a
        /// hint, yet the fixture can still be marked exported.
        /// </summary>
        private void ExportDataIFactory(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> channelConfig = new List<FixtureConfig>();
                // Channel settings come straight from _config here, so the shared
                // listFixtureConfig field that ExportData writes is left unchanged.
                channelConfig = this._config.GetChlConfig(fix.FixtureID - 1);
                if (!CheckFormationName(fix))
                {
                    return;
                }
                CheckFormOrCap(fix);

                if (!CheckFinsh(fix, channelConfig))
                {
                    return;
                }
                CreateTestNameDir(fix);
                if (!ExportEachChlDBFData(channelConfig, fix))
                {
                    return;
                }

                if (!BackUpToCDisc(channelConfig, fix))
                {
                    return;
                }
                SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send6);

                lock (this)
                {
                    CompressCellNameAndSchedule(fix);
                    if (!ExportScheduleTable(fix) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send8);
                        ++(fix.ExportErrCnt);
                        return;
                    }
                    if (!ExportCellNameTable(fix) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send9);
                        ++(fix.ExportErrCnt);
                        return;
                    }
                }


                if (!ExportBaseData(fix))
                {
                    return;
                }

                ChannelState(fix, StartModee);

                if (this.GetStepRemark(fix))
                {
                    SendTip(fix.FixtureID, Leaver.Hit, Resource.Export0Send20);
                }
                else
                {
                    // A failed MQTT upload is counted in ExportErrCnt and returns before the
                    // progress check, so the fixture stays unexported.
                    lock (this)
                    {
                        SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send21);
                        if (!ExportDataToMqtt123(fix))
                        {
                            SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send22);
                            ++(fix.ExportErrCnt);
                            return;
                        }
                        LogFile.LogHit("ExportDataToMqtt123() 导出成功");
                        SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send23);
                    }
                }
                

                if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                {
                    SendTip(fix.FixtureID, Leaver.Export, Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
            }
            catch (System.Exception exc)
            {
                fix.Errorr = string.Format(Resource1.Export1Send4, exc.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr(exc.ToString());
                fix.ExportErrCnt++;
            }
        }
        /// <summary>
        /// Acts only when IsExportHistoryData approves the fixture. It empties the upload-channel
        /// list and the test ID map, then refills the fixture from the database by
        /// QueryFormationName and stamps the current region name.
        /// </summary>
        private void HistoryData(FixtureStatus fix)
        {
            if (!IsExportHistoryData(fix))
            {
                return;
            }
            //整理读取数据
            SendTip(fix.FixtureID, Leaver.Export, "根据化成名从历史导出数据");
            fix.ListUploadChl.Clear();
            fix.DicTestID.Clear();
            // ref here refers to this method's parameter. If the callee assigns a new object, only
            // the lines below see it; the caller's fix variable in ExportDataThread does not
            // change.
            SetFixtureInfoByFormationNameFromDB(fix.QueryFormationName, ref fix);
            fix.MesRegionName = RegionName;
            // Short-test, QH, L52 and C2 modes also fetch the tray ID. If that lookup fails, the
            // method returns and TrayCode keeps its previous value.
            if (StartModee == SystemSet.StartMode.MS_ShortTest16Ch || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee)
                || SystemSet.IsC2AutoProject(StartModee))
            {
                string outid = "";
                string processType = "";
                if (!GetTrayIdAndFlowType(fix, ref outid, ref processType))
                {
                    return;
                }
                fix.TrayCode = outid;
            }
        }

        /// <summary>
        /// Clears the two history strings and the same two collections that HistoryData empties.
        /// </summary>
        private void ClearHistoryIdentification(FixtureStatus fix)
        {
            fix.QueryFormationName = "";
            fix.ExportDataNum = "";
            fix.ListUploadChl.Clear();
            fix.DicTestID.Clear();
        }

        /// <summary>
        /// 检查完成标志
        /// </summary>
        private void CheckFinishFlag(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, ref string strLogFinishChl, ref bool bFinish)
        {
            // bFinish is only ever set to false here, so the caller must set it to true
            // beforehand. Channels rejected by EliminationNoStartChl are counted instead of
            // checked. If every channel is rejected, or the list is empty (0 equals 0), the
            // fixture is treated as not finished.
            try
            {
                LogFile.LogHit(string.Format("夹具{0}检查完成标志,化成名:{1}", fix.FixtureID, fix.FormationName));
                int chlToStopNum = 0;
                foreach (FixtureConfig chl in listFixtureConfig)
                {
                    //重新检查屏蔽状态
                    if (!EliminationNoStartChl(fix, chl))
                    {
                        // The tip shows the mapped device number from GetZwjDevID, except in XJ_T
                        // mode, which shows the channel's own DevID.
                        ushort devid = GetZwjDevID(fix.FixtureID, chl.DevID);
                        if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.XJ_T)
                        {
                            devid = chl.DevID;
                        }
                        SendTip(fix.FixtureID, Leaver.Hit, string.Format(ResourceN.CheckCompletionFlagCullingChannelDeviceNumberUnitNumberChannelNumber, devid, chl.UnitID, chl.ChlID));
                        ++chlToStopNum;
                    }
                    else if (!CheckSingleChlDataUpload(fix, chl, ref strLogFinishChl, true))
                    {
                        // In production mode, one channel whose upload check fails ends the scan
                        // as unfinished. Other modes log a hint and keep going, so that channel is
                        // still exported.
                        if (fix.Modee == FixtureStatus.Mode.production)
                        {
                            bFinish = false; return;
                        }
                        else
                        {
                            ushort devid = GetZwjDevID(fix.FixtureID, chl.DevID);
                            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.XJ_T)
                            {
                                devid = chl.DevID;
                            }
                            SendTip(fix.FixtureID, Leaver.Hit, @"调试模式,对检查单通道数据上传失败的通道:" + devid + "-" + chl.UnitID + "-" + chl.ChlID + "(设备号-单元号-通道号)，也进行导出");
                        }
                    }
                }
                if (chlToStopNum == listFixtureConfig.Count)
                {
                    SendTip(fix.FixtureID, Leaver.Hit, "检查发现所有通道均无完成标志，可能是服务器导出未完成，等待重试");
                    bFinish = false;
                }
            }

            catch (System.Exception exc)
            {
                // Any exception counts as unfinished and is also written to fix.Errorr for
                // display.
                bFinish = false;
                fix.Errorr = string.Format(Resource1.Export1Send5, exc.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr(exc.ToString());
            }

        }

        /// <summary>
        /// 检查夹具的测试名下的数据库上传数量，是否与夹具工装表上的通道数量一致
        /// 支持在屏蔽通道或正常通道也不上传数据的情况
        /// </summary>
        private bool CheckSingleFixAllChlWriteTestNote(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            //不是夹具模式
            if (_client.SvrVersion < Client.SvrOneFixFlag)
            {
                // Servers whose version is below Client.SvrOneFixFlag skip the whole check and are
                // treated as complete.
                return true;
            }
            // Counts finish records in test_note for this formation name and device, and takes one
            // sample channel from them. It reads that channel's start time from h_test, then
            // counts how many started channels have an h_test record with the same start time. It
            // returns true only when both counts match.
            int fixID = fix.FixtureID;

            //查询测试名，测试名下有完成标志的测试数
            int testIDNum = 0;
            uint testID = 0;
            uint unitID = 0;
            ushort devID = 0;
            uint uid = 0;
            uint chlID = 0;

            // 单通道数量即为夹具上的通道数量
            //获取子夹具设备号
            string startTime = "";

            //本次启动的夹具上通道个数
            int startedChlNum = 0;
            try
            {
                // The first channel's DevID sets the device UID used for the whole fixture. An
                // empty list throws here and the method returns false.
                var _cfg = listFixtureConfig[0];
                devID = GetZwjDevID(fix.FixtureID, _cfg.DevID);
                uid = ValueValidate.MakeDevUid((byte)DeviceType, (int)devID);
            }
            catch (Exception exc)
            {
                LogFile.LogErr(string.Format("夹具{0} 转换设备号出错：{1}", fixID, exc.Message));
                return false;
            }


            //筛选统计测试名下属于该夹具的通道数，与测试名下的总通道数，与该夹具下单通道设置通道的数量对比
            try
            {
                // The Count(*) aggregate returns one row. The test_id, unit_id and chl_id read
                // from it come from one of the counted records and are used only as the sample
                // channel for the start-time lookup.
                string cmdSq = "SELECT test_id, unit_id, chl_id, Count(*) FROM test_note WHERE test_name='" + EscapeSqlText(fix.FormationName) + "' AND dev_uid =" + uid.ToString()
                    + ";";
                DataView dv = MySqlHelper.Execute(_client.SvrIP, cmdSq);
                if (dv[0]["count(*)"] != DBNull.Value)
                {
                    testIDNum = Sql.ParseInt32(dv, 0, "count(*)");
                    testID = Sql.ParseUInt32(dv, 0, "test_id");
                    unitID = Sql.ParseUInt32(dv, 0, "unit_id");
                    chlID = Sql.ParseUInt32(dv, 0, "chl_id");

                }
                // No finish record yet means the server has not finished writing. Errorr is set
                // and false is returned so the export is tried again later.
                if (testIDNum == 0)
                {
                    string strlog = string.Format("夹具{0} 未查询到完成标志，可能是服务器尚未导出数据，返回等待重试", fixID);
                    LogFile.LogHit(strlog);
                    fix.Errorr = strlog;
                    return false;
                }
            }
            catch (Exception exc)
            {
                LogFile.LogErr(string.Format("夹具{0} 查询完成标志错误：{1}", fixID, exc.Message));
                return false;
            }

            //筛选通道启动时间
            startTime = "";
            try
            {
                // The start time of the sample channel's test is what identifies the channels
                // launched together in the same run.
                string cmdSt = "SELECT start_time FROM h_test WHERE dev_uid =" + uid.ToString() + " AND unit_id=" + unitID.ToString() + " AND chl_id=" + chlID.ToString()
                    + " AND test_id=" + testID.ToString() + ";";
                DataView testRestMC = MySqlHelper.Execute(_client.SvrIP, cmdSt);
                if (testRestMC.Count > 0)
                {
                    startTime = Sql.ParseStr(testRestMC, 0, "start_time");
                }
                else
                {
                    LogFile.LogHit(string.Format("夹具{0} 未查询到通道启动时间，返回等待重试", fixID));
                    return false;
                }
            }
            catch (Exception exc)
            {
                LogFile.LogErr(string.Format("夹具{0} 查询通道启动时间错误：{1}", fixID, exc.Message));
                return false;
            }

            //查询本次启动的通道数量
            startedChlNum = 0;
            try
            {

                // Only channels that pass EliminationNoStartChl are counted. The first channel
                // with no matching start time stops the loop, so later channels are not counted.
                foreach (var cfgChl in listFixtureConfig)
                {
                    if (EliminationNoStartChl(fix, cfgChl))
                    {
                        //检查本次启动的通道总个数，查询通道测试ID，需要时间一致
                        string cmdSr = "SELECT test_id FROM h_test WHERE dev_uid =" + uid.ToString() + " AND unit_id=" + cfgChl.UnitID.ToString()
                        + " AND chl_id=" + cfgChl.ChlID.ToString() + " AND start_time ='" + EscapeSqlText(startTime) + "';";
                        DataView testRestMC = MySqlHelper.Execute(_client.SvrIP, cmdSr);
                        if (testRestMC.Count <= 0)
                        {
                            break;
                        }
                        startedChlNum++;
                    }
                }
                // For example, 8 started channels all found with a test_note count of 8 returns
                // true. A count of 7, or zero started channels, falls through to the retry
                // message.
                if (startedChlNum > 0 && startedChlNum == testIDNum)
                {
                    LogFile.LogHit(string.Format("夹具{0} 当次启动的{1}个通道全部查询到完成标志", fixID, startedChlNum));
                    return true;
                }

                string text = string.Format("夹具{0} 查询到有{1}个通道启动，{2}个通道已导出数据，未完成所有通道导出，返回等待重试",
                    fixID, testIDNum, startedChlNum);
                LogFile.LogHit(text);
                fix.Errorr = text;
                return false;

            }
            catch (Exception exc)
            {
                // Errors in the per-channel queries also return false, so the caller waits and
                // tries again.
                LogFile.LogErr(string.Format("夹具{0} 查询通道启动时间错误：{1}", fixID, exc.Message));
                return false;
            }
        }

        #endregion

    }
}
