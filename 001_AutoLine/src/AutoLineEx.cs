/*
 * Turns one fixture's formation (化成) results into an OK/NG verdict per battery, uploads them and
 * writes backup files. AnalyticThrowData_ML runs the steps in order: it checks the backup share,
 * finds the step, sorting and barcode files in the formation folder, and reads the
 * barcode-to-channel CSV. It then walks the per-battery data folders to get step capacities and a
 * verdict, adds rows for configured channels that have a barcode but no data, uploads every row
 * and rebuilds fix.ListTestResult. ExportDataML reads that list when it writes the summary
 * workbook, so it runs last. Failures set fix.Errorr and are reported through SendTip.
 */
using Common;
using Common.Log;
using Common.Ndc;
using static Common.Nda.Curve;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace AutoLine
{
    #region ML生产
    public partial class AutoLine
    {
        /// <summary>
        /// 把化成结果解析到文件中
        /// （1）获取化成结果；
        /// （2）依据预制的分选规则对化成结果进行统计分析判断OK/NG；
        /// （3）调用专用DLL，将化成结果数据上传；
        /// （4）将汇总数据导出到备份共享文件夹；
        /// </summary>
        /// <param name="fix"></param>
        /// <returns>解析与上传是否成功</returns>
        private bool AnalyticThrowData_ML(FixtureStatus fix)
        {
            // Any exception thrown while parsing, up to the export, is logged with its full stack,
            // stored in fix.Errorr and sent as an error tip, and the method returns false.
            try
            {
                // These values are passed by ref to GetBarcodeAndSetpInfo, which only fills a
                // value that is still blank, so they have to start empty here.
                string strdevNume = "";         // Dev代号
                string strfinishedItemNumber = "";// 电池型号
                string strStep = "";            // 工步文件
                string strFileCsv = "";         // CSV文件(ID/Code)
                string strBarcodeCsvPath = "";  // CSV文件(Fixture/ID)
                string strVersionNumber = "";   //版本号
                // Filled by GetStepNameStepNumbel and later handed to every per-battery sorting
                // object as nStepCnt.
                int nStepCnt = 0;
                // Each preparation step returns false at once when it fails, so no upload or
                // export happens on a bad setup. For example, an unset or missing backup share
                // stops the run here, before any file is read.
                if (Examine_BackupPath(fix, _config.BackupSharePath) == false)  // 备份路径检查
                {
                    return false;
                }
                // Fails unless the dev name, item number, step file, sorting CSV and barcode CSV
                // were all found; the version number is not part of that check and can stay empty.
                if (GetBarcodeAndSetpInfo(fix, ref strdevNume, ref strfinishedItemNumber, ref strStep, ref strFileCsv, ref strBarcodeCsvPath, ref strVersionNumber) == false)
                {
                    return false;
                }
                if (GetStepNameStepNumbel(fix, strStep, ref nStepCnt) == false)  // 从清单文件中分理得到化成步次数
                {
                    return false;
                }
                // The same list of sorting rules is shared by every battery's
                // MLCapacityValueSorting and is later passed to ExportDataML for its voltage and
                // time range checks.
                List<SortingInfo> ListSorting = new List<SortingInfo>();    // 分选条件
                if (GetSortFileContent(ref ListSorting, strFileCsv) == false)
                {
                    return false;
                }
                // The rules are logged as JSON so a verdict can be traced back to the exact rules
                // that were loaded.
                string strSortingContent = ListSorting.JsonConSerializeObject();
                LogFile.LogHit(string.Format("夹具{0} 分选信息条件:{1}", fix.FixtureID, strSortingContent));
                // 读入条码与通道
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                // Rows are read from 2 through RowCount inclusive, so the first row is skipped.
                // Column 2 gives the barcode, columns 4, 5 and 6 give the device, unit and
                // channel.
                CsvStreamReader reader = new CsvStreamReader(strBarcodeCsvPath);
                // With fewer than six columns the list stays empty, so no placeholder rows for
                // channels without data can be added further down.
                if (reader.ColCount >= 6)
                {
                    for (int nRow = 2; nRow <= reader.RowCount; nRow++)
                    {
                        // A cell that fails to parse leaves the value 0. For example, a blank unit
                        // cell gives UnitID 0, which only matches a fixture config item whose
                        // UnitID is 0.
                        ushort.TryParse(reader[nRow, 4], out ushort devId);
                        byte.TryParse(reader[nRow, 5], out byte unitId);
                        int.TryParse(reader[nRow, 6], out int chlId);
                        listBarcode.Add(new BarcodeDefine { DevID = devId, UnitID = unitId, ChlID = chlId, Barcode = reader[nRow, 2] });
                    }
                }
                string strPath = fix.BaseDataPath;
                DirectoryInfo di = null;
                // Sets di to the folder that holds one sub-entry per battery; strPath starts as
                // fix.BaseDataPath and may be changed through ref.
                if (DetermineExportedDataExists(fix, ref di, ref strPath) == false)
                {
                    return false;
                }
                // 遍历TEMP下所有文件夹，得到一条条码结果表
                List<BatteryResultList> listBatteryResultList = new List<BatteryResultList>();
                // Each entry name is split on '_' as barcode_dev_unit_chl. For example,
                // "ABC123_1_2_7" gives barcode ABC123, device 1, unit 2 and channel 7. A name with
                // fewer than four parts, or non-numeric parts, throws, and the outer catch fails
                // the whole fixture.
                foreach (FileSystemInfo fsi in di.GetFileSystemInfos())      // 遍历该夹具编号下所有电池(以电池条码名名的文件夹)
                {
                    string[] strSplit = fsi.Name.Split(new[] { "_" }, StringSplitOptions.None);
                    string strBarcode = strSplit[0];
                    // The number is formatted to two digits and then parsed back, so the stored
                    // value equals the plain number: "7" becomes "07" and then 7.
                    var DevID = string.Format("{0:00}", Convert.ToInt32(strSplit[1]));
                    var Unit = string.Format("{0:00}", Convert.ToInt32(strSplit[2]));
                    var Chl = string.Format("{0:00}", Convert.ToInt32(strSplit[3]));
                    ChlInfo entryInfo = new ChlInfo();
                    entryInfo.DevID = Convert.ToInt32(DevID);
                    entryInfo.Unit = Convert.ToInt32(Unit);
                    entryInfo.Chl = Convert.ToInt32(Chl);
                    // Keyed by step number. GetSetpCap fills it from the channel data together
                    // with the highest step number actually reached.
                    Dictionary<int, sotringValue> dicStepAndValue = new Dictionary<int, sotringValue>();
                    int RealTimeMaxStepNumbel = 0;
                    // A read failure for a single battery returns false for the whole fixture,
                    // before anything has been uploaded.
                    if (GetSetpCap(fsi.FullName, ref dicStepAndValue, ref RealTimeMaxStepNumbel) == false)   // 从通道化成数据中获取化成容量
                    {
                        return false;
                    }
                    string strResultCapacity = dicStepAndValue.JsonConSerializeObject();
                    LogFile.LogHit(string.Format(ResourceN.FixTestData, fix.FixtureID, entryInfo.ToString(), strResultCapacity));
                    // Bundles the step values, the highest step reached, the rules and the planned
                    // step count, so that CriticalResult_ML can judge the battery.
                    MLCapacityValueSorting obj = new MLCapacityValueSorting()   // 构造一个OK/NG结果
                    {
                        dicStepAndValue = dicStepAndValue,
                        RealTimeMaxStepNumbel = RealTimeMaxStepNumbel,
                        ListSorting = ListSorting,
                        nStepCnt = nStepCnt,
                    };
                    // Starts as OK; CriticalResult_ML overwrites the code and message through ref.
                    MLNgCode mlNgCode = MLNgCode.OK;
                    string strNgMsg = "";
                    if (CriticalResult_ML(obj, entryInfo, ref mlNgCode, ref strNgMsg) == false)
                    {
                        return false;
                    }
                    // Capacities are joined in the dictionary's enumeration order, each with three
                    // decimals and a trailing ';'. For example, 1.23456 and 0.5 give
                    // "1.235;0.500;".
                    string strResultData = "";
                    foreach (var u in dicStepAndValue.Values)
                    {
                        strResultData += u.capValue.ToString("0.000") + ";";    // 化成容量格式化
                    }
                    listBatteryResultList.Add(new BatteryResultList { BarCode = strBarcode, chlInfo = entryInfo, mlNgCode = mlNgCode, strNgMsg = strNgMsg, strRecordingCapacity = strResultData });
                }
                // The channel config is fetched by FixtureID - 1, so fixture 1 reads index 0.
                List<FixtureConfig> alist = GetlistFixtureConfig(fix.FixtureID - 1);
                List<BatteryResultList> VVlist = new List<BatteryResultList>(); ;
                // For every configured channel that has no result from the data folders, a row
                // marked notIitiated is added if the barcode CSV lists that unit and channel.
                // Matching uses only unit and channel; the device ID comes from fix.ListDevID[0].
                using (List<FixtureConfig>.Enumerator enumerator = alist.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        FixtureConfig item = enumerator.Current;
                        IEnumerable<BatteryResultList> cords = from f in listBatteryResultList where f.chlInfo.Unit == item.UnitID && f.chlInfo.Chl == item.ChlID select f;
                        // A channel that already has a real result is left alone, so no channel
                        // gets both a real row and a placeholder row.
                        if (cords.Count() < 1)
                        {
                            IEnumerable<BarcodeDefine> acords = from f in listBarcode where f.UnitID == item.UnitID && f.ChlID == item.ChlID select f;
                            if (acords.Count() > 0)
                            {
                                // When the CSV holds several barcodes for the same unit and
                                // channel, the first one wins.
                                BatteryResultList entry = new BatteryResultList
                                {
                                    BarCode = acords.ToList()[0].Barcode,
                                    chlInfo = new ChlInfo() { DevID = fix.ListDevID[0], Unit = item.UnitID, Chl = item.ChlID },
                                    mlNgCode = MLNgCode.notIitiated,
                                    strNgMsg = Resource.notIitiated,
                                };
                                VVlist.Add(entry);
                            }
                        }
                    }
                }
                // The placeholders are appended only after the loop, so the lookup above compares
                // against real results only.
                listBatteryResultList.AddRange(VVlist);

                // 数据排序
                var listBatteryResultList1 = listBatteryResultList.OrderBy(u => u.chlInfo.Unit).ThenBy(u => u.chlInfo.Chl);

                // In debug mode only this tip is sent; logging, the defect list, ListTestResult
                // and the Excel export still run. listBatteryResultList1 is a deferred query that
                // sorts by unit and then channel, and it is re-run each time it is enumerated
                // below. The list is not changed afterwards, so every pass sees the same order.
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Debug, "模拟模式下,不上传测试结果到ML系统");
                }
                // Collects one line per uploaded row; it is written to the hit log in one call
                // after the loop.
                string strLog = Resource.MLAnalyticLog + ":";
                // nID counts every sorted row, including skipped blank-barcode rows, so the IDs in
                // the log keep their positions.
                int nID = 0;
                // Only the step file name, without its folder, is sent with each record.
                string strXlsxFile = Path.GetFileName(strStep);
                foreach (BatteryResultList item in listBatteryResultList1)    // 遍历列表将数据上传到ML系统中
                {
                    // An exception on any row logs it, sets fix.Errorr and returns false. Rows
                    // already sent stay uploaded, the rest are not sent, and neither the defect
                    // list nor the export is written.
                    try
                    {
                        nID += 1;
                        // Rows without a barcode are neither logged nor uploaded.
                        if (string.IsNullOrWhiteSpace(item.BarCode))
                        {
                            continue;
                        }
                        // Only MLNgCode.OK is sent as "OK". Every other code, including
                        // notIitiated placeholders, is sent as "NG".
                        strLog += string.Format("\r\nID:{0} ", nID) + string.Format(ResourceN.MLDLLWritData2, strfinishedItemNumber, strVersionNumber, strXlsxFile, item.BarCode, (item.mlNgCode == MLNgCode.OK ? "OK" : "NG"), item.chlInfo.DevID, item.chlInfo.Unit, item.chlInfo.Chl, item.strRecordingCapacity);
                        if (Config.DebugMode == false)
                        {
                            BTSData.BTSData data = new BTSData.BTSData();
                            // WritData returns a text reply. A new BTSData instance is created for
                            // each row.
                            var ret = data.WritData(strfinishedItemNumber, strVersionNumber, strXlsxFile, item.BarCode, (item.mlNgCode == MLNgCode.OK ? "OK" : "NG"), item.chlInfo.DevID.ToString(), item.chlInfo.Unit.ToString(), item.chlInfo.Chl.ToString(), item.strRecordingCapacity);
                            // A reply counts as success only if its first two characters are "OK".
                            // For example, "OK saved" succeeds, while "" or "N" reports an error.
                            // A failed reply only raises a tip; the loop goes on with the next
                            // row.
                            if(ret.Length<2 || ret .Substring (0,2)!="OK")
                            {
                                SendTip(fix.FixtureID, Leaver.Error, Resource.MLDLLWritDataError + ":" + ret);
                            }
                            else
                            {
                                SendTip(fix.FixtureID, Leaver.Serious, Resource.CallDLlUpRes + ":" + ret);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(Resource.MLDLLWritDataException + ":" + ex.ToString());
                        fix.Errorr = Resource.MLDLLWritDataException + ":" + ex.Message;
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }
                }
                LogFile.LogHit(string.Format("{0}{1} {2}", Resource.fixture, fix.FixtureID, strLog));

                // The backup folder is BackupSharePath\FixtureID\FormationName.
                // DirectoryInfo.Create does nothing if the folder already exists.
                string strBackupPath = string.Format("{0}\\{1}\\{2}", _config.BackupSharePath, fix.FixtureID, fix.FormationName);
                DirectoryInfo dir = new DirectoryInfo(strBackupPath);
                dir.Create();

                // Receives the sorted rows as a materialised list, in the same order as the
                // upload.
                WriteListOfDefectiveProducts(fix, listBatteryResultList1.ToList(), strdevNume, strfinishedItemNumber, strBackupPath);
                // 保存到MES不一致数据界面 
                fix.ListTestResult.Clear();
                nID = 0;
                foreach (BatteryResultList item in listBatteryResultList1)
                {
                    nID += 1;
                    FormationResult entry = new FormationResult();
                    entry.strBarcode = item.BarCode;
                    entry.ChlNo = nID;
                    entry.TestResult = (int)item.mlNgCode;
                    fix.ListTestResult.Add(entry);
                }
                // ExportDataML catches its own exceptions, so an export failure is only reported
                // as a tip and the method still returns true.
                ExportDataML(fix, strBackupPath, ListSorting);    // 将数据导出到备份共享文件夹
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.AnalyticThrowData_MLException + ":" + ex.ToString());
                fix.Errorr = Resource.AnalyticThrowData_MLException + ":" + ex.Message;
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
        }
        /// <summary>
        /// 按单元号与通道号从条码列表中获取条码
        /// </summary>
        /// <param name="listBarcode"></param>
        /// <param name="UnitID"></param>
        /// <param name="ChlID"></param>
        /// <returns></returns>
        string MLGetBarcodeTolistBarcode(List<BarcodeDefine> listBarcode, byte UnitID, int ChlID)
        {
            // Returns the barcode of the first row matching both unit and channel, or "" if there
            // is none; this is the same lookup the placeholder loop does inline.
            var acords = from f in listBarcode where f.UnitID == UnitID && f.ChlID == ChlID select f;
            if (acords.Count() > 0)
            {
                return acords.ToList()[0].Barcode;
            }
            return "";
        }
        /// <summary>
        /// 检查备份路径是否已配置且存在，否则发送错误信息
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strBackupPath"></param>
        /// <returns></returns>
        protected bool Examine_BackupPath(FixtureStatus fix, string strBackupPath)
        {
            // Both a blank path and a path that does not exist fail. Each sets fix.Errorr and
            // sends an error tip before returning false.
            if (string.IsNullOrWhiteSpace(strBackupPath))
            {
                fix.Errorr = String.Format(Resource.TherrPT0Send11);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
            else
            {
                DirectoryInfo info = new DirectoryInfo(strBackupPath);
                if (!info.Exists)
                {
                    fix.Errorr = String.Format(Resource1.TherrPT1Send7, strBackupPath);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 读入夹具对应的化成名，导出历史数据时跳过
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool LoadFormationName(FixtureStatus fix)
        {
            // When history data is being exported, fix.FormationName is kept as it is and no ini
            // lookup happens.
            if (this.IsExportHistoryData(fix))
            {
                return true;
            }
            // The key includes the fixture ID; for example, fixture 3 reads "FormationName3". A
            // missing key gives "", which fails the check below.
            fix.FormationName = ReadIniStr(string.Format("FormationName{0}", fix.FixtureID), "");   // 配置中的FormationName字段
            if (string.IsNullOrWhiteSpace(fix.FormationName))
            {
                fix.Errorr = Resource.GetTheAlias;
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 从当前化成文件夹中获取条码、工步文件与分选路径信息
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strdevNume"></param>
        /// <param name="strfinishedItemNumber"></param>
        /// <param name="strStep"></param>
        /// <param name="strCsvPath"></param>
        /// <param name="strBarcodeCsvPath"></param>
        /// <param name="strVersionNumber"></param>
        /// <returns></returns>
        private bool GetBarcodeAndSetpInfo(FixtureStatus fix, ref string strdevNume, ref string strfinishedItemNumber, ref string strStep, ref string strCsvPath, ref string strBarcodeCsvPath, ref string strVersionNumber)
        {
            // No separator is inserted, so "D:\Form\" plus "F01" gives "D:\Form\F01". A
            // DefaultFormPath without a trailing separator would point to a different folder.
            string strFilePath = _sysConfig.sysSet.DefaultFormPath + fix.FormationName;
            DirectoryInfo paperFilesDir = new DirectoryInfo(strFilePath);
            LogFile.LogHit(string.Format("获取条码/工步文件/分选路径 信息, 化成路径:{0}", strFilePath));
            // An xml name starting with '#' must split on '_' into exactly five parts. Part 0
            // (including the '#') is the dev name, part 2 the item number, and part 4, upper-cased
            // without ".XML", the version. For example, "#D1_a_P100_b_v2.xml" gives "#D1", "P100"
            // and "V2". The first other xml becomes the step file. Each value is taken from
            // whichever file GetFiles lists first.
            foreach (FileInfo file in paperFilesDir.GetFiles("*.xml"))
            {
                string strFileName = file.Name;
                if (strFileName.Substring(0, 1) == "#")
                {
                    string[] param = strFileName.Split(new[] { '_' });
                    if (param.Length == 5)
                    {
                        if (string.IsNullOrWhiteSpace(strdevNume))
                        {
                            strdevNume = param[0];
                        }
                        if (string.IsNullOrWhiteSpace(strfinishedItemNumber))
                        {
                            strfinishedItemNumber = param[2];
                        }
                        if (string.IsNullOrWhiteSpace(strVersionNumber))
                        {
                            strVersionNumber = param[4].ToUpper().Replace(".XML", "");
                        }
                        LogFile.LogHit(string.Format("strFileName = {0}", strFileName));
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(strStep))
                    {
                        strStep = file.FullName;
                        LogFile.LogHit(string.Format("strStep = {0}", strStep));
                    }
                }
            }
            // A csv whose name contains "Fixture" (case-sensitive) is the barcode file; any other
            // csv is the sorting file. Unlike the xml values these are overwritten, so the last
            // file listed wins.
            foreach (FileInfo file in paperFilesDir.GetFiles("*.csv"))
            {
                if (file.Name.IndexOf("Fixture") == -1)
                {
                    strCsvPath = file.FullName;
                    LogFile.LogHit(string.Format("strCsvPath = {0}", strCsvPath));
                }
                else
                {
                    strBarcodeCsvPath = file.FullName;
                    LogFile.LogHit(string.Format("strBarcodeCsvPath = {0}", strBarcodeCsvPath));
                }
            }
            // The version number is not required here, so an upload can go out with an empty
            // version.
            if (string.IsNullOrWhiteSpace(strdevNume) || string.IsNullOrWhiteSpace(strfinishedItemNumber) || string.IsNullOrWhiteSpace(strStep) || string.IsNullOrWhiteSpace(strBarcodeCsvPath) || string.IsNullOrWhiteSpace(strCsvPath))
            {
                fix.Errorr = Resource.GetMlFileError;
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 导出化成汇总数据到Excel文件
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strDir">共享备份文件夹</param>
        /// <param name="ListSorting"></param>
        private void ExportDataML(FixtureStatus fix, string strDir, List<SortingInfo> ListSorting)
        {
            // One summary row is built per configured channel that passes EliminationNoStartChl,
            // has a channel entry, has a test ID above 0 and whose NDC file opens. Cycle and step
            // statistics are read from that NDC file. Any exception is only logged and sent as a
            // tip; the caller gets no result.
            try
            {
                // Step info is read once, from the first channel that gets this far, and its SN is
                // reused for every row.
                Step Step = null;
                List<ExportDataMLIrem> listExportDataMLIrem = new List<ExportDataMLIrem>();
                foreach (FixtureConfig fixCfg in _config.GetChlConfig(fix.FixtureID - 1))    // 化成清单上的明细内容对应的通道
                {
                    ExportDataMLIrem exportDataIrem = new ExportDataMLIrem();               // 清单表格一项
                    // Config Index is zero-based; the Item column shows it 1-based, so index 0
                    // becomes 1.
                    exportDataIrem.Item = fixCfg.Index + 1;
                    if (EliminationNoStartChl(fix, fixCfg))
                    {
                        var entry0 = LookForChl(fix.FixtureID, fixCfg, false);
                        if (entry0 != null)
                        {
                            exportDataIrem.strCycleChannel = string.Format("Cycle_{0}_{1}_{2}", entry0.DevID, entry0.UnitID, entry0.ChlID);
                            uint testResultID = GetTestID(fix, fixCfg);
                            // A test ID of 0 means no test record was found, and the channel gets
                            // no row at all.
                            if (testResultID > 0)
                            {
                                string barcode = GetBarcode(entry0, testResultID);
                                exportDataIrem.strCode = barcode;
                                if (Step == null)
                                {
                                    Step = GetStepInfo(entry0);
                                }
                                exportDataIrem.SN = Step.SN;
                                // The verdict is looked up by barcode in the ListTestResult
                                // rebuilt by AnalyticThrowData_ML. It is true only when the first
                                // match stores 0; a barcode with no match counts as NG.
                                var entry1 = fix.ListTestResult.Where(f => f.strBarcode == barcode).ToList();
                                exportDataIrem.bResult = entry1.Count > 0 ? entry1[0].TestResult == 0 : false;
                                using (NdcFile ndcFile = new NdcFile())
                                {
                                    string strCorePathDLNA = "";
                                    string strOutPathDLNA = "";
                                    // On a path lookup or open failure, continue skips to the next
                                    // channel without adding a row; the using block still disposes
                                    // ndcFile.
                                    if (GetNDCFilePath(entry0, testResultID, ref strCorePathDLNA, ref strOutPathDLNA) == false)
                                    {
                                        fix.Errorr = string.Format("通道{0},获取NDC路径失败", entry0.ToString());
                                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                                        continue;
                                    }
                                    ndcFile.FilePathMain = strCorePathDLNA;
                                    if (ndcFile.OpenFile(true) == false)
                                    {
                                        SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.Byd8CH1Send3, fixCfg.Remark));
                                        continue;
                                    }
                                    ndcFile.Seek(0, 1, 0, 0);

                                    exportDataIrem.startTime = ndcFile.ATime();

                                    // Statistics are grouped by cycle and include charge,
                                    // discharge and rest steps but not auxiliary data.
                                    var statisticsCnd = new NdcFile.CycleStatisticsCnd();
                                    statisticsCnd.CycleMode.CycleMode = CycleMode.Cycle;
                                    statisticsCnd.CCStep = true;
                                    statisticsCnd.DCStep = true;
                                    statisticsCnd.RestStep = true;
                                    statisticsCnd.Aux = false;
                                    List<CycleParam> listCycleParam = ndcFile.CycleStatisticsEx(statisticsCnd);
                                    List<ExportDataMLCycle> listExportDataMLCycle = new List<ExportDataMLCycle>();
                                    List<ExportDataMLStep> listExportDataMLStep = new List<ExportDataMLStep>();
                                    foreach (CycleParam cp in listCycleParam)
                                    {
                                        ExportDataMLCycle exportDataCircle = new ExportDataMLCycle();
                                        // Capacities are converted to display values in AH before
                                        // they are written with four decimals.
                                        exportDataCircle.CCap = SystemUnit.ToDisplayValue(cp.CCap, Common.Unit.UnitIndex.AH);
                                        exportDataCircle.DCap = SystemUnit.ToDisplayValue(cp.DCap, Common.Unit.UnitIndex.AH);
                                        listExportDataMLCycle.Add(exportDataCircle);
                                        foreach (var stepData in cp.ListStep)
                                        {
                                            // Rules are matched when StepNumbel equals the
                                            // record's StepID. With several matching rules, the
                                            // loop stops at the first out-of-range one, so one
                                            // failing rule is enough to flag the step. With no
                                            // match, the flags keep their default value.
                                            var dd = ListSorting.Where(f => f.StepNumbel == stepData.StepID).ToList();
                                            ExportDataMLStep exportDataMLStep = new ExportDataMLStep();
                                            exportDataMLStep.StarVol = SystemUnit.ToDisplayValue(stepData.StartVolt, Common.Unit.UnitIndex.V);
                                            exportDataMLStep.Vol = SystemUnit.ToDisplayValue(stepData.EndVolt, Common.Unit.UnitIndex.V);
                                            if (dd.Count > 0)
                                            {
                                                foreach (var item in dd)
                                                {
                                                    exportDataMLStep.bEndVolErr = Common.BramedorCalculation.CalRange.RangeInside_LR(exportDataMLStep.Vol, item.VolMin_V, item.VolMax_V) == false;
                                                    if (exportDataMLStep.bEndVolErr)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            exportDataMLStep.Current = SystemUnit.ToDisplayValue(stepData.StartCurr, Common.Unit.UnitIndex.A);
                                            exportDataMLStep.Time = SystemUnit.ToDisplayValue(stepData.TestTime, Common.Unit.UnitIndex.S);
                                            if (dd.Count > 0)
                                            {
                                                foreach (var item in dd)
                                                {
                                                    // The S display value is divided by 60 to compare it
                                                    // with the minute limits; for example, 5400 becomes
                                                    // 90 minutes.
                                                    exportDataMLStep.bTimeErr = Common.BramedorCalculation.CalRange.RangeInside_LR(exportDataMLStep.Time / 60.0, item.TimeMin_min, item.TimeMax_min) == false;
                                                    if (exportDataMLStep.bTimeErr)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            // Steps from all cycles go into one flat list, which
                                            // GetExportDataMLStep searches later.
                                            listExportDataMLStep.Add(exportDataMLStep);
                                        }
                                    }
                                    exportDataIrem.listExportDataMLCycle = listExportDataMLCycle;
                                    exportDataIrem.listExportDataMLStep = listExportDataMLStep;
                                }
                                // A row is added only after the NDC data has been read; channels
                                // skipped by continue above never reach this line.
                                listExportDataMLIrem.Add(exportDataIrem);   // 所有通道均按此设置
                            }
                        }
                    }
                }
                // The file name carries a timestamp down to tenths of a second and the first
                // device ID, so repeated exports do not overwrite each other.
                string strExcelPath = string.Format("{0}\\Sumarry_{1}_{2}.xlsx", strDir, DateTime.Now.ToString("yyyyMMddHHmmssf"), fix.ListDevID[0]);
                using (var excelFile = new XlsxStreamWriter(strExcelPath, false))
                {
                    var sheet = excelFile.OpenSheet("Sheet1");
                    NPOI.SS.UserModel.ICellStyle titleStyle = sheet.TitleStyle();
                    NPOI.SS.UserModel.ICellStyle contentStyle1 = sheet.DefaultStyle();
                    NPOI.SS.UserModel.ICellStyle contentStyle2 = sheet.OriginalStyle();
                    // contentStyle2 copies the default style with fill colour index 45 and marks
                    // NG rows. contentStyle3 has the same fill plus a 9-point font with colour
                    // index 10, and marks single out-of-range cells.
                    contentStyle2.CloneStyleFrom(contentStyle1);
                    contentStyle2.FillForegroundColor = 45;
                    NPOI.SS.UserModel.ICellStyle contentStyle3 = sheet.OriginalStyle();
                    contentStyle3.CloneStyleFrom(contentStyle1);
                    contentStyle3.FillForegroundColor = 45;

                    var font = excelFile._workbook2007.CreateFont();
                    font.FontHeightInPoints = 9;
                    font.FontName = "宋体";
                    font.Color = 10;
                    contentStyle3.SetFont(font);

                    // Sets widths for columns 1 to 4 and 6 only; the other columns keep the sheet
                    // default.
                    sheet.SetColumnWidth(1, 10);
                    sheet.SetColumnWidth(2, 20);
                    sheet.SetColumnWidth(3, 30);
                    sheet.SetColumnWidth(4, 20);
                    sheet.SetColumnWidth(6, 40);
                    string[] strHaders = new string[]{
                        "Item","測試啟動時間","電池批號","Channel","Result","Code","CC_Cap1","DC_Cap2","CC_Cap3","DC_Cap4","CC_Cap5","DC_Cap6",
                        "CC_Cap7","DC_Cap8","CC_Cap9","DC_Cap10","Time1","Time2","Time3","StartVol","EndVol",
                        "C_C(1)","D_C(2)","C_C(3)","D_C(4)","C_C(5)","C_C(6)","D_C(7)","C_C(8)","C_C(9)","D_C(10)",
                        "C_C(11)","D_C(12)","D_C(13)",
                    };
                    // Headers go in row 1, starting at column 1; data rows start at row 2, so the
                    // item at list index n lands on row 2 + n.
                    for (int n = 0; n < strHaders.Length; n++)
                    {
                        sheet[1, n + 1].Value = strHaders[n];
                        sheet[1, n + 1].CellStyle = titleStyle;
                    }
                    // Styles are applied to every header column first and values are filled
                    // afterwards. Out-of-range cells then replace the row style with
                    // contentStyle3.
                    for (int n = 0; n < listExportDataMLIrem.Count; n++)
                    {
                        bool bResult = listExportDataMLIrem[n].bResult;
                        for (int i = 0; i < strHaders.Length; i++)
                        {
                            if (bResult == false)
                            {
                                sheet[2 + n, 1 + i].CellStyle = contentStyle2;
                            }
                            else
                            {
                                sheet[2 + n, 1 + i].CellStyle = contentStyle1;
                            }
                        }
                    }
                    for (int n = 0; n < listExportDataMLIrem.Count; n++)
                    {
                        sheet[2 + n, 1].Value = listExportDataMLIrem[n].Item.ToString();
                        sheet[2 + n, 2].Value = listExportDataMLIrem[n].startTime.ToString("yyyy/MM/dd HH:mm:ss");
                        sheet[2 + n, 3].Value = listExportDataMLIrem[n].SN;
                        sheet[2 + n, 4].Value = listExportDataMLIrem[n].strCycleChannel;
                        sheet[2 + n, 5].Value = listExportDataMLIrem[n].bResult ? "OK" : "NG";
                        sheet[2 + n, 6].Value = listExportDataMLIrem[n].strCode;
                        // Cycles 2 to 6 fill columns 7 to 16, each giving a charge and then a
                        // discharge capacity. A missing cycle leaves its two cells empty but still
                        // styled.
                        var cycle = listExportDataMLIrem[n].GetExportDataMLCycle(2);
                        if (cycle != null)
                        {
                            sheet[2 + n, 7].Value = cycle.CCap.ToString("f4");
                            sheet[2 + n, 8].Value = cycle.DCap.ToString("f4");
                        }
                        cycle = listExportDataMLIrem[n].GetExportDataMLCycle(3);
                        if (cycle != null)
                        {
                            sheet[2 + n, 9].Value = cycle.CCap.ToString("f4");
                            sheet[2 + n, 10].Value = cycle.DCap.ToString("f4");
                        }
                        cycle = listExportDataMLIrem[n].GetExportDataMLCycle(4);
                        if (cycle != null)
                        {
                            sheet[2 + n, 11].Value = cycle.CCap.ToString("f4");
                            sheet[2 + n, 12].Value = cycle.DCap.ToString("f4");
                        }
                        cycle = listExportDataMLIrem[n].GetExportDataMLCycle(5);
                        if (cycle != null)
                        {
                            sheet[2 + n, 13].Value = cycle.CCap.ToString("f4");
                            sheet[2 + n, 14].Value = cycle.DCap.ToString("f4");
                        }
                        cycle = listExportDataMLIrem[n].GetExportDataMLCycle(6);
                        if (cycle != null)
                        {
                            sheet[2 + n, 15].Value = cycle.CCap.ToString("f4");
                            sheet[2 + n, 16].Value = cycle.DCap.ToString("f4");
                        }
                        // The three time columns come from steps 14, 19 and 27. A step flagged by
                        // bTimeErr gets the highlight style.
                        var step = listExportDataMLIrem[n].GetExportDataMLStep(14);
                        if (step != null)
                        {
                            sheet[2 + n, 17].Value = step.Time.ToString();
                            if (step.bTimeErr)
                            {
                                sheet[2 + n, 17].CellStyle = contentStyle3;
                            }
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(19);
                        if (step != null)
                        {
                            sheet[2 + n, 18].Value = step.Time.ToString();
                            if (step.bTimeErr)
                            {
                                sheet[2 + n, 18].CellStyle = contentStyle3;
                            }
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(27);
                        if (step != null)
                        {
                            sheet[2 + n, 19].Value = step.Time.ToString();
                            if (step.bTimeErr)
                            {
                                sheet[2 + n, 19].CellStyle = contentStyle3;
                            }
                        }

                        // StartVol is the start voltage of step 1. EndVol is the end voltage of
                        // step 28 and is highlighted when bEndVolErr is set.
                        step = listExportDataMLIrem[n].GetExportDataMLStep(1);
                        if (step != null)
                        {
                            sheet[2 + n, 20].Value = step.StarVol.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(28);
                        if (step != null)
                        {
                            sheet[2 + n, 21].Value = step.Vol.ToString("f4");
                            if (step.bEndVolErr)
                            {
                                sheet[2 + n, 21].CellStyle = contentStyle3;
                            }
                        }
                        // Columns 22 to 34 hold the start current of steps 6, 8, 10, 12, 14, 15,
                        // 17, 19, 20, 22, 24, 26 and 27, in that order, with four decimals.
                        step = listExportDataMLIrem[n].GetExportDataMLStep(6);
                        if (step != null)
                        {
                            sheet[2 + n, 22].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(8);
                        if (step != null)
                        {
                            sheet[2 + n, 23].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(10);
                        if (step != null)
                        {
                            sheet[2 + n, 24].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(12);
                        if (step != null)
                        {
                            sheet[2 + n, 25].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(14);
                        if (step != null)
                        {
                            sheet[2 + n, 26].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(15);
                        if (step != null)
                        {
                            sheet[2 + n, 27].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(17);
                        if (step != null)
                        {
                            sheet[2 + n, 28].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(19);
                        if (step != null)
                        {
                            sheet[2 + n, 29].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(20);
                        if (step != null)
                        {
                            sheet[2 + n, 30].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(22);
                        if (step != null)
                        {
                            sheet[2 + n, 31].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(24);
                        if (step != null)
                        {
                            sheet[2 + n, 32].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(26);
                        if (step != null)
                        {
                            sheet[2 + n, 33].Value = step.Current.ToString("f4");
                        }
                        step = listExportDataMLIrem[n].GetExportDataMLStep(27);
                        if (step != null)
                        {
                            sheet[2 + n, 34].Value = step.Current.ToString("f4");
                        }
                    }
                    // The workbook is saved before the tip that reports its path is sent.
                    excelFile.Save();
                    SendTip(fix.FixtureID, Leaver.Serious, Resource.MlExcelExportSummaryDataPath + " " + strExcelPath);
                }
            }
            catch (Exception ex)
            {
                // Export errors are logged with the full exception but do not set fix.Errorr.
                LogFile.LogErr("ExportDataML Exception:" + ex.ToString());
                SendTip(fix.FixtureID, Leaver.Error, Resource.ExportSummaryDataAnomalies + ":" + ex.Message);
            }
        }

        /// <summary>
        /// 将MLNgCode转换为MES的NG代码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetNGCodeConversionMes(MLNgCode code)
        {
            // Only four codes have their own MES code. Every other value, including notIitiated,
            // RestNG, StepNG and GetStepNG, falls through to the last code.
            if (code == MLNgCode.OK)
            {
                return "0";
            }
            if (code == MLNgCode.NotCharging)
            {
                return "PBP011B114";
            }
            if (code == MLNgCode.NotDischarging)
            {
                return "PBP011B113";
            }
            if (code == MLNgCode.CapacityNotStandard)
            {
                return "PBP011B009";
            }
            return "PBP011B115";
        }
        /// <summary>
        /// MLNgCode文字说明
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string MLNgCodeText(MLNgCode code)
        {
            // Gives the resource text for each listed code; any value not listed in the switch
            // returns "".
            string str = "";
            switch (code)
            {
                case MLNgCode.notIitiated:
                    str = Resource.notIitiated;
                    break;
                case MLNgCode.OK:
                    str = Resource.TestOk;
                    break;
                case MLNgCode.NotCharging:
                    str = Resource.NotCharging;
                    break;
                case MLNgCode.NotDischarging:
                    str = Resource.NotDischarging;
                    break;
                case MLNgCode.CapacityNotStandard:
                    str = Resource.CapacityNotStandard;
                    break;
                case MLNgCode.RestNG:
                    str = Resource.RestNG;
                    break;
                case MLNgCode.StepNG:
                    str = Resource.StepNG;
                    break;
                case MLNgCode.GetStepNG:
                    str = Resource.GetStepNG;
                    break;
            }
            return str;
        }
    }
    #endregion
}
