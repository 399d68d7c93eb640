/*
 * Sends the MES process-lot start request for one floor of a fixture, exports each channel's NDC
 * test records into DBF files, backs up floor temperature and pressure data into a DBF table, and
 * keeps the MQTT file-data fields in step between _config, built-in defaults and the INI file.
 * GetShortingBarCodeBind takes its site, URL, resource and operation from GetRequestInfo and gives
 * up whenever that returns null. ExportShortingData runs the export and records the outcome in the
 * fixture's error text, ExportErrCnt and Exported flag. Mode-dependent properties such as
 * BaseDataFileCellCount set how many channels go into each DBF file. The MQTT methods share
 * _dictMqttFileDataConfigText, which SetMqttConfigInfo fills before MqttConnectText reads its
 * DeviceGroupDID entry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.DBF;
using Common.Ndc;
using CommonCtrl;
using System.IO;
using System.Text;
using System.Threading;
using System.Data;
using System.Timers;
using AutoLine.WebReference_StartProcess;
using System.Net;
using System.Reflection;
using Timer = System.Timers.Timer;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using static Common.SystemSet;
using System.Security.Cryptography;
using System.Security;
using BatMes.Service.Model;
using BatMes;
using System.ServiceModel;
using BatMes.Service.SDK;
using System.Runtime.InteropServices;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region IFactory 数据下传替代短接条码绑定接口
        /// <summary>
        /// 绑定短接条码
        /// </summary>
        private bool GetShortingBarCodeBind(FixtureStatus fix)
        {
            try
            {
                // GetRequestInfo has already set fix.Errorr and sent a tip for every failure that
                // leads to null, so this method only has to return false.
                MesRequestInfo mesRequestInfo = GetRequestInfo(fix);
                if (mesRequestInfo == null)
                {
                    return false;
                }

                // Fixtures cycle through three floors by ID, and the floor is formatted as two
                // digits to match the tier text of the sorting data. For example, FixtureID 5
                // gives (4 % 3) + 1 = 2, which is "02", and FixtureID 3 gives "03".
                string strFloor = string.Format("{0:00}", (fix.FixtureID - 1) % 3 + 1);
                // This joined list is used only for the log line and keeps duplicates; the request
                // array built below removes them.
                string strShortingBarCodes = string.Join(",", fix.ListSortingData.Where(p => p.tier == strFloor).Select(p => p.processLot).ToList());

                // In the log text the password goes through MesPasswdEncryptedString, while the
                // credentials set below use the configured value as it is.
                string postDataString = string.Format(
                    "开始调用MES接口 processLotStart 入参[INFO] data:【Site:{0},UserName:{1}, Passwd:{2},Resource:{3} ,operation:{4},operationRevision:{5},processLotArray[{6}],URL:{7}】",
                    mesRequestInfo.Site, mesRequestInfo.MesUserName, MesPasswdEncryptedString(mesRequestInfo.MesPasswd), mesRequestInfo.Resource, mesRequestInfo.Operation, mesRequestInfo.OperatRevision, strShortingBarCodes, mesRequestInfo.URL);
                LogMESHit(fix.FixtureID, Common.Log.Leaver.High, InterfaceType.post_get_shortBarCode, postDataString);

                MachineIntegrationServiceService service = new MachineIntegrationServiceService();
                processLotStartResponse response = new processLotStartResponse();

                service.Url = mesRequestInfo.URL;
                // MesTimeOut is stored as text; a value that is not numeric makes int.Parse throw,
                // and the catch at the end returns false before any call is made.
                service.Timeout = int.Parse(mesRequestInfo.MesTimeOut);
                service.Credentials = new NetworkCredential(mesRequestInfo.MesUserName, mesRequestInfo.MesPasswd, null);
                service.PreAuthenticate = true;

                var req = new startProcessLotRequest();
                if (req != null)
                {
                    req.operation = mesRequestInfo.Operation;
                    req.operationRevision = mesRequestInfo.OperatRevision;
                    // Only lots whose tier matches this fixture's floor are sent, with duplicates
                    // removed so that each lot appears once. If there is no sorting data for the
                    // floor, the request still goes out with an empty array.
                    req.processLotArray = fix.ListSortingData
                        .Where(p => p.tier == strFloor)
                        .Select(p => p.processLot)
                        .ToList()
                        .Distinct()
                        .ToArray();
                    req.resource = mesRequestInfo.Resource;
                    req.site = mesRequestInfo.Site;
                    req.user = mesRequestInfo.User;
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format("调用接口请求信息startProcessLotRequest实例化参数为null"));
                    return false;
                }

                var start = new processLotStart();
                if (start != null)
                {
                    start.StartProcessLotRequest = req;
                }

                // In debug mode no web call is made; the response is an empty
                // startProcessLotResponse, so the outcome depends on the code value that object
                // holds.
                if (_config.DebugMode)
                {
                    response.@return = new startProcessLotResponse();
                }
                else
                {
                    response = service.processLotStart(start);
                }

                // Only code 0 counts as success. Any other code is logged together with the MES
                // message and the method returns false, without setting fix.Errorr.
                int nCode = response.@return.code;
                string sMessage = response.@return.message;
                if (nCode == 0)
                {
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.High, InterfaceType.post_get_shortBarCode,
                       string.Format($"调用获取条码的MES接口:processLotStart 成功，code: {nCode}"));
                }
                else
                {
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, InterfaceType.post_get_shortBarCode,
                       string.Format($"调用获取条码的MES接口:processLotStart 失败，错误码 code: {nCode}, 错误原因 Message: {sMessage}"));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from parsing, the web call or reading the response is only written
                // to the error log and reported as false; no fixture tip is sent from here.
                LogFile.LogErr("GetShortingBarCodeBind()" + ex.ToString());
                return false;
            }
        }

        private MesRequestInfo GetRequestInfo(FixtureStatus fix)
        {
            // Fills the request in a fixed order: the six config values, the site, the URL, the
            // resource, and finally the operation. The first failure sets fix.Errorr, sends a tip
            // and returns null.
            MesRequestInfo mesRequestInfo = new MesRequestInfo();

            // 对系统参数合法性做判断
            try
            {
                // ① 进行空值校验
                if (!string.IsNullOrWhiteSpace(_config.MesUserName) &&
                    !string.IsNullOrWhiteSpace(_config.MesPasswd) &&
                    !string.IsNullOrWhiteSpace(_config.MesURL) &&
                    !string.IsNullOrWhiteSpace(_config.MesTimeout) &&
                    !string.IsNullOrWhiteSpace(_config.MesOperation) &&
                    !string.IsNullOrWhiteSpace(_config.MesOperVersion)
                    )
                {
                    mesRequestInfo.MesUserName = _config.MesUserName;
                    mesRequestInfo.MesPasswd = _config.MesPasswd;
                    mesRequestInfo.MesTimeOut = _config.MesTimeout;
                    mesRequestInfo.Operation = _config.MesOperation;
                    mesRequestInfo.OperatRevision = _config.MesOperVersion;

                    // 获取mes站点
                    string site = "";
                    // The site lookup depends on both the fixture and _config; its failure stops
                    // the request before a URL is chosen.
                    if (!GetSite(fix, _config, out site))
                    {
                        fix.Errorr = string.Format("Mes站点获取失败，请核查配置");
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return null;
                    }
                    mesRequestInfo.Site = site;
                    // 设置URL
                    string url = "";
                    // The URL is chosen by the current StartModee and the processLotStart URL
                    // type, so each mode can point to a different endpoint.
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.processLotStart, out url))
                    {
                        fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return null;
                    }
                    mesRequestInfo.URL = url;
                }
                else
                {
                    // This branch is reached when any one of the six required MES settings is
                    // null, empty or whitespace.
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send32);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return null;
                }


                string resource = string.Empty;
                int channelindex = 0;
                // The resource is looked up from the fixture ID. When the lookup fails, the error
                // text shows channelindex as the call left it.
                if (!GetResource_ToFixID(fix.FixtureID, ref resource, ref channelindex))
                {
                    fix.Errorr = Common.Resource.Resource.device + "：" + channelindex.ToString() + "，" + Common.Resource.Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return null;
                }
                else
                {
                    mesRequestInfo.Resource = resource;
                }

                // The operation set from _config above is replaced here by one keyed on the first
                // two characters of the last path segment. For example, a step path ending in
                // "\\05Charge.xml" uses the key "05".
                var tempStrs = fix.ProcessStepPath.Split('\\');
                string preStr = tempStrs[tempStrs.Count() - 1].Substring(0, 2);
                // A segment shorter than two characters makes Substring throw, and a prefix
                // missing from DictFtsPostParamList makes the indexer throw; both end in the catch
                // below, which returns null.
                mesRequestInfo.Operation = _config.DictFtsPostParamList[preStr].mesOperator; // 操站

                return mesRequestInfo;
            }
            catch (Exception ex)
            {
                // The catch returns null, so the caller's null check stops the request.
                LogFile.LogErr("GetRequestInfo()" + ex.ToString());
                return null;
            }
        }
        #endregion




        #region 导出测试基础数据
        /// <summary>
        /// 导出测试基础数据
        /// </summary>
        /// <param name="fix">治具</param>
        private void ExportShortingData(FixtureStatus fix)
        {
            try
            {
                //上PACK_TRAY模式每个PACK_TRAY都要生成对应的PACK_TRAY_ID。
                if ((StartModee == StartMode.PACK_TRAY_Scan) || (StartModee == StartMode.PACK_TRAY_Scan_Post))
                {
                    if (false == LoadFormationName(fix))
                    {
                        return;
                    }
                }


                // Fixture IDs start at 1, while the config list index starts at 0.
                List<FixtureConfig> lst = GetlistFixtureConfig(fix.FixtureID - 1);

                // The early return happens only when the data check fails and no error text was
                // set; when the check fails but fix.Errorr already holds text, the export still
                // goes ahead.
                if (false == IsDataOk(fix, lst) && string.IsNullOrWhiteSpace(fix.Errorr)) //没有错误描述
                {
                    fix.FixErrorCount--; // 导出的错误单独计数，允许导出失败10次
                    return;
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.High, Common.Resource.Resource.Export0Send6);
                // When the export fails in barcode mode, the barcode error text replaces any
                // earlier error and ExportErrCnt goes up. The generic failure text is used only
                // when no error text exists by then.
                if (false == ExportN2BaseData(fix))
                {
                    if (fix.Modee == FixtureStatus.Mode.条码模式)
                    {
                        fix.Errorr = Common.Resource.Resource.Export0Send39; // 条码扫描异常
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        fix.ExportErrCnt++;
                    }

                    if (string.IsNullOrWhiteSpace(fix.Errorr)) //没有错误描述
                    {
                        fix.Errorr = "导出测试基础数据失败";
                    }

                    return;
                }

                // A successful export counts only if the fixture is still in the Export progress
                // state. Otherwise a tip names the current progress, and ExportErrCnt and Exported
                // stay as they were.
                if (fix.Progres != FixtureStatus.Progress.Export)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.High, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
            }
            catch (Exception ex)
            {
                // An exception during export is shown to the operator with its message and raises
                // ExportErrCnt, the same counter that a barcode-mode failure raises.
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                fix.ExportErrCnt++;//十次导出错误后无法启动
            }
        }
        private string ResourceRegionText
        {
            get
            {

                // Only the two supercapacitor TSC modes have a region text; every other mode gets
                // an empty string.
                if (StartModee == StartMode.超级电容TSC)
                {
                    return "produce.data.m6";
                }
                else if (StartModee == StartMode.RSD混合脉冲超级电容TSC)
                {
                    return "produce.data.m8";
                }

                return "";
            }
        }

        private string DeviceGroupDIDText
        {
            get
            {
                // This value becomes the default for the DeviceGroupDID key, which MqttConnectText
                // later reads. One mode gets its own text and every other mode shares the second
                // one.
                if (StartModee == StartMode.超级电容TSC)
                {
                    return "PEF#1";
                }
                else
                {
                    return "ACT#1";
                }
            }
        }
        /// <summary>
        /// 关联表数据默认值
        /// </summary>
        private Dictionary<string, string> DictMqttFileDataDefaultValue
        {
            get
            {
                // A new dictionary is built on every read, so callers can change the returned
                // instance, as SetMqttConfigInfo does, without altering the defaults. The keys
                // also serve as the default field list.
                return new Dictionary<string, string>()
                {
                    //产线/线体编码
                    { "ProductLineNO", "W2-F1-TSC01"},
                    //设备通讯地址
                    { "DeviceGroupDID", DeviceGroupDIDText},
                    //中封装型号（中包编码）
                    { "MiPackageNO", "U84"},
                    //产品型号
                    { "ProductNO", "GJ7"},
                    //终端产品型号
                    { "EndProductNO", "GC-DSC-411923-010H"},
                    //设备资产ID
                    { "AssetsNO", "P9-4390"},
                    //本地&费城切换
                    { "IschangeAgDevice", "0"},
                    //班次
                    { "Shift", "M"},
                };
            }
        }

        /// <summary>
        /// 关联表内容
        /// </summary>
        private List<string> MqttFileDataConfigFieldList
        {
            get
            {
                // Each read goes back to the INI file and may write to it. A foreach over this
                // property evaluates it once, but repeated reads repeat the INI access.
                return GetMqttFileDataConfigFields();
            }
        }

        /// <summary>
        /// 链接mqtt int
        /// </summary>
        private string MqttConnectText
        {
            get
            {
                // The indexer throws if DeviceGroupDID is missing. After SetMqttConfigInfo the key
                // is always present, because it starts from the defaults that contain it.
                return _dictMqttFileDataConfigText["DeviceGroupDID"];
            }
        }

        private int BaseDataFileCellCount
        {
            get
            {
                // Sets how many channels ExportMiniBaseDataSTF puts into each DBF file. The
                // branches are tested in order, so a mode listed in an earlier branch never
                // reaches a later one.
                if ((StartModee == StartMode.方形三元无线) ||
                    (StartModee == StartMode.方形三元DMC) ||
                    (StartModee == StartMode.圆柱FTW无线) ||
                    (StartModee == StartMode.圆柱FTW有线) ||
                    (StartModee == StartMode.CNVAL) ||
                    (StartModee == StartMode.方形三元有线))
                {
                    return 16;
                }
                else if ((Common.SystemSet.IsFTW(StartModee)) ||
                    (StartModee == StartMode.TREX) ||
                    (StartModee == StartMode.AT605V150AHWireless) ||
                     (StartModee == StartMode.MPS) ||
                    (StartModee == StartMode.KEMET) ||
                    (StartModee == StartMode.TD_Industrial) ||
                    (StartModee == StartMode.光合重测) ||
                    (StartModee == StartMode.光合重测2) ||
                    (StartModee == StartMode.超级电容TSC) ||
                    (StartModee == StartMode.RSD混合脉冲超级电容TSC) ||
                    (StartModee == StartMode.研启))

                {
                    // A zero setting is replaced with 16 and stored back into _config, so later
                    // reads return 16 as well.
                    if (_config.ExportChlSelect == 0)
                    {
                        _config.ExportChlSelect = 16;
                    }

                    return _config.ExportChlSelect;
                }
                else if ((StartModee == StartMode.CHV25P24AHWireless))
                {
                    return 8;
                }

                else
                {
                    // Any mode not listed above gets 72 channels per file.
                    return 72;
                }
            }
        }

        private int BISCellCount
        {
            get
            {
                // The first matching branch decides the count: 512 for the cylindrical FTW modes,
                // the configured BisDevType for the second group, 768 for the third group, and 0
                // for any mode not listed.
                if ((StartModee == StartMode.圆柱FTW无线) ||
                    (StartModee == StartMode.圆柱FTW有线))
                {
                    return 512;
                }
                else if ((StartModee == StartMode.MPS) ||
                    (StartModee == StartMode.KEMET) ||
                    (StartModee == StartMode.TD_Industrial) ||
                    (StartModee == StartMode.光合重测) ||
                    (StartModee == StartMode.光合重测2) ||
                    (StartModee == StartMode.超级电容TSC) ||
                    (StartModee == StartMode.RSD混合脉冲超级电容TSC) ||
                    (StartModee == StartMode.研启))

                {
                    return _config.BisDevType;
                }
                else if ((Common.SystemSet.IsFTW(StartModee)) ||
                    (StartModee == StartMode.TREX) ||
                    (StartModee == StartMode.CHV25P24AHWireless) ||
                    (StartModee == StartMode.AT605V150AHWireless) ||
                    (StartModee == StartMode.方形三元无线) ||
                    (StartModee == StartMode.方形三元DMC) ||
                    (StartModee == StartMode.方形三元有线))
                {
                    return 768;
                }

                return 0;
            }
        }

        private int BISCellRatio
        {
            get
            {
                // Branches are checked in the same style as BISCellCount, but the mode lists
                // differ, so a mode can fall through to a later branch or to the final return of
                // 1.
                if ((StartModee == StartMode.圆柱FTW无线) ||
                      (StartModee == StartMode.圆柱FTW有线))
                {
                    return 128;
                }
                else if ((StartModee == StartMode.MPS) ||
                    (StartModee == StartMode.KEMET) ||
                    (StartModee == StartMode.TD_Industrial) ||
                    (StartModee == StartMode.光合重测) ||
                    (StartModee == StartMode.光合重测2) ||
                    (StartModee == StartMode.超级电容TSC) ||
                    (StartModee == StartMode.研启))
                {
                    // Integer division by 4, so a BisDevType of 512 gives 128 and 30 gives 7.
                    return _config.BisDevType / 4;
                }
                else if ((Common.SystemSet.IsFTW(StartModee)) ||
                    (StartModee == StartMode.TREX) ||
                    (StartModee == StartMode.CHV25P24AHWireless) ||
                    (StartModee == StartMode.AT605V150AHWireless) ||
                    (StartModee == StartMode.方形三元有线))
                {
                    return 192;
                }
                else if (StartModee == StartMode.CNVAL)
                {
                    // 按机台区分 mantis：7274 2019/09/23 Start
                    string sEqID = ComputerName.GetAtlComID(false);
                    int nEqID = -1;
                    // Numeric IDs map by range: 0 to 20 gives 56, 21 to 299 gives 128, 300 to 800
                    // gives 192, and 801 to 999 gives 128. For example, "15" gives 56 and "450"
                    // gives 192. Negative numbers or numbers above 999 fall through to -1.
                    if (Int32.TryParse(sEqID, out nEqID))
                    {
                        if (nEqID >= 0 && nEqID <= 20)
                        {
                            return 56;
                        }
                        else if (300 <= nEqID && nEqID <= 800)
                        {
                            return 192;
                        }
                        else if (21 <= nEqID && nEqID <= 299)
                        {
                            return 128;
                        }
                        else if (801 <= nEqID && nEqID <= 999)
                        {
                            return 128;
                        }
                    }
                    else if (sEqID.Length > 0)
                    {
                        // 按机台区分 mantis：12176 2019/12/24 Start
                        int nFirstChar = System.Convert.ToInt32(sEqID.ToCharArray()[0]);
                        // A~P或a~p
                        if ((65 <= nFirstChar && nFirstChar <= 80)
                            || (97 <= nFirstChar && nFirstChar <= 112))
                        {
                            return 128;
                        }
                        // Q~Z或q~z
                        else if ((81 <= nFirstChar && nFirstChar <= 90)
                            || (113 <= nFirstChar && nFirstChar <= 122))
                        {
                            return 192;
                        }
                        // mantis：12176 2019/12/24 End
                    }
                    // mantis：7274 2019/09/23 End
                    return -1;
                }

                // 1 is the ratio for every mode that no branch above names.
                return 1;
            }

        }


        #endregion

        /// <summary>
        /// 判断String类型是否超过限制长度
        /// </summary>
        /// <param name="sText">待处理的值</param>
        /// <returns></returns>
        private string JudgeStringLimitLength(string sText, int nMaxColumnLength)
        {
            string sResult = string.Empty;
            // Text longer than the limit becomes an empty string instead of being cut short, and
            // text exactly at the limit is kept. With a limit of 5, "12345" is kept and "123456"
            // becomes "".
            if (sText.Length > nMaxColumnLength)
            {
                sResult = "";
            }
            else
            {
                sResult = sText;
            }
            return sResult;
        }
        /// <summary>
        /// 导出STF数据
        /// </summary>
        /// <param name="fix">治具</param>
        private bool ExportMiniBaseDataSTF(FixtureStatus fix)//导出增加容量，能量的功能 mantis：12106 //mantis5355:n+1模式导出基测数据
        {
            // One DbfFile instance is passed by ref to CreateBaseDataDBF for every channel group
            // and is closed in the finally however the method ends.
            DbfFile dbfFile = new DbfFile(System.Text.Encoding.Default);

            try
            {
                //  按照STF格式的得列名一一获取测试数据
                List<FixtureConfig> lst = _config.GetChlConfig(fix.FixtureID - 1);
                SendTip(fix.FixtureID, Common.Log.Leaver.High, string.Format(Common.Resource.Resource1.IntervalConfigValue, Config.ExportInterval));

                // The loop runs Count / BaseDataFileCellCount + 1 times. With 40 channels and 16
                // per file it runs three times, covering channels 0–15, 16–31 and 32–39; the inner
                // loop's break stops at the end of the list.
                for (int i = 0; i < (lst.Count) / BaseDataFileCellCount + 1; i++)
                {
                    // When CreateBaseDataDBF reports failure, the whole group of channels for that
                    // file is skipped.
                    if (CreateBaseDataDBF(fix, i, ref dbfFile))
                    {
                        // One record is created per file and reused for every row, so each write
                        // sends whatever the fields hold after being overwritten by index.
                        DbfRecord dbfRecord = new DbfRecord(dbfFile.Header)
                        {
                            AllowDecimalTruncate = true,//判断double值是否做自动截取
                            AllowIntegerTruncate = true,//判断Int32值是否做自动截取
                        };

                        //根据是否截取值判断是否产生Excption
                        for (int j = i * BaseDataFileCellCount; j < (i + 1) * BaseDataFileCellCount; j++)
                        {
                            if (j >= lst.Count)
                            {
                                break;
                            }

                            FixtureConfig fixCfg = lst[j];

                            if (EliminationNoStartChl(fix, fixCfg))
                            {
                                using (NdcFile ndcFile = new NdcFile())
                                {
                                    // When an NDC file cannot be opened, barcode mode aborts the
                                    // whole export with false; other modes skip just that channel.
                                    if (!NdcOpen(fix, fixCfg.Index, ndcFile))
                                    {
                                        if (fix.Modee == FixtureStatus.Mode.条码模式)
                                        {
                                            return false;
                                        }

                                        continue;
                                    }
                                    // 获取需要方案的Index                                           
                                    int nChgDataCount = 0;
                                    // FilterProcess returns the record indices to keep and reports
                                    // through nChgDataCount how many it found; the loop below uses
                                    // both on newer devices.
                                    List<uint> successList = FilterProcess(fix, ndcFile, ref nChgDataCount);

                                    ChargeType eLastChgType = ChargeType.eUndef;
                                    ChargeType eChgType = ChargeType.eUndef;

                                    double dLastChgCap = 0;
                                    double dAddCap = 0;
                                    double dCapTemp = 0;

                                    double dLastChgEng = 0;
                                    double dAddEng = 0;
                                    double dEngTemp = 0;

                                    uint uStepID = 0;
                                    uint LastTotalStepId = 0;

                                    DateTime StepStartTime = new DateTime();
                                    bool isFirstStepStartTime = true;

                                    // The last step ID in the file is read once before the loop
                                    // and passed to GetStepID for every record.
                                    LastTotalStepId = GetLastStepID(ndcFile);

                                    for (uint j2 = 0; j2 < ndcFile.DataCount(0, 0, 0, 0); j2++)
                                    {
                                        if (DeviceType >= DevType.type.TSV)
                                        {
                                            // Filtering applies only to devices of type TSV or
                                            // later, and only when FilterProcess found something;
                                            // with a count of zero, every record is written.
                                            if (nChgDataCount != 0 && !successList.Contains(j2))
                                            {
                                                continue;
                                            }
                                        }

                                        // The loop counter starts at 0, but Seek receives j2 + 1,
                                        // so records are addressed from 1.
                                        ndcFile.Seek(0, j2 + 1, 0, 0);

                                        if (!ndcFile.IsOK())
                                        {
                                            continue;
                                        }

                                        int nRangeMax = ndcFile.CurStepRange();


                                        // When the step ID changes, the per-step values left in
                                        // dCapTemp and dEngTemp are added to the running totals.
                                        // Those values were set through ref by GetAddCap and
                                        // GetAddEng for the previous record.
                                        if (uStepID != ndcFile.StepID())
                                        {
                                            dAddCap += dCapTemp;
                                            dAddEng += dEngTemp;
                                        }

                                        uStepID = ndcFile.StepID();

                                        StepType.type sType = (Common.StepType.type)ndcFile.StepType();

                                        int strIndex = 0;
                                        int nChl = 0;
                                        // The channel is looked up again for every record. If it
                                        // is not found, that record is skipped with a tip, which
                                        // repeats once per record.
                                        Channel chl = LookForChl(fix.FixtureID, fixCfg);
                                        if (null == chl)
                                        {
                                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send11, fixCfg.Remark));
                                            continue;
                                        }

                                        if (StartModee == StartMode.RSD混合脉冲超级电容TSC || StartModee == StartMode.超级电容TSC)
                                        {
                                            // The TSC modes number a channel as the device's cell
                                            // offset plus the channel's index inside that device;
                                            // both come from the TSC helpers.
                                            nChl = GetTscCellNo(chl.DevID) + GetTscChannelIndex(chl.DevID, fixCfg.UnitID, fixCfg.ChlID);
                                        }
                                        else
                                        {
                                            //CCverPaSTC版本为(NDC.id-1)*64+(NDC.unit_id-1)*BarcodeCountEachUnit+NDC.channel_id(通道号)
                                            nChl = (chl.DevID - 1) * 64 + (chl.UnitID - 1) * (int)BarcodeCountEachUnit + chl.ChlID;
                                        }
                                        // Fields are filled by a running index, so the order here
                                        // must match the column order that CreateBaseDataDBF gives
                                        // the header. For the formula above, DevID 2, UnitID 3,
                                        // BarcodeCountEachUnit 8 and ChlID 5 give 64 + 16 + 5 =
                                        // 85.
                                        dbfRecord[strIndex++] = nChl.ToString();
                                        string sTypeText = GetStepType(sType);
                                        dbfRecord[strIndex++] = sTypeText;
                                        // The NDC cycle ID starts at 0; one is added so that the
                                        // first cycle is written as 1.
                                        uint cycle_ids = ndcFile.CycleID() + 1;
                                        dbfRecord[strIndex++] = cycle_ids.ToString();

                                        dbfRecord[strIndex++] = (GetStepID(fix, ndcFile, j2, LastTotalStepId, ndcFile.DataCount(0, 0, 0, 0))).ToString();
                                        dbfRecord[strIndex++] = ToDisplayValue(ndcFile.Curr(), Unit.type.A, nRangeMax); // 电流没有设置过滤的值都是*-1的
                                        dbfRecord[strIndex++] = ToDisplayValue(ndcFile.Volt(), Unit.type.V, nRangeMax);

                                        // GetAddCap and GetAddEng turn the raw values into the
                                        // written capacity and energy. They carry the last charge
                                        // type and last values through their ref arguments from
                                        // record to record, and the result is formatted with the
                                        // system's capacity and energy precision settings.
                                        double dAddChgCap = GetAddCap(ndcFile, sType, ref eLastChgType, ref dCapTemp, ref dLastChgCap, nRangeMax, _config.IsAddCap);
                                        double dAddChgEng = GetAddEng(ndcFile, sType, ref eChgType, ref dEngTemp, ref dLastChgEng, nRangeMax, _config.IsAddEng);
                                        dbfRecord[strIndex++] = (string)AccuracyProcess<string>(dAddChgCap, _sysConfig.SysUnit.RadioCap, Unit.type.Ah);
                                        dbfRecord[strIndex++] = (string)AccuracyProcess<string>(dAddChgEng, _sysConfig.SysUnit.RadioEng, Unit.type.Wh);


                                        dbfRecord[strIndex++] = ndcFile.ATimeStr();// 开始时间
                                        // The time of the first record written for this channel
                                        // becomes the reference point and is not reset when the
                                        // step changes.
                                        if (isFirstStepStartTime)
                                        {
                                            StepStartTime = ndcFile.ATime();
                                            isFirstStepStartTime = false;
                                        }

                                        double dTime = 0;
                                        // Elapsed seconds are measured from the channel's first
                                        // record. For example, a first record at 10:00:00.000 and
                                        // a current one at 10:01:30.500 give 90.5.
                                        dTime = (ndcFile.ATime() - StepStartTime).TotalMilliseconds / 1000.0;


                                        dbfRecord[strIndex++] = dTime.ToString();

                                        // The last two columns come from the second table at the
                                        // same index. If that seek fails, these fields are not
                                        // overwritten and keep the values the record held from its
                                        // previous write.
                                        if (ndcFile.Seek(1, j2 + 1, 0, 0) && ndcFile.IsOK())
                                        {
                                            if (StartModee == StartMode.超级电容TSC)
                                            {
                                                dbfRecord[strIndex++] = ToDisplayValue(ndcFile.DCap(), Unit.type.Wh, nRangeMax);
                                                // Only the low 32 bits of the energy check value are
                                                // kept before dividing by 10 in integer arithmetic.
                                                // For example, 12345 is written as 1234.
                                                long checkEngValue = long.Parse(ndcFile.CEng().ToString()) & 0xFFFFFFFF;
                                                int outputCheckEngValue = (int)checkEngValue / 10;
                                                dbfRecord[strIndex++] = outputCheckEngValue.ToString();
                                            }
                                            else if (StartModee == StartMode.RSD混合脉冲超级电容TSC)
                                            {
                                                dbfRecord[strIndex++] = ToDisplayValue(ndcFile.Temp(), Unit.type.Joule, nRangeMax);
                                                dbfRecord[strIndex++] = "0.0";

                                            }
                                            else
                                            {
                                                dbfRecord[strIndex++] = ToDisplayValue(ndcFile.Temp(), Unit.type.Ohm, nRangeMax);
                                                // For the other modes, the check value is the
                                                // capacity counter divided by 10000 with integer
                                                // division. For example, 123456 is written as 12.
                                                int outputCheck = (int)long.Parse(ndcFile.CCap().ToString()) / 10000;

                                                dbfRecord[strIndex++] = outputCheck.ToString();
                                            }

                                        }
                                        // One DBF row is written for each NDC record that passed
                                        // the filters.
                                        dbfFile.Write(dbfRecord, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole export with false after the error is logged and
                // shown to the operator; the finally still closes the DBF file.
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send27, ex.Message));
                return false;
            }
            finally
            {
                dbfFile.Close();
            }
            return true;
        }

        /// <summary>
        /// 备份层板的温度和压力测试数据
        /// </summary>
        /// <param name="fix">治具</param>
        /// <param name="ListFixtureConfig">测试通道集</param>
        private bool BackUpMiniCellTemPressSTF(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Writes one DBF table per fixture, with a temperature column for each floor plus one
            // extra, a pressure column and a start-time column. Rows are first collected in an
            // unshown DataGridView used only as a table, then copied row by row into the file.
            DbfFile dbfModuleTempPressFile = new DbfFile(System.Text.Encoding.Default);

            try
            {
                //层板温度、压力表结果文件 
                string Path = DefaultFormPath + fix.FormationName + "\\HotTrayTempPressureTable.DBF";
                // FileMode.Create replaces any earlier table in the formation folder.
                dbfModuleTempPressFile.Open(Path, FileMode.Create);
                //层板温度、压力表索引初始化
                for (int i = 0; i < _config.FloorCountEachFix + 1; i++)
                {
                    // FloorCountEachFix + 1 temperature columns are created, TEMP1 to TEMP(n+1).
                    // The extra column holds the second temperature taken from the last floor.
                    dbfModuleTempPressFile.Header.AddColumn(new DbfColumn($"TEMP{i + 1}", DbfColumn.DbfColumnType.Number, 11, 2));
                }
                dbfModuleTempPressFile.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 21, 2));//分档参数只能到2位小数
                dbfModuleTempPressFile.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 30, 0));//加入开始时间

                //检测用Record赋值
                DbfRecord ModuleTempPressureRecord = new DbfRecord(dbfModuleTempPressFile.Header)
                {
                    AllowDecimalTruncate = true,//判断double值是否做自动截取
                };

                DataGridView dgvMiniCellTemPressInfo = new DataGridView();

                // The grid has FloorCountEachFix + 3 columns to match the header: temperatures at
                // 0 to n, pressure at n + 1 and start time at n + 2.
                dgvMiniCellTemPressInfo.ColumnCount = _config.FloorCountEachFix + 1 + 2;

                for (int i = 0; i < _config.FloorCountEachFix; i++)
                {
                    // Each floor's channels form one contiguous block. With FloorChlCount 8, floor
                    // index 1 starts at channel 8 and is logged as channels 9 to 16.
                    int nChlStart = i * _config.FloorChlCount;

                    LogFile.LogHit(String.Format("导出夹具{0}，层板{1}：通道{2}--{3}的温度和压力测试数据", fix.FixtureID, i + 1, nChlStart + 1, (i + 1) * _config.FloorChlCount));

                    using (NdcFile ndcFile = new NdcFile())
                    {
                        // The floor's first channel is tried first, using its main NDC path when
                        // the fixture has one.
                        if (fix.DicMainNdcPath.ContainsKey(nChlStart))
                        {
                            ndcFile.FilePathMain = fix.DicMainNdcPath[nChlStart];
                        }

                        // If the first channel's file cannot be opened or is empty, the floor's
                        // channels are tried in order until one has data. The counter n counts the
                        // channels that failed.
                        if (false == ndcFile.OpenFile() || ndcFile.DataCount(0, 0, 0, 0) == 0)
                        {
                            int n = 0;
                            for (int nCh = nChlStart; nCh <= nChlStart + _config.FloorChlCount - 1; ++nCh)
                            {
                                if (fix.DicMainNdcPath.ContainsKey(nCh))
                                {
                                    ndcFile.FilePathMain = fix.DicMainNdcPath[nCh];
                                }
                                if (ndcFile.OpenFile() && ndcFile.DataCount(0, 0, 0, 0) > 0)
                                {
                                    break;
                                }
                                ++n;
                            }

                            // When no channel on the floor has data, n equals FloorChlCount, and
                            // the floor is skipped with a tip instead of failing the backup.
                            if (n == _config.FloorChlCount)
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.High, string.Format(Common.Resource.Resource1.Export1Send15, i + 1));
                                continue;
                            }
                        }

                        //取最大值设置列表
                        int nB = (int)ndcFile.DataCount(0, 0, 0, 0);
                        if (nB > dgvMiniCellTemPressInfo.RowCount)
                        {
                            dgvMiniCellTemPressInfo.RowCount = nB;
                        }
                        for (uint j = 0; j < ndcFile.DataCount(0, 0, 0, 0); j++)
                        {
                            // Cells are filled only for devices of type TSV or later; for older
                            // types the rows stay empty and are written as zeros.
                            if (DeviceType >= DevType.type.TSV)
                            {
                                ndcFile.Seek(1, j + 1, 0, 0);
                                if (!ndcFile.IsOK())
                                {
                                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.Export0Send25);
                                    return false;
                                }

                                //只更新最后一个温度、压力、时间值。
                                if (i== _config.FloorCountEachFix - 1)
                                {
                                    dgvMiniCellTemPressInfo.Rows[(int)j].Cells[i].Value = (SysUnit.ToDisplayTempStr(ndcFile.CCap().ToString()));
                                    dgvMiniCellTemPressInfo.Rows[(int)j].Cells[i +1].Value = (SysUnit.ToDisplayTempStr(ndcFile.DEng().ToString()));
                                }
                                else
                                {
                                    dgvMiniCellTemPressInfo.Rows[(int)j].Cells[i].Value = (SysUnit.ToDisplayTempStr(ndcFile.CCap().ToString()));
                                    // Pressure comes from the energy counter divided by 10.0. For
                                    // example, 1234 becomes 123.4.
                                    dgvMiniCellTemPressInfo.Rows[(int)j].Cells[_config.FloorCountEachFix + 1].Value = ((long.Parse(ndcFile.CEng().ToString())) / 10.0);//压力值
                                    // The start time is read from the first table at the same
                                    // index, so the seek moves back to table 0 after reading table
                                    // 1.
                                    ndcFile.Seek(0, j + 1, 0, 0);
                                    dgvMiniCellTemPressInfo.Rows[(int)j].Cells[_config.FloorCountEachFix + 2].Value = ndcFile.ATimeStr();// 开始时间
                                }
                            }
                        }

                    }
                }

                // Each grid row becomes one DBF row, with grid column j copied into field j.
                for (int i = 0; i < dgvMiniCellTemPressInfo.RowCount; i++)
                {
                    for (int j = 0; j < dgvMiniCellTemPressInfo.ColumnCount; j++)
                    {
                        string sValue = string.Empty;
                        if (dgvMiniCellTemPressInfo.Rows[i].Cells[j].Value != null)
                        {
                            // The limit is the length of the text that the reused record currently
                            // holds in that field. A longer value is written as an empty string,
                            // not cut short.
                            var max = ModuleTempPressureRecord[j].Length;//保存最大的长度，做截取用的
                            sValue = dgvMiniCellTemPressInfo.Rows[i].Cells[j].Value.ToString();

                            ModuleTempPressureRecord[j] = JudgeStringLimitLength(sValue, max);//截取字符串
                        }
                        else
                        {
                            // Empty grid cells are written as "0", so skipped floors and older
                            // device types appear as zeros.
                            ModuleTempPressureRecord[j] = "0";
                        }
                    }
                    dbfModuleTempPressFile.Write(ModuleTempPressureRecord, true);//在目标列表写入数据
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send16, ex.Message));
                return false;
            }
            finally
            {
                dbfModuleTempPressFile.Close();
            }
            return true;
        }

        private bool JudgeMqttFileDataConfigFieldLegal(string sFiledText)
        {
            bool result = false;

            // A field name is accepted only if MqttFileData has a public field with exactly that
            // name, matched case-sensitively; properties do not count.
            MqttFileData mqttData = new MqttFileData();
            if (mqttData.GetType().GetField(sFiledText) != null)
            {
                result = true;
            }
            return result;
        }

        private List<string> GetMqttFileDataConfigFields()
        {
            List<string> fieldList = new List<string>();

            // The field list is kept as one comma-separated INI value. When that value is empty,
            // the eight default keys are used and the list key is written as empty.
            string sMqttDataFields = ReadIniStr(FileDataFieldsContent, string.Empty);
            if (sMqttDataFields == string.Empty)
            {
                fieldList.AddRange(DictMqttFileDataDefaultValue.Keys.ToList());
                WriteIni(FileDataFieldsContent, string.Empty);
            }
            else
            {
                // Splitting keeps empty entries, so a stored list such as "ProductNO,Shift," gives
                // three items, the last one empty.
                fieldList.AddRange(sMqttDataFields.Split(',').ToList());
            }
            return fieldList;
        }

        private void SetMqttConfigMessageToIni()
        {
            // Merges the INI values into the shared dictionary first. If that leaves any entry, or
            // the dictionary was already filled, nothing is written.
            GetMqttConfigMessageFromIni();

            if (_dictMqttFileDataConfigText.Count > 0)
                return;

            string sFiledList = string.Empty;
            foreach (var FiledText in MqttFileDataConfigFieldList)
            {
                // Each field that has a default gets it, and the list is saved with a trailing comma.
                if (string.IsNullOrEmpty(FiledText))
                    continue;
                if (DictMqttFileDataDefaultValue.ContainsKey(FiledText))
                    WriteIni(FiledText, DictMqttFileDataDefaultValue[FiledText]);
                sFiledList += FiledText + ",";
            }
            // The list is saved even when fields without defaults were only added to it and given
            // no INI value.
            WriteIni(FileDataFieldsContent, sFiledList);
        }


        private void SetMqttConfigInfo()
        {
            // Collects the eight MQTT values from _config. The boolean switch is stored as "1" or
            // "0", so that entry is never empty.
            Dictionary<string, string> dictMqttFileDataTextKeyValue = new Dictionary<string, string>();

            dictMqttFileDataTextKeyValue.Add("ProductLineNO", _config.ProductLineNO);
            dictMqttFileDataTextKeyValue.Add("DeviceGroupDID", _config.DeviceGroupDID);
            dictMqttFileDataTextKeyValue.Add("MiPackageNO", _config.MiPackageNO);
            dictMqttFileDataTextKeyValue.Add("ProductNO", _config.ProductNO);
            dictMqttFileDataTextKeyValue.Add("EndProductNO", _config.EndProductNO);
            dictMqttFileDataTextKeyValue.Add("AssetsNO", _config.AssetsNO);
            if (_config.IschangeAgDevice) dictMqttFileDataTextKeyValue.Add("IschangeAgDevice", "1");
            else dictMqttFileDataTextKeyValue.Add("IschangeAgDevice", "0");
            dictMqttFileDataTextKeyValue.Add("Shift", _config.IFactoryShift);

            // This starts from a new copy of the defaults, so the overrides below do not change
            // DictMqttFileDataDefaultValue.
            _dictMqttFileDataConfigText = DictMqttFileDataDefaultValue;

            foreach (var item in dictMqttFileDataTextKeyValue)
            {
                // An empty config value keeps the default. For example, an empty _config.ProductNO
                // leaves the default product number in place.
                if (!string.IsNullOrEmpty(item.Value))
                {
                    _dictMqttFileDataConfigText[item.Key] = item.Value;
                }
            }

            // The INI merge runs last. For keys that already hold non-blank text, the dictionary
            // value overwrites the INI, so the INI supplies values only for other fields in its
            // list.
            GetMqttConfigMessageFromIni();
        }

        private void GetMqttConfigMessageFromIni()
        {
            string sLegalFieldText = string.Empty;

            // Keeps only the fields that have a non-empty INI value and exist on MqttFileData, and
            // rebuilds the stored list from them.
            foreach (var FiledText in MqttFileDataConfigFieldList)
            {
                string Fieldvalue = ReadIniStr(FiledText, string.Empty);

                if (Fieldvalue != string.Empty && JudgeMqttFileDataConfigFieldLegal(FiledText))
                {
                    sLegalFieldText += FiledText + ",";
                    // A non-blank value already in the dictionary wins and is written back to the
                    // INI. For example, a ProductNO of "X" in the INI is replaced by the
                    // dictionary's value, while a field the dictionary lacks takes its INI value.
                    if (_dictMqttFileDataConfigText.ContainsKey(FiledText) &&
                        !string.IsNullOrWhiteSpace(_dictMqttFileDataConfigText[FiledText]))
                    {
                        WriteIni(FiledText, _dictMqttFileDataConfigText[FiledText]);
                    }
                    else
                    {
                        _dictMqttFileDataConfigText[FiledText] = Fieldvalue;
                    }
                }
            }
            // The stored list shrinks to the accepted fields. For example, "ProductNO,Foo,"
            // becomes "ProductNO," when Foo is not a field of MqttFileData. If none pass, the list
            // is saved empty and the defaults apply on the next read.
            WriteIni(FileDataFieldsContent, sLegalFieldText);
            LogFile.LogHit("Mqtt Legal FileData Config Text:" + sLegalFieldText);
        }
    }
}
