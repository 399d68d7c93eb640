/*
 * Fetches per-cell sorting data from the MES sorting service, turns it into per-fixture barcodes
 * and step-file paths, and uploads parsed-file results back to the MES data-collection service.
 * GetShortingInfo checks configuration, resolves site, URL and resource, and calls
 * GetShortingInfoFormMes, which either calls the web service or, in debug mode, builds fake data.
 * The returned list is stored in fix.ListSortingData, which GetShortingBar and GetShortingStepFile
 * later read. Those two methods do not refill it, so GetShortingInfo has to succeed before them.
 * All three pick the fixture's layer with (FixtureID - 1) modulo the fixtures per device, or
 * modulo 3 when Is100HZ is set. PostShortingAnalyFileResult builds one data-collection request for
 * a single sfc and reports the result code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using AutoLine.WebReference_GetSorting;
using AutoLine.WebReference_CollectForProcess;

using Common;
using Common.Log;
using static Common.SystemSet;
using Common.Resource;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 特殊需求客制化开发接口

        #region 获取分拣拉信息的MES接口: wsdlGetSortingInfo
        /// <summary>
        /// 调用wsdl的MES接口 --  获取Shorting拉信息
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="mesRequestInfo"></param>
        /// <param name="sortingInfoResponse">响应的参数 soap:Body节点里getSortingInfoResponse的节点</param>
        /// <returns></returns>
        private bool GetShortingInfoFormMes(FixtureStatus fix, MesRequestInfo mesRequestInfo, ref ctiGetSortingInfoResponse sortingInfoResponse)
        {
            // Any exception in here, including int.Parse of a non-numeric MesTimeOut, is caught
            // below, logged, and turned into a false return.
            try
            {
                CtiGetSortingInfoServiceService shorting = new CtiGetSortingInfoServiceService();
                shorting.Url = mesRequestInfo.URL;
                shorting.Timeout = int.Parse(mesRequestInfo.MesTimeOut);
                shorting.Credentials = new System.Net.NetworkCredential(mesRequestInfo.MesUserName, mesRequestInfo.MesPasswd);
                shorting.PreAuthenticate = true;

                getSortingInfoRequest requestInfo = new getSortingInfoRequest();
                requestInfo.site = mesRequestInfo.Site;
                requestInfo.resource = mesRequestInfo.Resource;

                ctiGetSortingInfo param = new ctiGetSortingInfo();
                param.GetSortingInfoRequest = requestInfo;

                // In debug mode no web call is made and a simulated response is built instead; the
                // service client set up above is then left unused.
                if (_config.DebugMode)
                {
                    string strMsg = string.Empty;
                    
                    SendTip(fix.FixtureID, Leaver.Warn, "模拟MES获取Shorting拉信息");
                    sortingInfoResponse = new ctiGetSortingInfoResponse();
                    sortingInfoResponse.@return = new getSortingInfoResponse();

                    // The simulated records all share one local step file path; an empty path is
                    // only reported as an error when strMsg also explains why.
                    string filePath = GetLocalStepFilePath(fix, Config.StepFolder, ref strMsg);
                    if (string.IsNullOrWhiteSpace(filePath) && !string.IsNullOrWhiteSpace(strMsg))
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format("模拟MES获取Shorting拉信息获取工步文件失败:{0}", strMsg));
                    }

                    //修改过模拟分层方法，不在云测试10层的流程上做修改
                    int fixCountEachDev = Config.FixCountEachDev;
                    // The 100HZ layout uses 3 layers per device instead of the configured count,
                    // the same override the layer filter uses in GetShortingInfo, GetShortingBar
                    // and GetShortingStepFile.
                    if (_config.Is100HZ)
                    {
                        fixCountEachDev = 3;
                    }
                    // One slot per layer and channel; for example, 3 layers times 24 channels
                    // gives 72 records, stored at index TotalChlCountEachFix * j + i.
                    sortingInfoResponse.@return.sfcList = new customSfcSortingData[fixCountEachDev * Config.TotalChlCountEachFix];
                    for (int j = 0; j < fixCountEachDev; j++)
                    {
                        for (int i = 0; i < Config.TotalChlCountEachFix; i++)
                        {
                            customSfcSortingData custom = new customSfcSortingData();
                            // Tier and channel are 1-based in the text fields, while j and i are
                            // 0-based loop indices.
                            custom.sfc = string.Format("VirBarcode{0}-{1:D2}-{2:D3}", DateTime.Now.ToString("yyyyMMddHHmmss"), j + 1, i + 1);
                            custom.tier = string.Format("{0:00}", j + 1);
                            custom.channel = string.Format("{0:00}", i + 1);
                            custom.channelStatus = "0";
                            // i / 8 uses integer division, so channels are grouped into trays of
                            // eight: channel indices 0-7 share tray 0, indices 8-15 share tray 1,
                            // and so on.
                            custom.processLot = string.Format("VirTray{0}-{1}-{2}", DateTime.Now.ToString("MMddHHmmss"), j + 1, i / 8);
                            custom.filePath = filePath;
                            custom.step = "9";
                            sortingInfoResponse.@return.sfcList[Config.TotalChlCountEachFix * j + i] = custom;

                            if (string.IsNullOrWhiteSpace(filePath))
                            {
                                // With no step file, code 2 marks the simulated response as
                                // failed, so the check below makes this method return false.
                                sortingInfoResponse.@return.code = 2;
                            }
                        }
                    }

                    //模拟过滤去除11通道
                    IEnumerable<customSfcSortingData> inputSfcList = sortingInfoResponse.@return.sfcList.Where(f => Convert.ToInt32(f.channel) != 11);

                    //模拟过滤去除3通道
                    inputSfcList = inputSfcList.Where(f => Convert.ToInt32(f.channel) != 3);
                    // Channels 3 and 11 are dropped in every simulated layer. With 24 channels per
                    // layer and 3 layers, 72 records shrink to 66. GetShortingBar then gives those
                    // channels an empty barcode.
                    sortingInfoResponse.@return.sfcList = inputSfcList.ToArray();
                 
                }
                else
                {
                    sortingInfoResponse = shorting.ctiGetSortingInfo(param);
                }
                // If the real call returns a response whose @return is null, this line throws and
                // the catch block returns false.
                int sortingInfoResultCode = sortingInfoResponse.@return.code;
                string sortingInfoResultMsg = sortingInfoResponse.@return.message;

                // Only code 0 counts as success; any other code is logged together with the MES
                // message and ends in false.
                if (sortingInfoResultCode == 0)
                {
                    LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.Mes, string.Format("调用获取Shorting拉信息的MES接口:ctiGetSortingInfo 成功，code: {0}", sortingInfoResultCode));
                }
                else
                {
                    LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.Mes, string.Format("调用获取Shorting拉信息的MES接口:ctiGetSortingInfo 失败，错误码 code: {0}, 错误原因 Message: {1}", sortingInfoResultCode, sortingInfoResultMsg));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.Mes, string.Format("调用获取Shorting拉信息的MES接口:ctiGetSortingInfo异常:{0}", ex.Message));
                return false;
            }
        }
        #endregion


        #region 上抛解析文件的MES接口：wsdlShortingAnalyFile

        /// <summary>
        /// Returns true only when the MES answers with code 0, or in debug mode, where the
        /// simulated response defaults to code 0. strChlNumbel is only a prefix for the log lines,
        /// and postResponse is filled for the caller on both paths.
        /// </summary>
        private bool PostShortingAnalyFileResult(FixtureStatus fix, MesRequestInfo mesInfo, object objResult, AutoLine.eMesOpera mesType, ref miDataCollectForProcessLotForEachResponse postResponse, string strChlNumbel = "")
        {
            try
            {
                // The process type must have an entry with a nonzero needParam mask, or nothing is
                // sent. The same entry is read again below by SetNeededParam.
                if (!_config.DictFtsPostParamList.ContainsKey(fix.AnalyticThrowFlowType) || _config.DictFtsPostParamList[fix.AnalyticThrowFlowType].needParam == 0)
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.haventSetPostParamWithProcessType, fix.AnalyticThrowFlowType));
                    return false;
                }


                MiDataCollectForProcessLotForEachServiceService postService = new MiDataCollectForProcessLotForEachServiceService();
                postService.Url = mesInfo.URL;
                postService.Timeout = int.Parse(mesInfo.MesTimeOut);
                postService.Credentials = new System.Net.NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                postService.PreAuthenticate = true;

                dataCollectForProcessLotForEachRequest dataRequest = new dataCollectForProcessLotForEachRequest();
                if (dataRequest != null)
                {
                    dataRequest.activityID = mesInfo.ActivityID;           //"NA",
                    dataRequest.operation = mesInfo.Operation;             //"00051",
                    dataRequest.operationRevision = mesInfo.OperatRevision; //"1.0",  
                    dataRequest.resource = mesInfo.Resource;
                    dataRequest.site = mesInfo.Site;
                    dataRequest.user = mesInfo.User;                       //"admin",

                    // Enum.Parse throws if the configured mode string is not a ModeProcessSfc
                    // name; the outer catch turns that into a false return.
                    dataRequest.modeProcessSfc = (ModeProcessSfc)Enum.Parse(typeof(ModeProcessSfc), mesInfo.MesOverStationMode);
                    dataRequest.processLot = mesInfo.MesFailedNC;           //"P1801105700000049",
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format("调用接口请求信息dataCollectForProcessLotForEachRequest实例化参数为null"));
                    return false;
                }
                dataCollectSfcParametricData sfcInfo = new dataCollectSfcParametricData();
                if (sfcInfo != null)
                {
                    sfcInfo.sfc = mesInfo.sfc;                    //"P1801105700000049X3389R-001",
                    sfcInfo.dcGroup = mesInfo.DcGroup;
                    sfcInfo.dcGroupRevision = mesInfo.DcGroupVerison;//"1.0",
                    // One request carries exactly one sfc, and that sfc carries the parameter list
                    // built from the MiPostData container.
                    List<machineIntegrationParametricData> dataAarry = new List<machineIntegrationParametricData>();
                    FactoryMiPost mi = new FactoryMiPost();
                    // The factory picks the container type by mesType. SetMesParam fills values
                    // from mesInfo and the result object, and SetNeededParam applies the
                    // configured mask to decide which parameters have needPost set.
                    MiPostData micontainer = mi.CreatePostData(mesType);
                    micontainer.SetMesParam(mesInfo, objResult);
                    //MesPOST需要通过配置的参数
                    micontainer.SetNeededParam(_config.DictFtsPostParamList[fix.AnalyticThrowFlowType].needParam);
                    int i = 0;
                    string strLog = string.Format("miDataCollectForProcessLotForEach {0}上传到MES的参数为： ", mesType);
                    // Parameters with needPost false are skipped. i counts only the added ones, so
                    // dataAarry[i] always points at the element just appended.
                    foreach (MiPostParam prm in micontainer.paramArray)
                    {
                        if (!prm.needPost)
                        {
                            continue;
                        }
                        dataAarry.Add(new machineIntegrationParametricData());
                        dataAarry[i].name = prm.paramName;    //"DISCHARGE_MODE",
                        dataAarry[i].value = prm.paramValue;   //"1",
                        dataAarry[i].dataType = prm.dataType2; //"String"
                        i++;

                        //记录log日志
                        strLog += prm.paramName + ": " + prm.paramValue + ", ";
                    }
                    // The empty char array makes the first TrimEnd strip whitespace. That exposes
                    // the trailing comma left by the ", " separator, and the second TrimEnd
                    // removes it.
                    strLog = strLog.TrimEnd(new char[] { }).TrimEnd(',');
                    LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, strChlNumbel + strLog);
                    //赋值对应的一组工参
                    sfcInfo.parametricDataArray = dataAarry.ToArray();
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format("上抛参数dataCollectSfcParametricData实例化参数为null"));
                    return false;
                }
                //对应一个条码的参数集合
                List<dataCollectSfcParametricData> sfcInfoArray = new List<dataCollectSfcParametricData>();
                sfcInfoArray.Add(sfcInfo);
                // Wraps the single sfc record into the request array the service expects, then
                // into the operation's parameter object.
                dataRequest.sfcArray = sfcInfoArray.ToArray();
                miDataCollectForProcessLotForEach param = new miDataCollectForProcessLotForEach();
                param.DataCollectForProcessLotForEachRequest = dataRequest;


                //调用MES DLL
                if (_config.DebugMode)
                {
                    // The simulated response has a default @return object, so the code is 0 and
                    // the upload counts as successful without contacting the MES.
                    SendTip(fix.FixtureID, Leaver.Warn, string.Format("模拟Mes上抛解析的文件结果 miDataCollectForProcessLotForEach"));

                    postResponse = new miDataCollectForProcessLotForEachResponse();
                    postResponse.@return = new dataCollectForProcessLotForEachResponse();

                    Common.LogFile.LogHit(string.Format("夹具{0}模拟miDataCollectForProcessLotForEach", fix.FixtureID));
                }
                else
                {
                    postResponse = postService.miDataCollectForProcessLotForEach(param);
                }

                // Code and message are read defensively here because @return may be null; the null
                // case is rejected just below before anything else uses @return.
                int postResultCode = postResponse.@return != null ? postResponse.@return.code : 0;
                string postResultMsg = postResponse.@return != null ? postResponse.@return.message : string.Empty;

                if (postResponse.@return == null)
                {
                    string strRes = string.Format("调用MES接口 miDataCollectForProcessLotForEach 响应消息实例对象为NULL");
                    LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.PostStationFileTest, strRes);
                    return false;
                }
                else if (postResultCode == 0)
                {
                    LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, strChlNumbel + string.Format("调用上抛解析{0}文件的MES接口:miDataCollectForProcessLotForEach 成功，code: {1}", mesType, postResultCode));
                }
                else
                {
                    LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.PostStationFileTest, strChlNumbel + string.Format("调用上抛解析{0}文件的MES接口:miDataCollectForProcessLotForEach 失败，错误码 code: {1}, 错误原因 Message: {2}", mesType, postResultCode, postResultMsg));

                    // On failure, each per-sfc entry of resultArray is appended on its own line to
                    // give the detailed reasons; "无" is logged when the MES returned no result
                    // array.
                    string strResult = string.Format("调用上抛解析{0}文件的MES接口:miDataCollectForProcessLotForEach 失败,@return.resultArray中包含错误原因：", mesType);
                    int row = 0;
                    if (postResponse.@return.resultArray != null)
                    {
                        foreach (var result in postResponse.@return.resultArray)
                        {
                            if (row != 0)
                                strResult += "\r\n";

                            strResult += string.Format("sfc:{0},resultCode:{1},errorMessage:{2},resultCodeSpecified:{3}", result.sfc, result.resultCode, result.errorMessage, result.resultCodeSpecified);
                            row++;
                        }
                    }
                    else
                    {
                        strResult += "无";
                    }

                    LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.PostStationFileTest, strChlNumbel + strResult);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.PostStationFileTest, strChlNumbel + string.Format("调用MES接口 miDataCollectForProcessLotForEach 异常:{0}", ex.Message));
                return false;
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Fills fix.ListSortingData and fix.ProcessStep for the fixture's layer, then sets
        /// GetMesBarInfoFinished. On most failures it sets fix.Errorr and returns without setting
        /// the flag. Only the empty-list, call-failure and exception paths also call
        /// SendStartResult.
        /// </summary>
        public void GetShortingInfo(FixtureStatus fix)
        {
            try
            {
                // The counter is increased at the start of every attempt, before any check, so
                // failed and successful attempts alike are counted.
                ++fix.FixErrorCount;
                
                //点击一次启动按钮清掉电芯的信息
                fix.ListSortingData.Clear();

                //开启条码和工步都本地的方式，则不从mes拉信息
                if (_config.IsBarcodeCustom && _config.IsStepCustom)
                {
                    // When both barcodes and step routes come from local configuration, the MES
                    // fetch is skipped but the finished flag is still set so the start sequence
                    // can go on.
                    this.SendTip(fix.FixtureID, Leaver.Warn, "检测到条码和流程工艺路径都从本地获取,将不从Mes获取电芯信息");
                    fix.GetMesBarInfoFinished = true;
                    return;
                }
                MesRequestInfo requestInfo = new MesRequestInfo();
                ctiGetSortingInfoResponse response = new ctiGetSortingInfoResponse();

                #region 配置、数据等检查
                // All four connection settings must be non-blank before site, URL and resource are
                // resolved; otherwise the attempt stops with a resource error text.
                if (!string.IsNullOrWhiteSpace(this._config.MesUserName) &&
                  !string.IsNullOrWhiteSpace(this._config.MesPasswd) &&
                  !string.IsNullOrWhiteSpace(this._config.MesURL) &&
                  !string.IsNullOrWhiteSpace(this._config.MesTimeout)
                  )
                {
                    requestInfo.MesUserName = this._config.MesUserName;
                    requestInfo.MesPasswd = this._config.MesPasswd;
                    requestInfo.MesTimeOut = this._config.MesTimeout;
                    string site = "";
                    if (!GetSite(fix, this._config, out site))
                    {
                        fix.Errorr = string.Format("Mes站点获取失败，请核查配置");
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return;
                    }
                    requestInfo.Site = site;

                    string url = "";
                    // The URL is chosen per start mode and for the ctiGetSortingInfo interface
                    // specifically.
                    if (!GetMesUrl(fix, this._config, StartModee, MesUrlType.ctiGetSortingInfo, out url))
                    {
                        fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return;
                    }
                    requestInfo.URL = url;
                }
                else
                {
                    fix.Errorr = string.Format(Resource.IFactory0Send32);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return;
                }
                #endregion
                SendTip(fix.FixtureID, Leaver.Info, string.Format("开始从MES获取电芯信息"));

                #region 获取资源信息
                string strLog = string.Empty;
                strLog = string.Format("{0}状态【{1}】运行", FixtureStatus.Text(fix.Modee), "获取电芯信息");
                LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, strLog);
                        

                string resource = string.Empty;
                int devNO = 0;
                // Maps the fixture ID to its device resource number. devNO is included in the
                // error text so the failing device can be identified.
                if (!GetResource_ToFixID(fix.FixtureID, ref resource, ref devNO))
                {
                    fix.Errorr = Resource.device + "：" + devNO.ToString() + "，" + Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return;
                }
                requestInfo.Resource = resource;
                strLog = string.Format("资源号:{0},向MES获取电芯信息", resource);
                LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, strLog);
                #endregion

                //从MES获取电芯信息
                strLog = string.Format("开始调用MES接口 ctiGetSortingInfo 入参[INFO] data:【Site:{0},UserName:{1}, Passwd:{2},Resource:{3} ,URL:{4}】",
                 requestInfo.Site, requestInfo.MesUserName, MesPasswdEncryptedString(requestInfo.MesPasswd), requestInfo.Resource, requestInfo.URL);
                LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, strLog);
                // The elapsed time around the MES call is measured in milliseconds and written to
                // the log with the returned code and message.
                DateTime startTime = DateTime.Now;
                bool ret = GetShortingInfoFormMes(fix, requestInfo, ref response);
                double runTime = (DateTime.Now - startTime).TotalMilliseconds;
                // A response object always exists here because it was created before the call;
                // only its @return part may be missing.
                if (response.@return != null)
                {
                    strLog = string.Format("调用MES接口 ctiGetSortingInfo 返回：【耗时: {0}ms, 返回代码 code:{1}, 返回信息 Message:{2}】", runTime, response.@return.code, response.@return.message);
                    LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, strLog);
                }
                else
                {
                    strLog = string.Format("调用MES接口 ctiGetSortingInfo 响应消息实例对象为NULL");
                    LogMESHit(fix.FixtureID, Leaver.Error, InterfaceType.PostStationFileTest, strLog);
                }
                // ret is true only when @return was present and its code was 0, so sfcList is read
                // from a completed response.
                if (ret)
                {
                    if (response.@return.sfcList.Count() > 0)
                    {
                        string strValue_All = "记录获取到的电芯信息";
                        int index = 1;
                        foreach (customSfcSortingData info in response.@return.sfcList)
                        {
                            strValue_All += string.Format("\r\nlist_{0}:层号={1} 通道号={2} 条码={3} 托盘号={4} 通道状态={5} 工步文件路径={6} 步次信息={7}", index, info.tier, info.channel, info.sfc, info.processLot, info.channelStatus, info.filePath, info.step);
                            index++;
                        }
                        LogFile.LogHit(string.Format("夹具{0}从MES获取的电芯信息为：{1}", fix.FixtureID, strValue_All));
                        LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, strValue_All);
                    }
                    else
                    {
                        fix.Errorr = string.Format("从MES获取电芯信息为空");
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        this.SendStartResult(fix.FixtureID, false, fix.Errorr);
                        return;
                    }

                    // The full list for all layers is kept, not just this fixture's layer;
                    // GetShortingBar and GetShortingStepFile filter it again later.
                    fix.ListSortingData = response.@return.sfcList.ToList();
                    if (fix.ListSortingData.Count < 1)
                    {
                        fix.Errorr = string.Format("从MES获取的电芯信息个数小于1,请重新获取电芯信息");
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return;
                    }

                    // Maps the fixture to its layer. For example, with FixCountEachDev = 4,
                    // fixture 6 gives (6 - 1) % 4 = 1 and selects tier "02"; under Is100HZ the
                    // divisor is 3.
                    int nFixIndexInDev = (fix.FixtureID - 1) % this._config.FixCountEachDev;

                    if (this._config.Is100HZ)
                    {
                        nFixIndexInDev = (fix.FixtureID - 1) % 3;
                    }

                    //注意: 在fix.ListSortingData里保存从MES获取的电芯信息, 要先按层筛选后再保存到fix.ListBarcode里
                    IEnumerable<customSfcSortingData> ieCustomSfcSoringData = fix.ListSortingData.Where(f => Convert.ToInt32(f.tier) == nFixIndexInDev + 1);
                    if (ieCustomSfcSoringData.Count() < 1)
                    {
                        fix.Errorr = string.Format("从MES获取的电芯信息当前层的数据个数小于1,请重新获取电芯信息");
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return;
                    }
                    //取第一个有效值做为步数
                    foreach (customSfcSortingData csSortingData in ieCustomSfcSoringData)
                    {
                        if(!string.IsNullOrWhiteSpace(csSortingData.step))
                        {
                            fix.ProcessStep = csSortingData.step;
                            WriteIni(string.Format("ProcessStep{0}", fix.FixtureID), csSortingData.step);
                            SendTip(fix.FixtureID, Leaver.Info, string.Format("保存取值步数:{0}", fix.ProcessStep));
                            break;
                        }
                    }
                    // If every step in this layer is blank, the fetch is treated as failed and
                    // GetMesBarInfoFinished stays unset.
                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        fix.Errorr = string.Format("从MES获取的电芯信息当前层的取值步数为空");
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return;
                    }
                    //从MES获取电芯信息完成
                    fix.GetMesBarInfoFinished = true;
                }
                else
                {
                    fix.Errorr = string.Format("从MES获取电芯信息失败");
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    this.SendStartResult(fix.FixtureID, false, fix.Errorr);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("获取电芯信息 异常:" + ex.ToString());
                fix.Errorr = "从MES获取电芯信息 异常" + ex.Message;
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                this.SendStartResult(fix.FixtureID, false, fix.Errorr);
            }
        }
        /// <summary>
        /// Builds one barcode entry per channel of this fixture's layer from the list saved by
        /// GetShortingInfo. It also collects the distinct tray numbers, hands the barcodes to
        /// SetFixBarcode and marks the barcode step finished.
        /// </summary>
        public void GetShortingBar(FixtureStatus fix)
        {
            if (fix.ListSortingData.Count < 1)
            {
                fix.Errorr = string.Format("从MES获取的电芯信息个数小于1,请重新获取电芯信息");
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return;
            }

            // Same layer selection as in GetShortingInfo, so both methods read the same tier of
            // records.
            int nFixIndexInDev = (fix.FixtureID - 1) % this._config.FixCountEachDev;

            if (this._config.Is100HZ)
            {
                nFixIndexInDev = (fix.FixtureID - 1) % 3;
            }

            //注意: 在fix.ListSortingData里保存从MES获取的电芯信息, 要先按层筛选后再保存到fix.ListBarcode里
            IEnumerable<customSfcSortingData> ieCustomSfcSoringData = fix.ListSortingData.Where(f => Convert.ToInt32(f.tier) == nFixIndexInDev + 1);
            if (ieCustomSfcSoringData.Count() < 1)
            {
                fix.Errorr = string.Format("从MES获取的电芯信息当前层的数据个数小于1,请重新获取电芯信息");
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return;
            }

            List<BarcodeDefine> Barlist = new List<BarcodeDefine>();
            string strLog = "从MES获取的电芯信息中分拣后的条码";
            string strBarCodeValue = string.Empty;
            fix.ListTrayNo = new List<string>();
            int num = 0;
            // Barlist always gets TotalChlCountEachFix entries, with position i holding channel i
            // + 1; channels without a record get an empty barcode, so positions never shift.
            for (int i = 0; i < this.Config.TotalChlCountEachFix; ++i)
            {
                //注意: 在fix.ListSortingData里保存从MES获取的电芯信息, 要先按层筛选后再保存到fix.ListBarcode里
                customSfcSortingData[] array = ieCustomSfcSoringData.Where(f => Convert.ToInt32(f.channel) == i + 1).ToArray();
                BarcodeDefine barcodeDefine = new BarcodeDefine();
                if (array.Count() < 1)
                {
                    barcodeDefine.Barcode = "";
                    Barlist.Add(barcodeDefine);
                }
                else
                {
                    barcodeDefine.Barcode = array[0].sfc;
                    Barlist.Add(barcodeDefine);
                    // num counts only channels that received a real barcode and is logged as the
                    // number of sorted cells.
                    ++num;
                    strBarCodeValue += string.Format("{0}_{1},", i + 1, array[0].sfc);
                    strLog += string.Format("\r\nlist: 通道号={0} 条码={1}", i + 1, array[0].sfc);

                    // Tray numbers are added in channel order without duplicates. For example,
                    // with the simulated data channels 1-8 give one tray and channels 9-16 the
                    // next.
                    if (fix.ListTrayNo.Contains(array[0].processLot) == false)
                    {
                        fix.ListTrayNo.Add(array[0].processLot);
                    }
                }
            }
            LogFile.LogHit(string.Format("夹具{0}从MES获取的电芯信息中分拣后电芯条码为：{1}", fix.FixtureID, strBarCodeValue));
            this.LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, strLog);
            string s = string.Format("从MES获取的电芯信息中分拣后电芯条码个数：{0}", num);
            this.LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, s);
            // The same list object is stored on the fixture and passed to SetFixBarcode.
            fix.ListBarcode = Barlist;

            //设置通道条码
            SetFixBarcode(fix, Barlist);
            //取条码完成
            fix.GetBarcodeFinished = true;
            SendTip(fix.FixtureID, Leaver.Info, Resource.M2AU0Send6);
        }
        /// <summary>
        /// Gives the step file path of this fixture's layer and also saves it in
        /// fix.ProcessStepPath and in the INI file. The path comes from the first record of the
        /// layer, even if it is blank. Returns false only when no data or no record for the layer
        /// exists.
        /// </summary>
        public bool GetShortingStepFile(FixtureStatus fix, ref string strStepFilePath)
        {
            if (fix.ListSortingData.Count < 1)
            {
                fix.Errorr = string.Format("从MES获取的电芯信息个数小于1,请重新获取电芯信息");
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }

            // Uses the same layer mapping as GetShortingInfo and GetShortingBar, including the
            // 3-layer override under Is100HZ.
            int nFixIndexInDev = (fix.FixtureID - 1) % this._config.FixCountEachDev;
            if (this._config.Is100HZ)
            {
                nFixIndexInDev = (fix.FixtureID - 1) % 3;
            }

            //注意: 在fix.ListSortingData里保存从MES获取的电芯信息, 要先按层筛选后再保存到fix.ListBarcode里
            IEnumerable<customSfcSortingData> ieCustomSfcSoringData = fix.ListSortingData.Where(f => Convert.ToInt32(f.tier) == nFixIndexInDev + 1);
            if (ieCustomSfcSoringData.Count() < 1)
            {
                fix.Errorr = string.Format("从MES获取的电芯信息当前层的数据个数小于1,请重新获取电芯信息");
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }

            // The loop body returns on its first pass. Other records of the layer are not checked,
            // so records with different paths would go unnoticed.
            foreach (customSfcSortingData ele in ieCustomSfcSoringData)
            {
                strStepFilePath = ele.filePath;
                fix.ProcessStepPath = strStepFilePath;
                // The INI key includes the fixture ID, so each fixture keeps its own saved path.
                WriteIni(string.Format("ProcessStepPath{0}", fix.FixtureID), strStepFilePath);

                string strLog = string.Format("分拣从MES获取的电芯信息 工艺流程路径文件为:{0}", strStepFilePath);
                this.LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.PostStationFileTest, strLog);
                SendTip(fix.FixtureID, Leaver.Info, strLog);

                return true;
            }

            return true;
        }
    }
}
