/*
 * Handles decoded server responses to the barcode, channel-map, auxiliary, step, start and test-ID
 * commands that this client sends, and builds the channel map sent with a start. Most handlers
 * follow one pattern. They decode the raw bytes into a BTSCS response packet and return after an
 * error log if Decode is negative. They log the result, pass the device and one or more command
 * types to SendNextCmd, and then report success or failure to the parent through SendMsgToParent.
 * Each report carries the channel list, step and parent object that GetStartChl, GetStartStep and
 * GetStartParent pull out of the CmdToSvr returned by SendNextCmd. The test-ID handler instead
 * clears the channels' barcode fields and saves the device's barcodes to a temporary file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using Common;

namespace Network
{
    using DBC = Common.DBC;
    public partial class Client
    {
        /// <summary>
        /// 组建映射信息
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private List<BTSCS.PacketSendChlMap70.ChlMap> GetStartMap(List<Channel> listChl)
        {
            // Flattens each start channel into map entries in a fixed order: the channel itself,
            // then its parallel channels, then its own aux channels, then the aux channels of its
            // parallels. For example, one start channel with 2 parallels, 1 own aux and 1 aux per
            // parallel gives 1 + 2 + 1 + 2 = 6 entries. IDs are cast to byte, so only their low 8
            // bits are sent.
            var rList = new List<BTSCS.PacketSendChlMap70.ChlMap>();
            foreach(var startChl in listChl)
            {
                // The start channel's own entry uses aux ID 0, which marks a main channel rather
                // than an aux.
                var item = new BTSCS.PacketSendChlMap70.ChlMap();
                item.UnitIDMap = startChl.UnitID;
                item.ChlIDMap = (byte)startChl.ChlID;
                item.AuxChlIDMap = 0;                           //第一通道
                item.RealChlID = (byte)startChl.RealChlID;
                rList.Add(item);

                foreach(var parall in startChl.ParallChls)
                {
                    // Parallel channels get their own UnitID, ChlID and RealChlID, and aux ID 0
                    // like the start channel.
                    item = new BTSCS.PacketSendChlMap70.ChlMap();
                    item.UnitIDMap = parall.UnitID;
                    item.ChlIDMap = (byte)parall.ChlID;
                    item.AuxChlIDMap = 0;                           //第一通道
                    item.RealChlID = (byte)parall.RealChlID;
                    rList.Add(item);
                }

                foreach(var aux in startChl.ListAuxChl)
                {
                    // Aux entries reuse the start channel's UnitID and ChlID. Only AuxIDMap and
                    // RealChlID tell them apart.
                    item = new BTSCS.PacketSendChlMap70.ChlMap();
                    item.UnitIDMap = startChl.UnitID;
                    item.ChlIDMap = (byte)startChl.ChlID;
                    item.AuxChlIDMap = (byte)aux.AuxID; 
                    item.RealChlID = (byte)aux.RealChlID;
                    rList.Add(item);
                }

                foreach(var parall in startChl.ParallChls)
                {
                    // Aux channels that belong to a parallel are still keyed to the start
                    // channel's UnitID and ChlID, not the parallel's. Only their AuxID and
                    // RealChlID come from the aux itself.
                    foreach(var aux in parall.ListAuxChl)
                    {
                        item = new BTSCS.PacketSendChlMap70.ChlMap();
                        item.UnitIDMap = startChl.UnitID;
                        item.ChlIDMap = (byte)startChl.ChlID;
                        item.AuxChlIDMap = (byte)aux.AuxID;
                        item.RealChlID = (byte)aux.RealChlID;
                        rList.Add(item);
                    }
                }
            }
            // An empty input list gives an empty map. A null list throws from the foreach, because
            // this method has no try/catch.
            return rList;
        }

        /// <summary>
        /// 初始化虚拟辅助
        /// </summary>
        /// <param name="chl"></param>
        public void InitVirtualAuxChl(Channel chl)
        {
            // Resets a channel's virtual-aux state by giving it a fresh SMBUS, an empty DBC list
            // and a new Grouping, and by emptying ListVirtualAuxChl. A null channel is ignored,
            // and any exception is logged rather than rethrown.
            try
            {
                if (chl != null)
                {
                    chl.Smbus = new SMBUS();    //启动时，一般类型，包括完整类型SMBusData、缺少类型SMBusCov，简易类型SMBusLess
                    chl.ListDbc = new List<DBC>();
                    chl.CusVarGroup = new Grouping();
                    // ListVirtualAuxChl is emptied in place rather than replaced, so any other
                    // reference to that same list object also sees it empty.
                    chl.ListVirtualAuxChl.Clear();
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化线路上的额辅助
        /// </summary>
        /// <param name="listChl"></param>
        public void InitListChlVirtualAux(List<Channel> listChl)
        {
            // Resets the stored channel that LookForChl finds by DevType, DevID, UnitID and ChlID,
            // not the passed-in object. If a lookup returns null, that entry is skipped inside
            // InitVirtualAuxChl. An exception stops the loop, so later channels are not reset, and
            // it is only logged.
            try
            {
                foreach (var chl in listChl)
                {
                    var chlInfo = LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);            //通道信息
                    InitVirtualAuxChl(chlInfo);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 回应发送条码
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendBarcode(List<byte> data)
        {
            // Decode returning a negative value means the packet could not be parsed. In that case
            // nothing is sent onward and no event reaches the parent.
            BTSCS.PacketSendBarcodeResp resp = new BTSCS.PacketSendBarcodeResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送条码回应解包失败"));
                return;
            }

            LogDebug(String.Format("发送条码回应，{0}-{1}-{2}，result:{3}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));
            // SendNextCmd is called before the result is checked, so it runs for both success and
            // failure. Its returned command supplies the channel, step and parent for the event.
            var cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.SBarcode, (uint)resp.Result);
            // ResultSuccess alone decides between the failed and success barcode events. Both
            // events carry the raw result code.
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendBarcode, resp.DevType, resp.DevID, 0,
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendBarcode, resp.DevType, resp.DevID, 0,
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 回应发送条码
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendBarcode760(List<byte> data)
        {
            // Same flow as OnRespSendBarcode, but it decodes the PacketSendBarcode760Resp layout
            // and raises the same barcode events.
            BTSCS.PacketSendBarcode760Resp resp = new BTSCS.PacketSendBarcode760Resp(); ;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送条码回应解包失败"));
                return;
            }

            LogDebug(String.Format("发送条码回应，{0}-{1}-{2}，result:{3}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));
            var cmdToSvr = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.SBarcode, (uint)resp.Result);
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendBarcode, resp.DevType, resp.DevID, 0,
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendBarcode, resp.DevType, resp.DevID, 0,
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 回应发送映射
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendMap(List<byte> data)
        {
            // Handles the channel-map response that follows sending the list built by GetStartMap.
            BTSCS.PacketSendChlMap70Resp resp = new BTSCS.PacketSendChlMap70Resp(); ;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送映射回应解包失败"));
                return;
            }

            LogDebug(String.Format("发送映射回应，{0}-{1}-{2}，result:{3}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));
            // This handler passes a list holding both SBarcode and SMap to the list overload of
            // SendNextCmd, where the barcode handlers pass a single type.
            var nextSendList = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SBarcode, CmdToSvr.CmdType.SMap };
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, nextSendList, resp.Result);
            // A failed result raises failedSendMap and returns, so successSendMap is never raised
            // for the same response.
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendMap, resp.DevType, resp.DevID, 0,
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendMap, resp.DevType, resp.DevID, 0,
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 回应发送辅助
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendAux(List<byte> data)
        {
            // Auxiliary-info response. ChannelID is logged in hex together with the device, unit
            // and result.
            BTSCS.PacketSendBgsAuxResp resp = new BTSCS.PacketSendBgsAuxResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送辅助信息回应解包失败"));
                return;
            }

            LogDebug(String.Format("发送辅助信息回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Result));
            // Uses the same single SBarcode command type as the barcode and start handlers when
            // asking SendNextCmd for the next command.
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, CmdToSvr.CmdType.SBarcode, resp.Result);
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendAux, resp.DevType, resp.DevID, 0,
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendAux, resp.DevType, resp.DevID, 0,
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 发送工步回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep76(List<byte> data)
        {
            // Step response in the 76 layout. The packet index is logged so each chunk of a
            // multi-packet step send can be traced.
            BTSCS.PacketSendStep76Resp resp = new BTSCS.PacketSendStep76Resp(); ;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送工步信息回应解包失败"));
                return;
            }

            LogDebug(String.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}", 
                (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Index, resp.Result));
            // As with the other handlers, the next command is requested whatever the result, and
            // failure is reported afterwards.
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, CmdToSvr.CmdType.SBarcode, resp.Result);
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendStep, resp.DevType, resp.DevID, 0, 
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendStep, resp.DevType, resp.DevID, 0, 
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 发送78通道回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep78(List<byte> data)
        {
            // Same as the 76 handler except for the packet type it decodes. It raises the same
            // failedSendStep and successSendStep events.
            BTSCS.PacketSendStep78Resp resp = new BTSCS.PacketSendStep78Resp(); ;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送工步信息回应解包失败"));
                return;
            }

            LogDebug(String.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}", 
                (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Index, resp.Result));
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, CmdToSvr.CmdType.SBarcode, resp.Result);
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendStep, resp.DevType, resp.DevID, 0, 
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendStep, resp.DevType, resp.DevID, 0, 
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 发送79通道回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep79(List<byte> data)
        {
            // Same as the 76 and 78 handlers but decodes the 79 response packet.
            BTSCS.PacketSendStep79Resp resp = new BTSCS.PacketSendStep79Resp(); ;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送工步信息回应解包失败"));
                return;
            }

            LogDebug(String.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}", 
                (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Index, resp.Result));
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, CmdToSvr.CmdType.SBarcode, resp.Result);
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendStep, resp.DevType, resp.DevID, 0, 
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendStep, resp.DevType, resp.DevID, 0, 
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 回应工步设置
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep80(List<byte> data)
        {
            // Step response in the 80 layout, which reports a list of start channels instead of a
            // single unit and channel.
            BTSCS.PacketSendStep80Resp resp = new BTSCS.PacketSendStep80Resp(); ;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送工步信息回应解包失败"));
                return;
            }
            ///数据确认
            if(resp.ListStartChl.Count == 0)
            {
                // An empty channel list is only logged at hit level. Processing continues, and
                // SendNextCmd and the parent event still run.
                LogHit(String.Format("发送工步信息回应,通道个数为0"));
            }
            else
            {
                // Writes one debug line per reported channel. DevID, Index and Result repeat on
                // every line because they are packet-wide.
                for (var i = 0; i < resp.ListStartChl.Count; i++)
                {
                    LogDebug(String.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}",
                     (DevType.type)resp.DevType, resp.DevID, resp.ListStartChl[i].btUnitID, resp.ListStartChl[i].nChlID, resp.Index, resp.Result));
                }
            }

            // Like the map handler, this passes a list of two types, SBarcode and SStep, to
            // SendNextCmd.
            var nextSendList = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SBarcode, CmdToSvr.CmdType.SStep };
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, nextSendList, resp.Result);
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendStep, resp.DevType, resp.DevID, 0, 
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendStep, resp.DevType, resp.DevID, 0, 
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 回应工步设置
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep81(List<byte> data)
        {
            // Uses the generic protobuf response wrapper. The ParseFrom parser is attached before
            // Decode, and Proto is read only after a successful Decode.
            BTSCS.PacketProtoResp resp = new BTSCS.PacketProtoResp(0, null);
            resp.ParseProto += BTSCS.ProtocSetStep81Resp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送工步信息回应解包失败"));
                return;
            }
            // This explicit cast throws InvalidCastException if Proto holds any type other than
            // ProtocSetStep81Resp.
            BTSCS.ProtocSetStep81Resp step81Resp = (BTSCS.ProtocSetStep81Resp)resp.Proto;
            ///数据确认
            if(step81Resp.StartChlInfoCount == 0)
            {
                LogHit(String.Format("发送工步信息回应,通道个数为0"));
            }
            else
            {
                // Logs each start channel with the message-level PackIndex, so every line shows
                // the same index and result.
                for (var i = 0; i < step81Resp.StartChlInfoCount; i++)
                {
                    LogDebug(String.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}",
                    (DevType.type)resp.DevType, resp.DevID, step81Resp.StartChlInfoList[i].UnitID, step81Resp.StartChlInfoList[i].ChlID, step81Resp.PackIndex, resp.Result));
                }
            }

            var nextSendList = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SBarcode, CmdToSvr.CmdType.SStep };
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, nextSendList, resp.Result);
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendStep, resp.DevType, resp.DevID, 0, 
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendStep, resp.DevType, resp.DevID, 0, 
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 回应工步设置
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep82(List<byte> data)
        {
            // Same protobuf pattern as the 81 handler, with ProtocSetStep82Resp attached as the
            // parser.
            BTSCS.PacketProtoResp resp = new BTSCS.PacketProtoResp(0, null);
            resp.ParseProto += BTSCS.ProtocSetStep82Resp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送工步信息回应解包失败"));
                return;
            }
            BTSCS.ProtocSetStep82Resp step82Resp = (BTSCS.ProtocSetStep82Resp)resp.Proto;
            ///数据确认
            if(step82Resp.StartChlInfoCount == 0)
            {
                LogHit(String.Format("发送工步信息回应,通道个数为0"));
            }
            else
            {
                // Collects every channel into one string so a single debug line is written. For
                // units 1, channel IDs 10 and 11, the result is " 1-0xA 1-0xB".
                var sChlInfo = String.Empty;
                for (var i = 0; i < step82Resp.StartChlInfoCount; i++)
                {
                    sChlInfo += String.Format(" {0}-0x{1:X}", step82Resp.StartChlInfoList[i].UnitID, step82Resp.StartChlInfoList[i].ChlID);
                }
                LogDebug(String.Format("发送工步信息回应，{0}-{1}，包序号:{2}，result:{3},单元号-通道号:{4}",
                    (DevType.type)resp.DevType, resp.DevID, step82Resp.PackIndex, resp.Result, sChlInfo));
            }

            // Uses the same SBarcode plus SStep list as the 80 and 81 handlers when requesting the
            // next command.
            var nextSendList = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SBarcode, CmdToSvr.CmdType.SStep };
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, nextSendList, resp.Result);
            if (!ResultSuccess(resp.Result))        //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendStep, resp.DevType, resp.DevID, 0, 
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            SendMsgToParent(this, NetEvent.type.successSendStep, resp.DevType, resp.DevID, 0, 
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 回应启动指令(以前的启动指令，没有工步)
        /// </summary>
        /// <param name="data"></param>
        private void OnRespStart70(List<byte> data)
        {
            // Response to the older start command. It carries a unit, channel and GUID, with the
            // GUID formatted through BufToStr16 for the log.
            BTSCS.PacketSendStart70Resp resp = new BTSCS.PacketSendStart70Resp(); ;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送启动指令回应解包失败"));
                return;
            }

            LogHit(String.Format("发送启动指令回应，{0}-{1}-{2}-0x{3:X}，result:{4},GUID:{5}",
                (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Result, resp.Guid.BufToStr16(false)));
            // The next command is requested before the outcome is known, and its channel, step and
            // parent are attached to either event.
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, CmdToSvr.CmdType.SBarcode, resp.Result);
            if(!ResultSuccess(resp.Result))     //失败
            {
                SendMsgToParent(this, NetEvent.type.failedSendStart, resp.DevType, resp.DevID, 0, 
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            // On success the result argument is passed as 0 rather than resp.Result. The failure
            // path passes the real code.
            SendMsgToParent(this, NetEvent.type.successSendStart, resp.DevType, resp.DevID, 0, 0, 
                GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
        }

        /// <summary>
        /// 回应启动指令
        /// </summary>
        /// <param name="data"></param>
        private void OnRespStart80(List<byte> data)
        {
            // Start response in the 80 layout. Unlike the other handlers it forwards resp.UnitID
            // to the parent instead of 0.
            BTSCS.PacketSendStart80Resp resp = new BTSCS.PacketSendStart80Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送启动指令回应解包失败"));
                return;
            }

            LogHit(String.Format("发送启动指令回应，{0}-{1} GUID:{2}，result:{3}", (DevType.type)resp.DevType, resp.DevID, resp.Guid.BufToStr16(false), resp.Result));
            // SendNextCmd runs for both outcomes. Its returned command feeds all the events raised
            // below.
            var cmdToSvr = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, CmdToSvr.CmdType.SBarcode, resp.Result);
            if (!ResultSuccess(resp.Result))        //失败
            {
                // Failure raises only failedSendStart and returns, so neither success event is
                // raised.
                SendMsgToParent(this, NetEvent.type.failedSendStart, resp.DevType, resp.DevID, resp.UnitID, 
                    resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                return;
            }
            //有确认时，上位机发送工步成功消息
            SendMsgToParent(this, NetEvent.type.successStartStep, resp.DevType, resp.DevID, resp.UnitID, 
                resp.Result, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
            // Without a confirmation stage, successSendStart follows successStartStep straight
            // away, with result 0 and a null step. With HasConfirm set, only successStartStep is
            // raised here.
            if (!HasConfirm)
            {
                SendMsgToParent(this, NetEvent.type.successSendStart, resp.DevType, resp.DevID, resp.UnitID, 0, 
                    GetStartChl(cmdToSvr), null, GetStartParent(cmdToSvr));
            }
        }

        /// <summary>
        /// 启动通道
        /// </summary>
        /// <param name="cmdToSvr"></param>
        /// <returns></returns>
        private List<Channel> GetStartChl(CmdToSvr cmdToSvr)
        {
            // Picks the channel list from whichever start-command type the command is. Any other
            // type, or null (for which `is` is false), yields an empty new list.
            List<Channel> rList = new List<Channel>();
            if (cmdToSvr is CmdStart76)
            {
                // For the 76 to 82 start commands, the command's own ListChl reference is
                // returned, so callers share that list with the command.
                rList = ((CmdStart76)cmdToSvr).ListChl;
            }
            else if (cmdToSvr is CmdStart78)
            {
                rList = ((CmdStart78)cmdToSvr).ListChl;
            }
            else if (cmdToSvr is CmdStart79)
            {
                rList = ((CmdStart79)cmdToSvr).ListChl;
            }
            else if (cmdToSvr is CmdStart80)
            {
                rList = ((CmdStart80)cmdToSvr).ListChl;
            }
            else if (cmdToSvr is CmdStart81)
            {
                rList = ((CmdStart81)cmdToSvr).ListChl;
            }
            else if (cmdToSvr is CmdStart82)
            {
                rList = ((CmdStart82)cmdToSvr).ListChl;
            }
            else if (cmdToSvr is CmdStart85)
            {
                // The 85 start command has no channel list of its own. New Channel objects are
                // built from its StartInfo channel groups, stamped with this client's SvrIP and
                // the command's device type and ID.
                var cmd = (CmdStart85)cmdToSvr;
                // Every group's channels are added in order. For example, groups {1, 2} and {3}
                // give three channels with ChlID 1, 2 and 3, all with UnitID 0.
                foreach (var item in cmd.StartInfo.ChAndStepList)
                {
                    foreach(var chl in item.ChsList)
                    {
                        var chlInfo = new Channel();
                        chlInfo.SvrIP = SvrIP;
                        chlInfo.DevType = (DevType.type)cmd.DevType;
                        chlInfo.DevID = cmd.DevID;
                        // UnitID is fixed at 0 because the ChsList entries used here supply only a
                        // channel number.
                        chlInfo.UnitID = 0;
                        chlInfo.ChlID = (int)chl.ChNo;
                        rList.Add(chlInfo);
                    }
                }
            }
            return rList;
        }

        /// <summary>
        /// 启动工步
        /// </summary>
        /// <returns></returns>
        private Step GetStartStep(CmdToSvr cmdToSvr)
        {
            // Returns the Step stored on any of the seven start-command types. It returns null for
            // other commands or a null command, which event consumers must then handle.
            Step step = null;
            if (cmdToSvr is CmdStart76)
            {
                step = ((CmdStart76)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart78)
            {
                step = ((CmdStart78)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart79)
            {
                step = ((CmdStart79)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart80)
            {
                step = ((CmdStart80)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart81)
            {
                step = ((CmdStart81)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart82)
            {
                step = ((CmdStart82)cmdToSvr).Step;
            }
            else if (cmdToSvr is CmdStart85)
            {
                step = ((CmdStart85)cmdToSvr).Step;
            }
            return step;
        }

        /// <summary>
        /// 启动参数
        /// </summary>
        /// <returns></returns>
        private Object GetStartParent(CmdToSvr cmdToSvr)
        {
            // Returns the Parent object carried by the start command under the same type checks as
            // GetStartStep, or null when none of the types match.
            Object parent = null;
            if (cmdToSvr is CmdStart76)
            {
                parent = ((CmdStart76)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart78)
            {
                parent = ((CmdStart78)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart79)
            {
                parent = ((CmdStart79)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart80)
            {
                parent = ((CmdStart80)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart81)
            {
                parent = ((CmdStart81)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart82)
            {
                parent = ((CmdStart82)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdStart85)
            {
                parent = ((CmdStart85)cmdToSvr).Parent;
            }
            return parent;
        }

        /// <summary>
        /// 回应启动测试ID
        /// </summary>
        /// <param name="data"></param>
        private void OnRespStartTestID(List<byte> data)
        {
            // Handles the test-ID response. For each reported channel it clears the local barcode,
            // remark, BDMS barcode and test ID, and it persists barcodes only if something was
            // actually cleared.
            BTSCS.PacketSendTestIDResp resp = new BTSCS.PacketSendTestIDResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(String.Format("发送启动测试ID回应解包失败"));
                return;
            }

            // hasBarcode records whether any found channel held a non-blank Barcode, StartRemark
            // or BdmsBarcode before the clearing below.
            var hasBarcode = false;
            var listChlID = string.Empty;
            foreach (var chlID in resp.ListTestID)
            {
                // Channels are looked up by the response's unit and each reported channel ID.
                // Channels that are not found are still listed in the log string.
                var chl = LookForChl((DevType.type)resp.DevType, resp.DevID, resp.UnitID, chlID.ChlID);
                if (chl != null)
                {
                    if (!String.IsNullOrWhiteSpace(chl.Barcode) || !String.IsNullOrWhiteSpace(chl.StartRemark)
                        || !String.IsNullOrWhiteSpace(chl.BdmsBarcode))
                    {
                        hasBarcode = true;
                    }
                    // The fields are cleared only after the blank checks above, because clearing
                    // first would leave hasBarcode false.
                    chl.Barcode = String.Empty;                   //串口协议
                    chl.StartRemark = string.Empty;
                    chl.BdmsBarcode = string.Empty;
                    chl.TestID = 0;
                }
                // Builds the log text as "chl-testID" pairs separated by two spaces. For example,
                // channel 3 with test ID 17 adds "3-17  ".
                listChlID += string.Format("{0}-{1}  ", chlID.ChlID, chlID.TestID);
            }

            if (hasBarcode)
            {
                // The saved list covers every channel of the device, not just the reported unit.
                // Channels cleared above are saved with empty barcodes.
                var listChl = LookForChls((DevType.type)resp.DevType, resp.DevID);
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                for (int i = 0; i < listChl.Count; i++)
                {
                    BarcodeDefine bar = new BarcodeDefine();
                    bar.DevType = resp.DevType;
                    bar.DevID = resp.DevID;
                    bar.UnitID = listChl[i].UnitID;
                    bar.ChlID = (byte)listChl[i].ChlID;
                    bar.Barcode = listChl[i].Barcode;
                    listBarcode.Add(bar);
                }
                // The temporary barcode file is keyed by this client's SvrIP.
                BarcodeFile.SaveTempBarcode(SvrIP, listBarcode);
            }

            LogDebug(String.Format("发送启动测试ID回应，{0}-{1}-{2} GUID:{3}，result:{4}, Chl-TestID:{5}", 
                (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Guid.BufToStr16(false), 
                resp.Result, listChlID));
            // Unlike the other handlers, this one never calls ResultSuccess or SendNextCmd. The
            // result is only logged, and the raw ListTestID is handed to the parent with the
            // StartTestID event.
            SendMsgToParent(this, NetEvent.type.StartTestID, resp.DevType, resp.DevID, resp.UnitID, 
                resp.ListTestID, 0, 0);
        }
    }
}
