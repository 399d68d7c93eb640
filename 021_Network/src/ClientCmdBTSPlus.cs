/*
 * Parses realtime data packets from several device formats (70, 70Ex, 76, 76Ex, 79, 80, 82) into
 * the Channel and AuxChl objects that LookForChl and LookForAuxChl return, and sends a set-clock
 * command to a device and logs its reply. Every realtime handler follows the same path: decode,
 * return on failure, overwrite the found objects' fields in place, collect them, and pass the
 * collected lists to the parent with a RecRtData message. The 79, 80 and 82 handlers also append
 * curve samples through AddCurveData. The 80 and 82 handlers also detect newly protected channels
 * and send PrtChanged after RecRtData. SendStartStep groups channels by device, and for lower
 * device types also by unit, then picks the start command from the first channel's device type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;

namespace Network
{
    using DBC = Common.DBC;
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// Builds one set-RTC packet addressed to a single device and unit-less device ID, fills
        /// the RTC message and sends it with SendCmd; the reply is handled by OnRespSendSetRtcPlus.
        /// </summary>
        private void SendSetRtcPlus(Common.DevType.type devType, ushort sDevID)
        {
            BTSPLUS.PacketPlus packet = new BTSPLUS.PacketPlus((ushort)BTSPLUS.CmdNum.BTS_CMD_NUM_SET_RTC, BTSPLUS.TPacketRtc.DefaultInstance);
            // The message is edited through a builder taken from the packet's default message; the
            // edits reach the packet only when the built message is assigned back to packet.Proto
            // before sending.
            BTSPLUS.TPacketRtc.Builder proto = (BTSPLUS.TPacketRtc.Builder)((BTSPLUS.TPacketRtc)packet.Proto).ToBuilder();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;

            proto.ProcessType = (uint)BTSPLUS.EnumRtcProcessType.RTC_PROCESS_SET_TIME;

            // Subtracting a DateTime built without a kind from DateTime.Now ignores kinds, so the
            // count is local wall-clock seconds since 1970-01-01 rather than UTC seconds; for
            // example local 1970-01-02 00:00:30 gives 86430.
            DateTime baseDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            DateTime now = DateTime.Now;
            TimeSpan nowTotal = now - baseDate;
            // The cast to uint drops the fractional seconds, so 86430.9 is sent as 86430.
            proto.TimeStamp = (uint)nowTotal.TotalSeconds;
            proto.RtcType = (uint)BTSPLUS.EnumRtcType.RTC_TYPE_DS1307;
            // The time zone goes as its own field next to the local-time seconds above.
            proto.TimeZone = (uint)ValueValidate.GetCurrTimeZone();

            // Without this assignment the packet would still carry the unmodified default message.
            packet.Proto = proto.Build();

            SendCmd(packet);
        }

        /// <summary>
        /// Handles the set-RTC reply: the packet starts with DEFAULT_CMD and no message, and
        /// TRespRtc.ParseFrom is attached so Decode can build the body. A negative Decode result is
        /// logged and the reply dropped; otherwise only device type, device ID and the packet's
        /// Result are logged at debug level.
        /// </summary>
        private void OnRespSendSetRtcPlus(List<byte> data)
        {
            BTSPLUS.PacketPlusResp packet = new BTSPLUS.PacketPlusResp((ushort)BTSCS.CmdNum.DEFAULT_CMD, null);
            packet.ParseProto += BTSPLUS.TRespRtc.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置RTC回应解包失败"));
                return;
            }
            BTSPLUS.TRespRtc prtc = (BTSPLUS.TRespRtc)packet.Proto;
            LogDebug(string.Format("{0}-{1}设置RTC回应:{2}",
                (Common.DevType.type)packet.DevType, packet.DevID, packet.Result));
        }

        #region 实时数据解析
        /// <summary>
        /// Decodes a BTS70 realtime packet. A record whose AuxChlID is 0 updates the main channel
        /// found by device type, device ID, unit ID and channel ID; any other AuxChlID updates the
        /// Standard aux channel found by channel and aux IDs. Records whose target is not found are
        /// skipped without logging. The lists hold the live objects that were just modified, so the
        /// parent receives references, not snapshots.
        /// </summary>
        private void OnRespRtData70(List<byte> data)
        {
            BTSCS.PacketRtData70 packet = new BTSCS.PacketRtData70();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS70实时数据解包失败"));
                return;
            }

            List<Channel> listChangeChl = new List<Channel>();
            List<AuxChl> listChangeAuxChl = new List<AuxChl>();
            DevType.type itemDevtype = (DevType.type)packet.DevType;
            foreach (var rt in packet.ListRtData)
            {
                if (rt.AuxChlID == 0)
                {
                    Channel item = this.LookForChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID);
                    if (null == item)
                    {
                        continue;
                    }
                    item.Cycle = rt.Cycle;
                    item.StepID = (uint)rt.StepID;
                    item.StepType = (StepType.type)rt.StepType;
                    item.WorkType = rt.WorkType;
                    item.TestTime = rt.TestTime;
                    item.Volt = rt.Volt;
                    item.Curr = rt.Curr;
                    item.IR = rt.IR;
                    item.Temp = rt.Temp;
                    // The 70 format has a single capacity value, so it is written to both the
                    // charge and the discharge capacity.
                    item.CCap = rt.Cap;
                    item.DCap = rt.Cap;
                    item.CurrStepRange = rt.CurrStepRange;
                    item.PrtCode = rt.PrtCode;
                    listChangeChl.Add(item);
                }
                else
                {
                    // Aux lookups always pass ChlType Standard and 0 as the last two arguments, so
                    // the record alone decides only the channel and aux IDs.
                    AuxChl aux = LookForAuxChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID, rt.AuxChlID, ChlType.type.Standard, 0);
                    if (null == aux)
                    {
                        continue;
                    }
                    aux.DataFlag = rt.DataFlag;
                    aux.Volt = rt.Volt;
                    aux.Curr = rt.Curr;
                    aux.Temp = rt.Temp;
                    aux.CurrStepRange = rt.CurrStepRange;
                    aux.PrtCode = rt.PrtCode;
                    listChangeAuxChl.Add(aux);
                }
            }

            // Sent even when both lists are empty, for example when no record matched a known
            // channel.
            this.SendMsgToParent(this, NetEvent.type.RecRtData, packet.DevType, packet.DevID, packet.UnitID, listChangeChl, listChangeAuxChl, null);
        }

        /// <summary>
        /// Same flow and field mapping as the BTS70 handler, applied to the 70Ex packet layout; a
        /// single capacity value again fills both CCap and DCap.
        /// </summary>
        private void OnRespRtData70Ex(List<byte> data)
        {
            BTSCS.PacketRtData70Ex packet = new BTSCS.PacketRtData70Ex();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS70Ex实时数据解包失败"));
                return;
            }

            List<Channel> listChangeChl = new List<Channel>();
            List<AuxChl> listChangeAuxChl = new List<AuxChl>();
            DevType.type itemDevtype = (DevType.type)packet.DevType;
            foreach (var rt in packet.ListRtData)
            {
                if (rt.AuxChlID == 0)
                {
                    Channel item = this.LookForChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID);
                    if (null == item)
                    {
                        continue;
                    }
                    item.Cycle = rt.Cycle;
                    item.StepID = (uint)rt.StepID;
                    item.StepType = (StepType.type)rt.StepType;
                    item.WorkType = rt.WorkType;
                    item.TestTime = rt.TestTime;
                    item.Volt = rt.Volt;
                    item.Curr = rt.Curr;
                    item.IR = rt.IR;
                    item.Temp = rt.Temp;
                    // As in the 70 format, one Cap value serves as both charge and discharge
                    // capacity.
                    item.CCap = rt.Cap;
                    item.DCap = rt.Cap;
                    item.CurrStepRange = rt.CurrStepRange;
                    item.PrtCode = rt.PrtCode;
                    listChangeChl.Add(item);
                }
                else
                {
                    AuxChl aux = LookForAuxChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID, rt.AuxChlID, ChlType.type.Standard, 0);
                    if (null == aux)
                    {
                        continue;
                    }
                    aux.DataFlag = rt.DataFlag;
                    aux.Volt = rt.Volt;
                    aux.Temp = rt.Temp;
                    aux.Curr = rt.Curr;
                    aux.CurrStepRange = rt.CurrStepRange;
                    aux.PrtCode = rt.PrtCode;
                    listChangeAuxChl.Add(aux);
                }
            }

            // Sent regardless of how many records matched.
            this.SendMsgToParent(this, NetEvent.type.RecRtData, packet.DevType, packet.DevID, packet.UnitID, listChangeChl, listChangeAuxChl, null);
        }

        /// <summary>
        /// Decodes a BTS76 packet with the same main/aux split as the 70 handlers; unlike those,
        /// the record carries separate charge and discharge capacity and energy values.
        /// </summary>
        private void OnRespRtData76(List<byte> data)
        {
            BTSCS.PacketRtData76 packet = new BTSCS.PacketRtData76();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS76实时数据解包失败"));
                return;
            }

            List<Channel> listChangeChl = new List<Channel>();
            List<AuxChl> listChangeAuxChl = new List<AuxChl>();
            DevType.type itemDevtype = (DevType.type)packet.DevType;
            foreach (var rt in packet.ListRtData)
            {
                if (0 == rt.AuxChlID)
                {
                    Channel item = this.LookForChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID);
                    if (null == item)
                    {
                        continue;
                    }
                    item.Cycle = rt.Cycle;
                    item.StepID = (uint)rt.StepID;
                    item.StepType = (StepType.type)rt.StepType;
                    item.WorkType = rt.WorkType;
                    item.TestTime = rt.TestTime;
                    item.Volt = rt.Volt;
                    item.Curr = rt.Curr;
                    item.IR = rt.IR;
                    item.Temp = rt.Temp;
                    // Charge and discharge capacity and energy come from their own fields here,
                    // not one shared value.
                    item.CCap = rt.CCap;
                    item.DCap = rt.DCap;
                    item.CEng = rt.CEng;
                    item.DEng = rt.DEng;
                    item.CurrStepRange = rt.CurrStepRange;
                    item.PrtCode = rt.PrtCode;
                    listChangeChl.Add(item);
                }
                else
                {
                    AuxChl aux = LookForAuxChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID, rt.AuxChlID, ChlType.type.Standard, 0);
                    if (null == aux)
                    {
                        continue;
                    }
                    aux.DataFlag = rt.DataFlag;
                    aux.Volt = rt.Volt;
                    aux.Temp = rt.Temp;
                    aux.Curr = rt.Curr;
                    aux.CurrStepRange = rt.CurrStepRange;
                    aux.PrtCode = rt.PrtCode;
                    listChangeAuxChl.Add(aux);
                }
            }

            this.SendMsgToParent(this, NetEvent.type.RecRtData, packet.DevType, packet.DevID, packet.UnitID, listChangeChl, listChangeAuxChl, null);
        }

        /// <summary>
        /// Same handling and field mapping as OnRespRtData76, applied to the 76Ex packet layout.
        /// </summary>
        private void OnRespRtData76Ex(List<byte> data)
        {
            BTSCS.PacketRtData76Ex packet = new BTSCS.PacketRtData76Ex();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS76Ex实时数据解包失败"));
                return;
            }

            List<Channel> listChangeChl = new List<Channel>();
            List<AuxChl> listChangeAuxChl = new List<AuxChl>();
            DevType.type itemDevtype = (DevType.type)packet.DevType;
            foreach (var rt in packet.ListRtData)
            {
                if (0 == rt.AuxChlID)
                {
                    Channel item = this.LookForChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID);
                    if (null == item)
                    {
                        continue;
                    }
                    item.Cycle = rt.Cycle;
                    item.StepID = (uint)rt.StepID;
                    item.StepType = (StepType.type)rt.StepType;
                    item.WorkType = rt.WorkType;
                    item.TestTime = rt.TestTime;
                    item.Volt = rt.Volt;
                    item.Curr = rt.Curr;
                    item.IR = rt.IR;
                    item.Temp = rt.Temp;
                    item.CCap = rt.CCap;
                    item.DCap = rt.DCap;
                    item.CEng = rt.CEng;
                    item.DEng = rt.DEng;
                    item.CurrStepRange = rt.CurrStepRange;
                    item.PrtCode = rt.PrtCode;
                    listChangeChl.Add(item);
                }
                else
                {
                    AuxChl aux = LookForAuxChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID, rt.AuxChlID, ChlType.type.Standard, 0);
                    if (null == aux)
                    {
                        continue;
                    }
                    aux.DataFlag = rt.DataFlag;
                    aux.Volt = rt.Volt;
                    aux.Temp = rt.Temp;
                    aux.Curr = rt.Curr;
                    aux.CurrStepRange = rt.CurrStepRange;
                    aux.PrtCode = rt.PrtCode;
                    listChangeAuxChl.Add(aux);
                }
            }

            this.SendMsgToParent(this, NetEvent.type.RecRtData, packet.DevType, packet.DevID, packet.UnitID, listChangeChl, listChangeAuxChl, null);
        }

        /// <summary>
        /// Decodes a BTS79 packet; besides the 76 fields, main channels also take test ID, total
        /// time and sequence ID, and each updated main channel gets a curve sample.
        /// </summary>
        private void OnRespRtData79(List<byte> data)
        {
            BTSCS.PacketRtData79 packet = new BTSCS.PacketRtData79();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS79实时数据解包失败"));
                return;
            }

            List<Channel> listChangeChl = new List<Channel>();
            List<AuxChl> listChangeAuxChl = new List<AuxChl>();
            DevType.type itemDevtype = (DevType.type)packet.DevType;
            // Read once before the loop, so every curve sample from this packet shares one
            // timestamp.
            DateTime absTime = DateTime.Now;
            foreach (var rt in packet.ListRtData)
            {
                if (0 == rt.AuxChlID)
                {
                    Channel item = this.LookForChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID);
                    if (null == item)
                    {
                        continue;
                    }
                    item.Cycle = rt.Cycle;
                    item.StepID = (uint)rt.StepID;
                    item.StepType = (StepType.type)rt.StepType;
                    item.WorkType = rt.WorkType;
                    item.TestTime = rt.TestTime;
                    item.Volt = rt.Volt;
                    item.Curr = rt.Curr;
                    item.IR = rt.IR;
                    item.Temp = rt.Temp;
                    item.CCap = rt.CCap;
                    item.DCap = rt.DCap;
                    item.CEng = rt.CEng;
                    item.DEng = rt.DEng;
                    item.CurrStepRange = rt.CurrStepRange;
                    item.PrtCode = rt.PrtCode;
                    item.RtTestID = rt.TestID;
                    item.TotalTime = rt.TotalTime;
                    item.SeqID = rt.SeqID;
                    listChangeChl.Add(item);
                    // Called after the fields are overwritten, so the sample holds this packet's
                    // voltage, current and range.
                    this.AddCurveData(item, absTime);
                }
                else
                {
                    AuxChl aux = LookForAuxChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID, rt.AuxChlID, ChlType.type.Standard, 0);
                    if (null == aux)
                    {
                        continue;
                    }
                    aux.DataFlag = rt.DataFlag;
                    aux.Volt = rt.Volt;
                    aux.Temp = rt.Temp;
                    aux.Curr = rt.Curr;
                    aux.CurrStepRange = rt.CurrStepRange;
                    aux.PrtCode = rt.PrtCode;
                    listChangeAuxChl.Add(aux);
                }
            }

            this.SendMsgToParent(this, NetEvent.type.RecRtData, packet.DevType, packet.DevID, packet.UnitID, listChangeChl, listChangeAuxChl, null);
        }

        /// <summary>
        /// Appends a voltage/current/range sample to the channel's curve list when RtCurveTime is
        /// positive, then drops samples from the front while they are more than RtCurveTime seconds
        /// older than the new one. The loop stops at the first sample inside the window, so it
        /// relies on the list being in time order. With RtCurveTime 0 or negative nothing is added
        /// and existing lists are left untouched.
        /// </summary>
        private void AddCurveData(Channel chl, DateTime dt)
        {
            if (this.RtCurveTime > 0)
            {
                RtCurveItem item = new RtCurveItem();
                item.Volt = chl.Volt;
                item.Curr = chl.Curr;
                item.Range = chl.CurrStepRange;
                item.AbsTime = dt;

                chl.ListRtCurveData.Add(item);
                // The new sample differs from itself by 0 seconds, which is never more than a
                // positive RtCurveTime, so the list never empties here. Example: RtCurveTime 60,
                // samples at 0 s, 30 s and 70 s, new at 100 s: 0 s (100 apart) and 30 s (70 apart)
                // are removed, 70 s (30 apart) stops the loop.
                while (chl.ListRtCurveData.Count > 0)
                {
                    // Ages are measured from the new sample's time, not from the current clock.
                    if ((item.AbsTime - chl.ListRtCurveData[0].AbsTime).TotalSeconds > RtCurveTime)
                    {
                        chl.ListRtCurveData.RemoveAt(0);
                        continue;
                    }
                    break;
                }
            }            
        }

        /// <summary>
        /// Decodes a BTS80 packet. It updates main channels like the 79 handler and also stores
        /// CurrSeqID. Aux channels additionally take capacity, energy and total time. Main channels
        /// whose protection state newly applies are collected for a separate PrtChanged message.
        /// </summary>
        private void OnRespRtData80(List<byte> data)
        {
            BTSCS.PacketRtData80 packet = new BTSCS.PacketRtData80();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS80实时数据解包失败"));
                return;
            }

            DateTime absTime = DateTime.Now;
            List<Channel> listPrtChl = new List<Channel>();

            List<Channel> listChangeChl = new List<Channel>();
            List<AuxChl> listChangeAuxChl = new List<AuxChl>();
            DevType.type itemDevtype = (DevType.type)packet.DevType;
            foreach (var rt in packet.ListRtData)
            {
                if (0 == rt.AuxChlID)
                {
                    Channel item = this.LookForChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID);
                    if (null == item)
                    {
                        continue;
                    }
                    // Must run before the assignments below: CheckChlPrtected compares the
                    // incoming work type and protection code with the values the channel still
                    // holds from the previous packet.
                    if (this.CheckChlPrtected(item, rt.WorkType, rt.PrtCode))
                    {
                        listPrtChl.Add(item);
                    }
                    item.Cycle = rt.Cycle;
                    item.StepID = (uint)rt.StepID;
                    item.StepType = (StepType.type)rt.StepType;
                    item.WorkType = rt.WorkType;
                    item.TestTime = rt.TestTime;
                    item.Volt = rt.Volt;
                    item.Curr = rt.Curr;
                    item.IR = rt.IR;
                    item.Temp = rt.Temp;
                    item.CCap = rt.CCap;
                    item.DCap = rt.DCap;
                    item.CEng = rt.CEng;
                    item.DEng = rt.DEng;
                    item.CurrStepRange = rt.CurrStepRange;
                    item.PrtCode = rt.PrtCode;
                    item.RtTestID = rt.TestID;
                    item.TotalTime = rt.TotalTime;
                    item.SeqID = rt.SeqID;
                    item.CurrSeqID = rt.DfCurrSeqID;
                    listChangeChl.Add(item);
                    this.AddCurveData(item, absTime);
                }
                else
                {
                    AuxChl aux = LookForAuxChl(itemDevtype, packet.DevID, packet.UnitID, rt.ChlID, rt.AuxChlID, ChlType.type.Standard, 0);
                    if (null == aux)
                    {
                        continue;
                    }
                    aux.DataFlag = rt.DataFlag;
                    aux.Volt = rt.Volt;
                    aux.Temp = rt.Temp;
                    aux.Curr = rt.Curr;
                    // Aux capacity and energy are stored as ulong, so the record values are cast
                    // here.
                    aux.CCap = (ulong)rt.CCap;
                    aux.DCap = (ulong)rt.DCap;
                    aux.CEng = (ulong)rt.CEng;
                    aux.DEng = (ulong)rt.DEng;
                    aux.CurrStepRange = rt.CurrStepRange;
                    aux.PrtCode = rt.PrtCode;
                    aux.TotalTime = rt.TotalTime;
                    listChangeAuxChl.Add(aux);
                }
            }

            // RecRtData always goes first, so listeners see the updated values before any
            // protection notice.
            this.SendMsgToParent(this, NetEvent.type.RecRtData, packet.DevType, packet.DevID, packet.UnitID, listChangeChl, listChangeAuxChl, null);
            // PrtChanged is sent only when at least one channel newly entered protection in this
            // packet, and it carries no aux list.
            if (listPrtChl.Count > 0)
            {
                this.SendMsgToParent(this, NetEvent.type.PrtChanged, packet.DevType, packet.DevID, packet.UnitID, listPrtChl, null, null);
            }
        }

        /// <summary>
        /// Decodes a BTS82 packet whose body is a ProtocSendRTData82Resp message parsed through
        /// ParseProto. Records split three ways: main channels, virtual aux channels selected by
        /// DataFlag, and ordinary aux channels. Decoding, updating and each send are wrapped in
        /// separately labelled FuncTime scopes.
        /// </summary>
        private void OnRespRtData82(List<byte> data)
        {
            BTSCS.PacketProtoResp packet = new BTSCS.PacketProtoResp((ushort)BTSCS.CmdNum.DEFAULT_CMD, null);
            packet.ParseProto += BTSCS.ProtocSendRTData82Resp.ParseFrom;
            using (FuncTime ft = new FuncTime("OnRespRtData82 Decode", 1000, true))
            {
                if (packet.Decode(data.ToArray()) < 0)
                {
                    LogErr(string.Format("BTS82实时数据解包失败"));
                    // Returning inside the using block still disposes the FuncTime scope.
                    return;
                }
            }

            DateTime absTime = DateTime.Now;
            // Set when any main channel earlier in this packet has a new test ID, and never
            // cleared within the packet. Each virtual aux record gets the flag's value at the
            // moment it is reached, so the order of records in the packet matters.
            bool bTestChange = false;
            BTSCS.ProtocSendRTData82Resp prtSendRTData82Resp = (BTSCS.ProtocSendRTData82Resp)packet.Proto;
            List<Channel> listPrtChl = new List<Channel>();
            List<Channel> listChangeChl = new List<Channel>();
            List<AuxChl> listChangeAuxChl = new List<AuxChl>();
            DevType.type itemDevtype = (DevType.type)packet.DevType;
            using (FuncTime ft = new FuncTime("OnRespRtData82 Set", 1000, true))
            {
                foreach (BTSCS.RTData82 rt in prtSendRTData82Resp.RTDataList)
                {
                    if (0 == rt.AuxChlID)
                    {
                        // Device and channel IDs are narrowed to byte for the lookup, so only
                        // their low 8 bits are used.
                        Channel item = this.LookForChl(itemDevtype, (byte)packet.DevID, packet.UnitID, (byte)rt.ChlID);
                        if (null == item)
                        {
                            continue;
                        }
                        // As in the 80 handler, this check reads the channel's previous work type
                        // and protection code, so it must come before the fields are overwritten.
                        if (this.CheckChlPrtected(item, rt.WorkType, rt.PrtCode))
                        {
                            listPrtChl.Add(item);
                        }
                        // Compared against the old RtTestID before it is overwritten below. A new
                        // test ID resets the channel's DBC list and SMBUS object and sets
                        // bRequery.
                        if (item.RtTestID != rt.TestID)
                        {
                            bTestChange = true;

                            item.ListDbc = new List<DBC>();
                            item.Smbus = new SMBUS();
                            item.bRequery = true;
                        }
                        item.Cycle = rt.Cycle;
                        item.StepID = (uint)rt.StepID;
                        item.StepType = (StepType.type)rt.StepType;
                        item.WorkType = rt.WorkType;
                        item.TestTime = rt.TestTime;
                        item.Volt = rt.Volt;
                        item.Curr = rt.Curr;
                        item.IR = (ushort)rt.IR;
                        item.Temp = (short)rt.Temp;
                        item.CCap = rt.CCap;
                        item.DCap = rt.DCCap;
                        item.CEng = rt.CEng;
                        item.DEng = rt.DCEng;
                        item.CurrStepRange = (float)rt.CurStepRange;
                        item.PrtCode = rt.PrtCode;
                        item.RtTestID = rt.TestID;
                        item.TotalTime = rt.TotalTime;
                        item.SeqID = rt.SeqID;
                        item.CurrSeqID = rt.DfSeqIDCurr;
                        item.ReservePauseStep = (uint)rt.ReserveStopStep;
                        item.ReservePauseCycle = rt.ReserveStopCycle;
                        // A reserve stop type of 255 is stored as 0; any other value, such as 3,
                        // is stored unchanged.
                        if (255 == rt.ReserveStopType)
                        { 
                            item.ReservePauseType = 0;
                        }
                        else
                        {
                            item.ReservePauseType = (uint)rt.ReserveStopType;
                        }
                        
                        listChangeChl.Add(item);
                        // Curve samples are taken only for main channels in this handler.
                        this.AddCurveData(item, absTime);
                    }
                    else if (117 == (byte)rt.DataFlag || 115 == (byte)rt.DataFlag)
                    {
                        VirtualAuxChl vitem = this.LookForVirtualAuxChl(itemDevtype, (byte)packet.DevID, packet.UnitID, (byte)rt.ChlID, (byte)rt.AuxChlID, ChlType.type.Standard, 0, (byte)rt.DataFlag);
                        if (null == vitem)
                        {
                            continue;
                        }
                        vitem.bTestIDChange = bTestChange;
                        // Replaces the whole byte list on each packet instead of appending to it.
                        vitem.ListData = this.GetReuseRTData(rt);
                    }
                    else
                    {
                        // Remaining aux records take the full field set, with narrower casts than
                        // main channels: StepID becomes a byte and CurrStepRange an int.
                        AuxChl item = this.LookForAuxChl(itemDevtype, (byte)packet.DevID, packet.UnitID, (byte)rt.ChlID, (byte)rt.AuxChlID, ChlType.type.Standard, 0);
                        if (null == item)
                        {
                            continue;
                        }
                        item.DataFlag = (byte)rt.DataFlag;
                        item.CycleID = rt.Cycle;
                        item.StepID = (byte)rt.StepID;
                        item.StepType = (StepType.type)(byte)rt.StepType;
                        item.WorkType = rt.WorkType;
                        item.TestTime = rt.TestTime;
                        item.Volt = rt.Volt;
                        item.Curr = rt.Curr;
                        item.Temp = (short)rt.Temp;
                        item.IR = (short)rt.IR;
                        item.CCap = (ulong)rt.CCap;
                        item.DCap = (ulong)rt.DCCap;
                        item.CEng = (ulong)rt.CEng;
                        item.DEng = (ulong)rt.DCEng;
                        item.CurrStepRange = (int)rt.CurStepRange;
                        item.PrtCode = rt.PrtCode;
                        item.TotalTime = rt.TotalTime;
                        listChangeAuxChl.Add(item);
                    }
                }
            }

            using (FuncTime ft = new FuncTime("OnRespRtData82 Send RecRtData", 1000, true))
            {
                this.SendMsgToParent(this, NetEvent.type.RecRtData, packet.DevType, packet.DevID, packet.UnitID, listChangeChl, listChangeAuxChl, null);
            }
            if (listPrtChl.Count > 0)
            {
                using (FuncTime ft = new FuncTime("OnRespRtData82 Send PrtChanged", 1000, true))
                {
                    this.SendMsgToParent(this, NetEvent.type.PrtChanged, packet.DevType, packet.DevID, packet.UnitID, listPrtChl, null, null);
                }
            }
        }

        /// <summary>
        /// Returns true only when the incoming protection code is nonzero and the incoming work
        /// type maps to StaticPressureRun or XRFRun, and the channel was either not already in one
        /// of those two types or held a different protection code. Example: a channel in
        /// StaticPressureRun with PrtCode 5 gives false for the same type with 5, and true with 7.
        /// </summary>
        private bool CheckChlPrtected(Channel chl, uint nWorkType, uint nPrtCode)
        {
            if (0 == nPrtCode)
            {
                return false;
            }
            Common.WorkType.type serverWorkType;
            // Relies on the DevType enum order: PCWLPlus and every later value use the Plus
            // mapping of work types.
            if (chl.DevType >= Common.DevType.type.PCWLPlus)
            {
                serverWorkType = Common.WorkType.ToPlusType(nWorkType);
            }
            else
            {
                serverWorkType = Common.WorkType.ToType(nWorkType);
            }
            if (Common.WorkType.type.StaticPressureRun == serverWorkType ||
                Common.WorkType.type.XRFRun == serverWorkType)
            {
                if (chl.WorkTypee != Common.WorkType.type.StaticPressureRun &&
                    chl.WorkTypee != Common.WorkType.type.XRFRun)
                {
                    return true;
                }

                if (chl.PrtCode != nPrtCode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Packs one 82 record into a byte list in a fixed field order for a virtual aux channel;
        /// the order and widths written here are the layout any reader must follow. BitConverter
        /// writes in the machine's byte order. StepID, StepType and ReserveStopType take one byte
        /// each, and IR, Temp and ReserveStopStep are narrowed to two bytes.
        /// </summary>
        private List<byte> GetReuseRTData(BTSCS.RTData82 rt)
        {
            List<byte> list = new List<byte>();
            try
            {
                list.AddRange(BitConverter.GetBytes(rt.Cycle));
                list.Add((byte)rt.StepID);
                list.Add((byte)rt.StepType);
                list.AddRange(BitConverter.GetBytes(rt.WorkType));
                list.AddRange(BitConverter.GetBytes(rt.TestTime));
                list.AddRange(BitConverter.GetBytes(rt.Volt));
                list.AddRange(BitConverter.GetBytes(rt.Curr));
                list.AddRange(BitConverter.GetBytes((ushort)rt.IR));
                list.AddRange(BitConverter.GetBytes((ushort)rt.Temp));
                list.AddRange(BitConverter.GetBytes(rt.CCap));
                list.AddRange(BitConverter.GetBytes(rt.DCCap));
                list.AddRange(BitConverter.GetBytes(rt.CEng));
                list.AddRange(BitConverter.GetBytes(rt.DCEng));
                list.AddRange(BitConverter.GetBytes(rt.CurStepRange));
                list.AddRange(BitConverter.GetBytes(rt.PrtCode));
                list.AddRange(BitConverter.GetBytes(rt.TotalTime));
                list.AddRange(BitConverter.GetBytes(rt.SeqID));
                list.AddRange(BitConverter.GetBytes(rt.DfSeqIDCurr));
                list.AddRange(BitConverter.GetBytes(rt.TestID));
                list.AddRange(BitConverter.GetBytes((ushort)rt.ReserveStopStep));
                list.AddRange(BitConverter.GetBytes(rt.ReserveStopCycle));
                list.Add((byte)rt.ReserveStopType);
                return list;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetReuseRTData() Exception:{0}", ex.ToString()));
                return list;
            }
        }
        #endregion

        /// <summary>
        /// Starts the given step on the listed channels. Channels are grouped by device. For device
        /// types ordered below BTS, each device group is split again by unit and one start command
        /// is sent per unit. For BTS and later types, one command is sent per device. Groups of
        /// unsupported types are logged and skipped while the other groups continue.
        /// </summary>
        public void SendStartStep(List<Channel> listChl, Step step, object parent = null)
        {
            base.LogHit("单点启动");
            foreach (List<Channel> devList in this.SplitByDev(listChl))
            {
                // The first channel's device type decides the path for its whole group.
                if (devList[0].DevType < Common.DevType.type.BTS)
                {
                    foreach (List<Channel> unitList in this.SplitByUnit(devList))
                    {
                        // One BarcodeDefine is built per channel, carrying its unit, channel ID,
                        // barcodes and start remark to the start command.
                        List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                        foreach (Channel chl in unitList)
                        {
                            BarcodeDefine define = new BarcodeDefine();
                            define.UnitID = chl.UnitID;
                            // The channel ID is narrowed to byte before widening to int, so only
                            // its low 8 bits remain; for example 511 becomes 255.
                            define.ChlID = (int)(byte)chl.ChlID;
                            define.Barcode = chl.Barcode;
                            define.Remark = chl.StartRemark;
                            define.BdmsBarcode = chl.BdmsBarcode;
                            listBarcode.Add(define);
                        }

                        // The same Step object is reused for every group, so each item's encoded
                        // condition buffer is cleared before every send instead of once.
                        foreach (StepItem item in step.ListStep)
                        {
                            item.ListEncodeCndBuf.Clear();
                        }
                        if (unitList[0].DevType == Common.DevType.type.PCWL)
                        {
                            this.SendStart76(unitList, step, listBarcode);
                        }
                        else if (unitList[0].DevType == Common.DevType.type.PCWLEx)
                        {
                            this.SendStart78(unitList, step, listBarcode);
                        }
                        else if (unitList[0].DevType == Common.DevType.type.DCS)
                        {
                            this.SendStart79(unitList, step, listBarcode);
                        }
                        else if (unitList[0].DevType == Common.DevType.type.PCAPS)
                        {
                            // PCAPS, MCIGBT and BTS commands also receive the parent argument; the
                            // PCWL, PCWLEx and DCS commands do not.
                            this.SendStart80(unitList, step, listBarcode, parent);
                        }
                        else if (unitList[0].DevType == Common.DevType.type.MCIGBT)
                        {
                            this.SendStart81(unitList, step, listBarcode, parent);
                        }
                        else if (unitList[0].DevType == Common.DevType.type.BTS)
                        {
                            this.SendStart82(unitList, step, listBarcode, null, parent);
                        }
                        else
                        {
                            base.LogErr(string.Format("暂不支持设备类型{0}", unitList[0].DevType));
                        }
                    }
                    // Skips the per-device block below, which is only for BTS and later device
                    // types.
                    continue;
                }
                {
                    // Builds barcode definitions for all channels of the device at once, without
                    // splitting by unit.
                    List<BarcodeDefine> list = new List<BarcodeDefine>();
                    foreach (Channel chl in devList)
                    {
                        BarcodeDefine define = new BarcodeDefine();
                        define.UnitID = chl.UnitID;
                        define.ChlID = (int)(byte)chl.ChlID;
                        define.Barcode = chl.Barcode;
                        define.Remark = chl.StartRemark;
                        define.BdmsBarcode = chl.BdmsBarcode;
                        list.Add(define);
                    }

                    // Cleared here for the same reason as in the per-unit path.
                    foreach (StepItem item in step.ListStep)
                    {
                        item.ListEncodeCndBuf.Clear();
                    }
                    // BTS uses the 82 start command; PCWLPlus and BTSEIS8 use the 85 command. Any
                    // other type ordered at or above BTS is logged as unsupported.
                    if (devList[0].DevType == Common.DevType.type.BTS)
                    {
                        this.SendStart82(devList, step, list, null, parent);
                    }
                    else if (devList[0].DevType == Common.DevType.type.PCWLPlus || devList[0].DevType == Common.DevType.type.BTSEIS8)
                    {
                        // BTSEIS8 starts by CmdStart85 as in SendStartStep by device type.
                        this.SendStart85(devList, step, list, null, parent);
                    }
                    else
                    {
                        base.LogErr(string.Format("暂不支持设备类型{0}", devList[0].DevType));
                    }
                }
            }
        }
    }
}
