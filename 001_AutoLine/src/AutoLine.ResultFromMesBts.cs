/*
 * Fetches each fixture's per-channel test results and, where the start mode calls for it, reports
 * process completion to the MES. GetResult is the entry point: it checks the fixture's abnormal
 * state, picks a result source from StartModee, and marks the fixture's results finished only when
 * that source succeeds and AbnormalIsMeet passes. For MES modes, GetTestResultFromMES matches MES
 * results to the barcodes saved for the formation, fills fix.ListTestResult and counts OK
 * channels, and then CompleteTest sends the completion call. For BTS modes,
 * GetTestResultFromBTS800 reads step data per configured channel and judges it, optionally
 * removing system steps with EliminationControlStep. All of these share state through the
 * FixtureStatus object: TrayCode, Errorr, ListTestResult, SendAllNGFlag and the attempt counters
 * and OK flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Log;
using Common.Resource;
using static Common.SystemSet;
using AutoLine.WebReference;
using AutoLine.WebReference_complete;
using Resource = Common.Resource;
using BTSJudgOKNG = Common.BTSJudgOKNG;


namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Builds a MesRequestInfo from the fixture and _config and calls CompleteProcess. It sets
        /// fix.CallMesTestCompleteIsOK only on success. Every failure sets fix.Errorr, shows a tip
        /// and returns without throwing. The caller therefore learns the outcome only from that
        /// flag and from Errorr.
        /// </summary>
        private void CompleteTest(FixtureStatus fix)
        {
            // When the fixture has no tray code yet, the value saved in the INI under the key
            // "TrayCode" plus the fixture ID is used, for example "TrayCode3" for fixture 3.
            if (String.IsNullOrWhiteSpace(fix.TrayCode))
            {
                string strIni_trayCode = ReadIniStr(string.Format("TrayCode{0}", fix.FixtureID), string.Empty);
                fix.TrayCode = strIni_trayCode;
            }
            //没有托盘码
            if (String.IsNullOrWhiteSpace(fix.TrayCode))
            {
                // An empty tray code is still empty after the INI fallback, so the call is
                // abandoned before any MES setting is read.
                fix.Errorr = string.Format(Resource.Resource.IFactory0Send56);
                SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                return;
            }


            // This request object is filled in stages: resource, then the common MES settings and
            // URL, then an optional Operation override. Any stage can return early and leave it
            // unused.
            MesRequestInfo mesCaller = new MesRequestInfo();
            //资源码
            if (StartModee == StartMode.ChargeDischarger || StartModee == StartMode.JY2021Export10PPMLogistics
                || StartModee == StartMode.ChargeSortingDischarger)
            {
                // In these three modes each resource covers a block of four fixtures. IDs up to 4
                // use Resource1, 5 to 8 use Resource2 and 9 to 12 use Resource3. Fixture 6, for
                // example, takes Resource2. An empty resource for the block stops the call.
                if (fix.FixtureID <= 4)
                {
                    if (!String.IsNullOrWhiteSpace(_config.Resource1))
                    {
                        mesCaller.Resource = _config.Resource1;
                    }
                    else
                    {
                        fix.Errorr = string.Format("CompleteTest" + Resource.Resource.Export10PPM0Send7);
                        SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                        return;
                    }
                }
                else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                {
                    if (!String.IsNullOrWhiteSpace(_config.Resource2))
                    {
                        mesCaller.Resource = _config.Resource2;
                    }
                    else
                    {
                        fix.Errorr = string.Format("CompleteTest" + Resource.Resource.Export10PPM0Send8);
                        SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                        return;
                    }
                }
                else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                {
                    if (!String.IsNullOrWhiteSpace(_config.Resource3))
                    {
                        mesCaller.Resource = _config.Resource3;
                    }
                    else
                    {
                        fix.Errorr = string.Format("CompleteTest" + Resource.Resource.Export10PPM0Send9);
                        SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                        return;
                    }
                }

            }
            else
            {
                // All other modes require MesResource to be set, even the auto modes below that
                // replace it with a per-fixture resource.
                if (!String.IsNullOrWhiteSpace(_config.MesResource))
                {
                    // In the OffLine21CAP, QH, L52 and C2 auto modes, the resource comes from the
                    // fixture-to-device mapping. The devID filled in by the lookup is shown in the
                    // error when no resource is configured for that device.
                    if (StartModee == StartMode.OffLine21CAP || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                    {
                        string strRes = string.Empty;
                        int devID = 0;
                        if (!GetResource_ToFixID(fix.FixtureID, ref strRes, ref devID))
                        {
                            fix.Errorr = string.Format(Resource.Resource1.IFactory1Send49, devID);
                            SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                            return;
                        }
                        mesCaller.Resource = strRes;
                    }
                    else
                    {
                        mesCaller.Resource = _config.MesResource;
                    }

                }
                else
                {
                    fix.Errorr = Resource.Resource.IFactory0Send57;
                    SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                    return;
                }
            }


            // Every one of these seven settings must be non-blank. If any is missing, the request
            // is not sent and the IFactory0Send58 message is reported.
            if (!String.IsNullOrWhiteSpace(_config.MesSite) && !String.IsNullOrWhiteSpace(_config.MesOperation) &&
                    !String.IsNullOrWhiteSpace(_config.MesOperVersion) &&
                   !String.IsNullOrWhiteSpace(_config.MesUserName) && !String.IsNullOrWhiteSpace(_config.MesPasswd) &&
                    !String.IsNullOrWhiteSpace(_config.MesTimeout) && !String.IsNullOrWhiteSpace(_config.MesURL))
            {
                mesCaller.Operation = _config.MesOperation;
                mesCaller.OperatRevision = _config.MesOperVersion;
                mesCaller.Site = _config.MesSite;
                mesCaller.MesUserName = _config.MesUserName;
                mesCaller.MesPasswd = _config.MesPasswd;
                mesCaller.MesTimeOut = _config.MesTimeout;
                mesCaller.TrayCode = fix.TrayCode;
                string strUrl = "";
                // The completion URL is resolved for the fixture and mode by GetMesUrl with
                // MesUrlType.CompleteProcess. It is not taken directly from MesURL, which is only
                // checked for non-blank above.
                if (!GetMesUrl(fix, this._config, this.StartModee, MesUrlType.CompleteProcess, out strUrl))
                {
                    fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                    SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                    return;
                }
                mesCaller.URL = strUrl;
            }
            else
            {
                fix.Errorr = Common.Resource.Resource.IFactory0Send58;
                SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                return;
            }

            // QH projects send the station parameter looked up for the fixture as Operation,
            // replacing MesOperation. The device and layer IDs are put into the error when the
            // lookup fails.
            if (SystemSet.IsQHAutoProject(StartModee))
            {
                int DevID = 0;
                int ChlID = 0;
                string strResource = string.Empty;
                if (!GetDevStationToFixID(fix.FixtureID, ref strResource, ref DevID, ref ChlID))
                {
                    fix.Errorr = string.Format("调用Mes过站信息时，设备:{0} 层:{1}对应工位的参数为空，请配置", DevID, ChlID);
                    SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                    return;
                }
                mesCaller.Operation = strResource;
            }

            // The request parameters are logged before the call. The password goes through
            // MesPasswdEncryptedString first and is not logged as entered.
            string strLog = string.Format(ResourceN.IFactoryNLogMES7, mesCaller.MesTimeOut, mesCaller.Site, mesCaller.MesUserName, MesPasswdEncryptedString(mesCaller.MesPasswd),
                mesCaller.Operation, mesCaller.OperatRevision, mesCaller.Resource,
                mesCaller.TrayCode, mesCaller.URL);
            LogMESHit(fix.FixtureID, Leaver.Vessel, SystemSet.InterfaceType.CompleteProcess, strLog);
            DateTime dtStart = DateTime.Now;

            List<completeSfcArrayData> listReturnCodeData = new List<completeSfcArrayData>();//储存条码和托盘号进站返回结果
            ctiCompleteProcessLotForEachResponse returnMes = new ctiCompleteProcessLotForEachResponse();

            // The abnormal-call counter goes up before the call on every attempt, whether or not
            // the call succeeds. It is not reset here.
            fix.CallMesTestCompleteAbnormalCount++;
            //调用MES Web调用接口
            bool bFlag = this.CompleteProcess(fix.FixtureID, mesCaller, ref listReturnCodeData, ref returnMes);


            // The elapsed call time in milliseconds is only logged here. Unlike the result query,
            // there is no timeout check against MesTimeout.
            double doubleTestTime = (DateTime.Now - dtStart).TotalMilliseconds;
            // When the response has no return block, no code or message can be logged, so a
            // generic message goes to the main form log instead.
            if (returnMes.@return != null)
            {
                strLog = string.Format(ResourceN.IFactoryNLogMES8, doubleTestTime, returnMes.@return.code, returnMes.@return.message);
                LogMESHit(fix.FixtureID, Leaver.Vessel, SystemSet.InterfaceType.CompleteProcess,
                    strLog);
            }
            else
            {
                strLog = string.Format(Resource.Resource.IFactory0LogMES6);
                LogMESHit(fix.FixtureID, Leaver.FormMDI, SystemSet.InterfaceType.CompleteProcess,
                    strLog);
            }
            // Only a true result from CompleteProcess counts as success. The response's return
            // code is logged but does not decide the outcome.
            if (bFlag)
            {
                fix.CallMesTestCompleteIsOK = true;
            }
            else
            {
                strLog = string.Format(Resource.Resource.IFactory0LogMES7);
                LogMESHit(fix.FixtureID, Leaver.FormMDI, SystemSet.InterfaceType.CompleteProcess,
                    strLog);
                return;
            }
        }

        /// <summary>
        /// 从Mes获取条码结果
        /// </summary>
        /// <param name="iMESChlOkCount">MES返回OK数量</param>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetTestResultFromMES(FixtureStatus fix, ref int iMESChlOkCount)
        {
            // Any exception in the query or matching, including int.Parse of a non-numeric result,
            // is caught below. The method then returns false with fix.Errorr set. ListTestResult
            // may by then be partly filled.
            try
            {
                bool bErrorFlag = false;
                // The all-NG flag and the result list are reset at the start of each query, so
                // results from an earlier cycle never carry over into this one.
                fix.SendAllNGFlag = false;
                bool bPrint = false;
                SendTip(fix.FixtureID, Leaver.Vessel, Resource.Resource.IFactory0Send59);
                List<MesCellTestResult> listResult = new List<MesCellTestResult>();
                DateTime dt_Send = DateTime.Now;
                DateTime dt_Recv = DateTime.Now;
                fix.ListTestResult = new List<FormationResult>();

                CheckFormOrCap(fix);
                #region 获取托盘信息2020-11-20  & 软化点2021-8-26 -C2使用MES判断不获取正负极
                // The tray code is fetched again only in MES-result modes when the fixture has
                // none. Manual modes read the INI keys TrayCode and Retest, with the Retest
                // default "No". Auto modes ask GetTrayIdAndFlowType and give up if it fails.
                if (Common.SystemSet.IsCMesResult(this.StartModee) && String.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    string trayID = string.Empty;
                    string strRetest = string.Empty;
                    //QH走自动IN、直接获取mes下来的即可,没有得话，就从上一次保存的值中获取
                    //2020-12-10
                    if ((StartMode.OffLine21CAP != StartModee) && !SystemSet.IsQHAutoProject(StartModee) && !SystemSet.IsL52AutoProject(StartModee) && !SystemSet.IsC2AutoProject(StartModee))
                    {
                        trayID = ReadIniStr(string.Format("TrayCode{0}", fix.FixtureID), string.Empty);
                        strRetest = ReadIniStr(string.Format("Retest{0}", fix.FixtureID), "No");
                    }
                    else
                    {
                        trayID = "";
                        strRetest = "";
                        if (!GetTrayIdAndFlowType(fix, ref trayID, ref strRetest))
                        {
                            return false;
                        }
                    }

                    // An empty tray ID is reported but does not stop the query. The empty value is
                    // stored in fix.TrayCode and used in the request.
                    if (String.IsNullOrWhiteSpace(trayID))
                    {
                        fix.Errorr = Resource.Resource.IFactory0Send37;
                        SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.Vessel, string.Format(Resource.Resource1.IFactory1Send50, trayID));
                    }
                    fix.TrayCode = trayID;
                }
                #endregion
                MesRequestInfo mesCaller = new MesRequestInfo();
                // This check also requires MesResource and CellMode, which CompleteTest does not
                // use. In this method a missing setting only sets Errorr and shows a tip;
                // execution continues with the fields it did not fill.
                if (!String.IsNullOrWhiteSpace(_config.MesSite) &&
                    !String.IsNullOrWhiteSpace(_config.MesOperation) &&
                    !String.IsNullOrWhiteSpace(_config.MesOperVersion) &&
                    !String.IsNullOrWhiteSpace(_config.MesResource) &&
                    !String.IsNullOrWhiteSpace(_config.MesUserName) && !String.IsNullOrWhiteSpace(_config.MesPasswd) &&
                    !String.IsNullOrWhiteSpace(_config.CellMode) && !String.IsNullOrWhiteSpace(_config.MesURL) &&
                    !String.IsNullOrWhiteSpace(_config.MesTimeout))
                {
                    mesCaller.Site = _config.MesSite;
                    mesCaller.CellMode = _config.CellMode;
                    mesCaller.Operation = _config.MesOperation;
                    mesCaller.OperatRevision = _config.MesOperVersion;
                    //根据通道id获取资源码 2020-9-26
                    if (StartModee == StartMode.OffLine21CAP || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                    {
                        // Same per-fixture resource lookup as in CompleteTest. Here a missing
                        // resource ends the query with false.
                        string strRes = string.Empty;
                        int devID = 0;
                        if (!GetResource_ToFixID(fix.FixtureID, ref strRes, ref devID))
                        {
                            fix.Errorr = string.Format(Resource.Resource1.IFactory1Send51, devID);
                            SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                            return false;
                        }
                        mesCaller.Resource = strRes;
                    }
                    else
                    {
                        mesCaller.Resource = _config.MesResource;
                    }
                    // QH projects again replace Operation with the station parameter for the
                    // fixture's device and layer.
                    if (SystemSet.IsQHAutoProject(StartModee))
                    {
                        int DevID = 0;
                        int ChlID = 0;
                        string strResource = string.Empty;
                        if (!GetDevStationToFixID(fix.FixtureID, ref strResource, ref DevID, ref ChlID))
                        {
                            fix.Errorr = string.Format("从MES获取测试结果时，设备:{0} 层:{1}对应工位的参数为空，请配置", DevID, ChlID);
                            SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                            return false;
                        }
                        mesCaller.Operation = strResource;
                    }

                    mesCaller.MesUserName = _config.MesUserName;
                    mesCaller.MesPasswd = _config.MesPasswd;
                    string strUrl = "";
                    // The query URL is resolved with MesUrlType.CellTestIntegration, separately
                    // from the completion URL.
                    if (!GetMesUrl(fix, this._config, this.StartModee, MesUrlType.CellTestIntegration, out strUrl))
                    {
                        fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                        SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                        return false;
                    }
                    mesCaller.URL = strUrl;
                    mesCaller.TrayCode = fix.TrayCode;
                    mesCaller.MesTimeOut = _config.MesTimeout;
                }
                else
                {
                    fix.Errorr = string.Format(Resource.Resource.IFactory0Send60);
                    SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                }

                string strLog = string.Empty; //log信息保存
                strLog = string.Format(Resource.Resource1.IFactory1LogMES4, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, Leaver.Vessel, SystemSet.InterfaceType.GetCellTestResult, strLog);
                //资源码
                if (StartModee == StartMode.OffLine21CAP || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    // In the auto modes the resource is looked up once more only so it can be
                    // logged together with the tray code. A failed lookup here also returns false.
                    string strRes = string.Empty;
                    int devID = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref strRes, ref devID))
                    {
                        fix.Errorr = Resource.Resource.device + "：" + devID.ToString() + "，" + Resource.Resource.ExportN20Send4;
                        SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                        return false;
                    }
                    strLog = string.Format(Resource.Resource2.IFactory2LogMES5, strRes, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Leaver.Vessel, SystemSet.InterfaceType.GetCellTestResult, strLog);
                }

                strLog = string.Format(ResourceN.IFactoryNLogMES9, mesCaller.Site, mesCaller.MesUserName, MesPasswdEncryptedString(mesCaller.MesPasswd),
                    mesCaller.Operation, mesCaller.OperatRevision, mesCaller.Resource,
                    mesCaller.CellMode, mesCaller.TrayCode, mesCaller.URL);
                LogMESHit(fix.FixtureID, Leaver.Vessel, SystemSet.InterfaceType.GetCellTestResult, strLog);
                getCellTestResultByTrayIdResponse returnMes = new getCellTestResultByTrayIdResponse();
                dt_Send = DateTime.Now;
                // Like the completion counter, this one counts every query attempt, and
                // GetMesResultIsOK is set only when the call returns true.
                fix.GetMesResultAbnormalCount += 1;
                bool bFlag = GetCellTestResultFromMES(fix, mesCaller, ref returnMes, ref listResult);
                double doubleTestTime = (DateTime.Now - dt_Send).TotalMilliseconds;
                // A missing return block only changes what is logged. Success is judged from bFlag
                // and from listResult below.
                if (returnMes.@return != null)
                {
                    strLog = string.Format(ResourceN.IFactoryNLogMES10, doubleTestTime, returnMes.@return.code, returnMes.@return.message);
                    LogMESHit(fix.FixtureID, Leaver.Vessel, SystemSet.InterfaceType.GetCellTestResult, strLog);
                }
                else
                {
                    strLog = string.Format(Resource.Resource.IFactory0LogMES8);
                    LogMESHit(fix.FixtureID, Leaver.FormMDI, SystemSet.InterfaceType.GetCellTestResult, strLog);
                }
                // A failed call forces the all-NG path. However, bPrint can still become true
                // below when the time and list checks pass.
                if (!bFlag)
                {
                    fix.Errorr = string.Format(Resource.Resource.IFactory0Send61);
                    SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                    bErrorFlag = true;
                }
                else
                {
                    fix.GetMesResultIsOK = true;
                }
                // A default of 50000 is written back into _config only when the timeout setting is
                // blank.
                if (string.IsNullOrWhiteSpace(_config.MesTimeout))
                {
                    _config.MesTimeout = "50000";
                }
                // The timeout is compared in milliseconds. With a setting of 50000, a call that
                // took 52000 ms sends the fixture down the all-NG path, even if results arrived.
                // The empty-list check runs only when the time is within limits.
                if (doubleTestTime > double.Parse(_config.MesTimeout))
                {
                    fix.Errorr = string.Format(Resource.Resource.IFactory0Send62);
                    SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                    bErrorFlag = true;
                }
                else if (listResult.Count == 0)
                {
                    // A call that succeeds quickly but returns no cell results is still treated as
                    // an error, and every channel is marked NG.
                    fix.Errorr = string.Format(Resource.Resource.IFactory0Send63);
                    SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                    bErrorFlag = true;
                }
                else
                {
                    // bPrint only controls whether the closing IFactory0Send64 tip is shown after
                    // the results are logged.
                    bPrint = true;
                }



                #region 因为和现场其他公司对接的时候发现有条码和cell码对应不上的现象，那么现场的解决办法就是
                //读取mes返回的条码匹配生成的配方，如果生成的配方数据少，则完全以生成的配方条码为主。
                //因此，这里判断，如果强制NG，则和老系统上一样匹配生成的配方条码返回NG即可，否则需要生成的配方条码和
                //mes返回的条码一一匹配，如果出现生成的配方中的条码没有在返回的条码中找到，则跳过。
                //而这个功能想要启动需要将发保存条码指令设置-1的配置放开.
                if (bErrorFlag)
                {
                    // On any error, the result list comes from the barcodes saved for this
                    // formation and fixture, loaded from DefaultFormPath plus FormationName under
                    // the name "Fixture" plus the ID. The MES data is ignored. Channel numbers are
                    // the 1-based positions in that barcode list.
                    List<BarcodeDefine> listBarCode = new List<BarcodeDefine>();
                    string strName = "Fixture" + fix.FixtureID;
                    string strPath = DefaultFormPath + fix.FormationName;
                    listBarCode = BarcodeFile.LoadBarcode(BarcodeFileType.XML_conf, strPath, strName, (int)BarcodeCountEachUnit);
                    for (int i = 0; i < listBarCode.Count; i++)
                    {
                        FormationResult frGetMesResult = new FormationResult();
                        frGetMesResult.ChlNo = i + 1;
                        frGetMesResult.strBarcode = listBarCode[i].Barcode;
                        // Each channel gets -2, raised to -1 in MES-result modes. In those modes
                        // this holds for the auto modes too, unlike the per-barcode shift on the
                        // success path.
                        frGetMesResult.TestResult = -2;
                        if (SystemSet.IsCMesResult(this.StartModee))
                        {
                            frGetMesResult.TestResult++;
                        }
                        fix.ListTestResult.Add(frGetMesResult);
                    }
                    // SendAllNGFlag tells later steps that the whole fixture is to be reported NG.
                    fix.SendAllNGFlag = true;
                }
                else
                {
                    List<BarcodeDefine> listBarCode = new List<BarcodeDefine>();
                    string strName = "Fixture" + fix.FixtureID;
                    string strPath = DefaultFormPath + fix.FormationName;
                    // On success the same saved barcode file is loaded. It drives the result list,
                    // so MES entries whose barcode is not in the file are dropped.
                    listBarCode = BarcodeFile.LoadBarcode(BarcodeFileType.XML_conf, strPath, strName, (int)BarcodeCountEachUnit);
                    List<MesCellTestResult> mesResult = new List<MesCellTestResult>();
                    int nOkBarCount = 0;

                    // "-2" is the default for any saved barcode that MES did not return a result
                    // for.
                    for (int i = 0; i < listBarCode.Count(); ++i)
                    {
                        listBarCode[i].FormResult = "-2";
                    }

                    // Each saved barcode is compared with every MES result. If MES returns the
                    // same barcode twice, the later entry's result wins.
                    for (int j = 0; j < listBarCode.Count(); ++j)
                    {
                        for (int k = 0; k < listResult.Count; ++k)
                        {
                            if (listBarCode[j].Barcode == listResult[k].StrBarcodeNo)
                            {
                                listBarCode[j].FormResult = listResult[k].StrResult;
                            }
                        }
                    }
                    // Channel numbers are again the 1-based positions in the saved barcode list,
                    // whatever order MES returned them in.
                    for (int i = 0; i < listBarCode.Count; i++)
                    {
                        // nOkBarCount counts barcodes whose result string is anything other than
                        // "0", including the "-2" default for unmatched barcodes.
                        if ("0" != listBarCode[i].FormResult)
                        {
                            nOkBarCount++;
                        }
                        FormationResult frGetMesResult = new FormationResult();
                        frGetMesResult.strBarcode = listBarCode[i].Barcode;
                        frGetMesResult.ChlNo = i + 1;
                        // The MES result string must be an integer. A non-numeric value throws
                        // here and ends the method through the catch with false.
                        frGetMesResult.TestResult = int.Parse(listBarCode[i].FormResult);
                        // Only manual MES-result modes shift the value up by one, for example "-2"
                        // becomes -1 and "0" becomes 1. OffLine21CAP, QH, L52 and C2 keep the MES
                        // value as it is.
                        if (SystemSet.IsCMesResult(this.StartModee) &&
                            this.StartModee != StartMode.OffLine21CAP && !SystemSet.IsQHAutoProject(this.StartModee) && !SystemSet.IsL52AutoProject(this.StartModee) && !SystemSet.IsC2AutoProject(this.StartModee))
                        {
                            frGetMesResult.TestResult++;
                        }
                        fix.ListTestResult.Add(frGetMesResult);

                    }
                    // A MinNGCountToAllNG of 0 turns this check off. With a setting of 3, for
                    // example, three or more barcodes not equal to "0" set SendAllNGFlag, and the
                    // fixture is reported all NG.
                    if (nOkBarCount >= _config.MinNGCountToAllNG && _config.MinNGCountToAllNG != 0)
                    {
                        fix.Errorr = string.Format(Resource.Resource2.IFactory2Send17, nOkBarCount, _config.MinNGCountToAllNG);
                        SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                        fix.SendAllNGFlag = true;
                    }
                }
                #endregion

                #region 保存数据
                string strLogHit = "";
                string strTip = "";
                // Channels without a barcode are left out of both the log line and the tip, and
                // they are never counted as OK.
                foreach (var item in fix.ListTestResult)
                {
                    if (string.IsNullOrWhiteSpace(item.strBarcode))
                    {
                        continue;
                    }
                    // Each entry is written as channel: barcode_result followed by a comma, for
                    // example "2: ABC_0,".
                    strLogHit += string.Format("{0}: {1}_{2}", item.ChlNo, item.strBarcode, item.TestResult);
                    strLogHit += ",";
                    //获取Mes端返回结果
                    strTip += string.Format("{0}: {1}", item.ChlNo, item.TestResult);
                    strTip += ",";
                    //统计OK数量
                    if (item.TestResult == 0)
                    {
                        // Only a final TestResult of exactly 0 counts as OK. The count is added to
                        // the caller's value, which is not reset here. With results 0, 0 and -2,
                        // for example, the caller's count grows by 2.
                        iMESChlOkCount = iMESChlOkCount + 1;
                    }

                }
                LogFile.LogHit(string.Format("夹具 {0} 从MES获取的测试结果为：{1}", fix.FixtureID, strLogHit));
                SendTip(fix.FixtureID, Leaver.Vessel, string.Format(Resource.Resource1.IFactory1Send52, strTip));
                if (bPrint)
                {
                    SendTip(fix.FixtureID, Leaver.Vessel, Resource.Resource.IFactory0Send64);

                }
                // True is returned even on the error paths above that produced an all-NG list.
                // False comes only from the early lookup failures or an exception.
                return true;
                #endregion
            }
            catch (Exception ex)
            {
                // The exception text goes only to the error log. fix.Errorr gets a fixed message
                // and no tip is shown here.
                fix.Errorr = "从MES获取测试结果异常";
                LogFile.LogErr("从MES获取测试结果异常：" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Runs one result-reading cycle for a fixture. It returns early without setting
        /// GetResultFinished when the abnormal check fails, when results were already read in a
        /// mode that does not re-read, or when the chosen source reports failure.
        /// </summary>
        private void GetResult(FixtureStatus fix)
        {
            try
            {
                // AbnormalHints acts as a gate. When it returns false, nothing below runs, so the
                // error counter is not incremented either.
                if (!this.AbnormalHints(fix))
                {
                    return;
                }

                // The error counter goes up once for each cycle that passes the abnormal check.
                fix.FixErrorCount++;

                #region 是否读取结果
                // In debug mode results are read again even when GetResultFinished is already set.
                if (!_config.DebugMode)
                {
                    if (fix.GetResultFinished)      //上位机读取结果
                    {
                        // JY2020ESS leaves silently once results are read. The listed modes fall
                        // through and read again. Every other mode shows the IFactory0Send65
                        // warning and stops.
                        if (StartModee == StartMode.JY2020ESS)//只要将翻盖控制去掉即可            
                        {
                            return;
                        }
                        else
                        {
                            if (!Common.SystemSet.IsQHAutoProject(this.StartModee) &&
                                StartModee != StartMode.OffLine21CAP && !SystemSet.IsFTW(StartModee) && !SystemSet.IsL52AutoProject(StartModee) && !SystemSet.IsC2AutoProject(StartModee) &&
                                StartModee != StartMode.ElitePower &&
                                StartModee != StartMode.He_NanYue &&
                                StartModee != StartMode.HuLong &&
                                StartModee != StartMode.KanXing &&
                                StartModee != StartMode.fnGetResultInfo_KC &&
                                StartModee != StartMode.BeiJingHuiLan &&
                                StartModee != StartMode.FuTianWei_FFT &&
                                StartModee != StartMode.HanWha)
                            {
                                SendTip(fix.FixtureID, Leaver.VesselErr, string.Format(Resource.Resource.IFactory0Send65));
                                return;
                            }

                        }
                    }
                }
                #endregion

                #region 从对应渠道读取返回结果
                // When bIsBTSjudgeBar is set, the BTS client judges OK/NG itself. ESS and UPS
                // HanWha first run their own parsers, then most modes also run
                // GetTestResultFromBTS800. That method returns true right away for those two
                // modes.
                if (_config.bIsBTSjudgeBar)
                {
                    if (StartModee == StartMode.JY2020ESS) //ESS /UPS项目
                    {
                        Analyticaldata(fix);
                        SendTip(fix.FixtureID, Leaver.Vessel, string.Format(Resource.Resource.IFactory0Send66));
                    }
                    else if (StartModee == StartMode.JY2020UPSHanWha)
                    {
                        JMYW_fnGetResultInfo(fix);
                    }
                    // The listed modes skip the BTS step-data judgement. XiYunTech reads the
                    // channel protection state instead, and the others get no further result here.
                    if (StartModee != StartMode.fnGetResultInfo_JuLi &&
                        StartModee != StartMode.Hunan_FNC_XiXin &&
                        StartModee != StartMode.Hunan_FNC_Kaimu &&
                        StartModee != StartMode.Hunan_FNC_HuRui &&
                        StartModee != StartMode.Hunan_FNC_GangDong &&
                        StartModee != StartMode.JY2020ESSBMS &&
                        StartModee != StartMode.ChangChunDongfang &&
                        StartModee != StartMode.XiYunTech &&
                        StartModee != StartMode.ChangChun_china
                    )
                    {
                        if (false == GetTestResultFromBTS800(fix))
                        {
                            return;
                        }
                    }
                    else if (StartModee == StartMode.XiYunTech)
                    {
                        chlProtectStateGetResult(fix);
                    }
                }
                else if (SystemSet.IsBisProj(StartModee))
                {
                    // A BIS failure stops the cycle, which leaves GetResultFinished false.
                    if (false == GetResultFromBIS(fix))
                    {
                        return;
                    }
                }
                else if (SystemSet.IsIfactoryProj(StartModee))
                {
                    // An iFactory failure also prints the time interval for the fixture before
                    // stopping.
                    if (false == GetResultFromIfactory(fix))
                    {
                        PrintTimeInterval(fix);
                        return;
                    }
                }
                else if (SystemSet.IsLY3PtProj(StartModee) || StartMode.JY2020Port3L35 == StartModee)
                {
                    GetLocalResult(fix);
                }
                else if (SystemSet.IsWX(StartModee))
                {
                    chlProtectStateGetResult(fix);
                }
                else if (SystemSet.IsCMesResult(StartModee))
                {
                    // The OK count starts at 0 for each cycle. GetTestResultFromMES adds each
                    // channel whose final result is 0.
                    int iMESChlOkCount = 0;
                    if (!GetTestResultFromMES(fix, ref iMESChlOkCount))
                    {
                        // A failure that did not set its own message gets a generic one, so Errorr
                        // is always non-empty after this return.
                        if (string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = "从MES获取测试结果失败";
                        }
                        return;
                    }

                    // Manual MES modes always send the completion after results are read.
                    // CompleteTest returns nothing, so a failed completion is only reported and
                    // does not stop this cycle.
                    if (StartModee != StartMode.OffLine21CAP && !SystemSet.IsQHAutoProject(StartModee) && !SystemSet.IsL52AutoProject(StartModee) && !SystemSet.IsC2AutoProject(StartModee))
                    {
                        CompleteTest(fix);
                    }

                    // Auto modes send the completion only when IsMESFinish is on and the OK count
                    // passes the channel threshold.
                    if ((StartModee == StartMode.OffLine21CAP || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee)) && Config.IsMESFinish)
                    {
                        int minOkCount = 0;
                        // A channel threshold that does not parse is treated as 0, which disables
                        // the check.
                        if (!int.TryParse(Config.strChlOkNumbel, out minOkCount))
                        {
                            minOkCount = 0;
                        }

                        // The comparison is strict. With strChlOkNumbel "20", 21 OK channels send
                        // the completion, while 20 report IFactory2Send18 and stop before
                        // GetResultFinished is set.
                        if (minOkCount == 0 || iMESChlOkCount > minOkCount)
                        {
                            //QH自动上报完成
                            CompleteTest(fix);
                        }
                        else
                        {
                            fix.Errorr = string.Format(Resource.Resource2.IFactory2Send18, iMESChlOkCount, minOkCount);
                            SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                            return;
                        }
                    }

                }
                else if (SystemSet.Is10PPMLogistics(StartModee))
                {
                    GetLocalResult(fix);

                    // 10PPM logistics reads results locally. Only these three modes also send the
                    // MES completion, which uses the per-block resources in CompleteTest.
                    if (StartModee == StartMode.ChargeDischarger || StartModee == StartMode.JY2021Export10PPMLogistics
                        || StartModee == StartMode.ChargeSortingDischarger)
                    {
                        CompleteTest(fix);
                    }
                }
                else if (StartModee == StartMode.ShanXin)
                {
                    // ShanXin has no result source here, so only an error tip is shown. The cycle
                    // still reaches the final abnormal check and can be marked finished.
                    fix.Errorr = string.Format(Resource.Resource.IFactory0Send67);
                    SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
                }
                else if (StartModee == StartMode.JY2020ESS && _config.bIsBTSjudgeBar == false)
                {
                    Analyticaldata(fix);
                    SendTip(fix.FixtureID, Leaver.Vessel, string.Format(Resource.Resource.IFactory0Send66));
                }
                else if (StartModee == StartMode.BTSServerDataReceiver
                    || StartModee == StartMode.KeNiu
                    || StartModee == StartMode.CaiShunBTS
                    || StartModee == StartMode.ChangChunDongfang
                    || StartModee == StartMode.AiYiSheng
                    || SystemSet.IsTJ_Space(StartModee)
                    || StartModee == StartMode.JY2020BatTest)
                {
                    // These modes produce their results through SimulateResult instead of reading
                    // an external system.
                    SimulateResult(fix);
                }
                else if (StartModee == StartMode.Hunan_Smart)
                {
                    HLNY_fnGetResultInfo(fix);
                }
                else if (StartModee == StartMode.KeNiu_ZhongYi)
                {
                    HNSS_fnGetResultInfo(fix);
                }
                else if (StartModee == StartMode.AEPU || StartModee == StartMode.JinMaHuiHai)
                {
                    // For AEPU and JinMaHuiHai, results come from the SQL source, and a failed
                    // read stops the cycle.
                    if (!GetResultFromSql(fix))
                    {
                        return;
                    }
                }
                else if (StartModee == StartMode.HanKang)
                {
                    if (!HZHP_fnGetResultInfo(fix))
                    {
                        return;
                    }
                }
                #endregion

                // AbnormalIsMeet is the last gate. Only when it passes is the fixture marked as
                // having its results.
                if (!this.AbnormalIsMeet(fix))
                {
                    return;
                }

                // This flag is checked at the top of the next cycle to stop results being read
                // twice in non-debug mode.
                fix.GetResultFinished = true;

            }
            catch (Exception ex)
            {
                // Any exception from the sources above is reported with its message, and
                // GetResultFinished is left unchanged.
                fix.Errorr = string.Format(Resource.Resource1.IFactory1Send53, ex.Message);
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Leaver.FormMDI, fix.Errorr);
            }
        }


        /// <summary>
        /// Fills fix.ListTestResult with one entry per configured channel of the fixture, judged
        /// from that channel's BTS step data. It returns false when a started channel's data or
        /// steps cannot be read, or on an exception.
        /// </summary>
        private bool GetTestResultFromBTS800(FixtureStatus fix)
        {
            try
            {
                // In these modes the results are produced elsewhere, so this returns true without
                // clearing or touching ListTestResult.
                if (StartModee == StartMode.JY2020ESS ||
                    StartModee == StartMode.JY217P ||
                    StartModee == StartMode.JY2070_Gree ||
                    StartModee == StartMode.JY2070_GreeParallel ||
                    StartModee == StartMode.JY2081_2P ||
                    StartModee == StartMode.JY2081_4P ||
                    StartModee == StartMode.JY2104_4P ||
                    StartModee == StartMode.JY2020UPSHanWha ||
                    StartModee == StartMode.KeNiu_ZhongYi
                    )
                {
                    return true;
                }

                // The list is cleared before the channels are read, so an early false return
                // leaves only the channels read before the failure.
                fix.ListTestResult.Clear();
                SendTip(fix.FixtureID, Leaver.Vessel, Resource.Resource.IFactory0Send68);
                // The fixture config list is fetched by a zero-based index, so fixture 1 uses
                // index 0.
                List<FixtureConfig> listFixCfg = GetlistFixtureConfig(fix.FixtureID - 1);

                foreach (var item in listFixCfg)
                {
                    FormationResult frResult = new FormationResult();
                    // Channels that EliminationNoStartChl rejects still get an entry. It has an
                    // empty barcode and the value configured in DicJudgResults for NG, so the list
                    // always covers every configured channel.
                    if (!EliminationNoStartChl(fix, item))
                    {
                        frResult.strBarcode = "";
                        // In the same modes as started channels, ChlNo is the 1-based position in the
                        // fixture config so the list can be sorted later. Other modes use the hardware channel ID.
                        if (StartModee == StartMode.fnGetResultInfo_JuLi ||
                            StartModee == StartMode.KeNiu ||
                            StartModee == StartMode.CaiShunBTS ||
                            StartModee == StartMode.ChangChunDongfang
                            )   //顺序排列，后续用于排序
                        {
                            frResult.ChlNo = item.Index + 1;
                        }
                        else
                        {
                            frResult.ChlNo = item.ChlID;
                        }
                        frResult.TestResult = (int)_config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                        fix.ListTestResult.Add(frResult);
                        continue;
                    }
                    string strBarCode = "";
                    // The test ID for this channel selects which finished test
                    // GetBatteryCellFinish checks. That call also supplies the barcode.
                    uint TestID = this.GetTestID(fix, item);
                    // A single started channel without finished data fails the whole fixture. The
                    // message uses the channel's Remark rather than its number.
                    if (!GetBatteryCellFinish(fix.FixtureID, item, TestID, ref strBarCode))
                    {
                        fix.Errorr = String.Format("通道{0}数据不存在", item.Remark);
                        LogFile.LogErr(fix.Errorr);
                        return false;
                    }
                    Dictionary<string, string> dicBarStepData = new Dictionary<string, string>();
                    //获取工步数据
                    if (!GetBarStepData(fix, item, out dicBarStepData))
                    {
                        LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                        return false;
                    }

                    // With HideCtrlStepID on, system steps are removed and the rest renumbered
                    // before judging, so Resultjudg sees only the user steps.
                    if (_sysConfig.sysSet.HideCtrlStepID)
                    {
                        this.EliminationControlStep(ref dicBarStepData);
                    }
                    frResult.strBarcode = strBarCode;
                    if (StartModee == StartMode.fnGetResultInfo_JuLi ||
                        StartModee == StartMode.KeNiu ||
                        StartModee == StartMode.CaiShunBTS ||
                        StartModee == StartMode.ChangChunDongfang
                        )   //顺序排列，后续用于排序
                    {
                        frResult.ChlNo = item.Index + 1;
                    }
                    else
                    {
                        frResult.ChlNo = item.ChlID;
                    }
                    // Resultjudg sets TestResult from the step data. The barcode and ChlNo set
                    // above are kept.
                    Resultjudg(ref frResult, dicBarStepData);
                    fix.ListTestResult.Add(frResult);
                }
                SendTip(fix.FixtureID, Leaver.Vessel, Resource.Resource.IFactory0Send69);
                // The completion tip is shown only after every configured channel has an entry.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. Unlike the missing-data case above, fix.Errorr is
                // not set here.
                LogFile.LogErr(String.Format("BTS客户端自主判断ok/ng结果错误：{0}", ex.ToString()));
                return false;
            }

        }

        /// <summary>
        /// Removes every step whose type is SYSTEM and renumbers the rest with string keys starting
        /// at "1". The caller's dictionary reference is replaced with the new one. For example, if
        /// the second of three entries is a system step, the result has keys "1" and "2" holding
        /// the first and third values.
        /// </summary>
        private void EliminationControlStep(ref Dictionary<string, string> dicBarStepData)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            int index = 0;
            foreach (var barStepData in dicBarStepData)
            {
                // Each value is an underscore-separated record whose first field names the step
                // type. Only that field is examined.
                string[] stepTimeInfos = barStepData.Value.Split('_');
                if (StepType.GetStepType(stepTimeInfos[0]) != StepType.type.SYSTEM)
                {
                    index = index + 1;
                    // Keys follow the dictionary's enumeration order, and the original keys are
                    // dropped, so numbering stays contiguous after removal.
                    dic.Add(index.ToString(), barStepData.Value);
                }
            }
            dicBarStepData = dic;
        }

        /// <summary>
        /// Returns the underscore-separated field at position iType of a step record. Position 0 is
        /// the step type field that EliminationControlStep tests.
        /// </summary>
        private string GetStepDataValue(string strValue, int iType)
        {
            string[] stepTimeInfos = strValue.Split('_');
            // An iType at or beyond the number of fields throws IndexOutOfRangeException, since
            // the split array is indexed without a bounds check.
            return stepTimeInfos[iType];
        }

    }
}
