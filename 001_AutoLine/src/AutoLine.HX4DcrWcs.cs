/*
 * Runs the tray cycle for the ATL_HX4_DCR start mode using PLC status values, a TCP code scanner,
 * a DCR web service and a TCP link to WCS. RunTriggerScanCode answers a PLC scan request by
 * triggering the scanner and polling the m_recvData_PLC buffer that ReceiveCallBack_for_PLC fills,
 * then asks the DCR service for the tray's operation; RunWaitBedReady maps PLC channel numbers
 * onto the scanned barcodes. WriteFinsh records each finished formation name in
 * fix.ListAllFormName and the ini file. HX4_DCR_fnExportData later exports every recorded name,
 * runs the full backup and DCR steps only for the last one, and reports the collected alarms to
 * WCS. State moves between these methods through FixtureStatus fields and instance fields such as
 * m_recvData_PLC, IsLastData, strTime and MsgDeviceStatus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Newtonsoft.Json;
using AutoLine.WebReference_HX4DCR;


namespace AutoLine
{
    public partial class AutoLine 
    {

        /// <summary>
        /// 发送设备状态 
        /// </summary>
        /// <param name="listParams"></param>
        private void SendDeviceStatusToWCS(List<Params> listParams)
        {
            // Builds one EuipmentStatus message from the alarm list and sends it to WCS over a
            // connection that is opened for this call and closed right after it. Any exception,
            // including one from the connection, is only logged, so the caller gets no signal that
            // the send failed.
            try
            {
                // An empty list sends nothing, so a tray with no alarm entries produces no WCS
                // message.
                if (listParams == null || listParams.Count == 0)
                {
                    return;
                }

                // MsgDeviceStatus is an instance field that is replaced on every call. Msg_Id,
                // Msg_Mark, Msg_Time and Msg_UserPwd go out empty, and Msg_User is the logged-in
                // user string.
                MsgDeviceStatus = new DeviceStatus();
                // One slot per alarm entry; only DeviceType, DeviceCode and AlarmCode are copied
                // into each slot below.
                MsgDeviceStatus.Msg_Params = new Params[listParams.Count];
                MsgDeviceStatus.Msg_Id = "";
                MsgDeviceStatus.Msg_Mark = "";
                MsgDeviceStatus.Msg_Time = "";
                MsgDeviceStatus.Msg_User = Client.UserInfo.UserStr;
                MsgDeviceStatus.Msg_UserPwd = "";
                MsgDeviceStatus.Msg_Method = "EuipmentStatus";

                for (int i = 0; i < listParams.Count; i++)
                {
                    MsgDeviceStatus.Msg_Params[i].DeviceType = listParams[i].DeviceType;
                    MsgDeviceStatus.Msg_Params[i].DeviceCode = listParams[i].DeviceCode;
                    MsgDeviceStatus.Msg_Params[i].AlarmCode = listParams[i].AlarmCode;
                }

                string recvData;
                string strSend;
                recvData = string.Empty;
                strSend = JsonConvert.SerializeObject(MsgDeviceStatus);
                // In debug mode the JSON is only logged, and no connection is attempted.
                if (_config.DebugMode)
                {
                    LogFile.LogHit(string.Format("向物流返回设备状态:{0}", strSend));//log
                    return;
                }
                else
                {
                    // A stale socket is closed first and a fresh connect is tried. The one-second
                    // pause comes before IsConnected is checked again below.
                    if (!tcpClient_for_WCS.IsConnected)
                    {
                        string sIP = _config.WCSIP;
                        int iPort = _config.WCSPort;
                        tcpClient_for_WCS.Close(true);
                        tcpClient_for_WCS.Connect(sIP, iPort, out recvData);
                        System.Threading.Thread.Sleep(1000);
                    }
                    if (tcpClient_for_WCS.IsConnected)
                    {
                        // The reply placed in recvData is not inspected; a send that throws is
                        // caught at the end of the method.
                        tcpClient_for_WCS.Send(strSend, out recvData);
                        LogFile.LogHit(string.Format("向物流返回设备状态:{0}", strSend));//log
                        // The connection is closed after each send, so every later call goes
                        // through the reconnect branch above.
                        tcpClient_for_WCS.Close(true);
                    }
                    else
                    {
                        // The failure tip always goes to fixture 1, whichever fixture's alarms
                        // were being sent.
                        SendTip(1, Log.Leaver.Main, "连接WCS端口失败");
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SendDeviceStatusToWCS()异常：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 获取托盘信息
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool GetTaryInfo(FixtureStatus fix)
        {
            // Asks the DCR web service for the current tray's operation and stores it in
            // fix.MesOperation and in the ini file. Returns false outside ATL_HX4_DCR mode, on a
            // nonzero status code, or on any exception.
            try
            {
                if (StartModee != Common.SystemSet.StartMode.ATL_HX4_DCR)
                {
                    return false;
                }
                byte uType = (byte)fix.FixtureID;
                // DevGroup stays "--" when no resource entry exists for the fixture, and outside
                // debug mode that value is passed to the service as is.
                string DevGroup = @"--";
                if (_config.DictDevResource != null && _config.DictDevResource.ContainsKey(fix.FixtureID))
                {
                    DevGroup = _config.DictDevResource[uType];
                }
                DCRService dcrService = new DCRService();
                TrayInfoResponse tray;
                // Debug mode fakes a successful reply with operation FORMN3 instead of calling the
                // service.
                if (_config.DebugMode)
                {
                    SendTip(fix.FixtureID, Log.Leaver.PLC0, string.Format(string.Format("调试模式，模拟获取托盘信息接口调用:{0}", fix.DicPlcStatus[Common.PlcStatus.type.PLCStatus115]), DevGroup));
                    tray = new TrayInfoResponse();
                    tray.Status = new WebReference_HX4DCR.Status();
                    tray.TrayInfoResult = new TrayInfoResult();
                    tray.TrayInfoResult.Operation = "FORMN3";
                    tray.Status.Code = 0;
                    tray.Status.Message = "";
                }
                else
                {
                    // A blank WCSServer keeps the service proxy's default Url.
                    if (!string.IsNullOrWhiteSpace(_config.WCSServer))
                    {
                        dcrService.Url = _config.WCSServer;
                    }
                    // Sends the device group, the scanned tray code and the current value of PLC
                    // status 115.
                    tray = dcrService.DCRGetCurrentTrayInfo(DevGroup, fix.TrayCode, fix.DicPlcStatus[PlcStatus.type.PLCStatus115], true);
                }
                // Only status code 0 counts as success. Any other code is logged with its message,
                // and nothing is stored.
                if (tray.Status.Code == 0)
                {
                    LogDplHit(fix.FixtureID, Log.Leaver.Thread0, string.Format(Common.Resource.Resource1.DCRGetCurrentTrayInfo, tray.Status.Code));
                }
                else
                {
                    LogDplHit(fix.FixtureID, Log.Leaver.Main, string.Format(Common.Resource.Resource2.DCRGetCurrentTrayInfoFail, tray.Status.Code, tray.Status.Message));
                    return false;
                }
                fix.MesOperation = tray.TrayInfoResult.Operation;
                // The ini key carries the fixture ID, e.g. MesOperation2 for fixture 2.
                WriteIni(string.Format("MesOperation{0}", fix.FixtureID), tray.TrayInfoResult.Operation);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunNoticeWCSOutputTray: {0}", ex.ToString()));
                return false;
            }
        }

        // 扫码
        public void RunTriggerScanCode(object fixStatus)
        {
            // The fixture arrives as object and is cast with as. Its formation-name list and test
            // index are reset first, even when no request is pending, so every call starts a new
            // tray's name collection for WriteFinsh.
            try
            {

                FixtureStatus fix = fixStatus as FixtureStatus;
                fix.ListAllFormName = new List<string>();
                fix.TrayTestIndex = 0;
                bool bConnect = false;
                // Only a value of 1 in PLC status 185 is a request. A missing key does nothing,
                // and any other value just logs that there is no request.
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.PLCStatus185))
                {
                    if (1 == fix.DicPlcStatus[PlcStatus.type.PLCStatus185])
                    {
                        // The request bit is reset to 0 before scanning. If that write fails, no
                        // scan is attempted.
                        if (!WritePLCData(PlcStatus.type.PLCStatus185, 0))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Main, "扫码请求PLC置位失败");
                            return;
                        }
                        SendTip(fix.FixtureID, Log.Leaver.Thread0, "扫码请求PLC置位成功");
                        if (!_config.DebugMode)
                        {
                            // Makes up to ScanCount attempts; on success it writes 1 to status 186
                            // and fetches tray info without checking that result. If every attempt
                            // fails, only the last one writes 186: 0 when the scanner could not be
                            // reached, 2 when it was connected but the read failed or timed out.
                            // Example: with ScanCount 3 and three ERROR replies, 186 becomes 2
                            // after the third attempt. A ScanCount of 0 or less writes nothing to
                            // 186.
                            for (int i = 0; i < _config.ScanCount; i++)
                            {
                                if (GetTrayCodeFromCodeScanner(fix, out bConnect))
                                {
                                    this.WritePLCData(PlcStatus.type.PLCStatus186, 1);
                                    fix.TriggerScanCodeSuccess = true;
                                    GetTaryInfo(fix);
                                    break;
                                }
                                else
                                {
                                    if (i == _config.ScanCount - 1)
                                    {
                                        if (!bConnect)
                                        {
                                            this.WritePLCData(PlcStatus.type.PLCStatus186, 0);
                                        }
                                        else
                                        {
                                            this.WritePLCData(PlcStatus.type.PLCStatus186, 2);
                                        }
                                    }
                                }
                                // Clearing the buffer after each attempt makes the next attempt
                                // wait for a fresh reply instead of reusing the old one.
                                m_recvData_PLC = string.Empty;
                            }
                        }
                        else
                        {
                            // In debug mode tray info is requested before TrayCode is set to the
                            // simulated code; GetTaryInfo's debug branch does not read TrayCode.
                            GetTaryInfo(fix);
                            SendTip(fix.FixtureID, Log.Leaver.Thread0, "模拟扫码结果为：E00001");
                            fix.TrayCode = "E00001";
                            fix.TriggerScanCodeSuccess = true;
                            this.WritePLCData(PlcStatus.type.PLCStatus186, 1);
                        }
                        m_recvData_PLC = string.Empty;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Thread0, "无扫码请求");
                    }

                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunTriggerScanCode: {0}", ex.ToString()));
            }
        }


        // 等待换仓完成
        private void RunWaitBedReady(object fixStatus)
        {
            try
            {
                // When the PLC request flag is 1, reads the tray type, then the channel barcode
                // numbers, then picks barcodes from ListAllBarcode by those 1-based numbers.
                // Example: numbers 3, 1, 4 with four barcodes give ListBarcode = barcode 3,
                // barcode 1, barcode 4. Any failure returns before ListBarcode or
                // WaitBedReadySuccess is set.
                FixtureStatus fix = fixStatus as FixtureStatus;
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                // A missing RequestFlag key, or any value other than 1, leaves the fixture
                // untouched.
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.RequestFlag) && (1 == fix.DicPlcStatus[PlcStatus.type.RequestFlag]))
                {

                    if (!GetTrayType(fix))
                    {
                        return;
                    }
                    List<int> listBarNo = new List<int>();
                    if (!GetChlBarNo(fix, ref listBarNo))
                    {
                        return;
                    }
                    foreach (var t in listBarNo)
                    {
                        if (fix.ListAllBarcode == null || 0 == fix.ListAllBarcode.Count)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Main, "条码为空请重新获取条码");
                            return;
                        }
                        // A number larger than the barcode count stops the whole mapping, e.g.
                        // number 5 with four barcodes.
                        if (fix.ListAllBarcode.Count < t)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Main, "获取通道对应电芯编号超过电芯数量");
                            return;
                        }
                        // Channel numbers are 1-based, hence t - 1.
                        listBarcode.Add(fix.ListAllBarcode[t - 1]);
                    }
                    fix.ListBarcode = listBarcode;
                    // Set only after every channel number has been mapped to a barcode.
                    fix.WaitBedReadySuccess = true;

                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunWaitBedReady: {0}", ex.ToString()));
            }
        }


        // 获取托盘类型
        private bool GetTrayType(FixtureStatus fix)
        {
            // Maps PLC TrayType values 1 to 4 onto types A to D in fix.HX4TrayType, which
            // GetChlBarNo reads next. A missing key or any other value reports a tip and returns
            // false, leaving the previous type in place.
            try
            {
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.TrayType))
                {
                    if (1 == fix.DicPlcStatus[PlcStatus.type.TrayType])
                    {
                        fix.HX4TrayType = FixtureStatus.eTrayType.AType;
                    }
                    else if (2 == fix.DicPlcStatus[PlcStatus.type.TrayType])
                    {
                        fix.HX4TrayType = FixtureStatus.eTrayType.BType;
                    }
                    else if (3 == fix.DicPlcStatus[PlcStatus.type.TrayType])
                    {
                        fix.HX4TrayType = FixtureStatus.eTrayType.CType;
                    }
                    else if (4 == fix.DicPlcStatus[PlcStatus.type.TrayType])
                    {
                        fix.HX4TrayType = FixtureStatus.eTrayType.DType;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Main, "获取托盘类型失败");
                        return false;
                    }
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Main, "PLC托盘类型状态错误");
                    return false;
                }


            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetTrayType: {0}", ex.ToString()));
            }
            return true;
        }

        // 获取通道对应电芯编号
        private bool GetChlBarNo(FixtureStatus fix, ref List<int> listChlBarNo)
        {
            // Appends channel barcode numbers to the caller's list without clearing it first. Must
            // run after GetTrayType, since the count depends on the current tray type.
            try
            {

                // All four ChlBarNo keys must exist even for a type A tray.
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.ChlBarNo1) && fix.DicPlcStatus.ContainsKey(PlcStatus.type.ChlBarNo2) && fix.DicPlcStatus.ContainsKey(PlcStatus.type.ChlBarNo3) && fix.DicPlcStatus.ContainsKey(PlcStatus.type.ChlBarNo4))
                {
                    listChlBarNo.Add((int)fix.DicPlcStatus[PlcStatus.type.ChlBarNo1]);
                    listChlBarNo.Add((int)fix.DicPlcStatus[PlcStatus.type.ChlBarNo2]);
                    listChlBarNo.Add((int)fix.DicPlcStatus[PlcStatus.type.ChlBarNo3]);
                    // Type A trays take only the first three numbers; types B, C and D also take
                    // the fourth.
                    if (fix.HX4TrayType != FixtureStatus.eTrayType.AType)
                    {
                        listChlBarNo.Add((int)fix.DicPlcStatus[PlcStatus.type.ChlBarNo4]);
                    }
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Main, "PLC通道条码编号状态错误");
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetChlBarNo: {0}", ex.ToString()));
            }
            return true;
        }
        //获取条码通过化成区
        private bool GetPermitStartBarcodeHX4_DCR(FixtureStatus fix)
        {
            // Prepares barcodes and drops channels that must not start. Each configured channel is
            // matched by its position i to ListBarcode[i]. DeleteBarcode is called for a channel
            // that is locked in the device lock file, appears in the fixture's locked channel
            // numbers, has no barcode at its position, or has a blank barcode while
            // BarcodeCntDetect is on.
            try
            {
                // A non-empty list, such as one built by RunWaitBedReady, is used as is; only an
                // empty list triggers the file load.
                if (0 == fix.ListBarcode.Count)
                {
                    List<Common.BarcodeDefine> listBarcode = new List<Common.BarcodeDefine>();
                    // The Excel type is Fixture plus the ID, e.g. Fixture3. The path is
                    // DefaultFormPath and FormationName joined by plain concatenation.
                    string excelType = @"Fixture" + fix.FixtureID;
                    string formPath = DefaultFormPath + fix.FormationName;
                    listBarcode = Common.BarcodeFile.LoadBarcode(
                            Common.SystemSet.BarcodeFileType.Excel, formPath, excelType,
                            (int)this.BarcodeCountEachUnit, false);
                    fix.ListBarcode = listBarcode;
                }
                byte devMin = 0;
                // devMin is this fixture's device ID offset. With devices per fixture it is
                // (FixtureID - 1) * DevCountEachFixture, e.g. fixture 3 with 2 devices each gives
                // 4. When fixtures share a device it is (FixtureID - 1) / FixCountEachDev + 1 in
                // integer division, e.g. fixture 5 with 2 fixtures per device gives 3. The byte
                // cast wraps results above 255.
                if (_config.OneZwjSomeFix == false)
                {
                    devMin = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
                }
                else
                {
                    devMin = (byte)(((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                }
                List<FixtureConfig> listChlConfig = _config.GetChlConfig(fix.FixtureID - 1);//获取存储信息文件中对应夹具的配置信息 ChlUnitMapper文件
                // Position i in this config list is the same position used in ListBarcode and in
                // the locked channel numbers.
                for (int i = 0; i < listChlConfig.Count; ++i)
                {
                    var chlConfig = listChlConfig[i];
                    // The device key is DevID plus the offset, e.g. DevID 1 with devMin 4 gives 5.
                    // A new key gets an empty list so later code can use the entry.
                    ushort id = (byte)(chlConfig.DevID + devMin);
                    if (!fix.DicBarcode.ContainsKey(id))
                    {
                        fix.DicBarcode[id] = new List<Common.BarcodeDefine>();
                    }

                    var dicLoaclLockChl = Common.ChlLock.LoadLockedDic(_client.SvrIP, (byte)DeviceType, id);
                    // The lock dictionary is keyed by unit and channel packed into one 32-bit
                    // value. A channel is skipped only when its entry's first item is true.
                    var unitId = Common.ValueValidate.MakeUint32((ushort)chlConfig.UnitID, (ushort)chlConfig.ChlID);
                    if (dicLoaclLockChl.ContainsKey(unitId) && dicLoaclLockChl[unitId].Item1)
                    {
                        DeleteBarcode(fix, chlConfig);
                        continue;
                    }
                    // Locked channel numbers are loaded on first need and reused while the
                    // dictionary is not empty.
                    if (fix.DictLockChlNo.Count == 0)
                    {
                        GetLockChlNo(fix);
                    }
                    // Find returns the matching number, or 0 when absent. Since i + 1 is at least
                    // 1, a result above 0 means this 1-based channel position is in the fixture's
                    // locked list.
                    if (fix.DictLockChlNo[fix.FixtureID - 1].Find(T => T.Equals(i + 1)) > 0)
                    {
                        DeleteBarcode(fix, chlConfig);
                        continue;
                    }
                    // Reached only for channels that are not locked; an empty barcode list at this
                    // point fails the whole call.
                    if (0 == fix.ListBarcode.Count)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Main, Common.Resource.Resource.TherrPT0Send6);
                        return false;
                    }
                    // A channel with no barcode at its position is dropped, e.g. the fifth channel
                    // when only four barcodes were loaded.
                    if (i >= fix.ListBarcode.Count)
                    {
                        DeleteBarcode(fix, chlConfig);
                        continue;
                    }
                    // A blank barcode drops the channel only when BarcodeCntDetect is on;
                    // otherwise the channel keeps its blank barcode.
                    if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode) && _config.BarcodeCntDetect)
                    {
                        DeleteBarcode(fix, chlConfig);
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetPermitStartBarcodeHX4_DCR: {0}", ex.ToString()));
                return false;
            }
            return true;
        }

        // 化成区清除请求状态和1F
        public bool ClearReq(FixtureStatus fix)
        {
            // Resets the PLC request after a formation step, differently per start mode. In
            // ATL_HX4 it clears RequestFlag and sets PLCStatus200 to 1 through SetPlcStatusValue.
            // In ATL_HX4_DCR it writes 0 to RequestFlag through WritePLCData and returns true
            // whether or not the write succeeded. Other modes return false with no writes.
            try
            {


                // HX4系统清除化成中信号
                if (StartModee == Common.SystemSet.StartMode.ATL_HX4)
                {
                    if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.RequestFlag))
                    {
                        if (!SetPlcStatusValue(fix, PlcStatus.type.RequestFlag, "0"))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Main, Common.Resource.Resource.ClearRequestFailed);
                        }
                        else
                        {
                            LogFile.LogHit("清除流程请求信号!");
                        }
                    }

                    //ACT化成区发完成信号
                    if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.PLCStatus200))
                    {
                        if (!SetPlcStatusValue(fix, PlcStatus.type.PLCStatus200, "1"))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Main, "设置化成中信号失败!");
                        }
                        else
                        {
                            LogFile.LogHit("设置化成中信号!");
                        }
                    }
                }
                //DCR系统清除请求信号
                if (StartModee != Common.SystemSet.StartMode.ATL_HX4_DCR)
                {
                    return false;
                }
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.RequestFlag))
                {
                    if (WritePLCData(PlcStatus.type.RequestFlag, 0))
                    {
                        LogFile.LogHit("写入请求信号成功");
                    }
                    else
                    {
                        LogFile.LogHit("写入请求信号失败");

                    }
                }


            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ClearReq: {0}", ex.ToString()));
            }
            return true;
        }

        /// <summary>
        /// 判断下料机是否去取托盘
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>

        //HX4 获取下料机是否取走托盘
        public bool GetDplGetTray(FixtureStatus fix)
        {
            try
            {
                // 获取状态115，对比2 等于TRUE 
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.PLCStatus115))
                {
                    if (2 == fix.DicPlcStatus[PlcStatus.type.PLCStatus115])
                    {
                        return true;
                    }
                    else return false;
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Main, "PLC通道条码编号状态错误");
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetDplGetTray: {0}", ex.ToString()));
            }
            return true;
        }


        // 保存化成名
        public void WriteFinsh(FixtureStatus fix)
        {
            // Appends the current formation name to fix.ListAllFormName and writes the whole list,
            // comma-joined, to the ini key AllFormName plus the fixture ID; e.g. names F1 and F2
            // give "F1,F2". HX4_DCR_fnExportData later walks this list and empties the ini key
            // after a full export. The list is created by RunTriggerScanCode; if it is null, the
            // exception is only logged.
            try
            {
                string allFormName = string.Empty;
                fix.ListAllFormName.Add(fix.FormationName);
                allFormName = string.Join(",", fix.ListAllFormName.ToArray());
                this.WriteIni(string.Format("AllFormName{0}", fix.FixtureID), allFormName);
                SendTip(fix.FixtureID, Log.Leaver.Thread0, string.Format("保存化成名{0}", allFormName));
                LogFile.LogHit(string.Format("保存化成名:{0}", fix.FormationName));
                // The completion bit is written only when the fixture's PLC map has status 17;
                // otherwise only a log line is written.
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.PLCStatus17))
                {
                    if (WritePLCData(PlcStatus.type.PLCStatus17, 1))
                    {
                        LogFile.LogHit("写入完成信号成功");
                    }
                    else
                    {
                        LogFile.LogHit("写入完成信号失败");
                    }
                }
                else
                {
                    LogFile.LogHit("PLC位置错误，无完成信号");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("WriteFinsh: {0}", ex.ToString()));
            }
        }


        /// <summary>
        /// 开启扫码枪接收
        /// </summary>
        public void StartScancode()
        {
            // Each call adds another subscription, so calling it twice makes each handler run
            // twice per event.
            tcpClient_for_PLC.ConnectMsg += new ElnoVio.TCPClient.DelegateMsg(ConnectCallBack_for_PLC);
            tcpClient_for_PLC.ReceiveMsg += new ElnoVio.TCPClient.DelegateMsg(ReceiveCallBack_for_PLC);

            tcpClient_for_WCS.ConnectMsg += new ElnoVio.TCPClient.DelegateMsg(ConnectCallBack_for_WCS);
            tcpClient_for_WCS.ReceiveMsg += new ElnoVio.TCPClient.DelegateMsg(ReceiveCallBack_for_WCS);
        }


        /// <summary>
        /// 关闭扫码枪接收
        /// </summary>
        public void StopScancode()
        {
            string recvData;
            // Sends LOFF with a carriage return before closing, then empties the reply buffer so a
            // later scan cannot read an old reply.
            tcpClient_for_PLC.Send("LOFF" + "\r", out recvData);
            tcpClient_for_PLC.Close(true);
            m_recvData_PLC = string.Empty;
        }
        //扫码枪连接回复
        private void ConnectCallBack_for_PLC(string msg)
        {
            try
            {
                // Only shows the scanner's connection state as a tip on fixture 1.
                if (tcpClient_for_PLC.IsConnected)
                {
                    msg = "连接";
                    SendTip(1, Log.Leaver.Thread0, "扫码枪连接");
                }
                else
                {
                    msg = "断开";
                    SendTip(1, Log.Leaver.Main, "扫码枪断开");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ConnectCallBack_for_PLC: {0}", ex.ToString()));
            }
        }
        //扫码枪接收回复
        private void ReceiveCallBack_for_PLC(string msg)
        {
            try
            {
                if (tcpClient_for_PLC.IsConnected)
                {
                    // The latest reply replaces any earlier one in m_recvData_PLC, which
                    // GetTrayCodeFromCodeScanner polls until it is non-blank.
                    m_recvData_PLC = msg;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ReceiveCallBack_for_PLC: {0}", ex.ToString()));
            }
        }
        //错误
        private void ErrorCallBack_for_PLC(string msg)
        {
            try
            {
                // Reports the error on fixture 1, and only while the scanner connection is up.
                if (tcpClient_for_PLC.IsConnected)
                {
                    SendTip(1, Log.Leaver.Main, string.Format("错误信息{0}", msg));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ErrorCallBack_for_PLC: {0}", ex.ToString()));
            }
        }


        //WCS连接回复
        private void ConnectCallBack_for_WCS(string msg)
        {
            try
            {
                if (tcpClient_for_WCS.IsConnected)
                {
                    msg = "连接";
                }
                else
                {
                    msg = "断开";
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ConnectCallBack_for_WCS: {0}", ex.ToString()));
            }
        }
        //WCS接收回复
        private void ReceiveCallBack_for_WCS(string msg)
        {
            try
            {
                if (tcpClient_for_WCS.IsConnected)
                {
                    //do nothing
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ReceiveCallBack_for_WCS: {0}", ex.ToString()));
            }
        }
        //错误
        private void ErrorCallBack_for_WCS(string msg)
        {
            try
            {
                // Reports the error on fixture 1, and only while the WCS connection is up.
                if (tcpClient_for_WCS.IsConnected)
                {
                    SendTip(1, Log.Leaver.Main, string.Format("错误信息{0}", msg));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ErrorCallBack_for_WCS: {0}", ex.ToString()));
            }
        }


        // 扫码枪初始化连接
        private void CodeScannerConnect()
        {
            // Closes any existing scanner socket, reconnects to the configured address, and waits
            // one second before the caller checks IsConnected.
            string strIP = _config.CodeScannerIP;
            int iPort = _config.CodeScannerPort;
            tcpClient_for_PLC.Close(true);
            string recvData;
            tcpClient_for_PLC.Connect(strIP, iPort, out recvData);
            System.Threading.Thread.Sleep(1000);
        }


        // 扫码枪 扫码
        private bool GetTrayCodeFromCodeScanner(FixtureStatus fix, out bool isConnect)
        {
            // Triggers one read with LON and polls m_recvData_PLC, with no sleep between checks,
            // until a reply arrives, the link drops, or two minutes pass. The buffer must be empty
            // on entry; otherwise the old value is taken as the reply at once. isConnect is false
            // only when the scanner could not be reached or dropped during the wait. An ERROR
            // reply or a timeout returns false with isConnect true.
            DateTime beginT = DateTime.Now;
            if (!tcpClient_for_PLC.IsConnected)
            {
                CodeScannerConnect();
            }
            if (tcpClient_for_PLC.IsConnected)
            {
                isConnect = true;
                string recvData = string.Empty;
                // The reply placed in recvData is ignored; the scan result arrives through
                // ReceiveCallBack_for_PLC.
                tcpClient_for_PLC.Send("LON" + "\r", out recvData);
                LogFile.LogHit("向扫码枪发送命令:LON\r");
                while (true)
                {
                    if (!string.IsNullOrWhiteSpace(m_recvData_PLC))
                    {
                        // Any reply containing ERROR is a failed read.
                        if (m_recvData_PLC.Contains("ERROR"))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Main, string.Format("扫码枪扫码结果: {0}", m_recvData_PLC));
                            return false;
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(m_recvData_PLC))
                            {
                                // The tray code is the text before the first carriage return. A
                                // reply without "\r" is taken whole.
                                int crIndex = m_recvData_PLC.IndexOf("\r");
                                fix.TrayCode = crIndex >= 0 ? m_recvData_PLC.Substring(0, crIndex) : m_recvData_PLC;
                            }
                            SendTip(fix.FixtureID, Log.Leaver.Thread0, string.Format("扫码枪扫码结果: {0}", m_recvData_PLC));
                            return true;
                        }
                    }
                    // The link is checked on every pass, so a disconnect ends the wait at once.
                    if (!tcpClient_for_PLC.IsConnected)
                    {
                        isConnect = false;
                        SendTip(fix.FixtureID, Log.Leaver.Main, "扫码枪连接断开");
                        return false;
                    }
                    // The timeout counts from method entry, so it includes the reconnect pause.
                    if (((TimeSpan)(DateTime.Now - beginT)).TotalMinutes > 2)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Main, "扫码超时");
                        return false;
                    }
                }

            }
            else
            {
                isConnect = false;
                SendTip(fix.FixtureID, Log.Leaver.Main, "扫码连接失败");
                return false;
            }

        }

        // HX4导出数据
        public void HX4_DCR_fnExportData(FixtureStatus fix)
        {
            try
            {
                // Exports every recorded formation name, then reports the collected alarms to WCS
                // and empties the saved list in the ini file. IsLastData is set before the last
                // name is processed. In ATL_HX4_DCR mode this makes HX4_ExportData run its backup
                // and DCR result steps only for that final name, while earlier names stop after
                // base data.
                List<Params> listParams = new List<Params>();
                DateTime time;
                time = new DateTime();
                time = DateTime.Now;
                int year = time.Year;
                int month = time.Month;
                int day = time.Day;
                int hour = time.Hour;
                int min = time.Minute;
                int sec = time.Second;
                // strTime becomes a 14-digit stamp: four-digit year, then two-digit month, day,
                // hour, minute and second. It is kept in the instance field until a complete
                // export resets it below.
                strTime = string.Format("{0}{1:00}{2:00}{3:00}{4:00}{5:00}", year, month, day, hour, min, sec);
                if (fix.ListAllFormName == null || fix.ListAllFormName.Count == 0)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Main, "导出数据化成名为空，不进行数据导出");
                    return;
                }
                for (int i = 0; i < fix.ListAllFormName.Count; i++)
                {
                    // The flag is set even when the last name is "0"; that name is then skipped
                    // like any other "0".
                    if (i == fix.ListAllFormName.Count - 1)
                    {
                        IsLastData = true;
                    }
                    if (fix.ListAllFormName[i] == "0")
                    {
                        continue;
                    }

                    fix.QueryFormationName = fix.ListAllFormName[i];
                    HistoryData(fix);
                    // A failed export stops the loop and resets IsLastData. It leaves the ini list
                    // and strTime as they are, and sends nothing to WCS.
                    if (!HX4_ExportData(fix))
                    {
                        IsLastData = false;
                        return;
                    }
                    // Alarm entries from every exported name accumulate in the same listParams.
                    GetOutputToWCSInfo(fix, ref listParams);
                }
                // The saved name list is cleared and strTime is reset only after every name has
                // exported, so the next tray starts from an empty state.
                fix.Exported = true;
                if (fix.Exported)
                {
                    // WCS receives one message holding all names' alarm entries, or none when the
                    // list stayed empty.
                    SendDeviceStatusToWCS(listParams);
                    this.WriteIni(string.Format("AllFormName{0}", fix.FixtureID), "");
                    strTime = "";
                    IsLastData = false;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("HX4_DCR_fnExportData: {0}", ex.ToString()));
            }
        }

        // 获取下料信息报警信息
        public void GetOutputToWCSInfo(FixtureStatus fix, ref List<Params> listParams)
        {
            // For each configured channel that passes EliminationNoStartChl, reads its status and
            // error code and adds an alarm entry through GetAlarmChannel. The first failure to
            // read a status or find the channel ends the method. Entries already added stay in
            // listParams, and the caller still sends them. errCode starts at 100 and is passed by
            // ref.
            try
            {
                List<FixtureConfig> listConfig = this.GetlistFixtureConfig(fix.FixtureID - 1);
                int errCode = 100;
                foreach (var config in listConfig)
                {
                    if (!EliminationNoStartChl(fix, config))
                    {
                        continue;
                    }
                    uint testID = GetTestID(fix, config);
                    if (!GetChannelStatus(fix, config, testID, ref errCode))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Main, Common.Resource.Resource.Export0Send26);
                        return;
                    }

                    var ch = LookForChl(fix.FixtureID, config, false);
                    if (null == ch)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Main, string.Format(Common.Resource.Resource1.Export1Send11, config.Remark));
                        return;
                    }
                    GetAlarmChannel(ch, errCode, ref listParams);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetOutputToWCSInfo:{0}", ex.ToString()));
            }
        }

        private bool HX4_ExportData(FixtureStatus fix)
        {
            try
            {
                // listFixtureConfig is an instance field, overwritten here with this fixture's
                // configs for zero-based index FixtureID - 1.
                listFixtureConfig = this.GetlistFixtureConfig(fix.FixtureID - 1);
                if (!CheckFormationName(fix))
                {
                    return false;
                }
                // Applies when fixtures share a device, the mode is not SAIC, and not every
                // channel has written its test note. A debug fixture stops. An LY3Pt project stops
                // unless fix.Errorr holds the Thread0Send48 text. All other cases log a forced
                // export and continue.
                if (_config.OneZwjSomeFix && (StartModee != SystemSet.StartMode.SAIC)
                  && !CheckSingleFixAllChlWriteTestNote(fix, listFixtureConfig))
                {
                    if (fix.Modee == FixtureStatus.Mode.debug)
                    {
                        return false;
                    }
                    else if (SystemSet.IsLY3PtProj(StartModee) && fix.Errorr != Common.Resource.Resource.Thread0Send48)
                    {
                        LogFile.LogErr(string.Format("夹具{0} 导出数据未超时，不能强制导出数据", fix.FixtureID));
                        return false;
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
                    }
                }
                if (!CheckFinsh(fix, listFixtureConfig))
                {
                    return false;
                }
                CreateTestNameDir(fix);
                if (!ExportEachChlDBFData(listFixtureConfig, fix))
                {
                    return false;
                }
                if (!BackUpToCDisc(listFixtureConfig, fix))
                {
                    return false;
                }
                SendTip(fix.FixtureID, Log.Leaver.Thread0, Common.Resource.Resource.Export0Send6);
                // lock(this) serializes the schedule and cell-name table export with other code
                // locking this instance, such as the DBF saves below.
                lock (this)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Thread0, Common.Resource.Resource.Export0Send7);
                    CompressCellNameAndSchedule(fix);
                    // Failures in this and the later table, DBF and DCR steps stop the export and
                    // raise ExportErrCnt only for a debug-mode fixture; otherwise the chain
                    // continues.
                    if (!ExportScheduleTable(fix))
                    {
                        if (fix.Modee == FixtureStatus.Mode.debug)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Main, Common.Resource.Resource.Export0Send8);
                            fix.ExportErrCnt++;
                            return false;
                        }
                    }
                    if (!ExportCellNameTable(fix))
                    {
                        if (fix.Modee == FixtureStatus.Mode.debug)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Main, Common.Resource.Resource.Export0Send9);
                            fix.ExportErrCnt++;
                            return false;
                        }
                    }
                }
                if (!ExportBaseData(fix))
                {
                    return false;
                }
                // In ATL_HX4_DCR mode every name except the last returns success here, so the
                // steps below run once per tray.
                if ((StartModee == SystemSet.StartMode.ATL_HX4_DCR) && !IsLastData)
                {
                    return true;
                }

                BackupData_E(fix);
                ChannelState(fix, StartModee);

                // By operator precedence this reads as (BIS project and not FTW) or calibration or
                // SAIC.
                if (SystemSet.IsBisProj(StartModee) && !SystemSet.IsFTW(StartModee) || StartModee == SystemSet.StartMode.ATL_Calibration || StartModee == SystemSet.StartMode.SAIC)
                {
                    lock (this)
                    {
                        if (!SaveCellNameTableToDBF())
                        {
                            if (fix.Modee == FixtureStatus.Mode.debug)
                            {
                                SendTip(fix.FixtureID, Log.Leaver.Main, Common.Resource.Resource.Export0Send9);
                                fix.ExportErrCnt++;
                                return false;
                            }
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Thread0, string.Format(
                                Common.Resource.Resource.Export0Send10));
                        }
                        if (!SaveScheduleTableToDBF())
                        {
                            if (fix.Modee == FixtureStatus.Mode.debug)
                            {
                                SendTip(fix.FixtureID, Log.Leaver.Main, Common.Resource.Resource.Export0Send8);
                                fix.ExportErrCnt++;
                                return false;
                            }
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Thread0, string.Format(
                                Common.Resource.Resource.Export0Send11));
                        }
                    }

                }
                // CalcDcrResultAndBackUpData fills listDcrRst, which is then posted. A failed
                // calculation outside debug mode still posts whatever the list holds.
                List<DcrCalcResult> listDcrRst = new List<DcrCalcResult>();
                SendTip(fix.FixtureID, Log.Leaver.Thread0, Common.Resource.Resource.Export0Send12);
                if (!CalcDcrResultAndBackUpData(listDcrRst, fix))
                {
                    if (fix.Modee == FixtureStatus.Mode.debug)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Main, Common.Resource.Resource.Export0Send13);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }

                if (!PostDcrTestResult(listDcrRst, fix))
                {
                    if (fix.Modee == FixtureStatus.Mode.debug)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Main, Common.Resource.Resource.Export0Send14);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }

                SendTip(fix.FixtureID, Log.Leaver.Thread0, Common.Resource.Resource.Export0Send15);
                BackupBaseData_C(fix);

                // Share backup and the ExportErrCnt reset happen only while progress is one of the
                // three export states. Each recorded name's folder under DefaultFormPath is copied
                // to BackupSharePath under the same name when a share path is set.
                if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                {
                    foreach (var formNameSingle in fix.ListAllFormName)
                    {
                        string backFormPath = DefaultFormPath + formNameSingle;
                        if (!string.IsNullOrWhiteSpace(_config.BackupSharePath))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Thread0, Common.Resource.Resource.Export0Send19);
                            string formPath = Path.Combine(_config.BackupSharePath, formNameSingle);
                            BackAllData(backFormPath, formPath);
                        }
                    }
                    SendTip(fix.FixtureID, Log.Leaver.Thread0, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Main, string.Format(Common.Resource.Resource1.Export1Send3,
                    FixtureStatus.Text(fix.Progres)));
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes the fixture's error text, is shown as a tip, and counts as
                // one more export error.
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Log.Leaver.Main, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                fix.ExportErrCnt++;
                return false;
            }
            return true;
        }


        // 通知WCS出盘
        private bool CheckNoticeWCSOutputTray(FixtureStatus fix, ref bool bChanged)
        {
            // Returns true whenever progress is NoticeWCSOutputTray, in any mode, and false
            // otherwise. In ATL_HX4_DCR mode the fixture moves to Free once OutputTraySuccess is
            // set, and only then is bChanged set to true; it is never set back to false here.
            if (fix.Progres == FixtureStatus.Progress.NoticeWCSOutputTray)
            {
                if (StartModee == SystemSet.StartMode.ATL_HX4_DCR)
                {
                    if (fix.OutputTraySuccess)
                    {
                        this.SaveProgress(fix, FixtureStatus.Progress.Free, false);
                        bChanged = true;
                    }
                }
                return true;
            }
            return false;
        }
    }
}
