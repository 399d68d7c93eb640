/*
 * Fetches and judges per-cell test results for fixtures on an automated formation and capacity
 * line. It also prepares the short "predictive" pre-test from the parameters the dispatcher
 * pushes, and exports its data. GetResultFromIfactory picks a result source by IFactoryMode. The
 * IFactory path validates the fixture, optionally skips the upload via a "#NoUpload#" test remark,
 * and queries results over MQTT (or simulates them in debug mode). It accepts a result set only
 * once two consecutive rounds agree or the retry limit is reached. The pre-test path uses
 * WxStatusInfo, keyed by the storage-cell name mapped from the fixture ID, to build barcodes
 * (SetPreBarcodeByWX) and a two-step predictive recipe (SetPrestepfileByWX). A background thread
 * then flushes device data before the predicted voltages are read back from NDC files.
 */
using Common;
using Keyence.AutoID.SDK;
using NPOI.HSSF.Util;
using NPOI.SS.Formula;
using NPOI.SS.Formula.Functions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using AutoLine;
using Network;
using BatMes.Service.SDK;
using BatMes.Service.Model;
using WCFManager;
using Kel.IFactory.Mqtt.Client;
using Newtonsoft.Json;
using Bramedor.BTS.Service;
using CommonMySql;
using StepType = Common.StepType;


namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Exposes the calibration helper held in _nwcali so other parts of the line controller can
        /// read or replace it.
        /// </summary>
        public NwCali.NwCali NWCALI
        {
            get { return _nwcali; }
            set { _nwcali = value; }
        }
        /// <summary>
        /// Exposes the MES helper held in _batMesHelperIns so other parts of the line controller
        /// can read or replace it.
        /// </summary>
        public BatMesHelper BatMesHelperIns
        {
            get { return _batMesHelperIns; }
            set { _batMesHelperIns = value; }
        }

        /// <summary>
        /// 查询是否需要不上传数据给接口
        /// </summary>
        private bool GetStepRemark(FixtureStatus fix)
        {
            // Returns true when a test record for this fixture's device carries "#NoUpload#" in
            // its test-info field. The caller then replaces real IFactory results with simulated
            // ones. Any exception is logged and yields false, so upload proceeds as normal.
            try
            {
                bool bStepResult = false;
                // The channel config list is indexed from zero while fixture IDs start at 1. The
                // first entry supplies the device and unit IDs used below.
                List<FixtureConfig> config_list = this._config.GetChlConfig(fix.FixtureID - 1);

                ushort devID = GetZwjDevID(fix.FixtureID, config_list[0].DevID);
                // Newer servers spread test records over several h_test tables and are searched by
                // test name. Older servers keep them in test_note and are searched by unit.
                if (_client.SvrVersion >= Network.VersionDefine.ushortMysql_From_this)
                {
                    List<string> sTbaleName = Common.MySql.GetAllTableName(_client.SvrIP);
                    foreach (var TableName in sTbaleName)
                    {
                        // Backslashes are doubled and single quotes are doubled so the formation
                        // name sits inside the SQL string literal. A null name becomes an empty
                        // string.
                        string sqlstr = "select * from h_test" + TableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)this.DeviceType, devID).ToString()
                                                    + " and test_name = '" + (fix.FormationName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''") + "'";//需要从试验名称获取工步文件和关联的NDC文件

                        DataView dvRecord = Common.MySqlHelper.Execute(_client.SvrIP, sqlstr);
                        if (dvRecord.Count > 0)
                        {
                            for (int i = 0; i < dvRecord.Count; i++)
                            {
                                string strInfo = Common.Sql.ParseStr(dvRecord, i, Common.DbField.testInfo);

                                if (-1 != strInfo.IndexOf("#NoUpload#"))
                                {
                                    bStepResult = true;
                                    break;
                                }
                            }

                            // The search stops at the first table that returns any rows, whether
                            // or not the marker was found there.
                            break;
                        }
                    }

                    return bStepResult;
                }

                string sql = string.Format("select * from test_note where dev_uid = {0}", Common.ValueValidate.MakeDevUid((byte)DeviceType, (int)devID));
                sql += string.Format(" and unit_id = {0} order by pair_id desc ", config_list[0].UnitID);


                // Only the newest rows are checked, one per configured channel. For example, a
                // fixture with 8 channels reads the 8 highest pair_id rows.
                sql += " limit " + config_list.Count.ToString();

                DataView dv = Common.MySqlHelper.Execute(_client.SvrIP, sql);
                for (int i = 0; i < dv.Count; i++)
                {
                    string strInfo = Common.Sql.ParseStr(dv, i, Common.DbField.testInfo);

                    if (-1 != strInfo.IndexOf("#NoUpload#"))
                    {
                        bStepResult = true;
                        break;
                    }
                }

                return bStepResult;
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr($"从test_note查询是否上传数据标识失败{ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 不调用接口获取测试结果,直接给模拟值
        /// </summary>
        private void NoGetTestResult(ref FixtureStatus fix)
        {
            // Fills fix.ListTestResult with a result of 0 for every barcode, without contacting
            // IFactory. This lets the flow continue as if results had been received.
            try
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.ServiceComm, Common.Resource.Resource.AutoLineTSC0Send6);

                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                listBarcode = fix.ListBarcode;
                for (int i = 0; i < listBarcode.Count; i++)
                {
                    FormationResult result = new FormationResult();
                    // Channel numbers are 1-based, so the third barcode gets ChlNo 3.
                    result.ChlNo = (i + 1);
                    result.strBarcode = listBarcode[i].Barcode;
                    result.TestResult = 0;
                    fix.ListTestResult.Add(result);
                }
                string strlog = string.Empty;
                string resultString = string.Empty;
                foreach (var item in fix.ListTestResult)
                {
                    // Results with blank barcodes stay in the list but are left out of the log
                    // line and the tip string.
                    if (!string.IsNullOrWhiteSpace(item.strBarcode))
                    {
                        strlog += String.Format("{0}: {1}_{2}", item.ChlNo, item.strBarcode, item.TestResult);
                        strlog += ",";
                        resultString += item.TestResult.ToString();
                        resultString += ",";
                    }
                }
                Common.LogFile.LogHit(String.Format("夹具 {0} 模拟的测试结果为：{1}", fix.FixtureID, strlog));
                SendTip(fix.FixtureID, Common.Log.Leaver.Model, String.Format(Common.Resource.Resource1.AutoLineTSC1Send3, resultString));
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(String.Format(@"不调用接口获取测试结果,直接给模拟值 异常:{0}",ex.Message));
            }
        }

        /// <summary>
        /// Dispatches on IFactoryMode. "4" reads results from the database, and "1" to "3" query
        /// IFactory. Any other value only logs a hint and still returns true, so no results are
        /// fetched. A false return means this round did not produce a usable result.
        /// </summary>
        public bool GetResultFromIfactory(FixtureStatus fix)
        {
            if(_config.IFactoryMode == "4")//pief
            {
                Common.LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromBisPief()");
                if (!GetResultFromSql(fix))
                {
                    return false;
                }
            }
            else if (_config.IFactoryMode == "1" || _config.IFactoryMode == "2" || _config.IFactoryMode == "3")
            {
                Common.LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromIfactory()");
                if (!GetTestResultFromIfactory(fix))
                {
                    return false;
                }
            }
            else
            {
                Common.LogFile.LogHit("<==GetResultFromBIS() 请在Ifactory配置界面选择化成/容量方案");
            }               

            return true;
        }
        /// <summary>
        /// 从Ifactory接口获取 true：获取成功   false：获取失败
        /// 1：化成方案  2：容量方案 3：FT_IR测试方案
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetTestResultFromIfactory(FixtureStatus fix)
        {
            // Performs one polling round. It is called repeatedly, and fix.GetBisTestResultCount
            // and fix.dictBisTestResultContrast carry state between calls. It returns false to ask
            // for another round after fix.BisTime, and true once results are final. For example,
            // round 1 returns {A:1,B:1}, which differs from the stored set, so it is stored and
            // false is returned. If round 2 returns the same set, true is returned.
            try
            {
                bool bIsTimeOut = false;
                bool bIsNG = false;
                Dictionary<string, string> dictBisTestResult = new Dictionary<string, string>();

                DateTime timeBegin = System.DateTime.Now;
                SendTip(fix.FixtureID, Common.Log.Leaver.Testing, string.Format(Common.Resource.Resource1.IFactory1Send56, (fix.GetBisTestResultCount + 1)));

                #region 检查步骤

                //3、检查夹具是否使用化成或容量类型工步
                if (!CheckFormOrCap(fix))
                    return false;
                //4、检查夹具所有条码
                if (!CheckBarcode(fix))
                    return false;
                //5、保存工步文件名称
                if (!CheckStepFileName(fix))
                    return false;
                #endregion

                #region 调用接口获取测试结果
                // In TSC modes the barcode table row is first flagged with IsUpload = 2. The test
                // remark is then checked so that a "#NoUpload#" fixture receives simulated results
                // and finishes immediately.
                if (StartModee == SystemSet.StartMode.TSC || StartModee == SystemSet.StartMode.TSCOffline)
                {
                    int FixID = GetFixtureID(fix.FixtureID);
                    _iFactory.UpdteTSCIsUpload(FixID, 2);
                    Common.LogFile.LogHit($"更新sc_barcode_table字段IsUpload值为:{2}");

                    //pief化成方案 按料盘测容量收到完成命令后再次查询test_note表如果到当前工步有隔离标记即不上传接口
                    if (GetStepRemark(fix))
                    {
                        NoGetTestResult(ref fix);
                        return true;
                    }
                }

                //从Ifactory接口获取测试结果
                fix.GetBisTestResultCount++;
                SendTip(fix.FixtureID, Common.Log.Leaver.Testing, Common.Resource.Resource.IFactory0Send84);
                // Results are preset to -1 before the query, so channels that receive no value
                // remain marked as not returned.
                InitFormationResult(fix, -1);
                // A failed query marks every cell NG and returns false.
                if (!GetTestResultFromMqtt123(fix, ref dictBisTestResult))
                {
                    fix.Errorr = String.Format(Common.Resource.Resource.IFactory0Send87);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    AllNgTestResult(fix, false);
                    return false;
                }
                
                bool bGetResultState = JudgeGetResultTimeOut(fix, timeBegin);
                bIsNG = JudgeResultNG(fix, dictBisTestResult, false);
                bool bNoDataResult = CheckNoDataResult(fix, dictBisTestResult);//含有测试结果为-1,表示本轮调用IFactory接口获取结果不正确,需要跳过记录值,继续GetResult

                // A timeout or an NG judgement forces all cells NG. Otherwise the returned values
                // are written into the fixture's results.
                if (bGetResultState || bIsNG)
                {
                    AllNgTestResult(fix, false);
                }
                else
                {
                    DisposeTestResult(fix, dictBisTestResult);
                }

                PrintTestResult(fix);

                // While the retry count has not been exhausted, a result is accepted only if it
                // equals the previous round and contains no -1. Once the limit is reached, the
                // current results are accepted as they stand.
                if (!JudgeGetResultCount(fix))//获取Bis数据未超时
                {
                    if (!EqualsBisTestResultContrast(fix.dictBisTestResultContrast, dictBisTestResult) || bNoDataResult)//两轮返回字典结果不相同 或含-1值
                    {
                        // The current round becomes the baseline that the next call compares
                        // against.
                        fix.dictBisTestResultContrast = dictBisTestResult;

                        if (fix.GetBisTestResultCount > 1)
                        {
                            if (bNoDataResult)
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.ServiceComm, $"获取次数:{fix.GetBisTestResultCount}, 结果值中含有-1, 继续下一轮获取结果");
                            }
                            else
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.ServiceComm, $"获取次数:{fix.GetBisTestResultCount}, 与上一轮获取结果比较, 不一致");
                            }
                        }
                        // The wait before the next round depends on whether the difference came
                        // from -1 values or from a mismatch.
                        fix.BisTime = GetWaitTime(bNoDataResult);
                        return false;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Testing, $"获取次数:{fix.GetBisTestResultCount}, 与上一轮获取结果比较, 结果一致");
                    }
                }
                #endregion

                SendTip(fix.FixtureID, Common.Log.Leaver.Testing, string.Format(Common.Resource.Resource.IFactory0Send90));
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format("获取结果失败{0}", ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                // After an exception the next attempt is scheduled with the 60-second interval.
                fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                return false;
            }
        }

        /// <summary>
        /// Queries IFactory, or the debug simulator, for the fixture's barcodes and merges the
        /// CellName to Result pairs into dictResult. Returns false when no step file is recorded
        /// for the fixture, when the call reports an error, or when the reply holds no cells.
        /// </summary>
        public bool GetResultFromIfactoryMqtt(FixtureStatus fix, ref Dictionary<string, string> dictResult)
        {
            try
            {
                BaseResult getresult = new BaseResult();
                List<string> listBarcode = new List<string>();
                string sFormOrCapText = string.Empty;

                if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                {
                    // The test type sent to IFactory is the first two characters of the fixture's
                    // step file name. A name shorter than two characters throws, and the exception
                    // is caught below and returns false.
                    sFormOrCapText = fix.DictStepFile[fix.FixtureID - 1].Substring(0, 2);
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.MinCell3520Send1);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }

                Common.LogFile.LogHit("<==GetResultFromIfactoryMqtt() 调用IFactory接口GetResult获取结果 开始");
                listBarcode = GetResultBarcode(fix);         

                if (Config.DebugMode)
                {
                    getresult = GetDebugModeIFactoryGetResult(fix, listBarcode, sFormOrCapText);
                }
                else
                {
                    getresult = GetIFactoryGetResult(fix, listBarcode, sFormOrCapText);
                }

                bool bResult = AnalysisIfactoryBaseResult(fix, ref dictResult, getresult);

                Common.LogFile.LogHit("<==GetResultFromIfactoryMqtt() 调用IFactory接口GetResult获取结果 结束");
                return bResult;
            }
            catch(Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.IFactory0Send87 + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds a successful BaseResult (code 0) whose data is a JSON list of cells. Each cell's
        /// Result is read from the INI key "ResultFix&lt;fixtureID&gt;", defaulting to "0", so
        /// debug results can be changed per fixture without a server. On an exception, the partly
        /// filled result is returned.
        /// </summary>
        public BaseResult GetDebugModeIFactoryGetResult(FixtureStatus fix, List<string> listBarcode, string sFormOrCapText)
        {
            BaseResult getresult = new BaseResult();
            try
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.ServiceComm, "模拟 IFactory接口GetResult获取结果!");

                List<SimulationResultData_3> list_rstdata3 = new List<SimulationResultData_3>();

                foreach (string Barcode in listBarcode)
                {
                    SimulationResultData_3 rstdata3 = new SimulationResultData_3();
                    rstdata3.CellName = Barcode;
                    rstdata3.Result = ReadIniStr(string.Format("ResultFix{0}", fix.FixtureID), "0");
                    rstdata3.TestType = sFormOrCapText;
                    list_rstdata3.Add(rstdata3);
                }

                getresult.code = 0;
                getresult.msg = "调用成功";
                //fieldContents字典需要转换，调用MqttJsonHelper.MqttGetDataFieldContents(baseresult, "CellName", "Result");获取到CellName和Result的值
                getresult.data = JsonConvert.SerializeObject(list_rstdata3);

                return getresult;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetDebugModeIFactoryGetResult() Exception:" + ex.ToString());
                return getresult;
            }
        }

        /// <summary>
        /// Connects the MQTT client when it is not connected, then sends the barcodes and test type
        /// as JSON. TSC modes use the TSC GetResult call and every other mode uses the STF call.
        /// When an exception occurs, the default BaseResult is returned unchanged.
        /// </summary>
        public BaseResult GetIFactoryGetResult(FixtureStatus fix, List<string> listBarcode, string sFormOrCapText)
        {
            BaseResult getresult = new BaseResult();
            try
            {
                string mqttGetResultParameter = string.Empty;
                RequestResultPair pair = null;

                if (mqttIFactory == null || !mqttIFactory.IsConnect)
                {
                    mqttIFactory.Connect();
                }

                mqttGetResultParameter = MqttJsonHelper.MqttGetJsonParameterByBarcode(listBarcode, sFormOrCapText);

                if (_config.IsPrintJson)
                {
                    Common.LogFile.LogHit($"<==GetIFactoryGetResult() 调用IFactory接口GetResult传入的类型为:{sFormOrCapText};条码为:{ConvertJsonString(mqttGetResultParameter)},");
                }

                if (StartModee == SystemSet.StartMode.TSC || StartModee == SystemSet.StartMode.TSCOffline)
                {
                    getresult = mqttIFactory.MqttIFactoryTscGetResult(mqttGetResultParameter, true, out pair);
                }
                else
                {
                    getresult = mqttIFactory.MqttIFactoryStfGetResult(mqttGetResultParameter, true, out pair);
                }

                if (_config.IsPrintJson)
                {
                    Common.LogFile.LogHit($"<==GetIFactoryGetResult() 调用IFactory接口GetResult的返回值为:{getresult.ToString()}");
                }

                return getresult;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetIFactoryGetResult() Exception:" + ex.ToString());
                return getresult;
            }
        }

        /// <summary>
        /// BaseResult结果解析 true：解析成功 false：解析失败
        /// </summary>
        public bool AnalysisIfactoryBaseResult(FixtureStatus fix, ref Dictionary<string, string> dictResult, BaseResult baseresult)
        {
            try
            {
                string strlog = string.Empty;
                Dictionary<string, string> fieldContents = new Dictionary<string, string>();

                if (baseresult.code != 0)//错误代码不为0为失败
                {
                    Common.LogFile.LogErr($"错误代码:{baseresult.code},错误消息:{baseresult.msg}");
                    LogDplHit(fix.FixtureID, Common.Log.Leaver.Error, String.Format(Common.Resource.Resource2.Minicell2LogDPT1, baseresult.code, baseresult.msg));
                    return false;
                }

                if (baseresult.IsSuccess)
                {
                    fieldContents = MqttJsonHelper.MqttGetDataFieldContents(baseresult, "CellName", "Result");

                    if (fieldContents.Count == 0)
                    {
                        Common.LogFile.LogHit("<==AnalysisIfactoryBaseResult() 返回结果为空!");
                        return false;
                    }

                    foreach (var pair in fieldContents)
                    {
                        // Keys already in dictResult are kept, so when a barcode appears twice,
                        // its first value wins.
                        if(!dictResult.ContainsKey(pair.Key))
                        {
                            dictResult.Add(pair.Key, pair.Value);
                        }
                        strlog += String.Format("Key:{0} Value:{1} ", pair.Key, pair.Value);
                    }
                }

                Common.LogFile.LogHit("<==AnalysisIfactoryBaseResult() dictResult:" + strlog);
                return true;
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr("AnalysisIfactoryBaseResult() Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取夹具TSC下发的托盘信息
        /// </summary>
        public Dictionary<int, WXTrayInfo> DicTrayInfo
        {
            // Tray information pushed by TSC, keyed by an integer ID.
            get
            {
                return this._dicTrayInfo;
            }
            set
            {
                this._dicTrayInfo = value;
            }
        }

        /// <summary>
        /// 获取调度下发参数状态
        /// </summary>
        public Dictionary<string, btsTestSetting> WxStatusInfo
        {
            // Dispatcher test settings, keyed by the storage-cell name that
            // _config.DicFixMapCellNew maps each fixture ID to. SetPreBarcodeByWX, CheckWCFStep
            // and SetPrestepfileByWX all read from it.
            get
            {
                return this._wxStatusInfo;
            }
            set
            {
                this._wxStatusInfo = value;
            }
        }

        #region TSC接口使用的函数
        /// <summary>
        /// 获取预测工序及判断是否进行预测
        /// </summary>
        private void GetStartProcess(FixtureStatus fix)
        {
            // Predictive testing is always enabled for the fixture, and SetPreBarcodeByWX acts
            // only when this flag is set.
            fix.PredictiveType = true;
        }

        //根据调度指令设置预测条码
        private void SetPreBarcodeByWX(FixtureStatus fix)
        {
            // Rebuilds fix.ListBarcode from the dispatcher data. It sets GetBarcodeFinished only
            // when the barcode list passes the empty-barcode alarm check. An empty barcode means
            // that channel is not started.
            try
            {
                if (fix.PredictiveType)
                {
                    fix.FailedNum = 0;
                    fix.ListBarcode.Clear();

                    List<BarcodeDefine> list = new List<BarcodeDefine>();//定义一个条码容器
                    List<FixtureConfig> configList = GetlistFixtureConfig(fix.FixtureID - 1);

                    // Debug mode generates "Predictive0", "Predictive1", and so on, one per
                    // configured channel, so the flow runs without dispatcher data.
                    if (Config.DebugMode)
                    {
                        for (int channel = 0; channel < configList.Count; channel++)
                        {
                            BarcodeDefine bar = new BarcodeDefine();
                            bar.Barcode = ("Predictive" + channel.ToString());
                            list.Add(bar);
                        }
                    }
                    else
                    {
                        // Without a fixture-to-cell mapping and matching dispatcher settings,
                        // barcodes cannot be assigned. GetBarcodeFinished is cleared and the
                        // method stops.
                        if ((!_config.DicFixMapCellNew.ContainsKey(fix.FixtureID)) || (!WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[fix.FixtureID])))
                        {
                            fix.GetBarcodeFinished = false;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, "库位号与夹具号未对应添加！！！");
                            Common.LogFile.LogErr($"SetPreBarcodeByWX 函数：DicFixMapCell或者WxStatusInfo含有不存在的键值！！！");
                            return;
                        }

                        SendTip(fix.FixtureID, Common.Log.Leaver.Testing, "检查调度下发的通道和条码状态:");
                        string sCellName = _config.DicFixMapCellNew[fix.FixtureID];

                        List<int> VolLesschannel = new List<int>();

                        for (int i = 0; i < configList.Count; i++)
                        {
                            Channel chl = LookForChl(fix.FixtureID, configList[i]);

                            BarcodeDefine barcode = new BarcodeDefine();
                            // Dispatcher channel keys are 1-based, so config index 0 reads
                            // BatteryCodes[1].
                            if (WxStatusInfo[sCellName].BatteryCodes.ContainsKey(i + 1))//不存在key则barocode为空
                            {
                                barcode.Barcode = WxStatusInfo[sCellName].BatteryCodes[i + 1];
                            }
                            else//为空则表示调度无通道下发
                            {
                                barcode.Barcode = "";
                                if (chl != null)
                                {
                                    SendTip(fix.FixtureID, Common.Log.Leaver.ServiceComm, "通道" + chl.devUnitChl_ID_ToString() + "：不存在该通道条码！");
                                    chl.AutoLineStatus = Common.Resource.Resource.barcodeEmpty;
                                }
                            }

                            //调度标记为非正常状态的通道不启动
                            if (!string.IsNullOrWhiteSpace(barcode.Barcode) && WxStatusInfo[sCellName].Channels.ContainsKey(i + 1) && WxStatusInfo[sCellName].Channels[i + 1] != btsChannelStatus.OK)
                            {
                                barcode.Barcode = "";
                                if (chl != null)
                                {
                                    SendTip(fix.FixtureID, Common.Log.Leaver.ServiceComm, "通道" + chl.devUnitChl_ID_ToString() + "：调度标记为不良通道，不启动！");
                                    chl.AutoLineStatus = Common.Resource.Resource.BadChannel;
                                }
                            }

                            //电压小于调度下发的逆电压时标记为不良通道
                            if (!string.IsNullOrWhiteSpace(barcode.Barcode) && chl != null && chl.Volt < WxStatusInfo[sCellName].ContactSetting.ReverseVoltage)
                            {
                                barcode.Barcode = "";
                                if (chl != null)
                                {
                                    // Volt values are shown divided by 10 as mV. For example, a
                                    // Volt of 25000 is printed as 2500.0 mV.
                                    SendTip(fix.FixtureID, Common.Log.Leaver.ServiceComm, "通道" + chl.devUnitChl_ID_ToString() + $"：电压[{chl.Volt / 10.0:f1}]mV小于逆电压[{(WxStatusInfo[sCellName].ContactSetting.ReverseVoltage / 10):f1}]mV,标记不良通道");
                                    chl.AutoLineStatus = Common.Resource.Resource.PredictiveFailure;
                                }
                                fix.FailedNum++;
                                VolLesschannel.Add(i);
                            }

                            list.Add(barcode);
                        }

                        fix.TrayCode = WxStatusInfo[sCellName].TrayCode;
                        string schannel = string.Join(",", VolLesschannel.ToArray());
                        // The low-voltage channels are saved to INI as zero-based indexes joined
                        // by commas, for example "0,3". An empty string means none were found.
                        WriteIni(String.Format("ReverseVolNG{0}", fix.FixtureID), schannel);
                    }

                    // When the alarm check reports a problem, the old barcode list stays cleared
                    // and GetBarcodeFinished is left unchanged.
                    if (CheckIsNullBarcodeAlarm(fix, list))
                    {
                        return;
                    }
                    fix.ListBarcode = list;
                    SetFixBarcode(fix, list);
                    fix.GetBarcodeFinished = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(String.Format("SetPreBarcodeByWX函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        //检查调度下发的开漏工步是否可用
        private bool CheckWCFStep(FixtureStatus fix)
        {
            // Validates that every step the dispatcher sent can be turned into a step file. The
            // built steps are not kept here. Only a null result from CreateStep counts as a
            // failure.
            if (Config.DebugMode)
            {
                return true;//开启调试模式无法获取调度工步仍可进行界面调试，直接返回
            }

            string strCellName = string.Empty;
            if (!CheckTestSetting(fix, out strCellName))//检测调度下发的启动参数信息
            {
                return false;
            }

            SendTip(fix.FixtureID, Common.Log.Leaver.Testing, "检查调度下发的工步参数:");
            StepAtlPrt whole = new StepAtlPrt();
            bool bntc = true;//是否配置NTC保护（默认配置NTC保护）

            // The same whole-protection object and NTC flag are passed by ref to every CreateStep
            // call, so each step can see changes made while building the earlier ones.
            foreach (btsStepSetting step in WxStatusInfo[strCellName].StepSettings)
            {
                //生成工步文件
                if (CreateStep(fix, step, strCellName, ref whole, ref bntc, true) == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, "加载工步文件失败");
                    return false;
                }
            }

            return true;
        }

        //预测工步设置，先读取调度下发的设定，若调度没有下发特定设定，再取实际工步中的设定
        public Step SetPrestepfileByWX(FixtureStatus fix)
        {
            // Builds the predictive recipe: one constant-current/constant-voltage step followed by
            // an End step. It returns null if the dispatcher settings, the dispatcher steps, the
            // device lookup or the offline protection load fails. Fixture protection settings take
            // precedence, and dispatcher temperatures fill only the limits the fixture leaves
            // blank.
            try
            {
                string strCellName = string.Empty;
                SendTip(fix.FixtureID, Common.Log.Leaver.Testing, Common.Resource.Resource.StartGetPreGetStep);

                //1、检测调度下发的启动参数
                if (!CheckTestSetting(fix, out strCellName))//检测调度下发的启动参数信息
                {
                    return null;
                }

                if (!CheckWCFStep(fix))
                {
                    return null;
                }

                Step step = new Step();
                // Previously cached steps for the fixture are cleared before the new recipe is
                // built.
                fix.DicStepList.Clear();

                //3、检查设备是否可用
                ushort devID = (byte)fix.ListDevID[0];
                if (_client.LookForDev(DeviceType, devID) == null)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send15, devID);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return null;
                }

                StepAtlPrt fixtureAtlPrt;
                StepAtlPrt otherAtlPrt;
                string atlPrtMsg;

                //加载设置工步中的参数
                if (StartModee == SystemSet.StartMode.WXOffline)
                {
                    if (!LoadAtlPrt(fix, devID, out fixtureAtlPrt, out otherAtlPrt, out atlPrtMsg))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send15, devID);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return null;
                    }
                }
                else
                {
                    fixtureAtlPrt = new StepAtlPrt();
                }
                #region 定义预测工步

                // In debug mode the step uses fixed values and ignores the dispatcher data.
                if (Config.DebugMode)
                {
                    //调试模式下的预测工步
                    StepItem recordStep = new StepItem();
                    recordStep.StepTypee = StepType.type.Set_Curr_Cccv;
                    recordStep.Limit = new StepLimitItem();
                    recordStep.Limit.limitCurr = "500";
                    recordStep.Limit.limitTime = "3";
                    recordStep.Prt.recordTime = "1000";
                    recordStep.Prt.prtVoltH = "50000";
                    recordStep.Prt.prtVoltL = "-50000";
                    step.ListStep.Add(recordStep);

                    StepItem endSafeStep = new StepItem();
                    endSafeStep.StepTypee = StepType.type.End;
                    step.ListStep.Add(endSafeStep);
                }
                else
                {
                    //获取调度下发的设定
                    StepItem recordStep = new StepItem();
                    recordStep.StepTypee = StepType.type.Set_Curr_Cccv;
                    recordStep.Limit = new StepLimitItem();
                    recordStep.Limit.limitCurr = WxStatusInfo[strCellName].ContactSetting.ChargeCurrent;//电流
                    recordStep.Limit.limitTime = WxStatusInfo[strCellName].ContactSetting.ChargeTime;   //时长                    
                    recordStep.Prt.recordTime = WxStatusInfo[strCellName].SampleTime;//取样间隔

                    if (string.IsNullOrWhiteSpace(fixtureAtlPrt.Atl.Whole.auxPrtTempH))
                    {
                        //调度的保护温度数据类型是float,跟步上料的过温阈值的表达格式相同不需要*100处理
                        fixtureAtlPrt.Atl.Whole.auxPrtTempH = WxStatusInfo[strCellName].ProtectTemp;
                    }

                    if (string.IsNullOrWhiteSpace(fixtureAtlPrt.Atl.Safe.auxPrtTempUpperFree))
                    {
                        //调度的热失控温度数据类型是float,跟步上料的过温阈值的表达格式相同不需要*100处理
                        fixtureAtlPrt.Atl.Safe.auxPrtTempUpperFree = WxStatusInfo[strCellName].FireTemp;
                    }
                    step.ListStep.Add(recordStep);

                    StepItem endSafeStep = new StepItem();
                    endSafeStep.StepTypee = StepType.type.End;
                    step.ListStep.Add(endSafeStep);

                    step.Remark = WxStatusInfo[strCellName].BatteryType;
                }

                string strStepFileName = string.Empty;
                // SetStepName receives the index of the last step, which is the End step. When it
                // fails, the name falls back to "FC-WX-1-BA-" plus a two-digit year (year minus
                // 2000), month and day.
                if (!SetStepName(fix, step.ListStep.Count - 1, step.Remark, true, out strStepFileName))
                {
                    strStepFileName = String.Format("FC-WX-1-BA-{0:00}{1:00}{2:00}.xml", DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day);
                }
                #endregion

                step.StepFileName = strStepFileName;
                step.IsRetest = fix.Retest;

                // Whole-fixture protection from system settings is merged only for device types
                // below the CT4008 cabinet range. The step's own protection, if any, and then the
                // fixture protection are merged afterwards in that order.
                if (_devType < DevType.type.cabinet_CT4008_start)
                {
                    step.MergeWholePrt(_sysConfig.sysSet);
                }

                if (step.AtlPrt != null)
                {
                    step.MergeAtlPrt(step.AtlPrt.Atl, _sysConfig.sysSet);
                }

                step.MergeAtlPrt(fixtureAtlPrt.Atl, _sysConfig.sysSet);

                SendTip(fix.FixtureID, Common.Log.Leaver.Testing, Common.Resource.Resource.GetPreGetStepFinish);
                return step;
                
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, "获取预测工步失败!" + ex.ToString());
                Common.LogFile.LogErr(String.Format("SetPrestepfileByWX 函数异常。异常代码:{0}", ex.ToString()));
                return null;
            }
        }

        //启动预测导出线程
        public void StartPreExportThread(FixtureStatus fix)
        {
            // Only one export per fixture may run at a time. If the fixture is already in the
            // active export list, the request is rejected.
            if (_lstCurrExportFixID.Contains(fix.FixtureID))
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, String.Format(Common.Resource.Resource1.Export1Send1, fix.FixtureID));
                return;
            }

            // The formation name is changed here for the pre-test export. RunPretestExport
            // restores it in its finally block when the thread ends.
            DisposePretestFormationName(fix);

            // The flag is set before the thread starts, so callers see the export as running
            // straight away.
            fix.IsPretestExporting = true;
            Thread othread = new Thread(RunPretestExport);
            RefreshLanguage();
            // As a background thread, it does not keep the process alive at shutdown.
            othread.IsBackground = true;
            othread.Start(fix);
        }

        //运行预测导出线程
        private void RunPretestExport(object objFix)
        {
            FixtureStatus fix = (FixtureStatus)objFix;
            try
            {
                if (fix != null)
                {
                    fix.PretestExportTime = DateTime.Now;
                    fix.IsPretestExporting = true;
                    int FixID = GetFixtureID(fix.FixtureID);

                    SendTip(fix.FixtureID, Common.Log.Leaver.Testing, string.Format("夹具{0}执行预测导出数据", FixID));

                    foreach (int DevID in fix.ListDevID)
                    {
                        // Each device is asked to flush its data file first. After a one-second
                        // pause the upload then reads data that includes the latest records.
                        _client.SendFlushDf(DeviceType, (byte)DevID);
                    }
                    Thread.Sleep(1000);//等待数据刷新，避免读取到旧数据
                    UploadPretestData(fix);
                }
            }
            catch (ThreadAbortException ex)
            {
                Common.LogFile.LogErr($"ThreadAbort(){ex.ToString()}");
                return;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogHit(String.Format("RunPretestExport {0}", ex.ToString()));
            }
            finally
            {
                // The finally block always restores the formation name and clears the exporting
                // flag, even when the upload throws or the thread is aborted.
                RestoreFormationName(fix);   // !!!恢复化成容量名称
                fix.IsPretestExporting = false;
            }
        }

        //获取预测结果
        protected FixtureStatus.PredictiveDataResult GetPredictiveDataWX(FixtureStatus fix)
        {
            // Reads the last recorded voltage of each started channel from its NDC file and passes
            // the array to JudgePredictiveVWX.
            List<FixtureConfig> list = GetlistFixtureConfig(fix.FixtureID - 1);
            if (list == null)
            {
                return FixtureStatus.PredictiveDataResult.SvrDataNotFinish;
            }

            // Every channel starts at -1, and channels that are skipped or never read keep -1 for
            // the judge to treat as missing.
            double[] vol = new double[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                vol[i] = -1;//初始预测测试结果预分配-1，等待服务器数据导出完成后，进行判定
            }

            // When the server has not finished exporting the data files, the caller can retry
            // later.
            if (!IsDataOk(fix, list))//判断NDC数据文件是否已打开（服务器数据导出是否完成）
            {
                return FixtureStatus.PredictiveDataResult.SvrDataNotFinish;
            }

            try
            {
                foreach (FixtureConfig cfg in list)
                {
                    if (EliminationNoStartChl(fix, cfg))
                    {
                        // A started channel that cannot be found aborts the whole judgement as
                        // undefined.
                        if (LookForChl(fix.FixtureID, cfg) == null)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, String.Format(Common.Resource.Resource1.KBAuto1Send2, cfg.Remark));
                            return FixtureStatus.PredictiveDataResult.undefine;
                        }
                        else
                        {
                            Common.LogFile.LogHit($"导出夹具{fix.FixtureID}通道{cfg.Remark}的测试数据");
                        }

                        using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                        {
                            //获取夹具通道数据文件名（设备ID+工步编号+NDC）
                            if (fix.DicMainNdcPath.ContainsKey(cfg.Index))//根据通道ID获取NDC数据文件
                                ndc.FilePathMain = fix.DicMainNdcPath[cfg.Index];

                            if (!ndc.OpenFile(true))//打开和读取数据
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.Error, String.Format(Common.Resource.Resource1.Export1Send9, cfg.Remark));
                                Common.LogFile.LogErr($"导出数据失败，通道{cfg.Remark}打开数据失败");
                                return FixtureStatus.PredictiveDataResult.undefine;
                            }

                            // Voltage is read only for device types from cell_CT4008 upward. For
                            // older types, every value stays -1.
                            if (DeviceType >= DevType.type.cell_CT4008)
                            {
                                // Seeks to the record count, which is the end of the data, so the
                                // voltage read comes from the latest sample.
                                ndc.Seek(0, ndc.DataCount(0, 0, 0, 0), 0, 0);//定位数据集合的终点			
                                if (!ndc.IsOK())
                                {
                                    Common.LogFile.LogErr($"导出数据失败，通道{cfg.Remark}打开ndc数据失败");
                                    // If the data cannot be read after the seek, only this channel
                                    // is skipped, and its value stays -1.
                                    continue;
                                }

                                int range = ndc.CurStepRange();
                                // The raw voltage is converted to volts using the step's range and
                                // then formatted as a base-unit string for microvolts.
                                string sVolt = SystemUnit.ToBaseValueStr(OtheConversion(ndc.Volt(), Unit.type.V, range).ToString(), Unit.UnitIndex.uV);
                                // A failed TryParse writes 0 into the slot, so an unparsable
                                // voltage reads as 0 rather than -1.
                                if (!double.TryParse(sVolt, out vol[cfg.Index]))
                                {
                                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, $"获取预测最后一条数据的电压：电压{sVolt}类型转换失败");
                                }
                            }
                        }
                    }
                }

                return JudgePredictiveVWX(fix, list, vol);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, String.Format(Common.Resource.Resource1.Export1Send28, ex.Message));
                return FixtureStatus.PredictiveDataResult.undefine;
            }
        }
        #endregion
    }
}
