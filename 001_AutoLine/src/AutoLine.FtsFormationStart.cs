/*
 * Sends JSON requests from a fixture that holds a left and a right tray to an FTS server, and
 * turns the replies into boolean results. The requests cover starting formation by container or by
 * cell, a disconnect-press request, take-out notices, per-cell charge/discharge duration queries,
 * nonconforming-cell reports and tool requests. Each method checks its inputs with the Check*
 * helpers, builds the URL and body from Config, and posts through HttpCtrl.PostToFTS, or in
 * Config.DebugMode builds a success reply instead. It then deserializes the reply and treats
 * statusCode 0 as success, reporting through SendTip and LogDplHit. Per-tray work is done by
 * overloads that take one location, which wrappers call for the left tray and then the right.
 */
using System;
using System.Collections.Generic;
using AutoLine;
using Common;
using Common.Log;
using Common.Resource;
using Newtonsoft.Json;

namespace AutoLine
{
    public partial class AutoLine
    {

        #region FTS申请正负极组分化流程

        /// <summary>
        /// FTS申请正负极组分化流程，5.2.1
        /// </summary>
        /// <param name="fix">工装</param>
        /// <param name="isCanStart">是否可以开始分化</param>
        public bool FTSStartFormationByContainer(FixtureStatus fix, string procCode, ref bool isCanStart)
        {
            // Reset before any check so that every early false return leaves the caller with
            // "cannot start" rather than a value from an earlier call.
            isCanStart = false;

            FTSLocationList locatInfoList;
            // The request body always carries tier 1; no other tier value is used anywhere in this
            // code.
            int tier = 1;
            // Checks run in this order: location, server settings, tray codes, then service name.
            // The first failure returns false before any request body is built or sent, and each
            // helper hands its result back through its out parameter.
            if (!CheckFTSLocatParam(fix.FixtureID, out locatInfoList))
            {
                return false;
            }
            if (!CheckFTSServerParam())
            {
                return false;
            }
            string tCode;
            string tCodeRight;
            if (!CheckTrayCode(fix, out tCode, out tCodeRight))
            {
                return false;

            }
            // Version type 5 is passed to CheckFTSServiceName to pick the service name; the tool
            // request further down passes 6 instead.
            int vserionType = 5;
            string serviceName = "";
            if (!CheckFTSServiceName(vserionType, out serviceName))
            {
                return false;
            }

            string methodReqUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/getProcessFilePathByTrayNo",
                Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            string jsonData = "", jsonRecv = "";
            try
            {
                // 定义json格式的url请求参数格式
                jsonData = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    {"systemCode", Config.FTSSystemCode},
                    {"houseCode", Config.FTSHouseCode},
                    {"trayNo", tCode},
                    {"row", locatInfoList.locLeft.row},  // 行
                    {"column", locatInfoList.locLeft.column},
                    {"layer", locatInfoList.locLeft.layer},
                    {"tier", tier},
                    {"containerCode", tCode},   //托盘号
                });
                // 初始化http客户端
                HttpCtrl httpClient = new HttpCtrl();
                // This request posts to the startSfc API path built straight from the server IP
                // and app name. Unlike the other requests in this code, it does not set TimeOut,
                // so HttpCtrl keeps whatever timeout it already holds.
                httpClient.DestIPAddr = $"http://{Config.FTSServerIp}/{Config.FTSAppName}/api/v1/fts/startSfc";
                bool isSuc = false;
                // In debug mode no network call is made. A serialized FTSRet with statusCode 0
                // stands in as the reply text, so the parsing below runs the same way it would on
                // a real reply.
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Sys, string.Format(Resource.FTSLocat0Send9));

