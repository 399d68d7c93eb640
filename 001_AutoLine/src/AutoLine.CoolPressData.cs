/*
 * Collects cold-press (冷压) readings for the 10PPM line and reports them. It also posts
 * nonconformance codes to MES and asks the logistics service for tray info. On each timer tick,
 * OnTimerCoolData either hands off to a mode-specific handler or, in Cool10ppm mode, samples each
 * cool fixture's PLC status into _list10PPMCoolData while the fixture reports working. When work
 * stops, the batch is flushed: Export10PPMCoolData reads the cell barcodes from the source
 * cabinet's fixture CSV and writes a DBF, PostCoolDataToMes sends one data-collection request per
 * cell, and BackupCoolDataToDBF keeps a timestamped copy. Each CoolFixData slot holds the readings
 * (ListCoolData) and the barcodes (ListBarcode), and the tick checks both after the export
 * returns. The MES methods share one pattern: check the config, fill a MesRequestInfo, resolve the
 * URL, time the web call, then log the response and the outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.DBF;
using Common.Log;
using Common.Resource;
using Network;
using AutoLine.WebReference_postCoolData;
using AutoLine.WebReference_wuliu;
using StartMode = Common.SystemSet.StartMode;
using InterfaceType = Common.SystemSet.InterfaceType;
using Plc10PPM = Common.Device.Plc10PPM;

namespace AutoLine {
    public partial class AutoLine {

        /// <summary>
        /// 冷压
        /// </summary>
        private void OnTimerCoolData() {
            // The whole tick sits in one try, so any exception ends this tick after logging.
            // Fixtures not yet visited are handled on a later tick, and their accumulated readings
            // stay in memory.
            try {
                if (DebugLog) {
                    LogFile.LogHit(string.Format("OTCD start"));
                }
                // Capacity, internal-resistance and FTW modes are delegated only when export is
                // enabled. With export off, they fall through to the checks below, which match
                // none of them, so the tick does nothing.
                if (_config.IsExportCoolData) {
                    if (StartModee == StartMode.Capacity || StartModee == StartMode.InternalResistance || SystemSet.IsFTW(StartModee)) {
                        OnTimerCoolDataMiniCell();
                        return;
                    }
                }
                // Both 6_1 low-leak modes go to their own handler whatever the export flag says.
                if (StartModee == StartMode.CAPACITYLOWLEAKSECONDTIME || StartModee == StartMode.CAPACITYLOWLEAK6_1) {
                    OnTimerCoolData6_1();
                    return;
                }
                if (StartModee == StartMode.Cool10ppm) {

                    // Sampling and flushing run only when _threadRunIndex is even (0, 2, 4…). Odd
                    // values skip the fixture loop and the end log.
                    if (_threadRunIndex % 2 != 0) {
                        return;
                    }
                    // The slot list grows lazily to CoolFixCount, and slot i gets FixID i+1. For
                    // example, with CoolFixCount 3 and an empty list, this creates FixIDs 1, 2, 3.
                    // Slots are only appended, so the index stays one below the FixID.
                    for (int i = 0; i < _config.CoolFixCount; i++) {
                        if (_list10PPMCoolData.Count <= i) {
                            var cool = new CoolFixData { FixID = i + 1 };
                            _list10PPMCoolData.Add(cool);
                        }
                        // The PLC is looked up again for every fixture. When no device is online
                        // the result is null, and that fixture is neither sampled nor flushed this
                        // tick, so its readings wait.
                        var plcMin = LookFor10PPMPlc();
                        if (plcMin != null) {
                            // If the PLC reports fewer cool statuses than CoolFixCount, the higher
                            // fixtures are skipped.
                            if (plcMin.ListCoolStatus.Count > i) {
                                // While the status says UnderWork, one reading is appended per
                                // sampled tick. The batch keeps growing until the flag drops.
                                if (Plc10PPM.GetPlcStatus(plcMin.ListCoolStatus[i].Status, Plc10PPM.type.UnderWork)) {
                                    // 工作
                                    var cd = new CoolData {
                                        Time = DateTime.Now, Press = (int)plcMin.ListCoolStatus[i].Press, TempIn = (int)plcMin.ListCoolStatus[i].TempIn,
                                        TempOut1 = (int)plcMin.ListCoolStatus[i].TempOut1, TempOut2 = (int)plcMin.ListCoolStatus[i].TempOut2
                                    };
                                    // Readings are kept in arrival order. The export later uses
                                    // the first one for the MES values and all of them for the DBF
                                    // rows.
                                    _list10PPMCoolData[i].ListCoolData.Add(cd);
                                } else {
                                    // 不作了
                                    if (_list10PPMCoolData[i].ListCoolData.Count > 0) {
                                        //处理数据
                                        List<MesCoolData> listMesCoolData = new List<MesCoolData>();
                                        // Export10PPMCoolData appends to ListBarcode rather than
                                        // replacing it. Clearing first keeps barcodes from the
                                        // previous batch out of this count and out of the MES
                                        // list.
                                        _list10PPMCoolData[i].ListBarcode.Clear();

                                        // ComeFrom (the formation cabinet that fed this press) is
                                        // used to find the ini key and CSV, not FixID. b is true
                                        // only if the ini lookup, CSV read and DBF write all
                                        // succeeded. listMesCoolData gets one entry per non-blank
                                        // barcode, even if the DBF write then fails.
                                        bool b = Export10PPMCoolData(plcMin.ListCoolStatus[i].ComeFrom, _list10PPMCoolData[i], ref listMesCoolData);

                                        // An empty barcode list means the export stopped before
                                        // reading the CSV. Barcodes that are present but all blank
                                        // give no MES entries and take the error-and-continue
                                        // path.
                                        if (_list10PPMCoolData[i].ListBarcode.Count > 0) {
                                            if (listMesCoolData.Count > 0) {
                                                SendTip(0, Leaver.Tec, string.Format(Resource2.AldeTorMes2Send1, _list10PPMCoolData[i].FixID, plcMin.ListCoolStatus[i].ComeFrom));
                                                // Posting depends only on having reportable cells,
                                                // so it also happens when b is false because the DBF
                                                // write failed. In that case the backup below is
                                                // skipped.
                                                PostCoolDataToMes(_list10PPMCoolData[i].FixID, plcMin.ListCoolStatus[i].ComeFrom, listMesCoolData);
                                                SendTip(0, Leaver.Tec, string.Format(Resource2.AldeTorMes2Send2, _list10PPMCoolData[i].FixID, plcMin.ListCoolStatus[i].ComeFrom));
                                            }
                                            else {
                                                SendTip(0, Leaver.Error, string.Format(Resource2.AldeTorMes2Send3, _list10PPMCoolData[i].FixID, plcMin.ListCoolStatus[i].ComeFrom));
                                                // With barcodes but no reportable cell, the readings
                                                // are cleared and continue skips the backup.
                                                _list10PPMCoolData[i].ListCoolData.Clear();
                                                continue;
                                            }
                                        }
                                        else {
                                            // Without barcodes the batch cannot be matched to
                                            // cells, so b is forced false to skip the backup. The
                                            // readings are still cleared below.
                                            b = false;
                                        }
                                        //保存本地
                                        if (b) {
                                            //保存本地
                                            BackupCoolDataToDBF(plcMin.ListCoolStatus[i].ComeFrom, _list10PPMCoolData[i]);
                                        }
                                        //清空这批数据
                                        _list10PPMCoolData[i].ListCoolData.Clear();
                                        // On every path that reaches this point the in-memory
                                        // batch is discarded. The only local copy is the export
                                        // DBF and, when b was true, the backup, even if some MES
                                        // posts failed.
                                        SendTip(0, Leaver.Tec, string.Format(Resource2.AldeTorMes2Send4, _list10PPMCoolData[i].FixID, plcMin.ListCoolStatus[i].ComeFrom));
                                    }
                                }
                            }
                        }
                    }
                    // Only the Cool10ppm branch logs the end marker. The other branches return
                    // before reaching it.
                    if (DebugLog) {
                        LogFile.LogHit(string.Format("OTCD end"));
                    }
                }
            }
            catch (Exception err) {
                // Only the exception text is logged. No tip is sent to the operator from here.
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 向MES报工,导出10PPM冷压实测数据到本地,成功后返回MESCoolData,同时生成SN列表
        /// </summary>
        /// <param name="nCoolComeFrom"></param>
        /// <param name="cool"></param>
        /// <param name="listMesCoolData"></param>
        /// <returns></returns>
        private bool Export10PPMCoolData(int nCoolComeFrom, CoolFixData cool, ref List<MesCoolData> listMesCoolData) {
            // Failures are reported by a tip plus a false return and are not thrown. ListBarcode
            // may already be partly filled when a later step fails.
            try {
                SendTip(0, Leaver.Tec, string.Format(Resource2.AldeTorMes2Send5, cool.FixID, nCoolComeFrom));
                // The ini key is built from the source number, e.g. source 3 reads
                // "LastFormationName3". Its value names the formation folder under
                // DefaultFormPath.
                string sKeys = string.Format("LastFormationName{0}", nCoolComeFrom);
                string strLastFormationName = ReadIniStr(sKeys, "");
                if (string.IsNullOrWhiteSpace(strLastFormationName)) {
                    SendTip(0, Leaver.Error, string.Format(Resource2.AldeTorMes2Send6, cool.FixID, nCoolComeFrom));
                    return false;
                }
                // This is plain concatenation, so DefaultFormPath must carry its own trailing
                // separator. The CSV and DBF names are added with a leading backslash.
                string strFormPath = DefaultFormPath + strLastFormationName;
                // For example, source 3 gives "Fixture3.csv" inside that formation folder.
                string strCsvPath = strFormPath + string.Format("\\Fixture{0}.csv", nCoolComeFrom);
                if (!File.Exists(strCsvPath)) {
                    SendTip(0, Leaver.Error, string.Format(Resource2.AldeTorMes2Send7, cool.FixID, strCsvPath));
                    return false;
                }
                //获得每个通道的序列号
                CsvStreamReader csv = new CsvStreamReader(strCsvPath);
                // Barcodes are read from column 2, so a CSV with fewer than two columns is
                // rejected before any row is read.
                if (csv.ColCount < 2) {
                    SendTip(0, Leaver.Error, string.Format(Resource2.AldeTorMes2Send8, cool.FixID, strCsvPath));
                    return false;
                }
                string strSnRead = string.Empty;
                // Row 1 is treated as a header. Every data row is added, blank cells included, so
                // list position equals channel position; a CSV with 97 rows yields 96 entries.
                for (int i = 2; i <= csv.RowCount; ++i) {
                    cool.ListBarcode.Add(csv[i, 2]);
                    strSnRead = strSnRead + csv[i, 2] + ",";
                }
                // This only removes the trailing comma for the tip text. With no data rows the
                // string stays empty.
                strSnRead = strSnRead.TrimEnd(',');
                SendTip(0, Leaver.Tec, string.Format(Resource2.AldeTorMes2Send9, cool.FixID, strSnRead));

                //生成序列号表的DBF文件

                string strDbfPath = strFormPath + "\\CoolTrayTempPressureTable.DBF";
                // An existing DBF is not overwritten. The new data goes to a name with a
                // _yyyyMMddHHmmss suffix, and the collision is logged.
                if (File.Exists(strDbfPath)) {
                    string strDbfPath2 = strFormPath + "\\CoolTrayTempPressureTable" + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".DBF";
                    LogFile.LogErr(string.Format("冷压数据{0}已经存在，将新数据保存到{1}", strDbfPath, strDbfPath2));
                    strDbfPath = strDbfPath2;
                }
                // Blank barcodes produce no entry, but the index still advances, so ChannelID
                // keeps the CSV position. A barcode at list index 4 (CSV row 6) is reported as
                // channel 5.
                for (int i = 0; i < cool.ListBarcode.Count; ++i) {
                    MesCoolData coolData = new MesCoolData();
                    if (!string.IsNullOrWhiteSpace(cool.ListBarcode[i])) {
                        coolData.strBarcode = cool.ListBarcode[i];
                        // 序号(1-96) 
                        coolData.ChannelID = string.Format("{0}", i + 1);
                        coolData.FixtureID = string.Format("{0}", nCoolComeFrom);
                        // Every cell gets the values of the batch's first reading,
                        // ListCoolData[0], and temperature comes from TempOut1. The caller only
                        // flushes non-empty batches, so index 0 exists.
                        coolData.CoolTemp = string.Format("{0}", cool.ListCoolData[0].TempOut1);

                        coolData.CoolPress = string.Format("{0}", cool.ListCoolData[0].Press);
                        // CoolTime uses DateTime's default ToString, which follows the current
                        // culture. EndTime uses the fixed "yyyy.MM.dd HH:mm:ss" pattern and is
                        // taken per cell at build time.
                        coolData.CoolTime = cool.ListCoolData[0].Time.ToString();
                        coolData.EndTime = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
                        listMesCoolData.Add(coolData);
                    }
                }
                //写到DBF文件中
                if (!ExportCoolDataToDBF(strDbfPath, cool)) {
                    return false;
                }

            }
            catch (Exception err) {
                // This catches failures such as an unreadable CSV or an empty readings list. The
                // fixture and source appear in the error tip.
                string strRes = string.Format(ResourceN.AldeTorMesNSend1, cool.FixID, nCoolComeFrom, err.Message);
                SendTip(0, Leaver.Error, strRes);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 导出10PPM冷压DBF文件
        /// </summary>
        /// <param name="strDbfPath"></param>
        /// <param name="cool"></param>
        /// <returns></returns>
        private bool ExportCoolDataToDBF(string strDbfPath, CoolFixData cool) {
            // The 6_1 modes and internal-resistance mode use a different DBF layout. Backups also
            // pass through here, so they follow the same choice.
            if (StartModee == StartMode.CAPACITYLOWLEAKSECONDTIME || StartModee == StartMode.CAPACITYLOWLEAK6_1 || StartModee == StartMode.InternalResistance) {
                return ExportCoolDataToDBF6_1(strDbfPath, cool);
            }
            DbfFile dbfOut = new DbfFile(System.Text.Encoding.Default);
            try {
                // FileMode.Create replaces any existing file at this path. Export10PPMCoolData
                // avoids that by renaming beforehand.
                dbfOut.Open(strDbfPath, FileMode.Create);
                // Pressure and Time take their width from SendSingleStartCmdTimeOut. The three
                // temperature columns are fixed at width 10, and all numbers have 0 decimals.
                dbfOut.Header.AddColumn(new DbfColumn("Pressure",DbfColumn.DbfColumnType.Number, SendSingleStartCmdTimeOut, 0));//压力(unit:KGf/m^2)
                dbfOut.Header.AddColumn(new DbfColumn("TempIn", DbfColumn.DbfColumnType.Number, 10, 0));//水入口温度(unit:°C)
                dbfOut.Header.AddColumn(new DbfColumn("TempOut1", DbfColumn.DbfColumnType.Number, 10, 0));//水出口1温度(unit:°C)
                dbfOut.Header.AddColumn(new DbfColumn("TempOut2", DbfColumn.DbfColumnType.Number, 10, 0));//水出口2温度(unit:°C)
                dbfOut.Header.AddColumn(new DbfColumn("Time", DbfColumn.DbfColumnType.Character, SendSingleStartCmdTimeOut, 0));//时间(有效位数:年月日时分秒)
                
                // One record object is reused for every row. Each iteration overwrites all five
                // fields in the same order as AddColumn before writing, so that order must stay in
                // step with the header.
                DbfRecord drOut = new DbfRecord(dbfOut.Header);
                drOut.AllowDecimalTruncate = true;
                for (int i = 0; i < cool.ListCoolData.Count; ++i) {
                    int n = 0;
                    drOut[n++] = cool.ListCoolData[i].Press.ToString();
                    drOut[n++] = cool.ListCoolData[i].TempIn.ToString();
                    drOut[n++] = cool.ListCoolData[i].TempOut1.ToString();
                    drOut[n++] = cool.ListCoolData[i].TempOut2.ToString();
                    // This writes one row per reading in collection order. An empty reading list
                    // produces a file with only the header.
                    drOut[n++] = cool.ListCoolData[i].Time.ToString("yyyy.MM.dd HH:mm:ss");
                    dbfOut.Write(drOut, true);
                }
            }
            catch (Exception err) {
                // The error goes to both the log file and an operator tip carrying the fixture ID.
                LogFile.LogErr(err.ToString());
                SendTip(0, Leaver.Error, string.Format(Resource2.AldeTorMes2Send10, cool.FixID, err.Message));
                return false;
            }
            finally {
                // The file is closed in finally, so a failed write still releases it before false
                // is returned.
                dbfOut.Close();
            }
            return true;
        }

        /// <summary>
        /// 备份CoolData数据到DBF文件
        /// </summary>
        /// <param name="nCoolComeFrom">第几台化成柜对应的冷压</param>
        /// <param name="cool"></param>
        private void BackupCoolDataToDBF(int nCoolComeFrom, CoolFixData cool) {
            // Backups go to a CoolBackup folder next to the formation folders. Create does nothing
            // when the folder already exists.
            string strDbfPath = DefaultFormPath + "CoolBackup";
            DirectoryInfo di = new DirectoryInfo(strDbfPath);
            di.Create();
            // 这个地方一定要用System.DateTime.Now.ToString("_yyyyMMddHHmmss"),不然会覆盖文件
            strDbfPath = strDbfPath + "\\Cool" + cool.FixID.ToString() + "ComeFrom" + nCoolComeFrom.ToString() + System.DateTime.Now.ToString("_yyyyMMddHHmmss") + ".DBF";
            // For example, FixID 2 with source 5 gives Cool2ComeFrom5_yyyyMMddHHmmss.DBF. The path
            // is recorded through LogErr so it shows up in the error log.
            LogFile.LogErr(string.Format("冷压{0}数据备份到{1}", cool.FixID, strDbfPath));
            // The export result is ignored here. A failed backup shows only through the tip sent
            // by ExportCoolDataToDBF.
            ExportCoolDataToDBF(strDbfPath, cool);
        }
        /// <summary>
        /// 查找最后一台在线的冷压PLC
        /// </summary>
        /// <returns></returns>
        private Plc10PPM LookFor10PPMPlc() {
            Device dev;
            Plc10PPM plcMin = null;
            // This scans device numbers 1..TotalDevCount, and each online device overwrites the
            // previous result, so the highest-numbered online device wins. With devices 1 and 3
            // online out of 4, device 3's status is returned. It returns null if none are online.
            for (var i = 0; i < Config.TotalDevCount; i++) {
                dev = Client.LookForDev(DeviceType, (byte)(i + 1));
                if (dev != null && dev.IsOnline) {
                    plcMin = dev.Plc10PPMStatus;
                }
            }
            return plcMin;
        }
        /// <summary>
        /// 10PPM冷压向MES报工
        /// </summary>
        /// <param name="nCoolFixid"></param>
        /// <param name="nComeFrom"></param>
        /// <param name="listMesCoolData"></param>
        private void PostCoolDataToMes(int nCoolFixid, int nComeFrom, List<MesCoolData> listMesCoolData) {
            MesRequestInfo requestInfo = new MesRequestInfo();
            // If any of these seven settings is blank, an error tip is sent and no cell of the
            // batch is posted.
            if (string.IsNullOrWhiteSpace(_config.MesSite) || string.IsNullOrWhiteSpace(_config.MesOperation) || string.IsNullOrWhiteSpace(_config.MesOperVersion)
                || string.IsNullOrWhiteSpace(_config.MesResource) || string.IsNullOrWhiteSpace(_config.MesUserName)
                || string.IsNullOrWhiteSpace(_config.MesPasswd) || string.IsNullOrWhiteSpace(_config.MesURL)) {
                SendTip(0, Leaver.Error, string.Format(Resource2.AldeTorMes2Send11, nCoolFixid, nComeFrom));
                return;
            }
            requestInfo.MesUserName = _config.MesUserName;
            requestInfo.MesPasswd = _config.MesPasswd;
            requestInfo.Site = _config.MesSite;
            requestInfo.Operation = _config.MesOperation;
            requestInfo.OperatRevision = _config.MesOperVersion;
            // A blank data-collection group is sent as "*".
            if (string.IsNullOrWhiteSpace(_config.MesDcGroup)) {
                requestInfo.DcGroup = "*";
            }
            else {
                requestInfo.DcGroup = _config.MesDcGroup;
            }

            requestInfo.DcGroupVerison = _config.MesDcGroupVers;
            requestInfo.User = _config.MesUser;
            requestInfo.ActivityID = _config.MesAtivityID;
            requestInfo.Resource = _config.MesResource;
            string url = "";
            // The URL comes from GetMesUrl, called with a fresh FixtureStatus because a cold-press
            // batch has no fixture status of its own. MesURL is only checked for blank above.
            if (!GetMesUrl(new FixtureStatus(), _config, StartModee, MesUrlType.MachineIntegration, out url)) {
                SendTip(0, Leaver.Error, string.Format("冷压{0}，冷压来源{1},Mes网址url获取失败，请核查配置", nCoolFixid, nComeFrom));
                return;
            }
            requestInfo.URL = url;
            string strMessage = "";
            // This sends one web request per cell, one after another. A failed cell is logged and
            // the loop moves on, and the method returns nothing to the caller.
            for (int i = 0; i < listMesCoolData.Count; ++i) {
                requestInfo.StrBarcode = listMesCoolData[i].strBarcode;
                // Channel and fixture are re-parsed and padded to two digits: "5" becomes "05",
                // and "100" stays "100".
                requestInfo.ChannelID = string.Format("{0:00}", int.Parse(listMesCoolData[i].ChannelID));
                requestInfo.FixId = string.Format("{0:00}", int.Parse(listMesCoolData[i].FixtureID));
                requestInfo.COLDPRESS = listMesCoolData[i].CoolPress;
                requestInfo.FTEMPCOOL = listMesCoolData[i].CoolTemp;
                requestInfo.COLDPRTIME = listMesCoolData[i].CoolTime;
                requestInfo.FOENDTIME = listMesCoolData[i].EndTime;
                // The log line shows the password only after passing it through
                // MesPasswdEncryptedString.
                strMessage = string.Format(ResourceN.Auto10PPMnLogMES6, requestInfo.Site, requestInfo.MesUserName, MesPasswdEncryptedString(requestInfo.MesPasswd), requestInfo.Operation,
                    requestInfo.OperatRevision, requestInfo.Resource, requestInfo.User, requestInfo.ActivityID,
                    requestInfo.DcGroup, requestInfo.DcGroupVerison, requestInfo.URL);
                LogMESHit(nCoolFixid, Leaver.Tec, InterfaceType.RB10ppmCool, strMessage);
                dataCollectForSfcExResponse postResponse = new dataCollectForSfcExResponse();
                // The elapsed time is measured around the call in milliseconds and logged together
                // with the response code.
                DateTime dtBegin = DateTime.Now;
                bool b = PostCoolFixtureData(nCoolFixid, requestInfo, ref postResponse);
                double res = (DateTime.Now - dtBegin).TotalMilliseconds;
                strMessage = string.Format(Resource.Auto10PPM0LogMES6);
                LogMESHit(nCoolFixid, Leaver.Tec, InterfaceType.RB10ppmCool, strMessage);
                // @return is null when PostCoolFixtureData failed before assigning a response,
                // because postResponse then keeps the empty object created above.
                if (postResponse.@return != null) {
                    strMessage = string.Format(ResourceN.Auto10PPMnLogMES7, res, postResponse.@return.code, postResponse.@return.message);
                    LogMESHit(nCoolFixid, Leaver.Tec, InterfaceType.RB10ppmCool, strMessage);
                }
                else {
                    strMessage = string.Format(Resource.Auto10PPM0LogMES7);
                    LogMESHit(nCoolFixid, Leaver.Error, InterfaceType.RB10ppmCool, strMessage);
                }
                // Success or failure is logged per barcode, based on the boolean from
                // PostCoolFixtureData rather than the response object.
                if (b) {
                    strMessage = string.Format(Resource1.Auto10PPM1LogMES20, requestInfo.StrBarcode);
                    LogMESHit(nCoolFixid, Leaver.Tec, InterfaceType.RB10ppmCool, strMessage);
                }
                else {
                    strMessage = string.Format(Resource1.Auto10PPM1LogMES21, requestInfo.StrBarcode);
                    LogMESHit(nCoolFixid, Leaver.Error, InterfaceType.RB10ppmCool, strMessage);
                }
            }
        }
        /// <summary>
        /// 上传单个电芯的10PPM冷压数据到MES
        /// </summary>
        /// <param name="nfixId"></param>
        /// <param name="requestInfo"></param>
        /// <param name="postResponse"></param>
        /// <returns></returns>
        private bool PostCoolFixtureData(int nfixId, MesRequestInfo requestInfo, ref dataCollectForSfcExResponse postResponse) {
            // Any failure, including parse errors or a missing response body, becomes a logged
            // false rather than an exception.
            try {
                MachineIntegrationServiceService service = new MachineIntegrationServiceService();
                service.Url = requestInfo.URL;
                // The timeout is parsed from the MesTimeOut string with int.Parse. A null or
                // non-numeric value throws, which the catch turns into false.
                service.Timeout = int.Parse(requestInfo.MesTimeOut);
                // The credentials have a null domain. PreAuthenticate makes them go with the first
                // request.
                service.Credentials = new NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd, null);
                service.PreAuthenticate = true;
                sfcDcExRequest request = new sfcDcExRequest();
                request.activityId = requestInfo.ActivityID;
                request.dcGroup = requestInfo.DcGroup;
                request.dcGroupRevision = requestInfo.DcGroupVerison;
                request.operation = requestInfo.Operation;
                request.operationRevision = requestInfo.OperatRevision;
                request.site = requestInfo.Site;
                request.user = requestInfo.User;
                request.resource = requestInfo.Resource;
                request.sfc = requestInfo.StrBarcode;
                request.modeProcessSfc = ModeProcessSfc.MODE_PASS_SFC_POST_DC;

                // With the Specified flag false, the XML serializer leaves isDispositionRequired
                // out of the request.
                request.isDispositionRequired = false;
                request.isDispositionRequiredSpecified = false;

                // Six parametric values are added in a fixed order, and i always points at the
                // entry just added.
                List<machineIntegrationParametricData> listParam = new List<machineIntegrationParametricData>();
                int i = 0;
                listParam.Add(new machineIntegrationParametricData());
                listParam[i].name = "COLDPRESS";
                listParam[i].value = string.Format("{0}", requestInfo.COLDPRESS);
                listParam[i].dataType = ParameterDataType.NUMBER;

                listParam.Add(new machineIntegrationParametricData());
                ++i;
                listParam[i].name = "FTEMPCOOL";
                listParam[i].value = string.Format("{0}", requestInfo.FTEMPCOOL);
                listParam[i].dataType = ParameterDataType.NUMBER;

                listParam.Add(new machineIntegrationParametricData());
                ++i;
                listParam[i].name = "COLDPRCHANNELID";
                // Channel and fixture IDs are re-parsed and sent as two-digit NUMBER values, e.g.
                // 5 becomes "05".
                listParam[i].value = string.Format("{0:00}", int.Parse(requestInfo.ChannelID));
                listParam[i].dataType = ParameterDataType.NUMBER;

                listParam.Add(new machineIntegrationParametricData());
                ++i;
                listParam[i].name = "COLDPRFIXTUREID";
                listParam[i].value = string.Format("{0:00}", int.Parse(requestInfo.FixId));
                listParam[i].dataType = ParameterDataType.NUMBER;

                listParam.Add(new machineIntegrationParametricData());
                ++i;
                listParam[i].name = "COLDPRTIME";
                // A format specifier has no effect on a string argument, so both time values pass
                // through unchanged as TEXT.
                listParam[i].value = string.Format("{0:00}", requestInfo.COLDPRTIME);
                listParam[i].dataType = ParameterDataType.TEXT;

                listParam.Add(new machineIntegrationParametricData());
                ++i;
                listParam[i].name = "FOENDTIME";
                listParam[i].value = string.Format("{0:00}", requestInfo.FOENDTIME);
                listParam[i].dataType = ParameterDataType.TEXT;

                request.parametricDataArray = listParam.ToArray();

                // The parameters are logged before the call so they are on record even if the
                // service throws.
                string strMes = string.Format(ResourceN.Auto10PPMnLogMES8, requestInfo.COLDPRESS, requestInfo.FTEMPCOOL, int.Parse(requestInfo.ChannelID), int.Parse(requestInfo.FixId), requestInfo.COLDPRTIME, requestInfo.FOENDTIME);
                LogMESHit(nfixId, Leaver.Tec, InterfaceType.RB10ppmCool, strMes);
                dataCollectForSfcEx exParameter = new dataCollectForSfcEx();
                exParameter.SfcDcExRequest = request;
                postResponse = service.dataCollectForSfcEx(exParameter);
                // Code 0 means success. Any other code is logged to both the MES log and the
                // general log, and false is returned.
                int code = postResponse.@return.code;
                string msg = postResponse.@return.message;
                if (code == 0) {
                    strMes = string.Format(Resource2.Auto10PPM2LogMES9, nfixId, code);
                    LogMESHit(nfixId, Leaver.Tec, InterfaceType.RB10ppmCool, strMes);
                }
                else {
                    strMes = string.Format(Resource2.Auto10PPM2LogMES10, nfixId, code, msg);
                    LogMESHit(nfixId, Leaver.Error, InterfaceType.RB10ppmCool, strMes);
                    LogFile.LogHit(strMes);
                    return false;
                }
            }
            catch (Exception err) {
                LogMESHit(nfixId, Leaver.Error, InterfaceType.RB10ppmCool, string.Format(Resource1.Auto10PPM1LogMES22, err.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将保护码（SN+时间）传给MES
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="N2NcCode"></param>
        /// <param name="strBar"></param>
        /// <param name="strlog"></param>
        public void PostProtectCodeToMes(FixtureStatus fix, String N2NcCode, String strBar, String strlog) {
            // The caller's log text is written first, before the config checks, so it is recorded
            // even when nothing is sent.
            LogMESHit(fix.FixtureID, Leaver.Tec, InterfaceType.RBN2Nc, strlog);
            MesRequestInfo requestInfo = new MesRequestInfo();
            // Unlike the cold-press path, MesTimeout is also required here, because
            // SendMESProtectCode parses it.
            if (string.IsNullOrWhiteSpace(_config.MesSite) || string.IsNullOrWhiteSpace(_config.MesOperation) || string.IsNullOrWhiteSpace(_config.MesOperVersion)
                || string.IsNullOrWhiteSpace(_config.MesResource) || string.IsNullOrWhiteSpace(_config.MesUserName)
                || string.IsNullOrWhiteSpace(_config.MesPasswd) || string.IsNullOrWhiteSpace(_config.MesURL) || string.IsNullOrWhiteSpace(_config.MesTimeout)) {
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource.AldeTorMes0Send9));
                return;
            }
            requestInfo.MesUserName = _config.MesUserName;
            requestInfo.MesPasswd = _config.MesPasswd;
            requestInfo.Site = _config.MesSite;
            requestInfo.Operation = _config.MesOperation;
            requestInfo.OperatRevision = _config.MesOperVersion;
            if (string.IsNullOrWhiteSpace(_config.MesDcGroup)) {
                requestInfo.DcGroup = "*";
            }
            else {
                requestInfo.DcGroup = _config.MesDcGroup;
            }

            requestInfo.DcGroupVerison = _config.MesDcGroupVers;
            requestInfo.User = _config.MesUser;
            requestInfo.ActivityID = _config.MesAtivityID;
            requestInfo.Resource = _config.MesResource;
            requestInfo.StrBarcode = strBar;
            requestInfo.MesTimeOut = _config.MesTimeout;
            string url = "";
            if (!GetMesUrl(fix, _config, StartModee, MesUrlType.MachineIntegration, out url)) {
                // A URL failure is stored on fix.Errorr as well as shown as a tip, so the fixture
                // keeps the error text.
                fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return;
            }
            requestInfo.URL = url;
            string strMessage = "";
            strMessage = string.Format(ResourceN.Auto10PPMnLogMES9, requestInfo.Site, requestInfo.MesUserName, MesPasswdEncryptedString(requestInfo.MesPasswd), requestInfo.Operation,
                requestInfo.OperatRevision, requestInfo.Resource, requestInfo.User, requestInfo.ActivityID,
                requestInfo.DcGroup, requestInfo.DcGroupVerison, requestInfo.URL, requestInfo.StrBarcode, requestInfo.MesTimeOut);

            LogMESHit(fix.FixtureID, Leaver.Tec, InterfaceType.RBN2Nc, strMessage);

            nonConformanceForSfcResponse ForSfcResponse = new nonConformanceForSfcResponse();
            DateTime dtBegin = DateTime.Now;
            // The same timing and response logging as the cold-press post is used. The result goes
            // only to the logs and is not returned.
            bool b = SendMESProtectCode(fix.FixtureID, requestInfo, N2NcCode, ref ForSfcResponse);
            double res = (DateTime.Now - dtBegin).TotalMilliseconds;
            strMessage = string.Format(Resource.Auto10PPM0LogMES8);
            LogMESHit(fix.FixtureID, Leaver.Tec, InterfaceType.RBN2Nc, strMessage);
            if (ForSfcResponse.@return != null) {
                strMessage = string.Format(ResourceN.Auto10PPMnLogMES10, res, ForSfcResponse.@return.code, ForSfcResponse.@return.message);
                LogMESHit(fix.FixtureID, Leaver.Tec, InterfaceType.RBN2Nc, strMessage);
            }
            else {
                strMessage = string.Format(Resource.Auto10PPM0LogMES9);
                LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.RBN2Nc, strMessage);
            }
            if (b) {
                strMessage = string.Format(Resource.Auto10PPM0LogMES10);
                LogMESHit(fix.FixtureID, Leaver.Tec, InterfaceType.RBN2Nc, strMessage);
            }
            else {
                strMessage = string.Format(Resource.Auto10PPM0LogMES11);
                LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.RBN2Nc, strMessage);
            }
        }
        /// <summary>
        /// 将保护码（SN+时间）传给MES
        /// </summary>
        /// <param name="nFixID"></param>
        /// <param name="requestInfo"></param>
        /// <param name="N2NcCode"></param>
        /// <param name="ForSfcResponse"></param>
        /// <returns></returns>
        private bool SendMESProtectCode(int nFixID, MesRequestInfo requestInfo, string N2NcCode, ref nonConformanceForSfcResponse ForSfcResponse) {
            try {
                MachineIntegrationServiceService service = new MachineIntegrationServiceService();
                service.Url = requestInfo.URL;
                service.Timeout = int.Parse(requestInfo.MesTimeOut);
                service.Credentials = new NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd, null);
                service.PreAuthenticate = true;
                // The nonconformance request carries exactly one parametric entry, holding the
                // given NC code with isNc set.
                ncSfcParametricData RequestParam = new ncSfcParametricData();
                RequestParam.ncCode = N2NcCode;
                RequestParam.isNc = true;
                machineIntegrationSfcNcLogRequest ForSfcRequest = new machineIntegrationSfcNcLogRequest();

                ForSfcRequest.parametricDataArray = new ncSfcParametricData[] { RequestParam };
                ForSfcRequest.activityId = requestInfo.ActivityID;
                // ncGroup reuses DcGroup, so it is also "*" when the group is unconfigured.
                ForSfcRequest.ncGroup = requestInfo.DcGroup;
                ForSfcRequest.operation = requestInfo.Operation;
                ForSfcRequest.site = requestInfo.Site;
                ForSfcRequest.user = requestInfo.User;
                ForSfcRequest.sfc = requestInfo.StrBarcode;
                nonConformanceForSfc nonConformance = new nonConformanceForSfc();
                nonConformance.ncLogRequest = ForSfcRequest;
                ForSfcResponse = service.nonConformanceForSfc(nonConformance);
                int code = ForSfcResponse.@return.code;
                string msg = ForSfcResponse.@return.message;
                string strMes = string.Empty;
                // Code 0 means success. Any other code logs the code and message and returns
                // false, and the caller reports it.
                if (code == 0) {
                    strMes = string.Format(Resource2.Auto10PPM2LogMES11, nFixID, code);
                    LogMESHit(nFixID, Leaver.Tec, InterfaceType.RBN2Nc, strMes);
                }
                else {
                    strMes = string.Format(Resource2.Auto10PPM2LogMES12, nFixID, code, msg);
                    LogMESHit(nFixID, Leaver.Error, InterfaceType.RBN2Nc, strMes);
                    return false;
                }
            }
            catch (Exception err) {
                LogMESHit(nFixID, Leaver.Error, InterfaceType.RBN2Nc, string.Format(Resource1.Auto10PPM1LogMES23, err.Message));
                return false;
            }
            return true;
        }


        /// <summary>
        /// 获取整托盘的info，
        /// 只用当码垛设备为整盘时调用
        /// </summary>
        /// <param name="nFixID"></param>
        /// <param name="locatInfo"></param>
        /// <param name="locatPutTrayInfo"></param>
        /// <returns></returns>
        private bool GetCompletePutTrayInfo(int nFixID, LocationRequestInfo locatInfo, ref WebReference_wuliu.LocationPutTrayInfo locatPutTrayInfo) {
            try {
                HCService service = new HCService();
                LogDplHit(nFixID, Leaver.Tec, string.Format(ResourceN.A1099MLogNLogDPT1, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo));

                // Outside debug mode, the service's returned object replaces the caller's
                // locatPutTrayInfo entirely.
                if (!_config.DebugMode) {
                    locatPutTrayInfo =  service.CompletePutTray(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo);
                }
                else {
                    // Debug mode fills the caller's object with fixed values, so the caller must
                    // pass a non-null instance or the catch returns false. Operation type is "11",
                    // the tray code is built from nFixID (7 gives HX49A0007), and the status is 0.
                    SendTip(nFixID, Leaver.Warn, Resource.PPMLogis0Send1);
                    locatPutTrayInfo.TrayInfo = new WebReference_wuliu.TrayInfo();
                    locatPutTrayInfo.Status = new WebReference_wuliu.Status();
                    locatPutTrayInfo.TrayInfo.oprationType = "11";
                    locatPutTrayInfo.TrayInfo.trayCode = string.Format("HX49A00{0:00}", nFixID);
                    locatPutTrayInfo.Status.Code = 0;
                    locatPutTrayInfo.Status.Message = "";
                }

                // Status code 0 means success. A null Status from the service throws and ends in
                // the catch as false.
                if (locatPutTrayInfo.Status.Code == 0) {
                    LogDplHit(nFixID, Leaver.Tec, string.Format(Resource1.A1099MLog1LogDPT4, locatPutTrayInfo.Status.Code));
                }
                else {
                    LogDplHit(nFixID, Leaver.Error, string.Format(Resource2.A1099MLog2LogDPT2, locatPutTrayInfo.Status.Code, locatPutTrayInfo.Status.Message));
                    return false;
                }
            }
            catch (Exception err) {
                LogDplHit(nFixID, Leaver.Error, string.Format(Resource1.A1099MLog1LogDPT1, err.Message));
                return false;
            }
            return true;
        }


    }
}
