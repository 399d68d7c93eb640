using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common.Log;
using static Common.SystemSet;
using WCFManager;
using CommonMySql;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Network;
using BatMes.Service.SDK;
using NPOI.SS.Formula.Functions;
using Interface;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AutoLine.WebReference_complete;
using AutoLine.WebReference_start;
using AutoLine.WebReference_postIC;
using AutoLine.WebReference;
using CATL.MES.CellTest;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 解析文件与MES接口

        #region 上抛MES接口解析的文件结果
        /// <summary>
        /// 解析 文件
        /// </summary>
        /// <param name="fixtureID"></param>
        /// <param name="strFilePath"></param>
        /// <param name="strBackupPath"></param>
        /// <param name="ICResult"></param>
        /// <param name="strMSG"></param>
        /// <param name="exMessage"></param>
        /// <returns></returns>
        private bool AnalysisFormFile_IC(int fixtureID, string strFilePath, string strBackupPath, ref CellICTestParams ICResult, out string strMSG, out string exMessage)
        {
            // Returns true whenever the parser call does not throw. A failure the parser reports
            // only through strMSG, exMessage or the returned object still yields true, so callers
            // must inspect ICResult and the messages. The out strings are set by the parser on the
            // normal path and by the catch block otherwise.
            try
            {
                // Wall-clock timing around the parse only. For example, a begin of 10:00:00.000
                // and an end of 10:00:00.250 logs 250ms against this fixture in the debug log.
                DateTime begin = DateTime.Now;
                ///上抛解析的文件结果
                ICellTestDataInterface Data = new CellTestData();
                // A new CellTestData is created for each call, so no parser object is shared
                // between fixtures. The returned object replaces whatever ICResult referenced
                // before, which is why it is passed by ref.
                ICResult = Data.ParseICLogFile(strFilePath, strBackupPath, out strMSG, out exMessage);
                double dbUseTime = (DateTime.Now - begin).TotalMilliseconds;
                LogFile.LogDebug(string.Format("夹具{0} 调用AnalysisFormFile解析数据文件[{1}]到目标目录[{2}]，耗时: {3}ms", fixtureID, strFilePath, strBackupPath, dbUseTime));
            }
            catch (Exception ex)
            {
                // Short fixed text meant for display, while the full exception text with its stack
                // trace goes into exMessage and the error log.
                strMSG = "调用接口异常";
                exMessage = ex.ToString();
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析 AG 文件
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="AGResult"></param>
        /// <param name="strMSG"></param>
        /// <param name="exMessage"></param>
        /// <returns></returns>
        private bool AnalysisCapFile_AG(string strFilePath, string strBackupPath, int step, ref CellAGTestParams AGResult, out string strMSG, out string exMessage)
        {
            // Same pattern as the IC parse, with step passed straight through to ParseAGLogFile.
            // True means only that no exception escaped; the parser's verdict is in AGResult and
            // strMSG.
            try
            {
                DateTime begin = DateTime.Now;
                ///上抛解析的文件结果
                ICellTestDataInterface Data = new CellTestData();
                AGResult = Data.ParseAGLogFile(strFilePath, strBackupPath, step, out strMSG, out exMessage);
                double dbUseTime = (DateTime.Now - begin).TotalMilliseconds;
                // Logged at hit level rather than debug level, and without a fixture ID, unlike
                // the IC parse.
                LogFile.LogHit(string.Format("调用ParseAGLogFile解析数据文件[{0}]到目标目录[{1}]，耗时: {2}ms", strFilePath, strBackupPath, dbUseTime));
            }
            catch (Exception ex)
            {
                strMSG = "调用接口异常";
                exMessage = ex.ToString();
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析 BG 文件
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="BGResult"></param>
        /// <param name="strMSG"></param>
        /// <param name="exMessage"></param>
        /// <returns></returns>
        private bool AnalysisCapFile_BG(string strFilePath, string strBackupPath, int step, ref CellBGTestParams BGResult, out string strMSG, out string exMessage)
        {
            // Same shape as the AG parse, but it calls ParseBGLogFile and fills a
            // CellBGTestParams. Step is forwarded unchanged.
            try
            {
                DateTime begin = DateTime.Now;
                ///上抛解析的文件结果
                ICellTestDataInterface Data = new CellTestData();
                BGResult = Data.ParseBGLogFile(strFilePath, strBackupPath, step, out strMSG, out exMessage);
                double dbUseTime = (DateTime.Now - begin).TotalMilliseconds;
                LogFile.LogHit(string.Format("调用ParseBGLogFile解析数据文件[{0}]到目标目录[{1}]，耗时: {2}ms", strFilePath, strBackupPath, dbUseTime));
            }
            catch (Exception ex)
            {
                // Any exception, including one raised inside the parser before it sets its out
                // values, lands here so that both out strings still get assigned.
                strMSG = "调用接口异常";
                exMessage = ex.ToString();
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析 DG 文件
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="DGResult"></param>
        /// <param name="strMSG"></param>
        /// <param name="exMessage"></param>
        /// <returns></returns>
        private bool AnalysisCapFile_DG(string strFilePath, string strBackupPath, int step, ref CellDGTestParams DGResult, out string strMSG, out string exMessage)
        {
            // Same shape as the AG parse, but it calls ParseDGLogFile into a CellDGTestParams.
            try
            {
                DateTime begin = DateTime.Now;
                ///上抛解析的文件结果
                ICellTestDataInterface Data = new CellTestData();
                DGResult = Data.ParseDGLogFile(strFilePath, strBackupPath, step, out strMSG, out exMessage);
                double dbUseTime = (DateTime.Now - begin).TotalMilliseconds;
                LogFile.LogHit(string.Format("调用ParseDGLogFile解析数据文件[{0}]到目标目录[{1}]，耗时: {2}ms", strFilePath, strBackupPath, dbUseTime));
            }
            catch (Exception ex)
            {
                strMSG = "调用接口异常";
                exMessage = ex.ToString();
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析 SOC 文件
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="DGResult"></param>
        /// <param name="strMSG"></param>
        /// <param name="exMessage"></param>
        /// <returns></returns>
        private bool AnalysisSOCFile(string strFilePath, string strBackupPath, int step, ref CellDGTestParams DGResult, out string strMSG, out string exMessage)
        {
            // Calls the same ParseDGLogFile and fills the same CellDGTestParams as
            // AnalysisCapFile_DG. Its log line therefore also names ParseDGLogFile.
            try
            {
                DateTime begin = DateTime.Now;
                ///上抛解析的文件结果
                ICellTestDataInterface Data = new CellTestData();
                DGResult = Data.ParseDGLogFile(strFilePath, strBackupPath, step, out strMSG, out exMessage);
                double dbUseTime = (DateTime.Now - begin).TotalMilliseconds;
                LogFile.LogHit(string.Format("调用ParseDGLogFile解析数据文件[{0}]到目标目录[{1}]，耗时: {2}ms", strFilePath, strBackupPath, dbUseTime));
            }
            catch (Exception ex)
            {
                strMSG = "调用接口异常";
                exMessage = ex.ToString();
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }

        private bool PostAnalyFileResult(FixtureStatus fix, MesRequestInfo mesInfo, object objResult, eMesOpera mesType, ref mipostICResultExResponse postResponse,string strChlNumbel="")
        {
            // Returns true only when the service, or the debug stub, answers code 0. A missing QH
            // station mapping or parameter list, a non-zero code, or any exception such as a parse
            // or dictionary lookup failure returns false. strChlNumbel is only a prefix for the
            // log and tip text.
            try
            {
                // A new proxy is built on every post, so the URL, timeout and credentials always
                // come from the current mesInfo.
                MiPostICResultExServiceService MesPost = new MiPostICResultExServiceService();
                MesPost.Url = mesInfo.URL;
                // int.Parse throws on an empty or non-numeric timeout; the catch block logs it and
                // returns false before any request is built.
                MesPost.Timeout = int.Parse(mesInfo.MesTimeOut);
                MesPost.Credentials = new NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                // PreAuthenticate sends the credentials with the first request instead of waiting
                // for an authentication challenge.
                MesPost.PreAuthenticate = true;
                //上抛新接口请求数据
                miPostICResultExRequest miRequestData = new miPostICResultExRequest();
                if (miRequestData != null)
                {
                    miRequestData.activityID = mesInfo.ActivityID;//活动号
                    // The two-digit format pads single digits: a ChannelID of "5" becomes "05",
                    // "12" stays "12" and "123" stays "123". A non-numeric value throws and ends
                    // in the catch block.
                    miRequestData.channelID = string.Format("{0:00}", int.Parse(mesInfo.ChannelID));//通道号
                    miRequestData.controlSystemID = string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID));//机台号
                    miRequestData.dcGroup = mesInfo.DcGroup;//工艺组
                    miRequestData.dcGroupRevision = mesInfo.DcGroupVerison;//工艺版本
                    miRequestData.operation = mesInfo.Operation;//工序
                    miRequestData.operationRevision = mesInfo.OperatRevision;//工序版本
                    miRequestData.resource = mesInfo.Resource;//资源码
                    miRequestData.sfc = mesInfo.StrBarcode;//工序码
                    miRequestData.site = mesInfo.Site;//site
                    miRequestData.user = mesInfo.User;//
                }

                // These nodes become the request's parametricDataArray. They use the
                // postIC-reference type, which differs from the WebReference type used by
                // PostAnalyFileResult_postIC.
                List<WebReference_postIC.machineIntegrationParametricData> dataNodes = new List<WebReference_postIC.machineIntegrationParametricData>();
                ///用于存储解析的 参数数组
                FactoryMiPost miPost = new FactoryMiPost();
                // The factory returns a MiPostData chosen by mesType, whose paramArray drives the
                // loop below.
                MiPostData Data = miPost.CreatePostData(mesType);
                // After the values are filled, the branches below decide which parameters are
                // posted. L52 types use the list keyed by the fixture's AnalyticThrowFlowType,
                // where a missing key throws and ends in the catch. QH types find the list through
                // the fixture's station, and every other type uses the global MiPostParam list.
                Data.SetMesParam(mesInfo, objResult);

                ///根据规则调整post参数，加入的是需要上抛的参数
                if (mesType == eMesOpera.L52_AG || mesType == eMesOpera.L52_BG
                    || mesType == eMesOpera.L52_CG || mesType == eMesOpera.L52_DG
                    )
                {
                    //需要上抛的参数是根据工艺配置的流程类型去匹配基础url对应的需要参数
                    Data.SetNeededParam(this._config.DictFtsPostParamList[fix.AnalyticThrowFlowType].needParam);
                }
                else if (mesType == eMesOpera.QH_AG || mesType == eMesOpera.QH_DG)
                {
                    ///这些工位共用一个MES工程，根据夹具找到设备对应的层，然后再找到工位
                    int mapDevIDInMes = 0, mapLayerInMes = 0;
                    // QH stations share one MES setup, so the fixture is first mapped to a station
                    // name plus a device and layer number.
                    string mesopetator = string.Empty;
                    // When the mapping fails, the tip shows whatever device and layer values the
                    // lookup left behind, which may still be 0.
                    if (!GetDevStationToFixID(fix.FixtureID, ref mesopetator, ref mapDevIDInMes, ref mapLayerInMes))
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format("解析和上抛化成测试数据时，设备:{0} 层:{1}对应工位的参数为空，请配置", mapDevIDInMes, mapLayerInMes));
                        return false;
                    }
                    ///根据上述的工位找到对应上抛的参数
                    bool isFindParam = false;
                    // Linear scan by value: the first entry whose mesOperator equals the station
                    // wins, and the dictionary keys are ignored. If two entries share a station,
                    // the one enumerated first is used.
                    foreach (var item in _config.DictFtsPostParamList)
                    {
                        if (item.Value.mesOperator == mesopetator)
                        {
                            isFindParam = true;
                            Data.SetNeededParam(item.Value.needParam);
                            break;
                        }
                    }

                    // Without a matching entry, nothing is posted and the method fails before any
                    // request is sent.
                    if (!isFindParam)
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format("解析和上抛化成测试数据时，工位:{0} 上抛参数为空，请配置", mesopetator));
                        return false;
                    }
                }
                else
                {
                    // Fallback for all other operation types: the one parameter selection from the
                    // global configuration.
                    Data.SetNeededParam(this._config.MiPostParam);
                }

                // nCount always equals the index of the node just added, so dataNodes[nCount]
                // addresses the new element.
                int nCount = 0;
                // The log text starts with a resource-formatted prefix naming the operation type.
                // Each posted parameter is then appended as "name: value, ".
                string strMpostParams = string.Format(Common.Resource.Resource1.Auto10PPM1LogMES9, mesType);
                foreach (MiPostParam item in Data.paramArray) ///加入需要参数
                {
                    // Parameters whose needPost is false are neither posted nor logged.
                    if (item.needPost)
                    {
                        dataNodes.Add(new WebReference_postIC.machineIntegrationParametricData());
                        dataNodes[nCount].name = item.paramName;
                        dataNodes[nCount].value = item.paramValue;
                        // This variant copies dataType, while the postICResult variant copies
                        // dataType3.
                        dataNodes[nCount].dataType = item.dataType;
                        nCount++;
                        strMpostParams += item.paramName + ": " + item.paramValue + ", ";
                    }
                }

                // An empty char array makes TrimEnd strip trailing white space, and the second
                // call strips trailing commas. For example, "prefix a: 1, b: 2, " becomes "prefix
                // a: 1, b: 2," and then "prefix a: 1, b: 2". With no posted parameters only the
                // trimmed prefix remains.
                strMpostParams = strMpostParams.TrimEnd(new char[] { }).TrimEnd(new char[] { ',' });
                LogMESHit(fix.FixtureID, Leaver.Client, InterfaceType.MES, strChlNumbel+strMpostParams);
                // The same ChannelID string is parsed again, here as the cache key. "05" and "5"
                // both map to 5.
                int chlID = Convert.ToInt32(mesInfo.ChannelID);
                // The per-channel cache keeps only the latest posted text. It is written before
                // the request is sent, so it holds the parameters even when the post then fails.
                if (fix.dicChlAndMesAnalyticThrowParameter.ContainsKey(chlID))
                {
                    fix.dicChlAndMesAnalyticThrowParameter[chlID] = strMpostParams;
                }
                else
                {
                    fix.dicChlAndMesAnalyticThrowParameter.Add(chlID, strMpostParams);
                }
                miRequestData.parametricDataArray = dataNodes.ToArray();//请求数据
                //请求MES
                mipostICResultEx mipostICResultEx = new mipostICResultEx();
                mipostICResultEx.MiPostICResultExRequest = miRequestData;
                // The debug stub leaves code at 0 and message at null, so the success path below
                // is taken without contacting MES.
                if (this._config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Server, strChlNumbel + string.Format("模拟Mes上抛解析的文件结果 mipostICResultEx"));
                    postResponse = new mipostICResultExResponse();
                    postResponse.@return = new miPostICResultExResponse();
                    LogFile.LogHit(string.Format("夹具{0}模拟mipostICResultEx", fix.FixtureID)); 
                }
                else
                {
                    // Real service call. A timeout or transport error throws and is handled by the
                    // catch block.
                    postResponse = MesPost.mipostICResultEx(mipostICResultEx);
                }
                // A null @return would throw a NullReferenceException here, which the catch block
                // turns into false.
                int code = postResponse.@return.code;
                string msg = postResponse.@return.message;
                if (code == 0)
                {
                    // Success is logged only when the start mode is not Cap. Failures are logged
                    // in every mode.
                    if (!SystemSet.IsCap(this.StartModee))
                    {
                        LogMESHit(fix.FixtureID, Leaver.Client, InterfaceType.MES, strChlNumbel + string.Format(Common.Resource.Resource2.Auto10PPM2LogMES5, mesType, code));
                    }
                }
                else
                {
                    // A non-zero code means MES rejected the post; the code and message are logged
                    // and the caller gets false.
                    LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.MES, strChlNumbel + string.Format(Common.Resource.ResourceN.Auto10PPMnLogMES1, mesType, code, msg));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged here, not the stack trace.
                LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.MES, strChlNumbel+string.Format(Common.Resource.Resource1.Auto10PPM1LogMES10, ex.Message));
                return false;
            }
        }
        /// <summary>
        /// 通过postICResult接口上抛解析的文件结果
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="mesInfo"></param>
        /// <param name="objResult"></param>
        /// <param name="mesType"></param>
        /// <param name="postResponse"></param>
        /// <param name="strChlNumbel"></param>
        /// <returns></returns>
        private bool PostAnalyFileResult_postIC(FixtureStatus fix, MesRequestInfo mesInfo, object objResult, eMesOpera mesType, ref postICResultResponse postResponse,string strChlNumbel="")
        {
            // Same flow as PostAnalyFileResult, but through postICResult on
            // CellTestIntegrationServiceService. Its request has no dcGroup fields, its parameter
            // selection has no QH station lookup, and its nodes use dataType3. It returns true
            // only on code 0.
            try
            {
                CellTestIntegrationServiceService MesPost = new CellTestIntegrationServiceService();
                MesPost.Url = mesInfo.URL;
                MesPost.Timeout = int.Parse(mesInfo.MesTimeOut);
                MesPost.Credentials = new NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                MesPost.PreAuthenticate = true;
                //上抛新接口request/response结构
                postICResult postICrequest = new postICResult();
                //上抛新接口请求数据
                postICrequest.ICResultRequest = new icResultRequest();
                // The request always has its ICResultRequest assigned just above, so these fields
                // are filled on every call.
                if (postICrequest != null)
                {
                    postICrequest.ICResultRequest.activityID = mesInfo.ActivityID;
                    // Same two-digit padding as the other post: "7" becomes "07". A non-numeric
                    // value throws and ends in the catch block.
                    postICrequest.ICResultRequest.channelID = string.Format("{0:00}", int.Parse(mesInfo.ChannelID));//通道号
                    postICrequest.ICResultRequest.controlSystemID = string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID));//机台号
                    postICrequest.ICResultRequest.operation = mesInfo.Operation;//工序
                    postICrequest.ICResultRequest.operationRevision = mesInfo.OperatRevision;//工序版本
                    postICrequest.ICResultRequest.resource = mesInfo.Resource;//资源码
                    postICrequest.ICResultRequest.sfc = mesInfo.StrBarcode;//零件条码
                    postICrequest.ICResultRequest.site = mesInfo.Site;//site
                    postICrequest.ICResultRequest.user = mesInfo.User;//
                }

                List<WebReference.machineIntegrationParametricData> dataNodes = new List<WebReference.machineIntegrationParametricData>();

                ///用于存储解析的 参数数组
                FactoryMiPost miPost = new FactoryMiPost();
                MiPostData Data = miPost.CreatePostData(mesType);
                // After SetMesParam fills the values, C2 types take the needed-parameter list
                // keyed by the fixture's AnalyticThrowFlowType, where a missing key throws and
                // returns false. All other types use the global MiPostParam list.
                Data.SetMesParam(mesInfo, objResult);

                ///格局配置的参数来上抛
                if (mesType == eMesOpera.C2_AG || mesType == eMesOpera.C2_BG
                    || mesType == eMesOpera.C2_CG || mesType == eMesOpera.C2_DG)
                {
                    //需要上抛的参数是根据工艺配置的流程类型去匹配基础url对应的需要参数
                    Data.SetNeededParam(this._config.DictFtsPostParamList[fix.AnalyticThrowFlowType].needParam);
                }
                else
                {
                    Data.SetNeededParam(this._config.MiPostParam);
                }

                int nCount = 0;
                string strMpostParams = string.Format(Common.Resource.Resource1.Auto10PPM1LogMES9, mesType);
                foreach (MiPostParam item in Data.paramArray) ///加入需要参数
                {
                    if (item.needPost)
                    {
                        dataNodes.Add(new WebReference.machineIntegrationParametricData());
                        dataNodes[nCount].name = item.paramName;
                        dataNodes[nCount].value = item.paramValue;
                        // dataType3 is used for this service's node type, not dataType.
                        dataNodes[nCount].dataType = item.dataType3;
                        nCount++;
                        strMpostParams += item.paramName + ": " + item.paramValue + ", ";
                    }
                }

                // Same trimming as the other post: trailing white space goes first, then trailing
                // commas, so the final ", " separator disappears.
                strMpostParams = strMpostParams.TrimEnd(new char[] { }).TrimEnd(new char[] { ',' });
                LogMESHit(fix.FixtureID, Leaver.Client, InterfaceType.MES, strChlNumbel + strMpostParams);
                int chlID = Convert.ToInt32(mesInfo.ChannelID);
                // Both posting methods write to the same per-channel dictionary, so whichever ran
                // last for a channel determines the cached text.
                if (fix.dicChlAndMesAnalyticThrowParameter.ContainsKey(chlID))
                {
                    fix.dicChlAndMesAnalyticThrowParameter[chlID] = strMpostParams;
                }
                else
                {
                    fix.dicChlAndMesAnalyticThrowParameter.Add(chlID, strMpostParams);
                }
                postICrequest.ICResultRequest.parametricDataArray = dataNodes.ToArray();//请求数据
                //请求MES
                if (this._config.DebugMode)
                {
                    // The debug stub returns code 0 with a null message, so the call counts as
                    // successful.
                    SendTip(fix.FixtureID, Leaver.Server, strChlNumbel + string.Format("模拟Mes上抛解析的文件结果 postICResult"));
                    postResponse = new postICResultResponse();
                    postResponse.@return = new icResultResponse();
                    LogFile.LogHit(string.Format("夹具{0}模拟postICResult", fix.FixtureID));
                }
                else
                {
                    // Real postICResult call. Transport errors throw and are converted to false
                    // below.
                    postResponse = MesPost.postICResult(postICrequest);
                }
                int code = postResponse.@return.code;
                string msg = postResponse.@return.message;
                if (code == 0)
                {
                    // As in the other post, success is logged only outside Cap mode.
                    if (!SystemSet.IsCap(this.StartModee))
                    {
                        LogMESHit(fix.FixtureID, Leaver.Client, InterfaceType.MES, strChlNumbel + string.Format("调用上抛解析{0}文件的MES接口:postICResult 成功，code: {1}", mesType, code));
                    }
                }
                else
                {
                    // A non-zero code is logged together with the MES message and fails the post.
                    LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.MES, strChlNumbel + string.Format("调用上抛解析{0}文件的MES接口:postICResult 失败，错误码 code: {1}, 错误原因 Message: {2}", mesType, code, msg));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.MES, strChlNumbel + string.Format("调用MES接口 postICResult 异常:{0}", ex.Message));
                return false;
            }
        }
        #endregion

        #region StartTest  调用MES接口
        /// <summary>
        /// 调用MES接口
        /// </summary>
        /// <param name="mesInfo">MES客户端发送的参数</param>
        /// <param name="startResult">返回的数据</param>
        /// <returns>是否获取成功</returns>
        private bool StartTest(int nFixID,MesRequestInfo mesInfo, ref MesStartResponse startResult)
        {
            // Holds only the exception log text; the success path writes no log.
            string strSaveLog = "";
            try
            {
                // The SFC start service proxy is configured the same way as the other MES proxies,
                // from mesInfo.
                SfcStartServiceWSService sss = new SfcStartServiceWSService();
                sss.Url = mesInfo.URL;
                sss.Timeout = int.Parse(mesInfo.MesTimeOut);
                sss.Credentials = new NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                sss.PreAuthenticate = true;

                // Exactly one start request is sent. Its three references combine site and key
                // fields; for example, site "S" and barcode "B" give "SFCBO:S,B".
                StartSfcRequest[] stub1 = new StartSfcRequest[1];
                stub1[0] = new StartSfcRequest();
                stub1[0].sfcRef = string.Format("SFCBO:{0},{1}", mesInfo.Site, mesInfo.StrBarcode);
                stub1[0].operationRef = string.Format("OperationBO:{0},{1},{2}", mesInfo.Site, mesInfo.Operation, mesInfo.OperatRevision);
                stub1[0].resourceRef = string.Format("ResourceBO:{0},{1}", mesInfo.Site, mesInfo.Resource);

                // Site is set both on the wrapper and inside each reference string.
                start req = new start();
                req.Request = stub1;
                req.Site = mesInfo.Site;
                StartSfcResponse[] startResponse = null;
                // The debug path fills fixed reference strings and leaves stepId at its default,
                // so startResult.StepId is not set to a value from MES in debug runs.
                if (this.Config.DebugMode)
                {
                    SendTip(nFixID, Leaver.Server, string.Format(Common.Resource.Resource1.CAtlMes1Send2, mesInfo.StrBarcode));
                    startResponse = new StartSfcResponse[1];
                    startResponse[0] = new StartSfcResponse();
                    startResponse[0].itemRef = "ItemBO:2002,FC-N57-76L5S1-1FEL,A";
                    startResponse[0].routerRef = "RouterBO:2002,CELL-LINE48-ASSEM-07,U,A";
                    startResponse[0].sfcRef = "SFCBO:2002,001CE1900000018854804042";
                }
                else
                {
                    // Real start call, for a single SFC on this operation and resource.
                    startResponse= sss.start(req);//开始——上抛MES接口调用 
                }

                // Only the first response element is read, and no return code is checked, so any
                // returned element counts as success. A null or empty array throws here and
                // returns false.
                startResult.ItemRef = startResponse[0].itemRef;
                startResult.RouterRef = startResponse[0].routerRef;
                startResult.SfcRef = startResponse[0].sfcRef;
                startResult.StepId = startResponse[0].stepId;
             }
            catch (Exception ex)
            {
                // The exception message is formatted into the start-test log for this fixture.
                strSaveLog = string.Format(Common.Resource.Resource1.Auto10PPM1LogMES11, ex.Message);
                LogMESHit(nFixID, Leaver.Error, InterfaceType.TestStart, strSaveLog);
                return false;
            }

            return true;
        }
        #endregion


        #region 获取MES通道信息 getChannelStatus
        /// <summary>
        /// 调用MES接口获取机台通道状态信息
        /// </summary>
        /// <param name="mesInfo">MES客户端信息</param>
        /// <param name="listChannelStatus">返回的数据</param>
        /// <param name="channelResponse">返回的原始数据</param>
        /// <returns>是否获取成功</returns>
        private bool getChannelStatusFromMES(int nFixID,MesRequestInfo mesInfo, ref List<WebReference.channelStatus> listChannelStatus, ref WebReference.getChannelStatusResponse channelResponse)
        {
            // Holds the text of the most recent log line built in this method.
            string strSaveLog = "";
            try
            {
                // Uses the same CellTestIntegrationServiceService type as postICResult, but with
                // the URL from this mesInfo.
                CellTestIntegrationServiceService mesChannelStatus = new CellTestIntegrationServiceService();
                mesChannelStatus.Url = mesInfo.URL;
                mesChannelStatus.Timeout = int.Parse(mesInfo.MesTimeOut);
                mesChannelStatus.Credentials = new NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                mesChannelStatus.PreAuthenticate = true;
                //MES发送的数据
                channelStatusRequest channelRequest = new channelStatusRequest();
                channelRequest.resource = mesInfo.Resource;
                channelRequest.site = mesInfo.Site;
                // The tier is the fixture number padded to two digits, so FixId "3" queries tier
                // "03". A non-numeric value throws and returns false.
                channelRequest.tier = string.Format("{0:00}", int.Parse(mesInfo.FixId));

                WebReference.getChannelStatus variable = new WebReference.getChannelStatus();
                variable.ChannelStatusRequest = channelRequest;
                // Debug mode builds the status list from the simulation setting instead of MES,
                // and returnCode stays 0.
                if (Config.DebugMode)
                {
                    SendTip(nFixID, Leaver.Server, string.Format(Common.Resource.Resource.CAtlMes0Send4));
                    channelResponse = new WebReference.getChannelStatusResponse();
                    channelResponse.@return = new WebReference.channelStatusResponse();
                    //为了避免手动点MES没有业务派发，直接通过配置文件的锁通道数来调试
                    string strVirMesLock = TestSimuIni.GetVirMesLock();
                    SendTip(nFixID, Leaver.Server, string.Format(Common.Resource.Resource1.LoadDebugMesLockChl, strVirMesLock));
                    // A setting of "1,2,5" yields three channels "1", "2" and "5", each marked
                    // locked. An empty setting yields one entry with an empty channel name.
                    string[] chlArray = strVirMesLock.Split(',');
                    channelResponse.@return.channelStatusList = new WebReference.channelStatus[chlArray.Count()];
                    for (int i = 0; i < chlArray.Count(); i++)
                    {
                        string strOneChl = chlArray[i];
                        channelResponse.@return.channelStatusList[i] = new WebReference.channelStatus();
                        channelResponse.@return.channelStatusList[i].channel = strOneChl;
                        channelResponse.@return.channelStatusList[i].status = "locked";
                    }
                }
                else
                {
                   channelResponse = mesChannelStatus.getChannelStatus(variable);
                }
                    
                // The list is read before the return code is checked, but it is only used on the
                // code-0 path.
                WebReference.channelStatus[] LisStatus = channelResponse.@return.channelStatusList;
                if (channelResponse.@return.returnCode == 0)
                {
                    strSaveLog = string.Format(Common.Resource.Resource1.Auto10PPM1LogMES12, channelResponse.@return.returnCode);
                    LogFile.LogHit(strSaveLog);
                    // Code 0 with no list counts as success. listChannelStatus is left exactly as
                    // the caller passed it in.
                    if (channelResponse.@return.channelStatusList == null)
                    {
                        strSaveLog = string.Format(Common.Resource.Resource.CAtlMes0Send10, nFixID,channelResponse.@return.returnCode);
                        LogMESHit(nFixID,Leaver.Client, InterfaceType.MESChannel, strSaveLog);
                        SendTip(nFixID,Leaver.Client, strSaveLog);
                        return true;
                    }
                    // The array is copied into a new list, which replaces the caller's list
                    // reference.
                    listChannelStatus = new List<WebReference.channelStatus>(LisStatus);
                    string statusList = "";
                    // Code 0 with an empty list counts as failure, unlike the null case above.
                    if (listChannelStatus.Count != 0)
                    {
                        for (int i = 0; i < listChannelStatus.Count; i++)
                        {
                            // Each entry is logged as "channel_status," so channels "1" and "2"
                            // locked give "1_locked,2_locked,".
                            statusList += string.Format("{0}_{1}", listChannelStatus[i].channel, listChannelStatus[i].status);
                            statusList += ",";
                        }
                        strSaveLog = string.Format(Common.Resource.Resource1.Auto10PPM1LogMES13, statusList);
                        LogMESHit(nFixID,Leaver.Client, InterfaceType.MESChannel, strSaveLog);
                    }
                    else
                    {
                        strSaveLog = string.Format(Common.Resource.Resource.Auto10PPM0LogMES3);
                        LogMESHit(nFixID,Leaver.Error, Common.SystemSet.InterfaceType.MESChannel, strSaveLog);
                        return false;
                    }

                }
                else
                {
                    // A non-zero returnCode is logged with the MES message and returns false
                    // without touching listChannelStatus.
                    strSaveLog = string.Format(Common.Resource.Resource2.Auto10PPM2LogMES6, channelResponse.@return.returnCode, channelResponse.@return.message);
                    LogMESHit(nFixID,Leaver.Error, Common.SystemSet.InterfaceType.MESChannel, strSaveLog);
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogMESHit(nFixID,Leaver.Error, Common.SystemSet.InterfaceType.MESChannel, string.Format("调用MES接口 getChannelStatus 异常:{0}", ex.Message));
                return false;
            }

            // Reached only on the code-0 path with a non-empty list.
            return true;
        }
        #endregion

     
        #region 调用MES接口：CompleteProcess
        /// <summary>
        /// 调用MES comple接口
        /// </summary>
        /// <param name="requestInfo">MES客户端信息</param>
        /// <param name="ListMesResponse">返回的数据</param>
        /// <returns>是否获取成功</returns>
        private bool CompleteProcess(int nFixID, MesRequestInfo requestInfo, ref List<WebReference_complete.completeSfcArrayData> ListMesResponse, ref WebReference_complete.ctiCompleteProcessLotForEachResponse completeResponse)
        {
            // Completes the whole tray in one call: TrayCode is sent as the process lot, and MES
            // answers with one entry per SFC. True means code 0; per-SFC codes are only logged.
            try
            {
                CtiCompleteProcessLotForEachServiceService mescomplete = new CtiCompleteProcessLotForEachServiceService();
                mescomplete.Url = requestInfo.URL;
                // A non-numeric timeout throws here and is reported as a complete-interface
                // exception.
                mescomplete.Timeout = int.Parse(requestInfo.MesTimeOut);
                mescomplete.Credentials = new NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd);
                mescomplete.PreAuthenticate = true;
                //MES发送的数据
                completeProcessLotForEachRequest mesrequestInfo = new completeProcessLotForEachRequest();
                mesrequestInfo.operation = requestInfo.Operation;
                mesrequestInfo.operationRevision = requestInfo.OperatRevision;
                // The request names the tray, not a single barcode, so every cell in the lot is
                // completed together.
                mesrequestInfo.processLot = requestInfo.TrayCode;
                mesrequestInfo.site = requestInfo.Site;
                mesrequestInfo.resource = requestInfo.Resource;

                ctiCompleteProcessLotForEach cpleRequset = new ctiCompleteProcessLotForEach();
                cpleRequset.CompleteProcessLotForEachRequest = mesrequestInfo;
                // The debug stub returns code 0 and an empty sfcArray, so the caller receives an
                // empty list and true.
                if (Config.DebugMode)///Cpmplete
                {
                    completeResponse = new ctiCompleteProcessLotForEachResponse();
                    completeResponse.@return = new completeProcessLotForEachResponse();
                    completeResponse.@return.sfcArray = new completeSfcArrayData[0];

                    SendTip(nFixID, Leaver.Server, string.Format(Common.Resource.Resource.CAtlMes0Send5));
                }
                else
                {
                    completeResponse = mescomplete.ctiCompleteProcessLotForEach(cpleRequset);
                }
                
                int returnCode = completeResponse.@return.code;
                string message = completeResponse.@return.message;
                if (returnCode == 0)
                {
                    // A null sfcArray on code 0 makes the List constructor throw
                    // ArgumentNullException, which the catch block turns into false.
                    ListMesResponse = new List<completeSfcArrayData>(completeResponse.@return.sfcArray);
                    string strReponse = "";
                    for (int i = 0; i < ListMesResponse.Count; i++)
                    {
                        // Each SFC is logged as "sfc_code_operation_nc,", which keeps per-cell
                        // results visible even though only the overall code decides the return
                        // value.
                        strReponse += string.Format("{0}_{1}_{2}_{3}", ListMesResponse[i].sfc, ListMesResponse[i].code,
                            ListMesResponse[i].operation, ListMesResponse[i].nc);
                        strReponse += ",";
                    }
                    
                    LogMESHit(nFixID,Leaver.Client, InterfaceType.MESComplete, string.Format(Common.Resource.Resource1.Auto10PPM1LogMES15, strReponse));
                }
                else
                {
                    // A non-zero overall code fails the call, and ListMesResponse is left
                    // unchanged.
                    LogMESHit(nFixID,Leaver.Error, InterfaceType.MESComplete, string.Format(Common.Resource.Resource2.Auto10PPM2LogMES7, returnCode, message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions, including transport timeouts, are logged with their message only and
                // return false.
                LogMESHit(nFixID,Leaver.Error, InterfaceType.MESComplete, string.Format(Common.Resource.Resource1.Auto10PPM1LogMES16, ex.Message));
                return false;
            }
        }
        #endregion

        #endregion
    }
}