                    jsonRecv = JsonConvert.SerializeObject(new FTSRet
                    {
                        statusCode = 0,
                    });
                    isSuc = true;
                }
                else
                {
                    // PostToFTS writes the reply into jsonRecv through ref. A false result is
                    // treated as a transport failure and returns before any parsing.
                    isSuc = httpClient.PostToFTS(jsonData, ref jsonRecv);
                }

                if (!isSuc)
                {
                    LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource.PtInterface0LogDPT8));
                    return false;
                }

            }
            catch (Exception e)
            {
                // The log carries both the request body and any partial reply, because the
                // exception may come from serialization or from the post.
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(ResourceN.PtInterfaceNLogDPT15, e.Message, jsonData, jsonRecv));
                return false;
            }
            try
            {
                // Parsing sits in its own try so that a malformed reply is logged with a different
                // message than a failed send.
                FTSRet fTSRet = JsonConvert.DeserializeObject<FTSRet>(jsonRecv);
                // The return value only says that a reply was parsed; the server's verdict goes
                // into isCanStart. For example, a reply with statusCode 3 returns true with
                // isCanStart false, so callers must check both.
                isCanStart = fTSRet.statusCode == 0;
                SendTip(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.FTSLocatNSend7,
                    (isCanStart ? Resource.success : Resource.failed), fTSRet.statusCode, fTSRet.statusMessage));
                return true;
            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource2.PtInterface2LogDPT8, e.Message, jsonRecv));
                return false;
            }
        }
        #endregion

        #region 电芯表内阻桥连工序申请电芯分化启动工序

        /// <summary>
        /// 5.2.2 电芯表内阻桥连工序申请电芯分化启动工序（FTS分化）
        /// </summary>
        public bool FTSStartFormationByCell(FixtureStatus fix, string barCode, bool isLeft, ref bool isCanStart)
        {
            // Reset first for the same reason as in the container version: every early return then
            // means "cannot start".
            isCanStart = false;

            FTSLocationList locatInfoList;
            FTSLocationInfo locatInfo;
            int tier = 1;
            if (!CheckFTSLocatParam(fix.FixtureID, out locatInfoList))
            {
                return false;
            }
            if (!CheckFTSServerParam())
            {
                return false;
            }
            string tCode;
            string tCodeRight;
            if (!CheckTrayCode(fix, out tCode, out tCodeRight))
            {
                return false;

            }
            string containerCode;
            int resourceTier = 0;
            // The side decides the container code, the location and resourceTier. The right side
            // adds 5 to the floor ID, so floor 2 gives resourceTier 2 on the left and 7 on the
            // right.
            if (isLeft)
            {
                containerCode = tCode;
                locatInfo = locatInfoList.locLeft;
                resourceTier = GetFTSFloorID(fix.FixtureID);
            }
            else
            {
                containerCode = tCodeRight;
                locatInfo = locatInfoList.locRight;
                resourceTier = GetFTSFloorID(fix.FixtureID) + 5;
            }

            string processCode;
            // The value from CheckProcessMesOperator is sent as processCode in this request.
            // FTSNonConformanceForSfc sends the same helper's value as operation instead.
            if (!CheckProcessMesOperator(fix, out processCode))
            {
                return false;

            }
            int vserionType = 5;
            string serviceName = "";
            if (!CheckFTSServiceName(vserionType, out serviceName))
            {
                return false;
            }

            // 可执行该工序的工程师
            string user;
            // The engineer name comes only from Config.FTSUser. A null, empty or whitespace value
            // stops the request with a debug tip and nothing is sent.
            if (!string.IsNullOrWhiteSpace(Config.FTSUser))
            {
                user = Config.FTSUser;
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource.FTSLocat0Send10));
                return false;

            }
            //资源编码
            string resource;
            // The device resource code comes from CheckFTSDevResource; it is sent together with
            // resourceTier so the server can tell the two sides apart.
            if (!CheckFTSDevResource(fix.FixtureID, out resource))
            {
                return false;
            }


            string methodReqUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/aldetorStartFormationByCell",
                Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            // Every request field and the URL are logged before sending, so a failed call can be
            // matched to exactly what was posted.
            LogDplHit(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.PtInterfaceNLogDPT16, Config.FTSSystemCode, Config.FTSHouseCode,
                containerCode, barCode, locatInfo.row, locatInfo.column, locatInfo.layer, tier, resource, resourceTier, processCode, user, methodReqUrl));
            string jsonData = "", jsonRecv = "";
            try
            {
                // 定义json格式的url请求参数格式
                jsonData = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    {"systemCode", Config.FTSSystemCode},
                    {"houseCode", Config.FTSHouseCode},
                    {"containerCode", containerCode},   //托盘号
                    {"sfc", barCode},
                    {"row", locatInfo.row},  // 行
                    {"column", locatInfo.column},
                    {"layer", locatInfo.layer},
                    {"tier", tier},
                    {"resource", resource},
                    {"resourceTier", resourceTier},
                    {"processCode", processCode},  //fts工序编码
                    {"user", user} // 可执行该工序的工程师
                });
                // 初始化http客户端
                HttpCtrl httpClient = new HttpCtrl();
                httpClient.DestIPAddr = methodReqUrl;

                // A positive Config.FTSTimeOut is used as given; zero or a negative value falls
                // back to 50000.
                httpClient.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;
                bool isSuc = false;
                // The debug reply is built as an FTSApplyRet holding the fixture's TrayCode. It is
                // read below as FTSCellStartRet, where only statusCode and statusMessage are used.
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Sys, string.Format(Resource.FTSLocat0Send11));

                    jsonRecv = JsonConvert.SerializeObject(new FTSApplyRet
                    {
                        approvedList = new List<TrayContainerInfo>
                        {
                            new TrayContainerInfo
                            {
                                containerCode= fix.TrayCode
                            }
                        },
                        statusCode = 0,
                    });
                    isSuc = true;
                }
                else
                {
                    isSuc = httpClient.PostToFTS(jsonData, ref jsonRecv);
                }

                if (!isSuc)
                {
                    LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource.PtInterface0LogDPT9));
                    return false;
                }

            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(ResourceN.PtInterfaceNLogDPT17, e.Message, jsonData, jsonRecv));
                return false;
            }

            try
            {
                // Unlike the container version, a nonzero statusCode also makes this method return
                // false. Here true means that the reply was parsed and the server approved the
                // start.
                FTSCellStartRet fTSRet = JsonConvert.DeserializeObject<FTSCellStartRet>(jsonRecv);
                isCanStart = fTSRet.statusCode == 0;
                SendTip(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.FTSLocatNSend8,
                    (isCanStart ? Resource.success : Resource.failed), fTSRet.statusCode, fTSRet.statusMessage));
                if (fTSRet.statusCode != 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource2.PtInterface2LogDPT9, e.Message, jsonRecv));
                return false;
            }
        }
        #endregion


        #region 5.2.4 申请压降工序 不要求使用

        /// <summary>
        /// 申请压降工序
        /// </summary>
        public bool FTSApplyDisconnectPress(FixtureStatus fix)
        {
            // One request covers both trays. The location list and both tray codes must be valid
            // before anything is sent.
            FTSLocationList locatInfoList = new FTSLocationList();
            int tier = 1;
            if (!CheckFTSLocatParam(fix.FixtureID, out locatInfoList))
            {
                return false;
            }
            string tCode;
            string tCodeRight;
            if (!CheckTrayCode(fix, out tCode, out tCodeRight))
            {
                return false;

            }
            if (!CheckFTSServerParam())
            {
                return false;
            }

            int vserionType = 5;
            string serviceName = "";
            if (!CheckFTSServiceName(vserionType, out serviceName))
            {
                return false;
            }

            string methodReqUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/applyGroupDisconnectPress",
                Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            LogDplHit(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.PtInterfaceNLogDPT18, Config.FTSSystemCode, Config.FTSHouseCode, 
                locatInfoList.locLeft.row, locatInfoList.locLeft.column, locatInfoList.locLeft.layer, tier, tCode, locatInfoList.locRight.row, locatInfoList.locRight.column,
                locatInfoList.locRight.layer, tier, tCodeRight, methodReqUrl));
            // applyList holds two entries, left first and then right, each built from a location
            // and a tray code with tier set to 1.
            List< TrayContainerInfo> infoList = new List<TrayContainerInfo>();
            TrayContainerInfo infoLeft = new TrayContainerInfo(locatInfoList.locLeft, tCode);
            infoLeft.tier = tier;
            infoList.Add(infoLeft);
            TrayContainerInfo infoRight = new TrayContainerInfo(locatInfoList.locRight, tCodeRight);
            infoRight.tier = tier;
            infoList.Add(infoRight);
            string jsonData = "", jsonRecv = "";
            try
            {
                // 定义json格式的url请求参数格式
                jsonData = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    {"systemCode", Config.FTSSystemCode},
                    {"houseCode", Config.FTSHouseCode},
                    {"applyList", infoList},
                });
                // 初始化http客户端
                HttpCtrl httpClient = new HttpCtrl();
                httpClient.DestIPAddr = methodReqUrl;
                httpClient.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;
                bool isSuc = false;
                // The debug reply approves both of the fixture's tray codes, so the check below
                // that every code was approved passes.
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Sys, string.Format(Resource.FTSLocat0Send12));

                    jsonRecv = JsonConvert.SerializeObject(new FTSApplyRet
                    {
                        approvedList = new List<TrayContainerInfo>
                        {
                            new TrayContainerInfo
                            {
                                containerCode= fix.TrayCode
                            },
                            new TrayContainerInfo
                            {
                                containerCode= fix.TrayCodeRight
                            }
                        },
                        statusCode = 0,
                    });
                    isSuc = true;
                }
                else
                {
                    isSuc = httpClient.PostToFTS(jsonData, ref jsonRecv);
                }

                if (!isSuc)
                {
                    LogDplHit(fix.FixtureID, Leaver.FGPDebug, Resource.PtInterface0LogDPT10);
                    return false;
                }

            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(ResourceN.PtInterfaceNLogDPT19, e.Message, jsonData, jsonRecv));
                return false;
            }

            try
            {
                FTSApplyRet fTSRet = JsonConvert.DeserializeObject<FTSApplyRet>(jsonRecv);
                bool isSuc = fTSRet.statusCode == 0;
                string locStr = string.Empty;
                // The coordinates of each approved entry are added to the status tip. If
                // approvedList is null, this loop throws, and the catch below logs it and returns
                // false.
                foreach (var item in fTSRet.approvedList)
                {
                    locStr += $" row：{item.row} column：{item.column} layer：{item.layer} tier：{item.tier}";
                }
                SendTip(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.FTSLocatNSend9,
                    (isSuc ? Resource.success : Resource.failed), fTSRet.statusCode, fTSRet.statusMessage + locStr));
                // statusCode 0 is not enough on its own: every tray code that was sent must also
                // come back in approvedList.
                if (isSuc)
                {
                    // Each approved containerCode removes one matching entry from this list, and
                    // success requires the list to end up empty. For example, sending A and B with
                    // approvedList [A] leaves B, so the raw reply is logged and the method returns
                    // false. If the two codes are equal, the list holds that code twice and it
                    // must be approved twice.
                    List<string> infoLeft1 = new List<string>();
                    infoLeft1.Add(tCode);
                    infoLeft1.Add(tCodeRight);
                    foreach (var item in fTSRet.approvedList)
                    {
                        if (infoLeft1.Contains(item.containerCode))
                        {
                            infoLeft1.Remove(item.containerCode);
                        }
                    }
                    if (infoLeft1.Count == 0)
                    {
                        return true;
                    }
                    LogDplHit(fix.FixtureID, Leaver.FGPDebug, Resource.PtInterface0LogDPT10 + jsonRecv);
                    return false;
                }


                // A nonzero statusCode returns false without logging any extra message; the tip
                // above has already shown the code and message.
                return false;
            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource2.PtInterface2LogDPT10, e.Message, jsonRecv));
                return false;
            }
        }
        #endregion

        #region 5.2.5 出库通知接口

        /// <summary>
        /// 5.2.5 出库通知接口
        /// </summary>
        public bool FTSNoticeTakeOut(FixtureStatus fix, eMoveType moveType)
        {
            // Tray codes and locations are checked once here. The single-tray overload below then
            // skips those checks.
            string tCodeLeft, tCodeRight;
            if (!CheckTrayCode(fix, out tCodeLeft, out tCodeRight))
            {
                return false;

            }
            FTSLocationList locatInfoList;
            if (!CheckFTSLocatParam(fix.FixtureID, out locatInfoList))
            {
                return false;
            }
            // Both notices are always sent, so the right tray is still notified after the left one
            // fails. The combined result is true only if both succeed.
            bool isSuc = true;
            if (!FTSNoticeTakeOut(fix, tCodeLeft, locatInfoList.locLeft, moveType))
            {
                isSuc = false;
            }
            if (!FTSNoticeTakeOut(fix, tCodeRight, locatInfoList.locRight, moveType))
            {
                isSuc = false;

            }
            return isSuc;
        }


        /// <summary>
        /// 5.2.5 出库通知接口
        /// </summary>
        /// <param name="fix">工装基类</param>
        /// <param name="trayCode">托盘号</param>
        /// <param name="locatInfo">托盘位置信息</param>
        public bool FTSNoticeTakeOut(FixtureStatus fix, string trayCode, FTSLocationInfo locatInfo, eMoveType moveType)
        {
            // Only server settings and the service name are checked here. The caller must supply a
            // valid tray code and location.
            int tier = 1;
            if (!CheckFTSServerParam())
            {
                return false;
            }
            int vserionType = 5;
            string serviceName = "";
            if (!CheckFTSServiceName(vserionType, out serviceName))
            {
                return false;
            }

            string methodReqUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/noticeTakeOut",
                Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            // moveType is logged through ToString, which gives the enum member name; the JSON body
            // below carries the enum value itself.
            LogDplHit(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.PtInterfaceNLogDPT20, Config.FTSSystemCode, Config.FTSHouseCode, 
                locatInfo.row, locatInfo.column, locatInfo.layer, tier, moveType.ToString(), trayCode, methodReqUrl));
            string jsonData = "", jsonRecv = "";
            try
            {
                // 定义json格式的url请求参数格式
                jsonData = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    {"systemCode", Config.FTSSystemCode},
                    {"houseCode", Config.FTSHouseCode},
                    {"row", locatInfo.row},  // 行
                    {"column", locatInfo.column},
                    {"layer", locatInfo.layer},
                    {"tier", tier},
                    {"moveType", moveType},
                    {"containerCode", trayCode},
                });
                // 初始化http客户端
                HttpCtrl httpClient = new HttpCtrl();
                httpClient.DestIPAddr = methodReqUrl;
                httpClient.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;
                bool isSuc = false;
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Sys, string.Format(Resource.FTSLocat0Send12));

                    jsonRecv = JsonConvert.SerializeObject(new FTSRet
                    {
                        statusCode = 0,
                    });
                    isSuc = true;
                }
                else
                {
                    isSuc = httpClient.PostToFTS(jsonData, ref jsonRecv);
                }

                if (!isSuc)
                {
                    LogDplHit(fix.FixtureID, Leaver.FGPDebug, Resource.PtInterface0LogDPT11);
                    return false;
                }

            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(ResourceN.PtInterfaceNLogDPT21, e.Message, jsonData, jsonRecv));
                return false;
            }
            try
            {
                FTSRet fTSRet = JsonConvert.DeserializeObject<FTSRet>(jsonRecv);
                // Besides 0, the server status FTSOutputTraySuccess is also taken as success, so a
                // reply with either code returns true.
                bool isSuc = fTSRet.statusCode == 0 || fTSRet.statusCode == FTSOutputTraySuccess;
                SendTip(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.FTSLocatNSend10,
                    (isSuc ? Resource.success : Resource.failed), fTSRet.statusCode, fTSRet.statusMessage));
                if (isSuc)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource2.PtInterface2LogDPT11, e.Message, jsonRecv));
                return false;
            }
        }
        #endregion

        #region 5.2.9查询托盘内所有电芯SFC的定容充放电工序时长信息（新增）

        /// <summary>
        /// 5.2.9查询托盘内所有电芯SFC的定容充放电工序时长信息（新增）
        /// </summary>
        public bool FTSGetTraysSfcTimeInfo(FixtureStatus fix, ref FTSSFCRet traySfcTimeInfo)
        {
            FTSLocationList locatInfoList;
            if (!CheckFTSLocatParam(fix.FixtureID, out locatInfoList))
            {
                return false;
            }

            string tCodeLeft, tCodeRight;
            if (!CheckTrayCode(fix, out tCodeLeft, out tCodeRight))
            {
                return false;
            }

            // The left tray must be queried before the right. In debug mode,
            // FTSAldetorGetDgChargeResult uses whether the accumulator is still empty to choose
            // which barcodes to simulate.
            bool isSuc = true;
            // traySfcTimeInfo collects the entries for both trays, since each call appends to its
            // sfcArray. The caller must pass it with sfcArray already set to a list; a null list
            // makes the append throw, which is caught and returns false. Both queries always run,
            // and the result is true only if both succeed.
            if (!FTSAldetorGetDgChargeResult(fix, locatInfoList.locLeft, tCodeLeft, ref traySfcTimeInfo))   //左托盘
            {
                isSuc = false;
            }
            if (!FTSAldetorGetDgChargeResult(fix, locatInfoList.locRight, tCodeRight, ref traySfcTimeInfo))  //右托盘
            {
                isSuc = false;
            }

            return isSuc;
        }


        /// <summary>
        /// Queries one tray at one location and appends that tray's per-cell duration entries to
        /// the shared accumulator.
        /// </summary>
        public bool FTSAldetorGetDgChargeResult(FixtureStatus fix, FTSLocationInfo locatInfo, string tCode, ref FTSSFCRet traySfcTimeInfo)
        {
            int tier = 1;
            if (!CheckFTSServerParam())
            {
                return false;
            }
            int vserionType = 5;
            string serviceName = "";
            if (!CheckFTSServiceName(vserionType, out serviceName))
            {
                return false;
            }


            string methodReqUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/aldetorGetDgChargeResult",
                Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            LogDplHit(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.PtInterfaceNLogDPT34, Config.FTSSystemCode, Config.FTSHouseCode, locatInfo.row, locatInfo.column,
                locatInfo.layer, tier, tCode, methodReqUrl));
            string jsonData = "", jsonRecv = "";
            try
            {
                // 定义json格式的url请求参数格式
                jsonData = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    {"systemCode", Config.FTSSystemCode},
                    {"houseCode", Config.FTSHouseCode},
                    {"row", locatInfo.row},  // 行
                    {"column", locatInfo.column},
                    {"layer", locatInfo.layer},
                    {"tier", tier},
                    {"containerCode", tCode},
                });
                // 初始化http客户端
                HttpCtrl httpClient = new HttpCtrl();
                httpClient.DestIPAddr = methodReqUrl;
                httpClient.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;
                bool isSuc = false;
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Sys, string.Format(Resource.FTSLocat0Send25));

                    // The simulated reply has one entry for each channel on one tray, which is
                    // half of Config.TotalChlCountEachFix, numbered from 1 with every cell code 0.
                    FTSSFCRet retInfo = new FTSSFCRet();
                    retInfo.sfcArray = new List<SFCTimeInfo>();
                    double time = 0;
                    // When TestSimuIni.GetConstCapChg() is true, the ratio becomes -1, so every
                    // simulated duration comes out negative.
                    double ratio = 1;
                    if(Common.TestSimuIni.GetConstCapChg())
                    {
                        ratio = -1;   //负单体的产品
                    }
                    for (int i = 0; i < Config.TotalChlCountEachFix / 2; i++)
                    {
                        SFCTimeInfo bar = new SFCTimeInfo();
                        bar.code = 0;
                        // An empty or null accumulator means this is the first tray queried, so
                        // barcodes come from ListBarcode starting at index 0. Otherwise they come
                        // from index i + 16.
                        if(traySfcTimeInfo.sfcArray == null || traySfcTimeInfo.sfcArray.Count < 1)
                        {
                            bar.sfc = fix.ListBarcode[i].Barcode;
                        }
                        else  //正单体的          
                        {
                            bar.sfc = fix.ListBarcode[i + 16].Barcode;
                        }
                        bar.channel_no = i + 1;
                        // time only grows on even indices, so channels pair up with equal
                        // durations. With ratio 1, i=0 and i=1 both get 0.1, and i=2 and i=3 both
                        // get 0.2.
                        if (i % 2 == 0)
                        {
                            time += 0.1 * ratio;
                        }
                        bar.time = time.ToString();
                        retInfo.sfcArray.Add(bar);
                    }
                    retInfo.statusCode = 0;
                    jsonRecv = JsonConvert.SerializeObject(retInfo);
                    isSuc = true;
                }
                else
                {
                    isSuc = httpClient.PostToFTS(jsonData, ref jsonRecv);
                }

                if (!isSuc)
                {
                    LogDplHit(fix.FixtureID, Leaver.FGPDebug, Resource.PtInterface0LogDPT21);
                    return false;
                }

            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(ResourceN.PtInterfaceNLogDPT35, e.Message, jsonData, jsonRecv));
                return false;
            }

            try
            {
                // The reply's entries are sorted by ascending channel_no, so the message and the
                // appended entries follow channel order whatever order the server used.
                FTSSFCRet retInfo = JsonConvert.DeserializeObject<FTSSFCRet>(jsonRecv);
                if (retInfo.sfcArray != null) //保存时长信息
                {
                    retInfo.sfcArray.Sort((bar1, bar2) => (bar1.channel_no - bar2.channel_no));
                    string msgStr = string.Format("托盘{0}查询到定容充放电时长信息：\r\n", tCode);
                    bool hasErr = false;
                    foreach (var bar in retInfo.sfcArray)
                    {
                        msgStr += string.Format("电芯状态码：{0} 状态信息：{1}  通道号：{2}  条码：{3}  时长：{4}\r\n", 
                            bar.code, bar.message, bar.channel_no, bar.sfc, bar.time);
                        // Every cell is still logged, but any nonzero cell code flags an error.
                        // The tray then returns false without appending its entries to the
                        // accumulator.
                        if (bar.code != 0)
                        {
                            SendTip(fix.FixtureID, Leaver.FGPDebug,
                                string.Format("查询定容充放电时长5.2.9 条码{0}状态不对【 code：{1} message：{2} 】", bar.sfc, bar.code, bar.message));
                            hasErr = true;
                        }
                    }
                    SendTip(fix.FixtureID, Leaver.PubMsg, msgStr);
                    if(hasErr)
                    {

                        SendTip(fix.FixtureID, Leaver.FGPDebug, string.Format("查询定容充放电时长5.2.9 有条码状态不对"));

                        return false;
                    }
                    // Entries are appended before statusCode is checked. A clean sfcArray in a
                    // reply with a nonzero statusCode is therefore kept in the accumulator even
                    // though the method returns false. A null sfcArray appends nothing and leaves
                    // the verdict to statusCode.
                    traySfcTimeInfo.sfcArray.AddRange(retInfo.sfcArray);
                }

                bool isSuc = retInfo.statusCode == 0;
                SendTip(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.FTSLocatNSend17,
                    (isSuc ? Resource.success : Resource.failed), retInfo.statusCode, retInfo.statusMessage));
                if (isSuc)
                {

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource2.PtInterface2LogDPT18, e.Message, jsonRecv));
                return false;
            }
        }

        #endregion

        #region 5.2.15 电芯充放电工序异常电芯信息

        /// <summary>
        /// 1.3	电芯充放电工序异常电芯信息（5.2.15）
        /// </summary>
        public bool FTSNonConformanceForSfc(FixtureStatus fix, Channel chl, string strBarcode, List<NcSfcParametricData> listNcData)
        {
            FTSLocationList locatInfoList = new FTSLocationList();
            FTSLocationInfo locatInfo = new FTSLocationInfo();
            int tier = 1;
            if (!CheckFTSLocatParam(fix.FixtureID, out locatInfoList))
            {
                return false;
            }
            if (!CheckFTSServerParam())
            {
                return false;
            }
            string tCode, tCodeRight;
            if (!CheckTrayCode(fix, out tCode, out tCodeRight))
            {
                return false;

            }
            // The floor ID is the base resourceTier; the right-side branch adds 5, the same scheme
            // as FTSStartFormationByCell.
            int resourceTier = GetFTSFloorID(fix.FixtureID);
            // The channel index picks the side. Indexes 0 to 15 use the left tray and location,
            // and 16 or above use the right. For example, index 16 uses the right tray with
            // resourceTier floor + 5.
            if (chl.Index < 16)
            {
                tCode = tCode;
                locatInfo = locatInfoList.locLeft;
            }
            else
            {
                tCode = tCodeRight;
                locatInfo = locatInfoList.locRight;
                resourceTier += 5;
            }
            string processCode;
            // Two codes are needed here. processCode comes from CheckProcessType and operation
            // from CheckProcessMesOperator, and either one failing stops the report.
            if (!CheckProcessType(fix, out processCode))
            {
                return false;

            }
            string processOperation;
            if (!CheckProcessMesOperator(fix, out processOperation))
            {
                return false;

            }

            int vserionType = 5;
            string serviceName = "";
            if (!CheckFTSServiceName(vserionType, out serviceName))
            {
                return false;
            }
            string resource;
            if (!CheckFTSDevResource(fix.FixtureID, out resource))
            {
                return false;
            }
            // Config.FTSUser is sent as it is here, without the blank check that
            // FTSStartFormationByCell applies.
            string methodReqUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/aldetorNonConformanceForSfc",
                Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            LogDplHit(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.PtInterfaceNLogDPT33, Config.FTSSystemCode, Config.FTSHouseCode, locatInfo.row, locatInfo.column,
                locatInfo.layer, tier, tCode, processCode, processOperation, resource, resourceTier, Config.FTSUser, strBarcode, methodReqUrl));
            string jsonData = "", jsonRecv = "";
            try
            {
                // 定义json格式的url请求参数格式
                jsonData = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    {"systemCode", Config.FTSSystemCode},
                    {"houseCode", Config.FTSHouseCode},
                    {"row", locatInfo.row},  // 行
                    {"column", locatInfo.column},
                    {"layer", locatInfo.layer},
                    {"tier", tier},
                    {"containerCode", tCode},   //托盘号
                    {"processCode", processCode},
                    {"operation", processOperation},
                    {"resource", resource},
                    {"resourceTier", resourceTier},
                    {"user", Config.FTSUser},
                    {"sfc", strBarcode},  //条码号
                    {"parametricDataArray", listNcData}  //非良原因数据
                });
                // The whole serialized body, including the nonconformance parameter data, is
                // logged before sending, which the other requests here do not do.
                LogDplHit(fix.FixtureID, Leaver.PubMsg, $"jsonReq: {jsonData}");
                // 初始化http客户端
                HttpCtrl httpClient = new HttpCtrl();
                httpClient.DestIPAddr = methodReqUrl;
                httpClient.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;
                bool isSuc = false;
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Sys, string.Format(Resource.FTSLocat0Send24));

                    jsonRecv = JsonConvert.SerializeObject(new FTSRet
                    {
                        statusCode = 0,
                    });
                    isSuc = true;
                }
                else
                {
                    isSuc = httpClient.PostToFTS(jsonData, ref jsonRecv);
                }

                if (!isSuc)
                {
                    LogDplHit(fix.FixtureID, Leaver.FGPDebug, Resource.PtInterface0LogDPT20);
                    return false;
                }

            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(ResourceN.PtInterfaceNLogDPT32, e.Message, jsonData, jsonRecv));
                return false;
            }

            // Only the top-level statusCode decides the result; the reply carries no per-cell
            // check for this report.
            try
            {
                FTSRet fTSRet = JsonConvert.DeserializeObject<FTSRet>(jsonRecv);
                bool isSuc = fTSRet.statusCode == 0;
                SendTip(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.FTSLocatNSend16,
                    (isSuc ? Resource.success : Resource.failed), fTSRet.statusCode, fTSRet.statusMessage));
                if (isSuc)
                {

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource2.PtInterface2LogDPT17, e.Message, jsonRecv));
                return false;
            }
        }

        #endregion

        #region 5.2.18 申请MES工装工具

        /// <summary>
        /// 5.2.18 申请MES工装工具
        /// </summary>
        public bool FTSApplyToolsByLocation(FixtureStatus fix, string toolType)
        {
            // Only the location list is checked here. Tray codes play no part in a tool request,
            // so a fixture without tray codes can still request tools.
            FTSLocationList locatInfoList;
            if (!CheckFTSLocatParam(fix.FixtureID, out locatInfoList))
            {
                return false;

            }
            // Both sides are always requested, even when the left request fails. The result is
            // true only if both succeed.
            bool isSuc = true;
            if (!FTSApplyToolsByLocation(fix, locatInfoList.locLeft, toolType))
            {
                isSuc = false;

            }
            if (!FTSApplyToolsByLocation(fix, locatInfoList.locRight, toolType))
            {
                isSuc = false;

            }
            return isSuc;
        }

        /// <summary>
        /// 5.2.18 申请MES工装工具
        /// </summary>
        public bool FTSApplyToolsByLocation(FixtureStatus fix, FTSLocationInfo locatInfo, string toolType)
        {
            // Takes one location; the server check and service lookup are repeated for each side
            // because each call stands alone.
            int tier = 1;
            if (!CheckFTSServerParam())
            {
                return false;
            }

            // Version type 6 selects a different service name than the type 5 used by every other
            // request in this code.
            int vserionType = 6;
            string serviceName = "";
            if (!CheckFTSServiceName(vserionType, out serviceName))
            {
                return false;
            }


            string methodReqUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/applyToolsByLocation",
                Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, serviceName);
            LogDplHit(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.PtInterfaceNLogDPT22, Config.FTSSystemCode, Config.FTSHouseCode, locatInfo.row, locatInfo.column,
                locatInfo.layer, tier, toolType, methodReqUrl));
            string jsonData = "", jsonRecv = "";
            try
            {
                // 定义json格式的url请求参数格式
                jsonData = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    {"systemCode", Config.FTSSystemCode},
                    {"houseCode", Config.FTSHouseCode},
                    {"row", locatInfo.row},  // 行
                    {"column", locatInfo.column},
                    {"layer", locatInfo.layer},
                    {"tier", tier},
                    {"toolType", toolType},
                });
                // 初始化http客户端
                HttpCtrl httpClient = new HttpCtrl();
                httpClient.DestIPAddr = methodReqUrl;
                // The same timeout rule applies as elsewhere: Config.FTSTimeOut when positive,
                // otherwise 50000.
                httpClient.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 50000;
                bool isSuc = false;
                // In debug mode, a reply with statusCode 0 is made up, so each side reports
                // success without contacting the server.
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Sys, string.Format(Resource.FTSLocat0Send16));

                    jsonRecv = JsonConvert.SerializeObject(new FTSRet
                    {
                        statusCode = 0,
                    });
                    isSuc = true;
                }
                else
                {
                    isSuc = httpClient.PostToFTS(jsonData, ref jsonRecv);
                }

                if (!isSuc)
                {
                    LogDplHit(fix.FixtureID, Leaver.FGPDebug, Resource.PtInterface0LogDPT12);
                    return false;
                }

            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(ResourceN.PtInterfaceNLogDPT23, e.Message, jsonData, jsonRecv));
                return false;
            }
            try
            {
                // A reply that cannot be parsed is caught below and logged together with the raw
                // reply text, and the method returns false.
                FTSRet fTSRet = JsonConvert.DeserializeObject<FTSRet>(jsonRecv);
                bool isSuc = fTSRet.statusCode == 0;
                SendTip(fix.FixtureID, Leaver.PubMsg, string.Format(ResourceN.FTSLocatNSend11,
                    (isSuc ? Resource.success : Resource.failed), fTSRet.statusCode, fTSRet.statusMessage));
                if (isSuc)
                {

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                LogDplHit(fix.FixtureID, Leaver.FGPDebug, string.Format(Resource2.PtInterface2LogDPT12, e.Message, jsonRecv));
                return false;
            }
        }

        #endregion
    }
}
