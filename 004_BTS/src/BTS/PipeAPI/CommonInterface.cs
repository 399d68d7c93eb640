using Common;
using Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BTS;
using WCFApiManager;
using Common.Nda;
using Common.Ndc;
using System.Threading;
using Common.SysSet;
using Common.DB;
using static Steps.SimFile;
using BTS.Ctrl;
using Steps;
using Common.Nda.Curve;
using BTSDALib;

namespace BTS.PipeAPI
{
    /// <summary>
    /// BTS对外提供的服务接口的实现
    /// </summary>
    public class CommonInterface
    {
        /// <summary>
        /// Backing field for _parent. The constructor sets it and no handler keeps any other state
        /// between calls, so every server lookup and configuration read goes through this one
        /// frame.
        /// </summary>
        private MainFrame parent;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="parent"></param>
        public CommonInterface(MainFrame parent)
        {
            // Writes through the property. There is no null check, so a null frame only fails
            // later, at the first handler that calls LookForClient or reads SysConfig.
            _parent = parent;
        }

        /// <summary>
        /// Public read/write wrapper over the field. Replacing the frame after construction makes
        /// all later calls use the new frame's clients and settings.
        /// </summary>
        public MainFrame _parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnConnect(PacketConnect pack)
        {
            // Always answers success. The incoming packet is never examined, so this call cannot
            // fail on its contents.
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
            // Walks every client in the frame's DicClient. Servers that are not connected are
            // skipped entirely, so neither they nor their channels appear in the response.
            foreach (var item in _parent.DicClient)
            {
                if (item.Value.Connected)
                {
                    // Each connected server is listed by its key together with the fixed number
                    // 3306, whatever the server is.
                    resp.ListSvr.Add(new Tuple<string, int>(item.Key, 3306));
                    // The device query uses DevType.type.Unknown as its type argument; only
                    // devices that report IsOnline are expanded into channels below.
                    List<Common.Device> list = item.Value.LookForAllDev(DevType.type.Unknown);
                    foreach (Common.Device dev in list)
                    {
                        if (dev.IsOnline)
                        {
                            foreach (Common.Channel chl in item.Value.LookForChls(dev.DevType, dev.DevID))
                            {
                                // Every channel of an online device is listed. An offline channel
                                // is still reported, but with allowLight false and without its
                                // work type being consulted.
                                bool allowLight = false;
                                if (chl.IsOnline)
                                {
                                    allowLight = WorkType.AllowLight(chl.WorkTypee);
                                }
                                resp.ListChl.Add(new Tuple<Common.Channel, bool>(chl, allowLight));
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
            // Two groups per server IP, one for lighting and one for turning off, so each server
            // gets at most two SendLight calls however many channels the request names.
            Dictionary<string, Tuple<Client, List<Channel>>> dicLight = new Dictionary<string, Tuple<Client, List<Channel>>>();
            Dictionary<string, Tuple<Client, List<Channel>>> dicLightOff = new Dictionary<string, Tuple<Client, List<Channel>>>();

            // Item1 is the requested channel descriptor, used only as a lookup key. Item2 chooses
            // the direction: true lights the channel, false turns it off.
            foreach (var item in pack.ListChl)
            {
                bool allowLight = false;
                Client svr = _parent.LookForClient(item.Item1.SvrIP);
                if (svr != null)
                {
                    if (!dicLight.ContainsKey(svr.SvrIP))
                    {
                        // Both groups are created as soon as the server is found, even if the
                        // channel lookup then fails. Empty groups are skipped at send time.
                        dicLight[svr.SvrIP] = new Tuple<Client, List<Channel>>(svr, new List<Channel>());
                    }
                    if (!dicLightOff.ContainsKey(svr.SvrIP))
                    {
                        dicLightOff[svr.SvrIP] = new Tuple<Client, List<Channel>>(svr, new List<Channel>());
                    }
                    // Resolves the live Channel object held by the server. That live object, not
                    // the request's descriptor, is what gets queued and sent.
                    Channel chl = svr.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        // Offline channels are rejected before the direction is looked at, and
                        // they stay out of both groups.
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许点灯", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (item.Item2)
                        {
                            if (WorkType.AllowLight(chl.WorkTypee))
                            {
                                allowLight = true;
                                dicLight[svr.SvrIP].Item2.Add(chl);
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许点灯", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                            }
                        }
                        else
                        {
                            // Turning a light off is gated by the same WorkType.AllowLight test as
                            // turning it on. A state that refuses lighting therefore also refuses
                            // turning off.
                            if (WorkType.AllowLight(chl.WorkTypee))
                            {
                                allowLight = true;
                                dicLightOff[svr.SvrIP].Item2.Add(chl);
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许熄灯", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                // The response echoes the caller's own descriptor. allowLight stays false for an
                // unknown server, a missing channel, an offline channel or a refused work state,
                // and each case is logged.
                resp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, allowLight));
            }
            // Commands go out only after every item has been checked, and all light-on batches are
            // sent before any light-off batch. For example, channels A (on) and B (off) on one
            // server give SendLight([A], true) and then SendLight([B], false).
            foreach (var item in dicLight)
            {
                if (item.Value.Item2.Count > 0)
                {
                    item.Value.Item1.SendLight(item.Value.Item2, true);
                }
            }
            foreach (var item in dicLightOff)
            {
                if (item.Value.Item2.Count > 0)
                {
                    item.Value.Item1.SendLight(item.Value.Item2, false);
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 获取通道状态
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnGetChlStatus(PacketGetChlStatus pack)
        {
            PacketGetChlStatusResp resp = new PacketGetChlStatusResp();
            foreach (var item in pack.ListChl)
            {
                // isOK only means the server and the channel were found; online state and work
                // state are not checked here.
                bool isOK = false;
                Client svr = _parent.LookForClient(item.Item1.SvrIP);
                if (svr != null)
                {
                    Channel chl = svr.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        isOK = true;
                        // Copies the live WorkType onto the caller's channel object. The tuple
                        // below reads WorkTypee from that same object, so for a channel that was
                        // not found the value the caller sent is echoed back with isOK false.
                        item.Item1.WorkType = chl.WorkType;
                    }
                }
                resp.ListChl.Add(new Tuple<Channel, WorkType.type, bool>(item.Item1, item.Item1.WorkTypee, isOK));
            }
            return resp.Encode();
        }

        /// <summary>
        /// 停止通道
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnStop(PacketStop pack)
        {
            PacketStopResp resp = new PacketStopResp();
            Dictionary<string, Tuple<Client, List<Channel>>> dicStop = new Dictionary<string, Tuple<Client, List<Channel>>>();
            // Item2 true asks for an actual stop. With false the item is only validated: it is
            // reported as allowed once it is found and online, and it is never queued.
            foreach (var item in pack.ListChl)
            {
                bool allowStop = false;
                Client svr = _parent.LookForClient(item.Item1.SvrIP);
                if (svr != null)
                {
                    if (!dicStop.ContainsKey(svr.SvrIP))
                    {
                        // One batch per server IP. It is created when the server is found, even if
                        // the channel turns out to be missing, and empty batches are not sent.
                        dicStop[svr.SvrIP] = new Tuple<Client, List<Channel>>(svr, new List<Channel>());
                    }
                    Channel chl = svr.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许停止", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (item.Item2)
                        {
                            // The stop permission depends on the live work state, the device type
                            // and the system setting AllowStopWhenPause. The same flag is passed
                            // along with the stop command below.
                            if (WorkType.AllowStop(chl.WorkTypee, chl.DevType, _parent.SysConfig.sysSet.AllowStopWhenPause))
                            {
                                allowStop = true;
                                dicStop[svr.SvrIP].Item2.Add(chl);
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许停止", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                            }
                        }
                        else
                        {
                            // A validation-only item skips the work-state check and counts as
                            // allowed without being queued.
                            allowStop = true;
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, allowStop));
            }
            foreach (var item in dicStop)
            {
                if (item.Value.Item2.Count > 0)
                {
                    // One SendStop per server, covering every accepted channel on it.
                    item.Value.Item1.SendStop(item.Value.Item2, _parent.SysConfig.sysSet.AllowStopWhenPause);
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 手动下载数据
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnDownload(PacketDownload pack)
        {
            PacketDownloadResp resp = new PacketDownloadResp();
            // pack.Chl is a tuple. Item1 is the channel, Item2 the first record index, Item3 the
            // number of records, and Item4 the first argument passed to DataCount and the second
            // Seek.
            Channel chl = pack.Chl.Item1;
            // TestID 0 means the current test. The resolved ID is written back into the packet's
            // channel object, so the echoed Chl at the end carries it.
            if (chl.TestID == 0)
            {
                chl.TestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            }
            // An empty or whitespace path skips all reading. The failure is logged and the
            // response is returned with no records.
            string path = MySql.GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
            if (!string.IsNullOrWhiteSpace(path))
            {
                using (NdcFile file = new NdcFile())
                {
                    file.FilePathMain = path;
                    // If the file will not open, nothing is logged and ListDf stays empty.
                    if (file.OpenFile(true))
                    {
                        // Loads the channel's DBC, SMBus and custom-variable definitions for this
                        // test into the file's lists. The three Set calls then build the lookups
                        // used by GetAllDbc, GetAllSmbus and GetAllCustomVar, so they must run
                        // before the loop.
                        DBC.Net.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, file.ListDbc, file.Smbus, file.CusVarGroup, chl.TestID);
                        file.SetDBCSignal();
                        file.SetDicSmbusBit();
                        file.SetDicCustomVar();
                        // Walks Item3 consecutive indexes starting at Item2. For example, Item2 =
                        // 10 and Item3 = 5 visits 10, 11, 12, 13 and 14.
                        for (uint i = pack.Chl.Item2; i < pack.Chl.Item2 + pack.Chl.Item3; i++)
                        {
                            // Ends the walk once the index is greater than the count reported for
                            // Item4. An index equal to the count is not cut off here; it goes on
                            // to Seek, and IsOK decides whether it is kept.
                            if (i > file.DataCount(pack.Chl.Item4, 0, 0, 0))
                            {
                                break;
                            }
                            // The record must exist in the main view (0) and in the Item4 view
                            // before anything is emitted. An index that fails either check is
                            // skipped without being logged.
                            file.Seek(0, i);
                            if (file.IsOK())
                            {
                                // This second seek makes the Item4 view the file's current record,
                                // and all the getters below read from it.
                                file.Seek(pack.Chl.Item4, i);
                                if (file.IsOK())
                                {
                                    PacketDownloadResp.DfData df = new PacketDownloadResp.DfData();
                                    df.SeqID = file.SeqID();
                                    df.StepID = file.StepID();
                                    df.CycleID = file.CycleID();
                                    df.StepType = file.StepType();
                                    df.TestTime = file.TestTime(Unit.UnitIndex.Time);
                                    // Absolute time is sent as text in 24-hour form, for example
                                    // 2000-01-02 13:04:05.
                                    df.ATime = file.ATime().ToString("yyyy-MM-dd HH:mm:ss");
                                    df.Volt = file.Volt(Unit.UnitIndex.Volt);
                                    df.Curr = file.Curr(Unit.UnitIndex.Curr);
                                    df.Cap = file.Cap(Unit.UnitIndex.Cap);
                                    df.Eng = file.Eng(Unit.UnitIndex.Energy);
                                    df.Temp = file.Temp(Unit.UnitIndex.Temp);

                                    #region dbc数据
                                    // Each DBC entry is a tuple: element 1 of the Item2 array is
                                    // taken as the message name, and Item3 holds the signal
                                    // definition.
                                    var dbcdata = file.GetAllDbc();
                                    foreach (var dbc in dbcdata)
                                    {
                                        // Moves the file to the signal's auxiliary stream at the
                                        // same index i. This changes the current record, so the
                                        // main values above have to be read before this region, as
                                        // they are.
                                        file.Seek(file.SetDBCAuxID(dbc.Item3.AuxID), i);
                                        PacketDownloadResp.DBCData data = new PacketDownloadResp.DBCData();
                                        data.MessageName = dbc.Item2[1];
                                        data.SignalName = dbc.Item3.strName;
                                        data.SignalRemark = dbc.Item3.strComment;
                                        data.Value = file.DbcValue(dbc.Item3).ToString();
                                        data.Unit = dbc.Item3.Unit;
                                        df.ListDbcData.Add(data);
                                    }
                                    #endregion

                                    #region Smbus数据
                                    var smbusdata = file.GetAllSmbus();
                                    foreach (var smbus in smbusdata)
                                    {
                                        // SMBus bits are located through SetDBCAuxID as well.
                                        // Item2[1] gives the chip name and Item2[2] the register
                                        // name.
                                        file.Seek(file.SetDBCAuxID(smbus.Item3.AuxID), i);
                                        PacketDownloadResp.SmbusData data = new PacketDownloadResp.SmbusData();
                                        data.ChipName = smbus.Item2[1];
                                        data.RegisterName = smbus.Item2[2];
                                        data.BitName = smbus.Item3.Name;
                                        data.BitRemark = smbus.Item3.Comment;
                                        data.Value = file.SmbusValue(smbus.Item3).ToString();
                                        data.Unit = smbus.Item3.Unit;
                                        df.ListSmbusData.Add(data);
                                    }
                                    #endregion

                                    #region 通用变量数据
                                    var cusvardata = file.GetAllCustomVar();
                                    foreach (var cusvar in cusvardata)
                                    {
                                        // Custom variables follow the same seek-then-read pattern
                                        // at the same record index.
                                        file.Seek(file.SetDBCAuxID(cusvar.Item3.AuxID), i);
                                        PacketDownloadResp.GroupData data = new PacketDownloadResp.GroupData();
                                        data.Name = cusvar.Item3.Name;
                                        data.Value = file.CustomVarValue(cusvar.Item3).ToString();
                                        df.ListGroupData.Add(data);
                                    }
                                    #endregion

                                    resp.ListDf.Add(df);
                                }
                            }
                        }
                        // Closed explicitly here, and the using block also disposes the file when
                        // the open fails.
                        file.CloseFile();
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", chl.ToString(), chl.TestID));
            }
            // Echoes the request tuple, including a TestID resolved above.
            resp.Chl = pack.Chl;
            return resp.Encode();
        }

        /// <summary>
        /// 手动下载数据(按层)
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnDownloadStepLayer(PacketDownloadStepLayer pack)
        {
            PacketDownloadStepLayerResp resp = new PacketDownloadStepLayerResp();
            // Unlike OnDownload, this packet carries a single Channel and no record range; every
            // step of the test is returned.
            Channel chl = pack.Chl;
            // A TestID of 0 is replaced by the current test ID and written back into the packet's
            // channel, which is echoed in the response.
            if (chl.TestID == 0)
            {
                chl.TestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            }
            string path = MySql.GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
            if (!string.IsNullOrWhiteSpace(path))
            {
                using (NdcFile file = new NdcFile())
                {
                    file.FilePathMain = path;
                    if (file.OpenFile(true))
                    {
                        DBC.Net.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, file.ListDbc, file.Smbus, file.CusVarGroup, chl.TestID);
                        file.SetDBCSignal();
                        file.SetDicSmbusBit();
                        file.SetDicCustomVar();

                        // Per-cycle statistics without aux data, in Multiple cycle mode. The
                        // result is a list of cycles, each holding its steps, and each step
                        // becomes one response entry in order.
                        NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                        cnd.Aux = false;
                        cnd.CycleMode = new Common.SysCycleMode();
                        cnd.CycleMode.CycleMode = CycleMode.Multiple;
                        List<CycleParam> listCycle = file.CycleStatisticsEx(cnd);
                        Step dcirStep = null;
                        // The step program is loaded only when DCIR is requested and at least one
                        // of V1 or V2 uses the CURSOR type. Otherwise dcirStep stays null when it
                        // is passed to MackSingleDcir.
                        if (pack.Dcir) //计算DCIR，需要先获取工步参数
                        {
                            if (pack.V1.T == DcrCndParam.type.CURSOR || pack.V2.T == DcrCndParam.type.CURSOR)
                            {
                                // Fills the channel's ranges first, because StepFromProto reads
                                // chl.ChgCurrRange. Swapping these two calls would decode the step
                                // with an unset range.
                                MySql.GetChlRange(chl.SvrIP, chl);
                                dcirStep = new Step();
                                Proto.ProtoStep.StepFromProto(MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID), chl.ChgCurrRange, chl.DevType, dcirStep);
                            }                            
                        }
                        // Holds the step handled just before the current one, across cycle
                        // boundaries. It is null for the very first step.
                        StepParam prevStep = null;
                        foreach (var cycle in listCycle)
                        {
                            foreach (var step in cycle.ListStep)
                            {
                                PacketDownloadStepLayerResp.StepData data = new PacketDownloadStepLayerResp.StepData();
                                data.StartSeqID = step.StartSeqID;
                                data.EndSeqID = step.EndSeqID;
                                data.StepIndex = (uint)step.StepIndex;
                                data.StepID = step.StepID;
                                data.CycleID = step.CycleID;
                                data.StepType = step.StepTypee;
                                data.StepTime = step.TestTime;
                                // If formatting the step end time throws, the exception goes to
                                // the debug log, EndATime is left unset and the step is still
                                // returned.
                                try
                                {
                                    data.EndATime = step.EndATime.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                catch(Exception e)
                                {
                                    LogFile.LogDebug(e.ToString());
                                }
                                // Raw values are converted with SystemUnit.ToDisplayValue, each
                                // with its own unit index, so the caller receives display units.
                                data.StartVolt = SystemUnit.ToDisplayValue(step.StartVolt, Unit.UnitIndex.Volt);
                                data.EndVolt = SystemUnit.ToDisplayValue(step.EndVolt, Unit.UnitIndex.Volt);
                                data.StartCurr = SystemUnit.ToDisplayValue(step.StartCurr, Unit.UnitIndex.Curr);
                                data.EndCurr = SystemUnit.ToDisplayValue(step.EndCurr, Unit.UnitIndex.Curr);
                                data.Cap = SystemUnit.ToDisplayValue(step.Cap, Unit.UnitIndex.Cap);
                                data.Eng = SystemUnit.ToDisplayValue(step.Eng, Unit.UnitIndex.Energy);
                                if (pack.Dcir) //计算DCIR
                                {
                                    var preStep1 = step;
                                    // A PreviousStep flag makes that voltage point use the prior
                                    // step's data. On the first step this passes null to the DCIR
                                    // calculation.
                                    if (pack.V1.PreviousStep)
                                    {
                                        preStep1 = prevStep;
                                    }
                                    var preStep2 = step;
                                    if (pack.V2.PreviousStep)
                                    {
                                        preStep2 = prevStep;
                                    }
                                    DcirParam dcir = DcirCalculation.MackSingleDcir(file, preStep1, preStep2,
                                         pack.V1, pack.V2,
                                        dcirStep);
                                    // The DCIR result is converted to display resistance units
                                    // before it is stored.
                                    data.Dcir = SystemUnit.ToDisplayValue(dcir.DCIR, Unit.UnitIndex.Resistance);
                                }
                                #region dbc数据
                                var dbcdata = file.GetAllDbc();
                                foreach (var dbc in dbcdata)
                                {
                                    // Auxiliary values are read at the step's EndSeqID, which
                                    // gives one DBC, SMBus or custom-variable snapshot per step
                                    // taken at its last record.
                                    file.Seek(file.SetDBCAuxID(dbc.Item3.AuxID), step.EndSeqID);
                                    PacketDownloadStepLayerResp.DBCData dbcdata1 = new PacketDownloadStepLayerResp.DBCData();
                                    dbcdata1.MessageName = dbc.Item2[1];
                                    dbcdata1.SignalName = dbc.Item3.strName;
                                    dbcdata1.SignalRemark = dbc.Item3.strComment;
                                    dbcdata1.Value = file.DbcValue(dbc.Item3).ToString();
                                    dbcdata1.Unit = dbc.Item3.Unit;
                                    data.ListDbcData.Add(dbcdata1);
                                }
                                #endregion

                                #region Smbus数据
                                var smbusdata = file.GetAllSmbus();
                                foreach (var smbus in smbusdata)
                                {
                                    file.Seek(file.SetDBCAuxID(smbus.Item3.AuxID), step.EndSeqID);
                                    PacketDownloadStepLayerResp.SmbusData data2 = new PacketDownloadStepLayerResp.SmbusData();
                                    data2.ChipName = smbus.Item2[1];
                                    data2.RegisterName = smbus.Item2[2];
                                    data2.BitName = smbus.Item3.Name;
                                    data2.BitRemark = smbus.Item3.Comment;
                                    data2.Value = file.SmbusValue(smbus.Item3).ToString();
                                    data2.Unit = smbus.Item3.Unit;
                                    data.ListSmbusData.Add(data2);
                                }
                                #endregion

                                #region 通用变量数据
                                var cusvardata = file.GetAllCustomVar();
                                foreach (var cusvar in cusvardata)
                                {
                                    file.Seek(file.SetDBCAuxID(cusvar.Item3.AuxID), step.EndSeqID);
                                    PacketDownloadStepLayerResp.GroupData data3 = new PacketDownloadStepLayerResp.GroupData();
                                    data3.Name = cusvar.Item3.Name;
                                    data3.Value = file.CustomVarValue(cusvar.Item3).ToString();
                                    data.ListGroupData.Add(data3);
                                }
                                #endregion

                                resp.ListStepData.Add(data);
                                // Updated only after the entry has been added, so the next step
                                // sees this one as its previous step.
                                prevStep = step;
                            }
                        }
                        file.CloseFile();
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", chl.ToString(), chl.TestID));
            }
            resp.Chl = pack.Chl;

            return resp.Encode();
        }

        /// <summary>
        /// 查询通道状态
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnInquire(PacketInquire pack)
        {
            PacketInquireResp resp = new PacketInquireResp();
            foreach (var item in pack.ListChl)
            {
                bool isOK = false;
                Channel chlInq = item.Item1;
                Client svr = _parent.LookForClient(item.Item1.SvrIP);
                if (svr != null)
                {
                    Channel chl = svr.LookForChl(chlInq.DevType, chlInq.DevID, chlInq.UnitID, chlInq.ChlID);
                    if (chl != null)
                    {
                        string barcode = string.Empty;
                        // Item3 asks for the barcode, which is looked up from the requested
                        // descriptor. Item2 is an int passed back unchanged.
                        if (item.Item3)
                        {
                            barcode = MySql.GetBarcode(chlInq);
                        }
                        isOK = true;
                        // A found channel is answered with the live Channel object. Online state
                        // is not checked.
                        resp.ListChl.Add(new Tuple<Channel, int, string>(chl, item.Item2, barcode));
                    }
                }
                if (!isOK)
                {
                    // Server or channel not found: the request's own descriptor is echoed with an
                    // empty barcode, so the response always has one entry per request.
                    resp.ListChl.Add(new Tuple<Channel, int, string>(item.Item1, item.Item2,string.Empty));
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 停止整柜
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnBroadCastStop(PacketBroadCastStop pack)
        {
            PacketBroadCastStopResp resp = new PacketBroadCastStopResp();
            // Groups devices rather than channels, one list per server IP.
            Dictionary<string, Tuple<Client, List<Device>>> dicStop = new Dictionary<string, Tuple<Client, List<Device>>>();
            foreach (var item in pack.ListDev)
            {
                bool allowStop = false;
                Client svr = _parent.LookForClient(item.Item1.SvrIP);
                if (svr != null)
                {
                    if (!dicStop.ContainsKey(svr.SvrIP))
                    {
                        dicStop[svr.SvrIP] = new Tuple<Client, List<Device>>(svr, new List<Device>());
                    }
                    // Looked up by device type and ID only; unit and channel fields are ignored.
                    Device dev = svr.LookForDev(item.Item1.DevType, item.Item1.DevID);
                    if (dev != null)
                    {
                        if (!dev.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}设备{1}离线,不允许停止", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (item.Item2)
                        {
                            // Item2 true queues the device for stopping. False only validates it,
                            // and it is reported as allowed once it is found and online.
                            allowStop = true;
                            dicStop[svr.SvrIP].Item2.Add(dev);
                        }
                        else
                        {
                            allowStop = true;
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                resp.ListDev.Add(new Tuple<Device, bool>(item.Item1, allowStop));
            }
            foreach (var item in dicStop)//发送停止
            {
                if (item.Value.Item2.Count > 0)
                {
                    foreach (Device dev in item.Value.Item2)
                    {
                        // Sends one SendStopAll per device, passing the AllowStopWhenPause
                        // setting, rather than one batch per server.
                        item.Value.Item1.SendStopAll(dev.DevType, dev.DevID, _parent.SysConfig.sysSet.AllowStopWhenPause);
                    }
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 接续
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnContinue(PacketContinue pack)
        {
            PacketContinueResp resp = new PacketContinueResp();
            Dictionary<string, Tuple<Client, List<Channel>>> dicContinue = new Dictionary<string, Tuple<Client, List<Channel>>>();
            foreach (var item in pack.ListChl)
            {
                bool allowContinue = false;
                Client svr = _parent.LookForClient(item.Item1.SvrIP);
                if (svr != null)
                {
                    if (!dicContinue.ContainsKey(svr.SvrIP))
                    {
                        dicContinue[svr.SvrIP] = new Tuple<Client, List<Channel>>(svr, new List<Channel>());
                    }
                    Channel chl = svr.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许接续", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (!chl.IsAuxOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许接续", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (item.Item2)
                        {
                            // WorkType.AllowContinue decides from the live work state; refused
                            // channels are logged with that state.
                            if (WorkType.AllowContinue(chl.WorkTypee))
                            {
                                allowContinue = true;
                                dicContinue[svr.SvrIP].Item2.Add(chl);
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许接续", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                            }
                        }
                        else
                        {
                            // A validation-only item (Item2 false) counts as allowed without being
                            // queued or checked for work state.
                            allowContinue = true;
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, allowContinue));
            }
            foreach (var item in dicContinue)
            {
                if (item.Value.Item2.Count > 0)
                {
                    // One SendContinue per server with all of its accepted channels.
                    item.Value.Item1.SendContinue(item.Value.Item2);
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
            Dictionary<string, Tuple<Client, List<Channel>, int>> dicChlCtrl = new Dictionary<string, Tuple<Client, List<Channel>, int>>();
            foreach (var item in pack.ListChl)
            {
                bool allowChlCtrl = false;
                Client svr = _parent.LookForClient(item.Item1.SvrIP);
                if (svr != null)
                {
                    // The key joins the server IP, the requested StepID and the control value
                    // Item2. For example, step 3 with control 1 gives "<ip>_3_1", so each distinct
                    // pair gets its own group.
                    string key = string.Format("{0}_{1}_{2}", svr.SvrIP, item.Item1.StepID, item.Item2);
                    if (!dicChlCtrl.ContainsKey(key))
                    {
                        // The group stores the control value as Item3. StepID only separates
                        // groups and is not sent with the command.
                        dicChlCtrl[key] = new Tuple<Client, List<Channel>, int>(svr, new List<Channel>(), item.Item2);
                    }
                    Channel chl = svr.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许通道控制", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (item.Item2 == 0 || item.Item2 == 1)//暂不支持设备与工步池的通道控制，没用到
                        {
                            allowChlCtrl = true;
                            dicChlCtrl[key].Item2.Add(chl);
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}通道控制状态为{2},暂不支持", item.Item1.SvrIP, item.Item1.ToString(), item.Item2));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, allowChlCtrl));
            }
            foreach (var item in dicChlCtrl)
            {
                if (item.Value.Item2.Count > 0)
                {
                    foreach (Channel ch in item.Value.Item2)
                    {
                        // Unlike stop or light, channel control is sent one channel at a time,
                        // each with its group's control value.
                        item.Value.Item1.SendChlCtrl(ch, item.Value.Item3);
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
        public string OnJump(PacketJump pack)
        {
            PacketJumpResp resp = new PacketJumpResp();
            Dictionary<string, Tuple<Client, List<Channel>, uint>> dicJump = new Dictionary<string, Tuple<Client, List<Channel>, uint>>();
            foreach (var item in pack.ListChl)
            {
                bool allowJump = false;
                Client svr = _parent.LookForClient(item.Item1.SvrIP);
                if (svr != null)
                {
                    // The key joins the server IP and the requested StepID, which is also stored
                    // as the group's jump target.
                    string key = string.Format("{0}{1}", svr.SvrIP, item.Item1.StepID);
                    if (!dicJump.ContainsKey(key))
                    {
                        dicJump[key] = new Tuple<Client, List<Channel>, uint>(svr, new List<Channel>(), item.Item1.StepID);
                    }
                    Channel chl = svr.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许跳转", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (!chl.IsAuxOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许跳转", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (item.Item2)
                        {
                            // WorkType.AllowJump decides from the live work state; refused
                            // channels are logged with that state.
                            if (WorkType.AllowJump(chl.WorkTypee))
                            {
                                allowJump = true;
                                dicJump[key].Item2.Add(chl);
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许跳转", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                            }
                        }
                        else
                        {
                            // With Item2 false the channel is only validated and reported as
                            // allowed; it is not queued.
                            allowJump = true;
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, allowJump));
            }
            foreach (var item in dicJump)
            {
                if (item.Value.Item2.Count > 0)
                {
                    // The target step is wrapped in a single-element list, and one SendJump covers
                    // every channel of the group.
                    List<int> list = new List<int>();
                    list.Add((int)item.Value.Item3);
                    item.Value.Item1.SendJump(item.Value.Item2, list);
                }
            }
            return resp.Encode();
        }

        /// <summary>
        /// 获取ndc数据条数
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnInquireDf(PacketInquiredf pack)
        {
            PacketInquiredfResp resp = new PacketInquiredfResp();
            foreach (var psck in pack.ListChl)
            {
                // Resolves the current test for TestID 0 and writes it back into the packet's
                // channel, which is also the object returned in the response.
                if (psck.TestID == 0)
                {
                    psck.TestID = MySql.GetCurrTestID(psck.SvrIP, (byte)psck.DevType, psck.DevID, psck.UnitID, psck.ChlID);
                }
                uint df = 0;
                string errMsg = String.Empty;
                string normalPath = String.Empty;
                Boolean normalDeleted = false;
                // res becomes the boolean returned for this channel. Any error text is logged, and
                // normalPath, when set, names the data file whose record count is read.
                Boolean res = AutoLine.AutoLine.CheckFinish(psck, psck.TestID, "", "", ref errMsg, ref normalPath, ref normalDeleted, true);
                if (!string.IsNullOrWhiteSpace(errMsg))
                {
                    LogFile.LogErr(errMsg);
                }
                // df stays 0 when no path comes back or the file fails to open.
                if (!String.IsNullOrWhiteSpace(normalPath))
                {
                    using (NdcFile file = new NdcFile())
                    {
                        file.FilePathMain = normalPath;
                        if (file.OpenFile(true))
                        {
                            // Counts records with all four arguments 0, the same main view that
                            // OnDownload seeks with index 0. The using block disposes the file
                            // afterwards.
                            df = file.DataCount(0, 0, 0, 0);
                        }
                    }
                }
                resp.ListChl.Add(new Tuple<Channel, uint, bool>(psck, df, res));
            }
            return resp.Encode();
        }

        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public string OnStart(WCFStremManager wcf, PacketStart pack)
        {
            // Both status dictionaries are keyed by server IP plus the channel's ToString. They
            // are handed to wcf before any start command is sent, and the wait below ends early
            // only when every finished flag has become true.
            Dictionary<string, bool> dicActionResult = new Dictionary<string, bool>();
            Dictionary<string, bool> dicActionFinished = new Dictionary<string, bool>();
            // Start batches keyed by server IP, device type, device ID and the step file path
            // given as Item2, joined without separators.
            Dictionary<string, Tuple<Client, List<Channel>, string>> dicStart = new Dictionary<string, Tuple<Client, List<Channel>, string>>();
            foreach (var item in pack.ListChl)
            {
                bool allowStart = false;
                Client svr = _parent.LookForClient(item.Item1.SvrIP);
                if (svr != null)
                {
                    Channel chl = svr.LookForChl(item.Item1.DevType, item.Item1.DevID, item.Item1.UnitID, item.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许启动", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (!chl.IsAuxOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许启动", item.Item1.SvrIP, item.Item1.ToString()));
                        }
                        else if (WorkType.AllowStart(chl.WorkTypee))
                        {
                            string key = string.Format("{0}{1}{2}{3}", svr.SvrIP, item.Item1.DevType, item.Item1.DevID, item.Item2);
                            //以上四个值都相同的可以一起启动
                            if (!dicStart.ContainsKey(key))
                            {
                                dicStart[key] = new Tuple<Client, List<Channel>, string>(svr, new List<Channel>(), item.Item2);
                            }
                            allowStart = true;

                            // The requested barcode is put on the live channel so it goes out with
                            // the start. It is cleared again once the wait is over.
                            chl.Barcode = item.Item1.Barcode;
                            dicStart[key].Item2.Add(chl);
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许启动", item.Item1.SvrIP, item.Item1.ToString(), chl.WorkTypee));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", item.Item1.SvrIP, item.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", item.Item1.SvrIP));
                }
                string key1 = string.Format("{0}{1}", item.Item1.SvrIP, item.Item1);
                // Every requested channel starts with result false. A channel that was rejected is
                // marked finished at once so the wait does not hang on it. A channel listed twice
                // shares one key, and its last entry wins.
                dicActionResult[key1] = false;
                if (allowStart)
                {
                    dicActionFinished[key1] = false;
                }
                else
                {
                    dicActionFinished[key1] = true;
                }
            }
            // Built once per request and copied into each batch's step below. A null value leaves
            // the step's own backup settings untouched.
            BackupParam backupInfo = GetBackupInfo(pack);//备份信息
            wcf.DicActionResult = dicActionResult;
            wcf.DicActionFinished = dicActionFinished;
            foreach (var item in dicStart)
            {
                if (item.Value.Item2.Count > 0)
                {
                    // Loads the step file named by the batch key, using ByteCodePath. If it fails,
                    // all channels of the batch are marked finished with result false and the
                    // batch is skipped.
                    Step step = XmlStep.LoadStepFile(item.Value.Item3, _parent.SysConfig.sysSet.ByteCodePath);
                    if (step == null)
                    {
                        foreach (var chl in item.Value.Item2)
                        {
                            string key = string.Format("{0}{1}", chl.SvrIP, chl);
                            dicActionFinished[key] = true;
                            LogFile.LogErr(string.Format("通道{0}-{1}加载工步{2}失败", chl.SvrIP, chl, item.Value.Item3));
                        }
                        continue;
                    }
                    else if (step.ListStep.Count > 255 && item.Value.Item2[0].DevType < DevType.type.HotBox)
                    {
                        foreach (var chl in item.Value.Item2)
                        {
                            string key = string.Format("{0}{1}", chl.SvrIP, chl);
                            dicActionFinished[key] = true;
                            LogFile.LogErr(string.Format("通道{0}-{1}工步数量超过{2}", chl.SvrIP, chl, 255));
                        }
                        continue;
                    }
                    else
                    {
                        // LoadSimFile returns error text, and any non-empty text refuses the whole
                        // batch.
                        string simErr = Steps.SimFile.LoadSimFile(step);
                        if (!string.IsNullOrWhiteSpace(simErr))
                        {
                            foreach (var chl in item.Value.Item2)
                            {
                                string key = string.Format("{0}{1}", chl.SvrIP, chl);
                                dicActionFinished[key] = true;
                                LogFile.LogErr(string.Format("通道{0}-{1}加载SIM文件失败:{2}", chl.SvrIP, chl, simErr));
                            }
                            continue;
                        }
                        else
                        {
                            // Overrides the first DBC entry's CanID from pack.CanID. "5" sets it
                            // to 5, while text that does not parse as a positive int, such as
                            // "abc" or "0", leaves it unchanged.
                            if (step.ListDbc.Count > 0 && !string.IsNullOrWhiteSpace(pack.CanID))
                            {
                                int BarCHLight = 0;
                                Int32.TryParse(pack.CanID, out BarCHLight);
                                if (BarCHLight > 0)
                                {
                                    step.ListDbc.First().CanID = (uint)BarCHLight;
                                }
                            }
                            // Keeps only the file name, without its directory, on the step.
                            step.StepFileName = Path.GetFileName(item.Value.Item3);
                        }
                    }
                    bool checkStepOK = true;
                    StepAtlPrt backupAtl = null;//SVR上的高级保护
                    // Loads device-level advanced protection only when PrtWhenSingleStartt is not
                    // None. Both takes atlOther, Normal takes atl, and any other value leaves
                    // backupAtl null.
                    if (_parent.SysConfig.sysSet.PrtWhenSingleStartt != SystemSet.AdvancedType.None)
                    {
                        bool prtAll = _parent.SysConfig.AtlPrtApplyToAll;
                        StepAtlPrt atl;
                        StepAtlPrt atlOther;
                        string atlErr;
                        string devID = item.Value.Item2[0].DevUid.ToString();
                        if (!XmlProtect.LoadAtlPrt(prtAll, devID, out atl, out atlOther, out atlErr, false))
                        {
                            // On a load failure, every channel of every batch is marked finished,
                            // including batches already sent earlier in this loop, and this batch
                            // is not started.
                            foreach (var tmp in dicStart)
                            {
                                foreach (var chl in tmp.Value.Item2)
                                {
                                    string key = string.Format("{0}{1}", chl.SvrIP, chl);
                                    dicActionFinished[key] = true;
                                }
                            }
                            checkStepOK = false;
                            LogFile.LogErr(string.Format("API启动测试，设备{0}加载高级保护参数失败", item.Value.Item2[0].DevID));
                        }
                        else
                        {
                            if (_parent.SysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.Both)
                            {
                                backupAtl = atlOther;
                            }
                            else
                            {
                                if (_parent.SysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.Normal)
                                {
                                    backupAtl = atl;
                                }
                            }
                        }
                    }
                    // Clears the N2 groups on the loaded backup protection object whenever
                    // StartModee does not pass IsALDETOR.
                    if (backupAtl != null && !SystemSet.IsALDETOR(_parent.SysConfig.sysSet.StartModee))
                    {
                        /* 非指定启动模式，Low N2不起作用 */
                        backupAtl.Atl.Safe.ListN2Group.Clear();
                    }
                    if (checkStepOK)
                    {
                        // Protections are merged in a fixed order: whole-test protection for types
                        // before HotBox, then the step's own advanced protection with 0f, then the
                        // backup protection with the first channel's ChgParalRange.
                        if (item.Value.Item2[0].DevType < DevType.type.HotBox)
                        {
                            step.MergeWholePrt(_parent.SysConfig.sysSet);
                        }
                        if (step.AtlPrt != null)
                        {
                            step.MergeAtlPrt(step.AtlPrt.Atl, _parent.SysConfig.sysSet, 0f);
                        }
                        if (backupAtl != null)  //监控界面里高级保护参数 备，SVR上的
                        {
                            step.MergeAtlPrt(backupAtl.Atl, _parent.SysConfig.sysSet, item.Value.Item2[0].ChgParalRange);
                        }
                        // A copy is stored so that changes to this batch's step do not reach the
                        // shared backupInfo used by the other batches.
                        if (backupInfo != null)  //备份信息优先                       
                        {
                            step.BackupParam = backupInfo.Clone();
                        }
                        Channel firstChl = item.Value.Item2[0];
                        Device dev = item.Value.Item1.LookForDev(firstChl.DevType, firstChl.DevID);
                        // The whole batch is validated against the first channel's ranges and
                        // device, so channels of one batch are treated as sharing those ranges.
                        step.CheckStep(firstChl.ListStepRange, firstChl.ChgParalRange, (int)firstChl.VoltRange, false, 0, 0, _parent.SysConfig.sysSet, true, firstChl.DevType, dev);
                        if (step.ListCheckErr.Count > 0)
                        {
                            string errMsg = string.Empty;
                            int errCount = 0;
                            // At most 30 errors are written out. With 35 errors, the 31st pass
                            // finds errCount at 30, appends "..." and stops.
                            foreach (var err in step.ListCheckErr)
                            {
                                if (errCount++ >= 30)
                                {
                                    errMsg += "...";
                                    break;
                                }
                                errMsg += "[" + Common.Resource.Resource.error + "] ";
                                if (!string.IsNullOrWhiteSpace(err.StepID))
                                {
                                    errMsg += "[" + Common.Resource.Resource.singleCnd + "]";
                                    errMsg += string.Format(Common.Resource.Resource1.stepNo, err.StepID) + "(" + StepType.Text(err.StepType) + "):" + err.Error + "\n";
                                }
                                else
                                {
                                    errMsg += "[" + Common.Resource.Resource.wholeCnd + "] ";
                                    errMsg += string.Format("{0}\n", err.Error);
                                }
                            }
                            LogFile.LogErr(string.Format("启动工步失败:{0}", errMsg));
                            // A failed check marks every channel of every batch finished, as on a
                            // protection load failure, and nothing is sent for this batch.
                            foreach (var tmp in dicStart)
                            {
                                foreach (var chl in tmp.Value.Item2)
                                {
                                    string key = string.Format("{0}{1}", chl.SvrIP, chl);
                                    dicActionFinished[key] = true;
                                }
                            }
                        }
                        else
                        {
                            // The CheckZwjVer result is only logged and does not stop the start.
                            var list = step.CheckZwjVer(dev);
                            if (list.Count > 0)
                            {
                                LogFile.LogErr(step.GetCheckZwjVerStr(list, item.Value.Item1.AllowZwjFunc));
                            }
                            // wcf is passed along with the batch; the finished and result flags
                            // that the wait below polls are held by wcf.
                            item.Value.Item1.SendStartStep(item.Value.Item2, step, wcf);
                        }
                    }
                }
            }
            // Polls every 100 ms for at most 1200 rounds, about 120 s. With no channels at all,
            // the loop exits after the first 100 ms sleep.
            int i = 0;
            const int iTimeout = 1200;//120秒超时
            do
            {
                Thread.Sleep(100);
                bool allFinished = true;
                foreach (var item in dicActionFinished)
                {
                    if (!item.Value)
                    {
                        allFinished = false;
                        break;
                    }
                }
                if (allFinished)
                {
                    break;
                }
            } while (++i < iTimeout);
            // i reaches iTimeout only when the loop runs out; an early break leaves i below 1200.
            if (i == iTimeout)
            {
                LogFile.LogErr(string.Format("启动测试超时"));
            }
            try
            {
                // Barcodes are cleared whatever the outcome. Exceptions are logged so that the
                // response is still built.
                foreach (var pair in dicStart)
                {
                    foreach (var chl in pair.Value.Item2)
                    {
                        chl.Barcode = string.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("OnStart {0}", e.ToString()));
            }
            PacketStartResp resp = new PacketStartResp();
            // Results come back in request order, read from dicActionResult by the same IP+channel
            // key. A key that is missing counts as false.
            foreach (var item in pack.ListChl)//返回通道启动结果
            {
                string key = string.Format("{0}{1}", item.Item1.SvrIP, item.Item1);
                bool result = false;
                if (dicActionResult.ContainsKey(key))
                {
                    result = dicActionResult[key];
                }
                resp.ListChl.Add(new Tuple<Channel, bool>(item.Item1, result));
            }
            return resp.Encode();
        }

        /// <summary>
        /// 启动测试时由WCF传过来的备份信息
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        private BackupParam GetBackupInfo(PacketStart pack)
        {
            // No backup block in the packet returns null, and the started steps then keep their
            // own backup settings.
            if (pack.Backup == null)
            {
                return null;
            }
            if (string.IsNullOrWhiteSpace(pack.Backup.BackupDir))
            {
                LogFile.LogErr("WCF启动，备份路径为空");
                return null;
            }
            BackupParam info = new BackupParam();
            DirectoryInfo direinfo = new DirectoryInfo(pack.Backup.BackupDir);
            // Create is called even when the directory already exists. Exists is checked
            // afterwards, and a false value makes the method return null after logging.
            direinfo.Create();
            if (!direinfo.Exists)
            {
                LogFile.LogErr(string.Format("WCF启动，创建备份路径{0}失败", pack.Backup.BackupDir));
                return null;
            }
            info.BackupDir = pack.Backup.BackupDir;
            info.RemoteDir = pack.Backup.RemoteDir;
            info.FileNameTypee = (BackupParam.FileNameType)pack.Backup.FileNameType;
            // A file-name type outside the DataID..TestDate range of the enum falls back to
            // TestID.
            if (info.FileNameTypee < BackupParam.FileNameType.DataID || info.FileNameTypee > BackupParam.FileNameType.TestDate)
            {
                info.FileNameTypee = BackupParam.FileNameType.TestID;
            }
            // The custom file name is passed through StrChg.TrimPath before it is stored.
            info.CustomFileName = StrChg.TrimPath(pack.Backup.CustomFileName);
            info.AddTimeWhenRepeat = pack.Backup.AddTimeWhenRepeat;
            info.CreateDirByDate = pack.Backup.CreateDirByDate;
            info.FileTypee = (BackupParam.FileType)pack.Backup.FileType;
            // Backup type is a flag set that starts at Default. OnTime and Free are OR-ed in
            // independently, so both may be set together.
            info.BackupTypee = BackupParam.BackupType.Default;
            if (pack.Backup.BackupOnTime)
            {
                info.BackupTypee |= BackupParam.BackupType.OnTime;
            }
            if (pack.Backup.BackupFree)
            {
                info.BackupTypee |= BackupParam.BackupType.Free;
            }
            info.OnTimeInterval = pack.Backup.BackupOnTimeInterval;
            return info;
        }
    }
}
