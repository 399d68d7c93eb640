/*
 * Fetches per-cell test results from the BIS test-result service for a fixture, applies retry and
 * consistency rules to them, and maps them onto the fixture's channels as FormationResult entries.
 * GetResultFromBIS picks a path from the configured interface type. GetTestResultFromBisPief is
 * the shared call that either talks to the ComATLPIEF object or builds a debug reply, then parses
 * it. The FTW and MiniCell paths each map barcodes to channels by substring match, fill
 * fix.ListTestResult, and may set fix.SendAllNGFlag. Retry timing is stored in fix.BisTime, and
 * the previous FTW read is kept in fix.dictBisTestResultContrast. Helpers cover step-file lookup,
 * forced retest login, BIS version checks and skipping fully excluded floors.
 */
using BatMes.Service.SDK;
using Common;
using Common.Resource;
using Bramedor.BTS.Service;
using Network;
using Newtonsoft.Json;
using NPOI.SS.Formula.Functions;
using NPOI.XSSF.UserModel;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Forms;
using ZwjList;
using Thread = System.Threading.Thread;
using Upgrade;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 获取某步某工步最后一步
        /// </summary>
        /// <param name="ndc">NDC文件</param>
        /// <param name="bStepBad">该步是否为错误步</param>
        /// <returns></returns>
        public uint GetLastStepID(Common.Ndc.NdcFile ndc, ref bool bStepBad)
        {
            // Stays 0 when the file has no data or no record passes IsOK, so callers cannot tell
            // an empty file apart from a step ID of 0.
            uint iStepID = 0;

            try
            {
                if (ndc.DataCount((0), 0, 0, 0) == 0)
                {
                    return iStepID;
                }
                // Walks backwards and seeks record i + 1, so with 5 records it tries 5, 4, 3, 2 in
                // turn; record 1 is never examined because the loop stops at i > 0.
                for (uint i = ndc.DataCount((0), 0, 0, 0) - 1; i > 0; i--)
                {
                    ndc.Seek((0), i + 1, 0, 0);

                    // The first readable record from the end decides the result, and both branches
                    // break, so at most one step is reported.
                    if (ndc.IsOK())
                    {
                        iStepID = ndc.StepID();

                        WorkType.type type = WorkType.ToType(ndc.WorkType());
                        if (WorkType.type.end == type ||
							WorkType.type.err == type)
                        {
                            // An end or error work type on the last readable record marks the step
                            // as bad through the ref flag; the flag is never reset to false here,
                            // so the caller must initialise it.
                            bStepBad = true;
                            break;
                        }

                        break;
                    }
                }
                return iStepID;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the step ID found so far is returned, which is 0 if
                // the failure came before a record was read.
                LogFile.LogErr(string.Format("函数GetLastStepID异常消息：{0}", ex.ToString()));
                return iStepID;
            }
        }

        /// <summary>
        /// 获取夹具绑定的条码
        /// </summary>
        /// <returns></returns>
        public List<string> GetFixBarcode(FixtureStatus fix)
        {
            List<string> lis = new List<string>();
            string csvName = SetBarcodeFileName(fix);
            // The barcode file is found by prefix with a wildcard suffix; the name returned is
            // then used without its extension to build the full .csv path.
            csvName = FindFile.FindOneFile(_config.BarcodeFolder, csvName + "_*");
            CsvStreamReader PlanTableCSV = new CsvStreamReader(_config.BarcodeFolder + "\\" + csvName + ".csv");            
            if (PlanTableCSV.ColCount < 2)
                throw new Exception("csv column count error");
            string[] strFixBarcode = { "Fix_Barcode" };
            int iFix_Barcode = -1;
            // The CSV reader is indexed 1-based as [row, column], with row 1 holding the headers;
            // if several headers match, the last one wins.
            for (int i = 1; i < PlanTableCSV.ColCount + 1; i++)
            {
                string strFieldName = PlanTableCSV[1, i];
                if (JudgeColomnText(strFixBarcode, strFieldName))
                    iFix_Barcode = i;
            }
          

            // Data rows start at row 2, below the header row.
            for (int row = 2; row <= PlanTableCSV.RowCount; row++)
            {              
                lis.Add(PlanTableCSV[row, iFix_Barcode]);
            }
            // Distinct keeps the first occurrence of each barcode in file order, so a barcode on
            // several rows is returned once.
            lis = lis.Distinct().ToList();
            return lis;


        }

        private bool JudgeColomnText(string[] sColomnText, string sText)
        {
            bool bRtn = false;
            for (int i = 0; i < sColomnText.Count(); i++)
            {
                // The comparison upper-cases both sides, so "fix_barcode" matches "Fix_Barcode".
                if (sColomnText[i].ToUpper() == sText.ToUpper())
                {
                    bRtn = true;
                    break;
                }
            }
            return bRtn;
        }


        public void SendMarkingToBis(Dictionary<string, List<string>> dicBarCode)
        {
            try
            {
                // Markings are only sent in FTW start mode; every other mode returns at once.
                if (StartModee
                    != SystemSet.StartMode.FTW)
                {
                    return;
                }
                // Needs both the configuration switch and at least one entry; an empty dictionary
                // sends nothing and logs nothing.
                if (_config.IsSendpMarking
                    && dicBarCode.Count != 0)
                {
                    LogFile.LogHit("向BIS上抛Marking：" + _config.DicSendMarking.FirstOrDefault().Value + "的电芯为" + JsonConvert.SerializeObject(dicBarCode));

                    // Each dictionary key is the marking and its value is the list of cell IDs it
                    // applies to, so one SetMarking call is made per marking.
                    foreach (var item in dicBarCode)
                    {

                        string[] CelIDs = item.Value.ToArray();
                        new DTS.AutoLine().SetMarking(CelIDs, item.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendMarkingToBis()" + ex.ToString());
            }

        }

        public double GetPress(long dValue)
        {
            // The 64 bits of the long are reinterpreted as an IEEE 754 double, not converted
            // numerically, and then divided by 10; a long holding the bit pattern of 25.0 yields
            // 2.5.
            byte[] byteData = BitConverter.GetBytes(dValue);
            double dPress = BitConverter.ToDouble(byteData, 0) / 10;
            return dPress;
        }

        private bool GetTestResultFromBisPief(ref ComATLPIEF BisIPIEF, FixtureStatus fix, 
            ref Dictionary<string, string> dictResult, ref bool bGroup)
        {
            try
            {
                string rtn = string.Empty;

                List<string> lstBarcode = new List<string>();



                LogFile.LogHit("<==GetResultFromBIS() 调用BIS接口GetResult获取结果 开始");
                lstBarcode = GetResultBarcode(fix);
                // In debug mode a simulated reply replaces the real interface call; both produce
                // the raw string that AnalysisPiefBaseResult parses into dictResult and bGroup.
                if (Config.DebugMode)
                {
                    rtn = GetDebugModeBisPIEFGetResult(fix, lstBarcode);
                }
                else
                {
                    // BisIPIEF is passed by ref so the caller's field can receive an interface
                    // object created during the call.
                    rtn = GetPIEFGetResult(ref BisIPIEF, fix, lstBarcode);
                }
                
                bool res = AnalysisPiefBaseResult(fix, ref dictResult, rtn, ref bGroup);
                LogFile.LogHit("<==GetResultFromBIS() 调用BIS接口GetResult获取结果 结束");
                return res;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the operator as an error tip and reported as failure;
                // dictResult is left as it was before the exception.
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, string.Format(Resource1.MinCell3521Send6, ex.ToString()));
                return false;
            }
        }

        public bool GetResultFromBIS(FixtureStatus fix)
        {
            // With the 14-interface path the outcome is not checked, so this branch always reports
            // success.
            if (_config.BISInterface == MiniCellConfig.BISInterfaceType._14Interface)
            {
                LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromBIS()");
                GetTestResultFromBIS(fix);
            }
            else if (_config.BISInterface == MiniCellConfig.BISInterfaceType.PIEF
                || _config.BISInterface == MiniCellConfig.BISInterfaceType.FTPCSV)
            {
                LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromBisPief()");
                // PIEF and FTPCSV share one path; a failure is passed on to the caller, which is
                // expected to retry later.
                bool bOk = GetTestResultNewFromBis(fix);
                if (bOk == false)
                    return false;
            }
            else if (_config.BISInterface == MiniCellConfig.BISInterfaceType.SQL)
            {
                LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromBisPief()");
                bool bRes = GetResultFromSql(fix);
                if (bRes == false)
                    return false;
            }
            else
            {
                // An unrecognised interface type only logs a prompt to choose a scheme and still
                // returns true.
                LogFile.LogHit("<==GetResultFromBIS() 请在BIS配置界面选择化成/容量方案");
            }
            return true;
        }

        private bool GetTestResultNewFromBis(FixtureStatus fix)
        {
            if (GetTestResultFromPIEF(fix) == false)
            {
                // On failure the operator is told how long until the next attempt, using the
                // interval stored in fix.BisTime.
                PrintTimeInterval(fix);
                 

                return false;
            }
            return true;
        }

        private bool GetTestResultNewFromBisFTW(FixtureStatus fix)
        {
            // The result list is rebuilt on every attempt, so each call that returns true leaves
            // only one merged set of channel results.
            fix.ListTestResult = new List<FormationResult>(); 
            // The attempt counter lives on the fixture and persists across calls; nothing here
            // resets it.
            fix.GetBisTestResultCount++;
            SendTip(fix.FixtureID, Common.Log.Leaver.Nm, Common.Resource.Resource.MinCell3520Send10
                + string.Format(" 第{0}次", fix.GetBisTestResultCount));
            int iMaxGet = 8;
            // A limit that cannot be parsed falls back to 8 attempts.
            if (!int.TryParse(_config.BisRequestMaxCnt, out iMaxGet))
                iMaxGet = 8;
            // Once attempts pass the limit no further requests are made: the last stored read is
            // used, or, if none was stored, every channel is marked -3, and either way true ends
            // the retry cycle.
            if (fix.GetBisTestResultCount > iMaxGet)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, string.Format("准备从BIS获取测试结果时,检测到已超过获取次数:{0}次上限,程序不再进行获取,使用上轮获取到测试结果", iMaxGet));
                if (fix.dictBisTestResultContrast.Count == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Es, "检测到上轮获取的测试结果个数为0,客户端自主判定为全部通道NG -3");
                    AllChlNG(fix);                   
                    return true;
                }
                MergeTestResult(fix, fix.dictBisTestResultContrast);
                PrintTestResult(fix);

                return true;
            }
