/*
 * Exports a fixture's schedule, cell and DBF data to a factory service over MQTT, fetches per-cell
 * test results back, and writes results and test times to the dispatch side. ExportDataToMqtt123
 * and GetTestResultFromMqtt123 are the entry points: each one makes sure the shared mqttIFactory
 * client is connected (up to three Connect calls), sets its resource region, then picks a worker
 * method by the _config.IFactoryMode string. In debug mode the network calls are replaced by
 * locally built success results, so the rest of the flow can run without a broker. The workers
 * collect one response code per schedule entry and succeed only when every code is "0". The
 * remaining helpers read start/end voltage from NDC files, fill a ScheduleTable, read temperature
 * and pressure, and pass results or times to _iFactory.
 */
namespace AutoLine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Common.Log;
    using Common.Ndc;
    using Network;
    using Newtonsoft.Json;
    using Kel.IFactory.Mqtt.Client;

    public partial class AutoLine
    {
        /// <summary>
        /// Builds and uploads one MqttJsonDataUpload per entry of fix.ListScheduleData, reusing the
        /// same upload object each pass. It returns false at once if any pass yields no DBF rows or
        /// no cells; uploads already sent on earlier passes are not undone. Any exception sends an
        /// error tip and returns false. With an empty schedule list no upload happens, listCode
        /// stays empty, and the final check (0 == 0) returns true.
        /// </summary>
        public bool ExportDataToMqtt_3(FixtureStatus fix)
        {
            bool result = false;
            string strJsonData = string.Empty;
            BaseResult baseResult = null;
            RequestResultPair requestResultPair = null;
            // One entry per uploaded schedule entry, holding the response code as a string; the
            // success test at the end compares these strings with "0".
            List<string> listCode = new List<string>();
            try
            {
                MqttJsonDataUpload mqttJsonData = new MqttJsonDataUpload();
                LogFile.LogHit("<==ExportDataToMqtt_3() ListScheduleData:" + fix.ListScheduleData.Count.ToString());
                // Stays true unless one of the two MES start modes finds a cell name and
                // GetIsGroupByILV decides otherwise; it is then passed to GetCellNameByFixture for
                // every schedule entry.
                bool isEachCell = true;

                string strOperatorId = "";
                string strCreateBy = "";
                string strEndProductNO = "";
                string strStartTime = "";
                // index and Index are different variables: index is filled by GetBarInfoFromDpl
                // and only tested for zero, while Index is the running position passed to the
                // per-entry getters and advanced once per loop pass.
                int index = 0;
                int Index = 0;
                if (StartModee == SystemSet.StartMode.Batmes大库格雷 ||
                    StartModee == SystemSet.StartMode.MES天目)
                {
                    // Operator, creator and end-product values are only fetched in these two
                    // modes; in other modes the strings stay empty and are never copied into the
                    // schedule entries.
                    _iFactory.GetOperatorInfo(ref strOperatorId, ref strCreateBy, ref strEndProductNO);
                    // The tray code lookup must come before GetBarInfoFromDpl, which reads
                    // fix.TrayCode set here.
                    _iFactory.GetTrayBarcodeFromDispatch(fix, false, false);
                    LogFile.LogHit(string.Format("从调度获取托盘码为{0}", fix.TrayCode));
                    _iFactory.GetBarInfoFromDpl(fix.TrayCode, ref strStartTime, ref index);
                    //选取一个Cell的料盘号
                    if (fix.DicCellName.Count > 0)
                    {
                        string strCellName = string.Empty;
                        // Scans keys 0 to Count-1 and keeps the first that exists. Keys need not
                        // be contiguous: with keys {3, 4}, Count is 2, only 0 and 1 are tried,
                        // neither is found, and an empty cell name is passed on.
                        for (int key = 0; key < fix.DicCellName.Count; key++)
                        {
                            if (fix.DicCellName.ContainsKey(key))
                            {
                                strCellName = fix.DicCellName[key].CellName;
                                break;
                            }
                        }
                        isEachCell = GetIsGroupByILV(ref mqttIFactory, strCellName);
                    }
                }
                // Device info and the ini record are set once, before the loop, so every schedule
                // entry uses the same client settings.
                GetProduceDeviceInfo(fix, ref mqttIFactory);
                SetMqttConfigMessageToIni();//将初始化的参数写入ini文件记录
                for (int m = 0; m < fix.ListScheduleData.Count; m++)
                {
                    // Index and the loop counter m are both passed by reference, so the reads of
                    // fix.ListScheduleData[m] and the getters below use whatever values this call
                    // leaves.
                    NoExportDataTier(fix, ref Index, ref m);
                    if (StartModee == SystemSet.StartMode.MES天目 ||
                        StartModee == SystemSet.StartMode.Batmes大库格雷)
                    {
                        fix.ListScheduleData[m].CreateBy = strCreateBy;
                        fix.ListScheduleData[m].EndProductNO = strEndProductNO;
                        fix.ListScheduleData[m].StartDate = strStartTime;
                        fix.ListScheduleData[m].Operator = strOperatorId;
                        // Any nonzero index from GetBarInfoFromDpl marks the entry as a device
                        // change; only zero gives false.
                        fix.ListScheduleData[m].IschangeAgDevice = index == 0 ? false : true;
                    }
                    mqttJsonData.fileData = (MqttFileData)GetFileDataByFixture<MqttFileData>(fix, fix.ListScheduleData[m], Index);
                    mqttJsonData.cells = (List<MqttCell>)GetCellNameByFixture<MqttCell>(fix, fix.ListScheduleData[m].FileName, Index, isEachCell);
                    mqttJsonData.DbfData = GetUploadDbfDataByFixture(fix, Index);
                    // An empty DBF list or cell list aborts the whole export, not just this entry.
                    if (mqttJsonData.DbfData.Count == 0 || mqttJsonData.cells.Count == 0)
                    {
                        LogFile.LogHit("DbfData或cells JSON数据为空");
                        return false;
                    }
                    // Last() is only reached once DbfData is known to be non-empty.
                    LogFile.LogHit("上传IFactory最后一条电芯数据为:" + JsonConvert.SerializeObject(mqttJsonData.DbfData.Last()));
                    strJsonData = mqttJsonData.ToString();
                    if (_config.IsPrintJson == true)
                    {
                        LogFile.LogHit("<==ExportDataToMqtt_3() sJsonData:" + strJsonData);
                    }
                    // In debug mode no message is sent; a result with code 0 is built locally, and
                    // the warning tip is shown only on the first pass.
                    if (Config.DebugMode == true)
                    {
                        if (m == 0)
                        {
                            SendTip(fix.FixtureID, Leaver.W, string.Format(Common.Resource.Resource.AutoLIneSTF0Send5));
                        }
                        baseResult = new BaseResult();
                        baseResult.code = 0;
                        baseResult.msg = "success";
                        baseResult.data = null;
                    }
                    else
                    {
                        // Connects on demand before each upload; unlike the entry method, this
                        // makes a single attempt and does not check that it succeeded.
                        if (mqttIFactory == null || !mqttIFactory.IsConnect)
                        {
                            mqttIFactory.Connect();
                        }
                        LogFile.LogHit("<==ExportDataToMqtt_3() MqttIFactoryTscUpload Start");
                        baseResult = mqttIFactory.MqttIFactoryTscUpload(strJsonData, true, out requestResultPair);
                        if (_config.IsPrintJson)
                        {
                            LogFile.LogHit("<==ExportDataToMqtt_3() 调用MqttIFactoryTscUpload从IFactory返回的信息为:" +
                                           baseResult);
                        }
                        // A nonzero code is logged but does not stop the loop; it is recorded in
                        // listCode and makes the final result false.
                        if (baseResult.code != 0)
                        {
                            LogFile.LogErr(string.Format("错误代码:{0},错误消息:{1}", baseResult.code, baseResult.msg));
                            LogDplHit(fix.FixtureID, Leaver.E, string.Format(Common.Resource.Resource2.Minicell2LogDPT1,
                                                                             baseResult.code, baseResult.msg));
                        }
                        LogFile.LogHit("<==ExportDataToMqtt_3() MqttIFactoryTscUpload End");
                    }
                    listCode.Add(baseResult.code.ToString());
                    LogFile.LogHit("<==ExportDataToMqtt_3() " + baseResult.code.ToString());
                    Index++; //如果跨Dpl的话，一个回合又要从0开始
                }
                //全部返回成功，才认为是导入成功
                if (listCode.Where(p => p == "0").ToList().Count == listCode.Count)
                {
                    result = true;
                }
            }
            catch (Exception exception)
            {
                SendTip(fix.FixtureID, Leaver.E, string.Format(Common.Resource.Resource1.AutoLIneSTF1Send2,
                                                               exception.ToString()));
                return false;
            }
            return result;
        }


        /// <summary>
        /// Entry point for exporting a fixture's data. It may skip the export, makes sure the
        /// client is connected, checks the no-export channel list, then calls one worker chosen by
        /// IFactoryMode under a lock. In production mode every failure increments fix.ExportErrCnt;
        /// an exception is only logged and returns false without counting.
        /// </summary>
        public bool ExportDataToMqtt123(FixtureStatus fix)
        {
            try
            {
                // In the two single-start modes a true GetStepRemark means the export is skipped
                // and reported as success.
                if (StartModee == SystemSet.StartMode.SingleStart || StartModee == SystemSet.StartMode.亿纬EM2SingleControl)
                {
                    if (GetStepRemark(fix))
                    {
                        SendTip(fix.FixtureID, Leaver.W, Common.Resource.Resource.Export0Send20);
                        return true;
                    }
                }

                bool result = false;
                SendTip(fix.FixtureID, Leaver.S, Common.Resource.Resource.Export0Send21);
                // Connection and region setup are skipped entirely in debug mode and when
                // IsMesReform is set.
                if (Config.DebugMode == false && Config.IsMesReform == false)
                {
                    int i = 0;
                    // Checks IsConnect before each of up to three Connect calls. If the link comes
                    // up after the first call, the check at i = 1 breaks out; i ends at 3 only
                    // when every check found it down, and IsConnect is read once more after the
                    // third Connect.
                    for (i = 0; i < 3; i++)
                    {
                        if (mqttIFactory.IsConnect == true)
                        {
                            break;
                        }
                        mqttIFactory.Connect();
                    }
                    if (3 == i && !mqttIFactory.IsConnect)
                    {
                        SendTip(fix.FixtureID, Leaver.E,
                                string.Format(Common.Resource.Resource1.AutoLIneSTF1Send3, MqttConnectText));
                        return false;
                    }


                    // The base region comes from ResourceRegionText; only the two MES modes
                    // override it by IFactoryMode, and any other mode value keeps the base.
                    mqttIFactory.ResourceRegionText = ResourceRegionText;
                    if (StartModee == SystemSet.StartMode.Batmes大库格雷 ||
                        StartModee == SystemSet.StartMode.MES天目)
                    {
                        switch (_config.IFactoryMode)
                        {
                            //“1”，调用Dbf方式，“2”，调用STF三厂DBF方式，“3”，调用四厂，六厂方式
                            case "1":
                                mqttIFactory.ResourceRegionText = "produce.act.dbf";
                                break;

                            case "2":
                                mqttIFactory.ResourceRegionText = "produce.act.stf.dbf";
                                break;

                            case "3":
                                mqttIFactory.ResourceRegionText = "produce.act.stf.TransfData";
                                break;

                            default:
                                break;
                        }
                    }
                }
                if (_config.IsPrintJson == true)
                {
                    SendTip(fix.FixtureID, Leaver.W, "已勾选---打印上抛详细信息，导出对接IFactory出问题时可勾选分析;正常做货时，建议不要勾选，会导致日志量很大");
                }
                // A failed lookup of no-export channels only aborts in production mode; in other
                // modes the export continues.
                if (GetNoExportDataChl(fix) == false && fix.Modee == FixtureStatus.Mode.production)
                {
                    SendTip(fix.FixtureID, Leaver.E, "<==GetNoExportDataChl() 获取不导数据通道信息失败!!!");
                    fix.ExportErrCnt++;
                    return false;
                }
                // Locking on this instance serializes the worker calls, which all use the shared
                // mqttIFactory field, among callers that lock the same object.
                lock (this)
                {
                    // Modes "1" and "2" share one worker, "3" uses ExportDataToMqtt_3 and "4"
                    // writes to SQL. Any other value only logs, and result stays false.
                    if (_config.IFactoryMode == "1" || _config.IFactoryMode == "2")
                    {
                        LogFile.LogHit("<==ExportDataToMqtt123() ExportDataToMqtt_12()");
                        result = ExportDataToMqtt_12(ref mqttIFactory, fix);
                    }
                    else if (_config.IFactoryMode == "3")
                    {
                        LogFile.LogHit("<==ExportDataToMqtt123() ExportDataToMqtt_3()");
                        result = ExportDataToMqtt_3(fix);
                    }
                    else if (_config.IFactoryMode == "4")
                    {
                        LogFile.LogHit("<==ExportDataToBis() ExportDataToDataBase()");
                        result = ExportDatatoSql(fix);
                    }
                    else
                    {
                        LogFile.LogHit("<==ExportDataToMqtt123() 请选择方案");
                    }
                }
                // Outside production mode a false result does not return here; it falls through,
                // sends the completion tip and still returns false.
                if (result == false && fix.Modee == FixtureStatus.Mode.production)
                {
                    SendTip(fix.FixtureID, Leaver.S, Common.Resource.Resource.Export0Send22);
                    fix.ExportErrCnt++;
                    return false;
                }
                SendTip(fix.FixtureID, Leaver.S, Common.Resource.Resource.Export0Send23);
                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #region 从MES获取测试结果

        /// <summary>
        /// 化成的从MES获取测试结果
        /// </summary>
        /// <param name="mqttIFactory"></param>
        /// <param name="fix"></param>
        /// <param name="dictResult"></param>
        private bool GetTestResultFromMqtt_1(ref MqttIFactory mqttIFactory, FixtureStatus fix, ref Dictionary<string, string> dictResult)
        {
            // Queries results once per schedule entry, using that entry's DBF file name, and calls
            // the IC or AG request depending on FormOrCap. On each successful response dictResult
            // is replaced rather than merged, so only the last successful entry's mapping is kept.
            // A FormOrCap other than 1 or 2 runs no query, leaves listCode empty and returns true.
            // No exceptions are caught here.
            bool flag = false;
            string strJson = string.Empty;
            BaseResult baseResult = null;
            RequestResultPair requestResultPair = null;
            List<string> listCode = new List<string>();

            if (fix.FormOrCap == 1)
            {
                //化成
                int x = 0;
                foreach (ScheduleTable de in fix.ListScheduleData)
                {
                    // The request parameter depends only on the file name of the current entry.
                    strJson = MqttJsonHelper.MqttGetJsonParameterByDbfFileName(de.FileName);
                    if (Config.DebugMode == true)
                    {
                        if (x == 0)
                        {
                            SendTip(fix.FixtureID, Leaver.W, string.Format(Common.Resource.Resource.AutoLIneSTF0Send6));
                        }
                        // Simulated results give every barcode in fix.ListBarcode the value "0",
                        // whatever the schedule entry.
                        List<SimulationResultData_12> list = new List<SimulationResultData_12>();
                        foreach (BarcodeDefine strBarcode in fix.ListBarcode)
                        {
                            //产生模拟的结果数据
                            SimulationResultData_12 items = new SimulationResultData_12();
                            items.CellName = strBarcode.Barcode;
                            items.Result = "0";//合格,所有的都合格
                            list.Add(items);
                        }
                        string strResultJson = Newtonsoft.Json.JsonConvert.SerializeObject(list);
                        baseResult = new BaseResult();
                        baseResult.code = 0;
                        baseResult.msg = "success";
                        baseResult.data = strResultJson;
                    }
                    else
                    {
                        baseResult = mqttIFactory.MqttIFactoryGetICResultWithDBF(strJson, true, out requestResultPair);
                    }

                    if (baseResult.IsSuccess)
                    {
                        dictResult = MqttJsonHelper.MqttGetDataFieldContents(baseResult, "CellName", "Result");
                    }
                    // The code is recorded even when IsSuccess is false, so a failed response
                    // makes the final check fail.
                    listCode.Add(baseResult.code.ToString());
                    x++; //如果跨Dpl的话，一个回合又要从0开始
                }
            }
            else if (fix.FormOrCap == 2)
            {
                //容量
                int x = 0;
                foreach (ScheduleTable de in fix.ListScheduleData)
                {
                    strJson = MqttJsonHelper.MqttGetJsonParameterByDbfFileName(de.FileName);
                    if (Config.DebugMode == true)
                    {
                        if (x == 0)
                        {
                            SendTip(fix.FixtureID, Leaver.W, string.Format(Common.Resource.Resource.AutoLIneSTF0Send7));
                        }
                        List<SimulationResultData_12> list = new List<SimulationResultData_12>();
                        foreach (BarcodeDefine strBarcode in fix.ListBarcode)
                        {
                            //产生模拟的结果数据
                            SimulationResultData_12 items = new SimulationResultData_12();
                            items.CellName = strBarcode.Barcode;
                            items.Result = "0";           //合格,所有的都合格
                            list.Add(items);
                        }
                        string strResultJson = Newtonsoft.Json.JsonConvert.SerializeObject(list);
                        baseResult = new BaseResult();
                        baseResult.code = 0;
                        baseResult.msg = "success";
                        baseResult.data = strResultJson;
                    }
                    else
                    {
                        baseResult = mqttIFactory.MqttIFactoryGetAGResultWithDBF(strJson, true, out requestResultPair);
                    }

                    if (baseResult.IsSuccess)
                    {
                        dictResult = MqttJsonHelper.MqttGetDataFieldContents(baseResult, "CellName", "Result");
                    }
                    listCode.Add(baseResult.code.ToString());
                    x++; //如果跨Dpl的话，一个回合又要从0开始
                }
            }
            //全部返回成功，才认为是导入成功
            if (listCode.Where(p => p == "0").ToList().Count == listCode.Count)
            {
                flag = true;
            }
            return flag;
        }



        /// <summary>
        /// 化成的从MES获取测试结果
        /// </summary>
        /// <param name="mqttIFactory"></param>
        /// <param name="fix"></param>
        /// <param name="dictResult"></param>
        private bool GetTestResultFromMqtt_2(ref MqttIFactory mqttIFactory, FixtureStatus fix, ref Dictionary<string, string> dictResult)
        {
            // Sends the same barcode-list query once per schedule entry, choosing the STF IC or AG
            // request by FormOrCap. As in the DBF variant, each successful response replaces
            // dictResult. Exceptions are logged and return false.
            bool flag = false;
            try
            {
                string strJson = string.Empty;
                BaseResult baseResult = null;
                RequestResultPair requestResultPair = null;
                List<string> listCode = new List<string>();
                // Built once from all barcodes of the tray, including blank ones; nothing is
                // filtered before the query.
                List<string> listBarcode = new List<string>(); //一个料盘中的所有的条码
                foreach (BarcodeDefine strBarcode in fix.ListBarcode)
                {
                    listBarcode.Add(strBarcode.Barcode);
                }
                int x = 0;
                foreach (ScheduleTable de in fix.ListScheduleData)
                {
                    // The parameter does not depend on de, so every pass sends identical JSON with
                    // an empty test type.
                    strJson = MqttJsonHelper.MqttGetJsonParameterByBarcode(listBarcode, "");
                    if (Config.DebugMode == true)
                    {
                        if (x == 0)
                        {
                            SendTip(fix.FixtureID, Leaver.W, string.Format(Common.Resource.Resource.AutoLIneSTF0Send8));
                        }
                        List<SimulationResultData_12> list = new List<SimulationResultData_12>();
                        foreach (BarcodeDefine strBarcode in fix.ListBarcode)
                        {
                            //产生模拟的结果数据
                            SimulationResultData_12 items = new SimulationResultData_12();
                            items.CellName = strBarcode.Barcode;
                            items.Result = "0";           //合格,所有的都合格
                            list.Add(items);
                        }
                        string strResultJson = Newtonsoft.Json.JsonConvert.SerializeObject(list);
                        baseResult = new BaseResult();
                        baseResult.code = 0;
                        baseResult.msg = "success";
                        baseResult.data = strResultJson;
                    }
                    else if (fix.FormOrCap == 1)
                    {
                        //化成
                        baseResult = mqttIFactory.MqttIFactoryStfGetICResultWithDBF(strJson, true, out requestResultPair);
                    }
                    else if (fix.FormOrCap == 2)
                    {
                        //容量
                        baseResult = mqttIFactory.MqttIFactoryStfGetAGResultWithDBF(strJson, true, out requestResultPair);
                    }

                    if (baseResult.IsSuccess)
                    {
                        dictResult = MqttJsonHelper.MqttGetDataFieldContents(baseResult, "CellName", "Result");
                    }
                    listCode.Add(baseResult.code.ToString());
                    x++; //如果跨Dpl的话，一个回合又要从0开始
                }
                //全部返回成功，才认为是导入成功
                if (listCode.Where(p => p == "0").ToList().Count == listCode.Count)
                {
                    flag = true;
                }
                return flag;
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"GetTestResultFromMqtt_2() Exception:{ex.ToString()}");
                return flag;
            }
        }


        /// <summary>
        /// 三厂的标准方式获取结果
        /// </summary>
        /// <param name="mqttIFactory"></param>
        /// <param name="fix"></param>
        /// <param name="dictResult"></param>
        private bool GetTestResultFromMqtt_3(ref MqttIFactory mqttIFactory, FixtureStatus fix, ref Dictionary<string, string> dictResult)
        {
            // Requests all channel results for the tray in one call and adds the pairs to
            // dictResult. It returns false on an empty result mapping and, through the catch, on
            // any exception, including Add on a key that is already present in dictResult. With an
            // empty schedule list no request is made and it returns true.
            bool flag = false;
            try
            {
                int iCellIndex = 0;
                string strJson = string.Empty;
                List<string> listCode = new List<string>();
                BaseResult baseResult = null;
                RequestResultPair requestResultPair = null;
                // Barcodes come from GetResultBarcode rather than directly from fix.ListBarcode,
                // while the simulated branch below iterates fix.ListBarcode.
                List<string> lsitBcCode = GetResultBarcode(fix);//获取最新的条码信息
                string strTestType = string.Empty;
                // FormOrCap 1 maps to "IC" and 2 to "AG"; any other value leaves the test type
                // empty.
                if (fix.FormOrCap == 1)
                {
                    //化成
                    strTestType = "IC";
                }
                else if (fix.FormOrCap == 2)
                {
                    //容量
                    strTestType = "AG";
                }
                int x = 0;
                foreach (ScheduleTable de in fix.ListScheduleData)
                {
                    strJson = MqttJsonHelper.MqttGetJsonParameterByBarcode(lsitBcCode, strTestType);
                    if (Config.DebugMode == true)
                    {
                        if (x == 0)
                        {
                            SendTip(fix.FixtureID, Leaver.W, string.Format(Common.Resource.Resource.AutoLIneSTF0Send10));
                        }
                        List<SimulationResultData_3> list = new List<SimulationResultData_3>();
                        foreach (var barcode in fix.ListBarcode)
                        {
                            //产生模拟的结果数据
                            SimulationResultData_3 items = new SimulationResultData_3();
                            items.CellName = barcode.Barcode;
                            // The simulated result is read per fixture from the ini entry
                            // "ResultFix" plus the fixture ID, with "0" as default.
                            items.Result = ReadIniStr("ResultFix" + fix.FixtureID.ToString(), "0");
                            items.TestType = strTestType;
                            // The counter is raised before the check, so channels are numbered
                            // from 1: the third barcode is checked as channel 3. Entries listed in
                            // NoExportDataChl and blank barcodes are left out of the simulated
                            // list.
                            iCellIndex++;
                            if (fix.NoExportDataChl.ContainsKey(iCellIndex) || String.IsNullOrWhiteSpace(barcode.Barcode))
                                continue;
                            list.Add(items);
                        }
                        string strResultJson = Newtonsoft.Json.JsonConvert.SerializeObject(list);
                        baseResult = new BaseResult();
                        baseResult.code = 0;
                        baseResult.msg = "success";
                        baseResult.data = strResultJson;
                    }
                    else
                    {
                        if (mqttIFactory == null || !mqttIFactory.IsConnect)
                        {
                            mqttIFactory.Connect();
                        }
                        LogFile.LogHit("<==GetTestResultFromMqtt_3() MqttIFactoryTscGetResult Start");
                        // The two single-start modes use the Tsc result request; every other mode
                        // uses the Stf request.
                        if (StartModee == SystemSet.StartMode.SingleStart || StartModee == SystemSet.StartMode.亿纬EM2SingleControl)
                        {
                            baseResult = mqttIFactory.MqttIFactoryTscGetResult(strJson, true, out requestResultPair);
                        }
                        else
                        {
                            baseResult = mqttIFactory.MqttIFactoryStfGetResult(strJson, true, out requestResultPair);
                        }
                        // A nonzero code is logged here but the method goes on; the code is
                        // recorded below and the final check returns false.
                        if (baseResult.code != 0)
                        {
                            LogFile.LogErr(string.Format("错误代码:{0},错误消息:{1}", baseResult.code, baseResult.msg));
                            LogDplHit(fix.FixtureID, Leaver.E, string.Format(Common.Resource.Resource2.Minicell2LogDPT1,
                                                                             baseResult.code, baseResult.msg));
                        }
                        LogFile.LogHit("<==GetTestResultFromMqtt_3() MqttIFactoryTscGetResult End");
                    }

                    if (baseResult.IsSuccess)
                    {
                        Dictionary<string, string> itemDictResult = new Dictionary<string, string>();
                        itemDictResult = MqttJsonHelper.MqttGetDataFieldContents(baseResult, "CellName", "Result");
                        // A successful response with no CellName/Result pairs ends the method with
                        // false straight away.
                        if (itemDictResult.Count == 0)
                        {
                            LogFile.LogHit($"<==GetTestResultFromMqtt_3() 返回结果为空!");
                            return false;
                        }
                        // Add throws on a key that already exists, either from the caller's
                        // dictionary or from duplicates; the catch turns this into false.
                        foreach (var items in itemDictResult)
                        {
                            dictResult.Add(items.Key, items.Value);
                        }
                    }
                    listCode.Add(baseResult.code.ToString());
                    // The loop exits after its first pass, because one response carries every
                    // channel.
                    x++;

                    //正常只执行一次，因为一次性返回所有通道的信息
                    break;
                }

                //全部返回成功，才认为是导入成功
                if (listCode.Where(p => p == "0").ToList().Count == listCode.Count)
                {
                    // All collected pairs are joined into a single log line before success is
                    // reported.
                    string strKeyValue = string.Empty;
                    foreach (var item in dictResult)
                    {
                        strKeyValue += $"Key:{item.Key} Value:{item.Value} ";
                    }
                    LogFile.LogHit("<==GetTestResultFromMqtt_3() dictResult:" + strKeyValue);
                    flag = true;
                }
                return flag;
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"GetTestResultFromMqtt_3() Exception:{ex.ToString()}");
                return flag;
            }
        }

        /// <summary>
        /// 从MES获取测试结果
        /// </summary>
        private bool GetTestResultFromMqtt123(FixtureStatus fix, ref Dictionary<string, string> dictResult)
        {
            // Entry point for fetching results: it connects the client (except in debug mode),
            // selects the worker by IFactoryMode, and always replaces the caller's dictionary with
            // the worker's new dictionary.
            bool result = false;
            if (Config.DebugMode == true)
            {
                SendTip(fix.FixtureID, Leaver.W, string.Format(Common.Resource.Resource.AutoLIneSTF0Send11));
            }
            else
            {
                // Uses the same check-then-connect pattern as the export entry: at most three
                // Connect calls, then a final IsConnect check before giving up.
                int i = 0;
                for (i = 0; i < 3; i++)
                {
                    if (mqttIFactory.IsConnect == true)
                    {
                        break;
                    }
                    mqttIFactory.Connect();
                }
                if (3 == i && !mqttIFactory.IsConnect)
                {
                    SendTip(fix.FixtureID, Leaver.E,
                            string.Format(Common.Resource.Resource1.AutoLIneSTF1Send4, MqttConnectText));
                    return false;
                }
                mqttIFactory.ResourceRegionText = ResourceRegionText;
                // Subscribes the logging callback to result notifications of the shared client,
                // only on the non-debug path.
                mqttIFactory.IfactoryClient.OnReceiveResult += IfactoryClient_OnReceiveResult;
            }

            // A fresh dictionary is given to the worker, so earlier contents of the caller's
            // dictionary never mix with the new results.
            Dictionary<string, string> dictTemp = new Dictionary<string, string>();

            if (_config.IFactoryMode == "1")
            {
                LogFile.LogHit("<==GetTestResultFromMqtt123() GetTestResultFromMqtt_1()");
                result = GetTestResultFromMqtt_1(ref mqttIFactory, fix, ref dictTemp);
            }
            else if (_config.IFactoryMode == "2")
            {
                LogFile.LogHit("<==GetTestResultFromMqtt123() GetTestResultFromMqtt_2()");
                result = GetTestResultFromMqtt_2(ref mqttIFactory, fix, ref dictTemp);
            }
            else if (_config.IFactoryMode == "3")
            {
                LogFile.LogHit("<==GetTestResultFromMqtt123() GetResultFromIfactoryMqtt()");
                // Mode "3" calls GetResultFromIfactoryMqtt, not GetTestResultFromMqtt_3.
                result = GetResultFromIfactoryMqtt(fix, ref dictTemp);
            }
            else
            {
                LogFile.LogHit("<==GetTestResultFromMqtt123() 请选择方案");
            }
            // Assigned even when the worker failed, so the caller may receive an empty or partial
            // mapping together with false.
            dictResult = dictTemp;


            return result;
        }

        //接收到数据后回调
        private void IfactoryClient_OnReceiveResult(RequestResultPair args)
        {
            // A null Result is logged as an empty message instead of being dereferenced.
            string msg = args.Result != null ? args.Result.msg : "";
            LogFile.LogHit($"IfactoryClient_OnReceiveResult() args.Result.msg:{msg}");
        }

        #endregion



        #region 公共函数

        /// <summary>
        /// 从NDC中写上来的工步文件中获取工步电压
        /// 本函数仅用存于fActiveDCR回复结果时各个Fixture的电压。因为wActiveDCR需要输入每个工步的起始电压和截至电压
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chlItem"></param>
        /// <param name="ndStartVoltage"></param>
        /// <param name="ndEndVoltage"></param>
        /// <param name="sStepNumber"></param>
        /// <returns></returns>
        private bool GetVolAndStepValueFromNDCFile(FixtureStatus fix, FixtureConfig chlItem, ref double ndStartVoltage, ref double ndEndVoltage, ref string sStepNumber)
        {
            // Reads the end voltage and step ID from one seek position and the start voltage from
            // another, each converted by the step range found at that position. Only devices of
            // type BTS5V12A or higher are read; older types return false. The file is closed in
            // every case.
            bool result = false;
            NdcFile file = new NdcFile();
            try
            {
                // With no path for this channel index the main path is left unset before the open,
                // and a failed open returns false.
                if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
                {
                    file.FilePathMain = fix.DicMainNdcPath[chlItem.Index];
                }

                if (file.OpenFile(true) == false)
                {
                    LogFile.LogErr(string.Format("BTS获取开始电压、截止电压、工步数时，通道{0}打开ndc数据失败", chlItem.Remark));
                    return false;
                }

                uint uiDataCount = file.DataCount();
                // The comparison depends on the numeric order of the DevType values.
                if (DeviceType >= DevType.type.BTS5V12A)
                {
                    // The first seek uses the record count; the end voltage and step number come
                    // from this position.
                    file.Seek(0, uiDataCount, 0, 0);
                    if (file.IsOK() == false)
                    {
                        return false;
                    }
                    // The range is read again at each position because ToDisplayValue converts the
                    // raw voltage according to that position's range.
                    int iRange = file.CurStepRange();
                    Common.StepType.type enumStepType = (Common.StepType.type)file.StepType();
                    //这个会自动根据档位转换单位,先确定了截至电压才能计算总的工步个数
                    ndEndVoltage = Convert.ToDouble(ToDisplayValue(file.Volt(), Unit.type.Volt, iRange));

                    sStepNumber = file.StepID().ToString();
                    // The second seek uses position 1, and the start voltage comes from there.
                    file.Seek(0, 1, 0, 0);
                    if (file.IsOK() == false)
                    {
                        return false;
                    }
                    iRange = file.CurStepRange();
                    ndStartVoltage = Convert.ToDouble(ToDisplayValue(file.Volt(), Unit.type.Volt, iRange));
                    result = true;
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(string.Format("GetVolAndStepValueFromNDCFile {0}", exception.ToString()));
            }
            finally
            {
                // Runs after the early returns and after exceptions as well, so the file is never
                // left open.
                file.CloseFile();
            }
            return result;
        }

        /// <summary>
        /// STF产量的工具，生产专用化成
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="scheduleTableData"></param>
        /// <returns></returns>
        private bool SetScheduleTableSTF(FixtureStatus fix, FixtureConfig item, ref ScheduleTable scheduleTableData)
        {
            // Fills the schedule entry for one channel. The steps depend on each other in order:
            // the test ID feeds the name and start-time lookups, the start time feeds the file
            // name, and the test name plus start time give the data path. EndTime is the current
            // local time. Any exception is logged and returns false.
            string strScheduleName = "";
            string strTestName = "";
            string strStartTime = "";
            string strFileName = "";
            string strPath = "";

            try
            {
                uint uiTestID = GetTestID(fix, item);
                scheduleTableData.MachineID = GetComputerID(0);
                byte devid = 0;
                byte fixid = 0;

                // When OneZwjSomeFix is false the device number is computed: for FixtureID 2 and
                // DevID 1, devid = 1*3 + 1 = 4 and fixid = 1 + 4 = 5. The byte casts wrap values
                // above 255.
                if (Config.OneZwjSomeFix == false)
                {
                    //一台主机控制多台夹具的 设备号是通过计算得到的
                    ushort testid = item.DevID; //1 2 3 上架标记
                    devid = (byte)((fix.FixtureID - 1) * 3  + testid);
                    fixid = (byte)((fix.FixtureID - 1)  + devid);
                    scheduleTableData.DeviceNo = fixid;
                    scheduleTableData.ZoneNo = item.UnitID;
                }
                else //单夹具
                {
                    // Otherwise the first configured device ID is used, so ListDevID must not be
                    // empty.
                    scheduleTableData.DeviceNo = (byte)fix.ListDevID[0];
                    scheduleTableData.ZoneNo = item.UnitID;
                }

                string strStepRemark = string.Empty;
                GetStepNameAndTestName(fix, item, uiTestID, ref strScheduleName, ref strTestName, ref strStepRemark);
                scheduleTableData.Schedule = strScheduleName;
                scheduleTableData.TestName = strTestName;
                GetStartTime(fix, item, uiTestID, ref strStartTime);
                SetFileName(fix, item, strStartTime, ref strFileName);
                strPath = GetCellDataPath(strTestName, strStartTime);
                scheduleTableData.FileName = strFileName;
                scheduleTableData.Path = strPath;
                scheduleTableData.StartTime = strStartTime;
                scheduleTableData.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取温度压力
        /// </summary>
        /// <param name="ifixId"></param>
        /// <param name="iChannelIndex"></param>
        /// <param name="fTemp"></param>
        /// <param name="fPress"></param>
        private void GetSTFTempPressData(int ifixId, ref int[] iChannelIndex, ref float[] fTemp, ref float fPress)
        {
            // Pressure is the raw value divided by 1000.
            fPress = GetPress6_1(ifixId) / 1000.0f; //6*1*1对应一个压力锁模
            List<FixtureConfig> listChl = _config.GetChlConfig(ifixId - 1);
            // Integer division groups fixtures per device: with FixCountEachDev 4, fixture 6 gives
            // 5/4 = 1, so device 2.
            ushort iBtsId = (byte)((ifixId - 1) / Config.FixCountEachDev + 1);
            for (int i = 0; i < listChl.Count; i++)
            {
                // The arrays are written by position and must hold at least as many elements as
                // the fixture has configured channels.
                iChannelIndex[i] = i + 1; //计数序号默认排序为1-5对应的电芯序号
                Channel channel = Client.LookForChl(this.DeviceType, iBtsId, listChl[i].UnitID, listChl[i].ChlID);
                // The first offline channel, or the first channel without aux channels, ends the
                // method, so later temperature entries keep their previous values.
                if (channel == null || !channel.IsOnline)
                {
                    return;
                }
                if (channel.ListAuxChl.Count <= 0)
                {
                    return;
                }
                // Temperature comes from the first aux channel and is divided by 10.
                fTemp[i] = (float)channel.ListAuxChl[0].Temp / 10.0f;
            }
        }
        #endregion

        #region 回写测试结果、回写测试时间
        //回写测试结果
        public void UpdteStfResult(string strTrayBarcode, string strFormResult, FixtureStatus fix)
        {
            // The test type comes from GetFTWTestType. If it is empty, an error tip is sent and
            // nothing is written.
            string strTestType = GetFTWTestType(fix);
            if (string.IsNullOrEmpty(strTestType))
            {
                SendTip(fix.FixtureID, Leaver.E, "从测试名获取化成容量类型为空,回写测试结果到调度数据库失败!!!");
                return;
            }
            int iFTWFixID = GetFTWFixID(fix.FixtureID);
            // Only the WT5 single-device mode writes without a fixture ID; every other mode passes
            // the value from GetFTWFixID.
            if (StartModee == SystemSet.StartMode.WT5单设备)
            {
                _iFactory.UpdteTestResult(strTestType, strFormResult, strTrayBarcode);
            }
            else
            {
                _iFactory.UpdteTestResult(strTestType, strFormResult, iFTWFixID, strTrayBarcode);
            }
        }

        /// <summary>
        /// 测试时间回写
        /// </summary>
        /// <param name="strTrayBarcode"></param>
        /// <param name="fix"></param>
        public void UpdteStfTestTime(string strTrayBarcode, FixtureStatus fix)
        {
            // Writes the start and end times of the first schedule entry for the tray. Column
            // names and sometimes the test type depend on the start mode; modes matched by no
            // branch pass empty column names. No exception handling: an empty ListScheduleData
            // throws at the index below.
            string strTestType = GetFTWTestType(fix);
            if (string.IsNullOrEmpty(strTestType))
            {
                SendTip(fix.FixtureID, Leaver.E, "从测试名获取化成容量类型为空,回写测试结果到调度数据库失败!!!");
                return;
            }
            string strFTWStartTimeColumn = string.Empty;
            string strFTWEndTimeColumn = string.Empty;
            // MES天目 is tested before IsFTW, so it gets "EndTime" even if IsFTW would also match
            // it.
            if (StartModee == SystemSet.StartMode.MES天目)
            {
                strFTWStartTimeColumn = "StartTime";
                strFTWEndTimeColumn = "EndTime";
            }
            else if (SystemSet.IsFTW(StartModee))
            {
                strFTWStartTimeColumn = "StartTime";
                strFTWEndTimeColumn = "FinishTime";
            }
            else if (StartModee == SystemSet.StartMode.Batmes大库格雷 || StartModee == SystemSet.StartMode.WT5单设备 || StartModee == SystemSet.StartMode.EVSALIN)
            {
                // In these modes the test type from GetFTWTestType is replaced by "IC" or "AG"
                // based on FormOrCap; other values keep the original type.
                if (fix.FormOrCap == 1)
                {
                    strTestType = "IC";
                }
                else if (fix.FormOrCap == 2)
                {
                    strTestType = "AG";
                }
                strFTWStartTimeColumn = "StartTime";
                strFTWEndTimeColumn = "EndTime";
            }
            // Only the first schedule entry's times are written, even when several entries exist.
            string strStartTime = fix.ListScheduleData[0].StartTime;
            string strEndTime = fix.ListScheduleData[0].EndTime;

            _iFactory.UpdteTestTime(strTestType, strFTWStartTimeColumn, strStartTime, strFTWEndTimeColumn, strEndTime, strTrayBarcode);

        }


        #endregion

    }





}
