/*
 * Builds and sends location-based reports to an FTS HTTP service, and works out the parts of
 * data-file names, backup paths, device, zone and cell numbers that differ between the line's
 * start modes. The three report methods follow one sequence. They look up the fixture's left/right
 * location in Config.DictFTSFixLocatList, check the server settings, resolve tray codes where
 * needed and map a service number to a service name. They then build the URL, post a JSON body
 * through HttpCtrl (or fake a success reply in debug mode), and succeed only when the reply's
 * statusCode is 0. The Check helpers report problems themselves through SendTip or the log and
 * return false, so callers simply return false in turn; several also write INI values back into
 * the FixtureStatus they are given. The naming helpers branch on StartModee and catch their own
 * exceptions, logging them and returning whatever they had built so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Bramedor.BTS.Service;
using System.Media;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 2021-8-12 fts

        /// <summary>
        /// FTS 下料区火警提示
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <returns></returns>
        public bool FTSFireAlarmByLocationCode(FixtureStatus fix, Common.Channel chl)
        {
            FTSLocationList locatList = new FTSLocationList();
            FTSLocationInfo myLocat = new FTSLocationInfo();
            // 暂时都是 1 层
            int tier = 1;

            // The location lookup runs first and is the only source of myLocat. On false,
            // CheckFTSLocatParam has already shown a tip, so this method adds no message of its
            // own.
            if (!CheckFTSLocatParam(fix.FixtureID, out locatList))
                return false;
            // Channels 0..15 report the left location and any higher index the right one. For
            // example, index 15 goes left and index 16 goes right. No tray code is needed here, so
            // the fire alarm body carries no containerCode.
            if (chl.Index < 16)
            {
                myLocat = locatList.locLeft;
            }
            else
            {
                myLocat = locatList.locRight;
            }

            // 通过流程单状态判断本盘位置
            if (!CheckFTSServerParam())
                return false;

            // FTS服务名称
            int serviceNo = 7;
            string seriverName = "";
            // Service number 7 is looked up in Config.DictServiceName, which CheckFTSServiceName
            // fills from the FTSReqInfo defaults when it is null. The name becomes the {3} path
            // segment of the URL below.
            if (!CheckFTSServiceName(serviceNo, out seriverName))
                return false;


            // HTTP 请求地址格式： {domain}:{port}/{appName}/restful/v{versionNo}/{serviceName}/{method}
            string strUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/fireAlarmByLocation",
            Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, seriverName);
            // The request parameters and the full URL are logged before anything is sent, so a
            // failed or hung request can still be traced from the log.
            LogDplHit(fix.FixtureID, Common.Log.Leaver.DPL, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT24, Config.FTSSystemCode, Config.FTSHouseCode, myLocat.row, myLocat.column, myLocat.layer, tier, strUrl));

            // 发送http请求
            string sentTest = "";
            string reTest = "";
            try
            {
                // The body is a flat JSON object with systemCode, houseCode, row, column, layer
                // and tier, where tier is fixed at 1. Serializing inside the try means a
                // serialization error is logged together with whatever sentTest held.
                sentTest = Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    { "systemCode", Config.FTSSystemCode},
                    { "houseCode", Config.FTSHouseCode},
                    { "row", myLocat.row },
                    { "column", myLocat.column},
                    { "layer", myLocat.layer},
                    { "tier", tier},
                });

                HttpCtrl httpCtrl = new HttpCtrl();
                httpCtrl.DestIPAddr = strUrl;
                // A configured FTSTimeOut of zero or less falls back to 1000 * 50 = 50000. Any
                // positive value is passed through unchanged.
                httpCtrl.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 1000 * 50;
                var sendFlag = false;
                // In debug mode no HTTP call is made. reTest is filled with a serialized FTSRet
                // whose statusCode is 0, so the parsing and success path below runs exactly as if
                // the server had accepted the report.
                if (Config.DebugMode)
                {
                    // 当日志写入
                    SendTip(fix.FixtureID, Leaver.Info, string.Format(Common.Resource.Resource.FTSLocat0Send14));
                    reTest = Newtonsoft.Json.JsonConvert.SerializeObject(new FTSRet() { statusCode = 0 });
                    sendFlag = true;
                }
                else
                {
                    // PostToFTS fills reTest through the ref parameter. Its bool result only says
                    // whether the transport worked; the FTS verdict is still read from statusCode
                    // afterwards.
                    sendFlag = httpCtrl.PostToFTS(sentTest, ref reTest);
                }
                // A transport failure returns false without parsing reTest. Exceptions thrown
                // while building or sending land in the catch below instead, which logs the
                // message along with the sent and received text.
                if (!sendFlag)
                {
                    // http 请求返回失败
                    LogDplHit(fix.FixtureID, Common.Log.Leaver.WCF_Form, string.Format(Common.Resource.Resource.PtInterface0LogDPT13));
                    return false;
                }
            }
            catch (Exception err)
            {
                // http 请求异常
                LogDplHit(fix.FixtureID, Common.Log.Leaver.WCF_Form, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT25, err.Message, sentTest, reTest));
                return false;
            }
            // 反序列化
            try
            {
                // Parsing is a separate try so that a malformed or empty reply is logged with its
                // raw text instead of being treated as a send failure. Any exception while reading
                // reObj ends in false.
                FTSRet reObj = Newtonsoft.Json.JsonConvert.DeserializeObject<FTSRet>(reTest);
                // Only statusCode 0 counts as success; every other code, including ones the server
                // reports with a message, makes the method return false after the tip is shown.
                bool retFlag = reObj.statusCode == 0;
                // 反馈发送情况到界面提示
                SendTip(fix.FixtureID, Leaver.DPL, string.Format(Common.Resource.ResourceN.FTSLocatNSend12, retFlag ? Common.Resource.Resource.success : Common.Resource.Resource.failed,
                    reObj.statusCode, reObj.statusMessage));
                if (retFlag == true)
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                LogDplHit(fix.FixtureID, Common.Log.Leaver.WCF_Form, string.Format(Common.Resource.Resource2.PtInterface2LogDPT13, err.Message, reTest));
                return false;
            }
        }
        /// <summary>
        /// FTS 错误路线通用编码
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="errorCode"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool FTSLocationError(FixtureStatus fix, string errorCode, string errorMessage, bool isLeft, bool bIsNeedTrayCode = true)
        {
            // Reports a route error for one side of the fixture. The caller chooses the side
            // through isLeft rather than a channel, and errorCode and errorMessage are forwarded
            // unchanged. Results are written with LogDpl(..., false) instead of SendTip.
            FTSLocationList locatList = new FTSLocationList();
            FTSLocationInfo myLocat = new FTSLocationInfo();
            // 暂时都是 1 层
            int tier = 1;
            string containerCode = string.Empty;
            if (!CheckFTSLocatParam(fix.FixtureID, out locatList))
                return false;

            // 通过流程单状态判断本盘位置
            if (!CheckFTSServerParam())
                return false;

            // Both codes start empty. When bIsNeedTrayCode is false, the lookup is skipped and
            // containerCode is sent as an empty string rather than failing the call.
            string trayCode = string.Empty, trayCodeRight = string.Empty;
            // CheckTrayCode fails unless both the left and the right code are present, even though
            // only one of them is sent below.
            if (bIsNeedTrayCode && !CheckTrayCode(fix, out trayCode, out trayCodeRight))
                return false;
            // The isLeft flag selects both the location and the tray code together, so the
            // location and containerCode in the body always describe the same side.
            if (isLeft)
            {
                myLocat = locatList.locLeft;
                containerCode = trayCode;
            }
            else
            {
                myLocat = locatList.locRight;
                containerCode = trayCodeRight;
            }

            // FTS服务名称
            int serviceNo = 8;
            // Service number 8 is shared with FTSLocationChannelError; only the method segment of
            // the URL differs between the two.
            string seriverName = "";
            if (!CheckFTSServiceName(serviceNo, out seriverName))
                return false;

            // HTTP 请求地址格式： {domain}:{port}/{appName}/restful/v{versionNo}/{serviceName}/{method}
            string strUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/locationError",
            Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, seriverName);
            // The log entry includes containerCode and both error fields, which is the only record
            // of what was reported when the call later fails.
            LogDpl(fix.FixtureID, Leaver.DPL, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT26, Config.FTSSystemCode,
                Config.FTSHouseCode, myLocat.row, myLocat.column, myLocat.layer, tier, containerCode, errorCode, errorMessage, strUrl), false);
            // 发送http请求
            string sentTest = "";
            string reTest = "";
            try
            {
                // Same base fields as the fire alarm body, plus containerCode, errorCode and
                // errorMessage.
                sentTest = Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    { "systemCode", Config.FTSSystemCode},
                    { "houseCode", Config.FTSHouseCode},
                    { "row", myLocat.row },
                    { "column", myLocat.column},
                    { "layer", myLocat.layer},
                    { "tier", tier},
                    { "containerCode", containerCode },
                    { "errorCode", errorCode},
                    { "errorMessage", errorMessage}
                });

                HttpCtrl httpCtrl = new HttpCtrl();
                httpCtrl.DestIPAddr = strUrl;
                httpCtrl.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 1000 * 50;
                var sendFlag = false;
                // As in the fire alarm call, debug mode skips the network and fabricates a
                // statusCode 0 reply.
                if (Config.DebugMode)
                {
                    // 当日志写入
                    SendTip(fix.FixtureID, Leaver.Info, string.Format(Common.Resource.Resource.FTSLocat0Send15));
                    reTest = Newtonsoft.Json.JsonConvert.SerializeObject(new FTSRet() { statusCode = 0 });
                    sendFlag = true;
                }
                else
                {
                    sendFlag = httpCtrl.PostToFTS(sentTest, ref reTest);
                }
                if (!sendFlag)
                {
                    // http 请求返回失败
                    LogDpl(fix.FixtureID, Leaver.WCF_Form, string.Format(Common.Resource.Resource.PtInterface0LogDPT14), false);
                    return false;
                }
            }
            catch (Exception err)
            {
                // http 请求异常
                LogDplHit(fix.FixtureID, Common.Log.Leaver.WCF_Form, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT27, err.Message, sentTest, reTest));
                return false;
            }
            // 反序列化
            try
            {
                // Both the success and the failure result are written through LogDpl with false,
                // while parse errors still go through LogDplHit.
                FTSRet reObj = Newtonsoft.Json.JsonConvert.DeserializeObject<FTSRet>(reTest);
                bool retFlag = reObj.statusCode == 0;
                // 反馈发送情况到界面提示
                LogDpl(fix.FixtureID, Leaver.DPL, string.Format(Common.Resource.ResourceN.FTSLocatNSend13, retFlag ? Common.Resource.Resource.success : Common.Resource.Resource.failed,
                    reObj.statusCode, reObj.statusMessage), false);
                if (retFlag == true)
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                LogDplHit(fix.FixtureID, Common.Log.Leaver.WCF_Form, string.Format(Common.Resource.Resource2.PtInterface2LogDPT14, err.Message, reTest));
                return false;
            }
        }

        /// <summary>
        /// FTS 通道报错通用编码
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="errorCode"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool FTSLocationChannelError(FixtureStatus fix, Common.Channel chl, string errorCode, string errorMessage)
        {
            // Reports an error on one channel. The channel index decides the side, and the index
            // itself is also sent to the server.
            FTSLocationList locatList = new FTSLocationList();
            FTSLocationInfo myLocat = new FTSLocationInfo();
            // 暂时都是 1 层
            int tier = 1;
            if (!CheckFTSLocatParam(fix.FixtureID, out locatList))
                return false;

            // 通过流程单状态判断本盘位置
            if (!CheckFTSServerParam())
                return false;

            string trayCode, trayCodeLeft, trayCodeRight;
            // Tray codes are always required here, unlike FTSLocationError, so a fixture without
            // both codes cannot report a channel error.
            if (!CheckTrayCode(fix, out trayCodeLeft, out trayCodeRight))
                return false;
            // Same side rule as the fire alarm: index below 16 is left, otherwise right. The
            // matching tray code is chosen along with the location.
            if (chl.Index < 16)
            {
                trayCode = trayCodeLeft;
                myLocat = locatList.locLeft;
            }
            else
            {
                trayCode = trayCodeRight;
                myLocat = locatList.locRight;
            }


            // FTS服务名称
            int serviceNo = 8;
            string seriverName = "";
            if (!CheckFTSServiceName(serviceNo, out seriverName))
                return false;


            // HTTP 请求地址格式： {domain}:{port}/{appName}/restful/v{versionNo}/{serviceName}/{method}
            string strUrl = string.Format("http://{0}/{1}/restful/v{2}/{3}/locationChannelError",
            Config.FTSServerIp, Config.FTSAppName, Config.FTSMainVersionName, seriverName);
            // The log carries the channel index next to the location and tray code, in the same
            // order as the fields in the request body.
            LogDplHit(fix.FixtureID, Common.Log.Leaver.DPL, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT28, Config.FTSSystemCode, Config.FTSHouseCode, myLocat.row, myLocat.column, myLocat.layer, tier, trayCode, chl.Index, errorCode, errorMessage, strUrl));

            // 发送http请求
            string sentTest = "";
            string reTest = "";
            try
            {
                // chl.Index is sent as the raw number, not converted to a per-side position.
                // Channel 20, for example, is sent as 20 even though it belongs to the right side.
                sentTest = Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    { "systemCode", Config.FTSSystemCode},
                    { "houseCode", Config.FTSHouseCode},
                    { "row", myLocat.row },
                    { "column",myLocat.column},
                    { "layer", myLocat.layer },
                    { "tier", tier},
                    { "containerCode", trayCode },
                    { "channel", chl.Index}, //2021/11/8修复报错通道号传值错误，需要传十位
                    { "errorCode", errorCode},
                    { "errorMessage", errorMessage}
                });

                HttpCtrl httpCtrl = new HttpCtrl();
                httpCtrl.DestIPAddr = strUrl;
                httpCtrl.TimeOut = Config.FTSTimeOut > 0 ? Config.FTSTimeOut : 1000 * 50;
                var sendFlag = false;
                // Debug mode again fakes success with a serialized FTSRet of statusCode 0.
                if (Config.DebugMode)
                {
                    // 当日志写入
                    SendTip(fix.FixtureID, Leaver.Info, string.Format(Common.Resource.Resource.FTSLocat0Send16));
                    reTest = Newtonsoft.Json.JsonConvert.SerializeObject(new FTSRet() { statusCode = 0 });
                    sendFlag = true;
                }
                else
                {
                    sendFlag = httpCtrl.PostToFTS(sentTest, ref reTest);
                }
                if (!sendFlag)
                {
                    // http 请求返回失败
                    LogDplHit(fix.FixtureID, Common.Log.Leaver.WCF_Form, string.Format(Common.Resource.Resource.PtInterface0LogDPT15));
                    return false;
                }
            }
            catch (Exception err)
            {
                // http 请求异常
                LogDplHit(fix.FixtureID, Common.Log.Leaver.WCF_Form, string.Format(Common.Resource.ResourceN.PtInterfaceNLogDPT29, err.Message, sentTest, reTest));
                return false;
            }
            // 反序列化
            try
            {
                // The parsed result is shown through SendTip with the success or failed text, the
                // status code and the server message.
                FTSRet reObj = Newtonsoft.Json.JsonConvert.DeserializeObject<FTSRet>(reTest);
                bool retFlag = reObj.statusCode == 0;
                // 反馈发送情况到界面提示
                SendTip(fix.FixtureID, Leaver.DPL, string.Format(Common.Resource.ResourceN.FTSLocatNSend14, retFlag ? Common.Resource.Resource.success : Common.Resource.Resource.failed, reObj.statusCode
                    , reObj.statusMessage));
                if (retFlag == true)
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                LogDplHit(fix.FixtureID, Common.Log.Leaver.WCF_Form, string.Format(Common.Resource.Resource2.PtInterface2LogDPT15, err.Message, reTest));
                return false;
            }
        }

        /// <summary>
        /// 运用结构体检查 FTS 服务器参数,内部进行报错提示
        /// </summary>
        /// <returns></returns>
        public bool CheckFTSServerParam()
        {
            // Every one of the six settings must be non-blank; a single empty value stops every
            // FTS call. FTSUser is checked here even though the request bodies above do not use
            // it.
            if (string.IsNullOrWhiteSpace(Config.FTSServerIp) || string.IsNullOrWhiteSpace(Config.FTSAppName) ||
                string.IsNullOrWhiteSpace(Config.FTSSystemCode) || string.IsNullOrWhiteSpace(Config.FTSHouseCode) ||
                string.IsNullOrWhiteSpace(Config.FTSMainVersionName) || string.IsNullOrWhiteSpace(Config.FTSUser)
                )
            {
                // Fixture ID 0 is passed because this check is not tied to any fixture.
                SendTip(0, Leaver.WCF_Form, Common.Resource.Resource.FTSLocat0Send18);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查左右托盘条码,内部进行报错提示
        /// </summary>
        /// <returns></returns>
        public bool CheckTrayCode(FixtureStatus fix, out string trayCode, out string trayCodeRight)
        {
            // The outs start from the fixture's current values and are replaced only for a side
            // that is blank.
            trayCode = fix.TrayCode;
            trayCodeRight = fix.TrayCodeRight;
            if (string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                // A blank code is reloaded from the INI key TrayCode{FixtureID} and also written
                // back into fix. Later calls therefore see the reloaded value without reading the
                // INI again.
                fix.TrayCode = ReadIniStr(string.Format("TrayCode{0}", fix.FixtureID), "");
                trayCode = fix.TrayCode;
            }
            if (string.IsNullOrWhiteSpace(fix.TrayCodeRight))
            {
                fix.TrayCodeRight = ReadIniStr(string.Format("TrayCodeRight{0}", fix.FixtureID), "");
                trayCodeRight = fix.TrayCodeRight;
            }
            // Success needs both sides; one missing code fails the whole check with a single tip.
            if (string.IsNullOrWhiteSpace(trayCode) || string.IsNullOrWhiteSpace(trayCodeRight))
            {
                SendTip(fix.FixtureID, Leaver.WCF_Form, string.Format(Common.Resource.Resource.FTSLocat0Send19));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查流程类型
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="processType"></param>
        /// <returns></returns>
        public bool CheckProcessType(FixtureStatus fix, out string processType)
        {
            // processType is set on every path, so callers may read it even after a false result.
            processType = fix.ProcessType;
            try
            {
                if (string.IsNullOrWhiteSpace(fix.ProcessType))
                {
                    // Same reload pattern as the tray codes, using the INI key
                    // ProcType{FixtureID}, and the result is stored back into fix.ProcessType.
                    fix.ProcessType = ReadIniStr(string.Format("ProcType{0}", fix.FixtureID), "");
                    processType = fix.ProcessType;
                }
                if (string.IsNullOrWhiteSpace(processType))
                {
                    SendTip(fix.FixtureID, Leaver.WCF_Form, string.Format(Common.Resource.Resource.FTSLocat0Send20));
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                // An exception, such as one from the INI read, is logged and gives false, with
                // processType holding whatever was assigned before the throw.
                LogDplHit(fix.FixtureID, Common.Log.Leaver.DPL, Common.Resource.Resource.PtInterface0LogDPT17 + err.Message);
                return false;
            }
        }

        /// <summary>
        /// 检查流程类型是否设置了需要 mesOperator 参数
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="mesOpera"></param>
        /// <returns></returns>
        public bool CheckProcessMesOperator(FixtureStatus fix, out string mesOpera)
        {
            // mesOpera stays empty on every failure path, so callers can only rely on it when the
            // method returns true.
            mesOpera = string.Empty;
            string processType;
            if (!CheckProcessType(fix, out processType))
            {
                return false;
            }
            try
            {
                // Three conditions each fail the check: the process type has no entry in
                // Config.DictFtsPostParamList, the entry's mesOperator is blank, or needParam is
                // 0. All three show the same tip naming the process type.
                if (!Config.DictFtsPostParamList.ContainsKey(processType) ||
                    string.IsNullOrWhiteSpace(Config.DictFtsPostParamList[processType].mesOperator) ||
                    Config.DictFtsPostParamList[processType].needParam == 0)
                {
                    //值为0时也意味着不需要限制mesOperator，需要限制的时候有判断说值为2
                    //在默认情况下若number值为0，则说明所有的mesOperator参数都要上传，最好不要传这种限制
                    SendTip(fix.FixtureID, Leaver.WCF_Form, string.Format(Common.Resource.Resource1.haventSetPostParamWithProcessType, processType));
                    return false;
                }
                // Only the mesOperator string of the entry is returned; needParam is used only for
                // the check above.
                mesOpera = Config.DictFtsPostParamList[processType].mesOperator;
                return true;
            }
            catch (Exception err)
            {
                LogDplHit(fix.FixtureID, Common.Log.Leaver.DPL, Common.Resource.Resource.PtInterface0LogDPT17 + err.Message);
                return false;
            }
        }
        /// <summary>
        /// 检查FTS线路上报定位信息
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="locatInfo"></param>
        /// <returns></returns>
        public bool CheckFTSLocatParam(int fixID, out FTSLocationList locatInfo)
        {
            // locatInfo is assigned on every path, including the catch, to satisfy the out
            // contract. Callers only use it after a true result.
            try
            {
                if (Config.DictFTSFixLocatList.ContainsKey(fixID))
                {
                    locatInfo = Config.DictFTSFixLocatList[fixID];
                    // A key that exists but has a null entry, or a null left or right location, is
                    // treated as incomplete. Both sides must be set even when the caller needs
                    // only one.
                    if (locatInfo == null || locatInfo.locLeft == null || locatInfo.locRight == null)
                    {
                        // 键值对存在，但是左右层定位信息不全
                        SendTip(fixID, Leaver.WCF_Form, Common.Resource.Resource.NotSetAllFTSLocatMap);
                        return false;
                    }
                }
                else
                {
                    // 键值对不完整
                    locatInfo = new FTSLocationList();
                    SendTip(fixID, Leaver.WCF_Form, Common.Resource.Resource.FTSLocat0Send21);
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                locatInfo = new FTSLocationList();
                // Exceptions are logged against fixture 0 because no fixture context is passed to
                // the log here.
                LogDplHit(0, Common.Log.Leaver.DPL, Common.Resource.Resource.PtInterface0LogDPT18 + err.Message);
                return false;
            }
        }

        /// <summary>
        /// 通过流程单状态对应定位信息查找夹具号和左右层
        /// </summary>
        /// <param name="assemm"></param>
        /// <param name="fixID"></param>
        /// <param name="isleft"></param>
        /// <returns></returns>
        private bool FindFixByFTSLocation(AssembleInfo assemm, out int fixID, out bool isleft)
        {
            // -1 and false are the results when no location matches.
            fixID = -1;
            isleft = false;
            // Entries are scanned in dictionary order and the first match wins. Within each entry
            // the left location is compared before the right, so a location configured on both
            // sides resolves to the left.
            foreach (var item in Config.DictFTSFixLocatList)
            {
                var leftLocat = item.Value.locLeft;
                var rightLocat = item.Value.locRight;
                // A match needs row, layer and column to all be equal to the AssembleInfo values.
                if (assemm.row == leftLocat.row && assemm.layer == leftLocat.layer && assemm.column == leftLocat.column)
                {
                    fixID = item.Key;
                    isleft = true;
                    return true;
                }
                else if (assemm.row == rightLocat.row && assemm.layer == rightLocat.layer && assemm.column == rightLocat.column)
                {
                    fixID = item.Key;
                    isleft = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检查FTS服务序号对应的名称表，这个表可能需要在读配置中进行初始化赋值
        /// </summary>
        /// <param name="serviceNo"></param>
        /// <param name="serName"></param>
        /// <returns></returns>
        public bool CheckFTSServiceName(int serviceNo, out string serName)
        {
            serName = "";
            try
            {
                // The name table is filled lazily. The first call with a null
                // Config.DictServiceName installs the default list from FTSReqInfo.GetInstance(),
                // and later calls reuse it.
                if (Config.DictServiceName == null)
                {
                    Config.DictServiceName = FTSReqInfo.GetInstance().m_dDefaultSerNameList;
                }
                // An unknown service number shows a tip with that number and leaves serName empty.
                if (Config.DictServiceName.ContainsKey(serviceNo))
                {
                    serName = Config.DictServiceName[serviceNo];
                }
                else
                {
                    SendTip(0, Leaver.WCF_Form, string.Format(Common.Resource.Resource1.FTSLocat1Send3, serviceNo));
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                LogDplHit(0, Common.Log.Leaver.DPL, Common.Resource.Resource.PtInterface0LogDPT19 + err.Message);
                return false;
            }

        }

        /// <summary>
        /// 运用结构体检查 FTS 设备号
        /// </summary>
        /// <returns></returns>
        public bool CheckFTSDevResource(int fixID, out string resource)
        {
            // The device number comes from GetZwjDevID with 0 as the second argument and is used
            // as a byte key.
            byte devNo = GetZwjDevID(fixID, 0);
            // The presence check reads _config.DictDevResource while the value below is read from
            // Config.DictDevResource.
            if (!_config.DictDevResource.ContainsKey(devNo))
            {
                // The tip names the device number so the missing mapping can be added for that
                // device.
                SendTip(fixID, Leaver.WCF_Form, Common.Resource.Resource.device + "：" + devNo + "，" + Common.Resource.Resource.ExportN20Send4);
                resource = "";
                return false;
            }
            resource = Config.DictDevResource[devNo];
            return true;
        }

        /// <summary>
        /// 根据夹具号获取 FTS 层号
        /// </summary>
        /// <param name="fixID"></param>
        /// <returns></returns>
        public int GetFTSFloorID(int fixID)
        {
            // Fixture IDs cycle through floors 1..6: fixture 1 gives 1, 6 gives 6, 7 gives 1 again
            // and 14 gives 2. A fixture ID of 0 gives 0.
            return ((fixID - 1) % 6) + 1;
        }


        #endregion


        #region 设置数据存储相关信息
        /// <summary>
        /// 设置数据存储文件名称
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="strStartTime"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public void SetFileName(FixtureStatus fix, FixtureConfig item, string strStartTime, ref string strFileName)
        {
            try
            {
                // The name is put together in a fixed order: computer ID, then the mode-specific
                // part, then the encoded start time. Each helper catches its own errors and may
                // return an empty piece, so the name can come out shorter instead of this method
                // throwing.
                strFileName = GetComputerID();
                strFileName += GetFileNameSpecial(fix, item);
                strFileName += GetFileNameStartTime(strStartTime);
                return;
            }
            catch (Exception err)
            {
                // If an exception still escapes, strFileName keeps whatever had been appended
                // before it.
                LogFile.LogErr(string.Format("SetFileName()异常:{0}", err.ToString()));
                return;
            }
        }
        /// <summary>
        ///获取文件存储路径
        /// </summary>
        /// <param name="strStartTime"></param>
        /// <returns></returns>
        public string GetCellDataPath(string strTestName,string strStartTime)
        {
            string strCellDataPath = string.Empty;
            try
            {
                // strStartTime is expected as year-month-day followed by a time, split on "-", " "
                // and ":". Only the first three pieces are used here.
                string[] split = strStartTime.Split(new string[] { "-", " ", ":" }, StringSplitOptions.None);
                int nYear = int.Parse(split[0]);
                int nMonth = int.Parse(split[1]);
                int nDay = int.Parse(split[2]);
                string ffp = _config.BackUpPath;//将 odbc 备份路径改为 backupdata 目录
                // A blank backup path is replaced by D:\backupdata in _config itself, so the
                // default stays for later calls.
                if (string.IsNullOrWhiteSpace(ffp))
                {
                    _config.BackUpPath = "D:\\backupdata";
                }
                // The result is BackUpPath\strTestName\ followed by the year and the zero-padded
                // month and day. For example, test T1 with month 3 and day 7 of a year ending in
                // 24 gives ...\T1\20240307-style folders. There is no trailing separator after the
                // date folder.
                strCellDataPath = _config.BackUpPath + "\\"+ strTestName+"\\";
                strCellDataPath += string.Format("{0}{1:00}{2:00}", nYear, nMonth, nDay);
                return strCellDataPath;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("SetCellDataPath()异常:{0}", err.ToString()));
                // A start time that cannot be parsed leaves strCellDataPath empty, and that empty
                // string is returned.
                return strCellDataPath;
            }
        }
        /// <summary>
        /// 获取计算机名称/DSP ID
        /// </summary>
        /// <returns></returns>
        public string GetComputerID(ushort sDevicNo = 0)
        {
            string strComID = string.Empty;
            try
            {
                // Both TSC modes take the TSC computer name; every other mode starts from
                // GetTelletiaComID.
                if (StartModee == SystemSet.StartMode.TSC_From
                    || StartModee == SystemSet.StartMode.TSC_SiChuan)
                {
                    strComID = ComputerName.GetTSCComName();
                }
                else if (StartModee == SystemSet.StartMode.STF_Form)
                {
                    strComID = ComputerName.GetTelletiaComID();
                    if (sDevicNo != 0)
                    {
                        // In STF_Form only, a non-zero device number appends its integer quarter.
                        // Device 8 adds "2", and device 3 adds "0".
                        strComID += (sDevicNo / 4).ToString();
                    }
                }
                else
                    strComID = ComputerName.GetTelletiaComID();
                return strComID;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetComputerID()异常:{0}", err.ToString()));
                return strComID;
            }
        }
        /// <summary>
        /// 获取测试开始时间//扩展到15位。
        /// </summary>
        /// <param name="strStartTime"></param>
        /// <returns></returns>
        public string GetFileNameStartTime(string strStartTime)
        {
            string strTime = string.Empty;
            try
            {
                //yyyy-mm-dd hh:mm:ss
                string[] split = strStartTime.Split(new string[] { "-", " ", ":" }, StringSplitOptions.None);
                // Hours and minutes are parsed but seconds are not used.
                int nYear = int.Parse(split[0]);
                int nMonth = int.Parse(split[1]);
                int nDay = int.Parse(split[2]);
                int nHour = int.Parse(split[3]);
                int nMin = int.Parse(split[4]);

                // The year becomes its last digit and the month a single hex digit, so months
                // 10..12 become A..C. Day, hour and minute are two digits each. For example, a
                // year ending in 3, month 11, day 5, 09:07 gives 3B050907.
                strTime = string.Format("{0}{1:X}{2:00}{3:00}{4:00}", nYear % 10, nMonth, nDay, nHour, nMin);
                return strTime;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetFileNameStartTime()异常:{0}", err.ToString()));
                return strTime;
            }
        }
        /// <summary>
        /// 获取文件名称特定部分
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetFileNameSpecial(FixtureStatus fix, FixtureConfig item)
        {
            // Each branch appends its own fields. Modes with no branch contribute only
            // ExportDataNum below, or nothing at all.
            string strSpecial = string.Empty;
            try
            {
                if (StartModee == SystemSet.StartMode.CATLHFD_Form
                    || StartModee == SystemSet.StartMode.CATLHFD_SingleCell)
                {
                    // For CATLHFD, the letter starts at 'A' (0x41) and moves by 4 per fixture,
                    // plus 1 for every 8 blocks of 16 channels. With fixture 2 and index 130,
                    // floorNo is 8, the offset is 1 + 4 and the letter is 'F'.
                    int floorNo = item.Index / 16;
                    strSpecial += ((char)(0x41 + (floorNo) / 8 + (fix.FixtureID - 1) * 4)).ToString();
                    // The two digits are UnitID + (DevID - 1) * 8. Unit 3 on device 2 gives 11.
                    strSpecial += string.Format("{0:00}", item.UnitID + ((item.DevID - 1) * 8));
                }
                else if (StartModee == SystemSet.StartMode.logistique_Form
                    || StartModee == SystemSet.StartMode.zhuanfeiyi_MultiCell)
                {
                    // Here the letter depends only on the fixture, in steps of 4 ('A', 'E', 'I'
                    // ...). The digits are the 1-based block of BaseDataFileCellCount cells
                    // holding item.Index.
                    strSpecial += ((char)(0x41 + (fix.FixtureID - 1) * 4)).ToString();
                    strSpecial += string.Format("{0:00}", item.Index / BaseDataFileCellCount + 1);
                }
                else if (StartModee == SystemSet.StartMode.TFE_Form)
                {
                    // The letter is 0x40 + the TFE short device number, so device 1 maps to 'A'
                    // and ListDevID[0] = 2, which gives 5, maps to 'E'.
                    strSpecial += ((char)(0x40 + GetDeviceNo_Shorting_TFE(fix))).ToString();
                    strSpecial += string.Format("{0:00}", item.UnitID);
                }
                else if (StartModee == SystemSet.StartMode.TSC_From
                    || StartModee == SystemSet.StartMode.TSC_SiChuan
                    || SystemSet.IsFTW(StartModee))
                {
                    // GetFixtureID may map the fixture to a different number, as the inline note
                    // says. That number is written in two digits, followed by the unpadded cell
                    // block number.
                    int outputFlieFixNo = GetFixtureID(fix.FixtureID);//当为出板界面实验，当前的盘位号需要使用对应的39-48号夹具号。
                    strSpecial += string.Format("{0:00}", outputFlieFixNo);
                    strSpecial += string.Format("{0}", item.Index / BaseDataFileCellCount + 1);
                }
                else if (StartModee == SystemSet.StartMode.STF_Form
                    || StartModee == SystemSet.StartMode.STF_FormV2)//STF 项目文件命名规则：盘位号+夹具ID+电池位置
                {
                    // STF parts: the group of 12 fixtures (fixture 13 gives 2), the two-digit
                    // fixture ID, the cell block, then the INI value FixtureNo{id}, which defaults
                    // to "1".
                    strSpecial += string.Format("{0:0}", ((fix.FixtureID - 1) / 12) + 1);
                    strSpecial += string.Format("{0:00}", fix.FixtureID);
                    strSpecial += string.Format("{0:0}", item.Index / BaseDataFileCellCount + 1);
                    strSpecial += ReadIniStr(string.Format("FixtureNo{0}", fix.FixtureID), "1");
                }
                else if (StartModee == SystemSet.StartMode.RallaRel_Form
                    || StartModee == SystemSet.StartMode.better_RallaRelYiXing
                    || StartModee == SystemSet.StartMode.NingDe_Form
                    || StartModee == SystemSet.StartMode.QuaveRo_Form)
                {
                    // One letter per fixture, where fixture 1 is 'A' and 2 is 'B', followed by the
                    // two-digit UnitID.
                    strSpecial += ((char)(0x41 + (fix.FixtureID - 1))).ToString();
                    strSpecial += string.Format("{0:00}", item.UnitID);
                }
                else if (StartModee == SystemSet.StartMode.STF_FormV4
                    || StartModee == SystemSet.StartMode.PrineNo_Form)
                {
                    // Fixtures 1..9 are written as a digit. From 10 on, a character counted from
                    // 'A' is used, so 10 is 'A' and 11 is 'B'. From 37 the offset is fixture - 9
                    // instead of fixture - 10. The two-digit fixture ID and UnitID follow.
                    if (fix.FixtureID < 10)
                    {
                        strSpecial += string.Format("{0}", fix.FixtureID);
                    }
                    else if (fix.FixtureID >= 37)
                    {
                        strSpecial += ((char)(0x41 + (fix.FixtureID - 9))).ToString();
                    }
                    else
                    {
                        strSpecial += ((char)(0x41 + (fix.FixtureID - 10))).ToString();
                    }
                    strSpecial += string.Format("{0:00}", fix.FixtureID);
                    strSpecial += string.Format("{0:00}", item.UnitID);
                }
                else if (StartModee == SystemSet.StartMode.TJduan_ImperfectDivisionOfArea_Form ||
                    StartModee == SystemSet.StartMode.PrineNoYiWei_Form)
                {
                    // Same digit-or-letter prefix but without the 37 split. It is followed by the
                    // fixture ID and the cell block number instead of UnitID.
                    if (fix.FixtureID < 10)
                    {
                        strSpecial += string.Format("{0}", fix.FixtureID);
                    }
                    else
                    {
                        strSpecial += ((char)(0x41 + (fix.FixtureID - 10))).ToString();
                    }
                    strSpecial += string.Format("{0:00}", fix.FixtureID);
                    strSpecial += string.Format("{0:00}", item.Index / BaseDataFileCellCount + 1);
                }
                // A non-blank ExportDataNum is appended last in every mode, including modes with
                // no branch above.
                if (!string.IsNullOrWhiteSpace(fix.ExportDataNum))
                {
                    strSpecial += fix.ExportDataNum;
                }
                return strSpecial;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetFileNameSpecial()异常:{0}", err.ToString()));
                return strSpecial;
            }
        }


        /// <summary>
        /// 判断是否结束标志位
        /// </summary>
        /// <param name="nStatus"></param>
        /// <returns></returns>
        public byte GetOverFlag(int nStatus)
        {
            // Status 2 or 3 gives flag 3, and every other status gives 2.
            byte chOverFlag = 2;
            if ((nStatus == 2) || (nStatus == 3))
                chOverFlag = 3;
            return chOverFlag;
        }
        /// <summary>
        /// 获取区号
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="chl"></param>
        /// <returns></returns>
        public byte GetZoneNo(FixtureStatus fix, FixtureConfig item, Channel chl, int nPosit)
        {
            byte zoneNo = 0x00;
            try
            {
                if (StartModee == SystemSet.StartMode.logistique_Form ||
                    StartModee == SystemSet.StartMode.zhuanfeiyi_MultiCell)
                {
                    // Zone is the 1-based block of BaseDataFileCellCount channels within one
                    // fixture, taken from item.Index. If TotalChlCountEachFix were 64 and
                    // BaseDataFileCellCount 16, index 70 gives 70 % 64 = 6, 6 / 16 = 0, zone 1.
                    zoneNo = (byte)((item.Index % _config.TotalChlCountEachFix) / BaseDataFileCellCount + 1);
                }
                else if (StartModee == SystemSet.StartMode.CATLHFD_Form
                    || StartModee == SystemSet.StartMode.CATLHFD_SingleCell)
                {
                    zoneNo = item.UnitID;
                }
                // This chain continues the one above, so the zone chosen there for the CATLHFD,
                // logistique and zhuanfeiyi modes is kept.
                else if (StartModee == SystemSet.StartMode.TFE_Form)
                {
                    zoneNo = item.UnitID;
                }
                else if (StartModee == SystemSet.StartMode.TJduan_ImperfectDivisionOfArea_Form)
                {
                    // Same per-fixture block formula as logistique, also based on item.Index.
                    zoneNo = (byte)((item.Index % _config.TotalChlCountEachFix) / BaseDataFileCellCount + 1);
                }
                else if (StartModee == SystemSet.StartMode.PrineNoYiWei_Form
                    && fix.IsSeriesConnection)
                {
                    // For series-connected PrineNoYiWei fixtures, the caller's nPosit replaces the
                    // +1 offset. It is applied to chl.Index rather than item.Index.
                    zoneNo = (byte)((chl.Index % _config.TotalChlCountEachFix) / BaseDataFileCellCount + nPosit);
                }
                else
                {
                    // The default uses the channel index, not the config item index. The byte cast
                    // keeps only the low 8 bits of larger zone values.
                    zoneNo = (byte)((chl.Index % _config.TotalChlCountEachFix) / BaseDataFileCellCount + 1);
                }
                return zoneNo;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetZoneNo()异常:{0}", err.ToString()));
                return zoneNo;
            }
        }
        /// <summary>
        /// 获取设备号
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="chl"></param>
        /// <returns></returns>
        public ushort GetDeviceNo(FixtureStatus fix, FixtureConfig item, Channel chl)
        {
            // nDeviceNo stays 0 when an exception is caught, for example when a divisor in a
            // helper is 0 or ListDevID is empty.
            ushort nDeviceNo = 0x00;
            try
            {
                if (StartModee == SystemSet.StartMode.CATLHFD_Form
                    || StartModee == SystemSet.StartMode.CATLHFD_SingleCell)
                {
                    nDeviceNo = GetMiniCellDeviceNo(fix, item);
                }
                else if (StartModee == SystemSet.StartMode.logistique_Form
                    || StartModee == SystemSet.StartMode.TJduan_ImperfectDivisionOfArea_Form
                    || StartModee == SystemSet.StartMode.PrineNo_Form
                    || StartModee == SystemSet.StartMode.zhuanfeiyi_MultiCell
                    || StartModee == SystemSet.StartMode.PrineNoYiWei_Form)
                {
                    // These modes give four times the fixture ID, so fixture 3 becomes 12.
                    nDeviceNo = (ushort)(fix.FixtureID * 4);
                }
                else if (StartModee == SystemSet.StartMode.TSC_From
                    || StartModee == SystemSet.StartMode.TSC_SiChuan
                    || StartModee == SystemSet.StartMode.STF_Form
                    || StartModee == SystemSet.StartMode.STF_FormV2
                    || StartModee == SystemSet.StartMode.STF_FormV4)
                {
                    // For TSC and STF modes, the number comes from the channel's DevID through
                    // GetTscDeviceNo and is always a multiple of 4.
                    nDeviceNo = (ushort)GetTscDeviceNo(chl.DevID);
                }
                else if (SystemSet.IsFTW(StartModee))
                {
                    nDeviceNo = (ushort)(GetFTWDeviceNo(chl.DevID));
                }
                else if (StartModee == SystemSet.StartMode.RallaRel_Form)
                {
                    // Fixtures are grouped by FixCountEachDev. Each group adds 4, and the position
                    // inside the group adds 1 and up. With FixCountEachDev 2, fixture 3 gives 1 *
                    // 4 + 0 + 1 = 5 and fixture 4 gives 6.
                    nDeviceNo = (ushort)((fix.FixtureID - 1) / _config.FixCountEachDev * 4 + (fix.FixtureID - 1) % _config.FixCountEachDev + 1);
                }
                else if (StartModee == SystemSet.StartMode.better_RallaRelYiXing)
                {
                    nDeviceNo = 1;
                }
                else if (StartModee == SystemSet.StartMode.TFE_Form)
                {
                    nDeviceNo = GetDeviceNo_Shorting_TFE(fix);
                }
                else if (SystemSet.IsALDETOR(StartModee))
                {
                    // ALDETOR modes use the first entry of ListDevID; an empty list throws and the
                    // catch returns 0.
                    nDeviceNo = (byte)fix.ListDevID[0];
                }
                else
                {
                    // The fallback casts the fixture ID to byte, so IDs above 255 wrap.
                    nDeviceNo = (byte)fix.FixtureID;
                }
                return nDeviceNo;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetDeviceNo()异常:{0}", err.ToString()));
                return nDeviceNo;
            }
        }
        /// <summary>
        /// 获取设备号
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public byte GetDeviceNo_Shorting_TFE(FixtureStatus fix)
        {
            // Device numbers step by 4: ListDevID[0] of 1 gives 1, 2 gives 5 and 3 gives 9. The
            // result is a byte.
            return (byte)((fix.ListDevID[0] - 1) * 4 + 1);
        }
        /// <summary>
        /// "获取迷你电池机台号
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public ushort GetMiniCellDeviceNo(FixtureStatus fix, FixtureConfig item)
        {
            try
            {
                ushort nY = item.DevID;//机柜号
                ushort nX = 0;
                // nX is (FixtureID - 1) * 3 + DevID, so the returned value works out to (FixtureID
                // - 1) * 4 + DevID. Fixture 2 with DevID 3 gives nX 6 and result 7. The byte casts
                // wrap values above 255.
                nX = (byte)(((fix.FixtureID - 1) * 3) + nY);//柜体号
                return (byte)(fix.FixtureID - 1 + nX);//机台号
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetMiniCellDeviceNo()异常:{0}", err.ToString()));
                return 0;
            }
        }
        /// <summary>
        /// 获取机台号
        /// </summary>
        /// <param name="nDevId"></param>
        /// <returns></returns>
        public int GetTscDeviceNo(int nDevId)
        {
            // Every branch maps the device ID to a 1-based group and then multiplies by 4, so
            // results are 4, 8, 12 and so on. There is no catch here; a zero DevCountEachPlc
            // throws to the caller.
            int nNo = 0;
            if (StartModee == SystemSet.StartMode.TSC_From)
            {
                nNo = (nDevId - 1) / _config.DevCountEachPlc + 1;
            }
            else if (StartModee == SystemSet.StartMode.TSC_SiChuan)
            {
                // SiChuan groups cycle every 20 devices in blocks of 5, giving groups 1..4. Device
                // 27 gives (26 % 20) / 5 + 1 = 2, then 8 after the multiply.
                nNo = ((nDevId - 1) % 20) / 5 + 1;
            }
            else if (StartModee == SystemSet.StartMode.STF_FormV4)
            {
                nNo = ((nDevId - 1) / 4) + 1;
            }
            else
            {
                nNo = ((nDevId - 1) / 12) + 1;
            }
            nNo = nNo * 4;
            return nNo;
        }

        /// <summary>
        /// Returns 4 or 8 for SZPower depending on whether the device ID is at most 12, 4 for the
        /// two NorveLio modes, and 0 for any other mode.
        /// </summary>
        public int GetFTWDeviceNo(int nDevId)
        {
            int nNo = 0;
            if (StartModee == SystemSet.StartMode.SZPower_Form)
            {
                nNo = ((nDevId <= 12) ? 4 : 8);
            }
            else if (StartModee == SystemSet.StartMode.NorveLioDongHu_Form || StartModee == SystemSet.StartMode.NorveLioWeiLan_Form)
            {
                nNo = 4;
            }

            return nNo;
        }

        /// <summary>
        /// 获取通道号
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="chl"></param>
        /// <returns></returns>
        public int GetChannelIndex(FixtureStatus fix, FixtureConfig item, Channel chl, int nPosit)
        {
            // nCellNo is returned as 0 when a helper throws before assignment.
            int nCellNo = 0;
            try
            {
                // For CATLHFD_Form, and for the TSC, STF_Form, FTW and RallaRel branches, the
                // special numbering applies only when IsMesReform is false; otherwise they fall to
                // item.Index + 1. CATLHFD_SingleCell and STF_FormV2 use their special numbering
                // regardless.
                if ((StartModee == SystemSet.StartMode.CATLHFD_Form && !_config.IsMesReform)
                    || StartModee == SystemSet.StartMode.CATLHFD_SingleCell)
                {
                    nCellNo = GetMiniChannelIndex(fix, item);
                }
                else if ((StartModee == SystemSet.StartMode.TSC_From
                    || StartModee == SystemSet.StartMode.TSC_SiChuan)
                    && !_config.IsMesReform)
                {
                    nCellNo = GetTscChannelIndex(chl.DevID, item.UnitID, item.ChlID);
                }
                else if (StartModee == SystemSet.StartMode.STF_FormV2
                    || (StartModee == SystemSet.StartMode.STF_Form
                    && !_config.IsMesReform))
                {
                    nCellNo = GetSTFChannelIndex(chl);
                }
                else if (SystemSet.IsFTW(StartModee)
                    && !_config.IsMesReform)
                {
                    nCellNo = GetFTWCellNo(chl.DevID, chl.UnitID, chl.ChlID);
                }
                else if (StartModee == SystemSet.StartMode.RallaRel_Form
                    && !_config.IsMesReform)
                {
                    int nFloor = chl.Index % _config.TotalChlCountEachFix;
                    // Each run of 8 channels is spread over a stride of 16 cell numbers. With
                    // TotalChlCountEachFix 64, channel index 10 gives nFloor 10, then 10 % 8 + (10
                    // / 8) * 16 + 1 = 19.
                    nCellNo = (chl.Index % 8) + (nFloor / 8) * 16 + 1;

                }
                else if (StartModee == SystemSet.StartMode.TFE_Form)
                {
                    // Fixtures repeat in groups of three, each offset by 32. Fixture 5 with index
                    // 3 gives (4 % 3) * 32 + 3 + 1 = 36.
                    nCellNo = (fix.FixtureID - 1) % 3 * 32 + item.Index + 1;
                }
                else if (StartModee == SystemSet.StartMode.PrineNoYiWei_Form
                    && fix.IsSeriesConnection)
                {
                    // The series-connected case adds nPosit instead of 1, matching the zone offset
                    // in GetZoneNo.
                    nCellNo = item.Index + nPosit;
                }
                else
                {
                    nCellNo = item.Index + 1;
                }
                return nCellNo;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetnChannelIndex()异常:{0}", err.ToString()));
                return nCellNo;
            }
        }
        /// <summary>
        /// 获取迷你电池通道号
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int GetMiniChannelIndex(FixtureStatus fix, FixtureConfig item)
        {
            int nMiniCellNo = 0;
            try
            {
                ushort nY = item.DevID;//机柜号
                ushort nX = 0;

                nX = (byte)(((fix.FixtureID - 1) * 3) + nY);//柜体号
                // Since nX - 3 * (FixtureID - 1) - 1 equals DevID - 1 (before any byte wrap), the
                // cell number is item.Index + 1 - (DevID - 1) * 128. DevID 2 with index 130 gives
                // 3.
                nMiniCellNo = item.Index + 1 - ((nX - (3 * (fix.FixtureID - 1)) - 1) * 128);
                return nMiniCellNo;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetMiniCellNo()异常:{0}", err.ToString()));
                return nMiniCellNo;
            }
        }
        /// <summary>
        /// 获取通道号
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public int GetSTFChannelIndex(Channel chl)
        {
            int nCellNo = 0;
            try
            {
                // 64 channels per device, then wrapped by BISCellCount into 1..BISCellCount. A
                // zero count throws and returns 0.
                nCellNo = (chl.DevID - 1) * 64 + chl.Index + 1;
                // For example, with BISCellCount 32, DevID 2 and index 5: 64 + 6 = 70, then (69 %
                // 32) + 1 = 6.
                nCellNo = (nCellNo - 1) % BISCellCount + 1;
                return nCellNo;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetSTFChannelIndex()Exception:{0}", err.ToString()));
                return nCellNo;
            }
        }

        /// <summary>
        /// Combines the FTW device number with GetChannelIndexNo. For SZPower, devices up to 12
        /// (device number 4) get offset 0 and higher devices (device number 8) get offset 768.
        /// </summary>
        public int GetFTWCellNo(int nDevId, int nUnit, int nChl)
        {

            return ((GetFTWDeviceNo(nDevId) / 4) - 1) * 768 + GetChannelIndexNo(nDevId, nUnit, nChl);
        }
        #endregion
    }
}
