/*
 * Gathers per-cell formation and capacity results for a fixture's scanned barcodes, turns them
 * into the fixture's FormationResult list, and picks the step folder the fixture runs from.
 * Results come from the DTS.AutoLine client, either in one call or one call per layer, or through
 * GetTestResultFromMqtt123 with timed retries. Debug settings swap the service calls for fixed
 * values or local folders. The methods share state through the FixtureStatus passed in (Errorr,
 * ListBarcode, ListTestResult, FormOrCap, SendAllNGFlag) and through _config, whose blank settings
 * are filled with defaults in place. Most result requests run CheckBarcode first, and lock(this)
 * keeps result and path requests for different fixtures from overlapping. A single start-step
 * thread and a five-second poll of each fixture's form/cap flag run in the background beside this.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Common.Log;
using System.Threading;
using Newtonsoft.Json;
using System.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region GetICResultFromBIS 从BIS界面获取IC结果

        /// <summary>
        /// Fills listICResult with one formation result per channel from BIS. It returns false if
        /// the barcode check fails, the barcode count does not match the channel configuration, or
        /// an exception is thrown. Debug mode fills "0" for every barcode instead of calling the
        /// service.
        /// </summary>
        private bool GetICResultFromBIS(FixtureStatus fix, ref List<string> listICResult)
        {
            // Starts false, so results are fetched layer by layer unless one of the start modes
            // checked below switches to the single call.
            bool bDayChangMode = false;//临时变更流程

            try
            {
                // Barcodes are kept in fixture order, and blank entries are included. A barcode's
                // index in this list decides which layer it is sent with in the per-layer branch.
                List<string> listIn = new List<string>();
                // This first array is only a placeholder. Both branches assign a new array before
                // reading it.
                string[] barcodes = new string[_config.FloorChlCount];
                // strOUT and strIN only build comma-terminated text for the logs, for example
                // "A,B,".
                string strOUT = "";
                string strIN = "";

                // A failed barcode check ends the method before any service call. No tip or Errorr
                // is set here for that case.
                if (!CheckBarcode(fix))
                {
                    return false;
                }

                foreach (var item in fix.ListBarcode)
                {
                    listIn.Add(item.Barcode);
                    strIN += item.Barcode;
                    strIN += ",";
                }

                // The barcode count must equal the configured channel count only when
                // BarcodeCntDetect is off.
                if (!_config.BarcodeCntDetect)
                {
                    // GetChlConfig takes a zero-based fixture index, so the 1-based FixtureID is
                    // reduced by one. For example, fixture 3 reads configuration entry 2.
                    List<FixtureConfig> lsChs = _config.GetChlConfig(fix.FixtureID - 1);
                    if (listIn.Count != lsChs.Count)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send79);
                        SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                        LogFile.LogErr(fix.Errorr);
                        return false;
                    }
                }

                // A new client object is created for each call of this method, and it is used for
                // every request the method makes.
                DTS.AutoLine m_autoLine = new DTS.AutoLine();

                // In these start modes all barcodes go in one call; otherwise they are requested
                // one layer at a time.
                if (Common.SystemSet.IsFTW(StartModee)  || (StartModee == Common.SystemSet.StartMode.M202003010也试线_蓝牙上传数据) || (StartModee == Common.SystemSet.StartMode.M202003028按工单先后顺序生产) || (StartModee == Common.SystemSet.StartMode.M20201208临时变更流程))
                {

                    bDayChangMode = true;
                }

                // Single-call path: every barcode goes in one request and the reply replaces
                // listICResult.
                if (bDayChangMode)
                {
                    LogFile.LogHit(string.Format("调用BIS接口GetTestResults入参条码为: {0}", strIN));
                    string[] barcodesIn = listIn.ToArray();

                    if (_config.DebugMode)
                    {
                        // In debug mode the fake reply has one "0" per barcode sent, so its length
                        // matches the input.
                        barcodes = new string[barcodesIn.Count()];

                        for (int i = 0; i < barcodes.Count();i++ )
                        {
                            barcodes[i] = "0";
                        }
                    }
                    else
                    {
                        // The reply is used as returned. Its length is not compared with the
                        // number of barcodes sent.
                        barcodes = m_autoLine.GetTestResults(barcodesIn);
                    }
                    

                    // In this branch the list is replaced. In the per-layer branch results are
                    // appended, so the caller's list must come in empty.
                    listICResult = new List<string>(barcodes);
                    if (listICResult.Count == 0)
                    {
                        fix.Errorr = string.Format("调用BIS接口GetTestResults,获取化成结果为空， 默认给-1");
                        LogFile.LogErr(fix.Errorr);
                        // The "-1" padding is sized by listFixtureConfig.Count, not by the number
                        // of barcodes sent.
                        for (int i = 0; i < listFixtureConfig.Count; i++)
                        {
                            listICResult.Add("-1");
                        }
                    }
                    // Joins the final results into a comma-terminated string only for the log line
                    // that follows.
                    foreach (var item in listICResult)
                    {
                        strOUT += item;
                        strOUT += ",";
                    }
                    LogFile.LogHit(string.Format("调用BIS接口GetTestResults,获取化成结果返回值为: {0}", strOUT));
                }
                else
                {
                    LogFile.LogHit(string.Format("分批次请求，获取的全部条码为: {0}", strIN));
                    LogFile.LogHit(string.Format("开始分批次，按层调用BIS接口获取化成结果"));

                    // FloorCountEachFix layers are requested in turn. When the fixture has fewer
                    // barcodes than layers times FloorChlCount, the later layers send an empty
                    // array.
                    for (int ifloor = 0; ifloor < _config.FloorCountEachFix; ifloor++)
                    {

                        List<string> listShowIN = new List<string>();
                        string strShowIN = "";
                        string strShowOut = "";

                        // Layer n covers barcodes n*FloorChlCount up to (n+1)*FloorChlCount-1. For
                        // example, with 8 channels per layer, layer 1 takes indexes 8..15. A short
                        // last layer is cut off at the barcode count.
                        for (int i = ifloor * _config.FloorChlCount; i < (ifloor + 1) * _config.FloorChlCount; i++)
                        {
                            if (i >= listIn.Count)
                            {
                                break;

                            }
                            listShowIN.Add(listIn[i]);
                            strShowIN += listIn[i];
                            strShowIN += ",";
                        }

                        LogFile.LogHit(string.Format("调用BIS接口GetTestResults，第{0}层入参条码为: {1}", ifloor + 1, strShowIN));

                        // The barcodes array is reused here to hold this layer's input only.
                        barcodes = listShowIN.ToArray();

                        string[] returns;

                        if (_config.DebugMode)
                        {
                            // Debug mode answers this layer with one "0" per barcode sent. A layer
                            // with no barcodes therefore gets an empty reply, which the padding
                            // below turns into FloorChlCount "-1" entries.
                            returns = new string[barcodes.Count()];

                            for (int i = 0; i < returns.Count(); i++)
                            {
                                returns[i] = "0";
                            }
                        }
                        else
                        {
                            returns = m_autoLine.GetTestResults(barcodes);
                        }


                        // The reply is copied into a list because JudgeResultFromBIS takes it by
                        // ref and may change or replace it before it is appended.
                        List<string> lstTemppReturn = new List<string>(returns);
                        if (lstTemppReturn.Count == 0)
                        {
                            fix.Errorr = string.Format("调用BIS接口GetTestResults，第{0}层获取化成结果为空, 默认给-1", ifloor + 1);
                            LogFile.LogErr(fix.Errorr);
                            // An empty layer reply is padded to a full FloorChlCount, even when
                            // this layer sent fewer barcodes, so the overall list can grow longer
                            // than the barcode list.
                            for (int i = 0; i < _config.FloorChlCount; i++)
                            {
                                lstTemppReturn.Add("-1");
                            }
                        }
                        else
                        {
                            //(三).第一层结果全部NG 后续工位执行全部NG 
                            if (!JudgeResultFromBIS(ref  lstTemppReturn))
                            {
                                // The flag is set by whichever layer fails JudgeResultFromBIS, not
                                // just the first layer, and it is never cleared here.
                                g_bMinicellFloorResultNG = true; // 第一层电芯结果全NG
                                // The layer number in this log line is zero-based, while the other
                                // per-layer messages print ifloor + 1.
                                LogFile.LogHit(string.Format("<==GetICResultFromBIS() 第{0}层数据获取结果为全NG",ifloor));
                                
                                
                            }

                            foreach (var item in lstTemppReturn)
                            {
                                strShowOut += item;
                                strShowOut += ",";
                            }

                            // Errorr is set to the success text for each layer, so it ends up
                            // holding the last layer's message when nothing fails.
                            fix.Errorr = string.Format("调用BIS接口GetTestResults，第{0}层获取化成结果为: {1}", ifloor + 1, strShowOut);
                            LogFile.LogHit(fix.Errorr);

                        }

                        // Layer results are appended in layer order, so their positions line up
                        // with listIn only while each layer reply has exactly one entry per
                        // barcode sent.
                        foreach (var item in lstTemppReturn)
                        {
                            listICResult.Add(item);
                        }
                    }

                    LogFile.LogHit(string.Format("按层调用化成结果结束"));

                    foreach (var item in listICResult)
                    {
                        strOUT += item;
                        strOUT += ",";
                    }

                    LogFile.LogHit(string.Format("调用BIS接口GetTestResults,获取总的化成结果为: {0}", strOUT));
                }


            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by the service call, shows the same resource
                // message. The full exception text goes only to the error log.
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send80);
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                return false;
            }
            // True is returned even when some or all entries were padded with "-1".
            return true;
        }

        #endregion

        /// <summary>
        /// Capacity counterpart of GetICResultFromBIS. It runs the same barcode and channel-count
        /// checks, but calls GetTestResultByCap with a test type and writes the results into
        /// listAGResult.
        /// </summary>
        private bool GetCapResultFromBIS(FixtureStatus fix, ref List<string> listAGResult)
        {

            // Always true, so the per-layer branch below is never taken.
            bool bDayChangMode = true; //临时变更流程

            try
            {
                List<string> listIn = new List<string>();

                // Placeholder only. The branch below assigns a new array before use.
                string[] barcodes = new string[_config.FloorChlCount];
                string strOUT = "";
                string strIN = "";

                // Stops before any service call when the barcode check fails, with no tip sent
                // from this method.
                if (!CheckBarcode(fix))
                {
                    return false;
                }

                foreach (var item in fix.ListBarcode)
                {
                    listIn.Add(item.Barcode);
                    strIN += item.Barcode;
                    strIN += ",";
                }

                // Same channel-count rule as the formation request: the counts must match only
                // when BarcodeCntDetect is off.
                if (!_config.BarcodeCntDetect)
                {
                    List<FixtureConfig> lsChs = _config.GetChlConfig(fix.FixtureID - 1);
                    if (listIn.Count != lsChs.Count)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send81);
                        SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                        LogFile.LogErr(fix.Errorr);
                        return false;
                    }
                }

                // The client is created before the test type is chosen and is reused by the
                // request below.
                DTS.AutoLine m_autoLine = new DTS.AutoLine();
                string strCapType = "";

                if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                {
                    // The test type is the first two characters of this fixture's step file name;
                    // a name shorter than 2 characters throws and goes to the catch block. "AG" is
                    // used when no step file is recorded.
                    strCapType = fix.DictStepFile[fix.FixtureID - 1].Substring(0, 2);
                }
                else
                {
                    strCapType = "AG";
                }

                if (bDayChangMode)
                {
                    // The log line records both the barcodes and the two-character test type sent
                    // to the service.
                    LogFile.LogHit(string.Format("调用BIS接口 GetTestResultByCap入参条码为: {0} 测试类型为: {1}", strIN,strCapType));
                    string[] barcodesIn = listIn.ToArray();

                    if (_config.DebugMode)
                    {
                        // Debug mode returns one "0" per barcode, whatever the test type.
                        barcodes = new string[barcodesIn.Count()];

                        for (int i = 0; i < barcodes.Count(); i++)
                        {
                            barcodes[i] = "0";
                        }
                    }
                    else
                    {
                        // Every barcode is sent with the same test type in one request.
                        barcodes = m_autoLine.GetTestResultByCap(barcodesIn, strCapType);
                    }

                    // The caller's list is replaced, not appended to, in this branch.
                    listAGResult = new List<string>(barcodes);
                    if (listAGResult.Count == 0)
                    {
                        fix.Errorr = string.Format("调用BIS接口 GetTestResultByCap,获取容量结果为空， 默认给-1");
                        LogFile.LogErr(fix.Errorr);
                        // The "-1" padding count comes from listFixtureConfig.Count, not from the
                        // number of barcodes sent.
                        for (int i = 0; i < listFixtureConfig.Count; i++)
                        {
                            listAGResult.Add("-1");
                        }
                    }
                    foreach (var item in listAGResult)
                    {
                        strOUT += item;
                        strOUT += ",";
                    }
                    LogFile.LogHit(string.Format("调用BIS接口 GetTestResultByCap, 获取容量结果返回值为: {0}", strOUT));

                }
                else
                {
                    LogFile.LogHit(string.Format("分批次请求，获取的全部条码为: {0}", strIN));
                    LogFile.LogHit(string.Format("开始分批次，按层调用BIS接口获取容量结果"));

                    // Layer-by-layer version of the capacity request. Unlike the formation method,
                    // it has no all-NG check per layer.
                    for (int ifloor = 0; ifloor < _config.FloorCountEachFix; ifloor++)
                    {

                        List<string> listShowIN = new List<string>();
                        List<string> listTemppReturn = new List<string>();
                        string strShowIN = "";
                        string strShowOut = "";

                        for (int i = ifloor * _config.FloorChlCount; i < (ifloor + 1) * _config.FloorChlCount; i++)
                        {
                            if (i >= listIn.Count)
                            {
                                break;

                            }
                            listShowIN.Add(listIn[i]);
                            strShowIN += listIn[i];
                            strShowIN += ",";
                        }

                        LogFile.LogHit(string.Format("调用BIS接口 GetTestResultByCap，第{0}层入参条码为: {1}", ifloor + 1, strShowIN));

                        barcodes = listShowIN.ToArray();

                        string[] returns;

                        if (_config.DebugMode)
                        {
                            returns = new string[barcodes.Count()];

                            for (int i = 0; i < returns.Count(); i++)
                            {
                                returns[i] = "0";
                            }
                        }
                        else
                        {
                            returns = m_autoLine.GetTestResultByCap(barcodes, strCapType);
                        }


                        // An empty layer reply is padded below to FloorChlCount "-1" entries,
                        // whatever the layer size.
                        listTemppReturn = new List<string>(returns);
                        if (listTemppReturn.Count == 0)
                        {
                            fix.Errorr = string.Format("调用BIS接口 GetTestResultByCap，第{0}层获取化成结果为空, 默认给-1", ifloor + 1);
                            LogFile.LogErr(fix.Errorr);
                            for (int i = 0; i < _config.FloorChlCount; i++)
                            {
                                listTemppReturn.Add("-1");
                            }
                        }
                        else
                        {
                            foreach (var item in listTemppReturn)
                            {
                                strShowOut += item;
                                strShowOut += ",";
                            }
                            fix.Errorr = string.Format("调用BIS接口 GetTestResultByCap，第{0}层获取化成结果为: {1}", ifloor + 1, strShowOut);
                            LogFile.LogHit(fix.Errorr);

                        }

                        // Layer results are appended to the caller's list, which must therefore
                        // come in empty for the positions to line up.
                        foreach (var item in listTemppReturn)
                        {
                            listAGResult.Add(item);
                        }
                    }

                    LogFile.LogHit(string.Format("按层调用化成结果结束"));

                    foreach (var item in listAGResult)
                    {
                        strOUT += item;
                        strOUT += ",";
                    }

                    LogFile.LogHit(string.Format("调用BIS接口 GetTestResultByCap, 获取总的容量结果为: {0}", strOUT));
                }


            }
            catch (Exception ex)
            {
                // Exceptions, including a step file name shorter than two characters, end here
                // with a resource message and return false.
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send82);
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        #region 多线程发送Start Step启动命令
        /// <summary>
        /// 收到条码后再启动发送Start step 命令
        /// </summary>
        public void StartSendStartStepThread(FixtureStatus fix)
        {
            // Only one start-step thread runs at a time. A call made while it is alive is dropped,
            // and that fixture gets no start-step.
            if ((_threadSendStartStep != null) && _threadSendStartStep.IsAlive)
            {
                //already run
            }
            else
            {
                // A new Thread is created for each accepted call. It is stored in the field so the
                // IsAlive check above can see it on the next call.
                _threadSendStartStep = new Thread(new ParameterizedThreadStart(SendStartStepThread));

                // RefreshLanguage runs on the calling thread before the worker starts.
                RefreshLanguage();

                // As a background thread, it does not keep the process alive at shutdown.
                _threadSendStartStep.IsBackground = true;
                // The fixture is passed as the thread's object argument and cast back in
                // SendStartStepThread.
                _threadSendStartStep.Start(fix);
            }

        }
        private void SendStartStepThread(object objFix)
        {
            try
            {
                // The as-cast yields null for anything that is not a FixtureStatus, and that case
                // is silently skipped.
                FixtureStatus fix = objFix as FixtureStatus;
                if (fix != null)
                {
                    SendStartStep(fix);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from SendStartStep are logged here, so they do not escape the thread.
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 查询数据库

        /// <summary>
        /// Polls every 5 s forever. It only records the form/cap flag for online fixtures that are
        /// out of debug mode and allowed to act; values other than 1 and 2 leave FormOrCap
        /// unchanged.
        /// </summary>
        private void QueryDBThread()
        {
            while (true)
            {
                // The sleep comes first, so the first poll runs five seconds after the thread
                // starts.
                Thread.Sleep(5000);

                // Fixture indexes here are zero-based, and the same index selects the entry in
                // _listFistureStatus.
                for (int i = 0; i < _config.TotalFixCount; i++)
                {
                    if (IsFixOnLine(i))
                    {
                        FixtureStatus fix = _listFistureStatus[i];

                        // Fixtures in debug mode or not allowed to act are skipped before the lock
                        // is taken.
                        if (((fix.Modee == FixtureStatus.Mode.debug)) || (!fix.AllowAction))
                        {
                            //当夹具在调试模式下 或者禁用运行的时候不去数据库取  
                            continue;
                        }

                        lock (fix.m_locker)
                        {
                            // Read under the fixture's lock, so it does not interleave with other
                            // work holding m_locker.
                            int form = _iFactory.GetFormOrCapFlag((byte)fix.FixtureID);
                            // FixtureID is cast to byte for the query, so IDs are expected to fit
                            // in 0 to 255.
                            if (form == 2)
                            {
                                fix.FormOrCap = 2;//里层

                                continue;
                            }
                            else if (form == 1)
                            {
                                fix.FormOrCap = 1;//外层
                            }
                        }
                    }
                }

            }
        }

        #endregion
    }
    public partial class AutoLine
    {

        /// <summary>
        /// Returns true only when no value is "-1". The loop stops at the first "-1" it finds. An
        /// empty dictionary returns true. For example, {A:"0", B:"-1"} returns false, and {A:"0",
        /// B:"1"} returns true.
        /// </summary>
        private bool JudgeResultFromIFactory(ref Dictionary<string, string> dictTestResult)
        {
            //判断是否全NG
            bool bAllNGFlag = true;
            int iAllNgCount = 0;
            foreach (var item in dictTestResult)
            {
                if (item.Value == "-1")
                {
                    iAllNgCount++;
                    break;
                }
            }

            // A count above zero means at least one "-1" was seen.
            if (iAllNgCount != 0)
            {
                bAllNGFlag = false;

            }
            return bAllNGFlag;
        }

        /// <summary>
        /// 处理从中间件返回的结果
        /// </summary>
        private bool DisposeResultFromIFactory(FixtureStatus fix, ref Dictionary<string, string> dictTestResult)
        {
            // Only the first request's return value becomes the method's result. Return values
            // from retries are ignored.
            bool bFindFlg = false;

            Dictionary<string, string> Testresult_dictTestResult = new Dictionary<string, string>();
            // The tip reports attempt number 1. Retries below report j + 1.
            SendTip(fix.FixtureID, Leaver.Form, string.Format(Common.Resource.Resource1.IFactory1Send56, 1));
            bFindFlg = GetTestResultFromMqtt123(fix, ref Testresult_dictTestResult);

            // Retries are entered when any result is "-1", not only when every result is.
            if (JudgeResultFromIFactory(ref Testresult_dictTestResult) == false)
            {
                //如果返回的结果全部NG，开始重复调用接口

                if (string.IsNullOrWhiteSpace(_config.BisRequestMaxCnt))
                {
                    // The default is written back into _config, so later calls see "3" as the
                    // configured value.
                    _config.BisRequestMaxCnt = "3";
                }
                if (string.IsNullOrWhiteSpace(_config.BisResultTimeInterVal))
                {
                    // The interval is in seconds. It is also written back into _config as the
                    // default.
                    _config.BisResultTimeInterVal = "60";
                }


                // int.Parse throws on a non-numeric setting. This method has no try/catch, so the
                // exception passes to its caller.
                int iBisRequestMaxCount = int.Parse(_config.BisRequestMaxCnt);

                // Counts how many attempts returned "-1" for each barcode. The first attempt is
                // already counted here.
                Dictionary<string, int> dictBarcodeRepeatCount = new Dictionary<string, int>();

                foreach (var item in Testresult_dictTestResult)
                {
                    if (item.Value == "-1")
                    {
                        dictBarcodeRepeatCount[item.Key] = 1;
                    }
                    else
                    {
                        dictBarcodeRepeatCount[item.Key] = 0;
                    }
                }


                //除去第一次调用保证已经调用的次数是计算正确的，后面只进行需要进行调用的条码的调用
                for (int j = 1; j < iBisRequestMaxCount; j++)
                {
                    // Valid results from any attempt are kept; retries stop once no result is
                    // "-1".
                    Dictionary<string, string> dictRetryResult = new Dictionary<string, string>();

                    // With the defaults of 3 requests and 60 s, there are at most two retries,
                    // each preceded by a 60 s sleep. The whole loop can therefore add 120 s.
                    SendTip(fix.FixtureID, Leaver.Form, string.Format(Common.Resource.Resource1.IFactory1Send57, _config.BisResultTimeInterVal));
                    // The sleep blocks the calling thread. GetTestResultFromIFactory holds
                    // lock(this) around this method, so other fixtures wait too.
                    Thread.Sleep(int.Parse(_config.BisResultTimeInterVal) * 1000);
                    SendTip(fix.FixtureID, Leaver.Form, string.Format(Common.Resource.Resource1.IFactory1Send56, j + 1));
                    // A fresh dictionary is used for each retry, so only that attempt's answers
                    // are merged below.
                    GetTestResultFromMqtt123(fix, ref dictRetryResult);

                    foreach (var item in dictRetryResult)
                    {
                        if (item.Value == "-1")
                        {
                            // This throws KeyNotFoundException if a later response holds a barcode
                            // that was not in the first response, and nothing in this method
                            // catches it.
                            dictBarcodeRepeatCount[item.Key]++;
                        }
                        else
                        {
                            // A non-"-1" answer overwrites the stored value. Earlier valid answers
                            // for other barcodes are left as they were.
                            Testresult_dictTestResult[item.Key] = item.Value;
                        }
                    }

                    // Stops retrying as soon as no stored value is "-1".
                    if (JudgeResultFromIFactory(ref Testresult_dictTestResult))
                    {
                        break;
                    }

                }

                // This error tip is shown once the retry phase ends, including when the retries
                // cleared every "-1".
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send83);
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);

                // For example, with a maximum of 3, a barcode that came back "-1" on attempts 1, 2
                // and 3 has a count of 3 and is set to "1". If it came back "0" on attempt 3, its
                // count stays at 2 and it keeps "0".
                foreach (var item in dictBarcodeRepeatCount)
                {
                    if (item.Value == iBisRequestMaxCount)
                    {

                        // A barcode is forced to "1" only if it came back "-1" on every attempt; a
                        // count of 1 is set for a "-1" on the first call and 0 otherwise, so a
                        // barcode that was not "-1" first time can never reach the maximum.
                        // Barcodes missing from the last response are not written back at all.
                        Testresult_dictTestResult[item.Key] = "1";
                    }
                }

            }

            // The caller's dictionary is replaced with the merged results.
            dictTestResult = Testresult_dictTestResult;

            return bFindFlg;
        }


        //仅适用于支持传多个条码，并且返回多个条码的电芯结果

        private void GetTestResultFromIFactory(FixtureStatus fix)
        {
            bool bAllNGFlag = false;

            // Reset before any early return, so a return at the barcode check or the
            // NoGetTestResult path leaves the flag false.
            fix.SendAllNGFlag = false;
            bool bFindFlg = false;

            bool isValidTestResult = false;

            SendTip(fix.FixtureID, Leaver.Form, Common.Resource.Resource.IFactory0Send84);

            Dictionary<string, string> dictTestResult = new Dictionary<string, string>();
            DateTime dtGetStaTime = DateTime.Now;

            // A fresh list is created first, so an early return leaves the fixture with an empty
            // result list.
            fix.ListTestResult = new List<FormationResult>();

            // CheckFormOrCap runs before the barcode check, so it is called even when that check
            // fails.
            CheckFormOrCap(fix);


            if (!CheckBarcode(fix))
            {
                return;
            }


            // In these two merge modes IsUpload is set to 2 for this fixture before results are
            // fetched.
            if (StartModee == Common.SystemSet.StartMode.MergeMode_2019929_FTWPCBA || StartModee == Common.SystemSet.StartMode.MergeMode_20191222MergeCAP)
            {
                // GetFixtureID converts the fixture's ID into the value passed to
                // UpdteTSCIsUpload.
                int iFixtureId = GetFixtureID(fix.FixtureID);
                _iFactory.UpdteTSCIsUpload(iFixtureId, 2);
                LogFile.LogHit(string.Format("更新sc_barcode_table字段IsUpload值为:{0}", 2));
            }

            // The timer restarts here, so the upload-flag update above is not counted in the
            // elapsed time.
            dtGetStaTime = DateTime.Now;

            // If the step remark carries NoGetTestResult, the tray is handled without any result
            // lookup and nothing further in this method runs.
            if (GetStepRemark(fix))
            {
                //获取到stepRemark包数据中存在NoGetTestResult关键字，盲扎处理
                NoGetTestResult(ref fix);
                return;
            }

            SendTip(fix.FixtureID, Leaver.Form, Common.Resource.Resource.IFactory0Send85);


            // Locks on this instance so that only one fixture at a time runs the result request
            // sequence, which may sleep for minutes.
            lock (this)
            {
                //调用BIS返回结果数据
                bFindFlg = DisposeResultFromIFactory(fix, ref dictTestResult);
            }


            SendTip(fix.FixtureID, Leaver.Form, Common.Resource.Resource.IFactory0Send86);

            //计算用时 
            TimeSpan ts = DateTime.Now - dtGetStaTime;
            // Elapsed time in milliseconds, compared below with GetResultTimeOut given in seconds.
            double totalMM = ts.TotalMilliseconds;

            //必须成功找到
            if (false == bFindFlg)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send87);
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                bAllNGFlag = true;
            }

            if (string.IsNullOrWhiteSpace(_config.GetResultTimeOut))
            {
                // The default of 600 s is written back into _config for later calls.
                _config.GetResultTimeOut = "600";
            }


            // Elapsed time includes the retry sleeps in DisposeResultFromIFactory. With the
            // default 600 s timeout and the 60 s defaults this is rarely reached, but long
            // intervals or a high retry count can push it over.
            if (totalMM > double.Parse(_config.GetResultTimeOut) * 1000)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send88);
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                bAllNGFlag = true;
            }
            else if (dictTestResult.Count == 0)
            {
                // An empty result set gets its own error and is treated as all-NG.
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send89);
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                bAllNGFlag = true;
            }
            else
            {
                // isValidTestResult depends only on the timeout and the result count. It can
                // therefore be true even when a failed first lookup has already forced all-NG.
                isValidTestResult = true;
            }

            if (bAllNGFlag)
            {
                // The new list is discarded at once. listBarcode refers to the fixture's own list.
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                listBarcode = fix.ListBarcode;
                for (var i = 0; i < listBarcode.Count(); i++)
                {
                    // In the all-NG path each barcode gets -1 on a 1-based channel number that
                    // matches its position in the list.
                    FormationResult temp = new FormationResult();
                    temp.ChlNo = i + 1;
                    temp.strBarcode = listBarcode[i].Barcode;
                    temp.TestResult = -1;
                    fix.ListTestResult.Add(temp);

                }

                fix.SendAllNGFlag = true;
            }
            else
            {
                List<BarcodeDefine> lstCopyBarcode = new List<BarcodeDefine>();
                // lstCopyBarcode is the same list object as fix.ListBarcode, so the FormResult
                // values written below change the fixture's barcodes.
                lstCopyBarcode = fix.ListBarcode;

                for (int i = 0; i < lstCopyBarcode.Count; i++)
                {
                    // Every channel starts at "-1" so that a barcode the server did not return
                    // counts as NG below.
                    lstCopyBarcode[i].FormResult = "-1";
                }

                //form中有条码包含在返回的条码中
                for (int i = 0; i < lstCopyBarcode.Count; i++)
                {
                    foreach (var item in dictTestResult.Keys)
                    {
                        // Matching is by substring: a returned key that is contained in a longer
                        // scanned barcode matches it. When several keys match, the last one
                        // enumerated wins.
                        if (-1 != lstCopyBarcode[i].Barcode.IndexOf(item))
                        {
                            lstCopyBarcode[i].FormResult = dictTestResult[item];
                        }
                    }
                }

                // Counts channels whose result is not "0", for the whole-tray threshold below.
                int iNGNum = 0;

                //当NG大于某一阀值的时候，认为都是NG
                for (int i = 0; i < lstCopyBarcode.Count; i++)
                {
                    // Anything other than "0" counts as NG, including "-1" from a missing result.
                    // For example, with MinNGCountToAllNG 5 and 5 non-"0" channels, the whole tray
                    // is sent as NG.
                    if ("0" != lstCopyBarcode[i].FormResult)
                    {
                        iNGNum++;
                    }

                    FormationResult temp = new FormationResult();
                    temp.strBarcode = lstCopyBarcode[i].Barcode;
                    temp.ChlNo = i + 1;

                    // int.Parse throws on a non-numeric result string, and this method has no
                    // try/catch of its own.
                    temp.TestResult = int.Parse(lstCopyBarcode[i].FormResult);

                    // Results are added in barcode order, one per barcode, with ChlNo equal to the
                    // position plus one.
                    fix.ListTestResult.Add(temp);
                }

                // A threshold of 0 turns this whole-tray rule off.
                if (iNGNum >= _config.MinNGCountToAllNG && _config.MinNGCountToAllNG != 0)
                {
                    // The message reports the NG count next to the threshold. Per-channel results
                    // are kept as they are; only SendAllNGFlag changes.
                    fix.Errorr = string.Format(Common.Resource.Resource2.IFactory2Send19, iNGNum, _config.MinNGCountToAllNG);
                    SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                    fix.SendAllNGFlag = true;
                }
            }

            // Only entries with a non-blank barcode appear in the log and the tip. strValue holds
            // just the result codes, for example "0,1,-1,".
            string strTest = "";
            string strValue = "";
            foreach (var item in fix.ListTestResult)
            {
                if (!string.IsNullOrWhiteSpace(item.strBarcode))
                {
                    strTest += string.Format("{0}: {1}_{2}", item.ChlNo, item.strBarcode, item.TestResult);
                    strTest += ",";
                    strValue += item.TestResult.ToString();
                    strValue += ",";

                }
            }

            LogFile.LogHit(string.Format("夹具 {0} 从IFactory获取的测试结果为：{1}", fix.FixtureID, strTest));

            SendTip(fix.FixtureID, Leaver.Form, string.Format(Common.Resource.Resource1.IFactory1Send59, strValue));

            // The completion tip is shown whenever the result set was valid, even if the NG
            // threshold above marked the tray all-NG.
            if (isValidTestResult)
            {
                SendTip(fix.FixtureID, Leaver.Form, Common.Resource.Resource.IFactory0Send90);
            }
        }


        #region  从中间件获取工艺文件的路径
        /// <summary>
        /// Finds the folder the fixture's step file comes from. Debug mode uses local step folders
        /// and other modes ask GetSchedultPathMqtt. It returns false when no path is found or an
        /// exception occurs, and on success strPath holds the folder.
        /// </summary>
        private bool GetProcessFilePathFromIFactory(FixtureStatus fix, ref string strPath)
        {
            try
            {
                //若从BIS中读取条码失败，需要本地配表重新读取条码
                if (fix.ListBarcode.Count == 0)
                {
                    // With no barcodes, barcodes are reloaded from the local CSV form file before
                    // the path lookup.
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send91);
                    SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

                    // The CSV section is chosen by the tag "Fixture" plus the fixture ID, for
                    // example "Fixture2".
                    string strTag = "Fixture" + fix.FixtureID.ToString();
                    string strFormName = this.DefaultFormPath + fix.FormationName;

                    // BarcodeCountEachUnit sets how many barcodes are read from the form. The
                    // loaded list replaces fix.ListBarcode.
                    listBarcode = BarcodeFile.LoadBarcode(Common.SystemSet.BarcodeFileType.CSV, strFormName, strTag, (int)this.BarcodeCountEachUnit, false);

                    fix.ListBarcode = listBarcode;
                }

                if (Config.DebugMode)
                {

                    // strInfo is filled with the reason text when a local folder cannot be used.
                    string strInfo = string.Empty;  //测试人员不提醒  调机人员需要提醒 增加调机提醒信息

                    SendTip(fix.FixtureID, Leaver.Step, string.Format(Common.Resource.Resource.IFactory0Send92));

                    // In group mode the configured StepFolder itself is the path, and it must
                    // exist.
                    if (Config.IsGroup) //使用组模式
                    {
                        if (!Directory.Exists(Config.StepFolder))
                        {
                            strInfo = string.Format(Common.Resource.Resource1.IFactory1Send16, Config.StepFolder);
                            SendTip(fix.FixtureID, Leaver.E, string.Format(Common.Resource.Resource.IFactory0Send93, strInfo));
                            return false;
                        }
                        strPath = Config.StepFolder;
                    }
                    else
                    {

                        // GetLocalStepFilePath receives strInfo by ref, which lets it report why
                        // no file was found.
                        strPath = GetLocalStepFilePath(fix, Config.StepFolder, ref strInfo);
                        // In non-group mode the folder holding the located step file is used, not
                        // the file itself.
                        strPath = Path.GetDirectoryName(strPath);
                    }

                    // The tip is shown only when strInfo has a message; the empty path still fails
                    // below.
                    if (string.IsNullOrWhiteSpace(strPath) && !string.IsNullOrWhiteSpace(strInfo))  //底层未配置文件夹
                    {
                        SendTip(fix.FixtureID, Leaver.E, string.Format(Common.Resource.Resource.IFactory0Send93, strInfo));
                    }
                }
                else
                {
                    // Uses the same lock as the result request, so path and result requests for
                    // different fixtures do not overlap.
                    lock (this)
                    {
                        strPath = GetSchedultPathMqtt(fix);

                    }
                }

                // This check covers both the debug and the service branch. An empty path fails
                // with the generic error.
                if (string.IsNullOrWhiteSpace(strPath))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send94);
                    SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                    LogFile.LogErr(fix.Errorr);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including failures while reloading barcodes, return false with a
                // resource message and the logged exception.
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send95);
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }
        #endregion

        #region  从中间件获取复测条码标记
        /// <summary>
        /// 根据节点获取条码复测标记
        /// </summary>
        private int GetRetestMarkingFromBIS(string strBarcode, FixtureStatus fix)
        {
            // Returns 1 for retest material, 0 for normal material, and -1 for an empty barcode or
            // an exception. In non-debug mode, a recognised marker also sets fix.FormOrCap.
            try
            {
                //检查条码
                if (string.IsNullOrWhiteSpace(strBarcode))
                {
                    LogFile.LogErr(String.Format("调BIS获取Marking的接口提供的条码为空"));
                    return -1;
                }

                DTS.AutoLine m_autoLine = new DTS.AutoLine();
                string strRetestMarker = string.Empty;

                // The debug rule looks only at the barcode prefix, and fix.FormOrCap is left
                // unchanged.
                if (_config.DebugMode)
                {
                    // Substring(0, 3) throws for barcodes shorter than 3 characters; the catch
                    // returns -1.
                    if (strBarcode.Substring(0, 3) == "M91")
                    {
                        LogFile.LogHit("调试模拟模式：条码前3位为'M91',认为是复测料");
                        return 1;
                    }
                    else
                    {
                        LogFile.LogHit("调试模拟模式：条码前3位不为'M91',认为是正常料");
                        return 0;
                    }
                }

                // A new client is created for each barcode queried.
                strRetestMarker = m_autoLine.GetMarking(strBarcode);
                LogFile.LogHit(String.Format("调用BIS接口GetMarking,获取条码：{0} 的标记为: {1}", strBarcode, strRetestMarker));

                //检查接口返回值
                if (!string.IsNullOrWhiteSpace(strRetestMarker) && strRetestMarker.IndexOf("GF023N") != -1)
                {
                    // This marker selects FormOrCap 1. The next one selects 2. Both count as
                    // retest.
                    fix.FormOrCap = 1;
                    return 1;
                }
                else if (!string.IsNullOrWhiteSpace(strRetestMarker) && strRetestMarker.IndexOf("GF032N") != -1)
                {
                    fix.FormOrCap = 2;
                    return 1;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return -1;
            }

            // Any other reply, including a blank one, counts as normal material and leaves
            // FormOrCap unchanged.
            return 0;
        }
        #endregion

        #region  自动查找文件夹函数

        /// <summary>
        /// Narrows strPath to the subfolder whose name contains "MI-" plus the barcode prefix. It
        /// returns false if there are no barcodes, no folder matches, or an exception occurs.
        /// </summary>
        private bool AutoFindStepFolder(ref string strPath, FixtureStatus Fixt)
        {
            try
            {
                string strTypeNo = string.Empty;

                // The starting path is kept so that a later comparison can tell whether a match
                // changed strPath.
                string source = strPath;

                // No barcodes means no type prefix can be taken, so the search is not run.
                if (Fixt.ListBarcode.Count == 0)
                {
                    SendTip(Fixt.FixtureID, Leaver.Step, Common.Resource.Resource.IFactory0Send47);
                    return false;
                }

                foreach (var item in Fixt.ListBarcode)
                {
                    if (!String.IsNullOrWhiteSpace(item.Barcode))
                    {
                        // The type folder is "MI-" plus the first three characters of the first
                        // non-blank barcode. If every barcode is blank, strTypeNo stays empty,
                        // IndexOf("") matches the first subfolder, and that subfolder is used.
                        strTypeNo = "MI-" + item.Barcode.Substring(0, 3);
                        break;
                    }
                }

                // Only the direct subfolders of the source are searched, not deeper levels.
                DirectoryInfo m_path = new DirectoryInfo(source);

                var dirs = m_path.GetDirectories();

                foreach (var item in dirs)
                {
                    // string.IndexOf(string) is case-sensitive. For example, barcode "ABC123"
                    // builds "MI-ABC", which matches a folder named "X_MI-ABC_1" but not
                    // "x_mi-abc_1". The first match in GetDirectories order is taken.
                    if (item.Name.IndexOf(strTypeNo) != -1)
                    {
                        strPath = item.FullName;
                        break;
                    }
                }

                // An unchanged path means no matching subfolder was found.
                if (source.Equals(strPath))
                {
                    // The tip names both the searched path and the type folder that was expected.
                    SendTip(Fixt.FixtureID, Leaver.E, "路径" + strPath + "中不存在" + strTypeNo + "文件夹");
                    return false;
                }

                LogFile.LogHit(String.Format("源路径:{0},目标路径:{1}", source, strPath));

            }
            catch (Exception e)
            {
                // Exceptions, such as a missing source folder, are logged and the method returns
                // false.
                LogFile.LogErr(e.ToString());
                return false;
            }

            return true;
        }

        #endregion

        #region  Step文件夹增加Rest目录
        /// <summary>
        /// Moves strPath into the first subfolder containing "RETEST" when the fixture is marked
        /// Retest. Otherwise the path is left as it is and the method returns true.
        /// </summary>
        private bool StepFolderAddRest(ref string strPath, FixtureStatus Fixt)
        {
            try
            {
                string source = strPath;
                //对Retest进行判断
                if (Fixt.Retest)
                {
                    // Only the direct subfolders of the current path are searched.
                    DirectoryInfo m_path = new DirectoryInfo(source);

                    var dirs = m_path.GetDirectories();

                    foreach (var item in dirs)
                    {
                        string strRetestName = item.Name.ToUpper();

                        // The first subfolder whose name contains "RETEST", ignoring case, is
                        // taken; the order depends on GetDirectories.
                        if (strRetestName.IndexOf("RETEST") != -1)
                        {
                            strPath = item.FullName;
                            break;
                        }
                    }

                    // An unchanged path means no RETEST subfolder exists, which is an error only
                    // for retest fixtures.
                    if (source == strPath)
                    {
                        LogFile.LogErr(String.Format(Common.Resource.Resource1.IFactory1Send18, source));
                        return false;
                    }
                }
                // Logged for every call, including the non-retest case where source and target are
                // the same.
                LogFile.LogHit(String.Format("源路径:{0},目标路径:{1}", source, strPath));
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());

                return false;
            }

            return true;
        }
        #endregion

        #region  当使用整组容量AG添加Spotcheck子目录
        /// <summary>
        /// Moves strPath into a SPOTCHECK subfolder only when FormOrCap is 2 and StepAGTestType is
        /// 1. In every other case strPath is returned unchanged with true.
        /// </summary>
        private bool StepWholeAGAddSpotcheck(ref string strPath, FixtureStatus fix)
        {
            try
            {
                string source = strPath;

                //当step启动时候的形容 才判断
                if (fix.FormOrCap == 2 && fix.StepAGTestType == 1)
                {
                    DirectoryInfo m_path = new DirectoryInfo(source);

                    var dirs = m_path.GetDirectories();

                    foreach (var item in dirs)
                    {
                        string strRetestName = item.Name.ToUpper();

                        // The match ignores case because the name is upper-cased first. The first
                        // match in GetDirectories order is used.
                        if (strRetestName.IndexOf("SPOTCHECK") != -1)
                        {
                            strPath = item.FullName;
                            break;
                        }
                    }

                    // An unchanged path in this case means the required SPOTCHECK folder is
                    // missing, so the method fails.
                    if (source == strPath)
                    {
                        LogFile.LogErr(String.Format("路径{0}中不存在SPOTCHECK子文件夹!!!", source));
                        return false;
                    }
                }

                // Logged whether or not the spotcheck condition applied.
                LogFile.LogHit(String.Format("源路径:{0},目标路径:{1}", source, strPath));
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());

                return false;
            }

            return true;
        }
        #endregion

        #region 模拟结果

        /// <summary>
        /// Builds a result for every barcode without asking any service, reloading barcodes from
        /// the CSV form first when the fixture has none.
        /// </summary>
        private void SimulateResult(FixtureStatus fix)
        {
            string strOUT = "";
            string strValue = "";

            SendTip(fix.FixtureID, Leaver.Form, Common.Resource.Resource.IFactory0Send96);
            fix.ListTestResult = new List<FormationResult>();

            // Uses the same CSV reload as the step-path lookup, keyed by the "Fixture" tag and the
            // form name.
            if (fix.ListBarcode.Count == 0)
            {
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                string strTag = "Fixture" + fix.FixtureID.ToString();
                string strFormName = this.DefaultFormPath + fix.FormationName;
                listBarcode = BarcodeFile.LoadBarcode(Common.SystemSet.BarcodeFileType.CSV, strFormName, strTag, (int)this.BarcodeCountEachUnit, false);
                fix.ListBarcode = listBarcode;
            }

            // One result per barcode, numbered from 1 in list order. Blank barcodes still get an
            // entry.
            for (int i = 0; i < fix.ListBarcode.Count; i++)
            {
                FormationResult temp = new FormationResult();
                temp.ChlNo = i + 1;
                temp.strBarcode = fix.ListBarcode[i].Barcode;
                // Simulated results mark every channel as 1, unlike the "0" results debug mode
                // fills in during BIS calls.
                temp.TestResult = 1;
                fix.ListTestResult.Add(temp);
                strOUT += string.Format("{0}: {1}_{2}", i + 1, fix.ListBarcode[i].Barcode, 1);
                strOUT += ",";
                strValue += temp.TestResult.ToString();
                strValue += ",";
            }

            LogFile.LogHit(string.Format("夹具 {0} 模拟的化成结果为：{1}", fix.FixtureID, strOUT));

            // The tip lists only the result codes, for example "1,1,1,".
            SendTip(fix.FixtureID, Leaver.Form, string.Format(Common.Resource.Resource1.IFactory1Send60, strValue));
            SendTip(fix.FixtureID, Leaver.Form, Common.Resource.Resource.IFactory0Send97);

        }
        #endregion




    }
    public partial class AutoLine
    {
        /// <summary>
        /// Reorders barcodes so that output position i holds the barcode at DicRealChlMap[i+1]-1,
        /// which is the cell on real channel i+1. For example, a map entry 1→3 puts listBarcode[2]
        /// first. A missing map entry fails the whole mapping.
        /// </summary>
        private bool GetMapChlBarcode(int iFixtId, ref List<BarcodeDefine> listBarcode)
        {
            try
            {
                // The number of configured channels for this fixture sets the output length,
                // whatever the number of scanned barcodes.
                List<FixtureConfig> lsChs = _config.GetChlConfig(iFixtId - 1);
                List<BarcodeDefine> listTampp = new List<BarcodeDefine>();
                List<BarcodeDefine> listOut = new List<BarcodeDefine>();

                // The input is copied into a separate list, so the caller's list can be replaced
                // at the end without affecting the lookups.
                listTampp.AddRange(listBarcode);
                for (int i = 0; i < lsChs.Count; i++)
                {
                    int index = 0;

                    // The map is keyed by 1-based channel number and is shared by all fixtures;
                    // iFixtId is not part of the lookup.
                    if (_config.DicRealChlMap.ContainsKey(i + 1))
                    {
                        index = _config.DicRealChlMap[i + 1] - 1;//电芯的索引对应实际的通道序号
                    }
                    else
                    {
                        string strInfo = string.Format("缺少夹具{0}通道序号{1}的电芯条码!!!", iFixtId, i + 1);
                        LogFile.LogHit(strInfo);
                        SendTip(iFixtId, Leaver.E, strInfo);
                        return false;
                    }

                    // A mapped index past the scanned list yields an empty barcode, so the output
                    // always has one entry per configured channel.
                    if (index < listTampp.Count)
                    {
                        // The same BarcodeDefine objects are placed in the output, so two channels
                        // mapped to one index share one object.
                        listOut.Add(listTampp[index]);
                    }
                    else
                    {
                        BarcodeDefine barcode = new BarcodeDefine();
                        barcode.Barcode = "";
                        listOut.Add(barcode);
                    }

                }

                // The caller's reference is replaced only after every channel is mapped. A failure
                // part-way leaves the original list untouched.
                listBarcode = listOut;

                return true;
            }
            catch (Exception e)
            {
                // Any exception is logged and shown as a tip with its full text, and the caller's
                // list is left unchanged.
                LogFile.LogErr(e.ToString());
                SendTip(iFixtId, Leaver.E, string.Format("GetMapChlBarcode异常：{0}", e.ToString()));
                return false;
            }




        }
    }
}