#region  检测是否是 化成 和 容量 工序 
            string processFname = string.Empty;
            // The step-file dictionary is keyed by the zero-based fixture index; with no entry the
            // attempt fails and the next try is scheduled at the 60 s interval.
            if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1) == true)
            {
                processFname = fix.DictStepFile[fix.FixtureID - 1].Substring(0, 2);
            }
            else
            {
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send49);
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                return false;
            }
           
#endregion
            SendTip(fix.FixtureID, Common.Log.Leaver.Nm, Common.Resource.Resource.MinCell3520Send16);
            // Barcodes are refreshed before asking BIS, because the result keys are matched
            // against fix.ListBarcode.
            if (RepeatGetBarcode(ref fix) == false)
            {
                fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                return false;
            }
            Dictionary<string, string> dictTestResultTmp = new Dictionary<string, string>();
            bool bGroup = false;
            if (GetTestResultFromBisPief(ref m_BisIPIEF, fix, ref dictTestResultTmp, ref bGroup) == false)
            {
                fix.Errorr = string.Format("调用bis接口,从bis获取结果失败");
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                return false;
            }
            if (dictTestResultTmp.Count == 0)
            {
                fix.Errorr = string.Format("从bis获取结果个数为0");
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                return false;
            }
            // Counts cells whose BIS value is "-1", the value this code handles as not yet
            // available.
            int iNeg = 0;
            foreach (var item in dictTestResultTmp)
            {
                if (item.Value == "-1")
                    iNeg++;
            }

            // If every cell is -1, the results are still merged and stored for comparison with the
            // next attempt, but the attempt fails with the longer 60 s interval.
            if (iNeg == dictTestResultTmp.Count)
            {
                MergeTestResult(fix, dictTestResultTmp);
                PrintTestResult(fix);
                fix.dictBisTestResultContrast = dictTestResultTmp;
                fix.Errorr = string.Format("从bis获取的测试结果,都是-1");
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;

                return false;
            }
            // A partial set of -1 values is only a warning; it still takes part in the comparison
            // below.
            if (iNeg != 0)
            {
                fix.Errorr = string.Format("从bis获取的测试结果,含有-1");
                SendTip(fix.FixtureID, Common.Log.Leaver.Wk, fix.Errorr);
            }

            // Success needs two consecutive reads that match exactly: the first read is stored and
            // fails, and the next identical read passes; for example, attempt 1 returns {A:0,B:1},
            // which is stored, and attempt 2 returning the same pairs returns true.
            bool bResult = EqualsBisTestResultContrast(fix.dictBisTestResultContrast, dictTestResultTmp);

            if (bResult == false)
            {          
                MergeTestResult(fix, dictTestResultTmp);
                PrintTestResult(fix);
                fix.dictBisTestResultContrast = dictTestResultTmp;
                SendTip(fix.FixtureID, Common.Log.Leaver.Wk, string.Format("获取次数:{0}，与上一轮获取结果比较，不一致", fix.GetBisTestResultCount));
                // A changed result that still contains -1 waits the longer interval; a changed
                // result with no -1 is retried after the shorter 15 s interval.
                if (iNeg != 0)
                {
                    fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                   
                }
                else
                {
                    fix.BisTime = FixtureStatus.BisTimeInterval.Bis15s;
                   
                }
                return false;
            }
            else
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format("获取次数:{0}，与上一轮获取结果比较，结果一致", fix.GetBisTestResultCount));
            }
            MergeTestResult(fix, dictTestResultTmp);
            PrintTestResult(fix);
            return true;
        }

        private void PrintTimeInterval(FixtureStatus fix)
        {
            // Debug-mode fixtures get no interval tip.
            if(fix.Modee == FixtureStatus.Mode.debug)
            {
               return;
            }
            // Only a tip is sent here; the wait itself is not performed in this method, and the
            // number shown comes from configuration with 60 or 15 as the intended defaults.
            if(fix.BisTime == FixtureStatus.BisTimeInterval.Bis60s)
            {
                int iBisResultTimeInterVal = 60;
                int.TryParse(_config.BisResultTimeInterVal, out iBisResultTimeInterVal);
                SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format(Resource1.GetResultRepeat, iBisResultTimeInterVal));
            }
            else if(fix.BisTime == FixtureStatus.BisTimeInterval.Bis15s)
            {
                int iTmp = 15;
                int.TryParse(_config.BisResultTimeInterVal2, out iTmp);
                SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format(Resource1.GetResultRepeat, iTmp));
            }
        }

        private bool MergeTestResult(FixtureStatus fix,Dictionary<string, string> dictTestResultTmp)
        {
            
            // "-2" marks channels whose barcode matched no key in the BIS result; it is the same
            // in every start mode.
            string sRN = "-2";
            if(SystemSet.IsFTW(StartModee))
            {
                sRN = "-2";
            }
            // If the barcode refresh fails, nothing is added to fix.ListTestResult and false is
            // returned.
            if (RepeatGetBarcode(ref fix) == false)
                return false;
            List<BarcodeDefine> lstBarCode1 = new List<BarcodeDefine>();
            lstBarCode1 = fix.ListBarcode;
            
            // Every channel starts at the default so unmatched barcodes keep "-2" even if an
            // earlier call left another value in FormResult.
            for (int i = 0; i < lstBarCode1.Count; i++)
            {
                lstBarCode1[i].FormResult = sRN;
            }
                
            for (int i = 0; i < lstBarCode1.Count; i++)
            {
                foreach (string bar in dictTestResultTmp.Keys)
                {
                    // Matching is by substring: a channel barcode "ABC123" takes the value for key
                    // "C12"; if several keys occur in one barcode, the last key enumerated wins.
                    if(lstBarCode1[i].Barcode.IndexOf(bar) != -1)
                    {
                        lstBarCode1[i].FormResult = dictTestResultTmp[bar];
                    }
                }
            }
            for(int i = 0;i<lstBarCode1.Count;i++)
            {
                FormationResult result = new FormationResult();
                result.strBarcode = lstBarCode1[i].Barcode;
                // Channel numbers are the 1-based position in fix.ListBarcode, so barcode order
                // defines channel order.
                result.ChlNo = i + 1;
                // FormResult values must be integer text; a non-numeric BIS value makes int.Parse
                // throw out of this method.
                result.TestResult = int.Parse(lstBarCode1[i].FormResult);
                // Results are appended, so the caller is responsible for clearing
                // fix.ListTestResult before merging.
                fix.ListTestResult.Add(result);
            }
            return true;
        }

        private void PrintTestResult(FixtureStatus fix)
        {           
             string strTemp = "";
             string strTemp2 = "";
            foreach (FormationResult result in fix.ListTestResult)
            {
                // Channels without a barcode are left out of both summaries, so the channel
                // numbers shown can have gaps.
                if(string.IsNullOrWhiteSpace(result.strBarcode))
                {
                    continue;
                }
                 strTemp += string.Format("{0}: {1}_{2}", result.ChlNo, result.strBarcode,result.TestResult);
                strTemp += ",";

                 strTemp2 += result.TestResult.ToString();
                strTemp2 += ",";
            }
            int iFixID = fix.FixtureID;
            // In FTKJJ mode the log shows the fixture number mapped through GetFTWFixID, while the
            // tip still goes to the local fixture ID.
            if(StartModee == SystemSet.StartMode.FTKJJ)
            {
                iFixID = GetFTWFixID(fix.FixtureID);
            }
            // The wording depends on where results came from: the dispatcher, an iFactory project,
            // or BIS.
            if(StartModee == SystemSet.StartMode.Dispatch)
            {
                LogFile.LogHit(string.Format("夹具 {0} 从调度获取的测试结果为：{1}", iFixID, strTemp));
                SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format("从调度获取的测试结果为：{0}", strTemp2));
            }
            else if(SystemSet.IsIfactoryProj(StartModee))
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format(Resource1.IFactory1Send59, strTemp2));
            }
            else
            {
                LogFile.LogHit(string.Format("夹具 {0} 从BIS获取的测试结果为：{1}", iFixID, strTemp));
                SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format(Resource1.MinCell3521Send7, strTemp2));
            }
        }

        //自主判定为全部通道NG
        private bool AllChlNG(FixtureStatus fix)
        {
            try
            {
                // -3 marks channels judged NG by the client itself; the value is the same in every
                // start mode.
                int iRN = -3;
                if (SystemSet.IsFTW(StartModee))
                {
                    iRN = -3;
                }
                if (RepeatGetBarcode(ref fix) == false)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Es, "获取结果判定为全部通道NG过程中去获取条码时异常");
                    return false;
                }
                List<BarcodeDefine> lstBarCode1 = new List<BarcodeDefine>();
                lstBarCode1 = fix.ListBarcode;
                // One -3 result is appended per barcode, with 1-based channel numbers as in
                // MergeTestResult.
                for (int i = 0; i < lstBarCode1.Count; i++)
                {
                    FormationResult result = new FormationResult();
                    result.ChlNo = i + 1;
                    result.strBarcode = lstBarCode1[i].Barcode;
                    result.TestResult = iRN;
                    fix.ListTestResult.Add(result);
                }
                return true;
            }
            catch(Exception ex)
            {
                LogFile.LogErr("获取结果判定为全部通道NG程序异常：" + ex.ToString());
                return false;
            }
            

        }

        private void ManageNG(FixtureStatus fix)
        {
            // The all-NG rule applies only to FTW start modes.
            if (SystemSet.IsFTW(_sysConfig.sysSet.StartModee))
            {
                int iNum = 0;
                foreach (FormationResult res in fix.ListTestResult)
                {
                    // Any result other than 0 counts towards the NG total.
                    if (res.TestResult != 0)
                        iNum++;
                }
                // A threshold of 0 turns the rule off; with threshold 5, six nonzero results set
                // SendAllNGFlag and report 6 against 5.
                if (iNum >= _config.MinNGCountToAllNG && _config.MinNGCountToAllNG != 0)
                {
                    fix.Errorr = string.Format(Resource2.MinCell3522Send2, iNum, _config.MinNGCountToAllNG);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                    fix.SendAllNGFlag = true;
                }
            }
        }

        /// <summary>
        /// 获取夹具对应的工步文件名
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strStepFileName"></param>
        /// <returns></returns>
        private bool GetStepFileName(FixtureStatus fix,ref string strStepFileName)
        {
            string strStepFileNamePath = string.Empty;
            string strTestID = string.Empty;
            string plc1Mode = string.Empty;
            // A cached entry for the zero-based fixture index is returned without looking at
            // fixture configuration.
            if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
            {
                strStepFileName = fix.DictStepFile[fix.FixtureID-1];
                return true;
            }
            // Otherwise each fixture configuration is asked for its test ID and step and test
            // names; the result depends on those calls having added the entry to DictStepFile,
            // which is checked again below.
            List<FixtureConfig> fixlist = GetlistFixtureConfig(fix.FixtureID - 1);
            foreach (FixtureConfig fixConfig in fixlist)
            {                
                uint ulTestID = GetTestID(fix, fixConfig);
                GetStepNameAndTestName(fix, fixConfig, ulTestID, ref strStepFileNamePath, ref strTestID, ref plc1Mode);

            }

            if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1) == false)
                return false;

            strStepFileName = fix.DictStepFile[fix.FixtureID - 1];
            return true;
        }

        private bool EqualsBisTestResultContrast(Dictionary<string,string>dic1,Dictionary<string,string>dic2)
        {
            // Two dictionaries are equal only if they have the same size and every key of dic2
            // exists in dic1 with the same value; two empty dictionaries compare equal, and an
            // empty stored read never equals a non-empty new one.
            if (dic1.Count != dic2.Count)
                return false;
            foreach (KeyValuePair<string,string> pair in dic2)
            {
                if (dic1.ContainsKey(pair.Key) == false)
                    return false;
                if (dic1[pair.Key] != pair.Value)
                    return false;
            }
            return true;
        }

        private void GetTestResultNewFromBisMini(FixtureStatus fix)
        {
            bool Error = false;
            // The all-NG flag is cleared at the start of each run so only this run can set it.
            fix.SendAllNGFlag = false;
            bool err = false;
            bool bRes = false;
            SendTip(fix.FixtureID, Common.Log.Leaver.Nm, Common.Resource.Resource.MinCell3520Send10);
            Dictionary<string, string> dictResult = new Dictionary<string, string>();
            DateTime dt1 = DateTime.Now;
            DateTime dt2 = DateTime.Now;
            // If CheckBarcode fails, the method returns with fix.ListTestResult left empty and no
            // results logged.
            fix.ListTestResult = new List<FormationResult>();
            CheckFormOrCap(fix);
             if (CheckBarcode(fix) == false)
            {
                return;
            }

            SendTip(fix.FixtureID, Common.Log.Leaver.Nm, Common.Resource.Resource.MinCell3520Send16);
            // The lock on this instance lets only one fixture run the BIS request sequence at a
            // time, including the sleeps between retries inside DisposeResultFromBIS.
            lock (this)
            {
                bRes = DisposeResultFromBIS(fix,ref dictResult);
            }
            SendTip(fix.FixtureID, Common.Log.Leaver.Nm, Common.Resource.Resource.MinCell3520Send17);
            dt2 = DateTime.Now;
            // Elapsed time covers barcode checks and every BIS attempt, sleeps included.
            double ms = (dt2 - dt1).TotalMilliseconds;
            if (!bRes)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send78);
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                Error = true;                
            }
            if (string.IsNullOrWhiteSpace(_config.GetResultTimeOut))
            {
                // A blank timeout is written back into the configuration, so the default persists
                // for later calls.
                _config.GetResultTimeOut = "600000";
            }
            // The configured timeout is multiplied by 1000 before comparison with milliseconds, so
            // it is treated as seconds.
            if (ms > double.Parse(_config.GetResultTimeOut) * 1000)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.MinCell3520Send11);
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                Error = true;
            }
            else if (dictResult.Count == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.MinCell3520Send12);
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                Error = true;
            }
            else
            {
                // err records that the timeout and empty-result checks passed; it is set
                // independently of Error, which may already be true if the BIS call failed.
                err = true;
            }
            // On any error every channel gets a fallback result, 0 in MiniCell modes and -1
            // otherwise, and the fixture is flagged all-NG.
            if (Error)
            {
                
                List<BarcodeDefine> lstBarCode = new List<BarcodeDefine>();
                lstBarCode = fix.ListBarcode;
                for (int i = 0; i < lstBarCode.Count; i++)
                {
                    FormationResult result = new FormationResult();
                    result.ChlNo = i + 1;
                    result.strBarcode = lstBarCode[i].Barcode;
                    if(StartModee == SystemSet.StartMode.MiniCell || StartModee == SystemSet.StartMode.MiniCellJJ
                        || StartModee == SystemSet.StartMode.MiniCellJGBZDC)
                    {
                        result.TestResult = Convert.ToInt32("0");
                    }
                    else
                    {
                        result.TestResult = Convert.ToInt32("-1");
                    }
                    fix.ListTestResult.Add(result);
                }
                fix.SendAllNGFlag = true;
            }

            else
            {

                List<BarcodeDefine> lstBarCode = new List<BarcodeDefine>();
                lstBarCode = fix.ListBarcode;
                List<MesCellTestResult> list = new List<MesCellTestResult>();

                for (int i = 0; i < lstBarCode.Count; i++)
                {                 
                    // Unmatched channels default to "-1" here, unlike "-2" in MergeTestResult.
                    lstBarCode[i].FormResult = "-1";

                }

                for (int i = 0; i < lstBarCode.Count; i++)
                {
                    foreach (string bar in dictResult.Keys)
                    {
                        // Same substring matching as MergeTestResult: a result key anywhere inside
                        // the channel barcode applies, and the last matching key wins.
                        if(lstBarCode[i].Barcode.IndexOf(bar) != -1)
                        {
                            lstBarCode[i].FormResult = dictResult[bar];
                        }
                    }
                }
                
                int iNg = 0;
                for (int i = 0; i < lstBarCode.Count; i++)
                {
                    // In MiniCell modes a BIS value of "0" counts towards the all-NG threshold.
                    if (StartModee == SystemSet.StartMode.MiniCell || StartModee == SystemSet.StartMode.MiniCellJJ
                        || StartModee == SystemSet.StartMode.MiniCellJGBZDC)
                    {
                        if ("0" == lstBarCode[i].FormResult)
                        {
                            iNg++;
                        }
                    }
                    FormationResult result = new FormationResult();
                    result.strBarcode = lstBarCode[i].Barcode;
                    result.ChlNo = i + 1;
                    if (StartModee == SystemSet.StartMode.FTW || StartModee == SystemSet.StartMode.FTWJJ
                        || StartModee == SystemSet.StartMode.FTWJGBZDC)
                    {
                        // FTW modes translate the value through PiefResultProcessing using the
                        // 1-based channel number.
                        string sTestResult = PiefResultProcessing(fix,i+1, lstBarCode[i].FormResult);
                        result.TestResult = int.Parse(sTestResult);
                    }
                    else
                    {
                        // Other modes shift the BIS value up by one, so "0" becomes 1 and "-1"
                        // becomes 0; non-numeric text makes int.Parse throw.
                        result.TestResult = int.Parse(lstBarCode[i].FormResult) + 1;
                    }
                        

                    fix.ListTestResult.Add(result);
                }
                // The threshold counts only MiniCell NGs; 0 turns the rule off.
                if (iNg >= _config.MinNGCountToAllNG && _config.MinNGCountToAllNG != 0)
                {
                    fix.Errorr = string.Format(Resource2.MinCell3522Send2, iNg, _config.MinNGCountToAllNG);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                    fix.SendAllNGFlag = true;
                }
            }
            string strTemp = "";
            string strTemp1 = "";
            foreach (FormationResult result in fix.ListTestResult)
            {
                // Blank barcodes are left out of the log and tip, as in PrintTestResult.
                if (string.IsNullOrWhiteSpace(result.strBarcode) == false)
                {
                    strTemp += string.Format("{0}: {1}_{2}", result.ChlNo, result.strBarcode, result.TestResult);
                    strTemp += ",";

                    strTemp1 += result.TestResult.ToString();
                    strTemp1 += ",";
                }                 
            }
            int iFixID = fix.FixtureID;
            if (StartModee == SystemSet.StartMode.FTKJJ)
            {
                iFixID = GetFTWFixID(fix.FixtureID);
            }
            LogFile.LogHit(string.Format("夹具 {0} 从BIS获取的测试结果为：{1}", iFixID, strTemp));
            SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format(Resource1.MinCell3521Send7, strTemp1));
            if (err)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Nm, Common.Resource.Resource.MinCell3520Send13);
            }
        }

        /// <summary>
        /// 从BIS获取化成结果
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool DisposeResultFromBIS(FixtureStatus fix,ref Dictionary<string,string> dictTestResult)
        {
            bool bRes = false;
            Dictionary<string, string> dictTestResultTmp = new Dictionary<string, string>();
            bool bGroup = false;
            // The attempt number shown starts at 1 for the first request.
            SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format(Resource1.MinCell3521Send8, 1));
            bRes = GetTestResultFromBisPief(ref m_BisIPIEF, fix, ref dictTestResultTmp,ref bGroup);
           
            // Retries happen only when the first read contains at least one -1.
            if (!JudgeTestResultBIS(ref dictTestResultTmp))
            {
                if (string.IsNullOrWhiteSpace(_config.BisRequestMaxCnt))
                {
                    // Blank limits are written back into the configuration: 3 attempts and 60 s
                    // between them.
                    _config.BisRequestMaxCnt = "3";
                }
                if (string.IsNullOrWhiteSpace(_config.BisResultTimeInterVal))
                {
                    _config.BisResultTimeInterVal = "60";
                }
                // iMaxGet counts all attempts, the first request included.
                int iMaxGet = int.Parse(_config.BisRequestMaxCnt);
                Dictionary<string, int> dictReValue = new Dictionary<string, int>();
                // Each barcode's -1 count starts from the first read, 1 if it was -1 and 0
                // otherwise.
                foreach(KeyValuePair<string,string> pair in dictTestResultTmp)
                {
                    if (pair.Value == "-1")
                        dictReValue[pair.Key] = 1;
                    else
                        dictReValue[pair.Key] = 0;
                }
                // There is no early exit when the -1 values clear: the loop always makes every
                // retry up to the limit and only breaks once i exceeds iMaxGet.
                for (int i = 2; ; i++)
                {
                    if (i > iMaxGet)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.MinCell3520Send14);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Es, fix.Errorr);
                        break;
                    }
                    // Only the latest successful attempt's values are kept in dictTestResultTmp.
                    Dictionary<string, string> dictRetry = new Dictionary<string, string>();
                    SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format(Resource1.MinCell3521Send9, _config.BisResultTimeInterVal));
                    // The calling thread sleeps for the configured number of seconds before each
                    // retry.
                    Thread.Sleep(int.Parse(_config.BisResultTimeInterVal) * 1000);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Nm, string.Format(Resource1.MinCell3521Send8, i));
                    // A failed or empty retry is skipped without updating the counts, so the
                    // stored read stays as it was.
                    if (GetTestResultFromBisPief(ref m_BisIPIEF, fix, ref dictRetry, ref bGroup) == false
                        || dictRetry.Count == 0)
                        continue;
                    dictTestResultTmp = dictRetry;
                    foreach(KeyValuePair<string,string> pair in dictTestResultTmp)
                    {
                        if (pair.Value == "-1")
                            dictReValue[pair.Key]++;                   
                    }                    
                }
                // A barcode is forced to -1 only if it was -1 on every attempt; with iMaxGet 3, a
                // barcode that read -1, -1, -1 is set to -1, while one that read -1, 0, -1 keeps
                // its latest value.
                foreach(KeyValuePair < string,int> pair in dictReValue)
                {
                    if (pair.Value == iMaxGet)
                        dictTestResultTmp[pair.Key] = "-1";
                }               
            }
            dictTestResult = dictTestResultTmp;
            // The return value reflects only the first request; a failed first request still
            // returns false even if later retries succeed.
            return bRes;
        }
       
        private bool JudgeTestResultBIS(ref Dictionary<string, string> dictTestResult)
        {
            bool bRes = true;
            int iCount = 0;
            foreach (KeyValuePair<string, string> data in dictTestResult)
            {               
                // One -1 is enough to fail, so the loop stops at the first one; an empty
                // dictionary passes.
                if (data.Value == "-1")
                {
                    iCount++;
                    break;
                }

            }
            if (iCount != 0)
                bRes = false;
            return bRes;
        }
        //PIEF交互结果处理
        public string PiefResultProcessing(FixtureStatus fix,int chlID,string srcResult)
        {
            string result = srcResult;
            try
            {

                // Formation fixtures get the BIS value unchanged; only capacity and soft-start
                // fixtures are remapped.
                if (!IsFormation(fix))//容量或软启动
                {
                    if (IsSoftCapFix(fix))//软启动
                    {
                        // DictNGChlNo is indexed by the zero-based fixture index and holds the
                        // fixture's NG channel numbers.
                        if (fix.DictNGChlNo[fix.FixtureID - 1].Contains(chlID))//判断为NG通道
                        {
                            //去开路通道号
                            if (fix.listNoDataChl.Contains(chlID))
                                result = "-1";
                            else
                                result = "1";//OCV不合格，直接返回
                        }
                        else if (srcResult.Equals("1") || srcResult.Equals("-1"))//返回软启动OK或执行步骤OCV不合格 OCVNG返回1-002  好品1-001
                        {
                            // Both "1" and "-1" from BIS are reported as "2" for soft-start
                            // channels that are not in the NG list.
                            result = "2";
                        }
                    }
                    else if (srcResult.Equals("1"))//返回执行步骤 OCVNG OCVNG返回1-002  好品1-001
                    {
                        // For capacity fixtures only "1" is changed to "2"; every other value
                        // passes through.
                        result = "2";
                    }
                }
                return result;//BIS保存为1  OCV正常2 OCV不正常 -1判片  其他有效值
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PiefResultProcessing() Exception:" + ex.ToString());
                // On an exception the value reached so far is returned, which is srcResult unless
                // a branch had already changed it.
                return result;
            }
        }

        public void GetBISVersion(ref ComATLPIEF BisIPIEF, FixtureStatus fix)
        {           
            string status = string.Empty;
            String sTmp = String.Empty;
            VersionResult vr = null;
            if (Config.DebugMode)
            {
                // Debug mode builds a fixed version reply with no update flag, so no update
                // warning is raised.
                SendTip(fix.FixtureID, Common.Log.Leaver.Wk, Common.Resource.Resource.MinCell3520Send15);
                vr = new VersionResult();
                vr.IsUpdate = false;
                vr.VersionNo = "1.0.0.0";
                vr.FilePatch = "\\...";
                vr.Msg = "调用成功";
                status = vr.ToString();
            }
            else
            {
                // The interface object is created on first use and handed back through ref, so
                // later calls reuse it.
                if (BisIPIEF == null)
                {
                    BisIPIEF = new ComATLPIEF();
                }
               vr = new VersionResult();
                LogFile.LogHit("<==GetBISVersion() 调用GetVersion接口开始");
                status = BisIPIEF.GetVersion();
                // The GetVersion reply is deserialised into a VersionResult with ToStructData.
                vr = (VersionResult)ToStructData<VersionResult>(status);
            }

            // When BIS reports an update, the version number and file path are shown as an
            // error-level log entry.
            if (vr.IsUpdate)
            {
                LogDplHit(fix.FixtureID, Common.Log.Leaver.Es,string.Format(Resource2.Minicell2LogDPT2, vr.VersionNo, vr.FilePatch));
            }

            LogFile.LogHit(string.Format("<==GetBISVersion() 调用GetVersion返回值为:{0}", status));
        }

        /// <summary>
        /// 强制复测
        /// </summary>
        /// <param name="iPos"></param>
        /// <returns></returns>
        public bool CoerceRetest(FixtureStatus fix, int iPos)
        {
            bool bRes = false;           
            string sUser = string.Empty;
            // A negative position refuses the retest at once.
            if (iPos < 0)
                return bRes;
            // Without the retest flag a login thread is started and false is returned, so the
            // caller must call again once the flag has been set; a thread that is still running is
            // not started twice.
            if (fix.IsCoerceRetest == false)
            {
                if (threadLogin == null || threadLogin.IsAlive == false)
                {
                    threadLogin = new Thread(new ParameterizedThreadStart(threadCoerceRetest));
                    RefreshLanguage();
                    // A background thread does not keep the process alive on exit.
                    threadLogin.IsBackground = true;
                    threadLogin.Start(fix);
                }
                return bRes;
            }
            sUser = Client.UserInfo.UserStr;          
            // Any user string containing "admin" is allowed; the retest is granted and that user
            // is then logged out.
            if (sUser.IndexOf("admin") != -1)
            {
                bRes = true;
                SendTip(fix.FixtureID, Common.Log.Leaver.Wk,
                    string.Format("夹具号{0},用户:{1},进行了强制复测功能抓取复测流程", fix.FixtureID, sUser));
                Client.LoginOut();

                SendTip(fix.FixtureID, Common.Log.Leaver.Wk,
                    string.Format("夹具号{0},进行了强制复测,现强制注销用户:{1}", fix.FixtureID, sUser));
            }
            else
            {
                // An empty user name is only written to the log file; no tip is shown.
                if (string.IsNullOrWhiteSpace(sUser))
                {
                    LogFile.LogHit(string.Format("夹具号{0},用户名为空,无法进行强制复测", fix.FixtureID, sUser));
                    return bRes;
                }
                SendTip(fix.FixtureID, Common.Log.Leaver.Es, "非管理员账户,不能进行强制复测!!!");
            }
            return bRes;
        }

        public void threadCoerceRetest(object objfix)
        {
            FixtureStatus fix = objfix as FixtureStatus;
            // Passes the fixture to the AutoLineLoginUser delegate on the login thread.
            AutoLineLoginUser.Invoke(fix);
        }

        //若开始贴码则不能进行强制复测
        public void SetCoerceRetest(ref FixtureStatus fix)
        {
            // Only MiniCell start modes are affected.
            if (StartModee != SystemSet.StartMode.MiniCell && StartModee != SystemSet.StartMode.MiniCellJJ
                && StartModee != SystemSet.StartMode.MiniCellJGBZDC)
                return;
            // Once the fixture has moved past the GetStep stage the retest flag is cleared, so
            // CoerceRetest goes back to asking for a login.
            if (fix.Progres != FixtureStatus.Progress.GetStep)
            {
                fix.IsCoerceRetest = false;
            }
        }

        public void NoExportDataTier(FixtureStatus fix,ref int nFloor, ref int nIndex)
        {
            try {
                // nFloor is zero-based while the stored floor values are 1-based, hence the +1.
                int iFoolNum = nFloor + 1;
                int iFirstFloorNoexistNum = fix.NoExportDataChl.Where(p => p.Value == iFoolNum).Select(p => p.Key).Count();//已经通用部分
                
                int iFirstFloorNoexistNumProVol = fix.NoExportDataChlProVol.Where(p => p.Value == iFoolNum).Select(p => p.Key).Count();//拓判部分

                // When every cell of this floor is excluded in the ProVol set, only nIndex moves
                // on, without recursing.
                if (iFirstFloorNoexistNumProVol == BaseDataFileCellCount)//如果开路层全部剔除，则自动换层 
                {
                    nIndex = nIndex + 1;
                }
                // When every cell of this floor is excluded in the general set, the floor moves up
                // and the next floor is checked recursively; starting at floor 0 with floors 1 and
                // 2 fully excluded, nFloor ends at 2.
                if (iFirstFloorNoexistNum == BaseDataFileCellCount)//如果开路层全部剔除，则自动换层 
                {
                    nFloor = nFloor + 1;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Wk, string.Format(Resource1.NoExportDataTier, nFloor));
                    NoExportDataTier(fix, ref nFloor, ref nIndex);
                }
            }

            catch (Exception ex)
            {
                // An exception is logged and nFloor and nIndex keep whatever values they had
                // reached.
                LogFile.LogErr(string.Format("函数NoExportDataTier异常消息：{0}", ex.ToString()));
            }
        }

    }
}
