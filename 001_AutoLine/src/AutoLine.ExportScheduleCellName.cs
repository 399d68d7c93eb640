/*
 * Turns one fixture's finished test into backup records: a schedule table and a cell-name table
 * for its channels, and per-step base data read from each channel's NDC file. It also holds a
 * web-service call that sends PIEFBaseData records and checks the JSON reply. The two table
 * exports share one shape. They collect one record per channel that EliminationNoStartChl accepts,
 * then, by StartModee, stop early, hand the records to an insert routine, or append them as rows
 * to a DBF under Config.BackUpPath, keeping them on the FixtureStatus too. The fixture's Modee
 * decides whether a failing channel is skipped (non-zero) or ends the export with false (zero).
 * Failures are logged or shown with SendTip and returned as false, except in
 * CreateCellNameTableFile, which rethrows.
 */
using Common;
using Common.DBF;
using Common.Log;
using Common.Ndc;
using Common.Resource;
using CommonMySql;
using Interface;
using Keyence.AutoID.SDK;
using Network;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Timers;
using System.Web;
using WCFManager;



namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Builds ScheduleTable records for the fixture's started channels and then, outside the
        /// 10PPM and LY3Pt modes, writes them to the DBF or inserts them. Collection and file
        /// writing sit in separate try blocks, each with its own error tip. The second finally
        /// closes the DBF on every exit, including the early return-false paths.
        /// </summary>
        private bool ExportScheduleTable(FixtureStatus fix)
        {
            // Keyed by the path key that SetScheduleTable returns through ref. Every key is
            // assigned the single values list below, so all entries refer to one list holding
            // every channel's records.
            Dictionary<string, List<ScheduleTable>> dicScheduleTable = new Dictionary<string, List<ScheduleTable>>();

            // Created before both try blocks so the second finally can close it whichever way the
            // method leaves.
            DbfFile odbf = new DbfFile(Encoding.Default);
            string sPath = "";
            string sycTable = "";
            List<ScheduleTable> values = new List<ScheduleTable>();
            try
            {

                string sFilePathKey = "";
                // GetlistFixtureConfig is called with FixtureID - 1, so fixture 1 reads entry 0.
                List<FixtureConfig> lstFixture = GetlistFixtureConfig(fix.FixtureID - 1);
                this.SendTip(fix.FixtureID, Leaver.Export, string.Format(Resource.SetScheduleTable));
                foreach (FixtureConfig fixConfig in lstFixture)
                {
                    // Channels that EliminationNoStartChl rejects produce no record at all, so
                    // they are absent from the table rather than written empty.
                    if (EliminationNoStartChl(fix, fixConfig))
                    {
                        ScheduleTable schedule = new ScheduleTable();

                        using (new FuncTime("SetScheduleTable", 10.0))
                        {
                            // In RSFTestWithFullCapBackup with series-connected cells, each
                            // channel yields two records, passing 1 and then 2 as the last
                            // argument. Every other case passes 0 and yields one record.
                            if (StartModee == SystemSet.StartMode.RSFTestWithFullCapBackup && fix.IsSeriesConnection)
                            {
                                for (int i = 1; i <= 2; i++)
                                {
                                    // A new object per pass is needed because values stores
                                    // references; reusing one object would leave both entries
                                    // showing the second pass's data.
                                    schedule = new ScheduleTable();
                                    if (!SetScheduleTable(fix, fixConfig, ref schedule, ref sFilePathKey, ref sycTable, i))
                                    {
                                        // With a non-zero Modee the failing pass is dropped and
                                        // the loop goes on, here to the next pass of this channel.
                                        // With Modee 0 the export stops with false and nothing
                                        // reaches the DBF.
                                        if (fix.Modee != 0)
                                            continue;
                                        else
                                            return false;
                                    }
                                    values.Add(schedule);
                                    // Since the value assigned is always the same list, a new
                                    // dictionary entry appears only when a channel reports a path
                                    // key not seen before.
                                    dicScheduleTable[sFilePathKey] = values;
                                }
                            }
                            else
                            {
                                if (SetScheduleTable(fix, fixConfig, ref schedule, ref sFilePathKey, ref sycTable, 0) == false)
                                {
                                    if (fix.Modee != 0)
                                        continue;
                                    else
                                        return false;
                                }
                                values.Add(schedule);
                                dicScheduleTable[sFilePathKey] = values;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while collecting ends the method here; the finally below still
                // runs and may send its tip.
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.Export1Send24, ex.Message));
                return false;
            }
            finally
            {
                // This finally runs on every exit from the first phase, including the return-false
                // paths. The tip is suppressed for the eleven listed modes, which are the same
                // modes whose records go to InsertExportDataToScheduleTable below.
                if (StartModee != SystemSet.StartMode.TwoCycle
                    && StartModee != SystemSet.StartMode.CellOCVandR50
                       && StartModee != SystemSet.StartMode.CabAgingOCVandR50
                          && StartModee != SystemSet.StartMode.TwoCycleOCV
                              && StartModee != SystemSet.StartMode.ACIRTest
                                  && StartModee != SystemSet.StartMode.UIFull
                                     && StartModee != SystemSet.StartMode.CATLGroupBIS
                                          && StartModee != SystemSet.StartMode.CAN10PPM
                                             && StartModee != SystemSet.StartMode.CATLGroup
                                               && StartModee != SystemSet.StartMode.TALRANIX10PPM
                                                 && StartModee != SystemSet.StartMode.HSR10PPM)
                {
                    this.SendTip(fix.FixtureID, Leaver.Export, String.Format(Resource.Export0Send28));
                }

            }

            // In these modes the records are collected but not exported here. fix.ListScheduleData
            // is left unchanged, and the method returns true without touching the DBF.
            if (SystemSet.Is10PPM(StartModee) || SystemSet.IsLY3PtProj(StartModee))
                return true;

            try
            {
                // A blank BackUpPath is replaced with a default folder and written back into
                // Config, so the value stays set for later reads of Config.BackUpPath, such as the
                // one in ExportCellNameTable.
                if (string.IsNullOrWhiteSpace(Config.BackUpPath))
                {
                    Config.BackUpPath = @"D:\backupdata";
                }
                sPath = Config.BackUpPath + @"\ScheduleTable.DBF";
                if (!Directory.Exists(Config.BackUpPath))
                {
                    Directory.CreateDirectory(Config.BackUpPath);
                }
                // A missing file is created with its header by CreateScheduleTableFile; an
                // existing one is opened and reused.
                if (!File.Exists(sPath))
                {
                    CreateScheduleTableFile(odbf, sPath);
                }
                else
                {
                    odbf.Open(sPath, FileMode.Open);
                    // Each row below fills ten fields, indices 0 to 9, so a file with fewer
                    // columns is refused. Returning here still passes through the finally, which
                    // closes the file.
                    if (odbf.Header.ColumnCount < 10)
                    {
                        this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource.Export0Send29));
                        return false;
                    }
                }
                // One record buffer serves every row; each row overwrites all ten fields before
                // Write, so no value carries over from the previous row.
                DbfRecord r = new DbfRecord(odbf.Header);
                r.AllowDecimalTruncate = true;
                this.SendTip(fix.FixtureID, Leaver.Export, string.Format(Resource.ExportScheduleTable));

                // Three routes by mode. These eleven modes send the deduplicated records to
                // InsertExportDataToScheduleTable instead of writing DBF rows, even though the
                // file was opened above. The six modes in the next branch write the combined list,
                // and all other modes write list by list from dicScheduleTable.
                if (StartModee == SystemSet.StartMode.TwoCycle
                 || StartModee == SystemSet.StartMode.CellOCVandR50
                    || StartModee == SystemSet.StartMode.CabAgingOCVandR50
                      || StartModee == SystemSet.StartMode.ACIRTest
                            || StartModee == SystemSet.StartMode.TwoCycleOCV
                                 || StartModee == SystemSet.StartMode.UIFull
                                   || StartModee == SystemSet.StartMode.CATLGroupBIS
                                     || StartModee == SystemSet.StartMode.CAN10PPM
                                         || StartModee == SystemSet.StartMode.CATLGroup
                                              || StartModee == SystemSet.StartMode.TALRANIX10PPM
                                                  || StartModee == SystemSet.StartMode.HSR10PPM)
                {
                    List<ScheduleTable> vValue = new List<ScheduleTable>();
                    vValue = values;
                    fix.ListScheduleData = new List<ScheduleTable>();
                    // vValue refers to the values list itself. DelRepeatData takes it by ref, so
                    // the fixture stores whatever list it leaves in vValue.
                    DelRepeatData(ref vValue);
                    fix.ListScheduleData = vValue;
                    InsertExportDataToScheduleTable(vValue);
                }
                else
                {
                    if (StartModee == SystemSet.StartMode.HalfCycle
                          || StartModee == SystemSet.StartMode.Trim
                             || StartModee == SystemSet.StartMode.DTGrade3
                                || StartModee == SystemSet.StartMode.RSFCellTest
                                    || StartModee == SystemSet.StartMode.RSFTestWithFullCap
                                        || StartModee == SystemSet.StartMode.RSFTestWithFullCapBackup)
                    {
                        List<ScheduleTable> vValue = new List<ScheduleTable>();
                        vValue = values;
                        fix.ListScheduleData = new List<ScheduleTable>();
                        // Only Trim uses DistinctScheduleTable; the other five modes in this
                        // branch use DelRepeatData.
                        if (StartModee == SystemSet.StartMode.Trim)
                        {
                            //去除重复数据
                            DistinctScheduleTable(ref vValue);
                        }
                        else
                        {
                            DelRepeatData(ref vValue);
                        }

                        fix.ListScheduleData = vValue;
                        foreach (ScheduleTable sTable in vValue)
                        {
                            int j = 0;
                            // Values are placed by column position, so this order has to match the
                            // header's column order. Numeric ids and the over flag are written as
                            // text.
                            r[j++] = sTable.MachineID;
                            r[j++] = sTable.DeviceNo.ToString();
                            r[j++] = sTable.ZoneNo.ToString();
                            r[j++] = sTable.TestName;
                            r[j++] = sTable.FileName;
                            r[j++] = sTable.Path;
                            r[j++] = sTable.Schedule;
                            r[j++] = sTable.StartTime;
                            r[j++] = sTable.EndTime;
                            r[j++] = sTable.OverFlag.ToString();
                            odbf.Write(r, true);
                        }
                    }
                    else
                    {
                        // For modes not listed above, each path key's list is deduplicated and
                        // written. fix.ListScheduleData ends up holding the list from the last key
                        // enumerated.
                        foreach (KeyValuePair<string, List<ScheduleTable>> v in dicScheduleTable)
                        {
                            List<ScheduleTable> vValue = new List<ScheduleTable>();
                            vValue = v.Value;
                            fix.ListScheduleData = new List<ScheduleTable>();
                            DelRepeatData(ref vValue);
                            fix.ListScheduleData = vValue;
                            foreach (ScheduleTable sTable in vValue)
                            {
                                int i = 0;
                                r[i++] = sTable.MachineID;
                                r[i++] = sTable.DeviceNo.ToString();
                                r[i++] = sTable.ZoneNo.ToString();
                                r[i++] = sTable.TestName;
                                r[i++] = sTable.FileName;
                                r[i++] = sTable.Path;
                                r[i++] = sTable.Schedule;
                                r[i++] = sTable.StartTime;
                                r[i++] = sTable.EndTime;
                                r[i++] = sTable.OverFlag.ToString();
                                odbf.Write(r, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.Export1Send22, ex.Message));
                return false;
            }
            finally
            {
                // Closing here covers every exit of the second phase, including the column-count
                // refusal and exceptions.
                odbf.Close(); //关闭此次文件打开
                // Uses the same eleven-mode exclusion as the first finally. For any other mode the
                // tip is sent on every exit, success or failure.
                if (StartModee != SystemSet.StartMode.TwoCycle
                    && StartModee != SystemSet.StartMode.CellOCVandR50
                       && StartModee != SystemSet.StartMode.CabAgingOCVandR50
                          && StartModee != SystemSet.StartMode.TwoCycleOCV
                              && StartModee != SystemSet.StartMode.ACIRTest
                                  && StartModee != SystemSet.StartMode.UIFull
                                    && StartModee != SystemSet.StartMode.CATLGroupBIS
                                      && StartModee != SystemSet.StartMode.CAN10PPM
                                         && StartModee != SystemSet.StartMode.CATLGroup
                                             && StartModee != SystemSet.StartMode.TALRANIX10PPM
                                                  && StartModee != SystemSet.StartMode.HSR10PPM)
                {
                    this.SendTip(fix.FixtureID, Leaver.Export, string.Format(Resource.Export0Send45));
                }
            }
            return true;



        }

        /// <summary>
        /// Sends the PIEF base data list to the service under Config.UrlConfig. Returns true only
        /// when the JSON reply has Code "0" and a Data node; a non-empty Data.Result is logged but
        /// still counts as success.
        /// </summary>
        private bool SendTransfPIEFBaseData(FixtureStatus fix, List<PIEFBaseData> _InputBaseData)
        {
            try
            {
                string result = "";
                // Without a base URL the error is stored in fix.Errorr and shown as a tip. This is
                // the only failure path here that does either; every other failure is only logged.
                if (string.IsNullOrWhiteSpace(this.Config.UrlConfig))
                {
                    fix.Errorr = String.Format(Resource.Export0Send31);
                    this.SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                    return false;
                }
                // UrlConfig is joined directly to the route, so a trailing slash in UrlConfig
                // gives a doubled slash in the URL.
                string sUrl = this.Config.UrlConfig +"/BIS/PIEF/TransfPIEFBaseData/";
                PIEFBaseData[] strModels = _InputBaseData.ToArray();
                // Array covariance: objs is the same array viewed as object[], not a copy, and it
                // is handed to InvokeWebService as the argument list.
                object[] objs = strModels;
                result = WebServiceHelper.InvokeWebService(sUrl, "TransfPIEFBaseData", objs).ToString();
                // The reply must be a JSON object. Its nested nodes come back as objects, so they
                // are read through ToString and parsed again below.
                Dictionary<string, object> _Result = JsonConvert.DeserializeObject<Dictionary<string, object>>(result);
                string _Code = "";
                // A reply without Code, or with any Code other than "0", is a failure. Because
                // ToString is compared, a numeric 0 in the JSON matches as well as the string "0".
                if (_Result.ContainsKey("Code"))
                {
                    _Code = _Result["Code"].ToString();
                    if (_Code != "0")
                    {
                        LogFile.LogErr(string.Format("调用webAPI:TransfPIEFBaseData，URL:{0} Input:{1} Out: {2} Code 节点失败:{3}", sUrl, strModels, result, _Code));
                        return false;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("调用webAPI:TransfPIEFBaseData，URL:{0} Input:{1} Out: {2} 无法找到Code节点", sUrl, strModels, result));
                    return false;
                }


                if (_Result.ContainsKey("Data"))
                {
                    // Data is parsed as a second JSON object. If it has no Result key, the indexer
                    // throws and the catch returns false.
                    Dictionary<string, object> _Data = JsonConvert.DeserializeObject<Dictionary<string, object>>(_Result["Data"].ToString());
                    string _Response = _Data["Result"].ToString();
                    // An empty or whitespace Result is success. Any text there is logged as a
                    // message, and the call still returns true.
                    if (string.IsNullOrWhiteSpace(_Response))
                    {
                        return true;
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("调用webAPI:TransfPIEFBaseData，返回结果:{0}", _Response));
                        return true;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("调用webAPI:TransfPIEFBaseData，URL:{0} Input:{1} Out: {2} 无法找到Data节点", sUrl, strModels, result));
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Network errors, unparsable replies and missing nested keys all end here as a
                // logged false.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Creates a new CellNameTable DBF and defines its nine columns. ExportCellNameTable fills
        /// rows by position and refuses files with fewer than nine columns, so the order and count
        /// here must match that code.
        /// </summary>
        private bool CreateCellNameTableFile(DbfFile odbf, string sPath)
        {
            bool bRet = false;
            try
            {
                odbf.Open(sPath, FileMode.Create);
                // Widths bound what each column holds: for example, CELLNAME takes up to 40
                // characters and PATH up to 100, while CELLNO and DEVICENO are integer fields six
                // characters wide.
                odbf.Header.AddColumn(new DbfColumn("CELLNAME", DbfColumn.DbfColumnType.Varchar, 40, 0));
                odbf.Header.AddColumn(new DbfColumn("CELLNO", DbfColumn.DbfColumnType.Int, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("DEVICENO", DbfColumn.DbfColumnType.Int, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("PATH", DbfColumn.DbfColumnType.Varchar, 100, 0));
                odbf.Header.AddColumn(new DbfColumn("TABLENAME", DbfColumn.DbfColumnType.Varchar, 20, 0));
                odbf.Header.AddColumn(new DbfColumn("SCHEDULE", DbfColumn.DbfColumnType.Varchar, 20, 0));
                odbf.Header.AddColumn(new DbfColumn("CREATETIME", DbfColumn.DbfColumnType.Varchar, 30, 0));
                odbf.Header.AddColumn(new DbfColumn("TESTNAME", DbfColumn.DbfColumnType.Varchar, 20, 0));
                odbf.Header.AddColumn(new DbfColumn("FILENAME", DbfColumn.DbfColumnType.Varchar, 20, 0));
                bRet = true;
            }
            catch (Exception ex)
            {
                // The file is closed before the exception is rethrown. The method therefore either
                // returns true or throws, and the caller's catch reports the thrown error.
                LogFile.LogErr(string.Format("Error:{0} {1}", ex.ToString(), "Create CellNameTable File Fail"));
                bRet = false;
                odbf.Close();
                throw;
            }



            return (bRet);
        }

        /// <summary>
        /// Builds CellNameTable records for the fixture's started channels, keyed by channel index,
        /// and stores them on fix.DicCellName. Outside the 10PPM and LY3Pt modes it also writes
        /// them to CellNameTable.DBF or passes them to InsertExportDataToCellNameTable.
        /// </summary>
        private bool ExportCellNameTable(FixtureStatus fix)
        {

            DbfFile odbf = new DbfFile(Encoding.Default);
            string sPath = "";
            string sycTable = "";
            // Keyed by the path key from SetCellNameTable. Every key is given the single values
            // dictionary, so all entries share it.
            Dictionary<string, Dictionary<int, CellNameTable>> dicCellName = new Dictionary<string, Dictionary<int, CellNameTable>>();
            // Maps channel index to record. Entries are added with Add, so a repeated index throws
            // ArgumentException, which the first catch turns into an error tip and false.
            Dictionary<int, CellNameTable> values = new Dictionary<int, CellNameTable>();
            // Holds the same records in collection order; only the insert route uses it.
            List<CellNameTable> lstCellName = new List<CellNameTable>();
            try
            {

                string sFilePathKey = "";
                foreach (FixtureConfig fixConfig in GetlistFixtureConfig(fix.FixtureID - 1))
                {
                    if (this.EliminationNoStartChl(fix, fixConfig))
                    {

                        CellNameTable cellname = new CellNameTable();
                        // Series-connected channels in RSFTestWithFullCapBackup yield two records,
                        // passes 1 and 2. Every other case yields one record, pass 0.
                        if (StartModee == SystemSet.StartMode.RSFTestWithFullCapBackup && fix.IsSeriesConnection)
                        {
                            for (int i = 1; i <= 2; i++)
                            {
                                // A new object per pass is needed because both collections store
                                // references.
                                cellname = new CellNameTable();
                                if (!SetCellNameTable(fix, fixConfig, ref cellname, ref sFilePathKey, ref sycTable, i))
                                {
                                    // As in ExportScheduleTable, a non-zero Modee skips the
                                    // failing pass, and Modee 0 aborts the export with false.
                                    if (fix.Modee != 0)
                                        continue;
                                    else
                                        return false;
                                }
                                lstCellName.Add(cellname);
                                // The key is Index + i - 1. Channel Index 5 gives keys 5 for pass
                                // 1 and 6 for pass 2; if another channel already used key 6, Add
                                // throws.
                                values.Add(fixConfig.Index + i - 1, cellname);
                                dicCellName[sFilePathKey] = values;
                            }
                        }
                        else
                        {
                            if (SetCellNameTable(fix, fixConfig, ref cellname, ref sFilePathKey, ref sycTable, 0) == false)
                            {
                                if (fix.Modee != 0)
                                    continue;
                                else
                                    return false;
                            }
                            lstCellName.Add(cellname);
                            values.Add(fixConfig.Index, cellname);
                            dicCellName[sFilePathKey] = values;
                        }
                    }
                }

                // Used only for the log line. In FirstTestWithFullCap the id shown comes from
                // GetFTWFixID. values.Count is the total record count over all path keys, since
                // they share one dictionary.
                int fixID = fix.FixtureID;
                if (StartModee == SystemSet.StartMode.FirstTestWithFullCap)
                    fixID = this.GetFTWFixID(fix.FixtureID);
                LogFile.LogHit(string.Format("夹具{0} CellNameTableCount:{1} CellCount:{2}", fixID, dicCellName.Count, values.Count));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.Export1Send25, ex.Message));
                return false;
            }
            finally
            {
                // The tip is sent on every exit from collection, success or failure, except in the
                // eleven modes that use the insert route.
                if (StartModee != SystemSet.StartMode.TwoCycle
                                && StartModee != SystemSet.StartMode.CellOCVandR50
                                   && StartModee != SystemSet.StartMode.CabAgingOCVandR50
                                      && StartModee != SystemSet.StartMode.TwoCycleOCV
                                          && StartModee != SystemSet.StartMode.ACIRTest
                                            && StartModee != SystemSet.StartMode.CATLGroupBIS
                                              && StartModee != SystemSet.StartMode.UIFull
                                                 && StartModee != SystemSet.StartMode.CAN10PPM
                                                         && StartModee != SystemSet.StartMode.CATLGroup
                                                             && StartModee != SystemSet.StartMode.TALRANIX10PPM
                                                                  && StartModee != SystemSet.StartMode.HSR10PPM)
                {
                    this.SendTip(fix.FixtureID, Leaver.Export, String.Format(Resource.Export0Send32));
                }

            }

            // These modes keep the records only on the fixture and return without opening the DBF.
            if (SystemSet.Is10PPM(StartModee) || SystemSet.IsLY3PtProj(StartModee))
            {
                fix.DicCellName = values;
                return true;
            }

            try
            {
                if (string.IsNullOrWhiteSpace(Config.BackUpPath))
                {
                    Config.BackUpPath = @"D:\backupdata";
                }

                sPath = Config.BackUpPath + @"\CellNameTable.DBF";
                if (!Directory.Exists(Config.BackUpPath))
                {
                    Directory.CreateDirectory(Config.BackUpPath);
                }
                // A missing file is created with the nine-column header. CreateCellNameTableFile
                // signals failure by throwing, which lands in the catch below.
                if (!File.Exists(sPath))
                {
                    CreateCellNameTableFile(odbf, sPath);
                }
                else
                {
                    odbf.Open(sPath, FileMode.Open);
                    // Rows below fill nine fields, so a file with fewer columns is refused; the
                    // finally still closes it.
                    if (odbf.Header.ColumnCount < 9)
                    {
                        this.SendTip(fix.FixtureID, Leaver.Err, String.Format(Resource.Export0Send33));
                        return false;
                    }
                }
                DbfRecord r = new DbfRecord(odbf.Header);
                r.AllowDecimalTruncate = true;

                // Insert route for the eleven modes. lstCellName, not the dictionary, is passed,
                // so records arrive in collection order.
                if (StartModee == SystemSet.StartMode.TwoCycle
                 || StartModee == SystemSet.StartMode.CellOCVandR50
                    || StartModee == SystemSet.StartMode.CabAgingOCVandR50
                      || StartModee == SystemSet.StartMode.ACIRTest
                            || StartModee == SystemSet.StartMode.TwoCycleOCV
                                 || StartModee == SystemSet.StartMode.UIFull
                                   || StartModee == SystemSet.StartMode.CATLGroupBIS
                                     || StartModee == SystemSet.StartMode.CAN10PPM
                                         || StartModee == SystemSet.StartMode.CATLGroup
                                              || StartModee == SystemSet.StartMode.TALRANIX10PPM
                                                  || StartModee == SystemSet.StartMode.HSR10PPM)

                {
                    fix.DicCellName = new Dictionary<int, CellNameTable>();
                    fix.DicCellName = values;
                    // The DBF opened above receives no rows on this route; it is only closed in
                    // the finally.
                    InsertExportDataToCellNameTable(lstCellName);
                }
                else
                {
                    // These six modes write each record in values as one row.
                    if (StartModee == SystemSet.StartMode.HalfCycle
                          || StartModee == SystemSet.StartMode.Trim
                             || StartModee == SystemSet.StartMode.DTGrade3
                                || StartModee == SystemSet.StartMode.RSFCellTest
                                    || StartModee == SystemSet.StartMode.RSFTestWithFullCap
                                        || StartModee == SystemSet.StartMode.RSFTestWithFullCapBackup)

                    {
                        fix.DicCellName = new Dictionary<int, CellNameTable>();
                        fix.DicCellName = values;
                        foreach (KeyValuePair<int, CellNameTable> v in fix.DicCellName)
                        {
                            int i = 0;
                            // Fields are placed by column position matching
                            // CreateCellNameTableFile. CellNo and DeviceNo go in as text for the
                            // integer columns.
                            r[i++] = v.Value.CellName;
                            r[i++] = v.Value.CellNo.ToString();
                            r[i++] = v.Value.DeviceNo.ToString();
                            r[i++] = v.Value.Path;
                            r[i++] = v.Value.TableName;
                            r[i++] = v.Value.Schedule;
                            r[i++] = v.Value.CreatTime;
                            r[i++] = v.Value.TestName;
                            r[i++] = v.Value.FileName;
                            odbf.Write(r, true);
                        }
                    }
                    else
                    {
                        // Remaining modes write per path key. fix.DicCellName is reassigned for
                        // each key and ends as the dictionary of the last key enumerated.
                        foreach (KeyValuePair<string, Dictionary<int, CellNameTable>> v in dicCellName)
                        {
                            fix.DicCellName = new Dictionary<int, CellNameTable>();
                            fix.DicCellName = v.Value;

                            foreach (KeyValuePair<int, CellNameTable> v1 in fix.DicCellName)
                            {
                                int i = 0;
                                r[i++] = v1.Value.CellName;
                                r[i++] = v1.Value.CellNo.ToString();
                                r[i++] = v1.Value.DeviceNo.ToString();
                                r[i++] = v1.Value.Path;
                                r[i++] = v1.Value.TableName;
                                r[i++] = v1.Value.Schedule;
                                r[i++] = v1.Value.CreatTime;
                                r[i++] = v1.Value.TestName;
                                r[i++] = v1.Value.FileName;
                                odbf.Write(r, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.Export1Send23, ex.Message));
                return false;
            }
            finally
            {
                // Runs on every exit of the second phase, so the file is closed after refusals and
                // exceptions too.
                odbf.Close(); //关闭此次文件打开
                if (StartModee != SystemSet.StartMode.TwoCycle
                                && StartModee != SystemSet.StartMode.CellOCVandR50
                                   && StartModee != SystemSet.StartMode.CabAgingOCVandR50
                                      && StartModee != SystemSet.StartMode.TwoCycleOCV
                                          && StartModee != SystemSet.StartMode.ACIRTest
                                              && StartModee != SystemSet.StartMode.UIFull
                                                && StartModee != SystemSet.StartMode.CATLGroupBIS
                                                 && StartModee != SystemSet.StartMode.CAN10PPM
                                                  && StartModee != SystemSet.StartMode.CATLGroup
                                                     && StartModee != SystemSet.StartMode.TALRANIX10PPM
                                                         && StartModee != SystemSet.StartMode.HSR10PPM)
                {
                    this.SendTip(fix.FixtureID, Leaver.Export, String.Format(Resource.Export0Send34));
                }

            }
            return true;

        }

        /// <summary>
        /// Writes step-by-step base data for each started channel into DBF files, each covering
        /// BaseDataFileCellCount channels. In four modes it also collects per-step voltage extremes
        /// and passes them to SaveStepVolInfo at the end. Returns false on a BIS ratio error, on an
        /// NDC file that will not open when Modee is 0, or on any exception.
        /// </summary>
        private bool ExportMiniBaseData(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (StartModee == SystemSet.StartMode.TwoCycle
                     || StartModee == SystemSet.StartMode.UIFull
                        || StartModee == SystemSet.StartMode.DTGrade3
                                || StartModee == SystemSet.StartMode.Trim
                                     || StartModee == SystemSet.StartMode.HalfCycle
                                         || StartModee == SystemSet.StartMode.CATLGroup
                                             || StartModee == SystemSet.StartMode.TALRANIX10PPM
                                             || StartModee == SystemSet.StartMode.RSFTestWithFullCap
                                                 || StartModee == SystemSet.StartMode.HSR10PPM
                                                  || StartModee == SystemSet.StartMode.RSFTestWithFullCapBackup
                                                         )
                {
                    // These flags are set on the shared _config and this method never clears them,
                    // so they stay true for later calls. GetAddCap and GetAddEng read them below.
                    _config.IsAddCap = true;
                    _config.IsAddEng = true;
                }
                // A BISCellRatio of -1 in CATLGroupBIS stops the export before any file is made.
                // The tip includes the computer name from GetAtlComID.
                if (StartModee == SystemSet.StartMode.CATLGroupBIS && BISCellRatio == -1)
                {
                    string sPCname = ComputerName.GetAtlComID(false);
                    this.SendTip(fix.FixtureID, Leaver.Err, "导出通道测试基础数据失败,BIS通道计算系数不对;电脑名:" + sPCname);
                    return false;
                }
                List<StepVolt> lstChlStepVol = new List<StepVolt>();
                bool bIsSetChlStepVol = false;
                StepVolt chlStepVol = new StepVolt();
                // Per-channel test counts, computed once and handed to SetChlStepVol for each
                // channel.
                Dictionary<int, int> _dicTestCount = this.GetTestCount(fix, listFixtureConfig);

                // Count / BaseDataFileCellCount + 1 passes are made. For example, 20 channels at 8
                // per file gives passes 0, 1 and 2, covering channels 0-7, 8-15 and 16-19. With 16
                // channels, pass 2 still calls CreateBaseDataDBF and then breaks at once.
                for (int j = 0; j < listFixtureConfig.Count / this.BaseDataFileCellCount + 1; j++)
                {
                    DbfFile odbf = new DbfFile(Encoding.Default);
                    // If this pass's DBF cannot be created, its whole group of channels is skipped
                    // without an error.
                    if (!CreateBaseDataDBF(fix, j, ref odbf))
                        continue;
                    try
                    {

                    DbfRecord r = new DbfRecord(odbf.Header);
                    r.AllowDecimalTruncate = true;

                    // i is the channel's position in listFixtureConfig and runs to the end of this
                    // group or of the list, whichever comes first.
                    for (int i = j * BaseDataFileCellCount; i < (j + 1) * BaseDataFileCellCount; i++)//按每一路循环
                    {
                        if (i >= listFixtureConfig.Count)
                            break;
                        FixtureConfig _c = listFixtureConfig[i];

                        dQdVData _chlDQDV = new dQdVData();
                        if (this.EliminationNoStartChl(fix, _c))
                        {

                            // chlStepVol starts fresh for each channel. bIsSetChlStepVol is
                            // reassigned only in the four modes below; otherwise it stays false
                            // from its declaration.
                            chlStepVol = new StepVolt();
                            if (StartModee == SystemSet.StartMode.TwoCycle
                                    || StartModee == SystemSet.StartMode.TwoCycleOCV
                                       || StartModee == SystemSet.StartMode.CabAgingOCVandR50
                                           || StartModee == SystemSet.StartMode.ACIRTest)
                            {
                                // SetChlStepVol receives the 1-based channel position i + 1, and
                                // its result decides whether this channel tracks per-step voltage.
                                bIsSetChlStepVol = this.SetChlStepVol(fix, ref chlStepVol, _c, i + 1, _dicTestCount);
                            }
                            using (NdcFile ndc = new NdcFile())
                            {
                                // An NDC file that will not open skips the channel when Modee is
                                // non-zero. When Modee is 0 it aborts the whole export, and the
                                // current DBF is closed on the way out.
                                if (this.NdcOpen(fix, _c.Index, ndc) == false)
                                {
                                    if (fix.Modee != 0)
                                        continue;
                                    else
                                        return false;
                                }
                                // FilterProcess returns the record indices to keep and sets
                                // iRatio. An iRatio of 0 means every record is written; otherwise
                                // only records whose index is in lstRet are written.
                                int iRatio = 0;
                                List<uint> lstRet = this.FilterProcess(fix, ndc, ref iRatio);

                                //处理dqdv数据
                                if (StartModee == SystemSet.StartMode.ACIRTest && _config.bIsDQDV)
                                {
                                    // dQdV results are computed once per channel from the filtered
                                    // records and then read per record below.
                                    _chlDQDV = GetdQdVData(ndc, _c, lstRet);
                                }

                                ChargeType iAddCapType = ChargeType.eUndef;
                                ChargeType iAddEngType = ChargeType.eUndef;
                                double dLastAddCap = 0.0;
                                long iLastAddCapTime = 0;
                                double dLastdQ_ChgCap = 0;
                                long dLastdQ_ChgEng = 0;
                                double dLastdQ_ChgCap1 = 0;
                                double dLastdQ_ChgEng1 = 0;
                                uint iLastStepID = 0;
                                uint iLastWorkID = 0;
                                DateTime dTime = new DateTime();
                                bool bTimeRecord = true;
                                bool bIsPro = false;
                                // Read once per channel and passed to GetStepID for every record,
                                // together with the total record count.
                                iLastWorkID = GetLastStepID(ndc, ref bIsPro);

                                // Records are scanned in order. Positions given to Seek are
                                // iRecordID + 1, so the first record is position 1.
                                for (uint iRecordID = 0; iRecordID < ndc.DataCount(); iRecordID++)  //按每一步插入
                                {
                                    // For device types ordered below BTS7_500_512, no row is
                                    // written, though the NDC file is still opened and scanned.
                                    if ((int)DeviceType >= (int)DevType.type.BTS7_500_512)
                                    {
                                        ndc.Seek(NdcProc.SEEK_FROM_START_BY_STATUS, iRecordID + 1);
                                        if (ndc.IsOK())
                                        {
                                            int iStepRange = ndc.CurStepRange();
                                            if (iRatio == 0 || lstRet.Contains(iRecordID))
                                            {
                                                // A change of StepID marks a step boundary. The
                                                // previous step's final values are folded into the
                                                // running bases before GetAddCap and GetAddEng see
                                                // the new step, and that step's voltage snapshot is
                                                // saved.
                                                if (iLastStepID != ndc.StepID())
                                                {
                                                    dLastdQ_ChgCap += dLastAddCap;
                                                    dLastdQ_ChgEng += iLastAddCapTime;
                                                    dLastdQ_ChgEng1 += dLastdQ_ChgCap1;
                                                    // iLastStepID starts at 0, so the very first step of
                                                    // a channel does not save an empty snapshot.
                                                    if (bIsSetChlStepVol && iLastStepID > 0)
                                                    {
                                                        // chlStepVol is reused for the next step, so a copy
                                                        // is stored.
                                                        lstChlStepVol.Add(chlStepVol.Clone());
                                                    }
                                                    // Resetting to the opposite extremes makes the first
                                                    // voltage of the new step both its maximum and its
                                                    // minimum.
                                                    chlStepVol.MaxVol = int.MinValue;
                                                    chlStepVol.MinVol = int.MaxValue;
                                                }
                                                iLastStepID = ndc.StepID();
                                                Common.StepType.type eStepType = (Common.StepType.type)ndc.StepType();

                                                int j1 = 0;
                                                int iCellNo = this.GetBaseDataCellNo(fix, _c, i, 0);
                                                r[j1++] = iCellNo.ToString();//通道号
                                                r[j1++] = this.GetStepType(eStepType);//工步类型
                                                // CycleID counts from 0; adding 1 writes the first
                                                // cycle as "1".
                                                uint iCycleID = ndc.CycleID() + 1;
                                                r[j1++] = iCycleID.ToString();//循环序号
                                                r[j1++] = GetStepID(fix, ndc, iRecordID, iLastWorkID, ndc.DataCount()).ToString();//工步序号
                                                r[j1++] = ToDisplayValue(ndc.Curr(), Common.Unit.type.I, iStepRange);//工步电流
                                                r[j1++] = ToDisplayValue(ndc.Volt(), Common.Unit.type.V, iStepRange);//工步电压
                                                double fAddCap = GetAddCap(ndc, eStepType, ref iAddCapType, ref dLastdQ_ChgCap, ref dLastAddCap, iStepRange, _config.IsAddCap);//获取当前的累积容量，当前工步的值+累积前面工步
                                                double fAddEng = GetAddEng(ndc, eStepType, ref iAddEngType, ref dLastdQ_ChgEng1, ref dLastdQ_ChgCap1, iStepRange, this._config.IsAddEng);
                                                r[j1++] = (string)AccuracyProcess<string>(fAddCap, this._sysConfig.SysUnit.RadioCap, Common.Unit.type.mAH, 0);//工步累计容量
                                                r[j1++] = (string)AccuracyProcess<string>(fAddEng, this._sysConfig.SysUnit.RadioEng, Common.Unit.type.mWH, 0);//工步累计能量
                                                r[j1++] = ndc.ATimeStr();//开始时间
                                                // dTime is taken from the first record actually
                                                // written for this channel, so that row's elapsed
                                                // time is 0.
                                                if (bTimeRecord)
                                                {
                                                    dTime = ndc.ATime();
                                                    bTimeRecord = false;
                                                }
                                                // Elapsed seconds since that first written record: a
                                                // record 90,500 ms later gives 90.5.
                                                double fLastTime = (ndc.ATime() - dTime).TotalMilliseconds / 1000.0;
                                                r[j1++] = fLastTime.ToString();//历经时间
                                                // In the step-voltage modes, each written record
                                                // updates the current step's extremes. The capacity
                                                // passed is rounded the same way as the written
                                                // capacity column.
                                                if (bIsSetChlStepVol)
                                                {
                                                    uint iFilterCtrl = 0;
                                                    double fSingleAddCap = (double)AccuracyProcess<double>(fAddCap, this._sysConfig.SysUnit.RadioCap, Common.Unit.type.mAH, 0);
                                                    iFilterCtrl = (uint)(this.FilterCtrl(fix, ndc));
                                                    this.SetSingleStepVol(fix, ref chlStepVol, iFilterCtrl, ndc.Volt(), ndc.WorkType(), bIsPro, fSingleAddCap);
                                                }
                                                // Temperature comes from a separate seek to the same
                                                // position. If that seek fails, the temperature and
                                                // pressure fields are not set for this row.
                                                ndc.Seek(NdcProc.SEEK_FROM_START_BY_TEMP, iRecordID + 1);
                                                if (ndc.IsOK())
                                                {
                                                    // The temperature text is cut to three characters
                                                    // less than the length of the value the record
                                                    // currently returns for this column.
                                                    int iTempLength = r[j1].Length - 3;
                                                    r[j1++] = this.JudgeStringLimitLength(GetBaseDataTemp(ndc, iStepRange), iTempLength);//工步温度
                                                    // CATLGroupBIS rows carry no pressure field.
                                                    if (StartModee != SystemSet.StartMode.CATLGroupBIS)
                                                    {
                                                        int _iPress = GetBaseDataPress(ndc);
                                                        r[j1++] = _iPress.ToString();//压力值
                                                    }
                                                }
                                                // Adds ten dQdV fields, with six decimals for dQ/dV
                                                // figures and four for voltages and areas, followed
                                                // by two fixed "0" fields.
                                                if (StartModee == SystemSet.StartMode.ACIRTest && _config.bIsDQDV)
                                                {
                                                    // dicChlDQDV is indexed by record index; an index it
                                                    // lacks throws, and the outer catch ends the export
                                                    // with false.
                                                    r[j1++] = _chlDQDV.dicChlDQDV[iRecordID].dQdV.ToString("f6");
                                                    r[j1++] = _chlDQDV.DTCHECK;
                                                    r[j1++] = _chlDQDV.dDQDVStartV.ToString("f4");
                                                    r[j1++] = _chlDQDV.dDQDVStart.ToString("f6");
                                                    r[j1++] = _chlDQDV.dDQDVMaxV.ToString("f4");
                                                    r[j1++] = _chlDQDV.dDQDVMax.ToString("f6");
                                                    r[j1++] = _chlDQDV.dDQDVEndV.ToString("f4");
                                                    r[j1++] = _chlDQDV.dDQDVEnd.ToString("f6");
                                                    r[j1++] = _chlDQDV.dAreaDQDV1.ToString("f4");
                                                    r[j1++] = _chlDQDV.dAreaDQDV2.ToString("f4");
                                                    r[j1++] = "0";
                                                    r[j1++] = "0";
                                                }
                                                odbf.Write(r, true);
                                            }
                                        }
                                    }
                                }

                            }

                            // The channel's last step has no following boundary, so its snapshot
                            // is saved here after the scan.
                            if (bIsSetChlStepVol)
                            {
                                lstChlStepVol.Add(chlStepVol.Clone());
                            }

                        }

                    }
                    }
                    finally
                    {
                        // Each pass's DBF is closed on every exit, including the Modee 0 early
                        // return and exceptions.
                        odbf.Close();
                    }
                }
                // Snapshots from all channels and all files are saved together once every pass
                // finishes. An early return false skips this step.
                if (StartModee == SystemSet.StartMode.TwoCycle
                   || StartModee == SystemSet.StartMode.TwoCycleOCV
                      || StartModee == SystemSet.StartMode.CabAgingOCVandR50
                          || StartModee == SystemSet.StartMode.ACIRTest)
                {
                    this.SaveStepVolInfo(fix, lstChlStepVol);
                }


            }
            catch (Exception ex)
            {
                // Any exception from any pass ends the export here with an error tip and false.
                // The current pass's DBF has already been closed by the inner finally.
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.Export1Send27, ex.Message));
                return false;
            }

            return true;
        }


    }

}
