/*
 * Handles API request packets for test channels by turning each decoded packet into checks and
 * commands against the connected server clients in the shared client dictionary, then returning
 * the encoded response packet as a string. Most handlers work in two passes. The first pass walks
 * the requested channels or devices, finds the live object on its client, checks online state,
 * lock and work type, records a result for each item and buckets the accepted items by server. The
 * second pass sends one batched command per bucket. Start and reset also load and check a step
 * file, send it, and then block in WaitStartFinish until result callbacks routed through
 * OnApiNetMsg set the shared done flags or two minutes pass. The download handlers open the
 * channel's NDC data file, found through the database, and read records, step statistics or log
 * entries from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// Keeps no state of its own beyond the two references set by the constructor. Every handler
    /// builds fresh local buckets, so separate calls share only the client objects, the
    /// configuration and whatever manager object is passed in.
    /// </summary>
    public class CommonInterface
    {
        /// <summary>
        /// Server clients keyed by server IP text. The constructor keeps the caller's dictionary
        /// reference, so clients the owner adds or removes later are visible here. Lookups by IP go
        /// through LookForClient.
        /// </summary>
        private Dictionary<string, Client> _dicClient;
        /// <summary>
        /// System configuration read on each call for the stop-when-paused flag, the step byte-code
        /// path, bus index mapping, protection and backup settings. The handlers only read from it
        /// and never assign its fields.
        /// </summary>
        private SysConfigParam _sysConfig;
        /// <summary>
        /// Stores both references exactly as given, without checking them. A null dictionary or
        /// configuration shows up later as an exception inside the first handler that uses it.
        /// </summary>
        public CommonInterface(Dictionary<string, Client> dicClient, SysConfigParam sysConfig)
        {
            _dicClient = dicClient;
            _sysConfig = sysConfig;
        }

        /// <summary>
        /// 查找服务器
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        public Client LookForClient(string strIP)
        {
            // Exact-key lookup using the dictionary's own comparer. An unknown IP gives null, and
            // every caller treats null as "server not found": it logs the IP and marks that item
            // failed.
            if (_dicClient.ContainsKey(strIP))
            {
                return _dicClient[strIP];
            }
            return null;
        }

        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnConnect(PacketConnect pack)
        {
            // The request content is not read. The reply always reports success, so a connect
            // never fails at this layer.
            PacketConnectResp resp = new PacketConnectResp();
            resp.Result = true;
            return resp.Encode();
        }

        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnGetDevInfo(PacketGetDevInfo pack)
        {
            PacketGetDevInfoResp resp = new PacketGetDevInfoResp();
            // Walks every known client but skips disconnected ones. Their devices and channels are
            // therefore missing from the reply, not listed as offline.
            foreach (KeyValuePair<string, Client> pair in _dicClient)
            {
                if (pair.Value.Connected)
                {
                    // DevType.type.None is passed as the device filter. The returned device list
                    // is used both for the server entry and for the channel walk below.
                    List<Device> listDev = pair.Value.LookForAllOnlineDev(DevType.type.None);
                    // Adds one server entry per connected client: its dictionary key, the fixed
                    // value 3306, the server version text and the device list, in that tuple
                    // order.
                    resp.ListSvr.Add(new Tuple<string, int, string, List<Device>>(
                        pair.Key, 3306, pair.Value.SvrVerStr, listDev));
                    foreach (Device d in listDev)
                    {
                        // Each device's IsOnline is checked again here, and only online devices
                        // contribute channels to the reply.
                        if (d.IsOnline)
                        {
                            List<Channel> listChl = pair.Value.LookForChls(d.DevType, d.DevID);
                            foreach (Channel chl in listChl)
                            {
                                // Every channel of an online device is reported. CanLight stays
                                // false for offline channels; for online channels it is decided by
                                // WorkType.AllowLight on the current work type.
                                bool CanLight = false;
                                if (chl.IsOnline)
                                {
                                    CanLight = WorkType.AllowLight(chl.WorkTypee);
                                }
                                resp.ListChl.Add(new Tuple<Channel, bool>(chl, CanLight));
                            }
                        }
                    }
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 点灯
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnLight(PacketLight pack)
        {
            PacketLightResp resp = new PacketLightResp();
            // Channels to switch on and channels to switch off are bucketed per server IP. Each
            // server therefore gets at most one light-on and one light-off command, and nothing is
            // sent until the whole request has been checked.
            Dictionary<string, Tuple<Client, List<Channel>>> dicAdd = new Dictionary<string, Tuple<Client, List<Channel>>>();
            Dictionary<string, Tuple<Client, List<Channel>>> dicSub = new Dictionary<string, Tuple<Client, List<Channel>>>();
            // Item1 is the requested channel. Item2 selects the direction: true queues the channel
            // for light on, false queues it for light off.
            foreach (Tuple<Channel, bool> pair in pack.ListChl)
            {
                bool IsLight = false;
                Client client = LookForClient(pair.Item1.SvrIP);
                if (client != null)
                {
                    // Both buckets are created as soon as the server is known, even if no channel
                    // ends up in them. The send loops below skip empty lists.
                    if (!dicAdd.ContainsKey(client.SvrIP))
                    {
                        dicAdd[client.SvrIP] = new Tuple<Client, List<Channel>>(
                                                client, new List<Channel>());
                    }
                    if (!dicSub.ContainsKey(client.SvrIP))
                    {
                        dicSub[client.SvrIP] = new Tuple<Client, List<Channel>>(
                                                client, new List<Channel>());
                    }
                    // Looks up the live channel by device type, device ID, unit ID and channel ID.
                    // The live object, not the request copy, is checked and queued, so its current
                    // state decides the outcome.
                    Channel chl = client.LookForChl(pair.Item1.DevType, pair.Item1.DevID, pair.Item1.UnitID, pair.Item1.ChlID);
                    if (chl != null)
                    {
                        if (chl.IsOnline)
                        {
                            if (pair.Item2)
                            {
                                // Switching on and switching off are both gated by the same
                                // AllowLight test on the live work type.
                                if (WorkType.AllowLight(chl.WorkTypee))
                                {
                                    IsLight = true;
                                    dicAdd[client.SvrIP].Item2.Add(chl);
                                }
                                else
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许点灯"
                                        , pair.Item1.SvrIP, pair.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                            else
                            {
                                if (WorkType.AllowLight(chl.WorkTypee))
                                {
                                    IsLight = true;
                                    dicSub[client.SvrIP].Item2.Add(chl);
                                }
                                else
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许熄灯"
                                        , pair.Item1.SvrIP, pair.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许点灯"
                                , pair.Item1.SvrIP, pair.Item1.ToString()));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , pair.Item1.SvrIP, pair.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在"
                        , pair.Item1.SvrIP));
                }
                // Adds exactly one response entry per request entry, in request order, echoing the
                // request channel. IsLight is true only when the channel was queued.
                resp.ListChl.Add(new Tuple<Channel, bool>(pair.Item1, IsLight));
            }
            // All light-on commands are sent before any light-off command, one server at a time.
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> pair in dicAdd)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    pair.Value.Item1.SendLight(pair.Value.Item2, true);
                }
            }
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> pair in dicSub)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    pair.Value.Item1.SendLight(pair.Value.Item2, false);
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 获取服务器已选定过的通道的状态
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnGetChlStatus(PacketGetChlStatus pack)
        {
            PacketGetChlStatusResp resp = new PacketGetChlStatusResp();
            // Reports status by writing into the request's own channel objects, so the reply
            // carries those objects back with their work type updated.
            foreach (Tuple<Channel, bool> tuple in pack.ListChl)
            {
                // IsFind and HaveReservePause stay false when the server or channel is unknown.
                // The work type then keeps whatever value the request carried.
                bool IsFind = false;
                Client client = this.LookForClient(tuple.Item1.SvrIP);
                bool HaveReservePause = false;
                if (client != null)
                {
                    Channel chl = client.LookForChl(tuple.Item1.DevType, tuple.Item1.DevID,
                        tuple.Item1.UnitID, tuple.Item1.ChlID);
                    if (chl != null)
                    {
                        IsFind = true;
                        // Copies the live work type onto the request channel. The tuple below
                        // reads it back through WorkTypee, so this assignment must come first.
                        tuple.Item1.WorkType = chl.WorkType;
                        HaveReservePause = chl.HaveReservePause;
                    }
                }
                resp.ListChl.Add(new Tuple<Channel, WorkType.type, bool, bool>(
                    tuple.Item1, tuple.Item1.WorkTypee, IsFind, HaveReservePause));
            }
            return resp.Encode();
        }

        /// <summary>
        /// 停止
        /// </summary>
        public string OnStop(PacketStop pack)
        {
            PacketStopResp resp = new PacketStopResp();
            // One stop bucket per server, filled only with channels that pass the checks. Each
            // bucket goes out as a single SendStop at the end.
            Dictionary<string, Tuple<Client, List<Channel>>> dicStop = new Dictionary<string, Tuple<Client, List<Channel>>>();
            foreach (Tuple<Channel, bool> pair in pack.ListChl)
            {
                bool DoStop = false;
                Client client = LookForClient(pair.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicStop.ContainsKey(client.SvrIP))
                    {
                        dicStop[client.SvrIP] = new Tuple<Client, List<Channel>>(
                                                client, new List<Channel>());
                    }
                    Channel chl = client.LookForChl(pair.Item1.DevType, pair.Item1.DevID, pair.Item1.UnitID, pair.Item1.ChlID);
                    if (chl != null)
                    {
                        if (chl.IsOnline)
                        {
                            // When Item2 is false the channel is only checked. It counts as
                            // success, but nothing is queued or sent for it.
                            if (pair.Item2)
                            {
                                // AllowStop weighs the work type, the device type and the
                                // stop-when-paused setting. The same setting is passed again to
                                // SendStop below.
                                if (WorkType.AllowStop(chl.WorkTypee, chl.DevType, _sysConfig.sysSet.AllowStopWhenPause))
                                {
                                    DoStop = true;
                                    dicStop[client.SvrIP].Item2.Add(chl);
                                }
                                else
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许停止"
                                        , pair.Item1.SvrIP, pair.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                            else
                            {
                                DoStop = true;
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许停止"
                                , pair.Item1.SvrIP, pair.Item1.ToString()));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , pair.Item1.SvrIP, pair.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在"
                        , pair.Item1.SvrIP));
                }
                // DoStop is true for queued channels and for checked channels whose Item2 was
                // false. Every failure path logs and leaves it false.
                resp.ListChl.Add(new Tuple<Channel, bool>(pair.Item1, DoStop));
            }
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> pair in dicStop)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    pair.Value.Item1.SendStop(pair.Value.Item2, _sysConfig.sysSet.AllowStopWhenPause);
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 下载数据
        /// </summary>
        public string OnDownload(PacketDownload pack)
        {
            PacketDownloadResp resp = new PacketDownloadResp();
            // pack.Chl carries the channel (Item1), the first record index (Item2), the record
            // count (Item3) and an auxiliary selector (Item4); a selector of 0 takes every
            // auxiliary channel.
            Channel Chl = pack.Chl.Item1;

            // A TestID of 0 is replaced by the channel's current test from the database. The
            // request's channel object is changed in place, so the echoed reply carries the
            // resolved ID.
            if (Chl.TestID == 0)
            {
                Chl.TestID = MySql.GetCurrTestID(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID);
            }
            string NdcPath = MySql.GetNdcPath(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.TestID);
            // If no NDC path is found, the error is logged and the reply goes back with an empty
            // record list.
            if (!string.IsNullOrWhiteSpace(NdcPath))
            {
                // The using block disposes the file even if a read throws. CloseFile is called
                // only on the normal path after a successful open.
                using (Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile())
                {
                    ndcFile.FilePathMain = NdcPath;
                    if (ndcFile.OpenFile(true, false))
                    {
                        // Signal, SMBus, custom-variable and adapter definitions are loaded into
                        // the file object, then the Set calls run, all before any record is read.
                        // OnDownloadStepLayer repeats this same sequence.
                        DBC.Net.DBCDecode.GetChlDBCdata(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, ndcFile.ListDbc, ndcFile.Smbus, ndcFile.CusVarGroup, Chl.TestID,-1);
                        ndcFile.AdapterDf = MySql.GetAdapterDfFromSqlStepStartXml(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.TestID, 0);

                        AdapterInfo ai = MySql.GetAdapterInfoFromSql(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.TestID, 0);
                        ndcFile.Adapter = AdapterConfigInfo.ConvertThis(ai,false,"");

                        ndcFile.SetDBCSignal();
                        ndcFile.SetDicSmbusBit();
                        ndcFile.SetDicCustomVar();
                        ndcFile.SetAdapterDfItem();
                        ndcFile.SetAdapterStatVar(ai);

                        List<AuxDataTypeItem> listAux = AuxDataType.GetAllAuxDataType(ndcFile);

                        // Reads Item3 records starting at Item2; for example, Item2 = 100 and
                        // Item3 = 50 visits indices 100 to 149. The loop stops at the first index
                        // greater than the record count for selector Item4. An index equal to that
                        // count still goes on to Seek, where IsOK decides.
                        for (uint i = pack.Chl.Item2; i < pack.Chl.Item2 + pack.Chl.Item3; ++i)
                        {
                            if (i > ndcFile.DataCount(pack.Chl.Item4, 0))
                            {
                                break;
                            }
                            // A record is output only when both the main seek (key 0) and the seek
                            // for Item4 succeed at the same index.
                            ndcFile.Seek(0, i);
                            if (ndcFile.IsOK())
                            {
                                ndcFile.Seek(pack.Chl.Item4, i);
                                if (ndcFile.IsOK())
                                {

                                    PacketDownloadResp.DfData data = new PacketDownloadResp.DfData();
                                    // These base fields are read right after the seeks and before
                                    // the auxiliary loop moves the file position to other keys.
                                    data.SeqID = ndcFile.SeqID(true);
                                    data.StepID = ndcFile.StepIDStr();
                                    data.CycleID = ndcFile.CycleID();
                                    data.StepType = (Common.StepType.type)ndcFile.StepType();
                                    // Each value is read in a fixed unit index chosen here:
                                    // seconds, volts, amps, capacity and energy. The request has
                                    // no say in the scale.
                                    data.TestTime = ndcFile.TestTime(Unit.UnitIndex.Sec_3);
                                    data.ATime = ndcFile.ATime().ToString("yyyy-MM-dd HH:mm:ss");
                                    data.Volt = ndcFile.Volt(Unit.UnitIndex.Volt_5);
                                    data.Curr = ndcFile.Curr(Unit.UnitIndex.Curr_5);
                                    data.Cap = ndcFile.Cap(Unit.UnitIndex.Cap_5);
                                    data.Eng = ndcFile.Eng(Unit.UnitIndex.Eng_5);

                                    foreach (AuxDataTypeItem aux in listAux)
                                    {
                                        // Only auxiliary types whose enum value is below 10000 are
                                        // output, and only for the selected auxiliary ID unless
                                        // Item4 is 0.
                                        if ((int)aux.AuxDataTypee < 10000)
                                        {
                                            if (pack.Chl.Item4 == 0 || pack.Chl.Item4 == aux.AuxID)
                                            {
                                                // Each auxiliary value needs its own seek to its key
                                                // at record i. The value is then converted to
                                                // display units using the type's default unit and
                                                // stored as text alongside its name.
                                                ndcFile.Seek((int)aux.AuxKey, i);
                                                string auxName = AuxDataType.Text(aux, true);
                                                double auxValue = Common.Nda.Curve.GetAuxValue(ndcFile, aux.AuxDataTypee, Common.Ndc.AuxKey.GetNdcDataType((int)aux.AuxKey));
                                                Unit.UnitIndex auxUnit = Unit.GetPlusDefaultIndex(AuxDataType.UnitType(aux.AuxDataTypee));
                                                data.ListAuxData.Add(new PacketDownloadResp.DfData.AuxData(auxName, Common.SystemUnit.ToDisplayValue(auxValue, auxUnit).ToString()));
                                            }
                                        }
                                    }

                                    data.Temp = ndcFile.Temp(Unit.UnitIndex.Deg_C_7);
                                    // Each DBC signal seeks its own DBC key at record i. Item2[1]
                                    // of the descriptor is used as the message name, and the value
                                    // goes out as text.
                                    List<Tuple<Common.Nda.Curve.AxisType, string[], DBCSignal>> newListDBCData = ndcFile.GetAllDbc();
                                    foreach (Tuple<Common.Nda.Curve.AxisType, string[], DBCSignal> dbc in newListDBCData)
                                    {
                                        ndcFile.Seek(Common.Ndc.AuxKey.GetDBCKey((int)dbc.Item3.AuxID), i);
                                        PacketDownloadResp.DBCData d = new PacketDownloadResp.DBCData();
                                        d.MessageName = dbc.Item2[1];
                                        d.SignalName = dbc.Item3.strName;
                                        d.SignalRemark = dbc.Item3.strComment;
                                        string strEnum;
                                        d.Value = ndcFile.DbcValue(dbc.Item3,out strEnum).ToString();
                                        d.Unit = dbc.Item3.Unit;
                                        data.ListDbcData.Add(d);
                                    }

                                    // SMBus bits are located with the same GetDBCKey mapping as
                                    // DBC signals, keyed by the bit's AuxID. Item2[1] and Item2[2]
                                    // give the chip and register names.
                                    List<Tuple<Common.Nda.Curve.AxisType, string[], BitRegister>> newListSmbus = ndcFile.GetAllSmbus();
                                    foreach (Tuple<Common.Nda.Curve.AxisType, string[], BitRegister> smbus in newListSmbus)
                                    {
                                        ndcFile.Seek(Common.Ndc.AuxKey.GetDBCKey((int)smbus.Item3.AuxID), i);
                                        PacketDownloadResp.SmbusData d = new PacketDownloadResp.SmbusData();
                                        d.ChipName = smbus.Item2[1];
                                        d.RegisterName = smbus.Item2[2];
                                        d.BitName = smbus.Item3.Name;
                                        d.BitRemark = smbus.Item3.Comment;
                                        d.Value = ndcFile.SmbusValue(smbus.Item3).ToString();
                                        d.Unit = smbus.Item3.Unit;
                                        data.ListSmbusData.Add(d);
                                    }

                                    List<Tuple<Common.Nda.Curve.AxisType, string[], Common.CustomVar>> newListCusVar = ndcFile.GetAllCustomVar();
                                    foreach (Tuple<Common.Nda.Curve.AxisType, string[], Common.CustomVar> custom in newListCusVar)
                                    {
                                        PacketDownloadResp.GroupData d = new PacketDownloadResp.GroupData();
                                        d.Name = custom.Item3.Name;
                                        string strValue;
                                        // Custom variables are evaluated by record index directly
                                        // rather than through a seek. Their value comes back as
                                        // text through the out parameter.
                                        ndcFile.CustomVarValue(custom.Item3, i, out strValue);
                                        d.Value = strValue;
                                        data.ListGroupData.Add(d);
                                    }
                                    resp.ListDf.Add(data);
                                }
                            }
                        }
                        ndcFile.CloseFile();
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", Chl.ToString(), Chl.TestID));
            }
            // The request tuple is echoed unchanged so the caller can match the reply to the range
            // it asked for.
            resp.Chl = pack.Chl;
            return resp.Encode();
        }

        /// <summary>
        /// 下载工步层数据
        /// </summary>
        public string OnDownloadStepLayer(PacketDownloadStepLayer pack)
        {
            PacketDownloadStepLayerResp resp = new PacketDownloadStepLayerResp();
            // Resolves the channel, finds the file and loads definitions the same way as
            // OnDownload, but the reply has one row per step instead of one per record.
            Channel Chl = pack.Chl;

            if (Chl.TestID == 0)
            {
                Chl.TestID = MySql.GetCurrTestID(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID);
            }
            string NdcPath = MySql.GetNdcPath(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.TestID);
            if (!string.IsNullOrWhiteSpace(NdcPath))
            {
                using (Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile())
                {
                    ndcFile.FilePathMain = NdcPath;
                    if (ndcFile.OpenFile(true, false))
                    {
                        DBC.Net.DBCDecode.GetChlDBCdata(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, ndcFile.ListDbc, ndcFile.Smbus, ndcFile.CusVarGroup, Chl.TestID,-1);
                        ndcFile.AdapterDf = MySql.GetAdapterDfFromSqlStepStartXml(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.TestID, 0);
                        AdapterInfo ai = MySql.GetAdapterInfoFromSql(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.TestID, 0);
                        ndcFile.Adapter = AdapterConfigInfo.ConvertThis(ai,false,"");
                        ndcFile.SetDBCSignal();
                        ndcFile.SetDicSmbusBit();
                        ndcFile.SetDicCustomVar();
                        ndcFile.SetAdapterDfItem();
                        ndcFile.SetAdapterStatVar(ai);

                        // Statistics are built per cycle without auxiliary data. The result is a
                        // list of cycles, each holding its steps in order.
                        Common.Ndc.NdcFile.CycleStatisticsCnd cnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                        cnd.Aux = false;
                        cnd.CycleMode = new SysCycleMode();
                        cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.ByCycle;

                        List<Common.Nda.Curve.CycleParam> listCycle = ndcFile.CycleStatisticsEx(cnd);

                        Step step = null ;
                        // A step definition is loaded only when DCIR is requested and V1 or V2
                        // uses the DcrStep condition type. Otherwise step stays null when passed
                        // to the DCIR calculation.
                        if (pack.Dcir)
                        {
                            if (pack.V1.T == SysSet.DcrCndParam.type.DcrStep || pack.V2.T == SysSet.DcrCndParam.type.DcrStep)
                            {
                                // GetChlRange is called with the channel before ChgParalRange is
                                // read for StepFromProto on the following lines.
                                MySql.GetChlRange(Chl.SvrIP, Chl);

                                step = new Step();
                                Proto.ProtoStep.StepFromProto(Common.MySql.GetStepInfo(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.TestID), Chl.ChgParalRange, Chl.DevType, step, false);
                            }
                        }
                        // Carries the previous step across cycle boundaries. It is null while the
                        // very first step is processed.
                        Common.Nda.Curve.StepParam prev_step_param = null;
                        foreach (Common.Nda.Curve.CycleParam c in listCycle)
                        {
                            foreach (Common.Nda.Curve.StepParam s in c.ListStep)
                            {
                                PacketDownloadStepLayerResp.StepData data = new PacketDownloadStepLayerResp.StepData();
                                data.StartSeqID = s.StartSeqID;
                                data.EndSeqID = s.EndSeqID;
                                data.StepIndex = (uint)s.StepIndex;
                                // When sub-step IDs exist, up to five non-zero parts are joined
                                // with '-', stopping at the first zero; parts 3, 1, 2, 0 give
                                // "3-1-2". Otherwise the plain StepID is used.
                                if (s.GetSubStepID(0) != 0)
                                {
                                    for (int i = 0; i < 5; ++i)
                                    {
                                        if (s.GetSubStepID(i) == 0)
                                        {
                                            break;
                                        }
                                        if (i != 0)
                                        {
                                            data.StepID += "-";
                                        }
                                        data.StepID += s.GetSubStepID(i).ToString();
                                    }
                                }
                                else
                                {
                                    data.StepID = s.StepID.ToString();
                                }
                                data.CycleID = s.CycleID;
                                data.StepType = s.StepTypee;
                                data.StepTime = s.TestTime;
                                // If the end time fails to format, the error is logged at debug
                                // level and EndATime is left as it was. One bad step therefore
                                // does not stop the download.
                                try
                                {
                                    data.EndATime = s.EndATime.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                catch (Exception ex)
                                {
                                    LogFile.LogDebug(ex.ToString());
                                }
                                data.StartVolt = Common.SystemUnit.ToDisplayValue(s.StartVolt, Unit.UnitIndex.Volt_5);
                                data.EndVolt = Common.SystemUnit.ToDisplayValue(s.EndVolt, Unit.UnitIndex.Volt_5);
                                data.StartCurr = Common.SystemUnit.ToDisplayValue(s.StartCurr, Unit.UnitIndex.Curr_5);
                                data.EndCurr = Common.SystemUnit.ToDisplayValue(s.EndCurr, Unit.UnitIndex.Curr_5);
                                data.Cap = Common.SystemUnit.ToDisplayValue(s.Cap, Unit.UnitIndex.Cap_5);
                                data.Eng = Common.SystemUnit.ToDisplayValue(s.Eng, Unit.UnitIndex.Eng_5);

                                if (pack.Dcir)
                                {
                                    // A PreviousStep flag on V1 or V2 swaps in the previous step's
                                    // statistics for that point. For the first step this passes
                                    // null.
                                    Common.Nda.Curve.StepParam prev_s = s;
                                    if (pack.V1.PreviousStep)
                                    {
                                        prev_s = prev_step_param;
                                    }
                                    Common.Nda.Curve.StepParam end_s = s;
                                    if (pack.V2.PreviousStep)
                                    {
                                        end_s = prev_step_param;
                                    }

                                    // MackSingleDcir receives the file, the two chosen steps, both
                                    // condition parameters and the optional step definition. Only
                                    // its DCIR value is kept, converted to display units.
                                    Common.DcirParam dcir_param = Common.DcirCalculation.MackSingleDcir(ndcFile,
                                        prev_s, end_s, pack.V1, pack.V2,step);
                                    data.Dcir = Common.SystemUnit.ToDisplayValue(dcir_param.DCIR, Unit.UnitIndex.Dcir);
                                }

                                List<Tuple<Common.Nda.Curve.AxisType, string[], DBCSignal>> newListDBCData = ndcFile.GetAllDbc();
                                foreach (Tuple<Common.Nda.Curve.AxisType, string[], DBCSignal> dbc in newListDBCData)
                                {
                                    // DBC, SMBus and custom values are sampled at the step's
                                    // EndSeqID, that is, at the step's last record.
                                    ndcFile.Seek(Common.Ndc.AuxKey.GetDBCKey((int)dbc.Item3.AuxID), s.EndSeqID);
                                    PacketDownloadStepLayerResp.DBCData d = new PacketDownloadStepLayerResp.DBCData();
                                    d.MessageName = dbc.Item2[1];
                                    d.SignalName = dbc.Item3.strName;
                                    d.SignalRemark = dbc.Item3.strComment;
                                    string strEnum;
                                    d.Value = ndcFile.DbcValue(dbc.Item3, out strEnum).ToString();
                                    d.Unit = dbc.Item3.Unit;
                                    data.ListDbcData.Add(d);
                                }

                                List<Tuple<Common.Nda.Curve.AxisType, string[], BitRegister>> newListSmbus = ndcFile.GetAllSmbus();
                                foreach (Tuple<Common.Nda.Curve.AxisType, string[], BitRegister> smbus in newListSmbus)
                                {
                                    ndcFile.Seek(Common.Ndc.AuxKey.GetDBCKey((int)smbus.Item3.AuxID), s.EndSeqID);
                                    PacketDownloadStepLayerResp.SmbusData d = new PacketDownloadStepLayerResp.SmbusData();
                                    d.ChipName = smbus.Item2[1];
                                    d.RegisterName = smbus.Item2[2];
                                    d.BitName = smbus.Item3.Name;
                                    d.BitRemark = smbus.Item3.Comment;
                                    d.Value = ndcFile.SmbusValue(smbus.Item3).ToString();
                                    d.Unit = smbus.Item3.Unit;
                                    data.ListSmbusData.Add(d);
                                }

                                List<Tuple<Common.Nda.Curve.AxisType, string[], Common.CustomVar>> newListCusVar = ndcFile.GetAllCustomVar();
                                foreach (Tuple<Common.Nda.Curve.AxisType, string[], Common.CustomVar> custom in newListCusVar)
                                {
                                    PacketDownloadStepLayerResp.GroupData d = new PacketDownloadStepLayerResp.GroupData();
                                    d.Name = custom.Item3.Name;
                                    string strValue;
                                    ndcFile.CustomVarValue(custom.Item3, s.EndSeqID, out strValue);
                                    d.Value = strValue;
                                    data.ListGroupData.Add(d);
                                }

                                resp.ListStepData.Add(data);
                                // Updated only after the row is complete, so the next step's DCIR
                                // can refer back to this step.
                                prev_step_param = s;
                            }
                        }

                        ndcFile.CloseFile();
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", Chl.ToString(), Chl.TestID));
            }
            resp.Chl = pack.Chl;
            return resp.Encode();
        }

        /// <summary>
        /// 获取已选定过的通道当前测试工步
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnInquire(PacketInquire pack)
        {
            PacketInquireResp resp = new PacketInquireResp();
            // Item1 is the channel, Item2 is an integer echoed back unchanged, and Item3 asks for
            // the barcode. Item4 is not read here.
            foreach (Tuple<Channel, int, bool, bool> pair in pack.ListChl)
            {
                //根据ID查找通道
                bool IsFind = false;
                Channel pack_chl = pair.Item1;
                Client client = LookForClient(pair.Item1.SvrIP);
                if (client != null)
                {
                    Channel chl = client.LookForChl(pack_chl.DevType, pack_chl.DevID, pack_chl.UnitID, pack_chl.ChlID);
                    if (chl != null)
                    {
                        string Bacode = string.Empty;
                        if (pair.Item3)
                        {
                            // The barcode is fetched from the database using the request channel,
                            // not the live one, and only when Item3 asks for it.
                            Bacode = MySql.GetBarcode(pack_chl);
                        }
                        IsFind = true;
                        // Found channels are answered with the live channel object. Unknown ones
                        // are answered with the request channel and an empty barcode, so every
                        // request entry gets exactly one reply entry.
                        resp.ListChl.Add(new Tuple<Channel, int, string>(chl, pair.Item2, Bacode));
                    }
                }
                if (!IsFind)
                {
                    resp.ListChl.Add(new Tuple<Channel, int, string>(pair.Item1, pair.Item2, string.Empty));
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 广播停止
        /// </summary>
        public string OnBroadCastStop(PacketBroadCastStop pack)
        {
            PacketBroadCastStopResp resp = new PacketBroadCastStopResp();
            // Buckets whole devices per server. Unlike channel stops, each device later gets its
            // own SendStopAll.
            Dictionary<string, Tuple<Client, List<Device>>> dicStop = new Dictionary<string, Tuple<Client, List<Device>>>();
            foreach (Tuple<Device, bool> pair in pack.ListDev)
            {
                bool DoStop = false;
                Client client = LookForClient(pair.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicStop.ContainsKey(client.SvrIP))
                    {
                        dicStop[client.SvrIP] = new Tuple<Client, List<Device>>(
                                                client, new List<Device>());
                    }
                    Device chl = client.LookForDev(pair.Item1.DevType, pair.Item1.DevID);
                    if (chl != null)
                    {
                        if (chl.IsOnline)
                        {
                            // A true Item2 queues the device; false only checks it. Both count as
                            // success once the device is online.
                            if (pair.Item2)
                            {
                                DoStop = true;
                                dicStop[client.SvrIP].Item2.Add(chl);
                            }
                            else
                            {
                                DoStop = true;
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}设备{1}离线,不允许停止"
                                , pair.Item1.SvrIP, pair.Item1.ToString()));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , pair.Item1.SvrIP, pair.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在"
                        , pair.Item1.SvrIP));
                }
                resp.ListDev.Add(new Tuple<Device, bool>(pair.Item1, DoStop));
            }
            foreach (KeyValuePair<string, Tuple<Client, List<Device>>> pair in dicStop)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    foreach (Device d in pair.Value.Item2)
                    {
                        // SendStopAll is sent once per device, with the device type, device ID and
                        // the stop-when-paused setting.
                        pair.Value.Item1.SendStopAll(d.DevType, d.DevID, _sysConfig.sysSet.AllowStopWhenPause);
                    }
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 接续测试
        /// </summary>
        public string OnContinue(PacketContinue pack, bool bWinService = false)
        {
            PacketContinueResp resp = new PacketContinueResp();
            // One continue bucket per server. A channel must pass the online, auxiliary-online and
            // lock checks, plus the work-type check when Item2 is true, before it is queued.
            Dictionary<string, Tuple<Client, List<Channel>>> dicContine = new Dictionary<string, Tuple<Client, List<Channel>>>();
            foreach (Tuple<Channel, bool> pair in pack.ListChl)
            {
                bool DoCont = false;
                Client client = LookForClient(pair.Item1.SvrIP);
                if (client != null)
                {
                    Dictionary<uint, ChlLock> dicLock = new Dictionary<uint, ChlLock>();
                    // In service mode, lock records are loaded from the lock store for that server
                    // and device, once per request item. Otherwise the map stays empty and the
                    // channel's existing lock state is used.
                    if (bWinService)
                    {
                        dicLock = ChlLock.LoadLockedDic(pair.Item1.SvrIP, (byte)pair.Item1.DevType, pair.Item1.DevID);
                    }
                    if (!dicContine.ContainsKey(client.SvrIP))
                    {
                        dicContine[client.SvrIP] = new Tuple<Client, List<Channel>>(
                                                client, new List<Channel>());
                    }
                    Channel chl = client.LookForChl(pair.Item1.DevType, pair.Item1.DevID, pair.Item1.UnitID, pair.Item1.ChlID);
                    if (chl != null)
                    {
                        if (bWinService)
                        {
                            // The lock map is keyed by unit ID and channel ID combined with
                            // MakeUint32. The key built here must match the keys LoadLockedDic
                            // produced, or no lock record is applied to the channel.
                            uint devUidUnitChl = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                            if (dicLock.ContainsKey(devUidUnitChl))
                            {
                                // LockInfo is written onto the live channel before the Locked
                                // check below, so that check sees the lock store's state.
                                chl.LockInfo = dicLock[devUidUnitChl];
                            }
                        }

                        if (chl.IsOnline)
                        {
                            if (chl.IsAuxOnline)
                            {
                                if (chl.Locked)
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许接续"
                                        , pair.Item1.SvrIP, pair.Item1.ToString()));
                                }
                                else
                                {
                                    if (pair.Item2)
                                    {
                                        if (WorkType.AllowContinue(chl.WorkTypee))
                                        {
                                            DoCont = true;
                                            dicContine[client.SvrIP].Item2.Add(chl);
                                        }
                                        else
                                        {
                                            LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许接续"
                                                , pair.Item1.SvrIP, pair.Item1.ToString(), chl.WorkTypee));
                                        }
                                    }
                                    else
                                    {
                                        // Item2 false means the channel is only checked: it is
                                        // reported as success and nothing is sent.
                                        DoCont = true;
                                    }
                                }
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许接续"
                                    , pair.Item1.SvrIP, pair.Item1.ToString()));
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许接续"
                                , pair.Item1.SvrIP, pair.Item1.ToString()));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , pair.Item1.SvrIP, pair.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在"
                        , pair.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(pair.Item1, DoCont));
            }
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> pair in dicContine)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    // One SendContinue per server, carrying all of that server's accepted
                    // channels.
                    pair.Value.Item1.SendContinue(pair.Value.Item2);
                }
            }
            return resp.Encode();
        }
        /// <summary>
        /// 通道控制
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnChlCtrl(PacketChlCtrl pack)
        {
            PacketChlCtrlResp resp = new PacketChlCtrlResp();
            // Buckets are keyed by server, the request's StepID and the control code, and each
            // bucket keeps that code as Item3.
            Dictionary<string, Tuple<Client, List<Channel>, int>> dicCtrl = new Dictionary<string, Tuple<Client, List<Channel>, int>>();
            foreach (Tuple<Channel, int> pair in pack.ListChl)
            {
                bool DoCtrl = false;
                Client client = LookForClient(pair.Item1.SvrIP);
                if (client != null)
                {
                    // For example, server text A, StepID 3 and code 1 give the key "A3|1". StepID
                    // only affects grouping; the command below sends just the channel and the
                    // code.
                    string str = client.SvrIP + pair.Item1.StepID.ToString() + "|" + pair.Item2.ToString();
                    if (!dicCtrl.ContainsKey(str))
                    {
                        dicCtrl[str] = new Tuple<Client, List<Channel>, int>(
                                                client, new List<Channel>(),pair.Item2);
                    }
                    Channel chl = client.LookForChl(pair.Item1.DevType, pair.Item1.DevID, pair.Item1.UnitID, pair.Item1.ChlID);
                    if (chl != null)
                    {
                        if (chl.IsOnline)
                        {
                            // Only control codes 0 and 1 are accepted. Any other code is logged as
                            // unsupported and the channel is reported as failed.
                            if (pair.Item2 == 0 || pair.Item2 == 1)
                            {
                                DoCtrl = true;
                                dicCtrl[str].Item2.Add(chl);
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}通道控制状态为{2},暂不支持"
                                , pair.Item1.SvrIP, pair.Item1.ToString(), pair.Item2));
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许通道控制"
                                , pair.Item1.SvrIP, pair.Item1.ToString()));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , pair.Item1.SvrIP, pair.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在"
                        , pair.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(pair.Item1, DoCtrl));
            }
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, int>> pair in dicCtrl)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    // Control commands go out one per channel, each carrying its bucket's code.
                    foreach (Channel chl in pair.Value.Item2)
                    {
                        pair.Value.Item1.SendChlCtrl(chl,pair.Value.Item3);
                    }
                }
            }
            return resp.Encode();
        }
        
        /// <summary>
        /// 跳转
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnJump(PacketJump pack, bool bWinService = false)
        {
            PacketJumpResp resp = new PacketJumpResp();
            // Channels are bucketed by server and by the target step ID taken from the request
            // channel's StepID. Channels on one server that jump to different steps therefore get
            // separate commands.
            Dictionary<string, Tuple<Client, List<Channel>, uint>> dicJump = new Dictionary<string, Tuple<Client, List<Channel>, uint>>();
            foreach (Tuple<Channel, bool> pair in pack.ListChl)
            {
                bool DoCont = false;
                Client client = LookForClient(pair.Item1.SvrIP);
                if (client != null)
                {
                    Dictionary<uint, ChlLock> dicLock = new Dictionary<uint, ChlLock>();
                    if (bWinService)
                    {
                        dicLock = ChlLock.LoadLockedDic(pair.Item1.SvrIP, (byte)pair.Item1.DevType, pair.Item1.DevID);
                    }
                    // Server IP and step ID are joined without a separator.
                    string key = client.SvrIP + pair.Item1.StepID.ToString();
                    if (!dicJump.ContainsKey(key))
                    {
                        dicJump[key] = new Tuple<Client, List<Channel>, uint>(
                                                client, new List<Channel>(), pair.Item1.StepID);
                    }
                    Channel chl = client.LookForChl(pair.Item1.DevType, pair.Item1.DevID, pair.Item1.UnitID, pair.Item1.ChlID);
                    if (chl != null)
                    {
                        if (bWinService)
                        {
                            uint devUidUnitChl = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                            if (dicLock.ContainsKey(devUidUnitChl))
                            {
                                chl.LockInfo = dicLock[devUidUnitChl];
                            }
                        }
                        if (chl.IsOnline)
                        {
                            if (chl.IsAuxOnline)
                            {
                                if (chl.Locked)
                                {
                                    LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许跳转"
                                        , pair.Item1.SvrIP, pair.Item1.ToString()));
                                }
                                else
                                {
                                    if (pair.Item2)
                                    {
                                        if (WorkType.AllowJump(chl.WorkTypee))
                                        {
                                            DoCont = true;
                                            dicJump[key].Item2.Add(chl);
                                        }
                                        else
                                        {
                                            LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许跳转"
                                                , pair.Item1.SvrIP, pair.Item1.ToString(), chl.WorkTypee));
                                        }
                                    }
                                    else
                                    {
                                        DoCont = true;
                                    }
                                }
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许跳转"
                                    , pair.Item1.SvrIP, pair.Item1.ToString()));
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许跳转"
                                , pair.Item1.SvrIP, pair.Item1.ToString()));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , pair.Item1.SvrIP, pair.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在"
                        , pair.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(pair.Item1, DoCont));
            }
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, uint>> pair in dicJump)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    // SendJump takes a list of step IDs. Here the list always holds the single
                    // target step of the bucket.
                    List<int> list = new List<int>();
                    list.Add((int)pair.Value.Item3);
                    pair.Value.Item1.SendJump(pair.Value.Item2,list);
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// DF分解及保存
        /// </summary>
        public string OnInquireDf(PacketInquiredf pack)
        {
            // Groups the request channels by DevUid so a flush command goes out once per device
            // rather than once per channel.
            var dicGroup = pack.ListChl.GroupBy(p => p.DevUid)
            .ToDictionary(q => q.Key, q => q.ToList());
            if (dicGroup != null)
            {
                Dictionary<string, Client> dicSend = new Dictionary<string, Client>();
                foreach (KeyValuePair<uint, List<Channel>> pair in dicGroup)
                {
                    if (pair.Value.Count > 0)
                    {
                        Client client = null;
                        // dicSend caches the client per IP so each server is looked up once. The
                        // first channel of a group stands for the whole group.
                        if (dicSend.ContainsKey(pair.Value[0].SvrIP))
                        {
                            client = dicSend[pair.Value[0].SvrIP] as Client;
                        }
                        else
                        {
                            client = LookForClient(pair.Value[0].SvrIP);
                        }
                        if (client != null)
                        {
                            if (!dicSend.ContainsKey(client.SvrIP))
                            {
                                dicSend[client.SvrIP] = client;
                            }
                            // The device ID is cast to byte for the flush command.
                            client.SendFlushDf(pair.Value[0].DevType, (byte)pair.Value[0].DevID);
                        }
                    }
                }
                // Waits a fixed 300 ms after the flush commands, before the database and file
                // checks below.
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                LogFile.LogErr("未能发送DF缓存数据分解保存");
            }

            PacketInquiredfResp resp = new PacketInquiredfResp();
            foreach (Channel pair in pack.ListChl)
            {
                //查找结束时的步数
                if (pair.TestID == 0)
                {
                    // A TestID of 0 is resolved to the current test in place on the request
                    // channel, which is also the object returned in the reply.
                    pair.TestID = MySql.GetCurrTestID(pair.SvrIP, (byte)pair.DevType, pair.DevID, pair.UnitID, pair.ChlID);
                }
                uint CurrDfCount = 0;
                string strNdcFile = string.Empty;
                string strMsg = string.Empty;
                bool bForExternalSys = false;
                // CheckFinish reports through its return value and its ref parameters. Any message
                // it sets is logged, and the NDC path it returns, when present, is opened to get a
                // record count.
                var b = MySql.CheckFinish(pair,pair.TestID, "", "", ref strMsg, ref strNdcFile,ref bForExternalSys,true);
                if (!string.IsNullOrWhiteSpace(strMsg))
                {
                    LogFile.LogErr(strMsg);
                }
                if (!string.IsNullOrWhiteSpace(strNdcFile))
                {
                    using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                    {
                        ndc.FilePathMain = strNdcFile;
                        if (ndc.OpenFile(true, false))
                        {
                            // The count in the reply is the number of main records (key 0). It
                            // stays 0 when no file is named or the file fails to open.
                            CurrDfCount = ndc.DataCount(0, 0);
                        }
                    }
                }
                resp.ListChl.Add(new Tuple<Channel, uint,bool>(pair, CurrDfCount,b));
            }
            return resp.Encode();
        }

        /// <summary>
        /// 启动测试
        /// </summary>
        public string OnStart(WCFApiManager.WCFStremManager wcf, PacketStart pack, bool _isWinService)
        {
            // The most recently accepted channel. GetStartChl compares each candidate's current
            // range with it, so every started channel shares one range.
            Channel first_chl = null;
            // Both maps are keyed per channel by server IP plus channel text. dicStartFinished
            // holds the result and starts false. dicActionFinished holds the done flag and starts
            // true for channels that were never queued, so the wait below ignores them.
            Dictionary<string, bool> dicStartFinished = new Dictionary<string, bool>();
            Dictionary<string, bool> dicActionFinished = new Dictionary<string, bool>();
            Dictionary<string, Tuple<Client, List<Channel>,string>> dicStart = new Dictionary<string, Tuple<Client, List<Channel>,string>>();
            foreach (Tuple<Channel, string> item in pack.ListChl)
            {
                bool find = false;
                Client client = LookForClient(item.Item1.SvrIP);
                //服务模式下加载通道锁定信息
                Dictionary<uint, ChlLock> dicLock = new Dictionary<uint, ChlLock>();
                // In service mode the handler is removed and then added, so repeated calls leave
                // exactly one subscription for network results. Lock records for the device are
                // loaded as well.
                if (_isWinService && client != null)
                {
                    client.OnLineMsg -= OnApiNetMsg;
                    client.OnLineMsg += OnApiNetMsg;
                    dicLock = ChlLock.LoadLockedDic(item.Item1.SvrIP, (byte)item.Item1.DevType, item.Item1.DevID);
                }
                if (client != null)
                {
                    // GetStartChl returns the live channel only when it may start. Null means the
                    // reason has already been logged.
                    Channel tc = GetStartChl(client, item, first_chl, dicLock);
                    if (tc != null)
                    {
                        // The bucket key combines server, device type, device ID and step file
                        // path. Channels on one device with the same step file are started
                        // together; a different step file forms a separate bucket.
                        string strkEY = client.SvrIP + item.Item1.DevType.ToString() + item.Item1.DevID.ToString() + item.Item2;
                        if (!dicStart.ContainsKey(strkEY))
                        {
                            dicStart[strkEY] = new Tuple<Client, List<Channel>, string>(
                                                    client, new List<Channel>(), item.Item2);
                        }
                        find = true;
                        // The request's barcode is copied onto the live channel for the start
                        // command and cleared again after the wait.
                        tc.Barcode = item.Item1.Barcode;
                        dicStart[strkEY].Item2.Add(tc);
                        first_chl = tc;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                // This key format must match the one SetStartFinished builds; otherwise a failed
                // bucket would not mark its channels done.
                string strKey = item.Item1.SvrIP + item.Item1.ToString();
                dicStartFinished[strKey] = false;
                // Accepted channels wait for a result, while rejected ones are marked done from
                // the start.
                if (find)
                {
                    dicActionFinished[strKey] = false;
                }
                else
                {
                    dicActionFinished[strKey] = true;
                }
            }
            //备份信息
            Common.BackupParam back = GetBackupInfo(pack);
            // The manager is given both dictionaries before any start command is sent. The reply
            // below is read from dicStartFinished.
            wcf.DicActionResult = dicStartFinished;
            wcf.DicActionFinished = dicActionFinished;

            foreach (KeyValuePair<string, Tuple<Client, List<Channel>,string>> pair in dicStart)
            {
                // Each bucket runs these steps in order: load the step file, check the step count,
                // load the SIM file, apply the CAN ID, load protection, check the step, send. Any
                // failure marks the bucket done with a logged reason, and its results stay false.
                if (pair.Value.Item2.Count > 0)
                {
                    Step step = XmlStep.LoadStepFile(pair.Value.Item3, _sysConfig.sysSet.ByteCodePath);
                    // LoadStepFile gets the path from the request and the configured byte-code
                    // path. A null result means the file could not be loaded.
                    if (step == null)
                    {
                        //设置通道开始完成
                        SetStartFinished(pair.Value, dicActionFinished, string.Format("加载工步{0}失败", pair.Value.Item3));
                    }
                    else if (step.ListStep.Count > Step.MaxStepCount((pair.Value.Item2[0] as Channel).DevType))
                    {
                        //设置通道开始完成
                        SetStartFinished(pair.Value, dicActionFinished, string.Format("工步数量超过{0}", Step.MaxStepCount((pair.Value.Item2[0] as Channel).DevType)));
                    }
                    else
                    {
                        // LoadSimFile returns error text, and any non-blank text fails the bucket.
                        string strSim = SimFile.LoadSimFile(step);
                        if (!string.IsNullOrWhiteSpace(strSim))
                        {
                            //设置通道开始完成
                            SetStartFinished(pair.Value, dicActionFinished, string.Format("加载SIM文件失败:{0}", strSim));
                        }
                        else
                        {
                            //如果工步带有CAN配置，并且启动参数带了CAN ID参数，则用该参数替换第一个CAN配置的ID
                            if (step.ListDbc.Count > 0)
                            {
                                // A CAN ID from the request overrides the first DBC entry's ID
                                // only when it parses to a positive int. "256" sets 256, while
                                // "abc", "0" or "-5" leave the ID unchanged.
                                if (!string.IsNullOrWhiteSpace(pack.CanID))
                                {
                                    int id = 0;
                                    int.TryParse(pack.CanID, out id);
                                    if (id > 0)
                                    {
                                        step.ListDbc.First().CanID = (uint)id;
                                    }
                                }
                            }
                            //设置StepName以备服务端主机重启时回复测试使用
                            step.StepFileName = System.IO.Path.GetFileName(pair.Value.Item3);

                            StepAtlPrt prt = null;
                            // Protection is loaded for the bucket's first channel and applied to
                            // the whole bucket.
                            bool result = LoadAtlPrt(((Channel)pair.Value.Item2[0]), ref prt);
                            if (!result)
                            {
                                //设置通道开始完成
                                SetStartFinished(pair.Value, dicActionFinished, "加载高级保护参数失败");
                            }
                            // The N2 group list of the loaded protection is emptied unless the
                            // configured start mode passes IsALDETOR.
                            if (prt != null)
                            {
                                if (!SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                                {
                                    prt.Atl.Safe.ListN2Group.Clear();
                                }
                            }

                            // CheckStep changes the step in place (merging protection and backup,
                            // checking ranges) and returns error text. Non-empty text fails the
                            // bucket.
                            if (result)
                            {
                                string strErr = CheckStep(step, prt, pair.Value.Item1, pair.Value.Item2[0], back, false);
                                if (!string.IsNullOrWhiteSpace(strErr))
                                {
                                    SetStartFinished(pair.Value, dicActionFinished, string.Format("启动工步失败:{0}", strErr));
                                    result = false;
                                }
                            }

                            //开始发送测试命令
                            if (result)
                            {
                                // SendStartStep gets the accepted live channels, the prepared
                                // step, the manager object and the bus index mapping setting.
                                pair.Value.Item1.SendStartStep(pair.Value.Item2, step, wcf, _sysConfig.sysSet.IsBusIndexMap);
                            }        
                        }
                    }
                }
            }
            //等待测试启动完成
            WaitStartFinish(dicActionFinished);

            // Barcodes put on the live channels are cleared for every bucket, including failed
            // ones. An exception here is logged and does not stop the reply.
            try
            {
                foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> pair in dicStart)
                {
                    foreach (Channel chl in pair.Value.Item2)
                    {
                        chl.Barcode = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("OnStart {0}", ex.ToString()));
            }

            PacketStartResp resp = new PacketStartResp();
            // The reply follows request order. A channel with no entry in dicStartFinished reports
            // false.
            foreach (Tuple<Channel, string> item in pack.ListChl)
            {
                string strKey = item.Item1.SvrIP + item.Item1.ToString();
                bool bResult = false;
                if (dicStartFinished.ContainsKey(strKey))
                {
                    bResult = dicStartFinished[strKey];
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, bResult));
            }
            return resp.Encode();

        }

        /// <summary>
        /// 检测工步SIM文件完整性
        /// </summary>
        /// <param name="step"></param>
        /// <param name="client"></param>
        /// <param name="channel"></param>
        public string CheckStep(Step step, StepAtlPrt prt, Client client, Channel channel, BackupParam back, bool bStepReset = false)
        {
            // The step is modified in this fixed order before it is checked: whole protection (4S
            // normal devices only), CCCV ranges, the step's own ATL protection, the passed
            // protection with the channel's range, then global protection.
            if (Common.DevType.Is4SNormal(channel.DevType))
            {
                step.MergeWholePrt(_sysConfig.sysSet, false);
            }

            step.SetCCCVRange(_sysConfig.sysSet, channel.ListParalRange);         

            if (step.AtlPrt != null)
            {
                step.MergeAtlPrt(step.AtlPrt, _sysConfig.sysSet);
            }
            if (prt != null)
            {
                step.MergeAtlPrt(prt, _sysConfig.sysSet, channel.ChgParalRange);
            }

            step.MergeStepGlobalPrt();
            // Backup settings from the start request are cloned onto the step. The reset path
            // passes null and leaves BackupParam as loaded.
            if (back != null)
            {
                step.BackupParam = back.Clone(true);
            }
            Device dev = client.LookForDev(channel.DevType, channel.DevID);
            // The check gets the channel's ranges, the voltage range, the configuration, the reset
            // flag, the device type and the live device. Its findings are read back from
            // ListCheckErr below.
            step.CheckStep(new StepCheckCnd(
                channel.ListParalRange, channel.ChgParalRange,
                (int)channel.VoltRange, false, 0, 0,
                _sysConfig.sysSet, bStepReset, channel.DevType, dev));
            // CheckZwjVer also takes the live device and the global protection setting.
            step.CheckZwjVer(dev,_sysConfig.GlobalPrtApplyToAll);

            string strErr = string.Empty;
            if (step.ListCheckErr.Count > 0)
            {
                // At most 30 errors are written. The check runs before each entry, so with 45
                // errors the first 30 appear and "..." is appended in place of the 31st.
                int i = 0;
                foreach (StepErr err in step.ListCheckErr)
                {
                    if (i++ >= 30)
                    {
                        strErr += "...";
                        break;
                    }
                    strErr += "[" +Common.Resource.Resource.error+ "] ";
                    // Errors tied to a step get the single-condition tag, the step number and the
                    // step type text. Errors without a step ID get the whole-condition tag.
                    if (!string.IsNullOrWhiteSpace(err.StepID))
                    {
                        strErr += "[" + Common.Resource.Resource.singleCnd + "]";
                        strErr += string.Format(Common.Resource.Resource1.stepNo, err.StepID) + "(" + StepType.Text(err.StepType) + "):" + err.Error + "\n";
                    }
                    else
                    {
                        strErr += "[" + Common.Resource.Resource.wholeCnd + "] ";
                        strErr += string.Format("{0}\n", err.Error);
                    }
                }
            }
            return strErr;
        }

        /// <summary>
        /// 等待启动完成
        /// </summary>
        public void WaitStartFinish(Dictionary<string, bool> dicStartFinished)
        {
            // Polls every 100 ms for at most 1200 rounds, about 120 seconds. An empty dictionary
            // returns after the first 100 ms sleep.
            int iTimeout = 0;
            do
            {
                System.Threading.Thread.Sleep(100);//等待100ms
                bool IsAllFinished = true;
                foreach (KeyValuePair<string, bool> pair in dicStartFinished)
                {
                    if (!pair.Value)
                    {
                        IsAllFinished = false;
                        break;
                    }
                }
                if (IsAllFinished)
                {
                    break;
                }
            } while (++iTimeout < 1200);//2分钟超时
            // On timeout only a log entry is written. Callers carry on and read whatever flags
            // were set.
            if (iTimeout >= 1200)
            {
                LogFile.LogErr(string.Format("启动测试超时"));
            }
        }

        /// <summary>
        /// 加载ATL
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public bool LoadAtlPrt(Channel chl, ref StepAtlPrt prt)
        {
            // When the mode is AdvancedNone, nothing is loaded and true is returned with prt
            // untouched.
            if (_sysConfig.sysSet.PrtWhenSingleStartt != SystemSet.AdvancedType.AdvancedNone)
            {
                StepAtlPrt packPrt, currPrt;
                string strErr;
                // Protection is loaded by the channel's DevUid. On failure the method returns
                // false and prt is left untouched.
                if (!XmlProtect.LoadAtlPrt(_sysConfig.AtlPrtApplyToAll, chl.DevUid.ToString(), out packPrt, out currPrt, out strErr, false))
                {
                    return false;
                }
                // CurrPrt mode takes the current protection and PackPrt mode takes the pack
                // protection. Any other non-None mode loads successfully but leaves prt as it was.
                if (_sysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.AdvancedCurrPrt)
                {
                    prt = currPrt;
                }
                else if (_sysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.AdvancedPackPrt)
                {
                    prt = packPrt;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// 设置启动测试完成
        /// </summary>
        /// <param name="dicStartFinished"></param>
        /// <param name="strMsg"></param>
        public void SetStartFinished(Tuple<Client, List<Channel>, string> item, Dictionary<string, bool> dicStartFinished, string strMsg)
        {
            // Marks every channel of the bucket done and logs the reason. The result dictionary is
            // not touched, so those channels reply false.
            foreach (Channel chl in item.Item2)
            {
                // Uses the same key format as OnStart: server IP followed by the channel text.
                string strKey = chl.SvrIP + chl.ToString();
                dicStartFinished[strKey] = true;
                LogFile.LogErr(string.Format("通道{0}-{1}{2}", chl.SvrIP, chl.ToString(), strMsg));
            }
        }

        /// <summary>
        /// 获取启动的通道
        /// </summary>
        /// <param name="client"></param>
        /// <param name="item"></param>
        /// <param name="chlLast"></param>
        /// <returns></returns>
        public Channel GetStartChl(Client client, Tuple<Channel, string> item, Channel chlLast, Dictionary<uint, ChlLock> dicLock)
        {
            bool CanStart = false;
            // Checks run in this order: exists, online, auxiliary online, same current range as
            // the previously accepted channel, unlocked, work type allows start. A range mismatch
            // returns at once; the other failures fall through to return null.
            Channel chl = client.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
            if (chl != null)
            {
                if (chl.IsOnline)
                {
                    if (chl.IsAuxOnline)
                    {
                        if (chlLast != null)
                        {
                            // Ranges are compared through Unit.GetCurrRange of ChgParalRange, not
                            // by the raw values.
                            if (Unit.GetCurrRange(chlLast.ChgParalRange) != Unit.GetCurrRange(chl.ChgParalRange))
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}量程与其他通道不一致,不允许启动"
                                    , item.Item1.SvrIP, item.Item1.ToString()));
                                return null;
                            }
                        }
                        if (chl.Locked)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许启动"
                                , item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else
                        {
                            if (WorkType.AllowStart(chl.WorkTypee))
                            {
                                CanStart = true;
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许启动"
                                    , item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许启动"
                            , item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许启动"
                        , item.Item1.SvrIP, item.Item1.ToString()));
                }
            }
            else
            {
                LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                    , item.Item1.SvrIP, item.Item1.ToString()));
            }
            if (CanStart)
            {
                return chl;
            }
            return null;
        }

        /// <summary>
        /// 重置工步
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnReset(WCFApiManager.WCFStremManager wcf, PacketReset pack, bool _isWinService)
        {
            // Reset handles one channel but reuses the start machinery: one key in each dictionary
            // and one bucket holding the client, the channel and the step file path.
            Dictionary<string, bool> dicStartFinished = new Dictionary<string, bool>();
            Dictionary<string, bool> dicActionFinished = new Dictionary<string, bool>();
            Dictionary<string, Tuple<Client, List<Channel>, string>> dicStart = new Dictionary<string, Tuple<Client, List<Channel>, string>>();

            Client client = LookForClient(pack.Chl.Item1.SvrIP);
            Dictionary<uint, ChlLock> dicLock = new Dictionary<uint, ChlLock>();
            // As in OnStart, service mode re-subscribes the result handler once per call and loads
            // lock records.
            if (_isWinService && client != null)
            {
                client.OnLineMsg -= OnApiNetMsg;
                client.OnLineMsg += OnApiNetMsg;
                dicLock = ChlLock.LoadLockedDic(pack.Chl.Item1.SvrIP, (byte)pack.Chl.Item1.DevType, pack.Chl.Item1.DevID);
            }
            if (client == null)
            {
                LogFile.LogErr(string.Format("服务器{0}不存在", pack.Chl.Item1.SvrIP));
            }

            string strKey = pack.Chl.Item1.SvrIP + pack.Chl.Item1.ToString();
            dicStartFinished[strKey] = false;
            dicActionFinished[strKey] = false;
            // The bucket is created even when the client is null. It then stays empty and the send
            // loop skips it.
            dicStart[strKey] = new Tuple<Client, List<Channel>, string>(client, new List<Channel>(), pack.Chl.Item2);

            Channel chl = null;
            if (client != null)
            {
                chl = client.LookForChl(pack.Chl.Item1.DevType, pack.Chl.Item1.DevID, pack.Chl.Item1.UnitID, pack.Chl.Item1.ChlID);
            }
            // Any rejection marks the channel done at once, so the wait below returns without
            // waiting on it.
            if (chl == null)
            {
                dicActionFinished[strKey] = true;
                LogFile.LogErr("通道不存在");
            }
            else
            {
                // Checks run in order: online, auxiliary online, not locked, then AllowResetStep
                // on the work type. The first failure is logged.
                bool CanReset = false;
                if (!chl.IsOnline)
                {
                    LogFile.LogErr("通道离线,不允许重置");
                }
                else if (!chl.IsAuxOnline)
                {
                    LogFile.LogErr("辅助通道离线，不允许重置");
                }
                else if (chl.Locked)
                {
                    LogFile.LogErr("通道被锁定，不允许重置");
                }
                else if (WorkType.AllowResetStep(chl.WorkTypee))
                {
                    CanReset = true;
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许重置"
                        , chl.SvrIP, chl.ToString(), chl.WorkTypee));
                }
                if (CanReset)
                {
                    dicStart[strKey].Item2.Add(chl);
                }
                else
                {
                    dicActionFinished[strKey] = true;
                }
            }
            wcf.DicActionResult = dicStartFinished;
            wcf.DicActionFinished = dicActionFinished;
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> pair in dicStart)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    // From here on, the reset mirrors OnStart's preparation: step file, step
                    // count, SIM file, CAN ID and protection.
                    Step step = XmlStep.LoadStepFile(pair.Value.Item3, _sysConfig.sysSet.ByteCodePath);
                    if (step == null)
                    {
                        //设置通道开始完成
                        SetStartFinished(pair.Value, dicActionFinished, string.Format("加载工步{0}失败", pair.Value.Item3));
                    }
                    else if (step.ListStep.Count > Step.MaxStepCount((pair.Value.Item2[0] as Channel).DevType))
                    {
                        //设置通道开始完成
                        SetStartFinished(pair.Value, dicActionFinished, string.Format("工步数量超过{0}", Step.MaxStepCount((pair.Value.Item2[0] as Channel).DevType)));
                    }
                    else
                    {
                        string strSim = SimFile.LoadSimFile(step);
                        if (!string.IsNullOrWhiteSpace(strSim))
                        {
                            //设置通道开始完成
                            SetStartFinished(pair.Value, dicActionFinished, string.Format("加载SIM文件失败:{0}", strSim));
                        }
                        else
                        {
                            //如果工步带有CAN配置，并且启动参数带了CAN ID参数，则用该参数替换第一个CAN配置的ID
                            if (step.ListDbc.Count > 0)
                            {
                                if (!string.IsNullOrWhiteSpace(pack.CanID))
                                {
                                    int id = 0;
                                    int.TryParse(pack.CanID, out id);
                                    if (id > 0)
                                    {
                                        step.ListDbc.First().CanID = (uint)id;
                                    }
                                }
                            }
                            //设置StepName以备服务端主机重启时回复测试使用
                            step.StepFileName = System.IO.Path.GetFileName(pair.Value.Item3);

                            StepAtlPrt prt = null;
                            bool result = LoadAtlPrt(((Channel)pair.Value.Item2[0]), ref prt);
                            if (!result)
                            {
                                //设置通道开始完成
                                SetStartFinished(pair.Value, dicActionFinished, "加载高级保护参数失败");
                            }
                            if (prt != null)
                            {
                                if (!SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                                {
                                    prt.Atl.Safe.ListN2Group.Clear();
                                }
                            }

                            if (result)
                            {
                                // Unlike OnStart, no backup is passed and bStepReset is true.
                                string strErr = CheckStep(step, prt, pair.Value.Item1, pair.Value.Item2[0], null, true);
                                if (!string.IsNullOrWhiteSpace(strErr))
                                {
                                    SetStartFinished(pair.Value, dicActionFinished, string.Format("重置工步失败:{0}", strErr));
                                    result = false;
                                }
                            }

                            //开始发送测试命令
                            if (result)
                            {
                                // StartStepID is forced to 0 before the reset is sent for the
                                // single channel.
                                step.StartStepID = 0;//工步ID强制为0
                                pair.Value.Item1.SendResetStep(pair.Value.Item2[0], step, wcf, _sysConfig.sysSet.IsBusIndexMap,true);
                            }
                        }
                    }
                }
            }
            //等待测试启动完成
            WaitStartFinish(dicActionFinished);

            PacketResetResp resp = new PacketResetResp();
            // dicStartFinished holds exactly one key, so First() returns this channel's result.
            resp.Chl = new Tuple<Channel, bool>(pack.Chl.Item1, dicStartFinished.Values.First());
            return resp.Encode();
        }

        /// <summary>
        /// 下载日志数据
        /// </summary>
        public string OnDownloadLog(PacketDownloadLog pack)
        {
            PacketDownloadLogResp resp = new PacketDownloadLogResp();
            // Item1 is the channel and Item2 is the minimum log level kept.
            Channel Chl = pack.Chl.Item1;
            int nLogLever = pack.Chl.Item2;
            if (Chl.TestID == 0)
            {
                Chl.TestID = MySql.GetCurrTestID(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID);
            }
            string NdcPath = MySql.GetNdcPath(Chl.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.TestID);
            if (!string.IsNullOrWhiteSpace(NdcPath))
            {
                using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                {
                    ndc.FilePathMain = NdcPath;
                    if (ndc.OpenFile(true, false))
                    {
                        // Logs from the main file are read and filtered first; entries from moved
                        // files are then merged in front of them.
                        List<PacketDownloadLogResp.DfData> listLog = GetLogData(ndc);
                        //根据等级过滤日志
                        listLog = FilterLog(ndc, listLog, nLogLever);

                        // Moved files are walked from last to first. For each one, every entry
                        // already collected is shifted by that file's offset (Item2), and the
                        // moved file's own entries with SeqID up to that offset are inserted at
                        // the front in their original order. For example, with offset 100 a
                        // collected entry with SeqID 5 becomes 105, and a moved entry with SeqID
                        // 80 is placed in front.
                        for (int i = ndc.ListMoveNdcFile.Count - 1; i >= 0; --i )
                        {
                            List<PacketDownloadLogResp.DfData> listMoveLog = GetLogData(ndc.ListMoveNdcFile[i].Item1);
                            foreach (PacketDownloadLogResp.DfData data in listLog)
                            {
                                data.SeqID = data.SeqID + ndc.ListMoveNdcFile[i].Item2;
                            }
                            listMoveLog = FilterLog(ndc.ListMoveNdcFile[i].Item1, listMoveLog, nLogLever);
                            for (int j = listMoveLog.Count - 1; j >= 0; --j)
                            {
                                if (listMoveLog[j].SeqID <= ndc.ListMoveNdcFile[i].Item2)
                                {
                                    listLog.Insert(0, listMoveLog[j]);
                                }
                            }
                        }

                        // At most the first 5000 entries, in list order, are copied into the
                        // reply.
                        for (int i = 0; i < Math.Min(listLog.Count, 5000); ++i)
                        {
                            PacketDownloadLogResp.DfData data = new PacketDownloadLogResp.DfData();
                            data.SeqID = listLog[i].SeqID;
                            data.LogCode = listLog[i].LogCode;
                            data.ATime = listLog[i].ATime;
                            data.LogLever = listLog[i].LogLever;
                            resp.ListDf.Add(data);
                        }
                        ndc.CloseFile();
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", Chl.ToString(), Chl.TestID));
            }
            // The request tuple is echoed, including the TestID resolved above.
            resp.Chl = pack.Chl;
            return resp.Encode();
        }

        /// <summary>
        /// 过滤日志
        /// </summary>
        /// <param name="listLog"></param>
        /// <param name="nLogLever"></param>
        /// <returns></returns>
        private List<PacketDownloadLogResp.DfData> FilterLog(Common.Ndc.NdcFile ndc,List<PacketDownloadLogResp.DfData> listLog,int nLogLever)
        {
            // Files whose version has a log index are filtered by level only.
            if (ndc != null && Common.Ndc.NdcDefine.HasLogIndex(ndc.RealNdcVersion))
            {
                return listLog.Where(table=>table.LogLever >= nLogLever).ToList();
            }
            // Other files are filtered by level and then de-duplicated: among entries sharing
            // SeqID, time text and log code, only the first is kept. The result is sorted by SeqID
            // and then by time text. The time text uses "yyyy-MM-dd HH:mm:ss", so string order
            // matches time order.
            List<PacketDownloadLogResp.DfData> ret = new List<PacketDownloadLogResp.DfData>();
            var query = listLog.Where(table => table.LogLever >= nLogLever)
                .GroupBy(table => table.SeqID)
                .Select(newTable=>newTable);
            foreach (var q in query)
            {
                var newQuery = q.ToList().GroupBy(table => table.ATime)
                .Select(newTable => newTable);
                foreach (var q2 in newQuery)
                {
                    var newQuery2 = q2.ToList().GroupBy(table => table.LogCode)
                .Select(newTable => newTable);
                    foreach (var q3 in newQuery2)
                    {
                        ret.Add(q3.ToList()[0]);
                    }

                }
            }
            return ret.OrderBy(table => table.SeqID).ThenBy(table => table.ATime).ToList();
        }

         /// <summary>
        /// 读取日志信息
        /// </summary>
        /// <param name="ndc"></param>
        /// <returns></returns>
        private List<PacketDownloadLogResp.DfData> GetLogData(Common.Ndc.NdcFile ndc)
        {
            List<PacketDownloadLogResp.DfData> listLog = new List<PacketDownloadLogResp.DfData>();
            List<Common.Nda.Curve.CurveDatas> listCurveData = new List<Common.Nda.Curve.CurveDatas>();
            // Three curves are requested together: log code, step index (used as SeqID) and log
            // time, and GetAllLogDataEx fills them. The count comes from the code curve, and the
            // other curves are read at the same positions.
            Common.Nda.Curve.CurveDatas pairCode = AddLine(listCurveData, Common.Nda.Curve.AxisType.LogCode);
            Common.Nda.Curve.CurveDatas pairID = AddLine(listCurveData, Common.Nda.Curve.AxisType.StepIndex);
            Common.Nda.Curve.CurveDatas pairTime = AddLine(listCurveData, Common.Nda.Curve.AxisType.LogTime);
            ndc.GetAllLogDataEx(listCurveData);
            int iDataCount = pairCode.ListData.Count;
            // Log times are seconds added to this epoch base, which has already been converted to
            // local time.
            DateTime time1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            for (int i = 0; i < iDataCount; ++i)
            {
                PacketDownloadLogResp.DfData d = new PacketDownloadLogResp.DfData();
                d.LogCode = Common.BTS.ToInt32(pairCode.ListData[i]);
                d.SeqID = Common.BTS.ToUInt32(pairID.ListData[i]);
                if (Common.Ndc.NdcDefine.IsPlus(ndc.RealNdcVersion))
                {
                    DateTime dt = time1970.AddSeconds(pairTime.ListData[i]);
                    // For Plus-format files, the gap between the current time-zone minutes and the
                    // file's stored zone minutes is also subtracted. With current 480 and file
                    // 420, the time moves back by 60 minutes.
                    dt = dt.AddMinutes(-(ValueValidate.GetCurrTimeZoneMin() - ndc.TimeZoneAllMin));
                    d.ATime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    // The level comes from the log dictionary for the file's format. A code
                    // missing from that dictionary leaves LogLever at its initial value, which
                    // FilterLog then compares against the requested minimum.
                    if (DevLog.GetInstance().DicLogsPlus.ContainsKey((uint)d.LogCode))
                    {
                        d.LogLever = (int)DevLog.GetInstance().DicLogsPlus[(uint)d.LogCode].LogLeaverr;
                    }
                }
                else if (ndc.Is9s())
                {
                    DateTime dt = time1970.AddSeconds(pairTime.ListData[i]);
                    d.ATime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    if (DevLog.GetInstance().DicLogs9.ContainsKey((uint)d.LogCode))
                    {
                        d.LogLever = (int)DevLog.GetInstance().DicLogs9[(uint)d.LogCode].LogLeaverr;
                    }
                }
                else
                {
                    DateTime dt = time1970.AddSeconds(pairTime.ListData[i]);
                    d.ATime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    if (DevLog.GetInstance().DicLogs.ContainsKey((uint)d.LogCode))
                    {
                        d.LogLever = (int)DevLog.GetInstance().DicLogs[(uint)d.LogCode].LogLeaverr;
                    }
                }
                listLog.Add(d);
            }
            return listLog;
        }

        /// <summary>
        /// Creates the curve for one axis, adds it to the list and returns the same object, so the
        /// caller can read its data once the list has been filled.
        /// </summary>
        private Common.Nda.Curve.CurveDatas AddLine(List<Common.Nda.Curve.CurveDatas> listCurveData, Common.Nda.Curve.AxisType t)
        {
            Common.Nda.Curve.CurveDatas data = new Common.Nda.Curve.CurveDatas(new Common.CurveLineParam() { AxisType = t });
            listCurveData.Add(data);
            return data;
        }

        private Common.BackupParam GetBackupInfo(PacketStart pack)
        {
            // Returns null, meaning no backup, when the request has none, when its directory text
            // is blank, or when the directory cannot be created.
            if (pack.Backup == null)
            {
                return null;
            }
            if (string.IsNullOrWhiteSpace(pack.Backup.BackupDir))
            {
                Common.LogFile.LogErr("WCF启动，备份路径为空");
                return null;
            }

            Common.BackupParam ret = new Common.BackupParam();
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(pack.Backup.BackupDir);
            // Create is called every time, and the Exists check after it decides whether the
            // directory can be used.
            dirInfo.Create();
            if (!dirInfo.Exists)
            {
                Common.LogFile.LogErr(string.Format("WCF启动，创建备份路径{0}失败", pack.Backup.BackupDir));
                return null;
            }

            ret.BackupDir = pack.Backup.BackupDir;
            ret.RemoteDir = pack.Backup.RemoteDir;
            ret.FileNameTypee = (BackupParam.FileNameType)(pack.Backup.FileNameType);
            // File-name type values outside 0 to 3 fall back to test name with test ID; for
            // example, 7 becomes that default.
            if ((int)ret.FileNameTypee < 0 || (int)ret.FileNameTypee >= 4)
            {
                ret.FileNameTypee = BackupParam.FileNameType.FileNameTypeTestNameWithTestID;
            }
            ret.CustomFileName = Common.StrChg.TrimPath(pack.Backup.CustomFileName);
            ret.AddTimeWhenRepeat = pack.Backup.AddTimeWhenRepeat;
            ret.CreateDirByDate = pack.Backup.CreateDirByDate;
            ret.CreateDirByRemark = pack.Backup.CreateDirByRemark;
            ret.FileTypee = (BackupParam.FileType)pack.Backup.FileType;
            // Custom TXT or XML reports take the configured custom report through Clone().
            if (ret.FileTypee == BackupParam.FileType.FileTypeCustomTxt
                || ret.FileTypee == BackupParam.FileType.FileTypeCustomXml)
            {
                if (_sysConfig != null)
                {
                    ret.CustomReport = _sysConfig.SysDA.CustomReport.Clone();
                }
            }

            // Backup on finish is always set, and the on-time and free backup flags are OR-ed in
            // as requested. For example, both flags true gives all three.
            ret.BackupTypee = BackupParam.BackupType.BackupOnFinished;
            if (pack.Backup.BackupOnTime)
            {
                ret.BackupTypee |= BackupParam.BackupType.BackupOnTime;
            }
            if (pack.Backup.BackupFree)
            {
                ret.BackupTypee |= BackupParam.BackupType.BackupFree;
            }
            ret.OnTimeInterval = pack.Backup.BackupOnTimeInterval;

            return ret;
        }

        /// <summary>
        /// 设置并联
        /// </summary>
        public string OnParallel(PacketParallel pack)
        {
            PacketParallelResp resp = new PacketParallelResp();
            try
            {
                // Filled by JudgeSetParall and JudgeFreeParall with each server's client. The send
                // pass below treats a missing entry as failure.
                Dictionary<string, Client> dicClient = new Dictionary<string, Client>();
                for(int i=0,iCount = pack.ListChl.Count;i<iCount;++i)
                {
                    // Each group must share one server IP, one device type and one device ID. A
                    // mismatch is logged, the group is marked not to execute, and the loop moves
                    // to the next group.
                    PacketParallel.ParallelChl itemParall = pack.ListChl[i];
                    string strType = pack.EnumToText(itemParall.ParallType);
                    //通道IP检测
                    List<String> listIp = itemParall.ListChl.Select(p => p.SvrIP).Distinct().ToList();
                    if (listIp.Count > 1)
                    {
                        Common.LogFile.LogErr(string.Format("服务器IP不一致,不允许{0}", strType));
                        itemParall.IsExecute = false;
                        continue;
                    }

                    //设备类型检测
                    List<Common.DevType.type> listDevType =itemParall.ListChl.Select(p => p.DevType).Distinct().ToList();
                    if (listDevType.Count > 1)
                    {
                        Common.LogFile.LogErr(string.Format("设备类型不一致,不允许{0}", strType));
                        itemParall.IsExecute = false;
                        continue;
                    }

                    //设备号检测
                    List<UInt16> listDevID = itemParall.ListChl.Select(p => p.DevID).Distinct().ToList();
                    if (listDevID.Count > 1)
                    {
                        Common.LogFile.LogErr(string.Format("设备号不一致,不允许{0}", strType));
                        itemParall.IsExecute = false;
                        continue;
                    }

                    // The judge methods update IsExecute themselves and may replace the group's
                    // channels with live channel objects. A false return also clears IsExecute.
                    if (itemParall.ParallType == PacketParallel.ParallCmdType.SetParal)
                    {
                        if (!JudgeSetParall(itemParall,dicClient, strType))
                        {
                            itemParall.IsExecute = false;
                        }
                    }
                    else if (itemParall.ParallType == PacketParallel.ParallCmdType.FreeParall)
                    {
                        if (!JudgeFreeParall(itemParall, dicClient, strType))
                        {
                            itemParall.IsExecute = false;
                        }
                    }
                    else
                    {
                        Common.LogFile.LogErr("并联类型无法识别");
                        itemParall.IsExecute = false;
                    }
                    
                }

                // Second pass: every non-empty group gets a reply entry with one tuple per
                // channel, all carrying the group's shared outcome.
                foreach (PacketParallel.ParallelChl itemParall in pack.ListChl)
                {
                    if (itemParall.ListChl.Count > 0)
                    {
                        bool IsOk = itemParall.IsExecute;
                        if (!dicClient.ContainsKey(itemParall.ListChl.First().SvrIP)
                            || dicClient[itemParall.ListChl.First().SvrIP] == null)
                        {
                            IsOk = false;
                        }

                        PacketParallelResp.ParalleRespChl respItemParall = new PacketParallelResp.ParalleRespChl();
                        respItemParall.ParallType = itemParall.ParallType;
                        foreach (Channel chl in itemParall.ListChl)
                        {
                            respItemParall.ListChl.Add(new Tuple<Channel, bool>(chl, IsOk));
                        }
                        resp.ListChl.Add(respItemParall);

                        if (IsOk)
                        {
                            // Set-parallel sends the whole channel list, whose entries the judge
                            // step has swapped for live channels where they were found.
                            if (itemParall.ParallType == PacketParallel.ParallCmdType.SetParal)
                            {
                                dicClient[itemParall.ListChl.First().SvrIP].SendSetParalDB(itemParall.ListChl);
                            }
                            else if(itemParall.ParallType == PacketParallel.ParallCmdType.FreeParall)
                            {
                                //发送解除并联
                                Channel chl = itemParall.ListChl.Find(p => p.ParallChls != null && p.ParallChls.Count > 0);
                                // Freeing a group needs its main channel: first a channel that has
                                // parallel members, otherwise the main of any member channel. The
                                // delete command goes to that main channel.
                                if (chl == null)
                                {
                                    Channel subChl = itemParall.ListChl.Find(p => p.ParallMainChl != null);
                                    if (subChl != null)
                                    {
                                        chl = subChl.ParallMainChl;
                                    }
                                }
                                if (chl != null)
                                {
                                    dicClient[itemParall.ListChl.First().SvrIP].SendDelParalDB(chl);
                                }
                            }
                        }
                    }
                }                   
                return resp.Encode();
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the reply is returned as built so far, possibly
                // partial.
                Common.LogFile.LogErr(ex.ToString());
                return resp.Encode();
            }
        }

        /// <summary>
        /// 判断是否可以设置并联
        /// </summary>
        /// <param name="itemParall"></param>
        /// <returns></returns>
        public bool JudgeSetParall(PacketParallel.ParallelChl itemParall,Dictionary<string, Client> dicClient,string strType)
        {
            try
            {
                // Range and listRange hold the first channel's current range and step ranges.
                // LastRealGroup and LastChlID hold the previous channel's group and real channel
                // ID, with -1 meaning none yet.
                float Range = 0;
                List<float> listRange = new List<float>();
                int LastRealGroup = -1;
                int LastChlID = -1;
                int ChlCount = itemParall.ListChl.Count;
                // Between 2 and 8 channels are allowed. Outside that range the method returns
                // false and the caller clears IsExecute.
                if (ChlCount > 8)
                {
                    Common.LogFile.LogErr(string.Format("服务器{0}通道数量过多,无法{1}", itemParall.ListChl.First().SvrIP, strType));
                    return false;
                }
                if (ChlCount <= 1)
                {
                    Common.LogFile.LogErr(string.Format("服务器{0}通道数量小于1,无法{1}", itemParall.ListChl.First().SvrIP, strType));
                    return false;
                }

                // Starts true and turns false as soon as any channel's lower-unit function fails
                // IsDiffXwjParal. It never becomes true again, so the group and continuity checks
                // apply to that channel and every later one.
                bool MustLowerS = true;
                for (int j = 0; j < ChlCount; ++j)
                {
                    Channel packChl = itemParall.ListChl[j];
                    Client client = null;
                    if (dicClient.ContainsKey(packChl.SvrIP))
                    {
                        client = dicClient[packChl.SvrIP] as Client;
                    }
                    else
                    {
                        client = LookForClient(packChl.SvrIP);
                    }
                    if (client != null)
                    {
                        if (!dicClient.ContainsKey(client.SvrIP))
                        {
                            dicClient[client.SvrIP] = client;
                        }
                        Channel chl = client.LookForChl(packChl.DevType, packChl.DevID, packChl.UnitID, packChl.ChlID);
                        //将包上的通道信息替换成确切的
                        if (chl != null)
                        {
                            // The request entry is replaced by the live channel so the send pass
                            // works with live objects.
                            itemParall.ListChl[j] = chl;
                        }

                        if (chl == null)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", packChl.SvrIP, packChl.ToString()));
                            itemParall.IsExecute = false;
                            break;
                        }

                        //在发送的分盒信息中判断是否存在相同的通道，如果有，则不允许
                        int i = itemParall.ListChl.FindIndex(j + 1, p => p.DevType == chl.DevType
                            && p.DevID == chl.DevID && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                        // A later entry with the same four-part ID is a duplicate. This failure,
                        // like the simulated-server and lock failures, does not break the loop, so
                        // later channels are still checked and logged.
                        if (i != -1)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}存在相同的通道{1},不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }

                        if (chl.DevType == Common.DevType.type.Sim_BtsServer)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}不支持在超级映射执行该操作,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }

                        if (!chl.IsOnline)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }

                        if (chl.Locked)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}已被锁定,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }

                        // Only channels whose work type is Complete can be joined. A channel that
                        // is already a main or a member of a parallel set is rejected.
                        if (chl.WorkTypee != WorkType.type.Complete)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}非完成,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        if (chl.ParallMainChl != null || chl.ParallChls.Count >= 1)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}已经被并联,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }

                        Device dev = client.LookForDev(chl.DevType, chl.DevID);
                        if (dev == null)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}设备{1}不存在,不允许{2}", chl.SvrIP, chl.DevID, strType));
                            itemParall.IsExecute = false;
                            break;
                        }

                        //解析下位机ID
                        int RealGroup = chl.RealChlID / 8;
                        // The lower-unit info is looked up under XwjID + 1. A missing entry leaves
                        // the function at 0, which is then tested with IsDiffXwjParal.
                        uint xwjFuntion = 0;
                        if (dev.DicXwjInfo.ContainsKey(chl.XwjID + 1))
                        {
                            xwjFuntion = dev.DicXwjInfo[chl.XwjID + 1].XwjFunction;
                        }

                        if (!Common.Nda.NdaDefine.IsDiffXwjParal(xwjFuntion))
                        {
                            MustLowerS = false;
                        }

                        //1.根据下位机ID分盒，判断是否是同一个下位机.在多下位机的情况下，如果是连续的通道，则也容许
                        if (!MustLowerS)
                        {
                            // The group is RealChlID / 8, and channels must be consecutive. Real
                            // IDs 8, 9 and 10 are all in group 1 and pass, while 7 and 8 fall in
                            // groups 0 and 1 and fail.
                            if (LastRealGroup != -1 && RealGroup != LastRealGroup)
                            {
                                Common.LogFile.LogErr(string.Format("服务器{0}下位机不一致,不允许{1}", chl.SvrIP, strType));
                                itemParall.IsExecute = false;
                                break;
                            }
                        }

                        // Group and channel ID are recorded even when the checks are skipped, so
                        // each later channel is compared with its direct predecessor.
                        LastRealGroup = RealGroup;
                        if (!MustLowerS)
                        {
                            if (LastChlID != -1 && chl.RealChlID != LastChlID + 1)
                            {
                                Common.LogFile.LogErr(string.Format("服务器{0}通道不连续,不允许{1}", chl.SvrIP, strType));
                                itemParall.IsExecute = false;
                                break;
                            }
                        }
                        LastChlID = chl.RealChlID;

                        //计算分盒
                        if (Common.BTS.IsZero(Range))
                        {
                            // The first non-zero current range becomes the reference, and later
                            // ranges must match it under EqualValue.
                            Range = chl.ChgCurrRange;
                        }
                        else
                        {
                            if (!Common.BTS.EqualValue(chl.ChgCurrRange, Range))
                            {
                                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}量程与其他通道不一致,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                                itemParall.IsExecute = false;
                                break;
                            }
                        }
                        // Step range lists must have the same length and equal elements in order.
                        // The first channel's list is held by reference as the reference list.
                        if (listRange.Count == 0)
                        {
                            listRange = chl.ListStepRange;
                        }
                        else
                        {
                            if (listRange.Count != chl.ListStepRange.Count)
                            {
                                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}量程不一致,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                                itemParall.IsExecute = false;
                                break;
                            }
                            else
                            {
                                bool b = true;
                                for (int k = 0; k < listRange.Count; ++k)
                                {
                                    if (listRange[k] != chl.ListStepRange[k])
                                    {
                                        Common.LogFile.LogErr(string.Format("服务器{0}通道{1}量程不一致,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                                        b = false;
                                        break;
                                    }
                                }
                                if (!b)
                                {
                                    itemParall.IsExecute = false;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("服务器{0}不存在", packChl.SvrIP));
                        itemParall.IsExecute = false;
                        break;
                    }
                }
                // True means the checks ran; the verdict itself is in IsExecute. False is returned
                // only for a bad channel count or an exception.
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断是否可以解除并联
        /// </summary>
        /// <param name="itemParall"></param>
        /// <returns></returns>
        public bool JudgeFreeParall(PacketParallel.ParallelChl itemParall, Dictionary<string, Client> dicClient, string strType)
        {
            try
            {
                // An empty list reaches First() inside the log call, which throws, and the catch
                // then returns false.
                int ChlCount = itemParall.ListChl.Count;
                if (ChlCount <= 0)
                {
                    Common.LogFile.LogErr(string.Format("服务器{0}通道数量为0", itemParall.ListChl.First().SvrIP));
                    return false;
                }
                // At most one channel in the group may be a main channel that has members.
                List<Channel> listFreeChl = itemParall.ListChl.FindAll(p => p.ParallChls != null && p.ParallChls.Count > 0);
                if (listFreeChl != null && listFreeChl.Count > 1)
                {
                    Common.LogFile.LogErr(string.Format("服务器{0}通道数量过多,无法{1}", itemParall.ListChl.First().SvrIP, strType));
                    return false;
                }

                for (int j = 0; j < ChlCount; ++j)
                {
                    Channel packChl = itemParall.ListChl[j];
                    Client client = null;
                    if (dicClient.ContainsKey(packChl.SvrIP))
                    {
                        client = dicClient[packChl.SvrIP] as Client;
                    }
                    else
                    {
                        client = LookForClient(packChl.SvrIP);
                    }
                    if (client != null)
                    {
                        if (!dicClient.ContainsKey(client.SvrIP))
                        {
                            dicClient[client.SvrIP] = client;
                        }
                        Channel chl = client.LookForChl(packChl.DevType, packChl.DevID, packChl.UnitID, packChl.ChlID);
                        //将包上的通道信息替换成确切的
                        if (chl != null)
                        {
                            itemParall.ListChl[j] = chl;
                        }

                        if (chl == null)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", packChl.SvrIP, packChl.ToString()));
                            itemParall.IsExecute = false;
                            break;
                        }

                        //在发送的分盒信息中判断是否存在相同的通道，如果有，则不允许
                        int i = itemParall.ListChl.FindIndex(j + 1, p => p.DevType == chl.DevType
                            && p.DevID == chl.DevID && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                        if (i != -1)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}存在相同的通道{1},不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }

                        if (chl.DevType == Common.DevType.type.Sim_BtsServer)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}不支持在超级映射执行该操作,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }

                        if (!chl.IsOnline)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }

                        if (chl.Locked)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}已被锁定,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                        }

                        if (chl.WorkTypee != WorkType.type.Complete)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}非完成,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                            itemParall.IsExecute = false;
                            break;
                        }
                        // Every channel must be either a main or a member of a parallel set. The
                        // first channel that is neither fails the group.
                        if (chl.ParallMainChl != null || (chl.ParallChls != null && chl.ParallChls.Count() > 0))
                        {
                            continue;
                        }
                        Common.LogFile.LogErr(string.Format("服务器{0}通道{1}未并联,不允许{2}", chl.SvrIP, chl.ToString(), strType));
                        itemParall.IsExecute = false;
                        break;
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("服务器{0}不存在", packChl.SvrIP));
                        itemParall.IsExecute = false;
                        break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
                
        /// <summary>
        /// 获取并联设备
        /// </summary>
        public string OnGetParallel(PacketGetParallel pack)
        {
            PacketGetParallelResp resp = new PacketGetParallelResp();
            try
            {
                // Clients are cached per IP, as in the other parallel methods.
                Dictionary<string, Client> dicClient = new Dictionary<string, Client>();
                for (int i = 0, iCount = pack.ListDev.Count; i < iCount; ++i)
                {
                    Device packDev = pack.ListDev[i];
                    // A reply entry is added before any check, so every requested device gets an
                    // answer. Result keeps its initial value and Dev stays the request device
                    // unless the device is found online.
                    PacketGetParallelResp.GetParallelDev parallelDev = new PacketGetParallelResp.GetParallelDev();
                    parallelDev.Dev = packDev;
                    resp.ListParallDev.Add(parallelDev);
                    
                    Client client = null;
                    if (dicClient.ContainsKey(packDev.SvrIP))
                    {
                        client = dicClient[packDev.SvrIP] as Client;
                    }
                    else
                    {
                        client = LookForClient(packDev.SvrIP);
                    }
                    if (client != null)
                    {
                        if (!dicClient.ContainsKey(client.SvrIP))
                        {
                            dicClient[client.SvrIP] = client;
                        }

                        Device dev = client.LookForDev(packDev.DevType, packDev.DevID);
                        if (dev != null)
                        {
                            if (!dev.IsOnline)
                            {
                                Common.LogFile.LogErr(string.Format("服务器{0}设备{1}离线,无法获取真实的通道并联信息", packDev.SvrIP, packDev.ToString()));
                                continue;
                            }
                            // Main channels are those with at least one member. Each gets its own
                            // group index starting from 0, holding the main followed by its
                            // members; two mains give groups 0 and 1.
                            List<Channel> listMainChl = client.LookForChls(packDev.DevType, packDev.DevID).FindAll(p => p.ParallChls.Count >= 1);
                            if (listMainChl != null && listMainChl.Count > 0)
                            {
                                int iGroupIndex = 0;
                                foreach (Channel mainChl in listMainChl)
                                {
                                    if (!parallelDev.DicChl.ContainsKey(iGroupIndex))
                                    {
                                        parallelDev.DicChl[iGroupIndex] = new List<Channel>();
                                    }
                                    parallelDev.DicChl[iGroupIndex].Add(mainChl);
                                    parallelDev.DicChl[iGroupIndex].AddRange(mainChl.ParallChls);

                                    ++iGroupIndex;
                                }
                            }
                            // Result becomes true for an online device even when it has no
                            // parallel groups.
                            parallelDev.Result = true;
                            parallelDev.Dev = dev;
                        }
                        else
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}设备{1}不存在", packDev.SvrIP, packDev.ToString()));
                        }
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("服务器{0}不存在", packDev.SvrIP));
                    }
                }
                return resp.Encode();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return resp.Encode();
            }
        }

        /// <summary>
        /// 声光报警复位
        /// </summary>
        public string OnResetAlarm(PacketResetAlarm pack)
        {
            PacketResetAlarmResp resp = new PacketResetAlarmResp();
            // Devices are bucketed per server. Item2 true queues the reset and false only checks
            // the device; both are reported as success when the device is online.
            Dictionary<string, Tuple<Client, List<Device>>> dicReset = new Dictionary<string, Tuple<Client, List<Device>>>();
            foreach (Tuple<Device, bool> pair in pack.ListDev)
            {
                bool IsOk = false;
                Client client = LookForClient(pair.Item1.SvrIP);
                if (client != null)
                {
                    if (!dicReset.ContainsKey(client.SvrIP))
                    {
                        dicReset[client.SvrIP] = new Tuple<Client, List<Device>>(
                                                client, new List<Device>());
                    }
                    Device dev = client.LookForDev(pair.Item1.DevType, pair.Item1.DevID);
                    if (dev != null)
                    {
                        if (!dev.IsOnline)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}设备{1}离线,不允许声光报警复位"
                                , pair.Item1.SvrIP, pair.Item1.ToString()));
                        }
                        else
                        {
                            if (pair.Item2)
                            {
                                IsOk = true;
                                dicReset[client.SvrIP].Item2.Add(dev);
                            }
                            else
                            {
                                IsOk = true;
                            }
                        }
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , pair.Item1.SvrIP, pair.Item1.ToString()));
                    }
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("服务器{0}不存在"
                        , pair.Item1.SvrIP));
                }
                resp.ListDev.Add(new Tuple<Device, bool>(pair.Item1, IsOk));
            }
            foreach (KeyValuePair<string, Tuple<Client, List<Device>>> pair in dicReset)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    foreach (Device dev in pair.Value.Item2)
                    {
                        // Plus devices get SendSetAlarmPlus with all of the device's channels.
                        // Other devices get SendGetAlarm with the flag true and an empty channel
                        // list.
                        if (Common.DevType.IsPlus(dev.DevType))
                        {
                            List<Channel> listChl = pair.Value.Item1.LookForChls(dev.DevType, dev.DevID);
                            pair.Value.Item1.SendSetAlarmPlus(listChl);
                        }
                        else
                        {
                            pair.Value.Item1.SendGetAlarm(dev.DevType, dev.DevID, true, new List<Channel>());
                        }
                    }
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 清除标志
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnClearFlag(PacketClearFlag pack, bool bWinService = false)
        {
            PacketClearFlagResp resp = new PacketClearFlagResp();
            // Buckets per server. The result handler is re-subscribed once per server, the first
            // time that server appears, in either mode.
            Dictionary<string, Tuple<Client, List<Channel>>> dicClear = new Dictionary<string, Tuple<Client, List<Channel>>>();
            foreach (Tuple<Channel, bool> pair in pack.ListChl)
            {
                bool DoClear = false;
                Client client = LookForClient(pair.Item1.SvrIP);
                if (client != null)
                {
                    Dictionary<uint, ChlLock> dicLock = new Dictionary<uint, ChlLock>();
                    if (bWinService)
                    {
                        dicLock = ChlLock.LoadLockedDic(pair.Item1.SvrIP, (byte)pair.Item1.DevType, pair.Item1.DevID);
                    }
                    if (!dicClear.ContainsKey(client.SvrIP))
                    {
                        client.OnLineMsg -= OnApiNetMsg;
                        client.OnLineMsg += OnApiNetMsg;
                        dicClear[client.SvrIP] = new Tuple<Client, List<Channel>>(
                                                client, new List<Channel>());
                    }
                    Channel chl = client.LookForChl(pair.Item1.DevType, pair.Item1.DevID, pair.Item1.UnitID, pair.Item1.ChlID);
                    if (chl != null)
                    {
                        if (bWinService)
                        {
                            uint devUidUnitChl = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                            if (dicLock.ContainsKey(devUidUnitChl))
                            {
                                chl.LockInfo = dicLock[devUidUnitChl];
                            }
                        }

                        if (!chl.IsOnline)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许清除标记"
                                , pair.Item1.SvrIP, pair.Item1.ToString()));
                        }
                        else if (chl.Locked)
                        {
                            Common.LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许清除标记"
                                , pair.Item1.SvrIP, pair.Item1.ToString()));
                        }
                        else
                        {
                            if (pair.Item2)
                            {
                                // AllowClearFlag is called with true as its second argument, and
                                // SendResetChlStatus below also gets true.
                                if (WorkType.AllowClearFlag(chl.WorkTypee,true))
                                {
                                    DoClear = true;
                                    dicClear[client.SvrIP].Item2.Add(chl);
                                }
                                else
                                {
                                    Common.LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许清除标记"
                                        , pair.Item1.SvrIP, pair.Item1.ToString(), chl.WorkTypee));
                                }
                            }
                            else
                            {
                                DoClear = true;
                            }
                        }
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , pair.Item1.SvrIP, pair.Item1.ToString()));
                    }
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("服务器{0}不存在"
                        , pair.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(pair.Item1, DoClear));
            }
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> pair in dicClear)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    pair.Value.Item1.SendResetChlStatus(pair.Value.Item2,true);
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 预约暂停
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="bWinService"></param>
        /// <returns></returns>
        public string OnSetReservePause(PacketSetPause pack, bool bWinService = false)
        {
            PacketSetPauseResp resp = new PacketSetPauseResp();
            // Per server, channels are grouped by the text key "cycle|step|timeout", so each
            // distinct combination gets one reserve-pause command.
            var dicSetPause = new Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>>();
            // Item2, Item3 and Item4 are the cycle, step and timeout texts. All four are echoed
            // back together with the outcome.
            foreach (var chls in pack.ListChl)
            {
                bool DoSet = false;
                Client client = LookForClient(chls.Item1.SvrIP);
                if (client != null)
                {
                    Dictionary<uint, ChlLock> dicLock = new Dictionary<uint, ChlLock>();
                    if (bWinService)
                    {
                        dicLock = ChlLock.LoadLockedDic(chls.Item1.SvrIP, (byte)chls.Item1.DevType, chls.Item1.DevID);
                    }
                    if (!dicSetPause.ContainsKey(client.SvrIP))
                    {
                        dicSetPause[client.SvrIP] = new Tuple<Client, Dictionary<string, List<Channel>>>(
                                                client, new Dictionary<string, List<Channel>>());
                    }
                    Channel chl = client.LookForChl(chls.Item1.DevType, chls.Item1.DevID, chls.Item1.UnitID, chls.Item1.ChlID);
                    if (chl != null)
                    {
                        if (bWinService)
                        {
                            uint devUidUnitChl = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                            if (dicLock.ContainsKey(devUidUnitChl))
                            {
                                chl.LockInfo = dicLock[devUidUnitChl];
                            }
                        }
                        DoSet = JudgeSetReservePause(chls, chl, dicSetPause);
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , chls.Item1.SvrIP, chls.Item1.ToString()));
                    }
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("服务器{0}不存在"
                        , chls.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, string, string, string, bool>(
                    chls.Item1, chls.Item2, chls.Item3, chls.Item4, DoSet));
            }
            foreach (KeyValuePair<string, Tuple<Client, Dictionary<string, List<Channel>>>> pair in dicSetPause)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    foreach (var d in pair.Value.Item2)
                    {
                        Common.ReservePause rp = new ReservePause();
                        // The key is split on '|' with empty parts removed, so a blank timeout
                        // ("2|5|") leaves two parts and sets no timeout. "2|-1|60" gives cycle
                        // "2", step -1 and timeout 60, parsed with uint.Parse.
                        var cycleAndStepAndTimeout = d.Key.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (cycleAndStepAndTimeout.Count > 2)
                        {
                            if (!string.IsNullOrWhiteSpace(cycleAndStepAndTimeout[2]))
                            {
                                rp.TimeOut = uint.Parse(cycleAndStepAndTimeout[2]);
                            }
                        }
                        Common.ReservePause.ReservePauseStepOrCycle cycleAndStep = new ReservePause.ReservePauseStepOrCycle();
                        // "-1" is stored as the fixed sentinel numbers below instead of a parsed
                        // ID. OnGetReservePause maps the same numbers back to "-1".
                        if (cycleAndStepAndTimeout[0].Equals("-1"))
                        {
                            cycleAndStep.CycleID = 4294967294u;
                        }
                        else
                        {
                            cycleAndStep.CycleIDStr = cycleAndStepAndTimeout[0];
                        }
                        if (cycleAndStepAndTimeout[1].Equals("-1"))
                        {
                            cycleAndStep.StepID = 65534u;
                        }
                        else
                        {
                            cycleAndStep.StepIDStr = cycleAndStepAndTimeout[1];
                        }
                        rp.ListReserveStepOrCycle.Add(cycleAndStep);
                        // Sends the Set action for all channels sharing this combination.
                        pair.Value.Item1.SendReservePause(d.Value,rp,ReservePause.Action.Set);
                    }
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 判断是否可以设置预约暂停
        /// </summary>
        /// <param name="item"></param>
        /// <param name="chl"></param>
        /// <param name="dicPause"></param>
        /// <returns></returns>
        private bool JudgeSetReservePause(Tuple<Channel, string, string, string> item, Channel chl
            , Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>> dicPause)
        {
            // Cycle and step texts must be non-blank and either parse as uint or be exactly "-1":
            // "12" and "-1" pass, "-2" and "1.5" fail. Lock, device type and work type are checked
            // after that, in that order.
            if (string.IsNullOrWhiteSpace(item.Item2))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}cycleid输入错误{2},不允许设置预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(), item.Item2));
                return false;
            }
            uint cycleid;
            if (!uint.TryParse(item.Item2, out cycleid) && !item.Item2.Equals("-1"))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}cycleid输入错误{2},不允许设置预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(), item.Item2));
                return false;
            }
            if (string.IsNullOrWhiteSpace(item.Item3))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}stepid输入错误{2},不允许设置预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(), item.Item3));
                return false;
            }
            uint stepid;
            if (!uint.TryParse(item.Item3, out stepid) && !item.Item3.Equals("-1"))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}stepid输入错误{2},不允许设置预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(), item.Item3));
                return false;
            }
            if (chl.Locked)
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许设置预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            // Device types that come before BTS_80 in the enum are rejected.
            if (chl.DevType < Common.DevType.type.BTS_80)
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}设备类型低于BTS82,不允许设置预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            if (!WorkType.AllowReservePause(chl.WorkTypee))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许设置预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                return false;
            }
            // The channel joins the bucket for its combination. The caller must already have
            // created dicPause's entry for the channel's server, because it is indexed directly.
            string name = string.Format("{0}|{1}|{2}",item.Item2,item.Item3,item.Item4);
            if (!dicPause[chl.SvrIP].Item2.ContainsKey(name))
            {
                dicPause[chl.SvrIP].Item2[name] = new List<Channel>();
            }
            dicPause[chl.SvrIP].Item2[name].Add(chl);
            return true;
        }

        /// <summary>
        /// 取消预约暂停
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="bWinService"></param>
        /// <returns></returns>
        public string OnCancelReservePause(PacketCancelPause pack, bool bWinService = false)
        {
            PacketCancelPauseResp resp = new PacketCancelPauseResp();
            // Same shape as OnSetReservePause, but the bucket key is only "cycle|step" and the
            // action sent is Clear.
            var dicCancelPause = new Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>>();
            foreach (var chls in pack.ListChl)
            {
                bool DoSet = false;
                Client client = LookForClient(chls.Item1.SvrIP);
                if (client != null)
                {
                    Dictionary<uint, ChlLock> dicLock = new Dictionary<uint, ChlLock>();
                    if (bWinService)
                    {
                        dicLock = ChlLock.LoadLockedDic(chls.Item1.SvrIP, (byte)chls.Item1.DevType, chls.Item1.DevID);
                    }
                    if (!dicCancelPause.ContainsKey(client.SvrIP))
                    {
                        dicCancelPause[client.SvrIP] = new Tuple<Client, Dictionary<string, List<Channel>>>(
                                                client, new Dictionary<string, List<Channel>>());
                    }
                    Channel chl = client.LookForChl(chls.Item1.DevType, chls.Item1.DevID, chls.Item1.UnitID, chls.Item1.ChlID);
                    if (chl != null)
                    {
                        if (bWinService)
                        {
                            uint devUidUnitChl = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                            if (dicLock.ContainsKey(devUidUnitChl))
                            {
                                chl.LockInfo = dicLock[devUidUnitChl];
                            }
                        }
                        DoSet = JudgeCancelReservePause(chls, chl, dicCancelPause);
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , chls.Item1.SvrIP, chls.Item1.ToString()));
                    }
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("服务器{0}不存在"
                        , chls.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, string, string, bool>(
                    chls.Item1, chls.Item2, chls.Item3, DoSet));
            }
            foreach (KeyValuePair<string, Tuple<Client, Dictionary<string, List<Channel>>>> pair in dicCancelPause)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    foreach (var d in pair.Value.Item2)
                    {
                        Common.ReservePause rp = new ReservePause();
                        // Same decoding as OnSetReservePause, without a timeout part.
                        var cycleAndStep = d.Key.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        Common.ReservePause.ReservePauseStepOrCycle cs = new ReservePause.ReservePauseStepOrCycle();
                        if (cycleAndStep[0].Equals("-1"))
                        {
                            cs.CycleID = 4294967294u;
                        }
                        else
                        {
                            cs.CycleIDStr = cycleAndStep[0];
                        }
                        if (cycleAndStep[1].Equals("-1"))
                        {
                            cs.StepID = 65534u;
                        }
                        else
                        {
                            cs.StepIDStr = cycleAndStep[1];
                        }
                        rp.ListReserveStepOrCycle.Add(cs);
                        pair.Value.Item1.SendReservePause(d.Value, rp, ReservePause.Action.Clear);
                    }
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 判断是否可以清除预约暂停
        /// </summary>
        /// <param name="item"></param>
        /// <param name="chl"></param>
        /// <param name="dicPause"></param>
        /// <returns></returns>
        private bool JudgeCancelReservePause(Tuple<Channel, string, string> item, Channel chl
            , Dictionary<string, Tuple<Client, Dictionary<string, List<Channel>>>> dicPause)
        {
            if (string.IsNullOrWhiteSpace(item.Item2))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}cycleid输入错误{2},不允许取消预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(), item.Item2));
                return false;
            }
            uint cycleid;
            if (!uint.TryParse(item.Item2,out cycleid) && !item.Item2.Equals("-1"))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}cycleid输入错误{2},不允许取消预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(),item.Item2));
                return false;
            }
            if (string.IsNullOrWhiteSpace(item.Item3))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}stepid输入错误{2},不允许取消预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(),item.Item3));
                return false;
            }
            uint stepid;
            if (!uint.TryParse(item.Item3, out stepid) && !item.Item3.Equals("-1"))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}stepid输入错误{2},不允许取消预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(), item.Item3));
                return false;
            }
            if (chl.Locked)
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}锁定,不允许取消预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            if (chl.DevType < Common.DevType.type.BTS_80)
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}设备类型低于BTS82,不允许取消预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            // Cancelling also requires HaveReservePause on the live channel.
            if (!chl.HaveReservePause)
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}无预约暂停,不允许取消预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString()));
                return false;
            }
            if (!WorkType.AllowReservePause(chl.WorkTypee))
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许取消预约暂停"
                    , item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                return false;
            }
            string name = string.Format("{0}|{1}", item.Item2, item.Item3);
            if (!dicPause[chl.SvrIP].Item2.ContainsKey(name))
            {
                dicPause[chl.SvrIP].Item2[name] = new List<Channel>();
            }
            dicPause[chl.SvrIP].Item2[name].Add(chl);
            return true;
        }

        /// <summary>
        /// 获取预约暂停信息
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="bWinService"></param>
        /// <returns></returns>
        public string OnGetReservePause(PacketGetPause pack,ApiManagerBase pipe,bool bWinService = false)
        {
            PacketGetPauseResp resp = new PacketGetPauseResp();
            var dicGetPause = new Dictionary<string, Tuple<Client, List<Channel>>>();
            bool CanSend = false;
            // The manager's result map is replaced on every call. Accepted channels get a null
            // slot under server IP and then channel ID text, and those slots are read after the
            // wait below.
            pipe.DicActionResultObject = new Dictionary<string, Dictionary<string, object>>();
            foreach (Channel chl in pack.ListChl)
            {
                // CanSend is reset for each item so a failed lookup reports false.
                CanSend = false;
                Client client = LookForClient(chl.SvrIP);
                if (client != null)
                {
                    if (!dicGetPause.ContainsKey(client.SvrIP))
                    {
                        dicGetPause[client.SvrIP] = new Tuple<Client, List<Channel>>(
                                                client, new List<Channel>());
                    }
                    Channel tem = client.LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    if (tem != null)
                    {
                        CanSend = JudgeGetReservePause(tem);
                        if (CanSend)
                        {
                            dicGetPause[client.SvrIP].Item2.Add(tem);
                            if (!pipe.DicActionResultObject.ContainsKey(client.SvrIP))
                            {
                                pipe.DicActionResultObject[client.SvrIP] = new Dictionary<string, object>();
                            }
                            pipe.DicActionResultObject[client.SvrIP][tem.devUidUnitChl_ID_ToString()] = null;
                        }
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("服务器{0}通道{1}不存在"
                            , chl.SvrIP, chl.ToString()));
                    }
                }
                else
                {
                    Common.LogFile.LogErr(string.Format("服务器{0}不存在"
                        , chl.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, bool, List<Tuple<string, string, string>>>(
                    chl, CanSend, new List<Tuple<string, string, string>>()));
            }
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>>> pair in dicGetPause)
            {
                if (pair.Value.Item2.Count > 0)
                {
                    // In service mode the result handler is subscribed once per server before the
                    // queries go out.
                    if (bWinService)
                    {
                        pair.Value.Item1.OnLineMsg -= OnApiNetMsg;
                        pair.Value.Item1.OnLineMsg += OnApiNetMsg;
                    }
                    foreach (Channel chl in pair.Value.Item2)
                    {
                        // Queries are sent one per channel, each together with the manager object.
                        pair.Value.Item1.SendGetReservePause(chl, pipe);
                    }
                }
            }
            // Waits for the query results before the reply is filled in.
            pipe.WaitActionResultObject(); 
            foreach (Tuple<Channel, bool, List<Tuple<string, string, string>>> item in resp.ListChl)
            {
                // Results are looked up by the request channel's server IP and ID text, which must
                // equal the keys made from the live channel above.
                if (item.Item2 && pipe.DicActionResultObject.ContainsKey(item.Item1.SvrIP)
                    && pipe.DicActionResultObject[item.Item1.SvrIP].ContainsKey(item.Item1.devUidUnitChl_ID_ToString()))
                {
                    Common.ReservePause reservePause = pipe.DicActionResultObject[item.Item1.SvrIP][item.Item1.devUidUnitChl_ID_ToString()] as Common.ReservePause;
                    if (reservePause != null)
                    {
                        foreach (Common.ReservePause.ReservePauseStepOrCycle reserveStep in reservePause.ListReserveStepOrCycle)
                        {
                            string cycleText = reserveStep.CycleIDStr;
                            // Sentinel cycle and step numbers are turned back into "-1". The
                            // timeout text stays empty when the pause has no timeout.
                            if (reserveStep.CycleID == 4294967294u)
	                        {
                                cycleText = "-1";
	                        }
                            string stepText = reserveStep.StepIDStr;
                            if (reserveStep.StepID == 65534u)
	                        {
                                stepText = "-1";
	                        }
                            string timeoutText = string.Empty;
                            if (reservePause.HaveTimeOut)
	                        {
                                timeoutText = reservePause.TimeOut.ToString();
	                        }
                            // One triple per reserved cycle/step entry is appended to the list
                            // already held in the reply tuple.
                            item.Item3.Add(new Tuple<string, string, string>(cycleText, stepText, timeoutText));
                        }
                    }
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 判断是否可以获取预约暂停
        /// </summary>
        private bool JudgeGetReservePause(Channel chl)
        {
            // Queries need a device type at or after BTS_80 in enum order and a channel flagged as
            // having a reserve pause.
            if (chl.DevType < Common.DevType.type.BTS_80)
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}设备类型低于BTS82,无预约暂停功能"
                    , chl.SvrIP, chl.ToString()));
                return false;
            }
            if (!chl.HaveReservePause)
            {
                Common.LogFile.LogErr(string.Format("服务器{0}通道{1}设备无预约暂停"
                    , chl.SvrIP, chl.ToString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// WCF接口消息
        /// </summary>
        /// <param name="e"></param>
        public void OnApiNetMsg(Network.NetEvent e)
        {
            // Failure events report false through ShowRespFailed, the two continue-failure types
            // go to OnStartTestSuccess, and reserve-pause and reset-step replies have their own
            // decoders. All other event types are ignored.
            switch (e.MsgType)
            {
                case Network.NetEvent.type.SendBarcodeFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendBarcode, e);
                    break;
                case Network.NetEvent.type.SendMapFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendMap, e);
                    break;
                case Network.NetEvent.type.SendAuxFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendAux, e);
                    break;
                case Network.NetEvent.type.SendStepFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendStep, e);
                    break;
                case Network.NetEvent.type.SendStartFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendStart, e);
                    break;
                case Network.NetEvent.type.SendMoveFailed:
                    ShowRespFailed(Common.Resource.Resource.failedMove, e);
                    break;
                case Network.NetEvent.type.SendMoveIDFailed:
                    ShowRespFailed(Common.Resource.Resource.failedModifyDevID, e);
                    break;
                case Network.NetEvent.type.SendContinueFailed:
                    OnStartTestSuccess(e);
                    break;
                case Network.NetEvent.type.SendRealContinueFailed:
                    OnStartTestSuccess(e);
                    break;
                case Network.NetEvent.type.SetParalFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSetParal, e);
                    break;
                case Network.NetEvent.type.ReservePauseFailed:
                    ShowRespFailed(Common.Resource.Resource.failedReservePause, e);
                    break;
                case Network.NetEvent.type.SendWaterMapFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendWaterMap, e);
                    break;
                case Network.NetEvent.type.SendPressureMapFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendPressureMap, e);
                    break;
                case Network.NetEvent.type.SendTableHeightGaugeMapFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendHeightGaugeMap, e);
                    break;
                case Network.NetEvent.type.SetTempMapFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSetTempMap, e);
                    break;
                case Network.NetEvent.type.TemperatureBoxCtrlFailed:
                    ShowRespFailed(Common.Resource.Resource.failedTempBoxCtrl, e);
                    break;
                case Network.NetEvent.type.WaterCabinetCtrlFailed:
                    ShowRespFailed(Common.Resource.Resource.failedWaterCtrl, e);
                    break;
                case Network.NetEvent.type.PressuresFailed:
                    ShowRespFailed(Common.Resource.Resource.failedPressureCtrl, e);
                    break;
                case Network.NetEvent.type.SendChlInfoFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendChlInfo, e);
                    break;
                case Network.NetEvent.type.StartConfirmMsgFailed:
                    ShowRespFailed(Common.Resource.Resource.failedStartConfirm, e);
                    break;
                case Network.NetEvent.type.SendStartRemarkFailed:
                    ShowRespFailed(Common.Resource.Resource.failedSendStartRemark, e);
                    break;
                case Network.NetEvent.type.SendHisContinueFailed:
                    ShowRespFailed(Common.Resource.Resource.failedHisContinue, e);
                    break;
                case Network.NetEvent.type.SendReservePauseTimeOut:
                    ShowRespFailed(Common.Resource.Resource.HisContinueTimeout, e);
                    break;
                case Network.NetEvent.type.encodeStepFailed:
                    ShowRespFailed(Common.Resource.Resource.encodeStepFailed, e);
                    break;
                case Network.NetEvent.type.GetReservePauseRep:
                    OnGetReservePauseResult(e);
                    break;
                case Network.NetEvent.type.ResetStepRep:
                    OnResetStepResult(e);
                    break;
            }
        }
        /// <summary>
        /// 回复发送失败的结果
        /// </summary>
        /// <param name="strMsg"></param>
        /// <param name="e"></param>
        private void ShowRespFailed(string strMsg, Network.NetEvent e)
        {
            // Only events whose Msg4 is the API manager are reported, keyed by Msg2, with false.
            if (e.Msg4 is ApiManagerBase)
            {
                ((ApiManagerBase)(e.Msg4)).OnActionResult(e.Msg2, false);
            }
        }

        /// <summary>
        /// 通道启动成功
        /// </summary>
        /// <param name="e"></param>
        private void OnStartTestSuccess(Network.NetEvent e)
        {
            // Same routing as ShowRespFailed, but reports true.
            if (e.Msg4 is ApiManagerBase)
            {
                ((ApiManagerBase)(e.Msg4)).OnActionResult(e.Msg2, true);
            }
        }

        /// <summary>
        /// 重置工步回复
        /// </summary>
        /// <param name="e"></param>
        private void OnResetStepResult(Network.NetEvent e)
        {
            // Handles only reset-step events. Success is judged by Client.ResultSuccess on the
            // event result and reported to the event's Parent manager by server, device type,
            // device, unit and channel.
            Network.NetEventResetStep ne = e as Network.NetEventResetStep;
            if (ne == null)
            {
                return;
            }
            bool ret = Network.Client.ResultSuccess(e.Result);
            if (ne.Parent is ApiManagerBase)
            {
                ((ApiManagerBase)(ne.Parent)).OnActionResult(e.SvrIP, e.DevTypee, (int)e.DevID, (int)e.UnitID, ne.ChlID, ret);
            }
        }

        /// <summary>
        /// 获取预约暂停信息返回
        /// </summary>
        /// <param name="e"></param>
        private void OnGetReservePauseResult(Network.NetEvent e)
        {
            // Ignores replies that are not of this protocol type, come without a client, or name
            // an unknown channel.
            BTSCS.ProtocGetReserveStop82Resp rep = e.Msg3 as BTSCS.ProtocGetReserveStop82Resp;
            if (rep == null)
            {
                return;
            }
            Network.Client client = e.Client as Network.Client;
            if (client == null)
            {
                return;
            }
            // The channel ID from the reply is cut to its low byte before the lookup.
            Common.Channel chl = client.LookForChl(
                (Common.DevType.type)e.DevType, (int)e.DevID, (int)e.UnitID, (int)(byte)rep.ChannelID);
            if (chl == null)
            {
                return;
            }
            List<Common.Channel> listChl = new List<Common.Channel>();
            listChl.Add(chl);
            Common.ReservePause reservePause = new ReservePause();
            // The reserve-pause buffer is decoded starting at index 0. The manager here comes from
            // Msg2, not Msg4 as in the failure paths.
            byte[] byteArray = rep.ReserveStopBuf.ToByteArray();
            List<byte> buffer = new List<byte>();
            buffer.AddRange(byteArray);
            int index = 0;
            reservePause.Decode(buffer, ref index);
            if (e.Msg2 is ApiManagerBase)
            {
                ((ApiManagerBase)(e.Msg2)).OnActionResultObject(listChl, reservePause);
            }
        }
    }
}
