/*
 * Builds battery test result payloads for a fixture, one tier at a time, and either sends them to
 * the BIS service or passes them to a database export, depending on the configured interface type.
 * ExportDataToBis is the entry point. It loads the not-exported channel map, takes a lock on this
 * instance, and calls one of two transfer variants. Each variant loops over the fixture's schedule
 * rows and, for each tier, builds file data and a cell list, and the first variant also builds
 * per-record channel data read from the NDC files. Each tier becomes a single-element JSON array
 * sent through the shared m_BisIPIEF client, and the per-tier result codes decide overall success.
 * ExportErrCnt is raised only for fixtures in production mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using Common;
using Network;
using System.IO;
using System.Xml;
using Common.Log;
using ZwjList;
using System.ServiceModel;
using Common.Resource;
using Common.Ndc;
using System.IO.Compression;
using System.Data;
using CommonMySql;
using Newtonsoft.Json;

using System.Data.SqlClient;
using System.Data.Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region  导出数据
        
        /// <summary>
        /// Sends one request per schedule row (tier), each carrying file data, a cell list and DBF
        /// records, and returns true only when every tier's result code is 0. BisIPIEF is passed by
        /// ref so that a client created here is kept by the caller for later exports. Any
        /// exception, including one thrown inside a helper, is reported as a tip and turns into
        /// false.
        /// </summary>
        public bool ExportDataToBis_1(ref ComATLPIEF BisIPIEF,FixtureStatus fix)
        {
            bool bRet = false;
            string sJsonMsg = string.Empty;
            string sJsonResult = string.Empty;
            PiefBaseResult objResult = null;
            List<string> lstCode = new List<string>();
            try
            {      
                //夹具1-8层板的工序文件信息
                string fixStationNO = "";
                // The fixture's step file name, keyed by FixtureID - 1, gives its first two
                // characters as the test type for every tier's file data. A name shorter than two
                // characters throws here and ends in the catch below.
                if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                {
                    fixStationNO = fix.DictStepFile[fix.FixtureID - 1].Substring(0,2);
                }
                else
                {
                    // Without a step file entry nothing is built or sent. The error text is stored
                    // on the fixture as well as shown as a tip.
                    fix.Errorr = string.Format(Common.Resource.Resource.MinCell3520Send1);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                // One data object is reused and reassigned on every tier. Because listData is
                // created anew on each pass, each request still holds exactly one element.
                PiefBaseData objData = new PiefBaseData();
                LogFile.LogHit(string.Format("<==ExportDataToBis_1() ListScheduleData:{0}", fix.ListScheduleData.Count));
                //夹具需上传的数据全放入ListScheduleData中，一次接口调用上传1-8层板的上抛数据
                int nFTierIdex = 0;
                // nFTierIdex counts tiers apart from i and starts at 0. Both advance by one at the
                // end of each pass.
                for (int i = 0; i < fix.ListScheduleData.Count; i++)
                {                   
                    List<PiefBaseData> listData = new List<PiefBaseData>();
                    Dictionary<string, List<string>> dicBarcode = new Dictionary<string, List<string>>();
                    // The tier index and the loop index are both passed by reference, so this
                    // helper can move them before this pass reads ListScheduleData[i]. The rest of
                    // the pass uses whatever values it leaves.
                    NoExportDataTier(fix, ref nFTierIdex, ref i);

                    // Each helper returns the requested type or null. A null FileData is
                    // serialized as it is, while a null Cells or DbfData fails on the Count check
                    // below and ends in the catch.
                    objData.FileData = (PiefFileData)GetFileDataFormFixture<PiefFileData>(fix, fix.ListScheduleData[i], nFTierIdex, ref fixStationNO);
                    objData.Cells = (List<PiefCellData>)GetCellsFormFixture<PiefCellData>(fix, fix.ListScheduleData[i].FileName, nFTierIdex, ref dicBarcode);
                    objData.DbfData = (List<DbfTableModel>)GetDbfDataFromFixture<DbfTableModel>(fix, nFTierIdex);
                    // An empty DBF list or cell list for any tier stops the whole export with
                    // false, even if earlier tiers were already sent.
                    if (objData.DbfData.Count == 0 || objData.Cells.Count == 0)
                    {
                        SendTip(fix.FixtureID, Leaver.Warning, "DbfData或Cells JSON数据为空");
                        return false;
                    }

                    int nFixtureID = GetFixtureID(fix.FixtureID);
                    LogFile.LogHit($"夹具{nFixtureID } 第{nFTierIdex + 1}层上传BIS最后一条电芯数据为{JsonConvert.SerializeObject(objData.DbfData.Last())}");
                    // The marking log is written only for BISMaxPower1_9G debug runs that have
                    // marking upload on and at least one marked cell collected. It shows only the
                    // first configured marking value.
                    if (StartModee == SystemSet.StartMode.BISMaxPower1_9G && Config.DebugMode && _config.IsSendpMarking && dicBarcode.Count != 0 )
                    {
                        LogFile.LogHit($"夹具{nFixtureID } 第{nFTierIdex + 1}层上传Marking：{ _config.DicSendMarking.FirstOrDefault().Value }到BIS的电芯为{JsonConvert.SerializeObject(dicBarcode)}");

                    }
                        listData.Add(objData);
                    sJsonMsg = JsonConvert.SerializeObject(listData);
                    // In debug mode the BIS call is skipped and a result with code 0 is built
                    // locally, so every tier counts as passed. The warning appears only on the
                    // pass where i is 0.
                    if (Config.DebugMode)
                    {
                        if (i == 0)
                        {
                            SendTip(fix.FixtureID, Leaver.Warning, string.Format(Common.Resource.Resource.MinCell3520Send3));
                        }
                        objResult = new PiefBaseResult();
                        {
                            objResult.Code = 0;
                            objResult.Msg = "调用成功";
                            objResult.Data = null;
                        }
                    }
                    else
                    {
                        // The client is created on first use. Because the parameter is by ref, the
                        // new instance replaces the caller's null field.
                        if (BisIPIEF == null)
                        {
                            BisIPIEF = new ComATLPIEF();
                        }
                        objResult = new PiefBaseResult();
                        LogFile.LogHit("<==ExportDataToBis_1() 调用TransfData接口开始");
                        // The request is pretty-printed only when detailed throw messages are on,
                        // since formatting deserializes and reserializes the whole payload.
                        if (_config.IsPrintThrowMsg)
                        {
                            LogFile.LogHit("<==ExportDataToBis_1() 客户端调用TransfData接口上传的信息为:" + ConvertJsonString(sJsonMsg));
                        }

                        // The service returns a JSON string that ToStructData turns into a result.
                        // A non-zero Code is logged but does not stop the loop, so later tiers are
                        // still sent.
                        sJsonResult = BisIPIEF.ExportDataTransfData(sJsonMsg);
                        LogFile.LogHit("<==ExportDataToBis_1() 调用TransfData从BIS返回的信息为:" + sJsonResult);
                        objResult = (PiefBaseResult)ToStructData<PiefBaseResult>(sJsonResult);
                        if (objResult.Code != 0)
                        {
                            LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource2.Minicell2LogDPT1, objResult.Code, objResult.Msg));
                        }
                        LogFile.LogHit("<==ExportDataToBis_1() 调用TransfData接口结束");
                        // Markings gathered while building this tier's cells are sent after the
                        // data call, whatever its result code.
                        SendMarkingToBis(dicBarcode);
                    }
                    // Codes are kept as strings and compared with "0" after the loop.
                    lstCode.Add(objResult.Code.ToString());
                    LogFile.LogHit("<==ExportDataToBis_1() " + objResult.Code.ToString());
                    // Waits SendSingleStartCmdTimeOut milliseconds before the next tier.
                    Thread.Sleep(SendSingleStartCmdTimeOut);
                    nFTierIdex++;
                }
                // An empty code list also passes, so a fixture with no schedule rows returns true
                // without sending anything. One code of 3 among eight tiers makes the result
                // false.
                if (lstCode.Where(p => p == "0").ToList().Count == lstCode.Count)
                {
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() puts the full stack trace into the tip.
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.MinCell3521Send1, ex.ToString()));
                return false;
            }
            return bRet;
        }
        /// <summary>
        /// Reformats a JSON string with four-space indentation for logging by deserializing it into
        /// an untyped object and serializing it back. Input that deserializes to null is returned
        /// unchanged, and input that is not valid JSON makes the reader throw to the caller.
        /// </summary>
        public static string ConvertJsonString(string str)
        {
            //格式化json字符串
            JsonSerializer serializer = new JsonSerializer();
            TextReader tr = new StringReader(str);
            JsonTextReader jtr = new JsonTextReader(tr);
            object obj = serializer.Deserialize(jtr);
            if (obj != null)
            {
                StringWriter textWriter = new StringWriter();
                JsonTextWriter jsonWriter = new JsonTextWriter(textWriter)
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented,
                    Indentation = 4,
                    IndentChar = ' '
                };
                // The serializer writes the same object graph it just read, so only whitespace
                // changes, not content.
                serializer.Serialize(jsonWriter, obj);
                return textWriter.ToString();
            }
            else
            {
                return str;
            }
        }


        /// <summary>
        /// Runs the same per-tier loop as ExportDataToBis_1, but for the DBF transfer interface.
        /// Each request carries only file data and cells and goes through
        /// ExportDataTransfDataForDbf. No markings are sent and there is no pause between tiers.
        /// The result is true only when every recorded code is 0.
        /// </summary>
        public bool ExportDataToBis_2(ref ComATLPIEF BisIPIEF, FixtureStatus fix)
        {
            bool bRet = false;
            string sJsonMsg = string.Empty;
            string sJsonResult = string.Empty;
            PiefBaseResult objResult = null;     
            List<string> lstCode = new List<string>();
            try
            {
                string strStepFileType = "";
                // The two-character test type is taken from the step file name, as in the first
                // variant. A missing entry here uses its own message.
                if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                {
                    strStepFileType = fix.DictStepFile[fix.FixtureID - 1].Substring(0, 2);
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.MinCell3520Send5);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                PiefBaseDataDBF objData = new PiefBaseDataDBF();
                LogFile.LogHit(string.Format("<==ExportDataToBis_2() ListScheduleData:{0}", fix.ListScheduleData.Count));

                int nFTierIdex = 0;   
                for (int i = 0; i < fix.ListScheduleData.Count; i++)
                {               
                    List<PiefBaseDataDBF> listData = new List<PiefBaseDataDBF>();
                    Dictionary<string, List<string>> dicBarcode = new Dictionary<string, List<string>>();
                    // As in the first variant, this helper may move both indices before the
                    // schedule row is read.
                    NoExportDataTier(fix, ref nFTierIdex, ref i);

                    objData.FileData = (PiefFileData)GetFileDataFormFixture<PiefFileData>(fix, fix.ListScheduleData[i], nFTierIdex, ref strStepFileType);
                    objData.Cells = (List<PiefCellData>)GetCellsFormFixture<PiefCellData>(fix, fix.ListScheduleData[i].FileName, nFTierIdex, ref dicBarcode);
                    // Only an empty cell list is rejected here, because this payload carries no
                    // DBF records.
                    if (objData.Cells.Count == 0)
                    {
                        SendTip(fix.FixtureID, Leaver.Warning, "Cells JSON数据为空");
                        return false;
                    }
                    listData.Add(objData);
                    sJsonMsg = JsonConvert.SerializeObject(listData);
                    // Debug mode again replaces the service call with a local result of code 0 and
                    // warns only on the first pass.
                    if (Config.DebugMode)
                    {
                        if (i == 0)
                        {
                            SendTip(fix.FixtureID, Leaver.Warning, string.Format(Common.Resource.Resource.MinCell3520Send6));
                        }
                        objResult = new PiefBaseResult();
                        {
                            objResult.Code = 0;
                            objResult.Msg = "调用成功";
                            objResult.Data = null;
                        }
                    }
                    else
                    {
                        // The client is created on first use, as in the first variant, and is
                        // handed back through the ref parameter.
                        if (BisIPIEF == null)
                        {
                            BisIPIEF = new ComATLPIEF();
                        }
                        objResult = new PiefBaseResult();
                        LogFile.LogHit("<==ExportDataToBis_2() 调用TransfData接口开始");
                        if (_config.IsPrintThrowMsg)
                        {
                            LogFile.LogHit("<==ExportDataToBis_2() 客户端调用TransfData接口上传的信息为:" + ConvertJsonString(sJsonMsg));
                        }

                        sJsonResult = BisIPIEF.ExportDataTransfDataForDbf(sJsonMsg);
                        // Unlike the first variant, the response is also pretty-printed. A
                        // response that is not valid JSON therefore throws inside this log call
                        // and ends the export through the catch.
                        LogFile.LogHit("<==ExportDataToBis_2() 调用TransfData从BIS返回的信息为:" + ConvertJsonString(sJsonResult));
                        objResult = (PiefBaseResult)ToStructData<PiefBaseResult>(sJsonResult);
                        // Non-zero codes go to both the error log and the DPL log, and the loop
                        // carries on with the next tier.
                        if (objResult.Code != 0)
                        {
                            LogFile.LogErr("错误代码:" + objResult.Code + ",错误消息:" + objResult.Msg + ",");
                            LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource2.Minicell2LogDPT1, objResult.Code, objResult.Msg));                           
                        }
                        LogFile.LogHit("<==ExportDataToBis_2() 调用TransfData接口结束");
                    }
                    lstCode.Add(objResult.Code.ToString());
                    LogFile.LogHit("<==ExportDataToBis_2() " + objResult.Code.ToString());
                    nFTierIdex++;
                }
                // Every recorded code must be "0", and a list with no codes also counts as
                // success.
                if (lstCode.Where(p => p == "0").ToList().Count == lstCode.Count)
                {
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.MinCell3521Send1, ex.ToString()));
                return false;
            }
            return bRet;
        }

        /// <summary>
        /// Handles one fixture's export. It prepares the not-exported channel map, optionally
        /// checks barcodes, then runs the configured export inside a lock and turns the outcome
        /// into tips and error counts. Non-production fixtures get true even when the export itself
        /// failed.
        /// </summary>
        public bool ExportDataToBis(FixtureStatus fix)
        {
            bool bRet = false;
            //正常模式
            if (!GetNoExportDataChl(fix))//获取不导数据通道信息
            {
                if (fix.Modee == FixtureStatus.Mode.production)
                {
                    SendTip(fix.FixtureID, Leaver.Error, "<==GetNoExportDataChl() 获取不导数据通道信息失败!!!");
                    fix.ExportErrCnt++;
                    return false;
                }              
            }

            // Barcode matching runs before the lock, and only when test-material mode is on.
            if (_config.IsTestmaterial)
            {
                IsBarcodeMatchsSync(fix);
            }
           

            // The lock on this instance keeps exports of different fixtures from running at the
            // same time, which matters because they share the m_BisIPIEF client field.
            lock (this)
            {
                if (_config.BISInterface == MiniCellConfig.BISInterfaceType.TransferInterface_1)
                {
                    // The BIS version is fetched with the same shared client before either
                    // transfer variant runs.
                    GetBISVersion(ref m_BisIPIEF, fix);
                    LogFile.LogHit("<==ExportDataToBis() ExportDataToBis_1()");
                    bRet = ExportDataToBis_1(ref m_BisIPIEF,fix);                  
                }
                else if (_config.BISInterface == MiniCellConfig.BISInterfaceType.TransferInterface_2)
                {
                    GetBISVersion(ref m_BisIPIEF, fix);
                    LogFile.LogHit("<==ExportDataToBis() ExportDataToBis_2()");
                    bRet = ExportDataToBis_2(ref m_BisIPIEF, fix);
                }
                else if (_config.BISInterface == MiniCellConfig.BISInterfaceType.Disable)
                {
                    // A disabled interface returns true at once. It skips the throw-message
                    // warning, the failure check and the success tip.
                    LogFile.LogHit("使用老接口");
                    return true;
                }
                else if (_config.BISInterface == MiniCellConfig.BISInterfaceType.DB)
                {
                    LogFile.LogHit("<==ExportDataToBis() ExportDataToDataBase()");
                    bRet = ExportDatatoSql(fix);
                }
                else
                {
                    // An unknown interface type returns false without raising ExportErrCnt,
                    // because it returns before the failure check below.
                    LogFile.LogHit("<==ExportDataToBis() 请选择方案"); 
                    return false;
                }
            }
            if (_config.IsPrintThrowMsg)
            {
                // Reminds the operator on every export that detailed throw logging is on, since it
                // makes the log very large.
                SendTip(fix.FixtureID, Leaver.Warning, "已勾选—打印BIS上抛详细信息，导出对接BIS出问题时可勾选分析;正常做货时，建议不要勾选，会导致日志量很大");
            }


            // A failed export counts as an error only for production fixtures. For other modes the
            // code falls through, logs success and returns true.
            if (!bRet&&fix.Modee == FixtureStatus.Mode.production)
            {
                SendTip(fix.FixtureID, Leaver.Error, Common.Resource.Resource.MinCell3520Send7);
                fix.ExportErrCnt++;
                return false;
            }
            LogFile.LogHit("ExportDataToBis() 导出成功");
            // The database path gets no success tip here.
            if (_config.BISInterface != MiniCellConfig.BISInterfaceType.DB)
            {
                SendTip(fix.FixtureID, Leaver.Info, Common.Resource.Resource.MinCell3520Send8);
            }
            return true;
        }

        /// <summary>
        /// Builds the file header for one tier from its schedule row. It returns null when T is not
        /// PiefFileData, when the step file name has no '-', or on any exception, which is also
        /// reported as a tip. sTestType is passed by ref but only read.
        /// </summary>
        private object GetFileDataFormFixture<T>(FixtureStatus fix, ScheduleTable scheduleTable, int nIdx, ref string sTestType)
        {
            try
            {
                object objPara = null;
                List<FixtureConfig> lstFixCfg = _config.GetChlConfig(fix.FixtureID - 1);
                int nFixtureID = fix.FixtureID;
                // In FTW mode the fixture number shown in logs is translated by GetFTWFixID. The
                // channel configuration is still looked up by the raw FixtureID.
                if (StartModee == SystemSet.StartMode.FTW)
                {
                    nFixtureID = GetFTWFixID(fix.FixtureID);
                }
                if (typeof(T) == typeof(PiefFileData))
                {
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefFileData赋值 开始", nFixtureID, nIdx + 1));
                    PiefFileData fileData = new PiefFileData();
                    // Zones up to channel count / 16 are treated as full tiers, and later zones
                    // get the remainder. For example, with 40 channels and BaseDataFileCellCount
                    // of 16, zones 1 and 2 get 16 and zone 3 gets 40 % 16 = 8.
                    if (scheduleTable.ZoneNo <= lstFixCfg.Count / 16)
                    {
                        fileData.CELL_COUNT_TEST = BaseDataFileCellCount;
                    }
                    else//最后一层不是满的
                    {
                        fileData.CELL_COUNT_TEST = lstFixCfg.Count % BaseDataFileCellCount;
                    }
                    //不导出通道会影响BIS上传个数
                    IEnumerable<int> query = from p in fix.NoExportDataChl
                                             where p.Value == nIdx + 1
                                             select p.Key;

                    // NoExportDataChl maps a channel to its 1-based tier, so entries equal to nIdx
                    // + 1 belong to this tier. Two such entries lower a count of 16 to 14.
                    if (query.Count() > 0)
                    {
                        fileData.CELL_COUNT_TEST -= query.Count();
                        LogFile.LogHit(string.Format("夹具{0}层板{1}有不导出数据通道,FileData.CELL_COUNT_TEST减少{2}个", nFixtureID, nIdx + 1, query.Count()));
                    }
                    fileData.DEVICE_NO = scheduleTable.DeviceNo.ToString();
                    fileData.START_TIME = scheduleTable.StartTime;
                    fileData.END_TIME = scheduleTable.EndTime;
                    fileData.FILE_NAME = scheduleTable.FileName;
                    fileData.MACHINE_NO = scheduleTable.MachineID;
                    fileData.OVER_FLAG = scheduleTable.OverFlag.ToString();
                    fileData.PATH = scheduleTable.Path;
                    // The schedule name loses its last four characters. A value shorter than four
                    // characters throws and is reported by the catch.
                    fileData.SCHEDULE = scheduleTable.Schedule.Substring(0, scheduleTable.Schedule.Length - 4);
                    fileData.TEST_NAME = scheduleTable.TestName;
                    fileData.TEST_TYPE = sTestType;
                    fileData.ZONE_NO = scheduleTable.ZoneNo;
                    // The package number needs a '-' in the fixture's step file name. Without one
                    // this tier gets no file data and null is returned.
                    if (-1 == fix.StepFile.LastIndexOf("-"))
                    {
                        SendTip(fix.FixtureID, Leaver.Error, Common.Resource.Resource.GetStepFileMI);
                        return null;
                    }
                    string str3 = string.Empty;
                    // Experiment fixtures take the package number from the barcode through
                    // GetBarcodeTopThree. Other fixtures take the three characters after the last
                    // '-', which throws if fewer than three follow it.
                    if (fix.IsExperiment)
                    {
                        str3 = GetBarcodeTopThree(fix, 1, 6); 
                    }
                    else
                    {
                        str3 = fix.StepFile.Substring(fix.StepFile.LastIndexOf("-") + 1, 3);
                    }
                    fileData.MI_PACKAGE_NO = str3;
                    objPara = fileData;
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefFileData赋值为:{2}", nFixtureID, nIdx + 1, JsonConvert.SerializeObject(fileData)));
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefFileData赋值 结束", nFixtureID, nIdx + 1));
                }
                return objPara;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.MinCell3521Send2, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Collects the cell name and BIS channel index for each channel of one tier whose name
        /// record belongs to sFileName, and fills dicBarcode with marked cell names along the way.
        /// It returns null when T is not PiefCellData or on an exception. The callers then fail on
        /// their Count check and report the error through their catch.
        /// </summary>
        private object GetCellsFormFixture<T>(FixtureStatus fix, string sFileName, int nIdx, ref Dictionary< string, List<string>> dicBarcode)
        {
            try
            {
                object obj = null;
                List<FixtureConfig> lstFixCfg = _config.GetChlConfig(fix.FixtureID - 1);
                int nFixtureID = fix.FixtureID;
                if (StartModee == SystemSet.StartMode.FTW)
                {
                    nFixtureID = GetFTWFixID(fix.FixtureID);
                }
                if (typeof(T) == typeof(PiefCellData))
                {
                    
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefCellData赋值 开始", nFixtureID, nIdx + 1));
                    List<PiefCellData> listCellData = new List<PiefCellData>();
                    // The tier covers channels nIdx * BaseDataFileCellCount up to, but not
                    // including, (nIdx + 1) * BaseDataFileCellCount. With 16 per tier, tier index
                    // 2 covers channels 32 to 47.
                    for (int i = (nIdx * BaseDataFileCellCount); i < (nIdx + 1) * BaseDataFileCellCount; i++)
                    {
                        // A short last tier ends the scan once the index reaches the fixture's
                        // configured channel count.
                        if (i >= lstFixCfg.Count)
                        {
                            LogFile.LogHit(string.Format("通道序号{0} >= 夹具通道个数{1}",i, lstFixCfg.Count));
                            break;
                        }
                        if (fix.DicCellName.ContainsKey(i))
                        {
                            CellNameTable nameTB = fix.DicCellName[i];
                            // Name records that belong to another schedule file are skipped
                            // without a log entry.
                            if (sFileName == nameTB.FileName)
                            {
                                PiefCellData cellData = new PiefCellData();
                                //默认为倍率板之前的值
                                int indexNo = nameTB.CellNo;

                                // T3520 adds one BISCellRatio to the cell number for every eight
                                // tiers. Tier indices 0 to 7 add nothing, and 8 to 15 add one
                                // ratio.
                                if (StartModee == SystemSet.StartMode.T3520)
                                {
                                    indexNo = (nIdx / 8) * BISCellRatio + nameTB.CellNo; //默认为倍率板之前的值
                                }
                                else if (StartModee == SystemSet.StartMode.EvoOut3520 || StartModee == SystemSet.StartMode.EvoOut1_9G || StartModee == SystemSet.StartMode.EvoOut3520MarkChange)
                                {
                                    // The EvoOut modes keep the raw cell number.
                                    indexNo = nameTB.CellNo;
                                }
                                else if (Common.SystemSet.IsFTW(StartModee))
                                {
                                    // FTW modes ignore the cell number and take the index from the
                                    // device, unit and channel through GetChannelIndexNo.
                                    FixtureConfig chl = lstFixCfg[i];
                                    int nDevId = GetZwjDevID(fix.FixtureID, chl.DevID);
                                    indexNo = GetChannelIndexNo(nDevId, chl.UnitID, chl.ChlID);
                                }
                                else if (StartModee == SystemSet.StartMode.MaxPower)
                                {
                                    //从0开始
                                    indexNo = (((fix.FixtureID - 1) % 4 + 1) - 1) * BISCellRatio + nameTB.CellNo;
                                }
                                else if (StartModee == SystemSet.StartMode.BISMaxPower1_9G)
                                {
                                    // Fixtures are grouped per device by FixCountEachDev, each
                                    // device gets four slots of BISCellRatio, and the result wraps
                                    // at 768. With FixCountEachDev of 2, fixture 3 gives 2 / 2 * 4
                                    // + 2 % 2 = 4, so the index is 4 * BISCellRatio + CellNo. The
                                    // MaxPower branch above instead repeats every four fixtures,
                                    // using ((FixtureID - 1) % 4) ratios.
                                    indexNo = ((fix.FixtureID - 1) / _config.FixCountEachDev * 4 + (fix.FixtureID - 1) % _config.FixCountEachDev + 1 - 1) * BISCellRatio + nameTB.CellNo;
                                    indexNo %= 768;

                                    
                                    // Markings are collected only in this start mode and only when
                                    // marking upload is on.
                                    if (_config.IsSendpMarking)
                                    {
                                        FixtureConfig chl = lstFixCfg[i];
                                        ushort usZwDevId = GetZwjDevID(fix.FixtureID, chl.DevID);
                                        // The channel record from the client gives the work type
                                        // and product code that decide whether this cell carries a
                                        // marking.
                                        Channel chlTemp = _client.LookForChl(this.DeviceType, usZwDevId, chl.UnitID, chl.ChlID);
                                        List<string> lstBarcode = new List<string>();

                                        //如果是正极或负极通道并且生产导出文件中有Marking信息的通道
                                        if ((chlTemp.WorkTypee == WorkType.type.CellPosition || chlTemp.WorkTypee == WorkType.type.CellNegative) && _config.DicSendMarking.ContainsKey(chlTemp.PrtCode))
                                        {                                           
                                            //Marking作为关键字成为唯一的key键，通道电芯处理成list
                                            if (!dicBarcode.ContainsKey(_config.DicSendMarking[chlTemp.PrtCode]))
                                            {
                                                // The first cell for a marking value creates that
                                                // value's list, and later cells with the same
                                                // marking are added to it. Three cells whose product
                                                // codes map to one marking end up as three names
                                                // under one key.
                                                lstBarcode.Add(nameTB.CellName);
                                                dicBarcode.Add(_config.DicSendMarking[chlTemp.PrtCode], lstBarcode);
                                            }
                                            else
                                            {
                                                dicBarcode[_config.DicSendMarking[chlTemp.PrtCode]].Add(nameTB.CellName);
                                                 
                                            }
                                        }
                                    }

                                }
                                else if (StartModee == SystemSet.StartMode.LongAgingTest)
                                {
                                    //从0开始
                                    indexNo = ((fix.FixtureID - 1) * BISCellRatio) + nameTB.CellNo;
                                    // LongAgingTest wraps the index at BISCellCount after
                                    // offsetting by one ratio per fixture.
                                    indexNo %= BISCellCount;
                                }

                                cellData.CELL_NAME = nameTB.CellName;
                                cellData.CHANNEL_INDEX = indexNo;

                                // Not-exported channels, keyed 1-based as i + 1, are left out of
                                // the cell list here. Their markings were already collected above,
                                // so those markings are still sent.
                                if (fix.NoExportDataChl.ContainsKey(i + 1))//不导出通道不参与计算,但有Marking的需要上传Marking
                                {
                                    LogFile.LogHit(string.Format("夹具{0}不导出通道{1}的Cells数据", nFixtureID, i + 1));
                                }
                                else
                                {
                                    listCellData.Add(cellData);                                   
                                }

                            }
                        }
                        else
                        {                                               
                            // The log shows the channel 1-based, while i is 0-based.
                            LogFile.LogHit(string.Format("缺少夹具{0}通道{1}CellNameTable数据", nFixtureID, i + 1));
                        }
                    }
                    obj = listCellData;
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefCellData赋值为:{2}", nFixtureID, nIdx + 1, JsonConvert.SerializeObject(listCellData)));
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefCellData赋值 结束", nFixtureID, nIdx + 1));
                }
               
                return obj;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.MinCell3521Send3, ex.ToString()));
                return null;
            }
           
        }

        /// <summary>
        /// Reads each channel's NDC file for one tier and turns its valid records into DBF rows.
        /// Each row holds the cell number, step, current, voltage, running capacity and energy,
        /// time, temperature and pressure. If an exception occurs it is reported and the rows built
        /// so far are returned, so a partial list can reach the caller.
        /// </summary>
        private object GetDbfDataFromFixture<T>(FixtureStatus fix, int nFLoor)
        {
            List<DbfTableModel> listDbfData = new List<DbfTableModel>();
            try
            {

                // These two modes switch on cumulative capacity and energy by writing the flags
                // into the shared configuration object, not into a local copy.
                if (StartModee == SystemSet.StartMode.T3520 || StartModee == SystemSet.StartMode.EvoOut3520)
                {
                    _config.IsAddCap = true;
                    _config.IsAddEng = true;
                }
                int nFixtureID = fix.FixtureID;
                if (StartModee == SystemSet.StartMode.FTW)
                {
                    nFixtureID = GetFTWFixID(fix.FixtureID);
                }
                 LogFile.LogHit(string.Format("夹具{0} 第{1}层,对DbfTableModel赋值 开始", nFixtureID,nFLoor + 1));
                List<FixtureConfig> lstFixCfg = _config.GetChlConfig(fix.FixtureID - 1);
                for (int i = nFLoor * BaseDataFileCellCount; i < (nFLoor + 1) * BaseDataFileCellCount; i++)
                {
                    if (i >= lstFixCfg.Count)
                    {
                        LogFile.LogErr($"通道号{i} >= 设备总数{lstFixCfg.Count}");
                        break;
                    }

                    FixtureConfig chl = lstFixCfg[i];
                    // Channels rejected by EliminationNoStartChl get no rows.
                    if (!EliminationNoStartChl(fix, chl))
                    {
                        continue;  
                    }
                    // The using block disposes the NDC file after each channel, including when the
                    // loop continues or the method returns.
                    using (NdcFile ndc = new NdcFile())
                    {
                        // In production mode, a file that cannot be opened ends the method at
                        // once. In other modes the channel is skipped.
                        if (!NdcOpen(fix, chl.Index, ndc))
                        {
                            if (fix.Modee == FixtureStatus.Mode.production)
                            {
                                return false;
                            }
                            continue;
                        }

                        int endFlag = 0;
                        // FilterProcess chooses which record indices to export. When it leaves
                        // endFlag at 0 every valid record is used; otherwise only the listed ones
                        // are.
                        List<uint> lstIndex = FilterProcess(fix, ndc, ref endFlag);
                        ChargeType eLastCap = ChargeType.eUndef;
                        ChargeType eLastEng = ChargeType.eUndef;
                        // The running capacity and energy state is declared inside the using
                        // block, so it starts from zero for each channel and carries across the
                        // steps of that channel.
                        double dbLastCap = 0;
                        double dbLastEng = 0;
                        double dbRemainCap = 0;
                        double dbRemainEng = 0;
                        uint lastStepID = 0;
                        uint maxStepIndex = 0;
                        DateTime startTime = default(DateTime);
                        bool bFirstCell = true;
                        // The last valid step ID is passed to GetStepID, together with the record
                        // count, for every row.
                        maxStepIndex = GetLastStepID(ndc);

                        for (uint j = 0; j < ndc.DataCount(); j++)
                        {
                            // Only device types from Tester5V12A upward produce rows. Older types
                            // yield an empty list for this tier.
                            if (DeviceType >= DevType.type.Tester5V12A)
                            {
                                // Records are addressed 1-based, so loop index j reads record j +
                                // 1. Records that fail IsOK are skipped.
                                ndc.Seek(0, j + 1, 0, 0);
                                if (ndc.IsOK())
                                {
                                    int range = ndc.CurStepRange();

                                    if (endFlag == 0 || lstIndex.Contains(j))
                                    {
                                        // When the step ID changes, the remainder left by
                                        // GetAddCap and GetAddEng is added to the running totals
                                        // before the new step's values, so capacity and energy
                                        // keep accumulating across steps.
                                        if (lastStepID != ndc.StepID())
                                        {
                                            dbLastCap += dbRemainCap;
                                            dbLastEng += dbRemainEng;
                                        }
                                        lastStepID = ndc.StepID();
                                        StepType.type eStepType = (StepType.type)ndc.StepType();
                                        int cellNo = 0;
                                        // A not-exported channel leaves the record loop on its
                                        // first valid record, so it adds no rows at all.
                                        if (fix.NoExportDataChl.ContainsKey(i + 1))//不导出通道
                                        {
                                            LogFile.LogHit(string.Format("夹具{0}不导出通道{1}的DbfData数据", nFixtureID, i + 1));
                                            break;
                                        }
                                        if (Common.SystemSet.IsFTW(StartModee))
                                        {
                                            int nDevId = GetZwjDevID(fix.FixtureID, chl.DevID);
                                            cellNo = GetCellNo(nDevId, chl.UnitID, chl.ChlID);
                                        }
                                        else if (StartModee == SystemSet.StartMode.T3520 || StartModee == SystemSet.StartMode.EvoOut3520 || StartModee == SystemSet.StartMode.EvoOut3520MarkChange)
                                        {
                                            // For example, fixture 2 with channel index 5 gives
                                            // BISCellCount + 6.
                                            cellNo = (fix.FixtureID - 1) * BISCellCount + i + 1;
                                        }
                                        else if (StartModee == SystemSet.StartMode.MaxPower)
                                        {
                                            // Channels are laid out eight per block, with blocks
                                            // 16 apart. Channel index 10 gives 10 % 8 + 10 / 8 *
                                            // 16 + 1 = 19, on top of the fixture's slot offset,
                                            // which is computed as in the cell list.
                                            cellNo = ((fix.FixtureID - 1) / _config.FixCountEachDev * 4 + (fix.FixtureID - 1) % _config.FixCountEachDev + 1 - 1) * BISCellRatio + i % 8 + i / 8 * 16 + 1;
                                        }
                                        else if (StartModee == SystemSet.StartMode.Normal)
                                        {
                                            // Normal mode numbers cells 1-based within the fixture
                                            // only.
                                            cellNo = i + 1;
                                        }
                                        else if (StartModee == SystemSet.StartMode.EvoOut1_9G)
                                        {
                                            cellNo = (fix.FixtureID - 1) * BISCellCount + i + 1;
                                        }
                                        else if (StartModee == SystemSet.StartMode.TSC)
                                        {
                                            // TSC mode adds the device's base cell number to the
                                            // channel's position within that device.
                                            Channel channel = LookForChl(fix.FixtureID, chl, false);
                                            cellNo = GetTscCellNo(channel.DevID) + GetTscChannelIndex(channel.DevID, chl.UnitID, chl.ChlID);
                                        }
                                        else
                                        {
                                            // Other modes offset by BISCellRatio per fixture.
                                            // Fixture 3 with channel index 0 gives 2 *
                                            // BISCellRatio + 1.
                                            cellNo = (fix.FixtureID - 1) * BISCellRatio + i + 1;
                                        }
                                        DbfTableModel dbfData = new DbfTableModel();
                                        dbfData.CELLNO = cellNo.ToString();
                                        dbfData.STATUS = GetStepType(eStepType);
                                        // Cycle IDs in the file are 0-based and are reported
                                        // 1-based.
                                        uint atft1 = ndc.CycleID() + 1;
                                        dbfData.CYCLICTIME = (int)atft1;
                                        dbfData.STEP = GetStepID(fix, ndc, j, maxStepIndex, ndc.DataCount());
                                        dbfData.CURRENT = (double)GetCurr<double>(ndc, (int)range);
                                        dbfData.VOLTAGE = (double)GetVolt<double>(ndc, (int)range);
                                        // GetAddCap and GetAddEng update the last charge type, the
                                        // remainder and the running total by reference. That is
                                        // why their state variables live outside the record loop.
                                        double capAdd = GetAddCap(ndc, eStepType, ref eLastCap, ref dbRemainCap, ref dbLastCap, (int)range, _config.IsAddCap);
                                        double engAdd = GetAddEng(ndc, eStepType, ref eLastEng, ref dbRemainEng, ref dbLastEng, (int)range, _config.IsAddEng);
                                        // Capacity and energy are rounded to the system's
                                        // configured units and precision.
                                        dbfData.CAPACITY = (double)AccuracyProcess<double>(capAdd, _sysConfig.SysUnit.RadioCap, Unit.type.CAP);
                                        dbfData.ENERGY = (double)AccuracyProcess<double>(engAdd, _sysConfig.SysUnit.RadioEng, Unit.type.ENG);

                                        dbfData.STIME = ndc.ATimeStr();
                                        // The start time is taken from the first exported record
                                        // of this channel, so DTIME counts from there rather than
                                        // from the file's first record.
                                        if (bFirstCell)
                                        {
                                            startTime = ndc.ATime();
                                            bFirstCell = false;
                                        }
                                        // DTIME is in seconds: two records 2500 ms apart give 2.5.
                                        double dSpanTime = (ndc.ATime() - startTime).TotalMilliseconds / 1000;
                                        dbfData.DTIME = dSpanTime;

                                        // A second seek reads another view of the same record for
                                        // temperature and pressure. If it fails, the row is still
                                        // added without those values.
                                        ndc.Seek(1, j + 1, 0, 0);
                                        if (ndc.IsOK())
                                        {
                                            // Each mode keeps temperature and pressure in
                                            // different values. FTW takes temperature from the low
                                            // 32 bits of CCap and pressure from the high 32 bits
                                            // of CEng, while most other modes read temperature
                                            // from the low 16 bits of Temp.
                                            if (Common.SystemSet.IsFTW(_sysConfig.sysSet.StartModee))
                                            {
                                                dbfData.TEMP = Convert.ToDouble(SysUnit.ToDisplayTempStr((ndc.CCap() & 0xFFFFFFFF).ToString()));
                                                dbfData.PRESSURE = (Int32)long.Parse((ndc.CEng() >> 32 & 0xFFFFFFFF).ToString()) / 10;
                                            }
                                            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MaxPower)
                                            {
                                                dbfData.TEMP = Convert.ToDouble(ToDisplayValue((short)((ndc.Temp()) & 0xFFFF), Unit.type.TEMP, (int)range));
                                                dbfData.PRESSURE = long.Parse(ndc.CCap().ToString()) / 10000;
                                            }
                                            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PCPro2 || _sysConfig.sysSet.StartModee == SystemSet.StartMode.NewMaxPower)
                                            {
                                                dbfData.TEMP = Convert.ToDouble(ToDisplayValue((short)((ndc.Temp()) & 0xFFFF), Unit.type.TEMP, (int)range));
                                                dbfData.PRESSURE = long.Parse((ndc.DCap() & DefaultQH_FORMParam).ToString()) / 10;
                                            }
                                            else if (StartModee == SystemSet.StartMode.EvoOut1_9G || StartModee == SystemSet.StartMode.MaxPower || StartModee == SystemSet.StartMode.Normal)
                                            {
                                                dbfData.TEMP = Convert.ToDouble(ToDisplayValue((short)((ndc.Temp()) & 0xFFFF), Unit.type.TEMP, (int)range));
                                                dbfData.PRESSURE = GetPress(ndc.DEng());
                                            }
                                            else if (StartModee == SystemSet.StartMode.TSC)
                                            {
                                                // TSC reads temperature from DCap masked with
                                                // DefaultQH_FORMParam and pressure from the low 32
                                                // bits of CEng.
                                                dbfData.TEMP = Convert.ToDouble(SysUnit.ToDisplayTempStr((ndc.DCap() & DefaultQH_FORMParam).ToString()));
                                                dbfData.PRESSURE = (long.Parse((ndc.CEng()).ToString()) & 0xFFFFFFFF) / 10;
                                            }
                                            else
                                            {
                                                dbfData.TEMP = Convert.ToDouble(ToDisplayValue((short)((ndc.Temp()) & 0xFFFF), Unit.type.TEMP, (int)range));
                                                dbfData.PRESSURE = (long.Parse((ndc.CEng()).ToString()) & 0xFFFFFFFF) / 10;
                                            }
                                        }
                                        // A row is added only for records that pass IsOK and the
                                        // filter.
                                        listDbfData.Add(dbfData);
                                    }
                                }
                            }
 
                        
                        }
                    }
                }
                LogFile.LogHit(string.Format("夹具{0} 第{1}层,对DbfTableModel赋值 结束", nFixtureID, nFLoor + 1));

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.MinCell3521Send5, ex.Message));

            }
            // Returns the rows built so far, also after an exception. An empty list makes
            // ExportDataToBis_1 stop with a warning.
            return listDbfData;
        }


        /// <summary>
        /// 获取最后一条有效工步ID
        /// </summary>
        public uint GetLastStepID(NdcFile ndc)
        {
            uint LastStepID = 0;
            try
            {
                uint dataCount = ndc.DataCount();
                // A file with no records gives 0.
                if (dataCount == 0)
                {
                    return LastStepID;
                }
                //从最后一条数据开始查找，直到找到有效数据为止
                for (uint num = dataCount - 1; num > 0; num--)
                {
                    // Walks backwards from the last record toward the front, using the same
                    // 1-based addressing as the export loop, and stops at the first record that
                    // passes IsOK. If none is found, the result stays 0.
                    ndc.Seek(0, num + 1, 0, 0);
                    if (ndc.IsOK())
                    {
                        LastStepID = ndc.StepID();
                        break;
                    }
                }

                return LastStepID;
            }
            catch (Exception ex)
            {
                // Errors are logged, and the value found so far is returned, which is 0 unless a
                // step ID was already read.
                LogFile.LogErr($@"函数GetLastStepID异常消息：{ex.ToString()}");
                return LastStepID;
            }
        }

        #endregion
      
    }
}
