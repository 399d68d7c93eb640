/*
 * Wraps the calls this line makes to a warehouse logistics web service, and exposes the settings,
 * status collections and events that the rest of the partial class shares. Two generated proxy
 * families are used side by side, WebReference_wuliu and WebReference_wuliu_L48, and most
 * operations exist once per family with the same body. Each wrapper builds a fresh HCService proxy
 * and logs the outgoing request through LogDplHit. It then either calls the service or, when
 * _config.DebugMode is true, raises a tip and builds a reply locally. A Status.Code of 0 is logged
 * as received and returns true; any other code is logged as an error with its message and returns
 * false, and any exception is logged and also returns false rather than propagating.
 */
using Common;
using Common.Log;
using Common.Resource;
using Interface;
using Keyence.AutoID.SDK;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ServiceModel;
using Network;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Tip channels carrying AutoLine.EventTip messages; DplTip and FireAlarmInfoTip are raised
        /// by LogDplHit and LogFireAlarmTipHit below, which write to the log file instead when
        /// nobody has subscribed.
        /// </summary>
        public event TipEventHandle Tip = null;        
        public event TipEventHandle MesTip = null;
        public event TipEventHandle DplTip = null;
        public event TipEventHandle FireAlarmInfoTip = null;

        public event PlcStatusChangedEventHandle PlcStatusChanged = null;
        public event EventHandler FixStatusChanged = null;
        public event EventHandler ConnectedStatusChanged = null;

        public event TestResultEventHandle TestResult = null;
        public event StartResultEventHandle StartResult = null;
        public event StatusTimeOutEventHandle StatusTimeOut = null;

        //获取主机通讯信道
        public Network.Client Client
        {
            get { return _client; }
            // Assigning a client also hooks its OnLineMsg event to _client_OnLineMsg, so messages
            // arriving on that channel reach this class; a null value fails at the subscription
            // line because value is dereferenced there.
            set
            {
                _client = value;
                
                _client.OnLineMsg += new NetMsg(_client_OnLineMsg);
            }
        }
        //获取系统配置参数        
        public Common.SysConfigParam SysConfig { get { return _sysConfig; } set { _sysConfig = value; } }
        /// <summary>
        /// Reads through the configuration object, so SysConfig must have been assigned before this
        /// property is used.
        /// </summary>
        public Common.SystemUnit SysUnit { get { return _sysConfig.SysUnit; } }

        //获取/设置当前产品的版本
        public string ClientVersion { get { return _clientVersion; } set { _clientVersion = value; } }
        /// <summary>
        /// Shares _clientVersion with ClientVersion, so setting either one changes what both
        /// return.
        /// </summary>
        public string AndonVersion { get { return _clientVersion; } set { _clientVersion = value; } }

        //获取默认客户数据库表单路径
        public string DefaultFormPath
        {
            get
            {
                // Appends a backslash only when a path is configured and lacks one: "Forms"
                // becomes "Forms\", "Forms\" is returned as is, and a null, empty or blank path is
                // returned unchanged without the Substring call being reached.
                if (string.IsNullOrWhiteSpace(_sysConfig.sysSet.DefaultFormPath) == false
                    && _sysConfig.sysSet.DefaultFormPath.Substring(_sysConfig.sysSet.DefaultFormPath.Length - 1) != "\\")
                    return _sysConfig.sysSet.DefaultFormPath + "\\";
                return _sysConfig.sysSet.DefaultFormPath;
            }
        }
        //获取/设置条码长度
        //是否允许使用同一条码打印模版
        public bool PrtApplyToAll { get { return _sysConfig.AtlPrtApplyToAll; } }
        //获取/设置 通道分隔行数
        public int SplitChlCount { get { return _sysConfig.sysSet.SplitChlCount; } }
        //更改全局设置，保存下来
        public AutoLineSysConfig Config
        {
            get { return _config; }
            // Assigning a whole configuration derives _devType from its DevType text, writes the
            // configuration to _configFileName at once and calls ResetIFactory last, so that call
            // runs only after _config and _devType hold the new values and the file is saved.
            set
            {
                _config = value;
                _devType = DevType.TextToType(value.DevType);
                // Saving happens on every assignment, so whatever the caller assigns is persisted
                // immediately.
                AutoLineSysConfig.SaveConfig(_config, _configFileName);
                ResetIFactory();
            }
        }

        /// <summary>
        /// Asks the L48 service to complete a tray put at the given zone, row, column and layer,
        /// and hands the reply back through locatPutTrayInfo. In debug mode the reply is written
        /// into the object the caller passed, so a non-null LocationPutTrayInfo is required there.
        /// On the live path the reference is replaced by whatever the service returns. The reply is
        /// kept even when its code is non-zero, so callers must check the returned bool before
        /// trusting it.
        /// </summary>
        private bool GetCompletePutTrayInfo_L48(int nFixID,
                                                LocationRequestInfo locatInfo,
                                                ref global::AutoLine.WebReference_wuliu_L48.LocationPutTrayInfo locatPutTrayInfo)
        {
            try
            {
                // The request is logged as Tx before any call is made, so it appears in the log
                // even when the call then throws.
                global::AutoLine.WebReference_wuliu_L48.HCService webSvc = new WebReference_wuliu_L48.HCService();
                //记录命令
                LogDplHit(nFixID, Leaver.Tx, string.Format(ResourceN.A1099MLogNLogDPT1, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo));
                //发送接口命令
                if (_config.DebugMode != true)
                    locatPutTrayInfo = webSvc.CompletePutTray(locatInfo.Zone,
                                                              locatInfo.RowNo,
                                                              locatInfo.ColNo,
                                                              locatInfo.LayerNo
                                                             );
                else
                {
                    SendTip(nFixID, Leaver.None, Resource.PPMLogis0Send1);
                    locatPutTrayInfo.TrayInfo = new WebReference_wuliu_L48.TrayInfo();
                    locatPutTrayInfo.Status = new WebReference_wuliu_L48.Status();
                    locatPutTrayInfo.TrayInfo.oprationType = "11";
                    // The {0:00} format pads the fixture number to at least two digits: nFixID 7
                    // gives "HX48A0007", while 123 gives "HX48A00123".
                    locatPutTrayInfo.TrayInfo.trayCode = string.Format("HX48A00{0:00}", nFixID);
                    locatPutTrayInfo.Status.Code = 0;
                    locatPutTrayInfo.Status.Message = "";
                }
                //记命令结果状态
                if (locatPutTrayInfo.Status.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT4, locatPutTrayInfo.Status.Code));
                else
                {
                    // A non-zero code is the service refusing the request; its code and message
                    // are logged and the method returns false.
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT2, locatPutTrayInfo.Status.Code, locatPutTrayInfo.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Connection failures, service faults and a null reply or Status all land here;
                // only the exception message is logged, and the caller just sees false.
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT1, ex.Message));
                return false;
            }
        }

        private bool SendDevStatus(int nFixID, LocationRequestInfo locatInfo)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reports to the main logistics service that a tray has been put at a location, along with
        /// a status code, tray type and message. Only a Status comes back, so the caller learns
        /// nothing beyond success or failure. In debug mode no request is sent, and a tip shows the
        /// status code that would have been sent.
        /// </summary>
        public bool NoticePutTray(int nFixID, LocationRequestInfo locatInfo)
        {
            try
            {
                WebReference_wuliu.HCService webSvc = new WebReference_wuliu.HCService();
                //记录命令
                LogDplHit(nFixID, Leaver.Tx, string.Format(ResourceN.A1099MLogNLogDPT2,
                                                                                        locatInfo.Zone,
                                                                                        locatInfo.RowNo,
                                                                                        locatInfo.ColNo,
                                                                                        locatInfo.LayerNo,
                                                                                        locatInfo.StatusCode,
                                                                                        locatInfo.TrayType,
                                                                                        locatInfo.StrMsg
                                                                                         ));

                
                //发送接口命令
                WebReference_wuliu.Status retSatus ;

                if (_config.DebugMode == true)
                { 
                    SendTip(nFixID, Leaver.None, string.Format(Resource1.PPMLogis1Send1, locatInfo.StatusCode));
                    // In debug mode a newly created Status is used as the reply; the check below
                    // passes it only if its Code is 0.
                    retSatus = new WebReference_wuliu.Status();
                }
                else
                    retSatus = webSvc.NoticePutTray(locatInfo.Zone,
                                                                locatInfo.RowNo,
                                                                locatInfo.ColNo,
                                                                locatInfo.LayerNo,
                                                                locatInfo.StatusCode,
                                                                locatInfo.TrayType,
                                                                locatInfo.StrMsg
                                                                );
                
                //记命令结果状态
                if (retSatus.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT5, retSatus.Code));
                else
                {
                    // A non-zero code logs the code and message from the reply and ends with
                    // false.
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT3, retSatus.Code, retSatus.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT2, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Same exchange as NoticePutTray but through the L48 proxy and its types; the logged texts
        /// and the debug behaviour are identical.
        /// </summary>
        public bool NoticePutTray_L48(int nFixID, LocationRequestInfo locatInfo)
        {
            try
            {
                WebReference_wuliu_L48.HCService webSvc = new WebReference_wuliu_L48.HCService();
                //记录命令
                LogDplHit(nFixID, Leaver.Tx, string.Format(ResourceN.A1099MLogNLogDPT2,
                                                                                        locatInfo.Zone,
                                                                                        locatInfo.RowNo,
                                                                                        locatInfo.ColNo,
                                                                                        locatInfo.LayerNo,
                                                                                        locatInfo.StatusCode,
                                                                                        locatInfo.TrayType,
                                                                                        locatInfo.StrMsg
                                                                                         ));


                //发送接口命令
                WebReference_wuliu_L48.Status retSatus;

                if (_config.DebugMode == true)
                {
                    SendTip(nFixID, Leaver.None, string.Format(Resource1.PPMLogis1Send1, locatInfo.StatusCode));
                    retSatus = new WebReference_wuliu_L48.Status();
                }
                else
                    retSatus = webSvc.NoticePutTray(locatInfo.Zone,
                                                                locatInfo.RowNo,
                                                                locatInfo.ColNo,
                                                                locatInfo.LayerNo,
                                                                locatInfo.StatusCode,
                                                                locatInfo.TrayType,
                                                                locatInfo.StrMsg
                                                                );

                //记命令结果状态
                if (retSatus.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT5, retSatus.Code));
                else
                {
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT3, retSatus.Code, retSatus.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT2, ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Asks the main service to seal the channel for a tray in a zone, and returns the reply
        /// through dummyCellList. Unlike the other wrappers it has no debug branch, so the service
        /// is called even when DebugMode is on. The ref argument is always overwritten by the
        /// reply, so its incoming value plays no part.
        /// </summary>
        private bool LockChannel(int nFixID, LocationRequestInfo locatInfo, ref global::AutoLine.WebReference_wuliu.DummyCellListForSealChannel dummyCellList)
        {
            try
            {
                LogDplHit(nFixID, Leaver.Tx, string.Format(Resource2.A1099MLog2LogDPT1, locatInfo.Zone, locatInfo.TrayCode));
                WebReference_wuliu.HCService webSvc = new WebReference_wuliu.HCService();
                // A reply whose Status is null throws on the next line and is reported by the
                // catch as an exception rather than as a refusal.
                dummyCellList = webSvc.SealChannel(locatInfo.Zone, locatInfo.TrayCode);
                if (dummyCellList.Status.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT3, dummyCellList.Status.Code));
                else
                {
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT4, dummyCellList.Status.Code, dummyCellList.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT7, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// L48 counterpart of LockChannel, likewise without a debug branch, so it always reaches
        /// the service.
        /// </summary>
        private bool LockChannel_L48(int nFixID, LocationRequestInfo locatInfo, ref global::AutoLine.WebReference_wuliu_L48.DummyCellListForSealChannel dummyCellList)
        {
            try
            {
                LogDplHit(nFixID, Leaver.Tx, string.Format(Resource2.A1099MLog2LogDPT1, locatInfo.Zone, locatInfo.TrayCode));
                WebReference_wuliu_L48.HCService webSvc = new WebReference_wuliu_L48.HCService();
                dummyCellList = webSvc.SealChannel(locatInfo.Zone, locatInfo.TrayCode);
                if (dummyCellList.Status.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT3, dummyCellList.Status.Code));
                else
                {
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT4, dummyCellList.Status.Code, dummyCellList.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT7, ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Looks up the state of one storage location. In debug mode the answer is written into the
        /// object the caller passed, so locationInfoStatus must be non-null on entry. On the live
        /// path the reference is replaced by the service's reply, and callers read EachLocationInfo
        /// from it only when true is returned.
        /// </summary>
        public bool QueryLocationInfo(int nFixID, LocationRequestInfo locatInfo, ref global::AutoLine.WebReference_wuliu.LocationInfo locationInfoStatus)
        {
            try
            {
                WebReference_wuliu.HCService webSvc = new WebReference_wuliu.HCService();

                //记录命令
                LogDplHit(nFixID, Leaver.Tx, string.Format(ResourceN.A1099MLogNLogDPT3, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo));
                //发送接口命令
                if (_config.DebugMode == true)
                {
                    SendTip(nFixID, Leaver.None, Resource.PPMLogis0Send2);
                    // The debug reply has exactly one entry, and it echoes back the requested
                    // zone, row, column and layer.
                    locationInfoStatus.EachLocationInfo = new WebReference_wuliu.EachLocationInfo[1];
                    //对象初始化
                    locationInfoStatus.EachLocationInfo[0] = new WebReference_wuliu.EachLocationInfo();
                    locationInfoStatus.EachLocationInfo[0].Zone = locatInfo.Zone;
                    locationInfoStatus.EachLocationInfo[0].row = locatInfo.RowNo;
                    locationInfoStatus.EachLocationInfo[0].col = locatInfo.ColNo;
                    locationInfoStatus.EachLocationInfo[0].layerNo = locatInfo.LayerNo;

                    // The debug state depends on the start mode: Ppm mode yields LocationFlag 1
                    // and LocationState 1, while any other mode yields LocationState 4 and leaves
                    // LocationFlag untouched.
                    if (StartModee == Common.SystemSet.StartMode.Ppm)
                    {
                        //只在此处点亮报警灯
                        locationInfoStatus.EachLocationInfo[0].LocationFlag = 1; 
                        locationInfoStatus.EachLocationInfo[0].LocationState = 1;
                    }
                    else
                    {
                        locationInfoStatus.EachLocationInfo[0].LocationState = 4;
                    }
                    // The debug path creates Status itself so that the Code check below has a zero
                    // code to read.
                    locationInfoStatus.Status = new WebReference_wuliu.Status();
                    locationInfoStatus.Status.Code = 0;
                }
                else
                {
                    //发送接口命令
                    locationInfoStatus = webSvc.SelectLocationInfo(locatInfo.Zone,
                                                                locatInfo.RowNo,
                                                                locatInfo.ColNo,
                                                                locatInfo.LayerNo
                                                                );
                }
                //记命令结果状态
                if (locationInfoStatus.Status.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT8, locationInfoStatus.Status.Code));
                else
                {
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT5, locationInfoStatus.Status.Code, locationInfoStatus.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT9, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// L48 version of QueryLocationInfo, with the same non-null requirement on the ref argument
        /// in debug mode. Its debug reply does not look at StartModee; it always reports
        /// LocationState 4 and never sets LocationFlag.
        /// </summary>
        public bool QueryLocationInfo_L48(int nFixID, LocationRequestInfo locatInfo, ref global::AutoLine.WebReference_wuliu_L48.LocationInfo locationInfoStatus)
        {
            try
            {
                WebReference_wuliu_L48.HCService webSvc = new WebReference_wuliu_L48.HCService();

                //记录命令
                LogDplHit(nFixID, Leaver.Tx, string.Format(ResourceN.A1099MLogNLogDPT3, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo, locatInfo.LayerNo));
                //发送接口命令
                if (_config.DebugMode == true)
                {
                    SendTip(nFixID, Leaver.None, Resource.PPMLogis0Send2);
                    locationInfoStatus.EachLocationInfo = new WebReference_wuliu_L48.EachLocationInfo[1];
                    //对象初始化
                    locationInfoStatus.EachLocationInfo[0] = new WebReference_wuliu_L48.EachLocationInfo();
                    locationInfoStatus.EachLocationInfo[0].Zone = locatInfo.Zone;
                    locationInfoStatus.EachLocationInfo[0].row = locatInfo.RowNo;
                    locationInfoStatus.EachLocationInfo[0].col = locatInfo.ColNo;
                    locationInfoStatus.EachLocationInfo[0].layerNo = locatInfo.LayerNo;
                    locationInfoStatus.EachLocationInfo[0].LocationState = 4;                   
                    locationInfoStatus.Status = new WebReference_wuliu_L48.Status();
                    locationInfoStatus.Status.Code = 0;
                }
                else
                {
                    //发送接口命令
                    locationInfoStatus = webSvc.SelectLocationInfo(locatInfo.Zone,
                                                                locatInfo.RowNo,
                                                                locatInfo.ColNo,
                                                                locatInfo.LayerNo
                                                                );
                }
                //记命令结果状态
                if (locationInfoStatus.Status.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT8, locationInfoStatus.Status.Code));
                else
                {
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT5, locationInfoStatus.Status.Code, locationInfoStatus.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT9, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Tells the main service that testing has finished for the tray at a location, passing the
        /// tray code and type. The outcome is only the status check; in debug mode a fixed tip is
        /// shown and no request is sent.
        /// </summary>
        public bool TestOperateFinished(int nFixID, LocationRequestInfo locatInfo)
        {
            try
            {
                WebReference_wuliu.HCService webSvc = new WebReference_wuliu.HCService();
                //记录命令
                LogDplHit(nFixID, Leaver.Tx, string.Format(ResourceN.A1099MLogNLogDPT4, locatInfo.Zone,
                                                                                        locatInfo.RowNo,
                                                                                        locatInfo.ColNo,
                                                                                        locatInfo.LayerNo,
                                                                                        locatInfo.TrayCode,
                                                                                        locatInfo.TrayType));
                
                //发送接口命令
                WebReference_wuliu.Status sts;

                if (_config.DebugMode == true)
                {
                    SendTip(nFixID, Leaver.None, Resource.PPMLogis0Send3);
                    sts = new WebReference_wuliu.Status();
                }
                else
                    sts = webSvc.TestOperateFinished(locatInfo.Zone,
                                                                                        locatInfo.RowNo,
                                                                                        locatInfo.ColNo,
                                                                                        locatInfo.LayerNo,
                                                                                        locatInfo.TrayCode,
                                                                                        locatInfo.TrayType);
                //记命令结果状态
                if (sts.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT10, sts.Code));
                else
                {
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT6, sts.Code, sts.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT11, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// L48 counterpart of TestOperateFinished, with the same logging, debug tip and result
        /// rule.
        /// </summary>
        public bool TestOperateFinished_L48(int nFixID, LocationRequestInfo locatInfo)
        {
            try
            {
                WebReference_wuliu_L48.HCService webSvc = new WebReference_wuliu_L48.HCService();
                //记录命令
                LogDplHit(nFixID, Leaver.Tx, string.Format(ResourceN.A1099MLogNLogDPT4, locatInfo.Zone,
                                                                                        locatInfo.RowNo,
                                                                                        locatInfo.ColNo,
                                                                                        locatInfo.LayerNo,
                                                                                        locatInfo.TrayCode,
                                                                                        locatInfo.TrayType));

                //发送接口命令
                WebReference_wuliu_L48.Status sts;

                if (_config.DebugMode == true)
                {
                    SendTip(nFixID, Leaver.None, Resource.PPMLogis0Send3);
                    sts = new WebReference_wuliu_L48.Status();
                }
                else
                    sts = webSvc.TestOperateFinished(locatInfo.Zone,
                                                                                        locatInfo.RowNo,
                                                                                        locatInfo.ColNo,
                                                                                        locatInfo.LayerNo,
                                                                                        locatInfo.TrayCode,
                                                                                        locatInfo.TrayType);
                //记命令结果状态
                if (sts.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT10, sts.Code));
                else
                {
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT6, sts.Code, sts.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT11, ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Fetches the per-position cell list for a tray in a zone. Unlike the location query, the
        /// debug path builds a new CellListForTray, so the ref argument may be null on entry in
        /// either mode. After a true return, Result holds one CellList per position.
        /// </summary>
        public bool GetWmsCellListByTrayId(int nFixID, LocationRequestInfo locatInfo, ref global::AutoLine.WebReference_wuliu.CellListForTray returnStatusList)
        {
            try
            {
                WebReference_wuliu.HCService webSvc = new WebReference_wuliu.HCService();
                //记录命令
                LogDplHit(nFixID, Leaver.Tx, string.Format(Resource2.A1099MLog2LogDPT7, locatInfo.Zone, locatInfo.TrayCode));
                //发送接口命令
                if (_config.DebugMode == true)
                {

                    SendTip(nFixID, Leaver.None, Resource.A1099MLog0Sendl1);
                    returnStatusList = new WebReference_wuliu.CellListForTray();
                    //对象初始化
                    returnStatusList.Status = new WebReference_wuliu.Status();
                    // The array length and the loop bound both come from
                    // Config.TotalChlCountEachFix, so a value of 0 gives an empty Result, and a
                    // negative value throws when the array is created and is reported by the
                    // catch.
                    WebReference_wuliu.CellList[] CellLists = new WebReference_wuliu.CellList[Config.TotalChlCountEachFix];
                    for (int i = 0; i < Config.TotalChlCountEachFix; i++)
                    {
                        WebReference_wuliu.CellList nCellList = new WebReference_wuliu.CellList();
                        nCellList.Position = i;
                        // The debug values alternate in sign and grow by one every five positions,
                        // because (int) truncates the sum: i = 0 gives 10, i = 3 gives (int)10.6 =
                        // 10 times -1 = -10, and i = 10 gives 12 times +1 = 12.
                        nCellList.VoltageTime = (int)(10 + 0.2 * i) * (int)Math.Pow(-1.0, (double)i);
                        CellLists[i] = nCellList;

                    }
                    returnStatusList.Result = CellLists;
                } 
                else
                    returnStatusList = webSvc.getWmsCellListByTrayId(locatInfo.Zone, locatInfo.TrayCode);


                //记命令结果状态
                if (returnStatusList.Status.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT12, returnStatusList.Status.Code));
                else
                {
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT8, returnStatusList.Status.Code, returnStatusList.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT13, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// L48 counterpart of GetWmsCellListByTrayId; it builds the same debug cell list from
        /// Config.TotalChlCountEachFix, with the same alternating VoltageTime pattern.
        /// </summary>
        public bool GetWmsCellListByTrayId_L48(int nFixID, LocationRequestInfo locatInfo, ref global::AutoLine.WebReference_wuliu_L48.CellListForTray returnStatusList)
        {
            try
            {
                WebReference_wuliu_L48.HCService webSvc = new WebReference_wuliu_L48.HCService();
                //记录命令
                LogDplHit(nFixID, Leaver.Tx, string.Format(Resource2.A1099MLog2LogDPT7, locatInfo.Zone, locatInfo.TrayCode));
                //发送接口命令
                if (_config.DebugMode == true)
                {

                    SendTip(nFixID, Leaver.None, Resource.A1099MLog0Sendl1);
                    returnStatusList = new WebReference_wuliu_L48.CellListForTray();
                    //对象初始化
                    returnStatusList.Status = new WebReference_wuliu_L48.Status();
                    WebReference_wuliu_L48.CellList[] CellLists = new WebReference_wuliu_L48.CellList[Config.TotalChlCountEachFix];
                    for (int i = 0; i < Config.TotalChlCountEachFix; i++)
                    {
                        WebReference_wuliu_L48.CellList nCellList = new WebReference_wuliu_L48.CellList();
                        nCellList.Position = i;
                        nCellList.VoltageTime = (int)(10 + 0.2 * i) * (int)Math.Pow(-1.0, (double)i);
                        CellLists[i] = nCellList;

                    }
                    returnStatusList.Result = CellLists;
                } 
                else
                    returnStatusList = webSvc.getWmsCellListByTrayId(locatInfo.Zone, locatInfo.TrayCode);


                //记命令结果状态
                if (returnStatusList.Status.Code == 0)
                    LogDplHit(nFixID, Leaver.Rx, string.Format(Resource1.A1099MLog1LogDPT12, returnStatusList.Status.Code));
                else
                {
                    LogDplHit(nFixID, Leaver.Err, string.Format(Resource2.A1099MLog2LogDPT8, returnStatusList.Status.Code, returnStatusList.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Err, string.Format(Resource1.A1099MLog1LogDPT13, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Routes every logistics message the wrappers above produce, covering requests, replies
        /// and errors. When DplTip has a subscriber, the event receives the message even if it is
        /// blank, and nothing is written to the file here. With no subscriber, the message goes
        /// straight to the shared LogFile instance, and null or blank text is dropped.
        /// </summary>
        public void LogDplHit(int nFixID, Common.Log.Leaver leaver, string strMsg)
        {
            if (DplTip != null)
                DplTip(this, new AutoLine.EventTip(nFixID, leaver, strMsg));
            else
                if (string.IsNullOrWhiteSpace(strMsg) == false)
                    Common.LogFile.GetInstance().WriteLine(leaver, strMsg);
        }

        /// <summary>
        /// Same routing as LogDplHit, but for fire-alarm messages. bCommonLog travels on the event
        /// as its CommonLog flag for the subscriber to act on, and it has no effect on the file
        /// fallback.
        /// </summary>
        public void LogFireAlarmTipHit(int nFixID, Common.Log.Leaver leaver, string strMsg, bool bCommonLog = true)
        {
            if (FireAlarmInfoTip != null)
            {
                AutoLine.EventTip eve = new AutoLine.EventTip(nFixID, leaver, strMsg);
                eve.CommonLog = bCommonLog;
                FireAlarmInfoTip(this, eve);
            }
            else
                if (string.IsNullOrWhiteSpace(strMsg) == false)
                    Common.LogFile.GetInstance().WriteLine(leaver, strMsg);
        }

        /// <summary>
        /// These collection properties return the backing objects themselves, so callers and this
        /// class read and change the same lists and dictionary instances.
        /// </summary>
        public List<FixtureStatus> ListFixStatus
        {
            get { return _listFistureStatus; }
        }
        public List<CoolFixData> List10PPMCoolData
        {
            get { return _list10PPMCoolData; }
        }
        public List<PlcMiniCellFixCoolData> ListPlcMiniCellCoolData
        {
            get { return _listPlcMiniCellCoolData; }
        }
        public Dictionary<int, DateTime> dicDevOnlineTime
        {
            get { return _dicDevOnlineTime; }
        }
        /// <summary>
        /// Read-only views of the connection flags; they only report state held in the backing
        /// fields.
        /// </summary>
        public bool IsBtsConnected { get { return _isBtsConnected; } }
        public bool IsDplConnected { get { return _isDplConnected; } }
        public bool IsSqlSverConnected { get { return _isSqlSverConnected; } }
        /// <summary>
        /// The setter swaps in a whole new set rather than editing the current one, so references
        /// obtained earlier keep pointing at the old set.
        /// </summary>
        public HashSet<int> HashCountFixError
        {
            get { return _hashCountFixError; }
            set { _hashCountFixError = value; }
        }

        /// <summary>
        /// The same file the Config setter saves to on every assignment.
        /// </summary>
        public string ConfigFileName
        {
            get { return _configFileName; }
        }
    }
}
