/*
 * Calls the FTS service over HTTP for a fixture's storage locations. It covers changing a
 * location's lock state, posting per-cell test results, reporting that a process has finished,
 * reading which channels are locked, and fetching the process recipe file path. Each request
 * method runs a chain of guards (server settings, service interface name, and for most also
 * process code and device resource), builds a URL from Config, and sends JSON by POST or a query
 * string by GET through HttpCtrl. It then parses the reply and treats statusCode 0 as success. The
 * public methods without side-specific parameters resolve the tray codes and both locations first,
 * then call the per-side overload twice, with the right side's resourceTier being the floor ID
 * plus 5. When Config.DebugMode is set, no request is sent and a locally built reply goes through
 * the same parsing path.
 */
using Common;
using Common.Log;
using Common.Resource;
using static Common.SystemSet;
using CommonMySql;
using CATL.MES.CellTest;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Changes the lock state of one storage location through service type 3. It returns true
        /// only when the request is sent and the reply parses with statusCode 0. Unlike the result
        /// and finish calls, it makes a single attempt with no retry and needs no process code or
        /// device resource.
        /// </summary>
        public bool FTSSetLocationLock(FixtureStatus fix, eLockStatus lockStatus, FTSLocationInfo locatInfo)
        {
            // tier is sent as the constant 1 here, as in every other request built in this class
            // part.
            int tier = 1;
    
            // Stops before any URL or body is built when the FTS server settings check fails.
            if (!CheckFTSServerParam())
            {
                return false;
            }

            // Service type 3 selects the interface name for the lock call; the other requests here
            // use 5.
            int serviceType = 3;
            string interFaceName, lockReason;

            if (!CheckFTSServiceName(serviceType, out interFaceName))
            {
                return false;
            }

            // The lock reason text is sent as the "reason" field and logged next to the numeric
            // lock status.
            lockReason = LockText(lockStatus);

            string url =
                string.Format("http://{0}/{1}/restful/v{2}/{3}/setLocationLock",
                    Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, interFaceName);

            // The request parameters are logged before sending, so a failed call can be matched
            // with what was asked.
            LogDplHit(fix.FixtureID, Leaver.MesModule,
                string.Format("systemCode: {0} houseCode {1} row: {2} column: {3} layer: {4} tier: {5} lockStatus: {6}, reason: {7} desSite: {8}",
                    Config.FTSSystemCode, Config.FTSHouseCode, locatInfo.row, locatInfo.column, locatInfo.layer, tier, (int)lockStatus, lockReason, url));

            // destIPAddr holds the serialized request body, not an address. It and resultStr are
            // declared outside the try so the catch block can log both.
            string destIPAddr = "";
            string resultStr = "";

            try
            {
                // lockStatus is sent as its integer value; the dictionary keys are the JSON field
                // names FTS receives.
                destIPAddr =
                    Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, dynamic>
                    {
                        { "systemCode", Config.FTSSystemCode },
                        { "houseCode", Config.FTSHouseCode },
                        { "row", locatInfo.row },
                        { "column", locatInfo.column },
                        { "layer", locatInfo.layer },
                        { "tier", tier },
                        { "lockStatus", (int)lockStatus },
                        { "reason", lockReason }
                    });

                HttpCtrl httpCtrl = new HttpCtrl();

                httpCtrl.DestIPAddr = url;
                // A non-positive Config.FTSTimeOut falls back to 50000: 0 or -1 both become 50000,
                // while 3000 is used as is.
                httpCtrl.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;

                bool isSucce = false;

                // In debug mode no HTTP call is made. A reply with statusCode 0 is serialized into
                // resultStr, so the parse step below handles it like a real success.
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.LOG4,
                     string.Format("模拟3.2.3 库位锁定状态变更（锁定解除锁定）"));

                    resultStr =
                        Newtonsoft.Json.JsonConvert.SerializeObject(
                            new FTSRet
                            {
                                statusCode = 0
                            });

                    isSucce = true;
                }
                else
                {
                    // PostToFTS fills resultStr through ref; a false return leaves the method
                    // before any parsing.
                    isSucce = httpCtrl.PostToFTS(destIPAddr, ref resultStr);
                }

                if (!isSucce)
                {
                    LogDplHit(fix.FixtureID, Leaver.Error,
                         string.Format("库位锁定状态变更（锁定解除锁定） 失败"));
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions while building or sending the request land here, logged with the
                // request body and whatever reply text had arrived.
                LogDplHit(fix.FixtureID, Leaver.Error,
                      string.Format("库位锁定状态变更（锁定解除锁定） 返回异常：{0} ,请求内容为：{1}, 返回内容为：{2}",
                       ex.Message, destIPAddr, resultStr));

                return false;
            }

            // Parsing has its own try, so a bad reply body is logged as a parse error, distinct
            // from a transport error.
            try
            {
                // If parsing yields no object, reading statusCode throws and is handled by the
                // catch below.
                FTSRet resRet = Newtonsoft.Json.JsonConvert.DeserializeObject<FTSRet>(resultStr);

                // Only statusCode 0 counts as success; statusMessage is shown to the operator but
                // not otherwise used.
                bool isSucc = resRet.statusCode == 0;

                SendTip(fix.FixtureID, Leaver.MesModule,
                 string.Format("库位锁定状态变更（锁定解除锁定） 返回{0}，出参【 statusCode：{1} statusMessage：{2} 】",
                    isSucc ? Resource.success : Resource.failed,
                    resRet.statusCode,
                    resRet.statusMessage));

                if (isSucc)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error,
                       string.Format("库位锁定状态变更（锁定解除锁定） 返回数据解析异常：{0} 返回内容为：{1}",
                        ex.Message, resultStr));

                return false;
            }
        }

        /// <summary>
        /// Posts one cell's test result and parametric data to catlPostIcResult for the left or
        /// right tray, chosen by mesInfo.IsLeftTray. It makes up to three POST attempts and returns
        /// true only when one succeeds and the reply's statusCode is 0.
        /// </summary>
        public bool FTSCatlPostIcResultBychl(FixtureStatus fix, MesRequestInfo mesInfo,
            List<machineIntegrationParametricData> parametricDataArray)
        {
            // These initial objects are replaced by the out parameter and the side selection
            // below.
            FTSLocationInfo curLocat = new FTSLocationInfo();
            FTSLocationList allLocat = new FTSLocationList();
            int tier = 1;

            // Reads both configured locations for the fixture; a failure here means no location
            // map is available.
            if (!CheckFTSLocatParam(fix.FixtureID, out allLocat))
            {
                return false;
            }

            string leftTrayCode, rightTrayCode, curTrayCode;

            // Both tray codes are fetched, but only the selected side's code is sent as
            // containerCode.
            if (!CheckTrayCode(fix, out leftTrayCode, out rightTrayCode))
            {
                return false;
            }

            // The floor ID serves as the resource tier, and the right side adds 5: floor 2 gives 2
            // on the left and 7 on the right.
            int resourceTier = GetFTSFloorID(fix.FixtureID);
            // A side is used only if its location is configured. A requested side with a null
            // location goes to the error branch rather than falling back to the other side.
            if (mesInfo.IsLeftTray && allLocat.locLeft != null)
            {
                curLocat = allLocat.locLeft;
                curTrayCode = leftTrayCode;
            }
            else if (!mesInfo.IsLeftTray && allLocat.locRight != null)
            {
                curLocat = allLocat.locRight;
                curTrayCode = rightTrayCode;
                resourceTier += 5;
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.Error, Resource.NotSetAllFTSLocatMap);

                return false;
            }

            // The location and tray checks run before the server, process code, service name and
            // device resource checks, so a missing location is reported first.
            if (!CheckFTSServerParam())
            {
                return false;
            }

            string fullProcessCode;

            // fullProcessCode is sent as the processCode field.
            if (!CheckProcessMesOperator(fix, out fullProcessCode))
            {
                return false;
            }

            int serviceType = 5;
            string interFaceName;

            if (!CheckFTSServiceName(serviceType, out interFaceName))
            {
                return false;
            }

            string resource;

            // resource identifies the device to FTS and is sent together with resourceTier.
            if (!CheckFTSDevResource(fix.FixtureID, out resource))
            {
                return false;
            }

            string url =
                 string.Format("http://{0}/{1}/restful/v{2}/{3}/catlPostIcResult",
                      Config.FTSServerIp,
                      Config.FTSAppName,
                      Config.FTSMainVersionName,
                     interFaceName);

            LogDplHit(fix.FixtureID, Leaver.MesModule,
                 string.Format(ResourceN.PtInterfaceNLogDPT7,
                       Config.FTSSystemCode,
                     Config.FTSHouseCode,
                     curLocat.row,
                     curLocat.column,
                     curLocat.layer,
                     tier,
                     resource,
                     resourceTier,
                     curTrayCode,
                    mesInfo.StrBarcode,
                     fullProcessCode,
                     Config.FTSUser,
                     mesInfo.ControlSystemID,
                     mesInfo.ChannelID,
                     url));

            // The counter is raised before the request on every call that passes the guards, and
            // it is not lowered here on success.
            fix.MESUpDataAbnormalCount++;

            string destIPAddr = "";
            string resultStr = "";

            try
            {
                // parametricDataArray is embedded whole as the
                // machineIntegrationParametricApiDatas array of the body.
                destIPAddr =
                    Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, dynamic>
                    {
                        { "systemCode", Config.FTSSystemCode },
                        { "houseCode", Config.FTSHouseCode },
                        { "row", curLocat.row },
                        { "column", curLocat.column },
                        { "layer", curLocat.layer },
                        { "tier", tier },
                        { "resource", resource },
                        { "resourceTier", resourceTier },
                        { "containerCode", curTrayCode },
                        { "sfc", mesInfo.StrBarcode },
                        { "processCode", fullProcessCode },
                        { "user", Config.FTSUser },
                        { "controlSystemID", mesInfo.ControlSystemID },
                        { "channelID", mesInfo.ChannelID },
                        { "machineIntegrationParametricApiDatas", parametricDataArray }
                    });

                // Unlike the lock call, the full JSON body is logged here.
                LogDplHit(fix.FixtureID, Leaver.MesModule, string.Format("jsonReq: {0}",
                       destIPAddr));

                HttpCtrl httpCtrl = new HttpCtrl();

                httpCtrl.DestIPAddr = url;
                httpCtrl.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;

                bool isSucce = false;

                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.LOG4,
                     string.Format(Resource.FTSLocat0Send23));

                    resultStr =
                        Newtonsoft.Json.JsonConvert.SerializeObject(
                            new FTSRet
                            {
                                statusCode = 0
                            });

                    isSucce = true;
                }
                else
                {
                    // Makes up to three attempts with a 100 ms pause after each failure. For
                    // example, fail, fail, succeed sends three requests and sleeps twice.
                    for (int i = 0; i < 3; i++)
                    {
                        isSucce = httpCtrl.PostToFTS(destIPAddr, ref resultStr);

                        if (isSucce) { break; }

                        Thread.Sleep(100);
                    }
                }
                
                // Reached with isSucce false only after all three attempts failed; the reply is
                // then not parsed.
                if (!isSucce)
                {
                    LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource.PtInterface0LogDPT4));
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error, 
                    string.Format(ResourceN.PtInterfaceNLogDPT8,
                    ex.Message, destIPAddr, resultStr));

                return false;
            }

            try
            {
                FTSRet resRet = Newtonsoft.Json.JsonConvert.DeserializeObject<FTSRet>(resultStr);

                bool isSucc = resRet.statusCode == 0;

                SendTip(fix.FixtureID, Leaver.MesModule, 
                    string.Format(ResourceN.FTSLocatNSend3,
                    isSucc ? Resource.success : Resource.failed,
                    resRet.statusCode,
                    resRet.statusMessage));

                if (isSucc)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource2.PtInterface2LogDPT4, ex.Message, resultStr));

                return false;
            }
        }

        /// <summary>
        /// Reports process completion for both trays of the fixture. Once tray codes and locations
        /// are resolved, both sides are attempted even if the left fails. The return is true only
        /// if both side calls return true, while bRequestResult separately reports whether the HTTP
        /// requests got through.
        /// </summary>
        public bool FTSCatlProcessFinishedByLocation(FixtureStatus fix, ref bool bRequestResult)
        {
            string leftTrayCode, rightTrayCode;

            if (!CheckTrayCode(fix, out leftTrayCode, out rightTrayCode))
            {
                return false;
            }

            FTSLocationList locationList = new FTSLocationList();

            if (!CheckFTSLocatParam(fix.FixtureID, out locationList))
            {
                return false;
            }

            // Each side's request flag starts true, so a side that stops at a guard before
            // sending, or runs in debug mode, leaves its flag true.
            bool bResult = true;
            bool bResult2 = true;
            bool bTotalResult = true;

            if (!FTSCatlProcessFinishedByLocation(fix, leftTrayCode, locationList.locLeft, GetFTSFloorID(fix.FixtureID), ref bResult))
            {
                bTotalResult = false;
            }

            // The right side uses floor ID + 5 as resourceTier, matching the right-side offset
            // used by the other calls.
            if (!FTSCatlProcessFinishedByLocation(fix, rightTrayCode, locationList.locRight, GetFTSFloorID(fix.FixtureID) + 5, ref bResult2))
            {
                bTotalResult = false;
            }

            // The non-short-circuit & combines the two flags: left true and right false gives
            // false.
            bRequestResult = bResult & bResult2;
            return bTotalResult;
        }

        /// <summary>
        /// Sends catlProcessFinishedByLocation for one tray location with up to three POST
        /// attempts. bRequestResult follows the last attempt: true once a POST succeeds, false
        /// after each failed one. The return value additionally needs a parsed reply with
        /// statusCode 0.
        /// </summary>
        public bool FTSCatlProcessFinishedByLocation(FixtureStatus fix, string trayCode, FTSLocationInfo locatInfo,
            int resourceTier, ref bool bRequestResult)
        {
            int tier = 1;
          
            if (!CheckFTSServerParam())
            {
                return false;
            }
            string fullProcessCode;
            if (!CheckProcessMesOperator(fix, out fullProcessCode))
            {
                return false;
            }
            int serviceType = 5;
            string interFaceName;
            if (!CheckFTSServiceName(serviceType, out interFaceName))
            {
                return false;
            };

            string resource;

            if (!CheckFTSDevResource(fix.FixtureID, out resource))
            {
                return false;
            };

            // This is the same endpoint as the WithRet overload; only the retry and reply handling
            // differ.
            string url =
                 string.Format("http://{0}/{1}/restful/v{2}/{3}/catlProcessFinishedByLocation",
                      Config.FTSServerIp,
                      Config.FTSAppName,
                      Config.FTSMainVersionName,
                     interFaceName);

            LogDplHit(fix.FixtureID, Leaver.MesModule, 
                string.Format(ResourceN.PtInterfaceNLogDPT9,
                Config.FTSSystemCode,
                Config.FTSHouseCode,
                fullProcessCode, 
                locatInfo.row,
                locatInfo.column, 
                locatInfo.layer,
                tier,
                resource,
                resourceTier,
                trayCode,
                url));

            string destIPAddr = "";
            string resultStr = "";

            try
            {
                // The body has no cell barcode; the finished work is identified by location,
                // process code, resource tier and tray code.
                destIPAddr =
                    Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, dynamic>
                    {
                        { "systemCode", Config.FTSSystemCode },
                        { "houseCode", Config.FTSHouseCode },
                        { "processCode", fullProcessCode },
                        { "row", locatInfo.row },
                        { "column", locatInfo.column },
                        { "layer", locatInfo.layer },
                        { "tier", tier },
                        { "resource", resource },
                        { "resourceTier", resourceTier },
                        { "containerCode", trayCode }
                     });

                HttpCtrl httpCtrl = new HttpCtrl();

                httpCtrl.DestIPAddr = url;
                httpCtrl.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;

                bool isSucce = false;

                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.LOG4, string.Format(Resource.FTSLocat0Send5));

                    resultStr =
                        Newtonsoft.Json.JsonConvert.SerializeObject(
                            new FTSRet
                            {
                                statusCode = 0
                            });

                    isSucce = true;
                }
                else
                {
                    // A success sets bRequestResult and stops the loop. A failure clears it and
                    // waits 100 ms before the next try, so three failures leave it false.
                    for (int i = 0; i < 3; i++)
                    {
                        isSucce = httpCtrl.PostToFTS(destIPAddr, ref resultStr);

                        if (isSucce) { bRequestResult = true; break; }
                        bRequestResult = false;
                        Thread.Sleep(100);
                    }
                }

                if (!isSucce)
                {
                    LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource.PtInterface0LogDPT5));
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error, string.Format(
                    ResourceN.PtInterfaceNLogDPT10,
                    ex.Message, destIPAddr, resultStr));

                return false;
            }

            try
            {
                FTSRet resRet = Newtonsoft.Json.JsonConvert.DeserializeObject<FTSRet>(resultStr);

                bool isSucc = resRet.statusCode == 0;

                SendTip(fix.FixtureID, Leaver.MesModule,
                    string.Format(ResourceN.FTSLocatNSend4,
                    isSucc ? Resource.success : Resource.failed,
                    resRet.statusCode,
                    resRet.statusMessage));

                if (isSucc)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource2.PtInterface2LogDPT5, ex.Message, resultStr));

                return false;
            }
        }

        /// <summary>
        /// Reports process completion for both trays and gathers the replies into processInfo. It
        /// stops at the first side that fails, so the right side is not requested after a left
        /// failure, and processInfo then holds whatever was merged so far.
        /// </summary>
        public bool FTSCatlProcessFinishedByLocationWithRet(FixtureStatus fix,
            out FTSProcessFinish processInfo)
        {
            // The out parameter is assigned first so it is set on every return path.
            processInfo = new FTSProcessFinish();

            string leftTrayCode, rightTrayCode;

            if (!CheckTrayCode(fix, out leftTrayCode, out rightTrayCode)) { return false; }

            FTSLocationList locationList = new FTSLocationList();

            if (!CheckFTSLocatParam(fix.FixtureID, out locationList)) { return false; }

            if (!CheckTrayCode(fix, out leftTrayCode, out rightTrayCode)) { return false; }

            // The left side uses the floor ID as resourceTier; the right side uses floor ID + 5.
            if (!FTSCatlProcessFinishedByLocationWithRet(fix, leftTrayCode,
                locationList.locLeft, GetFTSFloorID(fix.FixtureID), ref processInfo)) { return false; }

            if (!FTSCatlProcessFinishedByLocationWithRet(fix, rightTrayCode,
                locationList.locRight, GetFTSFloorID(fix.FixtureID) + 5, ref processInfo)) { return false; }

            return true;
        }

        /// <summary>
        /// Single-attempt version of the finish call that also merges the reply's completed cell
        /// list into processInfo. It has no retry loop, unlike the overload that reports
        /// bRequestResult.
        /// </summary>
        public bool FTSCatlProcessFinishedByLocationWithRet(FixtureStatus fix, string trayCode, FTSLocationInfo locatInfo,
            int resourceTier, ref FTSProcessFinish processInfo)
        {
            int tier = 1; 
          
            if (!CheckFTSServerParam())
            {
                return false;
            }
            string fullProcessCode;
            if (!CheckProcessMesOperator(fix, out fullProcessCode))
            {
                return false;
            }
            int serviceType = 5;
            string interFaceName;
            if (!CheckFTSServiceName(serviceType, out interFaceName))
            {
                return false;
            };

            string resource;

            if (!CheckFTSDevResource(fix.FixtureID, out resource))
            {
                return false;
            };

            string url =
                 string.Format("http://{0}/{1}/restful/v{2}/{3}/catlProcessFinishedByLocation",
                      Config.FTSServerIp,
                      Config.FTSAppName,
                      Config.FTSMainVersionName,
                     interFaceName);

            LogDplHit(fix.FixtureID, Leaver.MesModule, 
                string.Format(ResourceN.PtInterfaceNLogDPT9,
                Config.FTSSystemCode,
                Config.FTSHouseCode,
                fullProcessCode, 
                locatInfo.row,
                locatInfo.column,
                locatInfo.layer,
                tier,
                resource,
                resourceTier,
                trayCode,
                url));

            string destIPAddr = "";
            string resultStr = "";

            try
            {
                destIPAddr =
                    Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, dynamic>
                    {
                        { "systemCode", Config.FTSSystemCode },
                        { "houseCode", Config.FTSHouseCode },
                        { "processCode", fullProcessCode },
                        { "row", locatInfo.row },
                        { "column", locatInfo.column },
                        { "layer", locatInfo.layer },
                        { "tier", tier },
                        { "resource", resource },
                        { "resourceTier", resourceTier },
                        { "containerCode", trayCode }
                     });

                HttpCtrl httpCtrl = new HttpCtrl();

                httpCtrl.DestIPAddr = url;
                httpCtrl.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;

                bool isSucce = false;

                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.LOG4, string.Format(Resource.FTSLocat0Send5));

                    resultStr =
                        Newtonsoft.Json.JsonConvert.SerializeObject(
                            new FTSRet
                            {
                                statusCode = 0
                            });

                    isSucce = true;
                }
                else
                {
                    isSucce = httpCtrl.PostToFTS(destIPAddr, ref resultStr);
                }

                if (!isSucce)
                {
                    LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource.PtInterface0LogDPT5));
                    return false;
                }

            }
            catch (Exception ex)
            {
               LogDplHit(fix.FixtureID, Leaver.Error, string.Format(
                    ResourceN.PtInterfaceNLogDPT10,
                   ex.Message, destIPAddr, resultStr));

                return false;
            }

            try
            {
                // The reply is read as FTSProcessFinish, which carries completeSfcArrayData
                // besides the status fields.
                FTSProcessFinish resRet = Newtonsoft.Json.JsonConvert.DeserializeObject<FTSProcessFinish>(resultStr);

                // Merge rule: when nothing has been collected yet, the whole reply replaces
                // processInfo, including its status; otherwise only its completed list is
                // appended. Through the wrapper, the left reply becomes processInfo and the right
                // reply's entries are added to it.
                if (processInfo.completeSfcArrayData.Count < 1)
                {
                    processInfo = resRet;
                }
                else
                { 
                    processInfo.completeSfcArrayData.AddRange(resRet.completeSfcArrayData);
                }
                

                // The merge runs before the status check, so a reply with a non-zero statusCode
                // still contributes its entries.
                bool isSucc = resRet.statusCode == 0;

                SendTip(fix.FixtureID, Leaver.MesModule,
                    string.Format(ResourceN.FTSLocatNSend4,
                    isSucc ? Resource.success : Resource.failed,
                    resRet.statusCode,
                    resRet.statusMessage));

                if (isSucc)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error, 
                    string.Format(Resource2.PtInterface2LogDPT5, ex.Message, resultStr));

                return false;
            }
        }

        /// <summary>
        /// Reads locked channels for both trays and returns them as one list in ftslockRet, with
        /// right-side channel numbers shifted up by 16. When bIsNeedTrayCode is false, tray codes
        /// are not read and empty container codes are sent. On failure, ftslockRet holds the
        /// failing side's reply.
        /// </summary>
        public bool FTSGetLockedChannelByLocation(FixtureStatus fix, ref FTSMesLockRet ftslockRet, bool bIsNeedTrayCode = true)
        {
            try
            {
                string leftTrayCode = string.Empty;
                string rightTrayCode = string.Empty;

                if (bIsNeedTrayCode)
                {
                    // The tray codes stay empty strings when this check is skipped.
                    if (!CheckTrayCode(fix, out leftTrayCode, out rightTrayCode)) { return false; }
                }

                FTSLocationList locationList = new FTSLocationList();

                if (!CheckFTSLocatParam(fix.FixtureID, out locationList)) { return false; }

                FTSMesLockRet ftsLeftlockRet = new FTSMesLockRet();
                // A false return from the left call ends the method with the left reply copied
                // out.
                if (!FTSGetLockedChannelByLocation(fix, leftTrayCode,
                     locationList, true, ref ftsLeftlockRet))
                {
                    ftslockRet = ftsLeftlockRet;
                    return false;
                }

                FTSMesLockRet ftsRightlockRet = new FTSMesLockRet();
                // The right call counts as failed when it returns false or when its reply carries
                // a non-zero statusCode.
                if (!FTSGetLockedChannelByLocation(fix, rightTrayCode,
                    locationList, false, ref ftsRightlockRet) || ftsRightlockRet.statusCode != 0)
                {
                    ftslockRet = ftsRightlockRet;
                    return false;
                }

                // Right-side channels are renumbered into the fixture-wide range, so channel "3"
                // becomes "19". Non-numeric entries are kept unchanged and reported.
                int chl = 0;
                foreach (ChannelLockStatus lockStatus in ftsRightlockRet.channelStatus)
                {
                    if (int.TryParse(lockStatus.channel, out chl))
                    {
                        lockStatus.channel = (chl + 16).ToString();
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.Error, Resource.TherrPT0Send8 + lockStatus.channel);
                    }
                }

                // The left reply object becomes the result, and the right channels are appended to
                // its list.
                ftslockRet = ftsLeftlockRet;

                // In debug mode the right-side channels are not appended, so only the left
                // simulated list is returned.
                if (ftsRightlockRet.channelStatus.Count > 0 && !Config.DebugMode)
                {
                    ftslockRet.channelStatus.AddRange(ftsRightlockRet.channelStatus);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception in either side's handling is logged with its message only and
                // returns false.
                LogDplHit(fix.FixtureID, Leaver.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Requests the locked-channel status of one side's location via GET. It picks the left or
        /// right location from isLeft, raises the right side's resourceTier by 5, and returns true
        /// whenever the reply parses, leaving the statusCode check to the caller.
        /// </summary>
        public bool FTSGetLockedChannelByLocation(FixtureStatus fix, 
            string trayCode, FTSLocationList loc, bool isLeft, ref FTSMesLockRet ftslockRet)
        {
            int tier = 1;
            if (!CheckFTSServerParam())
            {
                return false;
            }
          
            int serviceType = 5;
            string interFaceName;
            if (!CheckFTSServiceName(serviceType, out interFaceName))
            {
                return false;
            }

            string resource;

            if (!CheckFTSDevResource(fix.FixtureID, out resource))
            {
                return false;
            }

            FTSLocationInfo locationLoc;
            int resourceTier = GetFTSFloorID(fix.FixtureID);
            if (isLeft)
            {
                locationLoc = loc.locLeft;
            }
            else
            {
                resourceTier += 5;
                locationLoc = loc.locRight;
            }

            string url =
                 string.Format("http://{0}/{1}/restful/v{2}/{3}/catlGetLockedChannelByLocation", 
                 Config.FTSServerIp, 
                 Config.FTSAppName,
                 Config.FTSMainVersionName, 
                 interFaceName);

            LogDplHit(fix.FixtureID, Leaver.MesModule,
                string.Format(ResourceN.PtInterfaceNLogDPT11,
                Config.FTSSystemCode,
                Config.FTSHouseCode,
                locationLoc.row,
                locationLoc.column,
                locationLoc.layer,
                tier,
                resource,
                resourceTier,
                trayCode,
                url));

            // The counter is raised before each request on any call that passes the guards.
            fix.GetMesChannelStatusAbnormalCount++;

            string destIPAddr = "";
            string resultStr = "";

            try
            {
                // Builds the query string as key=value pairs joined by '&' with no trailing
                // separator, for example "systemCode=S&houseCode=H&...&containerCode=T".
                destIPAddr += string.Format("systemCode={0}&", Config.FTSSystemCode);
                destIPAddr += string.Format("houseCode={0}&", Config.FTSHouseCode);
                destIPAddr += string.Format("row={0}&", locationLoc.row);
                destIPAddr += string.Format("column={0}&", locationLoc.column);
                destIPAddr += string.Format("layer={0}&", locationLoc.layer);
                destIPAddr += string.Format("tier={0}&", tier);
                destIPAddr += string.Format("resource={0}&", resource);
                destIPAddr += string.Format("resourceTier={0}&", resourceTier);
                destIPAddr += string.Format("containerCode={0}", trayCode);

                HttpCtrl httpCtrl = new HttpCtrl();

                httpCtrl.DestIPAddr = url;
                httpCtrl.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;

                bool isSucce = false;

                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.LOG4, string.Format(Resource.FTSLocat0Send6));

                    // Debug mode builds the reply from a simulated lock list: a comma-separated
                    // channel string from TestSimuIni, with each number marked "LOCKED".
                    FTSMesLockRet locked = new FTSMesLockRet();

                    locked.channelStatus = new List<ChannelLockStatus>();
                    locked.statusCode = 0;

                    string chl = TestSimuIni.GetVirMesLock();

                    string[] chlArray = chl.Split(',');

                    SendTip(fix.FixtureID,Leaver.LOG4,string.Format(Resource1.LoadDebugMesLockChl,chl));

                    foreach (string chlS in chlArray)
                    {
                        int chlN;

                        // Non-numeric entries, such as an empty piece left by a trailing comma,
                        // are skipped.
                        if (int.TryParse(chlS, out chlN))
                        {
                            if (!isLeft)
                            {
                                // Right-side simulated channels are configured as 17 to 32 and
                                // shifted down by 16 here. The wrapper adds 16 back, so a
                                // configured "19" becomes 3 and then 19 again.
                                chlN -= 16; //右边工位是PD17-PD32 需要转-16下 设置为正常通道
                            }

                            ChannelLockStatus status = new ChannelLockStatus();

                            status.channel = chlN.ToString();
                            status.status = "LOCKED";

                            locked.channelStatus.Add(status);
                        }
                    }

                    // The simulated reply is serialized and parsed again below, so debug and live
                    // replies take the same parse path.
                    resultStr = Newtonsoft.Json.JsonConvert.SerializeObject(locked);
                    isSucce = true;
                }
                else
                {
                    // GetFromFTS sends the query string to the URL and fills resultStr through
                    // ref.
                    isSucce = httpCtrl.GetFromFTS(destIPAddr, ref resultStr);
                }

                if (!isSucce)
                {
                    LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource.PtInterface0LogDPT6));
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error, string.Format(ResourceN.PtInterfaceNLogDPT12, 
                    ex.Message, destIPAddr, resultStr));

                return false;
            }

            try
            {
                ftslockRet = Newtonsoft.Json.JsonConvert.DeserializeObject<FTSMesLockRet>(resultStr);

                // isSucc only selects the success or failure wording; the method still returns
                // true below.
                bool isSucc = ftslockRet.statusCode == 0;

                SendTip(fix.FixtureID, Leaver.MesModule, 
                    string.Format(ResourceN.FTSLocatNSend5,
                    isSucc ? Resource.success : Resource.failed,
                    ftslockRet.statusCode,
                    ftslockRet.statusMessage));

                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource2.PtInterface2LogDPT6, ex.Message, resultStr));

                return false;
            }
        }

        /// <summary>
        /// Fetches the recipe path, and the step count in HpcReatalAutoLine mode, for both trays.
        /// It accepts them only when both sides return the same path and the same step. A mismatch
        /// flags fix.SendAbnormalOutput and returns false, leaving the ref outputs unchanged.
        /// </summary>
        public bool FTSGetProcessFilePathByTrayNo(FixtureStatus fix, ref string processPath, ref string processStep)
        {
            string leftTrayCode, rightTrayCode;

            if (!CheckTrayCode(fix, out leftTrayCode, out rightTrayCode)) { return false; }

            FTSLocationList locationList = new FTSLocationList();

            if (!CheckFTSLocatParam(fix.FixtureID, out locationList)) { return false; }

            string leftPath = string.Empty;
            string leftStep = string.Empty;
            // The left call must succeed before the right side is requested; a left failure
            // returns without touching processPath or processStep.
            if (!FTSGetProcessFilePathByTrayNo(fix, leftTrayCode, locationList.locLeft,
                GetFTSFloorID(fix.FixtureID), ref leftPath, ref leftStep))
            { return false; }

            string rightPath = string.Empty;
            string rightStep = string.Empty;
            if (!FTSGetProcessFilePathByTrayNo(fix, rightTrayCode, locationList.locRight,
                GetFTSFloorID(fix.FixtureID) + 5, ref rightPath, ref rightStep))
            { return false; }

            // string.Equals compares ordinally and is case-sensitive, so "a" and "A" paths count
            // as different.
            if (!leftPath.Equals(rightPath))
            {
                LogDplHit(fix.FixtureID, Leaver.Error,
                    string.Format("获取到的A库位的工步路径：{0}与B库位：{1}不同，无法启动", leftPath, rightPath));
                fix.SendAbnormalOutput = true;
                return false;
            }
            
            // Outside HpcReatalAutoLine mode both steps stay empty, so this comparison passes.
            if (!leftStep.Equals(rightStep))
            {
                LogDplHit(fix.FixtureID, Leaver.Error,
                    string.Format("获取到的A库位的工步数量：{0}与B库位：{1}不同，无法启动", leftStep, rightStep));
                fix.SendAbnormalOutput = true;
                return false;
            }

            processPath = leftPath;
            processStep = leftStep;

            return true;
        }

        /// <summary>
        /// Requests the recipe for one tray location by GET. The endpoint depends on StartModee:
        /// catlGetProcessWithStepRecipe in HpcReatalAutoLine mode, which also supplies processStep,
        /// and catlGetProcessRecipe otherwise. Both outputs are cleared first, so any false return
        /// leaves them empty.
        /// </summary>
        public bool FTSGetProcessFilePathByTrayNo(FixtureStatus fix, string trayCode, FTSLocationInfo locatInfo,
            int resourceTier, ref string processPath, ref string processStep)
        {
            processPath = "";
            processStep = "";
            int tier = 1;
         
            if (!CheckFTSServerParam())
            {
                return false;
            }

            string fullProcessCode;

            if (!CheckProcessMesOperator(fix, out fullProcessCode))
            {
                return false;
            }

            int serviceType = 5;
            string interFaceName;

            if (!CheckFTSServiceName(serviceType, out interFaceName))
            {
                return false;
            };

            string resource;

            if (!CheckFTSDevResource(fix.FixtureID, out resource))
            {
                return false;
            };
            string url;
            if (StartModee == StartMode.HpcReatalAutoLine)
            {
                url =
                string.Format("http://{0}/{1}/restful/v{2}/{3}/catlGetProcessWithStepRecipe",
                     Config.FTSServerIp,
                     Config.FTSAppName,
                     Config.FTSMainVersionName,
                    interFaceName);
            }
            else
            {
                url =
                     string.Format("http://{0}/{1}/restful/v{2}/{3}/catlGetProcessRecipe",
                          Config.FTSServerIp,
                          Config.FTSAppName,
                          Config.FTSMainVersionName,
                         interFaceName);
            }
            LogDplHit(fix.FixtureID, Leaver.MesModule, 
                string.Format(ResourceN.PtInterfaceNLogDPT13, 
                Config.FTSSystemCode,
                Config.FTSHouseCode,
                locatInfo.row,
                locatInfo.column,
                locatInfo.layer,
                tier,
                resource,
                trayCode,
                resourceTier,
                fullProcessCode,
                url));

            // The counter is raised before each request; GetMesStepAbnormalIsOK is set only after
            // a successful reply with a non-empty path.
            fix.GetMesStepAbnormalCount++;

            string destIPAddr = "";
            string resultStr = "";

            try
            {
                // Unlike the locked-channel query, processCode is included and every pair ends
                // with '&'.
                destIPAddr += string.Format("systemCode={0}&", Config.FTSSystemCode);
                destIPAddr += string.Format("houseCode={0}&", Config.FTSHouseCode);
                destIPAddr += string.Format("row={0}&", locatInfo.row);
                destIPAddr += string.Format("column={0}&", locatInfo.column);
                destIPAddr += string.Format("layer={0}&", locatInfo.layer);
                destIPAddr += string.Format("tier={0}&", tier);
                destIPAddr += string.Format("resource={0}&", resource);
                destIPAddr += string.Format("resourceTier={0}&", resourceTier);
                destIPAddr += string.Format("containerCode={0}&", trayCode);
                destIPAddr += string.Format("processCode={0}&", fullProcessCode);

                HttpCtrl httpCtrl = new HttpCtrl();

                httpCtrl.DestIPAddr = url;
                httpCtrl.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;

                bool isSucce = false;

                if (Config.DebugMode)
                {
                    string stepFilePath = string.Empty;

                    SendTip(fix.FixtureID, Leaver.LOG4, string.Format(Resource.FTSLocat0Send7));

                    // Debug mode reads a local step file from Config.StepFolder instead of calling
                    // FTS; stepFilePath is filled by reference for the error message.
                    string stepFile = GetLocalStepFilePath(fix, Config.StepFolder, ref stepFilePath);

                    // An empty file result with a known folder path is reported but not stopped
                    // here. The empty processFilePath then fails the path check after parsing.
                    if (string.IsNullOrWhiteSpace(stepFile) && !string.IsNullOrWhiteSpace(stepFilePath))
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.FTSLocat1Send2, stepFilePath));
                    }

                    // The debug reply uses the same FTSProcessPathRet shape the parser expects,
                    // with statusCode 0 and processStep set only in HpcReatalAutoLine mode.
                    AutoLine.FTSProcessPathRet locked = new AutoLine.FTSProcessPathRet();

                    locked.processFilePath = stepFile;

                    if (StartModee == StartMode.HpcReatalAutoLine)
                    {
                        // Reads the step count from the file name: drop the last four characters,
                        // split on '-', and take the third piece. For example, "ab-cd-12.txt"
                        // gives "ab-cd-12", then "12", so processStep is "12". A name with fewer
                        // than three pieces or a non-numeric piece throws and is caught below as a
                        // request error.
                        string fileName = Path.GetFileName(stepFile);
                        int step = int.Parse(fileName.Substring(0, fileName.Length - 4).Split('-')[2]);
                        locked.processStep = step.ToString();
                    }

                    locked.statusCode = 0;

                    resultStr = Newtonsoft.Json.JsonConvert.SerializeObject(locked);
                    isSucce = true;
                }
                else
                {
                    // The live path sends the query string built above.
                    isSucce = httpCtrl.GetFromFTS(destIPAddr, ref resultStr);
                }

                if (!isSucce)
                {
                    LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource.PtInterface0LogDPT7));
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error, string.Format(
                    ResourceN.PtInterfaceNLogDPT14,
                    ex.Message, destIPAddr, resultStr));

                return false;
            }

            try
            {
                FTSProcessPathRet ret = Newtonsoft.Json.JsonConvert.DeserializeObject<AutoLine.FTSProcessPathRet>(resultStr);

                bool isSucc = ret.statusCode == 0;

                SendTip(fix.FixtureID, Leaver.MesModule, 
                    string.Format(ResourceN.FTSLocatNSend6,
                    isSucc ? Resource.success : Resource.failed,
                    ret.statusCode,
                    ret.statusMessage,
                    ret.processFilePath));

                if (isSucc)
                {
                    // A success status with an empty path still counts as failure, so a true
                    // return never comes with an empty processPath.
                    if (string.IsNullOrWhiteSpace(ret.processFilePath))
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format(
                           Resource.FTSLocat0Send8));

                        return false;
                    }

                    // The step fetch is marked good only after the path check passes.
                    fix.GetMesStepAbnormalIsOK = true;

                    processPath = ret.processFilePath;

                    // processStep is copied only in HpcReatalAutoLine mode, matching the endpoint
                    // that returns it.
                    if (StartModee == StartMode.HpcReatalAutoLine)
                    {
                        processStep = ret.processStep;
                    }

                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Resource2.PtInterface2LogDPT7, ex.Message, resultStr));

                return false;
            }
        }
    }
}
