/*
 * Works out which step file a fixture runs, and for the Shorting flow gets each cell's OCV and
 * charging time from the MES web services. GetProcessFilePathFromMes takes the path from the
 * fixture or the ini file for the first layer in NTF and NTF_BTS modes. Otherwise it fills a
 * MesRequestInfo from the configuration, calls one of two services chosen by StartModee, and saves
 * the path on the fixture and in the ini file. GetProcessTime runs a fixed chain on one shared
 * MesRequestInfo: OCV first, then the per-cell time query, whose results are keyed by barcode.
 * GetOcvFromMes builds its key from fixture.ProcessStepPath, which GetProcessFilePathFromMes
 * writes at its end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Web;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using Common;
using Common.Log;
using Common.Resource;



using NetworkBase;


using AutoLine.WebReference;
using AutoLine.WebReference_CapStep;

using Interface;
using Newtonsoft.Json;
using System.Diagnostics.Eventing.Reader;
using Newtonsoft.Json.Linq;
using AutoLine;
using LogLeaver = Common.Log.Leaver;
using WebReferenceCapStep = AutoLine.WebReference_CapStep;
using WebReferenceGetOCV = AutoLine.WebReference_GetOCV;
using WebReferenceGetVolumeTime = AutoLine.WebReference_GetVolumeTime;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Gets the step file path for one fixture and saves it to the fixture and the ini file. In
        /// NTF and NTF_BTS modes, the first layer reuses the path saved earlier instead of calling
        /// the MES. Returns false and sets fix.Errorr when a setting or the MES call fails.
        /// </summary>
        private bool GetProcessFilePathFromMes(FixtureStatus fix, ref string strStepFilePath)
        {
            #region 变量定义
            // Filled one field at a time by the checks below, then handed to whichever MES call
            // the start mode selects; any field a mode does not set keeps its default.
            MesRequestInfo mesRequestInfo = new MesRequestInfo();
            // Only the CTI service call further down writes this; in every other path it stays
            // empty, yet it is still stored as ProcessStep and written to the ini file at the end.
            string strRetMessage = "";
            // Set only after a reply has arrived but the call reported failure, so both service
            // branches reach one shared error that also sends a failed start result.
            bool blGetStepFilePathFromMesFail = false;

            // Starts at 0, so the first-layer shortcut below is taken only when GetFixLocation
            // sets it to 1.
            int currentFixLocation = 0;

            #endregion

            #region 从Ini文件中获取流程文件
            // ntf or whc，只初始化一个工步文件
            if (StartModee == Common.SystemSet.StartMode.NTF || StartModee == Common.SystemSet.StartMode.NTF_BTS)
            {
                // The layer number is only needed for the NTF and NTF_BTS shortcut below; in all
                // other modes it stays 0.
                GetFixLocation(fix, ref currentFixLocation);
            }
            // Only layer 1 takes the shortcut. For example, in NTF mode a fixture on layer 2 skips
            // this block and builds a normal MES request.
            if (StartModee == Common.SystemSet.StartMode.NTF || StartModee == Common.SystemSet.StartMode.NTF_BTS)
            {
                // ntf or whc 第一层，只初始化一个工步文件
                if (currentFixLocation == 1)
                {
                    // The DCR step uses its own fixture field and ini key. Any other progress
                    // value uses the normal step path.
                    if (fix.Progres == FixtureStatus.Progress.GetStepDCR)
                    {
                        // A value already on the fixture wins over the ini file. Keys end with the
                        // fixture ID, so fixture 3 reads "ProcessDCRStepPath3".
                        if (string.IsNullOrWhiteSpace(fix.ProcessDCRStepPath))
                        {
                            // Falls back to the value saved by an earlier run for this fixture; an
                            // empty value is passed on as it is.
                            fix.ProcessDCRStepPath = ReadIniStr("ProcessDCRStepPath" + fix.FixtureID, string.Empty);
                            SendTip(fix.FixtureID, LogLeaver.但愿服务器, string.Format(Resource1.IFactory1Send8, fix.ProcessDCRStepPath));
                        }
                        // The path goes back to the caller through the ref argument.
                        strStepFilePath = fix.ProcessDCRStepPath;
                        SendTip(fix.FixtureID, LogLeaver.但愿服务器, string.Format(Resource2.IFactory2Send3, strStepFilePath, fix.ProcessStep));
                        // The path is cleared after one use, so the next call reads the ini file
                        // again.
                        fix.ProcessDCRStepPath = "";
                        // True is returned whatever the path holds, including an empty string read
                        // from the ini file.
                        return true;
                    }
                    else
                    {
                        // Same rule as the DCR case, using the ProcessStepPath field and a key
                        // such as "ProcessStepPath3" for fixture 3.
                        if (string.IsNullOrWhiteSpace(fix.ProcessStepPath))
                        {
                            fix.ProcessStepPath = ReadIniStr("ProcessStepPath" + fix.FixtureID, string.Empty);
                            SendTip(fix.FixtureID, LogLeaver.但愿服务器, string.Format(Resource1.IFactory1Send9, fix.ProcessStepPath));
                        }
                        strStepFilePath = fix.ProcessStepPath;
                        SendTip(fix.FixtureID, LogLeaver.但愿服务器, string.Format(Resource2.IFactory2Send4, strStepFilePath, fix.ProcessStep));
                        // Cleared after one use, like the DCR path, so a later call on this layer
                        // goes back to the ini value.
                        fix.ProcessStepPath = "";
                        return true;
                    }
                }
            }
            #endregion

            #region 从MES获取流程文件路径 & 流程文件
            // 为了获取流程文件信息
            if (StartModee == Common.SystemSet.StartMode.Four_BTS || StartModee == Common.SystemSet.StartMode.Four_BTS_ ||
                StartModee == Common.SystemSet.StartMode.NTF_BTS)
            {
                // Fixtures 1 to 4, 5 to 8 and 9 to 12 each use their own resource; an ID above 12
                // leaves Resource unset and goes on.
                if (fix.FixtureID <= 4)
                {
                    // Fixtures 1 to 4 need Resource1; a blank setting stops the start with its own
                    // message.
                    if (!string.IsNullOrWhiteSpace(_config.Resource1))
                    {
                        mesRequestInfo.Resource = _config.Resource1;
                    }
                    else
                    {
                        // The message is the literal "GetStartStep" joined to a resource text; the
                        // Format call has no arguments to insert.
                        fix.Errorr = string.Format("GetStartStep" + Common.Resource.Resource.Export10PPM0Send7);
                        SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                        return false;
                    }
                }
                else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                {
                    // Fixtures 5 to 8 use Resource2 under the same blank-setting rule.
                    if (!string.IsNullOrWhiteSpace(_config.Resource2))
                    {
                        mesRequestInfo.Resource = _config.Resource2;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetStartStep" + Common.Resource.Resource.Export10PPM0Send8);
                        SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                        return false;
                    }
                }
                else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                {
                    // Fixtures 9 to 12 use Resource3 under the same rule.
                    if (!string.IsNullOrWhiteSpace(_config.Resource3))
                    {
                        mesRequestInfo.Resource = _config.Resource3;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetStartStep" + Common.Resource.Resource.Export10PPM0Send9);
                        SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                        return false;
                    }
                }
            }
            else if (StartModee == Common.SystemSet.StartMode.Normal || Common.SystemSet.IsQHAutoProject(StartModee) 
                || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
            {
                // Normal and the QH, L52 and C2 project modes map each fixture to its own resource
                // through GetResource_ToFixID. mesDevID is filled so the error can name the
                // device.
                string strMesResource = string.Empty;
                int mesDevID = 0;
                if (!GetResource_ToFixID(fix.FixtureID, ref strMesResource, ref mesDevID))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send10, mesDevID);
                    SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                    return false;
                }
                mesRequestInfo.Resource = strMesResource;

            }
            else
            {
                // Every other mode sends the single MesResource for all fixtures.
                if (!string.IsNullOrWhiteSpace(_config.MesResource))
                {
                    mesRequestInfo.Resource = _config.MesResource;
                }
                else
                {
                    fix.Errorr = Common.Resource.Resource.IFactory0Send14;
                    SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                    return false;
                }
            }
            // Missing operation and login settings are collected in this flag so they all lead to
            // one shared error below.
            bool blNgetStepMesParamOk = true;
            // DCR steps use MesOperation2 and all other steps use MesOperation. A blank one only
            // clears the flag, so the error comes after the remaining settings are checked.
            if (fix.Progres == FixtureStatus.Progress.GetStepDCR)
            {
                if (!string.IsNullOrWhiteSpace(_config.MesOperation2))
                {
                    mesRequestInfo.Operation = _config.MesOperation2;
                }
                else
                {
                    blNgetStepMesParamOk = false;
                }
            }
            else
            {
                // Normal step operation; a blank value clears the same flag.
                if (!string.IsNullOrWhiteSpace(_config.MesOperation))
                {
                    mesRequestInfo.Operation = _config.MesOperation;
                }
                else
                {
                    blNgetStepMesParamOk = false;
                }
            }

            // For these projects the per-station operation replaces the one chosen from
            // MesOperation or MesOperation2 above.
            if (Common.SystemSet.IsQHAutoProject(StartModee))
            {

                // devId and stationId only feed the error text when no station operation is
                // configured.
                int devId = 0;
                int stationId = 0;
                string sOperation = string.Empty;
                if (!GetDevStationToFixID(fix.FixtureID, ref sOperation, ref devId, ref stationId))
                {
                    // Unlike the blank-operation case, this failure returns at once with its own
                    // message.
                    fix.Errorr = string.Format($"从Mes获取启动工步时，设备:{devId} 层:{stationId}对应工位的参数为空，请配置");
                    SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                    return false;
                }
                mesRequestInfo.Operation = sOperation;

            }

            // All six settings must be non-blank. MesURL is checked here but not copied, because
            // the request URL comes from GetMesUrl later.
            if (!string.IsNullOrWhiteSpace(_config.MesSite) && !string.IsNullOrWhiteSpace(_config.MesOperVersion)
            && !string.IsNullOrWhiteSpace(_config.MesUserName) && !string.IsNullOrWhiteSpace(_config.MesPasswd)
            && !string.IsNullOrWhiteSpace(_config.MesTimeout) && !string.IsNullOrWhiteSpace(_config.MesURL))
            {
                // MesTimeout is copied as text; callers of the web proxies parse it as an integer.
                mesRequestInfo.OperatRevision = _config.MesOperVersion;
                mesRequestInfo.Site = _config.MesSite;
                mesRequestInfo.MesUserName = _config.MesUserName;
                mesRequestInfo.MesPasswd = _config.MesPasswd;
                mesRequestInfo.MesTimeOut = _config.MesTimeout;
            }
            else
            {
                blNgetStepMesParamOk = false;
            }
            // One message covers a missing operation and any missing login or connection setting.
            if (!blNgetStepMesParamOk)
            {
                fix.Errorr = Common.Resource.Resource.IFactory0Send15;
                SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                return false;
            }

            // In these modes the tray code and retest flag come from GetTrayIdAndFlowType and set
            // the request's StepMode.
            if (StartModee == Common.SystemSet.StartMode.Three_BTS || StartModee == Common.SystemSet.StartMode.DualCapacity ||
                StartModee == Common.SystemSet.StartMode.Three || StartModee == Common.SystemSet.StartMode.Three_ ||
                StartModee == Common.SystemSet.StartMode.Normal || StartModee == Common.SystemSet.StartMode.M8
                || StartModee == Common.SystemSet.StartMode.ShortTest
                || Common.SystemSet.IsQHAutoProject(StartModee) || Common.SystemSet.IsL52AutoProject(StartModee)
                || Common.SystemSet.IsC2AutoProject(StartModee))
            {
                // The tray code and retest flag are fetched only once per tray; a code already set
                // keeps its existing Retest value.
                if (string.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    string strTrayCode = "";
                    string strIsRetest = "";
                    // On failure only the fixture's error text is set; no tip is sent from here.
                    if (!GetTrayIdAndFlowType(fix, ref strTrayCode, ref strIsRetest))
                    {
                        fix.Errorr = "获取托盘编号和流程类型(是否复测) 失败";
                        return false;
                    }
                    fix.TrayCode = strTrayCode;
                    string strSendTip;
                    // The two groups of modes differ only in which resource text formats the tip.
                    if (StartModee == Common.SystemSet.StartMode.Normal || Common.SystemSet.IsQHAutoProject(StartModee) 
                        || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
                    {
                        strSendTip = string.Format(Resource2.IFactory2Send5, strTrayCode, strIsRetest);
                    }
                    else
                    {
                        strSendTip = string.Format(Resource2.IFactory2Send12, strTrayCode, strIsRetest);
                    }
                    SendTip(fix.FixtureID, LogLeaver.但愿服务器, strSendTip);
                    // Only "NO" or "0", in any case, mean a first test; any other text, including
                    // empty, is treated as a retest.
                    if (strIsRetest.ToUpper() == "NO" || strIsRetest.ToUpper() == "0")
                    {
                        fix.Retest = false;
                    }
                    else
                    {
                        fix.Retest = true;
                    }
                }
                // A tray code kept from an earlier call is reused as it is.
                mesRequestInfo.TrayCode = fix.TrayCode;
                // StepMode is "NORMAL" for a first test and "RETEST" otherwise, following the
                // Retest flag set above or kept from before.
                if (!fix.Retest)
                {
                    mesRequestInfo.StepMode = "NORMAL";
                }
                else
                {
                    mesRequestInfo.StepMode = "RETEST";
                }
            }
            else if (Common.SystemSet.Is10PPMLogistics(StartModee))
            {
                // The 10PPM logistics modes do no lookup. The tray code must already be on the
                // fixture, and a missing code also reports a failed start.
                if (!string.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    mesRequestInfo.TrayCode = fix.TrayCode;
                }
                else
                {
                    fix.Errorr = Common.Resource.Resource.IFactory0Send16;
                    SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                    return false;
                }
                // Same mapping from Retest to StepMode as the branch above.
                if (!fix.Retest)
                {
                    mesRequestInfo.StepMode = "NORMAL";
                }
                else
                {
                    mesRequestInfo.StepMode = "RETEST";
                }
            }

            // Stays false in modes that match neither service branch below.
            bool blGetStepFilePathFromMesOK = false;
            #endregion

            // The tip is sent before the mode check, so it appears even for modes that call no
            // service.
            SendTip(fix.FixtureID, LogLeaver.但愿服务器, Resource.IFactory0Send6);

            #region 从MES获取流程文件路径 & 流程文件
            //我司
            if (StartModee == Common.SystemSet.StartMode.Three_BTS 
                || StartModee == Common.SystemSet.StartMode.Three 
                || StartModee == Common.SystemSet.StartMode.Three_ 
                || StartModee == Common.SystemSet.StartMode.Normal
                || StartModee == Common.SystemSet.StartMode.ShortTest 
                || StartModee == Common.SystemSet.StartMode.CJ48CostTest30CH
                || StartModee == Common.SystemSet.StartMode.QingShan
                || StartModee == Common.SystemSet.StartMode.GYS49_L8_CAP
                || StartModee == Common.SystemSet.StartMode.KY49MI
                )
            {
                // This branch calls the CellTestIntegration service, and GetMesUrl picks its
                // address for this fixture and mode.
                string strUrl = "";
                
                // A lookup failure returns before any request is logged or sent.
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.CellTestIntegration, out strUrl))
                {
                    fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                    SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                    return false;
                }
                mesRequestInfo.URL = strUrl;

                string strTemp = string.Empty;
                // Logs the fixture's mode in readable form before the request details.
                strTemp = string.Format(Resource1.IFactory1LogMES1, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.MES, strTemp);

                // For these modes the resource is looked up again only for the log line. The
                // request keeps the Resource chosen earlier.
                if (StartModee == Common.SystemSet.StartMode.Normal || Common.SystemSet.IsQHAutoProject(StartModee) 
                    || StartModee == Common.SystemSet.StartMode.GYS49_L8_CAP || StartModee == Common.SystemSet.StartMode.KY49MI
                    ) 
                {
                    string strResource = string.Empty;
                    int devId = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref devId))
                    {
                        fix.Errorr = Resource.device + "：" + devId.ToString() + "，" + Resource.ExportN20Send4 ;
                        SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                        return false;
                    }
                    strTemp = string.Format(Resource2.IFactory2LogMES1, strResource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.MES, strTemp);
                }
                // The password is written to the log only in encrypted form.
                strTemp = string.Format(
                    ResourceN.IFactoryNLogMES1,
                    mesRequestInfo.Site,
                    mesRequestInfo.MesUserName,
                    MesPasswdEncryptedString(mesRequestInfo.MesPasswd),
                    mesRequestInfo.Operation,
                    mesRequestInfo.OperatRevision,
                    mesRequestInfo.Resource,
                    mesRequestInfo.StepMode,
                    mesRequestInfo.TrayCode,
                    mesRequestInfo.URL);
                LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.MES, strTemp);

                // Wall-clock start time, so the logged duration includes the whole service call.
                DateTime startTime = System.DateTime.Now;//计时器开始

                // Created here so the reply can be checked for a null result after the call.
                getProcessFilePathByTrayIdResponse processFilePath = new getProcessFilePathByTrayIdResponse();
                #region 异常检测
                // Counted before the call, so every attempt is counted whether it succeeds or not.
                fix.GetMesStepAbnormalCount++;
                #endregion
                // Fills both the reply and the step path by ref; its return value alone decides
                // whether the shared failure flag is set.
                blGetStepFilePathFromMesOK = GetFormStepFileFromMES(fix, mesRequestInfo, ref processFilePath, ref strStepFilePath);
                // Elapsed time in milliseconds, written into the reply log line.
                double timerMesGetStepFilePath = (DateTime.Now - startTime).TotalMilliseconds;//计时器结束
                
                // A null reply counts as failure here even if a path was returned; a reply with a
                // failure code is still logged before the shared error below.
                if (processFilePath.@return != null)
                {
                    // Logs the returned path, code and message.
                    strTemp = string.Format(ResourceN.IFactoryNLogMES2, timerMesGetStepFilePath, processFilePath.@return.processFilePath, processFilePath.@return.code, processFilePath.@return.message);
                    LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.MES, strTemp);

                    // A blank path skips loading the step file, but the reply still counts as
                    // received.
                    if (!string.IsNullOrWhiteSpace(strStepFilePath))
                    {
                        // Only the file name goes into the log, not the full path.
                        string tmpStep = Path.GetFileName(strStepFilePath);
                        // The step file is loaded only to log who created it; a load failure is
                        // logged but does not stop the start.
                        Step xmlStep = new XmlStep().LoadFile(strStepFilePath, _sysConfig.sysSet.ByteCodePath);
                        // A null result means LoadFile failed, and XmlStep.ErrCode holds the
                        // reason.
                        if (xmlStep != null)
                        {
                            strTemp = string.Format(Resource2.IFactory2LogMES2, tmpStep, xmlStep.Creator);
                            LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.MES, strTemp);
                        }
                        else
                        {
                            // Logged as an error, but the start goes on.
                            strTemp = Resource.IFactory0LogMES1 + ":" + XmlStep.ErrCode;
                            LogMESHit(fix.FixtureID, LogLeaver.error, Common.SystemSet.InterfaceType.MES, strTemp);
                        }
                    }
                }
                else
                {
                    // A missing reply returns false without sending a start result, unlike the
                    // failure flag handled after both branches.
                    fix.Errorr = string.Format(Resource.IFactory0LogMES2);
                    LogMESHit(fix.FixtureID, LogLeaver.error, Common.SystemSet.InterfaceType.MES, fix.Errorr);
                    return false;
                }

                // A reply that reports failure sets the shared flag instead of returning here.
                if (!blGetStepFilePathFromMesOK)
                {
                    blGetStepFilePathFromMesFail = true;
                }
                else
                {
                    #region 异常检测
                    // Only this branch sets the success marker and raises GetMesStepAbnormalCount;
                    // the CTI branch touches neither.
                    fix.GetMesStepAbnormalIsOK = true;
                    #endregion
                }
                
            }
            //NTF
            else if (StartModee == Common.SystemSet.StartMode.DualCapacity 
                || StartModee == Common.SystemSet.StartMode.Four_BTS 
                || StartModee == Common.SystemSet.StartMode.NTF 
                || StartModee == Common.SystemSet.StartMode.TT_BTS || StartModee == Common.SystemSet.StartMode.Four_BTS_
                || StartModee == Common.SystemSet.StartMode.NTF_BTS || StartModee == Common.SystemSet.StartMode.M8 
                || StartModee == Common.SystemSet.StartMode.TT_BTS_ || StartModee == Common.SystemSet.StartMode.LingFeng
                || StartModee == Common.SystemSet.StartMode.GDGG || StartModee == Common.SystemSet.StartMode.AST8008_KY49
                || StartModee == Common.SystemSet.StartMode.QH_PACK)

            {
                // This branch calls the CtiGetProcessFilePathAndStepByTrayId service through a
                // different web reference type.
                WebReferenceCapStep.ctiGetProcessFilePathAndStepByTrayIdResponse processFilePath;
                string strUrl = "";
                // Same URL rule as the other branch, with this service's URL type.
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.CtiGetProcessFilePathAndStepByTrayId, out strUrl))
                {
                    fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                    SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                    return false;
                }
                mesRequestInfo.URL = strUrl;

                string strTemp = string.Empty;

                // Same mode log as the first branch.
                strTemp = string.Format(Resource1.IFactory1LogMES1, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.MES, strTemp);

                // As above, the resource is looked up only to log it; the request is not changed.
                if (Common.SystemSet.IsQHAutoProject(StartModee) || StartModee == Common.SystemSet.StartMode.AST8008_KY49
                    || StartModee == Common.SystemSet.StartMode.QH_PACK)
                {
                    string strResource = string.Empty;
                    int devId = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref devId))
                    {
                        fix.Errorr = Resource.device + "：" + devId.ToString() + "，" + Resource.ExportN20Send4;
                        SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                        return false;
                    }
                    strTemp = string.Format(Resource2.IFactory2LogMES1, strResource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.MES, strTemp);
                }

                // Built before the reply object is created; the password goes through
                // MesPasswdEncryptedString here too.
                strTemp = string.Format(
                    ResourceN.IFactoryNLogMES3,
                    mesRequestInfo.Site,
                    mesRequestInfo.MesUserName,
                    MesPasswdEncryptedString(mesRequestInfo.MesPasswd),
                    mesRequestInfo.Operation,
                    mesRequestInfo.OperatRevision,
                    mesRequestInfo.Resource,
                    mesRequestInfo.StepMode,
                    mesRequestInfo.TrayCode,
                    mesRequestInfo.URL
                    );
                // Created before the call so the null check after it reads a known object.
                processFilePath = new WebReferenceCapStep.ctiGetProcessFilePathAndStepByTrayIdResponse();
                
                // This request log is tagged CTI, while the step file logs below stay tagged MES.
                LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.CTI, strTemp);

                DateTime startTime = System.DateTime.Now;//计时器开始

                // This service also returns step text in strRetMessage, which is saved as
                // ProcessStep below. In the other branch it stays empty.
                blGetStepFilePathFromMesOK = GetCapStepFileFromMES(fix, mesRequestInfo, ref processFilePath, ref strStepFilePath, ref strRetMessage);
                // Elapsed milliseconds, logged with the reply code and message.
                double timerMesGetStepFilePath = (DateTime.Now - startTime).TotalMilliseconds;//计时器结束
                // A fixed text is logged once the call returns, whatever the result.
                strTemp = string.Format(Resource.IFactory0LogMES3);
                LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.CTI, strTemp);

                // A null reply ends the method here; any reply with a result is logged.
                if (processFilePath.@return != null)
                {
                    // Unlike the first branch, this log line holds only the time, code and
                    // message, not the path.
                    strTemp = string.Format(ResourceN.IFactoryNLogMES4, timerMesGetStepFilePath,processFilePath.@return.code, processFilePath.@return.message);
                    LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.CTI, strTemp);

                    if (!string.IsNullOrWhiteSpace(strStepFilePath))
                    {
                        string tmpStep = Path.GetFileName(strStepFilePath);
                        // Loaded only for the creator log, as in the first branch.
                        Step xmlStep = new XmlStep().LoadFile(strStepFilePath, _sysConfig.sysSet.ByteCodePath);
                        if (xmlStep != null)
                        {
                            strTemp = string.Format(Resource2.IFactory2LogMES2, tmpStep, xmlStep.Creator);
                            LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, Common.SystemSet.InterfaceType.MES, strTemp);
                        }
                        else
                        {
                            // A load failure is logged with XmlStep.ErrCode and the start goes on.
                            strTemp = Resource.IFactory0LogMES1 + ":" + XmlStep.ErrCode;
                            LogMESHit(fix.FixtureID, LogLeaver.error, Common.SystemSet.InterfaceType.MES, strTemp);
                        }
                    }
                }
                else
                {
                    // Missing reply: the fixture gets the error and false returns with no start
                    // result sent.
                    fix.Errorr = string.Format(Resource.IFactory0LogMES4);
                    LogMESHit(fix.FixtureID, LogLeaver.error, Common.SystemSet.InterfaceType.CTI, fix.Errorr);
                    return false;
                }

                // A reply that reports failure falls through to the shared error below.
                if (!blGetStepFilePathFromMesOK)
                {
                    blGetStepFilePathFromMesFail = true;
                }
            }
            #endregion

            #region 获取流程文件失败判断
            // A mode that matched neither branch never sets this flag, so it goes on to save
            // strStepFilePath as the caller passed it in.
            if (blGetStepFilePathFromMesFail)
            {
                fix.Errorr = Common.Resource.Resource.IFactory0Send99;
                SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                return false;
            }
            #endregion

            // Same mode list as the first service branch, whose service returns no step text, so
            // its tip shows only the path; every other mode also shows strRetMessage.
            if (StartModee == Common.SystemSet.StartMode.Three_BTS || StartModee == Common.SystemSet.StartMode.Three 
                || StartModee == Common.SystemSet.StartMode.Three_
                || StartModee == Common.SystemSet.StartMode.Normal 
                || StartModee == Common.SystemSet.StartMode.ShortTest
                || StartModee == Common.SystemSet.StartMode.CJ48CostTest30CH
                || StartModee == Common.SystemSet.StartMode.QingShan
                || StartModee == Common.SystemSet.StartMode.GYS49_L8_CAP
                || StartModee == Common.SystemSet.StartMode.KY49MI
                )
            {
                SendTip(fix.FixtureID, LogLeaver.但愿服务器, string.Format(Resource1.IFactory1Send11, strStepFilePath));
            }
            else
            {
                SendTip(fix.FixtureID, LogLeaver.但愿服务器, string.Format(Resource2.IFactory2Send7, strStepFilePath,strRetMessage));
            }
            // The path is saved per fixture and per step type, so the DCR path and the normal path
            // do not overwrite each other when read back in NTF modes.
            fix.ProcessStep = strRetMessage;
            // The path goes to the DCR or the normal field and key, matching what the NTF shortcut
            // at the top reads back.
            if (fix.Progres == FixtureStatus.Progress.GetStepDCR)
            {
                fix.ProcessDCRStepPath = strStepFilePath;
                // The key is the name plus the fixture ID, so each fixture keeps its own value.
                WriteIni("ProcessDCRStepPath" + fix.FixtureID, strStepFilePath);
            }
            else
            {
                fix.ProcessStepPath = strStepFilePath;
                WriteIni("ProcessStepPath" + fix.FixtureID, strStepFilePath);
            }
            // ProcessStep has a single key per fixture, so a DCR run and a normal run overwrite
            // each other's step text.
            WriteIni("ProcessStep" + fix.FixtureID, strRetMessage);
            // True means a path was saved; it may still be empty if the service returned none.
            return true;
        }

        /// <summary>
        /// Runs the chain of steps in order: check MES settings, find the resource, find the
        /// Shorting step file, fetch OCV, fetch charging times per cell, then build the N4 step.
        /// The first step that fails stops the chain and returns false.
        /// </summary>
        private bool GetProcessTime(FixtureStatus fix)
        {
            // The catch below turns any exception in the chain into false.
            try
            {
                // Clears the run times left from the previous tray before any fetch, so a failure
                // part way does not leave old values behind.
                fix.DicStepRunTime.Clear();
                // One request object is passed first to the OCV call and then to the time call,
                // which changes its URL.
                MesRequestInfo mesRequestInfo = new MesRequestInfo();
                // Filled by GetOcvFromMes and read by both GetProcessTimeChl and CreateStepN4.
                Dictionary<string, decimal> dictOcvList = new Dictionary<string, decimal>();
                // Only these four settings are required here. Operation comes from the per-fixture
                // table in GetOcvFromMes, and the site comes from GetSite instead of MesSite.
                if (!string.IsNullOrWhiteSpace(_config.MesUserName) && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                    && !string.IsNullOrWhiteSpace(_config.MesURL) && !string.IsNullOrWhiteSpace(_config.MesTimeout))
                {
                    mesRequestInfo.MesUserName = _config.MesUserName;
                    mesRequestInfo.MesPasswd = _config.MesPasswd;
                    mesRequestInfo.MesTimeOut = _config.MesTimeout;
                    string strSite = "";
                    // Site lookup failure stops the chain before any web call.
                    if (!GetSite(fix, _config, out strSite))
                    {
                        fix.Errorr = string.Format("Mes站点获取失败，请核查配置");
                        SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                        return false;
                    }
                    mesRequestInfo.Site = strSite;
                    string strUrl = "";
                    // Sets the OCV service URL first, because GetOcvFromMes runs before the time
                    // query.
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.getOCVValue, out strUrl))
                    {
                        fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                        SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                        return false;
                    }
                    mesRequestInfo.URL = strUrl;
                }
                else
                {
                    // Reached when any of the four settings is blank.
                    fix.Errorr = string.Format(Resource.IFactory0Send32);
                    SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                    return false;
                }
                string strResource = string.Empty;
                int devId = 0;
                // The resource is per fixture, and the device ID is named in the error.
                if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref devId))
                {
                    fix.Errorr = Resource.device + "：" + devId.ToString() + "，" + Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                    return false;
                }
                mesRequestInfo.Resource = strResource;

                // Filled by GetShortingStepFile and not used again in this method.
                string shortingStepFilePath = string.Empty;
                #region 从Step中获取Shorting拉工步文件位置
                // On failure false is returned with no tip from this method.
                if (!GetShortingStepFile(fix, ref shortingStepFilePath))
                {
                    return false;
                }
                #endregion

                #region 从Mes获取Ocv值
                // OCV must be fetched before the time query, since each time request carries that
                // cell's OCV.
                if (!GetOcvFromMes(fix, mesRequestInfo, ref dictOcvList))
                {
                    return false;
                }
                #endregion

                #region 通道定容时间
                // Runs only after OCV succeeded; cells missing from dictOcvList get no time.
                if (!GetProcessTimeChl(fix, dictOcvList, mesRequestInfo))
                {
                    return false;
                }
                #endregion

                #region 生成N4步次
                // Builds the N4 step from the OCV values; the per-cell times are already stored on
                // the fixture.
                if (!CreateStepN4(fix, dictOcvList))
                {
                    return false;
                }
                #endregion

                // True only when every step in the chain returned true.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as failure, so the caller only sees false.
                LogFile.LogErr("SetProcessTime()" + ex.ToString());
                // The log text names SetProcessTime.
                return false;
            }

        }

        /// <summary>
        /// Asks the MES for each cell's constant-capacity charging time and stores it in seconds,
        /// keyed by barcode. Per-cell errors are only logged; only an exception or a URL lookup
        /// failure returns false.
        /// </summary>
        private bool GetProcessTimeChl(FixtureStatus fix, Dictionary<string, decimal> dicOcv, MesRequestInfo mesRequestInfo)
        {
            // Any exception, including a bad timeout string or a missing reply, is caught and
            // returns false.
            try
            {
                string strUrl = "";
                // Uses the getOCVTime URL type for the charging-time service.
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.getOCVTime, out strUrl))
                {
                    fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                    SendTip(fix.FixtureID, LogLeaver.error, fix.Errorr);
                    return false;
                }
                // Replaces the OCV service URL set by the caller; the MesRequestInfo object is
                // shared, so its URL now points to the time service.
                mesRequestInfo.URL = strUrl;

                // A new proxy is created on each call, so its settings are not shared with the OCV
                // proxy.
                WebReferenceGetVolumeTime.MiDGChargeServiceService webService = new WebReferenceGetVolumeTime.MiDGChargeServiceService();
                // One response object serves all cells; each loop pass replaces it or its return
                // part.
                WebReferenceGetVolumeTime.miDGChargeMethodResponse result = new WebReferenceGetVolumeTime.miDGChargeMethodResponse();
                webService.Url = mesRequestInfo.URL;
                // MesTimeOut must be an integer string in milliseconds; any other text throws and
                // is caught below.
                webService.Timeout = int.Parse(mesRequestInfo.MesTimeOut);
                // Same user name and password as the OCV request.
                webService.Credentials = new NetworkCredential(mesRequestInfo.MesUserName, mesRequestInfo.MesPasswd);
                // Sends the credentials with the first request instead of waiting for a challenge.
                webService.PreAuthenticate = true;
                // Counts only the cells that reach the debug branch, so the offset follows cells
                // that have an OCV, not tray positions.
                int i = 0;
                double dTime = 0;
                // In debug mode the base time comes from the ini key "time", with a default of
                // 0.0027 hours, and no web request is made.
                if (_config.DebugMode)
                {
                    // A non-numeric ini value throws and the method returns false.
                    dTime = double.Parse(ReadIniStr("time", "0.0027"));
                }
                // Collects one line per stored cell for the single summary log after the loop.
                string strlist = string.Empty;
                // Runs in tray order; blank or failed barcodes drop out at the OCV check.
                foreach (BarcodeDefine barcodeDefine in fix.ListBarcode)
                {
                    // Only cells that received an OCV value are sent to the time service, because
                    // the request needs that value; cells without one get no entry in
                    // DicStepRunTimeN4.
                    if (!dicOcv.ContainsKey(barcodeDefine.Barcode))
                    {
                        continue;
                    }
                    // A new request object is built for each cell.
                    WebReferenceGetVolumeTime.miDGChargeMethod methodRequest = new WebReferenceGetVolumeTime.miDGChargeMethod();
                    methodRequest.MiDGChargeRequest = new WebReferenceGetVolumeTime.miDGChargeRequest();
                    methodRequest.MiDGChargeRequest.sfc = barcodeDefine.Barcode;
                    // The cell's OCV from the batch call goes into its own request.
                    methodRequest.MiDGChargeRequest.ocv = dicOcv[barcodeDefine.Barcode];
                    methodRequest.MiDGChargeRequest.site = mesRequestInfo.Site;
                    // With devicecurrentSpecified false, the XML serializer leaves devicecurrent
                    // out of the request.
                    methodRequest.MiDGChargeRequest.devicecurrent = 0;methodRequest.MiDGChargeRequest.devicecurrentSpecified = false;
                    // The device current in the log text is always 0.
                    LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, SystemSet.InterfaceType.MES_Get_Constant_Volume_Time, string.Format($"开始调用获取定容时间接口 sfc:{barcodeDefine.Barcode} ocv:{dicOcv[barcodeDefine.Barcode]} site:{mesRequestInfo.Site} devicecurrent:{0}"));
                    if (_config.DebugMode)
                    {
                        result.@return = new WebReferenceGetVolumeTime.miDGChargeResponse();
                        result.@return.sfc = barcodeDefine.Barcode;
                        // In debug mode each cell gets the base time plus 0.0001 hour per
                        // position, so the first three cells get 0.0027, 0.0028 and 0.0029 hours
                        // with the default setting.
                        result.@return.time = (dTime + 0.0001 * i).ToString();
                        i++;
                    }
                    else
                    {
                        // A reply with no return part makes the next line throw, which ends the
                        // loop and returns false; cells stored earlier stay in the dictionary.
                        result = webService.miDGChargeMethod(methodRequest);
                    }
                    // Code 0 means success for this cell.
                    int intCode = result.@return.code;
                    string strMessage = result.@return.message;
                    // A non-zero code for one cell is logged and skipped, so the method still
                    // returns true with that cell missing from DicStepRunTimeN4.
                    if (intCode == 0)
                    {
                        LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, SystemSet.InterfaceType.MES_Get_Constant_Volume_Time, string.Format($"调用获取Shorting拉信息的MES接口:miDGChargeMethod 成功，code: {intCode}"));
                        // Keyed by the sfc in the reply, not the barcode sent, so the stored key
                        // is whatever the service echoes back.
                        double dTimeN4 = 0;
                        // The parse result is ignored, so unparsable text leaves dTimeN4 at 0.
                        double.TryParse(result.@return.time, out dTimeN4);
                        // The service returns hours as text; multiplying by 3600 gives whole
                        // seconds, so "0.0027" becomes 9 (9.72 truncated). A value that fails to
                        // parse stays 0 and is still stored.
                        fix.DicStepRunTimeN4[result.@return.sfc] = (int)(dTimeN4 * 60 * 60d);
                        // Logs the hours value, not the converted seconds.
                        strlist += $"\r\nlist: 条码={result.@return.sfc} 定容时间={dTimeN4}";
                    }
                    else
                    {
                        // Logged as an error, and the loop goes on to the next cell.
                        LogMESHit(fix.FixtureID, LogLeaver.error, SystemSet.InterfaceType.MES_Get_Constant_Volume_Time, string.Format($"调用获取Shorting拉信息的MES接口:miDGChargeMethod 失败，错误码 code: {intCode}, 错误原因 Message: {strMessage}"));
                    }
                }
                // The summary is tagged MES_Get_OCV even though it lists charging times.
                LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, SystemSet.InterfaceType.MES_Get_OCV, string.Format($"获取定容时间为为{strlist}"));
                // True even if no cell got a time, for example when dicOcv is empty.
                return true;
            }
            catch (Exception ex)
            {
                // The log text names GetProcessTime.
                LogFile.LogErr("GetProcessTime()" + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Sends every non-blank barcode on the tray in one batch request and fills dicOcv with
        /// barcode to OCV. A non-zero code or any exception returns false, and existing entries are
        /// overwritten.
        /// </summary>
        private bool GetOcvFromMes(FixtureStatus fix, MesRequestInfo mesRequestInfo, ref Dictionary<string, decimal> dicOcv)
        {
            try
            {
                // New proxy per call, set up from the shared request's URL, timeout and
                // credentials.
                WebReferenceGetOCV.MiBatchStartAndGetParameterServiceService webReperence = new WebReferenceGetOCV.MiBatchStartAndGetParameterServiceService();
                WebReferenceGetOCV.miBatchStartAndGetParameterResponse result = new WebReferenceGetOCV.miBatchStartAndGetParameterResponse();
                webReperence.Url = mesRequestInfo.URL;
                // MesTimeOut must parse as an integer or the catch returns false.
                webReperence.Timeout = int.Parse(mesRequestInfo.MesTimeOut);
                webReperence.Credentials = new NetworkCredential(mesRequestInfo.MesUserName, mesRequestInfo.MesPasswd);
                webReperence.PreAuthenticate = true;
                // Only OCV is requested, which is why each cell's first parameter is read later.
                string[] paramArray =
                {
                    "OCV"
                };
                // One batch request covers the whole tray.
                WebReferenceGetOCV.miBatchStartAndGetParameter ocvRequest = new WebReferenceGetOCV.miBatchStartAndGetParameter();
                // The fixture key is the first two characters of the last path segment of
                // ProcessStepPath, so that path must already be set and its file name must start
                // with a two-character key present in DictFtsPostParamList, otherwise an exception
                // ends the call with false.
                string[] spiltFixID = fix.ProcessStepPath.Split('\\');
                // Example: a ProcessStepPath of "D:\Steps\A1_step.xml" ends in "A1_step.xml",
                // giving the key "A1". A last segment shorter than two characters throws.
                string strFixID = spiltFixID[spiltFixID.Count() - 1].Substring(0, 2);
                ocvRequest.BatchStartSfcRequest = new WebReferenceGetOCV.batchStartAndGetParamRequest();
                ocvRequest.BatchStartSfcRequest.site = mesRequestInfo.Site;
                // The operation comes from the table entry for this key, not from the request's
                // Operation.
                ocvRequest.BatchStartSfcRequest.operation = _config.DictFtsPostParamList[strFixID].mesOperator; // 工序名称
                // Version, user and resource are copied without further checks.
                ocvRequest.BatchStartSfcRequest.operationRevision = _config.MesOperVersion;
                ocvRequest.BatchStartSfcRequest.resource = mesRequestInfo.Resource;
                ocvRequest.BatchStartSfcRequest.user = _config.MesUserName;
                // The request's startMode flag is sent as false.
                ocvRequest.BatchStartSfcRequest.startMode = false;

                // Tray order is kept, so results in debug mode follow the same order.
                List<string> nocvBarcode = new List<string>();
                // Blank barcodes are left out so empty positions on the tray are not sent to the
                // MES.
                foreach (var barcodeDefineItem in fix.ListBarcode)
                {
                    if (!string.IsNullOrWhiteSpace(barcodeDefineItem.Barcode))
                    {
                        nocvBarcode.Add(barcodeDefineItem.Barcode);
                    }
                }

                // An all-blank tray sends an empty array.
                ocvRequest.BatchStartSfcRequest.sfcArray = nocvBarcode.ToArray();
                ocvRequest.BatchStartSfcRequest.paramArray = paramArray;
                // The log line lists the site, operation, resource and every barcode sent.
                LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, SystemSet.InterfaceType.MES_Get_OCV, string.Format($"开始调用获取OCV值接口site:{mesRequestInfo.Site} operation:{_config.DictFtsPostParamList[strFixID].mesOperator} operationRevision:{_config.MesOperVersion} resource:{mesRequestInfo.Resource} user:{_config.MesUser} sfcArray:{string.Join(",", nocvBarcode.ToArray())}"));
                // Debug mode builds one reply entry per barcode sent, each with a single
                // parameter.
                if (_config.DebugMode)
                {
                    result.@return = new WebReferenceGetOCV.batchStartAndGetParamResponse();
                    // The array is sized to the barcodes sent, so every debug entry is filled.
                    result.@return.sfcArray = new WebReferenceGetOCV.batchSfcEntity[nocvBarcode.Count];
                    for (int i = 0; i < nocvBarcode.Count; i++)
                    {
                        WebReferenceGetOCV.batchSfcEntity batchSfcEntity = new WebReferenceGetOCV.batchSfcEntity();
                        WebReferenceGetOCV.start2NdInjectionParametricData data = new WebReferenceGetOCV.start2NdInjectionParametricData();
                        batchSfcEntity.parametricDatas = new WebReferenceGetOCV.start2NdInjectionParametricData[1];
                        batchSfcEntity.sfc = nocvBarcode[i];
                        // In debug mode every cell gets the same fixed OCV and no web request is
                        // made.
                        data.value = "3.840012";
                        batchSfcEntity.parametricDatas[0] = data;
                        result.@return.sfcArray[i] = batchSfcEntity;
                    }
                }
                else
                {
                    // The real call; a reply without a return part throws on the next line and
                    // returns false.
                    result = webReperence.miBatchStartAndGetParameter(ocvRequest);
                }
                // A non-zero code stops the chain in GetProcessTime.
                int intCode = result.@return.code;
                string strMessage = result.@return.message;
                if (intCode == 0)
                {
                    LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, SystemSet.InterfaceType.MES_Get_OCV, string.Format($"调用获取Shorting拉信息的MES接口:miBatchStartAndGetParameter 成功，code: {intCode}"));
                }
                else
                {
                    LogMESHit(fix.FixtureID, LogLeaver.error, SystemSet.InterfaceType.MES_Get_OCV, string.Format($"调用获取Shorting拉信息的MES接口:miBatchStartAndGetParameter 失败，错误码 code: {intCode}, 错误原因 Message: {strMessage}"));
                    // Returns before dicOcv is touched, so the caller's dictionary keeps whatever
                    // it held.
                    return false;
                }
                // Builds one summary log line per cell.
                string strlist = string.Empty;
                // Cells the MES leaves out of sfcArray get no entry, so GetProcessTimeChl skips
                // them.
                foreach (WebReferenceGetOCV.batchSfcEntity sfcListItem in result.@return.sfcArray)
                {
                    // Only the first parameter of each cell is read, matching the single "OCV"
                    // entry requested; a value that is not a decimal throws and the whole call
                    // returns false.
                    decimal dVolume = decimal.Parse(sfcListItem.parametricDatas[0].value);
                    // Indexing by barcode overwrites any earlier value, so a barcode returned
                    // twice keeps its last value.
                    dicOcv[sfcListItem.sfc] = dVolume;
                    // The logged value is the parsed decimal, not the raw text.
                    strlist += $"\r\nlist: 条码={sfcListItem.sfc} OCV值={dVolume}";
                }
                LogMESHit(fix.FixtureID, LogLeaver.但愿服务器, SystemSet.InterfaceType.MES_Get_OCV, string.Format($"获取OCV值为{strlist}"));
                // Success means every returned entry parsed; it does not check that every barcode
                // sent came back.
                return true;
            }
            catch (Exception ex)
            {
                // The log names this method before the exception details.
                LogFile.LogErr("GetOcvFromMes()" + ex.ToString());
                return false;
            }
        }
    }
}
