/*
 * Turns the test results fetched for a fixture from the BIS/PIEF interface into per-channel
 * verdicts, and loads tray barcodes and step run times from FTS. GetTestResultFromPIEF drives one
 * round. After the tray, barcode and step-file checks it counts the attempt and fills
 * FixtureStatus.ListTestResult with -1 through InitFormationResult. It then fetches a
 * barcode-to-result dictionary and either marks every channel NG (on timeout or too many NGs) or
 * merges the dictionary in through DisposeTestResult. A round is accepted once the attempt limit
 * is reached, or once the dictionary matches the previous round's and holds no "-1"; otherwise the
 * dictionary is stored and BisTime is set to the wait before the next round. Counters, verdicts,
 * errors and barcodes all live on the shared FixtureStatus, while _config supplies the sizes used
 * to map fixture IDs to PLC IDs, devices, floors and ports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using Common;
using Common.Log;
using WCFManager;
using Network;
using Interface;
using Bramedor.BTS;
using ZwjList;
using System.Security.Cryptography;
using Common.Resource;

namespace AutoLine
{
    public partial class AutoLine
    {
        public event AutoLineDevOfflineAlarmDelegate AutoLineDevOfflineAlarmEvent;

        //启动状态标志位
        public bool IsStart
        {
            get { return _bIsStart; }
            set { _bIsStart = value; }
        }

        //调试标志位
        public bool DebugLog
        {
            get { return _bDebugLog; }
            set { _bDebugLog = value; }
        }

        /// <summary>
        /// Getter and setter hand out the backing dictionary itself, so callers share one instance
        /// and the setter replaces it for every reader.
        /// </summary>
        public Dictionary<int, string> DicNcCodeStepType
        {
            get { return _dicNcCodeStepType; }
            set { _dicNcCodeStepType = value; }
        }

        //<summary> 
        //工装id从1递增，而plc需要的工装id采用prm里的值，需要转换
        //</summary> 
        public int GetFixtureID(int nFixID)
        {
            // Starts as the input so that the catch block returns the unconverted ID if the
            // conversion below throws, for example when FixCountEachPlc is 0 while
            // LastZwjFixCountInPlc is not.
            int nPlcFixID = nFixID;
            try
            {
                //工装id从1递增，而plc需要的工装id采用prm里的值，需要转换
                if (0 == _config.LastZwjFixCountInPlc)
                {
                    nPlcFixID = nFixID;
                }
                else
                {
                    // Each full block of FixCountEachPlc fixtures shifts the ID down by
                    // LastZwjFixCountInPlc, using integer division. With FixCountEachPlc 10 and
                    // LastZwjFixCountInPlc 2, fixture 15 gives (14/10)=1, so 15-2=13, while
                    // fixture 5 stays 5.
                    nPlcFixID = nFixID - (nFixID - 1) / _config.FixCountEachPlc * _config.LastZwjFixCountInPlc;
                }
                // In Mode31 the converted IDs above 12 are moved up by 2 (13 becomes 15), and 12
                // or less are returned as they are.
                if (SystemSet.StartMode.Mode31 == StartModee)//hipot下部分工装电源下部的时候plc向pc报警，改报警工装号
                {
                    if (nPlcFixID > 12)
                    {
                        return (nPlcFixID + 2);
                    }
                    else
                    {
                        return nPlcFixID;
                    }
                }
               
                return nPlcFixID;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("GetFixtureID()异常:{0}", ex.ToString()));
                return nPlcFixID;
            }
        }

        //<summary> 
        //得到最终的条码数据
        //</summary> 
        public List<string> GetResultBarcode(FixtureStatus fix)
        {
            // Channels are numbered from 1 in ListBarcode order. A channel listed in
            // NoExportDataChl, or one whose barcode is blank, is skipped, so the returned list
            // loses channel positions. For barcodes A, blank, C with channel 3 not exported, the
            // result is just A.
            List<string> listValidBarcode = new List<string>();
            try
            {
                int chl = 0;
                foreach (var item in fix.ListBarcode)
                {
                    chl++;
                    //1.未导出通道，和空条码的，不判定
                    if (fix.NoExportDataChl.ContainsKey(chl) || string.IsNullOrWhiteSpace(item.Barcode))
                    {
                        LogFile.LogHit(string.Format("未导出通道{0}条码{1}的数据,不对该通道获取结果!!!",chl, item.Barcode));
                        continue;
                    }
                    listValidBarcode.Add(item.Barcode);
                }
                // On an exception the barcodes gathered up to that point are returned rather than
                // an empty list.
                return listValidBarcode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetResultBarcode() Exception:" + ex.ToString());
                return listValidBarcode;
            }
        }

        public string GetDebugModeBisPIEFGetResult(FixtureStatus fix, List<string> listBarcode)
        {
            // Builds a response without calling the interface: every barcode gets the same Result
            // and IsGroup strings read from the ini keys for the converted fixture ID, defaulting
            // to "0" and "false".
            string strResult = string.Empty;
            try
            {
                PiefBaseResult pief_BaseResult = new PiefBaseResult();
                SendTip(fix.FixtureID, Leaver.Warning, string.Format(Resource.MinCell3520Send9));

                List<GetResultForBisData> listResultForBisData = new List<GetResultForBisData>();
                // The test type is the first two characters of this fixture's step file name,
                // looked up by FixtureID-1. A shorter name throws, and the method then returns the
                // empty string.
                string testType = fix.DictStepFile[fix.FixtureID - 1].Substring(0, 2);
                foreach (string cell in listBarcode)
                {
                    GetResultForBisData resultForBisData = new GetResultForBisData();
                    resultForBisData.CellName = cell;
                    resultForBisData.Result = ReadIniStr(string.Format("ResultFix{0}", GetFixtureID(fix.FixtureID)), "0");
                    resultForBisData.IsGroup = ReadIniStr(string.Format("IsGroup{0}", GetFixtureID(fix.FixtureID)), "false");
                    resultForBisData.TestType = testType;
                    listResultForBisData.Add(resultForBisData);
                }
                // Code 0 is the success code that AnalysisPiefBaseResult checks, and the per-cell
                // list goes into Data as a JSON string.
                pief_BaseResult.Code = 0;
                pief_BaseResult.Msg = "调用成功";
                pief_BaseResult.Data = Newtonsoft.Json.JsonConvert.SerializeObject(listResultForBisData);
                return pief_BaseResult.ToString();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetDebugModeBisPIEFGetResult() Exception:" + ex.ToString());
                return strResult;
            }
        }

        public string GetPIEFGetResult(ref ComATLPIEF BisIPIEF, FixtureStatus fix, List<string> listBarcode)
        {
            // Returns the raw response text from the interface, or the empty string if building
            // the request or the call throws.
            string strResult = string.Empty;
            try
            {
                string jsParam = string.Empty;
                string testType = fix.DictStepFile[fix.FixtureID - 1].Substring(0, 2);
                // The client is created on first use and written back through ref, so the caller's
                // field keeps the same instance for later rounds.
                if (null == BisIPIEF)
                {
                    BisIPIEF = new ComATLPIEF();
                }
                // The barcodes are sent as a JSON parameter together with the two-character test
                // type taken from the fixture's step file name.
                jsParam = JsonHelper.GetJsonParameterByBarcode(listBarcode);
                // Request and response are logged only when IsPrintThrowMsg is set.
                if (_config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("<==GetPIEFGetResult() 调用BIS接口GetResult传入的类型为:{0};条码为:{1},", testType, ConvertJsonString(jsParam)));
                }
                strResult = BisIPIEF.GetResultForPIEF(jsParam, testType);
            
                if (_config.IsPrintThrowMsg)
                {
                    LogFile.LogHit("<==GetPIEFGetResult() 调用BIS接口GetResult的返回值为:" + ConvertJsonString(strResult));
                }
                return strResult;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetDebugModeBisPIEFGetResult() Exception:" + ex.ToString());
                return strResult;
            }
        }

        public object ToStructData<T>(string sJason)
        {
            // Parses the text as a JSON object and copies the named properties into either
            // PiefBaseResult or VersionResult; any other T yields null. A missing property, a
            // non-numeric Code or a top-level array throws here, because nothing in this method
            // catches.
            object strValue = null;

            Newtonsoft.Json.Linq.JObject jsonObject = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(sJason);
            if (typeof(T) == typeof(PiefBaseResult))
            {
                strValue = (PiefBaseResult)new PiefBaseResult()
                {
                    Code = int.Parse(jsonObject["Code"].ToString()),
                    Msg = jsonObject["Msg"].ToString(),
                    Data = jsonObject["Data"].ToString()
                };
            }
            else if (typeof(T) == typeof(VersionResult))
            {
                strValue = (VersionResult)new VersionResult()
                {
                    IsUpdate = Convert.ToBoolean(jsonObject["IsUpdate"].ToString()),
                    VersionNo = jsonObject["VersionNo"].ToString(),
                    FilePatch = jsonObject["FilePatch"].ToString(),
                    Msg = jsonObject["Msg"].ToString()
                };
            }
            return strValue;
        }
         /// <summary>
         /// 缓存获取为的测试结果
         /// </summary>
         /// <param name="fix"></param>
         /// <param name="dictResult"></param>
         /// <returns></returns>
        public bool AnalysisPiefBaseResult(FixtureStatus fix, ref Dictionary<string, string> dictResult, string strBaseResult, ref bool bGroup)
        {
            try
            {
                // Returns true only when Code is 0 and at least one cell result was parsed; bGroup
                // is set by the parser from the same text.
                string sResult = string.Empty;
                Dictionary<string, string> dic = new Dictionary<string, string>();

                PiefBaseResult pief_BaseResult = new PiefBaseResult();
                // A malformed response throws inside ToStructData, and the catch below turns that
                // into false.
                pief_BaseResult = (PiefBaseResult)ToStructData<PiefBaseResult>(strBaseResult);

                // A non-zero Code is reported in the log and on the fixture display, and no
                // results are merged.
                if (0 != pief_BaseResult.Code)
                {
                    LogFile.LogErr(string.Format("错误代码:{0},错误消息:{1}", pief_BaseResult.Code, pief_BaseResult.Msg));
                    LogDplHit(fix.FixtureID, Leaver.Device, string.Format(Resource2.Minicell2LogDPT1, pief_BaseResult.Code, pief_BaseResult.Msg));
                    return false;
                }
                // Reads the CellName/Result pairs from the Data of the same response string.
                dic = JsonHelper.AnalysisResultData(strBaseResult, ref bGroup, "CellName", "Result");

                if (0 == dic.Count)
                {
                    LogFile.LogHit("<==AnalysisPiefBaseResult() 返回结果为空!");
                    return false;
                }
                foreach (var item in dic)
                {
                    // Existing keys are not overwritten, so when a barcode already has a value in
                    // dictResult the first one is kept.
                    if (!dictResult.ContainsKey(item.Key))
                        dictResult.Add(item.Key, item.Value);

                    sResult += string.Format("Key:{0} Value:{1} ", item.Key, item.Value);
                }
                LogFile.LogHit("<==AnalysisPiefBaseResult() dictResult:" + sResult);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AnalysisPiefBaseResult() Exception:" + ex.ToString());
                return false;
            }
        }

        //<summary> 
        //判定获取结果次数实际超过设置值
        //</summary> 
        public bool JudgeGetResultCount(FixtureStatus fix)
        {
            try
            {
                // Returns true when this fixture has already used up the configured number of
                // result requests.
                int nMaxCount = 0;

                //1.判定次数
                if (!Int32.TryParse(_config.BisRequestMaxCnt, out nMaxCount))
                {
                    // A BisRequestMaxCnt that is not an integer falls back to one request.
                    nMaxCount = 1;
                }
                // GetTestResultFromPIEF increments the counter before calling this, so with a
                // maximum of 3 the check becomes true during the third round and that round's
                // results are used as final.
                if (fix.GetBisTestResultCount >= nMaxCount)
                {
                    SendTip(fix.FixtureID, Leaver.Device, string.Format("从BIS请求结果最大次数为{0},不再进行获取,使用本轮获取到的测试结果", nMaxCount));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("JudgeGetResultCount() Exception:" + ex.ToString());
                return false;
            }
        }

        //<summary> 
        //3PT
        //判定获取结果超时
        //</summary> 
        public bool JudgeGetResultTimeOut(FixtureStatus fix, DateTime startTime, bool bIfactory = false)
        {
            try
            {
                // GetResultTimeOut is in seconds and falls back to 600 when it does not parse; the
                // elapsed time is compared in milliseconds.
                double nPIEFMaxTime = 0.0;
                //1.获取时间
                if (!Double.TryParse(_config.GetResultTimeOut, out nPIEFMaxTime))
                {
                    nPIEFMaxTime = 600;
                }

                // GetTestResultFromPIEF passes the time its own call started, so only the time
                // spent inside that one round is measured.
                TimeSpan ts = DateTime.Now - startTime;
                if (ts.TotalMilliseconds >= nPIEFMaxTime*1000)
                {
                    fix.Errorr = string.Format(Resource.MinCell3520Send11);
                    // The iFactory flag only changes which timeout message is recorded and shown.
                    if (bIfactory)
                    {
                        fix.Errorr = string.Format(Resource.IFactory0Send88);
                    }
                    SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("JudgeGetResultTimeOut() Exception:" + ex.ToString());
                return false;
            }
        }

        //<summary> 
        //3PT
        //初始化化成容量的测试结果
        //</summary> 
        public void InitFormationResult(FixtureStatus fix, int nResult = -1)
        {
            try
            {
                // The default of -1 marks every channel as having no result until real values are
                // merged in.
                int nInitValue = nResult;
                // Replaces the list and clears SendAllNGFlag, so the all-NG state from an earlier
                // round does not carry over.
                fix.ListTestResult = new List<FormationResult>();
                fix.SendAllNGFlag = false;
                for (int i = 0; i < fix.ListBarcode.Count; i++)
                {
                    FormationResult formResult = new FormationResult();
                    formResult.strBarcode = fix.ListBarcode[i].Barcode;
                    // Channel numbers are 1-based positions in ListBarcode, and each barcode also
                    // keeps the initial value as a string in FormResult.
                    formResult.ChlNo = i + 1;
                    formResult.TestResult = nInitValue;
                    fix.ListTestResult.Add(formResult);
                    fix.ListBarcode[i].FormResult = nInitValue.ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("JudgeGetResultTimeOut() Exception:" + ex.ToString());
            }
        }

        //<summary> 
        //3PT
        //判定测试结果NG数超过设定值，处理不做结果判定的通道，所有通道置为NG
        //</summary> 
        public bool JudgeResultNG(FixtureStatus fix, Dictionary<string, string> dicResult, bool bGroup = false)
        {
            try
            {
                // Counts NG verdicts, and returns true (with a message) when the count reaches
                // MinNGCountToAllNG; a setting of 0 turns the check off.
                int nNgCount = 0;
                // In the grouped-result modes, "0" means NG, so the zeros are counted. These are
                // Mode7/78/83/84/93 when the response was grouped, and Mode2/68/6 when
                // IsGroupCellResult is set. AllNgTestResult uses the same condition.
                if (((SystemSet.StartMode.Mode7 == StartModee || SystemSet.StartMode.Mode78 == StartModee || SystemSet.StartMode.Mode83 == StartModee || SystemSet.StartMode.Mode84 == StartModee || SystemSet.StartMode.Mode93 == StartModee) && bGroup)
                    || ((SystemSet.StartMode.Mode2 == StartModee || SystemSet.StartMode.Mode68 == StartModee || SystemSet.StartMode.Mode6 == StartModee) && _config.IsGroupCellResult))
                {
                    string stNgValue = "0";
                    //筛选出value为0的
                    var vResultList = from p in dicResult where (p.Value.Equals(stNgValue)) select p.Value;
                    //统计NG个数
                    nNgCount = vResultList.Count();
                }
                else
                {
                    // In the other cases "0" means OK and every other value counts as NG,
                    // including "-1". With a threshold of 3, the values 0, 1, 1, -1 give 3 NGs and
                    // trigger all-NG.
                    string stOkValue = "0";
                    //筛选出value非0的
                    var vResultList = from p in dicResult
                                      where (!p.Value.Equals(stOkValue))
                                      select p.Value;
                    //统计NG个数
                    nNgCount = vResultList.Count();
                }

                if (nNgCount >= _config.MinNGCountToAllNG && _config.MinNGCountToAllNG != 0)
                {
                    // The message depends on the mode. If none of these branches match, the
                    // previous Errorr text is shown unchanged.
                    if (SystemSet.StartMode.Mode61 == StartModee)
                    {
                        fix.Errorr = string.Format("从调度获取结果中NG个数为{0}，超过或等于设定值{1}，全部按NG处理", nNgCount, _config.MinNGCountToAllNG);
                    }
                    else if (SystemSet.IsIfactoryProj(StartModee))
                    {
                        fix.Errorr = string.Format(Resource2.IFactory2Send19, nNgCount, _config.MinNGCountToAllNG);
                    }
                    else if (SystemSet.IsBisProj(StartModee))
                    {
                        fix.Errorr = string.Format(Resource2.MinCell3522Send2, nNgCount, _config.MinNGCountToAllNG);
                    }
                    SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("JudgeResultNG() Exception:" + ex.ToString());
                return false;
            }
        }

        //<summary> 
        //3PT
        //若存在的结果为-1
        //</summary> 
        public bool CheckNoDataResult(FixtureStatus fix, Dictionary<string, string> dicResult)
        {
            try
            {
                //筛选出value为-1的
                var vResultList = from p in dicResult where (p.Value.Equals("-1")) select p.Value;
                if (vResultList.Count() > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("JudgeResultNG() Exception:" + ex.ToString());
                return false;
            }
        }

        //<summary> 
        //3PT
        //判定的测试结果NG数超过设定值，处理不做结果判定的通道，所有通道置为NG
        //</summary> 
        public void AllNgTestResult(FixtureStatus fix, bool bIsGroup = false)
        {
            try
            {
                // The NG value is 1 unless the same grouped-result condition as in JudgeResultNG
                // applies, in which case NG is written as 0.
                int nNgValue = 1;
                if ((SystemSet.StartMode.Mode7 == StartModee || SystemSet.StartMode.Mode78 == StartModee || SystemSet.StartMode.Mode83 == StartModee || SystemSet.StartMode.Mode84 == StartModee || SystemSet.StartMode.Mode93 == StartModee) && bIsGroup)
                {
                    nNgValue = 0;
                }
                if (SystemSet.StartMode.Mode2 == StartModee || SystemSet.StartMode.Mode68 == StartModee || SystemSet.StartMode.Mode6 == StartModee)
                {
                    if (_config.IsGroupCellResult)
                    {
                        nNgValue = 0;
                    }
                }
               

                // Only the entries in ListTestResult are overwritten, so this must come after
                // InitFormationResult has built them. FormResult on ListBarcode is not updated
                // here.
                fix.SendAllNGFlag = true;
                foreach (var item in fix.ListTestResult)
                {
                    item.TestResult = nNgValue;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AllNgTestResult() Exception:" + ex.ToString());
            }
        }

        //<summary> 
        //3PT
        //加工测试结果
        //</summary> 
        public void DisposeTestResult(FixtureStatus fix, Dictionary<string, string> dicResult)
        {
            try
            {
                // For each channel, the result whose key equals the channel's barcode is taken. A
                // channel with no match keeps its current value, which is -1 after
                // InitFormationResult.
                foreach (var item in fix.ListTestResult)
                {
                    string stResult = item.TestResult.ToString();
                    foreach (var result in dicResult)
                    {
                        if (item.strBarcode.Equals(result.Key))
                        {
                            stResult = result.Value;
                            break;
                        }
                    }

                    // In Mode2, Mode6 and Mode68 the raw value is passed through
                    // PiefResultProcessing with the channel number before it is stored.
                    if ((SystemSet.StartMode.Mode2 == StartModee || SystemSet.StartMode.Mode6 == StartModee || SystemSet.StartMode.Mode68 == StartModee))
                    {
                        stResult = PiefResultProcessing(fix, item.ChlNo, stResult);
                    }
                 
                    // A value that is not an integer throws, and the catch stops the loop. Entries
                    // already handled keep their new values and the rest keep their old ones.
                    item.TestResult = int.Parse(stResult);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("DisposeTestResult() Exception:" + ex.ToString());
            }
        }

        public bool GetTestResultFromPIEF(FixtureStatus fix)
        {
            try
            {
                // Returns true when this round's results are final. It returns false when a
                // pre-check fails, when fetching fails, or when another round is needed, in which
                // case BisTime holds the wait before it.
                bool bNGFlag = false;//NG标志位
                bool bNoDataFlag = false;//获取到测试结果有空数据
                Dictionary<string, string> dictResult = new Dictionary<string, string>();
                bool bIsGroup = false;
                DateTime startTime = DateTime.Now;
                // The tip shows the attempt number about to be made, which is the counter plus
                // one.
                SendTip(fix.FixtureID, Leaver.Condition, string.Format(Resource1.MinCell3521Send8,(fix.GetBisTestResultCount + 1)));
                //1.检查两个托盘的容量是否一致
                if (!CheckFormOrCap(fix))
                {
                    return false;
                }
                //2.检查两个托盘的条码
                if(!CheckBarcode(fix))
                {
                    return false;
                }
                //3.检查 step文件
               if(!CheckStepFileName(fix))
                {
                    return false;
                }
                // The attempt is counted only after the three checks pass, so a failed check does
                // not use up any of BisRequestMaxCnt.
                fix.GetBisTestResultCount++;
                SendTip(fix.FixtureID, Leaver.Condition, Resource.MinCell3520Send10);
                //获取前赋成NG
                InitFormationResult(fix);
                //调用接口获取测试结果，
                if (!GetTestResultFromBisPief(ref m_BisIPIEF, fix, ref dictResult, ref bIsGroup))
                {
                    // A failed fetch marks every channel NG and returns without changing BisTime.
                    fix.Errorr = string.Format(Resource.IFactory0Send78);
                    SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                    AllNgTestResult(fix, bIsGroup);
                    return false;
                }
                //判定获取测试结果超时
                bool bGetTestTimeOut = JudgeGetResultTimeOut(fix, startTime);

                //判定NG数量超过设定值
                bNGFlag = JudgeResultNG(fix, dictResult, bIsGroup);
                //获取到的结果存在-1
                bNoDataFlag = CheckNoDataResult(fix, dictResult);
                // A timeout or too many NGs replaces all results with the NG value, and the
                // fetched dictionary is not merged.
                if (bGetTestTimeOut || bNGFlag)
                {
                    AllNgTestResult(fix, bIsGroup);
                }
                else
                {
                    DisposeTestResult(fix, dictResult);
                }
                //3.打印本次测试结果
                PrintTestResult(fix);

                //4.发送判定
                if (!JudgeGetResultCount(fix))
                {
                    //如果本次发送数据和上次发送数据的结构不一致，继续获取
                    if (!EqualsBisTestResultContrast(fix.dictBisTestResultContrast, dictResult)||bNoDataFlag)
                    {
                        // The dictionary is created fresh in each call, so storing the reference
                        // does not tie it to the next round.
                        fix.dictBisTestResultContrast = dictResult;
                        // Explains the retry from the second attempt onward; the first round only
                        // stores its dictionary.
                        if (fix.GetBisTestResultCount > 1)
                        {
                            if (bNoDataFlag)
                            {
                                SendTip(fix.FixtureID, Leaver.Warning, string.Format(Resource1.GetResultContinue, fix.GetBisTestResultCount));
                            }
                            else{
                                SendTip(fix.FixtureID, Leaver.Warning, string.Format(Resource1.GetResultDiff, fix.GetBisTestResultCount));
                            }
                        }
                        //获取数据失败--->若本次发送数据和上次发送数据的结构不一致或者存在获取结果值为-1的情况，15s
                        fix.BisTime = GetWaitTime(bNoDataFlag);
                        return false;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.Condition, string.Format(Resource1.GetResultSame, fix.GetBisTestResultCount));
                    }
                }

                SendTip(fix.FixtureID, Leaver.Condition, Resource.MinCell3520Send13);
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Resource1.MinCell3521Send6, ex.ToString());
                SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                // After an unexpected exception the next attempt waits 60 seconds.
                fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                return false;
            }
        }

        public FixtureStatus.BisTimeInterval GetWaitTime(bool bNoData)
        {
            // The shorter 15 s wait applies only in FTW modes when some result was "-1"; a plain
            // mismatch between rounds still waits 60 s.
            FixtureStatus.BisTimeInterval bisTime = FixtureStatus.BisTimeInterval.Bis60s;

            //条件1.FTW//条件2   本次发送数据和上次发送数据的结构不一致或者存在获取结果值为-1的情况//15s
            if (SystemSet.IsFTW(StartModee) && bNoData)
            {
                bisTime = FixtureStatus.BisTimeInterval.Bis15s;
            }

            return bisTime;
        }

        // 把bool值的数组转换成整型，长度（bool数组）需小于64.
        public static long ConvertBoolArrayToInt(bool[] barray)
        {
            // Packs the array with the first element as the most significant bit, so true, false,
            // true gives binary 101, which is 5.
            long result = 0;
            try
            {
                // A null array, or one with 64 or more elements, is logged and gives 0. Because at
                // most 63 bits are used, the result is never negative.
                if (barray == null)
                {
                    LogFile.LogErr("转换上抛参数数组为空。");
                }
                else
                {
                    if(barray.Length < 64)
                    foreach(var b in barray)
                    {
                        result = (result << 1) + (b ? 1 : 0);
                    }
                    else
                        LogFile.LogErr("转换上抛参数数组长度大于64");
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("转换上抛参数数组发生异常： " + e.Message);
                return result;
            }

            return result;
        }

        public static bool[] ConvertIntToBoolArray(long result, int len)
        {
            // Out-of-range lengths are only logged. A negative length then makes the allocation
            // below, which is outside the try, throw to the caller.
            if (len > 64 || len < 0)
            {
                LogFile.LogErr("转换上抛参数数组长度应该在0到64之间。");
            }

            bool[] barray = new bool[len];
            try
            {
                // This reverses ConvertBoolArrayToInt for the non-negative values it produces: bit
                // 0 goes to the last element. So 5 with length 3 gives true, false, true.
                for (int i = 0; i < len; i++)
                {
                    barray[len - i - 1] = ((result >> i) % 2 == 1) ? true : false;

                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("转换上抛参数数组发生异常： " + e.Message);
                return barray;
            }

            return barray;
        }

        /// <summary>
        /// 判定工装显示位置，判定工装的第一行还是第二行 
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        public bool IsValid3PTFixID(int nFixID)
        {
            //1.判定工位是否存在
            if (nFixID > _config.TotalFixCount)
            {
                return false;
            }

            // If either library setting is 0, every ID up to the total is treated as valid.
            if (0 == _config.DevCountEachLibrary || 0 == _config.FixCountEachLibrary)
            {
                return true;
            }
            //2.判定工装的第一行还是第二行还是非法行
            if (((nFixID - 1) % (_config.FixCountEachDev * _config.DevCountEachLibrary) + 1) > _config.FixCountEachLibrary)
            {
                return false;
            }
            return true;
        }

        //<summary> 
        //取得托盘在设备内的索引
        //</summary> 
        public int Get3PTTrayIndexInDev(int nFixID, int nDevID)
        {
            // In Mode96 every tray has index 0 within its device.
            if (SystemSet.StartMode.Mode96 == _sysConfig.sysSet.StartModee)
            {
                return 0;
            }
            // When one device holds several fixtures, the 0-based index comes from the fixture ID
            // (fixture 5 with 3 per device gives 1). Otherwise it comes from the device ID modulo
            // DevCountEachFixture.
            if (Config.OneZwjSomeFix)
            {
                return (nFixID - 1) % Config.FixCountEachDev;
            }
            return (nDevID - 1) % Config.DevCountEachFixture;
        }

        //获取相邻的工装
        public bool Get3PTAdjacentFix(FixtureStatus fix, ref FixtureStatus anoFix)
        {
            // Fixtures are paired odd with the next even ID (1 with 2, 3 with 4). Even IDs look
            // one index back and odd IDs look one index forward.
            int fishIndex = fix.FixtureID - 1;
            if (fix.FixtureID % 2 == 0)
            {
                // An out-of-range partner, such as the last fixture in an odd-length list, returns
                // false and leaves anoFix unchanged.
                if ((fishIndex - 1) >= _listFistureStatus.Count || (fishIndex - 1) < 0)
                {
                    return false;
                }
                anoFix = _listFistureStatus[fishIndex - 1];
            }
            else
            {
                if ((fishIndex + 1) >= _listFistureStatus.Count || (fishIndex + 1) < 0)
                {
                    return false;
                }
                anoFix = _listFistureStatus[fishIndex + 1];
            }
            return true;
        }

        //<summary> 
        //根据工装索引值，换算显示资源号,DevNo,nFloorID
        //Resource：显示在界面的资源
        //DevNo: 下位机上数据的的设备号
        //nFloorID 下位机上数据的的工装号
        //</summary> 
        public void Get3PTResourceDevIDFloorBynFixIndex(int nFixIndex, out string resource, out byte DevNo, out int nFloorID)
        {
            // nFixIndex is 0-based, and device numbers start at 1. With 3 fixtures per device,
            // index 4 is device 2. Devices above 255 do not fit the byte cast.
            DevNo = (byte)(nFixIndex / _config.FixCountEachDev + 1);

            // "--" is shown when no resource is configured for the device.
            resource = "--";
            //找到设备id对应的资源号
            if (null != _config.DictDevResource && _config.DictDevResource.ContainsKey(DevNo))
            {
                resource = _config.DictDevResource[DevNo];
            }
            // By default the floor number counts across two devices' worth of fixtures, so index 4
            // with 3 per device is floor 5. In Mode71 and Mode72 it counts within one device, so
            // index 4 gives floor 2.
            nFloorID = nFixIndex % (_config.FixCountEachDev * 2) + 1;
            if (SystemSet.StartMode.Mode71 == _sysConfig.sysSet.StartModee || SystemSet.StartMode.Mode72 == _sysConfig.sysSet.StartModee)
            {
                nFloorID = nFixIndex % _config.FixCountEachDev + 1;
            }
        }

        //<summary> 
        //3PT取得floor号
        //</summary> 
        public int Get3PTFloorNo(int fixID)
        {
            // Cycles 1 to 6 for 1-based fixture IDs, so fixture 7 is floor 1.
            return ((fixID - 1) % 6 + 1);
        }

        public int Get3PTFixNoInDev(int fixID)
        {
            // Cycles 1 to 3 for 1-based fixture IDs, so fixture 4 is position 1 in its device.
            return ((fixID - 1) % 3 + 1);
        }

        private List<Channel> Get3PTFixToChls(FixtureStatus fix)
        {
            List<Channel> chls = new List<Channel>();
            ushort devid = GetZwjDevID(fix.FixtureID, 0);
            // Each fixture owns two consecutive ports, 2n-1 and 2n for position n. Fixture 5 is
            // position 2 and so uses ports 3 and 4. GetBarcodeFromFTS numbers the units of its two
            // trays the same way.
            byte startPort = (byte)((Get3PTFixNoInDev(fix.FixtureID) - 1) * 2 + 1);
            chls.AddRange(_client.LookForChls(DeviceType, devid, startPort));
            chls.AddRange(_client.LookForChls(DeviceType, devid, (byte)(startPort + 1)));
            return chls;
        }

        public void GetBarcodeFromFTS(FixtureStatus fix)
        {
            try
            {
                // The barcodes are cleared first, so every early return below leaves the fixture
                // without barcodes. GetBarcodeFinished is set only by the successful paths and by
                // the pressure and power tray paths.
                fix.SendAbnormalOutput = false;
                fix.ListBarcode.Clear();
                fix.LockBarcode.Clear();
                List<BarcodeDefine> listBarcodeDefine = new List<BarcodeDefine>();
                FTSLocatRet locatRet = new FTSLocatRet();
                if (FTSGetTraysByLocation(fix, ref locatRet))
                {
                    // FTS must return exactly two trays with the same process code, the same
                    // container type, and post parameters configured for that process (non-blank
                    // mesOperator, non-zero needParam).
                    if (locatRet.containers.Count != 2)
                    {
                        fix.Errorr = string.Format(Resource1.GetBarcodeReturnTrayCountIsNot2, locatRet.containers.Count);
                        SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                        return;
                    }
                    string proc1 = locatRet.containers[0].processCode;
                    string proc2 = locatRet.containers[1].processCode;
                    if (!proc1.Equals(proc2))
                    {
                        SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource2.DifferentProcessWith, proc1, proc2));
                        return;
                    }
                    if (!Config.DictFtsPostParamList.ContainsKey(proc1) || 
                        String.IsNullOrWhiteSpace(Config.DictFtsPostParamList[proc1].mesOperator) ||
                        Config.DictFtsPostParamList[proc1].needParam == 0)
                    {
                        SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.haventSetPostParamWithProcessType, proc1));
                        return;
                    }
                    fix.ProcessType = proc1;
                    if (!locatRet.containers[0].containerType.Equals(locatRet.containers[1].containerType))
                    {
                        SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource2.DifferentTrayWith, locatRet.containers[0].containerType, locatRet.containers[1].containerType));
                        return;
                    }
                    string containType = locatRet.containers[0].containerType;
                    fix.TrayCode = locatRet.containers[0].containerCode;
                    fix.TrayCodeRight = locatRet.containers[1].containerCode;

                    int fixNoInDev = Get3PTFixNoInDev(fix.FixtureID);
                    List<BarcodeDefine>[] lists = new List<BarcodeDefine>[2];
                    lists[0] = new List<BarcodeDefine>();
                    lists[1] = new List<BarcodeDefine>();
                    // Tray 0 gets unit ID 2n-1 and tray 1 gets 2n for the fixture's position n,
                    // matching the ports used in Get3PTFixToChls.
                    byte startUnitID = (byte)((fixNoInDev - 1) * 2 + 1);
                    string toolTip = Resource.TherrPT0Send1;
                    for (int trayNo = 0; trayNo < locatRet.containers.Count; trayNo++)
                    {
                        // Only the first tray's display text starts with the header resource; the
                        // second tray's text starts empty.
                        if (trayNo != 0)
                        {
                            toolTip = "";
                        }
                        AssembleInfo containData = locatRet.containers[trayNo];
                        foreach (TrayCellInfo materialsData in containData.materials)
                        {
                            toolTip += string.Format(ResourceN.FTSGetAssembleBarcodeData, materialsData.channel, materialsData.skuCode, materialsData.productLot, materialsData.skuCategoryName, materialsData.quality, materialsData.isFake ? 0 : 1);
                            BarcodeDefine define = new BarcodeDefine();
                            // Fake materials appear in the displayed text with flag 0, but they
                            // add no barcode.
                            if (!materialsData.isFake)
                            {
                                define.UnitID = (byte)(startUnitID + trayNo);
                                define.ChlID = (byte)materialsData.channel;
                                define.Barcode = materialsData.skuCode;
                                lists[trayNo].Add(define);
                            }
                        }
                        // A tray with no materials is flagged empty on the returned object before
                        // its summary is displayed.
                        if(containData.materials.Count == 0)
                        {
                            containData.isEmpty = true;
                        }
                        SendTip(fix.FixtureID, Leaver.Condition, toolTip);
                        toolTip = string.Format(ResourceN.FTSGetTrayInfoData, containData.containerCode, containData.containerType, containData.processCode, containData.productLot,
                            containData.processCode, containData.processName, containData.channelPolicy, containData.isEmpty ? 1 : 0);
                        SendTip(fix.FixtureID, Leaver.Condition, toolTip);
                        // With BarcodeCntDetect on, a tray whose barcode count differs from half
                        // the fixture's channel count has its missing channels filled with empty
                        // barcodes. With 4 channels per tray and materials on 1, 2 and 4, channel
                        // 3 is added with an empty barcode.
                        if (_config.BarcodeCntDetect && lists[trayNo].Count != Config.TotalChlCountEachFix / 2)
                        {
                            for(int i = 0; i < Config.TotalChlCountEachFix / 2; i++)
                            {
                                bool isFind = false;
                                foreach(var find in lists[trayNo])
                                {
                                    if (find.ChlID == i + 1)
                                    {
                                        isFind = true; break;
                                    }
                                }
                                if(!isFind)
                                {
                                    BarcodeDefine define = new BarcodeDefine();
                                    define.UnitID = (byte)(startUnitID + trayNo);
                                    define.ChlID = i + 1;
                                    define.Barcode = string.Empty;
                                    lists[trayNo].Add(define);
                                }
                            }
                        }
                    }
                    // Each tray is sorted by channel and the trays are appended in order, so all
                    // of tray 0's channels come before tray 1's.
                    foreach (List<BarcodeDefine> bars in lists)
                    {
                        bars.Sort((bar1, bar2) => bar1.ChlID - bar2.ChlID);
                        listBarcodeDefine.AddRange(bars);
                    }
                    // Tray types are recognised by substring. Only "3PT" trays go on to store
                    // barcodes. Pressure and power trays are marked finished with an empty barcode
                    // list, and any other type stops with an error.
                    if (containType.Contains("3PT"))
                    {
                        fix.GetTrayType = FixtureStatus.TrayType.eCellTray;
                    }
                    else if (containType.Contains("pressure"))
                    {
                        fix.GetTrayType = FixtureStatus.TrayType.NegativePressTray;
                        fix.GetBarcodeFinished = true;
                        return;
                    }
                    else if (containType.Contains("power"))
                    {
                        fix.GetTrayType = FixtureStatus.TrayType.PowerCaliTray;
                        fix.GetBarcodeFinished = true;
                        return;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.UndefTrayType, containType));
                        return;
                    }
                    // With BarcodeCntDetect off, the count must equal the configured channel count
                    // and no barcode may be blank. The first blank one is reported by its 1-based
                    // position.
                    if (!_config.BarcodeCntDetect)
                    {
                        int barCount = _config.GetChlConfig(fix.FixtureID - 1).Count;
                        if (listBarcodeDefine.Count != barCount)
                        {
                            fix.Errorr = string.Format(Resource2.TherrPT2Send1, listBarcodeDefine.Count, barCount);
                            SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                            return;
                        }
                        for (int i = 0; i < listBarcodeDefine.Count; i++)
                        {
                            if (String.IsNullOrWhiteSpace(listBarcodeDefine[i].Barcode))
                            {
                                fix.Errorr = string.Format(Resource1.IFactory1Send31, i + 1);
                                SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                                return;
                            }
                        }
                    }
                    if (string.IsNullOrWhiteSpace(fix.ProcessType))
                    {
                        string mess = string.Format(Resource.TherrPT0Send4);
                        SendTip(fix.FixtureID, Leaver.Device, mess);
                        fix.Errorr = mess;
                        return;
                    }
                    // The list is stored on the fixture and passed to SetFixBarcode only after
                    // every check has passed.
                    fix.ListBarcode = listBarcodeDefine;
                    SetFixBarcode(fix, listBarcodeDefine);
                    fix.GetBarcodeFinished = true;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Device, Resource.TherrPT0Send2);
                    fix.Errorr = Resource.TherrPT0Send2;
                }
            }
            catch(Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.TherrPT1Send2, ex.Message));
            }
        }

        public void GetSfcTimeFromFTS(FixtureStatus fix)
        {
            try
            {
                // The request result is read into sfcArray, which starts as an empty list.
                FTSSFCRet sfcRet = new FTSSFCRet();
                sfcRet.sfcArray = new List<SFCTimeInfo>();
                if(FTSGetTraysSfcTimeInfo(fix, ref sfcRet))
                {
                    // Run times are keyed by the 0-based position in the response, and the
                    // previous entries are cleared first.
                    fix.DicStepRunTime.Clear();
                    double val = 0;
                    for(int i = 0; i < sfcRet.sfcArray.Count; i++)
                    {
                        // The time is read in hours and stored as whole seconds, so "1.5" becomes
                        // 5400. A value that does not parse leaves val at 0 and stores 0.
                        double.TryParse(sfcRet.sfcArray[i].time, out val);
                        fix.DicStepRunTime[i] = (int)(val * 60 * 60);
                    }
                }
                else
                {
                    // A failed request shows and records an error and leaves the existing run
                    // times in place.
                    SendTip(fix.FixtureID, Leaver.Device, Resource.TherrPT0Send18);
                    fix.Errorr = Resource.TherrPT0Send18;
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
