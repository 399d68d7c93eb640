/*
 * Brings the devices seen by each network client online for calibration. It can first point listed
 * devices that are not seen at this machine's server IP. It starts background pings of the
 * configured temperature-instrument and multimeter IPs, then sends each eligible device through
 * work-state and occupancy queries. Each of that device's boxes then goes through connect,
 * basic-info and type-specific detail queries. Shared state is the calibration config: ping
 * results go into its listOKTempIP and listOKMultIP, and findSerialNumber writes saved serial
 * records onto matching boxes. Most failures are logged through actLogEvent and the run moves on
 * rather than throwing.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.ConfigSerializer;
using Common.Resource;
using static Common.Unit;
using DorveMex.Methods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using ZwjList;
using Network;

namespace DorveMex.BLL
{
    public class CaliOnline
    {
        /// <summary>
        /// The same client list is handed to CaliFunction in the constructor and is searched again
        /// in Online_Dev to pick a client by server IP.
        /// </summary>
        List<Network.Client> _listClient;
        CaliFunction _caliFunction;
        MServerIP _mServerIP;
        /// <summary>
        /// Set true at the start of StartOnline_AllDev and cleared in its finally block, so it
        /// reads true only while a run is in progress, unless a caller overwrites it through the
        /// public setter.
        /// </summary>
        bool _bOnlineState;
        public bool bOnlineState
        {
            get
            {
                return _bOnlineState;
            }
            set
            {
                _bOnlineState = value;
            }
        }
        Common.Cail.CaliSystemConfig _configCali;
        /// <summary>
        /// Receives both progress and error text from LogHit and LogErr; when it is null, nothing
        /// from this class reaches the caller.
        /// </summary>
        public Action<string> actLogEvent;
        /// <summary>
        /// Invoked at most once per client per run, and only when at least one server-IP change was
        /// attempted for that client.
        /// </summary>
        public Action<string> actMessageBox;
        /// <summary>
        /// The CaliFunction instance works over the same client list as this class, and MServerIP
        /// gets a 1000 ms timeout with its log output routed through LogHit.
        /// </summary>
        public CaliOnline(List<Network.Client> listClient, Common.Cail.CaliSystemConfig configCali)
		{
			this._listClient = listClient;
			this._configCali = configCali;
			this._caliFunction = new CaliFunction(this._listClient, -1);
			this._mServerIP = new MServerIP();
			this._mServerIP.millisecondsTimeout = 1000;
			this._mServerIP.actLog += this.LogHit;
		}
        void LogHit(string str)
        {
            if (actLogEvent != null)
            {
                actLogEvent(str);
            }
        }
        /// <summary>
        /// Behaves exactly like LogHit; both forward to actLogEvent, so the caller cannot tell
        /// errors from progress messages by the channel.
        /// </summary>
        void LogErr(string str)
        {
            if (actLogEvent != null)
            {
                actLogEvent(str);
            }
        }

        /// <summary>
        /// Timeout in milliseconds, shared by the background ping in IsPingIpOK and the blocking
        /// ping in PingPeripheral.
        /// </summary>
        const int nPintTimeout = 500;
        /// <summary>
        /// Returns at once; the ping runs on a background delegate invocation and a successful
        /// reply is appended to the matching OK list from the callback. Any exception from Ping
        /// counts as failure. Unlike PingPeripheral, it adds without a Contains check, so an IP
        /// listed twice in the config can appear twice in the OK list.
        /// </summary>
        private void IsPingIpOK(string strIP, ExternalInstrumentType type)
        {
            Func<bool> actPing = delegate ()
            {
                try
                {
                    Ping ping = new Ping();
                    PingReply pr = ping.Send(strIP, nPintTimeout);
                    return pr.Status == IPStatus.Success;
                }
                catch
                {
                    return false;
                }
            };
            actPing.BeginInvoke(delegate (IAsyncResult t)
            {
                if (actPing.EndInvoke(t))
                {
                    // A successful ping for any other enum value is silently dropped.
                    if (type == ExternalInstrumentType.multimeter)
                    {
                        _configCali.listOKMultIP.Add(strIP);
                    }
                    else if (type == ExternalInstrumentType.TempInstrument)
                    {
                        _configCali.listOKTempIP.Add(strIP);
                    }
                }
            }, null);
        }

        /// <summary>
        /// Chooses which OK-IP list in the config a successful ping is recorded in.
        /// </summary>
        public enum ExternalInstrumentType
        {
            multimeter,
            TempInstrument
        }

        /// <summary>
        /// 启动上线流程
        /// </summary>
        public void StartOnline_AllDev()
        {
            // The flag is set before the try so the finally block always clears it. An exception
            // from any client stops the loop, and the remaining clients are not processed.
            _bOnlineState = true;
            try
            {
                foreach (Client client in this._listClient)
                {
                    // Only PC-typed devices are listed for each client.
                    List<Common.Device> listDev = client.LookForAllDev(Common.DevType.type.PC);
                    // Server-IP redirection runs only when both config flags are on.
                    if (this._configCali.bMSeverIP && this._configCali.bOnlySpeciZwjIP)
                    {
                        bool bExcess = false;
                        string strMessage = Common.Resource.Resource.ModifyTheSpecifiedServiceIPToThisMachine + "\r\n";
                        foreach (string strTarget in this._configCali.listZwjIP)
                        {
                            // A count of zero means this client does not currently see the listed
                            // IP, so ModifySerIp tries to point that device's server at this
                            // machine and records success or failure in the message.
                            int nCount = (from f in listDev
                                          where f.IP == strTarget
                                          select f).Count<Common.Device>();
                            if (nCount <= 0)
                            {
                                bExcess = true;
                                bool bRe = this._mServerIP.ModifySerIp(strTarget);
                                strMessage += string.Format(Resource2.DeviceIPModifyTheDesignatedServerToBeTheLocalIp, new object[]
								{
									strTarget,
									bRe ? Resource.success : Resource.failed
								}) + "\r\n";
                            }
                        }
                        if (bExcess)
                        {
                            if (this.actMessageBox != null)
                            {
                                this.actMessageBox(strMessage);
                            }
                            // The device list is fetched again after any redirect so that newly
                            // attached devices are included in the online pass below.
                            listDev = client.LookForAllDev(Common.DevType.type.PC);
                        }
                    }



                    LogHit("ping 温度仪IP");
                    // Both OK lists are cleared and then refilled asynchronously for each client.
                    // The device loop below does not wait for these pings to finish.
                    _configCali.listOKTempIP.Clear();
                    foreach (var item in _configCali.listTempIP)
                    {
                        IsPingIpOK(item, ExternalInstrumentType.TempInstrument);
                    }

                    LogHit(Resource.PingMultimeterIP);
                    _configCali.listOKMultIP.Clear();
                    foreach (var item in _configCali.listMultIP)
                    {
                        IsPingIpOK(item, ExternalInstrumentType.multimeter);
                    }

                    // Start time used to pad each client's pass to at least 500 ms; for example,
                    // if the device loop took 120 ms, the thread sleeps 380 ms.
                    DateTime dt = DateTime.Now;

                    LogHit(Resource.QueryAllDevicesOnlineStart);
                    client.RemoveCaliBoxChlInfo();
                    foreach (Common.Device item in listDev)
                    {
                        // Loopback and blank IPs are skipped, as are devices reported offline.
                        if ((item.IP == "127.0.0.1") || string.IsNullOrWhiteSpace(item.IP))
                        {
                            continue;
                        }

                        if (!item.IsOnline)
                        {
                            continue;
                        }

                        // When bOnlySpeciZwjIP is off, every remaining device is brought online;
                        // when it is on, only IPs in listZwjIP are.
                        if (!_configCali.bOnlySpeciZwjIP
                            ||
                            _configCali.listZwjIP.Contains(item.IP))
                        {
                            Online_Dev(item);
                        }
                    }

                    double dTotalMilliseconds = (DateTime.Now - dt).TotalMilliseconds;
                    if (dTotalMilliseconds < 500)
                    {
                        Thread.Sleep(500 - (int)dTotalMilliseconds);
                    }
                    LogHit(Resource.CheckAllDevicesOnline + " " + client.SvrIP);
                }
            }
            catch (Exception ew)
            {
                // Exceptions go to LogNC, not to actLogEvent, so a subscriber to actLogEvent will
                // not see them.
                LogNC.LogErr(ew.ToString());
            }
            finally
            {
                this._bOnlineState = false;
            }
        }

        /// <summary>
        /// Blocking ping: a non-success status returns false without touching the lists, and
        /// exceptions from Ping.Send are not caught here. On success the IP is added only if it is
        /// absent, so repeated calls leave one entry. The default branch is reachable only with an
        /// enum value outside the two defined members.
        /// </summary>
        public bool PingPeripheral(ExternalInstrumentType caliPeripheral, string strIP)
        {
            Ping ping = new Ping();
            PingReply pr = ping.Send(strIP, nPintTimeout);
            if (pr.Status != IPStatus.Success)
            {
                return false;
            }

            switch (caliPeripheral)
            {
                case ExternalInstrumentType.multimeter:
                    {
                        if (!_configCali.listOKMultIP.Contains(strIP))
                        {
                            _configCali.listOKMultIP.Add(strIP);
                        }
                        return true;
                    }
                case ExternalInstrumentType.TempInstrument:
                    {
                        if (!_configCali.listOKTempIP.Contains(strIP))
                        {
                            _configCali.listOKTempIP.Add(strIP);
                        }
                        return true;
                    }
                default:
                    {
                        throw new Exception(string.Format("没有这种校准外设处理"));
                    }
            }
        }

        /// <summary>
        /// 通过序列号重新组织卡件序列号
        /// </summary>
        /// <param name="listSerial"></param>
        public void findSerialNumber(List<SerialSave> listSerial)
        {
            try
            {
                // A null or empty list returns at once without querying any client.
                if (listSerial == null || listSerial.Count < 1) 
                {
                    return;
                }
                foreach (Client client in _listClient)
                {
                    List<Common.Device> listDev = client.LookForAllDev(Common.DevType.type.PC);
                    if (listDev == null)
                    {
                        // A null device list ends the whole method, so clients after this one are
                        // not visited.
                        return;
                    }
                    foreach (Common.Device item in listDev)
                    {
                        if ((item.IP == "127.0.0.1") || string.IsNullOrWhiteSpace(item.IP))
                        {
                            continue;
                        }

                        if (!_configCali.bOnlySpeciZwjIP
                            ||
                            _configCali.listZwjIP.Contains(item.IP))
                        {
                            // Only main and auxiliary boxes can receive a serial record; other box
                            // types are skipped.
                            CailBox[] arrbox = client.LookForBox(item.DevType, item.DevID).ToArray();
                            foreach (CailBox box in arrbox)
                            {
                                if (box.boxType == CailEnum.BoxType.AuxBox ||
                                    box.boxType == CailEnum.BoxType.MainBox)
                                {
                                    // The GUID bytes become uppercase hex without dashes, for
                                    // example bytes 1A 2B giving "1A-2B" and then "1A2B". The
                                    // match against serial.Guid is an exact, case-sensitive string
                                    // comparison, and the first matching record wins.
                                    string gui = BitConverter.ToString(box.UniqueGUID);
                                    gui = gui.Replace("-", "");
                                    foreach (SerialSave serial in listSerial)
                                    {
                                        if (serial.Guid == gui)
                                        {
                                            box.SerialNumber = serial.SerialNumber;
                                            box.NormalFlag = serial.Normalflag;
                                            box.AbnormalString = serial.AbnormalString;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ew)
            {
                LogNC.LogErr("CaliOnline findSerialNumber Exception:" + ew.ToString());
            }
        }
        /// <summary>
        /// Device-level queries come first: a failed work-state or occupancy query abandons the
        /// whole device. Box-level failures after that skip only that box. uiDevUid is used only in
        /// log text.
        /// </summary>
        void Online_Dev(Common.Device dev)
        {
            Common.DevType.type Type = dev.DevType;
            ushort usNumber = dev.DevID;
            uint uiDevUid = ValueValidate.MakeDevUid((byte)Type, usNumber);
            {
                //查询工作状态
                LogHit(string.Format(Resource1.StartToQueryTheWorkingStatusOfChannelEquipment, uiDevUid));
                if (_caliFunction.QueryDevWorkState(dev))
                {

                }
                else
                {
                    LogErr(string.Format(Resource1.FailedToQueryTheWorkingStatusOfTheChannelDevice, uiDevUid));
                    return;
                }
            }

            {
                //查询设备占用状态
                if (!_caliFunction.QueryDevOccupied(dev))
                {
                    LogErr(string.Format(Resource1.FailedToQueryTheOccupiedStateOfTheChannelDevice, uiDevUid));
                    return;
                }
            }

            // Boxes are looked up through the client chosen from the list by the device's own
            // SvrIP, which may differ from the client that listed the device.
            Network.Client serClient = CaliMethodsEx.ClientSelect.GetClient(this._listClient, dev.SvrIP);
            CailBox[] listBox = serClient.LookForBox(Type, usNumber).ToArray();
            //网络设备在线 开始基本查询
            foreach (CailBox box in listBox)
            {
                LogHit(string.Format(Resource1.StartGettingOnline,
                    uiDevUid));
                // A box whose connect fails gets no base-info or detail queries.
                if (!_caliFunction.GetConnect(box))
                {
                    LogErr(string.Format(Resource1.FailedToGetOnline,
                        uiDevUid));
                    continue;
                }

                {
                    LogHit(string.Format(Resource1.StartToGetBasicInformation, uiDevUid));
                    if (!_caliFunction.GetBoxBaseInfo(box))
                    {
                        LogErr(string.Format(Resource1.FailedToObtainBasicInformation, uiDevUid));
                        continue;
                    }
                }

                {
                    LogHit(string.Format(Resource1.StartToQueryDetailedDeviceData, uiDevUid));
                    QueryBoxBasicInfo_Detail(box);
                }
            }
        }

        /// <summary>
        /// 查询设备的校准段落
        /// </summary>
        /// <param name="box"></param>
        void QueryBoxBasicInfo_Detail(CailBox box)
        {
            // Box types other than these four get no detail queries.
            switch (box.boxType)
            {
                case CailEnum.BoxType.MainBox:
                    {
                        QueryMainBaseInfo_Detail(box);
                        break;
                    }
                case CailEnum.BoxType.AuxBox:
                    {
                        QueryAuxBaseInfo_Detail(box);
                        break;
                    }
                case CailEnum.BoxType.CaliTool:
                    {
                        QueryCaliToolBaseInfo_Detail(box);
                        break;
                    }
                case CailEnum.BoxType.Meter:
                    {
                        QueryMeterBaseInfo_Detail(box);
                        break;
                    }
            }
        }

        /// <summary>
        /// 查询主机段落信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        bool QueryMainBaseInfo_Detail(CailBox box)
        {
            // Each step logs its own failure and the next step still runs, so the method returns
            // true regardless. The three fixed-info queries run only for boxes whose SoftVer is at
            // least 0x1000008.
            GetBoxBaseInfo_ConfigMultimeter(box);
            GetBoxBaseInfo_Volt(box);//温度+电压基本参数
            GetBoxBaseInfo_Curr(box);//电流基本参数
            GetBoxAllRangeSegment(box);//通道段落基本参数
            GetBoxBaseInfo_CaliInfo(box);
            GetBoxBaseInfo_PeculiarFunction(box);
            if (box.SoftVer >= 0x1000008)
            {
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.wide);
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.narrow);
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.deepLevel);
            }
            return true;
        }

        /// <summary>
        /// 查询副机段落信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        bool QueryAuxBaseInfo_Detail(CailBox box)
        {
            // Compared with a main box, an auxiliary box gets a temperature query instead of the
            // multimeter configuration and no current base info. Its segments are read through the
            // auxiliary variant, and the method still always returns true.
            GetBoxBaseInfo_TemperatureValue(box);
            GetBoxBaseInfo_Volt(box);//温度+电压基本参数
            GetBoxAllRangeSegment_Aux(box);//温度+电压段落编号
            GetBoxBaseInfo_CaliInfo(box);
            GetBoxBaseInfo_PeculiarFunction(box);
            if (box.SoftVer >= 0x1000008)
            {
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.wide);
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.narrow);
                GetBoxBaseInfo_FixInf(box, CailEnum.eGetFixInfo.deepLevel);
            }
            return true;
        }

        /// <summary>
        /// 查询校准工具段落信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        bool QueryCaliToolBaseInfo_Detail(CailBox box)
        {
            // A multi-range tool is queried over every range the range counts allow; otherwise
            // only range index 0 is queried for current, resistance and voltage.
            if (BoxCalc.IsMultRangeTool(box))
            {
                GetBoxBaseInfo_Volt(box);//电压基本参数
                GetBoxBaseInfo_Curr(box);//电流基本参数
                GetBoxBaseInfo_Resis(box);//电阻基本参数
            }
            else
            {
                if (!BoxCalc.IsMultRangeTool(box))
                {
                    GetBoxBaseInfo_CurrValue(box, 0);//电流基本参数
                    GetBoxBaseInfo_ResisValue(box, 0);//电阻基本参数
                }
                GetBoxBaseInfo_VoltValue(box, 0);//电压基本参数
            }
            GetBoxBaseInfo_PeculiarFunction(box);
            return true;
        }

        /// <summary>
        /// 查询万用表段落信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        bool QueryMeterBaseInfo_Detail(CailBox box)
        {
            // A meter gets the same range and segment queries as a main box, but no calibration
            // info, special-function or fixed-info queries.
            GetBoxBaseInfo_ConfigMultimeter(box);
            GetBoxBaseInfo_Volt(box);//温度+电压基本参数
            GetBoxBaseInfo_Curr(box);//电流基本参数
            GetBoxAllRangeSegment(box);//通道段落基本参数
            return true;
        }

        /// <summary>
        /// Each single-query helper below only logs a failure and returns nothing, so callers
        /// cannot react to it.
        /// </summary>
        void GetBoxBaseInfo_TemperatureValue(CailBox box)
        {
            if (!_caliFunction.GetBoxTemperatureValue(box))
            {
                LogErr(string.Format(Resource1.FailedToObtainBasicTemperatureInformation, box.ToString()));
            }
        }

        void GetBoxBaseInfo_FixInf(CailBox box, CailEnum.eGetFixInfo InfoType)
        {
            if (!_caliFunction.GetBoxFixInfo(box, InfoType))
            {
                LogErr(string.Format(Resource2.FailedToObtainFixedInformationFixedInformation, box.ToString(), InfoType.ToString()));
            }
        }

        void GetBoxBaseInfo_ConfigMultimeter(CailBox box)
        {
            if (!_caliFunction.GetConfigMultimeterXWJInfo(box, 0, 0, 0, 0, 0))
            {
                LogErr(string.Format(Resource1.getCOnfigMultXwjFail, box.ToString())); ;
            }
        }

        void GetBoxBaseInfo_CaliInfo(CailBox box)
        {
            if (!_caliFunction.GetCaliInfo(box))
            {
                LogErr(string.Format(Resource1.FailedToObtainCalibrationInformation, box.ToString()));
            }
        }

        void GetBoxBaseInfo_PeculiarFunction(CailBox box)
        {
            //NETFUN_GetPeculiarFunction
            if (!_caliFunction.GetBoxPeculiarFunction(box))
            {
                LogErr(string.Format(Resource1.FailedToObtainSpecialFunctionOfLowerComputer, box.ToString()));
            }
        }

        /// <summary>
        /// At most five voltage ranges (indices 0 to 4) are read. For example, a VoltRangeNum of 7
        /// reads ranges 0 to 4, logs the limit once and skips the rest.
        /// </summary>
        void GetBoxBaseInfo_Volt(CailBox box)
        {
            for (byte i = 0; i < box.VoltRangeNum; i++)
            {
                if (i >= 5)
                {
                    LogErr(string.Format(Resource2.BasicVoltageInfoNumberOfEffectiveVoltageRangesExceedsTheMaximumRangeIndex, box.ToString(), 5));
                    return;
                }
                GetBoxBaseInfo_VoltValue(box, i);
            }
        }

        void GetBoxBaseInfo_VoltValue(CailBox box, byte iRangeIndex)
        {
            if (!this._caliFunction.GetBoxVoltBaseInfo(box, iRangeIndex))
            {
                LogErr(string.Format(Resource2.FailedToObtainBasicVoltageInformationMeasurementProgramNumber, box.ToString(), iRangeIndex));
            }
        }

        /// <summary>
        /// Iterates over CurrRangeNum, not a separate resistance count, with the same five-range
        /// cap.
        /// </summary>
        void GetBoxBaseInfo_Resis(CailBox box)
        {
            for (byte i = 0; i < box.CurrRangeNum; i++)
            {
                if (i >= 5)
                {
                    LogErr(string.Format(Resource2.UsedShuntValueCurrentEffectiveRangeNumberExceedsTheMaximumRangeIndexNumber, box.ToString(), 5));
                    return;
                }
                GetBoxBaseInfo_ResisValue(box, i);
            }
        }

        void GetBoxBaseInfo_ResisValue(CailBox box, byte iRangeIndex)
        {
            if (!_caliFunction.GetBoxResisValue(box, iRangeIndex))
            {
                LogErr(string.Format(Resource2.FailedToObtainTheUsedShuntValueMeasurementProgramNumber, box.ToString(), iRangeIndex));
            }
        }

        void GetBoxBaseInfo_Curr(CailBox box)
        {
            for (byte i = 0; i < box.CurrRangeNum; i++)
            {
                if (i >= 5)
                {
                    LogErr(string.Format(Resource2.BasicCurrentInfoNumberEffectiveCurrRangesExceedsIndexNumberOfMaxRange, box.ToString(), 5));
                    return;
                }
                GetBoxBaseInfo_CurrValue(box, i);
            }
        }

        /// <summary>
        /// The charge-current query always runs; the discharge-current query is skipped for
        /// calibration tools. Both failures are logged independently.
        /// </summary>
        void GetBoxBaseInfo_CurrValue(CailBox box, byte iRangeIndex)
        {
            if (!_caliFunction.GetBoxChgCurrBaseInfo(box, iRangeIndex))
            {
                LogErr(string.Format(Resource2.FailedToObtainBasicChargingCurrentInformationMeasurementProgramNumber, box.ToString(), iRangeIndex));
            }
            if (box.boxType != CailEnum.BoxType.CaliTool && !_caliFunction.GetBoxDisChgCurrBaseInfo(box, iRangeIndex))
            {
                LogErr(string.Format(Resource2.FailedToObtainBasicInformationOfDischargeCurrentMeasurementProgramNumber, box.ToString(), iRangeIndex));
            }
        }

        /// <summary>
        /// Reads temperature segments once per current range, capped at five. The channel argument
        /// is iStartChl + 1, which is LogicChannelNum - 1; for example, 8 logical channels give 6
        /// and then channel 7. With 1 logical channel, the byte cast turns -1 into 255 and the
        /// channel passed is 256.
        /// </summary>
        void GetBoxAllRangeSegment_Aux(CailBox box)
        {
            int iChlNum = box.LogicChannelNum;
            if (iChlNum <= 0)
            {
                LogErr(string.Format(Resource1.NumberOfAuxiliaryChannelCaliSegmentsNumberLowerComputerChl, box.ToString()));
                return;
            }
            byte iStartChl = (byte)(iChlNum - 2);
            for (byte i = 0; i < box.CurrRangeNum; i++)//温度
            {
                if (i >= 5)
                {
                    LogErr(string.Format(Resource2.AuxChlCaliSegmCurrEffectiveRangeExceedsMaxRangeIndexNum, box.ToString(), 5));
                    return;
                }
                GetBoxBaseInfo_Segment(box, iStartChl + 1, CailEnum.StepADType.TempWithCurrUpValue, i);
            }
        }

        /// <summary>
        /// For each current range it reads the AD and CurrUp segments, then for each voltage range
        /// the VoltUp and TempWithCurrUpValue segments, all on channel LogicChannelNum - 1. Hitting
        /// the five-range cap in the current loop returns early and skips the voltage loop
        /// entirely.
        /// </summary>
        void GetBoxAllRangeSegment(CailBox box)
        {
            int iChlNum = box.LogicChannelNum;
            if (iChlNum <= 0)
            {
                LogErr(string.Format(Resource1.CaliSegmChlsLowerComputerIs0, box.ToString()));
                return;
            }
            byte iStartChl = (byte)(iChlNum - 2);

            for (byte i = 0; i < box.CurrRangeNum; i++)//所有电流相关
            {
                if (i >= 5)
                {
                    LogErr(string.Format(Resource2.CaliSegmCurrEffectiveRangesExceedsMaxiRangeIndex, box.ToString(), 5));
                    return;
                }
                GetBoxBaseInfo_Segment(box, iStartChl + 1, CailEnum.StepADType.AD, i);//AD
                GetBoxBaseInfo_Segment(box, iStartChl + 1, CailEnum.StepADType.CurrUp, i);//电流上限//电阻故障上限
            }

            for (byte i = 0; i < box.VoltRangeNum; i++)//所有电压相关
            {
                if (i >= 5)
                {
                    LogErr(string.Format(Resource2.CaliSegmVoltEffectiveRangesExceedsMaxiRangeIndex, box.ToString(), 5));
                    return;
                }
                GetBoxBaseInfo_Segment(box, iStartChl + 1, CailEnum.StepADType.VoltUp, i);//电压上限
                GetBoxBaseInfo_Segment(box, iStartChl + 1, CailEnum.StepADType.TempWithCurrUpValue, i);//温度辅时
            }
        }

        /// <summary>
        /// Failures are logged with the step type's text and the range index; the outcome is not
        /// returned.
        /// </summary>
        void GetBoxBaseInfo_Segment(CailBox box, int ChlID, CailEnum.StepADType type, byte iRangeIndex)
        {
            if (!_caliFunction.GetBoxCaliSegment(box, ChlID, type, iRangeIndex))
            {
                LogErr(string.Format(ResourceN.CaliSegmCaliStepMeasurProgramNumber, box.ToString(), CailEnum.Text(type), iRangeIndex));
            }
        }
    }
}
