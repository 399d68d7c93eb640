/*
 * Handles calibration responses that the server forwards from lower-level devices. OnRespCailMsg
 * and OnRespCaliPlus each unwrap one of two outer packet formats and pull out the inner
 * calibration packet. Each builds that packet from its type byte, decodes it and checks its
 * length, header and CRC32, then drops it when its session ID differs from the pending calibration
 * message. OnRespCailMsgHandle routes the packet by CmdIDEx2 to handlers that update channel, box
 * and KB state and set the shared CaliResult, and HandleXWJProtocol routes a wrapped device
 * message by its own type byte. The fields _OnRespZwjPackType and _OnRespXwjPackType are reset for
 * each response, filled during dispatch and read when logging; a response whose result stays true
 * is reported to the parent as CaliOk and followed by the next command.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common;

using BTSCS;
using BTSPLUS;
using NetworkBase;
using Common.Cail;
using Common.Cail.Calculate;
using static Common.Cail.CailEnum;

namespace Network
{
    //服务器----客户端--下位机 这个是我们的客户端收到服务器的回应

	public partial class Client
	{
        /// <summary>
        /// Entry point for the PacketProtoResp form (V0), whose inner calibration bytes carry their
        /// packet type at index 2. On success it raises CaliOk and calls SendNextCmd with the outer
        /// result; every failure path returns early, with or without a log, so neither of those
        /// runs.
        /// </summary>
        private void OnRespCailMsg(List<byte> data)
        {
            try
            {
                PacketProtoResp respMainOriginal = new PacketProtoResp();
                // ParseFrom is attached before Decode, the order that the cast of Proto to
                // ProtocCaliResp below relies on.
                respMainOriginal.ParseProto += ProtocCaliResp.ParseFrom;

                int nRet = respMainOriginal.Decode(data.ToArray());
                if (nRet < 0)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败"));
                    return;
                }

                byte[] buf = ((ProtocCaliResp)respMainOriginal.Proto).CaliValue.ToArray();
                // Index 2 holds the packet type read next, so at least 3 bytes are needed; shorter
                // payloads are dropped without a log.
                if(buf.Length <= 2)
                {
                    return;
                }

                // The factory picks the concrete packet class from that type byte; a null result
                // means it builds no packet for that type.
                CaliZWJPacket respZwj = CaliPacketFactory.CreatePackageInfo((CaliPacketZWJType)buf[2]);
                if (respZwj == null)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败packet == null"));
                    return;
                }

                nRet = respZwj.Decode(buf);
                if (nRet<0)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败packet Decode err"));
                    return;
                }

                // Runs after Decode, so the packet object exists even for a buffer that then fails
                // the length, header or CRC32 check; such a packet is simply discarded.
                if (!CheckMiddleRecvBuffer_V0(buf))
                {
                    return;
                }

                // Session filter: when a pending calibration message matches this response, a
                // reply from another session is ignored; with no pending message the response is
                // handled anyway.
                CailMessage cailMs = this.GetCailMessage(respMainOriginal);
                if (cailMs!=null && respZwj.SessionID!= cailMs.SessionID)
                {
                    return;
                }

                // Sentinel values meaning not set (-1 and 255). Dispatch overwrites them with the
                // types it actually sees, so the log below shows 255 for the device type whenever
                // the response was not an XWJProtocol wrapper or was rejected before its type byte
                // was read.
                _OnRespZwjPackType = (CaliPacketZWJType)(-1);
                _OnRespXwjPackType = (CaliXWJPacketType)(255);

                // cailResult starts true and handlers only clear it on failure, so a ZWJ type with
                // no handler, or a handler that returns without touching it, counts as success.
                CaliResult respMain = new CaliResult();
                respMain.DevType = respMainOriginal.DevType;
                respMain.DevID = respMainOriginal.DevID;
                respMain.cailResult = true;

                OnRespCailMsgHandle(respZwj, respMain);
                // Logged before the result is checked, so failed responses are recorded too.
                LogCaliPacket.LogHit(GetstrPacket(buf.ToList(), (int)_OnRespZwjPackType, (int)_OnRespXwjPackType, false));

                if (!respMain.cailResult)
                {
                    return;
                }

                // CaliOk goes to the parent before the next command is sent; both are skipped when
                // any handler cleared cailResult.
                SendMsgToParent_Fastest(this, NetEvent.type.CaliOk, respMain.DevType, respMain.DevID, 0, cailMs);
				
                SendNextCmd((Common.DevType.type)respMainOriginal.DevType, respMainOriginal.DevID, CmdToSvr.CmdType.ResponseSuccessResol, (uint)respMainOriginal.Result);

            }
            catch (Exception e)
            {
                LogErr("OnRespCailMsg Exception" + e.ToString());
            }
        }

        /// <summary>
        /// Same flow as OnRespCailMsg for the PacketPlusResp form (V1): the type byte sits at index
        /// 1, the header check is the V1 variant, and the packet must derive from
        /// CaliBasePacketResp.
        /// </summary>
        private void OnRespCaliPlus(List<byte> data)
        {
            try
            {
                PacketPlusResp respMainOriginal = new PacketPlusResp();
                respMainOriginal.ParseProto += TRespCali.ParseFrom;

                int nRet = respMainOriginal.Decode(data.ToArray());
                if (nRet < 0)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败"));
                    return;
                }

                byte[] buf = ((TRespCali)respMainOriginal.Proto).Buf.ToArray();
                // Index 1 holds the type byte, so at least 2 bytes are needed.
                if (buf.Length <= 1)
                {
                    return;
                }

                // The as-cast also yields null when the factory builds a packet that is not a
                // CaliBasePacketResp, and that case is logged the same way as an unknown type.
                CaliBasePacketResp respZwj = CaliPacketFactory.CreatePackageInfo((CaliPacketZWJType)buf[1]) as CaliBasePacketResp;
                if (respZwj == null)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败packet == null"));
                    return;
                }
                // The version and the outer ResultEx are set before Decode, so they are already on
                // the packet while it decodes the V1 buffer.
                respZwj.ProtocolVersion = 1;
                respZwj.resultVersion_1 = respMainOriginal.ResultEx;

                nRet = respZwj.Decode(buf);
                if (nRet < 0)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败packet Decode err"));
                    return;
                }

                if (!CheckMiddleRecvBuffer_V1(buf))
                {
                    return;
                }

                CailMessage cailMs = this.GetCailMessage(respMainOriginal);
                if (cailMs != null && respZwj.SessionID != cailMs.SessionID)
                {
                    return;
                }

                _OnRespZwjPackType = (CaliPacketZWJType)(-1);
                _OnRespXwjPackType = (CaliXWJPacketType)(255);

                CaliResult respMain = new CaliResult();
                respMain.DevType = respMainOriginal.DevType;
                respMain.DevID = respMainOriginal.DevID;
                respMain.cailResult = true;

                OnRespCailMsgHandle(respZwj, respMain);
                LogCaliPacket.LogHit(GetstrPacket(buf.ToList(), (int)_OnRespZwjPackType, (int)_OnRespXwjPackType, false));

                if (!respMain.cailResult)
                {
                    return;
                }

                SendMsgToParent_Fastest(this, NetEvent.type.CaliOk, respMain.DevType, respMain.DevID, 0, cailMs);

                // respMain.DevType was copied from respMainOriginal above, so this passes the same
                // device as the V0 path does.
                SendNextCmd((Common.DevType.type)respMain.DevType, respMain.DevID, CmdToSvr.CmdType.ResponseSuccessResol, (uint)respMainOriginal.Result);

            }
            catch (Exception e)
            {
                LogErr("OnRespCailMsg Exception" + e.ToString());
            }
        }

        /// <summary>
        /// Validates the V0 inner buffer in order: at least 6 bytes, then the V0 header, then
        /// CRC32. The length test comes first so the later checks never see fewer than 6 bytes;
        /// each failure is logged and returns false.
        /// </summary>
        private bool CheckMiddleRecvBuffer_V0(byte[] buf)
        {
            if (buf.Length < 6)
            {
                LogFile.LogErr(string.Format("packet length err: {0}", buf.Length));
                return false;
            }

            if (!CaliZWJPacket.CheckHeader_V0(buf))
            {
                LogFile.LogErr(string.Format("packet length err: {0}", buf.Length));
                return false;
            }

            if (!CaliZWJPacket.CheckCRC32(buf))
            {
                LogFile.LogErr(string.Format("packet CRC Check err: {0}", BitConverter.ToString(buf)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same as the V0 check except for CheckHeader_V1, so in this check the two formats differ
        /// only in their header.
        /// </summary>
        private bool CheckMiddleRecvBuffer_V1(byte[] buf)
        {
            if (buf.Length < 6)
            {
                LogFile.LogErr(string.Format("packet length err: {0}", buf.Length));
                return false;
            }

            if (!CaliZWJPacket.CheckHeader_V1(buf))
            {
                LogFile.LogErr(string.Format("packet length err: {0}", buf.Length));
                return false;
            }

            if (!CaliZWJPacket.CheckCRC32(buf))
            {
                LogFile.LogErr(string.Format("packet CRC Check err: {0}", BitConverter.ToString(buf)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared by both entry points. CmdIDEx2 is recorded in _OnRespZwjPackType before routing,
        /// so the logged type is right even when a handler throws; an exception is logged here and
        /// leaves cailResult as it was.
        /// </summary>
        private void OnRespCailMsgHandle(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                _OnRespZwjPackType = (CaliPacketZWJType)pack.CmdIDEx2;

                // Four ZWJ types are routed here; any other type falls through with cailResult
                // still true.
                switch (pack.CmdIDEx2)
                {
                    case (int)CaliPacketZWJType.XWJProtocol:
                        HandleXWJProtocol(pack, respMain);
                        break;

                    case (int)CaliPacketZWJType.Query_WorkStatus_Ack:
                        HandleQueryWorkStatusAck(pack, respMain);
                        break;

                    case (int)CaliPacketZWJType.Occupy_DeviceChannel_Resp:
                        HandleOccupiedDeviceChannelResponse(pack, respMain);
                        break;

                    case (int)CaliPacketZWJType.Question_Occupied_Resp:
                        HandleQueryOccupiedResponse(pack, respMain);
                        break;
                }
            }
            catch (Exception e)
            {
                LogErr("OnRespCailMsgHandle Exception" + e.ToString());
            }
        }

        private void HandleOccupiedDeviceChannelResponse(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                CaliPacketZWJOccupyResp respZwj = pack as CaliPacketZWJOccupyResp;
                if (respZwj == null)
                {
                    LogNC.LogErr("HandleOccupyDevChlAck zwjResp null");
                    return;
                }

                // A Result of 0 is the only value treated as success for an occupy reply.
                respMain.cailResult = (respZwj.Result == 0);
            }
            catch (Exception e)
            {
                LogNC.LogErr("HandleOccupyDevChlAck Exception:" + e.ToString());
            }
        }

        private void HandleQueryOccupiedResponse(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                CaliPacketZWJCheckOccupyResp respZwj = pack as CaliPacketZWJCheckOccupyResp;
                if (respZwj == null)
                {
                    LogErr("HandleQueryOccupyDevAck zwjResp null");
                    return;
                }
                
                // On a failed query the occupancy flags are left untouched and cailResult is
                // cleared.
                if (respZwj.Result != (uint)ErrorCode.success)
                {
                    LogErr(string.Format("查询被占用下位机回应 失败：{0}", respZwj.Result));
                    respMain.cailResult = false;
                    return;
                }

                // Each entry maps a byte index to an 8-bit mask, and bit i of the byte at key k is
                // channel k*8+i. Example: key 2 with value 0x05 marks channels 16 and 18 occupied
                // and 17 and 19 to 23 free, since every bit is written whether set or clear.
                foreach (KeyValuePair<int, byte> kv in respZwj.SubDevChlID)
                {
                    for (int i = 0; i < sizeof(byte)*8; i ++ )
                    {
                        bool bOccupy = (kv.Value & (1 << i)) != 0;
                        int id = kv.Key * 8 + i;

                        CailChannel chl = GetCailChannel((Common.DevType.type)respMain.DevType, respMain.DevID, id);
                        chl.IsOccupy = bOccupy;
                    }
                }

                // The failure case returned above, so this is always true when reached.
                respMain.cailResult = (respZwj.Result == (uint)ErrorCode.success);
            }
            catch (Exception e)
            {
                LogErr("HandleQueryOccupyDevAck Exception:" + e.ToString());
            }
        }

        private void HandleQueryWorkStatusAck(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                CaliPacketZWJCheckWorkResp respZwj = pack as CaliPacketZWJCheckWorkResp;
                if (respZwj == null)
                {
                    LogErr("HandleQueryWorkStatusAck respZwj null");
                    return;
                }

                // Keys are box addresses passed to GetCailBox; any nonzero status byte means a
                // device on that box is working. Boxes are updated before Result is checked, so a
                // failed reply still changes them.
                foreach (KeyValuePair<int, byte> subDevAck in respZwj.DevWorkStatusList)
                {
                    CailBox box = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, subDevAck.Key);
                    box.haveDevWork = (subDevAck.Value != 0);
                }

                respMain.cailResult = (respZwj.Result == (uint)ErrorCode.success);
            }
            catch (Exception e)
            {
                LogErr("HandleQueryWorkStatusAck Exception:" + e.ToString());
            }
        }

        private void HandleXWJProtocol(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                CaliPacketZWJMsgTransmitResp respZwj = pack as CaliPacketZWJMsgTransmitResp;
                if (respZwj == null)
                {
                    LogErr("HandleXWJProtocol respZwj null");
                    respMain.cailResult = false;
                    return;
                }

                byte[] pBuffer = respZwj.GetXwjMsgBuffer();
                // The wrapped device message must be at least CaliXWJPacket.MaxMsgSize bytes; a
                // missing or shorter buffer fails the response.
                if ((pBuffer == null) || (pBuffer.Length < (CaliXWJPacket.MaxMsgSize)))
                {
                    LogErr("HandleXWJProtocol pBuffer == null || pBuffer.Length < CaliXWJPacket.MaxMsgSize");
                    respMain.cailResult = false;

                    return;
                }

                // Index 2 of the device message is its type; a type of 0 fails the response.
                byte nType = pBuffer[2];
                if (nType == 0)
                {
                    respMain.cailResult = false;
                    return;
                }

                CaliXWJPacketType nCmdType = (CaliXWJPacketType)nType;
                // Recorded before routing so the log shows this type even if the handler throws.
                _OnRespXwjPackType = nCmdType;

                switch (nCmdType)
                {
                    case CaliXWJPacketType.Connect:
                        OnConnectResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetCartonNo:
                        OnSetCartonNoResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetBaseInfo:
                        OnGetBaseInfoResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetVoltBaseInfo:
                        OnGetVoltBaseInfoResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetVoltMaxMinLimit:
                        OnSetVoltMaxMinLimitResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetChgCurrBaseInfo:
                        OnGetChgCurrBaseInfoResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetDisChgCurrBaseInfo:
                        OnGetDisChgCurrBaseInfoResp(respZwj, respMain);
                        break;
                    // Charge and discharge max/min limit replies share one handler.
                    case CaliXWJPacketType.SetChgCurrMaxMinLimit:
                    case CaliXWJPacketType.SetDisChgCurrMaxMinLimit:
                        OnSetMaxMinAck(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetCaliSegment:
                        OnGetCaliSegmentResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetCaliSegment:
                        OnSetCaliSegmentResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetCaliData:
                        OnGetCaliXWJGetCaliDataResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetCaliData:
                        OnSetCaliDataResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetBaseInfo:
                        OnSetCaliBaseInfoResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetCaliBaseInfo:
                        OnGetCaliBaseInfoResp(respZwj, respMain);
                        break;
                    // All four step-info versions share one reply handler.
                    case CaliXWJPacketType.SetStepInfo:
                    case CaliXWJPacketType.SetStepInfo_V1:
                    case CaliXWJPacketType.SetStepInfo_V2:
                    case CaliXWJPacketType.SetStepInfo_V3:
                        OnSetStepResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetSampleInfo:
                        OnGetSampleInfoResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetVoltCurrentData:
                        OnGetVoltCurrResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetChlShut:
                        OnSetChannelShutResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetAuxChannelData:
                        OnGetAucChannelValueResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetTempSensorData:
                        OnGetTemperatureValueResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetTResistorTableResp:
                        OnCaliXWJSetTresistorTableResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.CheckOperaResult:
                        OnCheckOperaResultResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.StartOrEndCaliResp:
                    case CaliXWJPacketType.StartOrEndCaliExResp:
                        OnStartOrEndCaliResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.InitEEPROMResp:
                        OnInitEEPROMResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetValidRangeNumResp:
                        OnSetValidRangeNumResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetTempTypeResp:
                        OnSetCaliXWJSetTempTypeResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetDevConfigResp:
                        OnSetDevConfigResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetDevPsnResp:
                        // This exception is caught by the method's own catch and logged; it does
                        // not clear cailResult.
                        throw new Exception("未实现CaliXWJSetDevPsnResp");
                    case CaliXWJPacketType.GetFixInfoResp:
                        OnGetFixInfoResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.CaliCtrlPowerResp:
                        OnCtrlPowerResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJPeculiarFunctionResp:
                        OnPeculiarFunctionResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetGetPresureOrTempResp:
                        OnSetGetPresureOrTemp(respZwj,respMain);
                        break;
                    case CaliXWJPacketType.SetToolModeResp:
                        OnSetToolModeResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetToolOutPutVoltageResp:
                        OnSetToolOutPutVoltageResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetMeterValueResp:
                        OnGetMeterValueResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.GetResisValueResp:
                        OnGetResisValueResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.SetResisValueResp:
                        OnSetResisValueResp(respZwj, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJUnSupResp:
                        OnCaliXWJUnSupResp(respZwj, respMain);
                        break;

                    // Unknown device types are logged, and cailResult is left as it was.
                    default:
                        LogErr(string.Format("Unrecognize CaliXWJPacketType: 0x{0:X}", (int)nCmdType));
                        break;
                }
            }
            catch (Exception e)
            {
                LogErr("HandleXWJProtocol Exception" + e.ToString());
            }
        }

        /// <summary>
        /// The device reported the command as unsupported, which fails the whole response.
        /// </summary>
        private void OnCaliXWJUnSupResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            respMain.cailResult = false;
        }

        private void OnCaliXWJSetTresistorTableResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetTresistorTableResp respXwj = new CaliXWJSetTresistorTableResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());

            // IgnoreSet is accepted as well as success, as in most of the set replies below;
            // OnSetResisValueResp is the exception.
            respMain.cailResult = (respXwj.Result == (uint)ErrorCode.success
                       || respXwj.Result == (uint)ErrorCode.IgnoreSet);
        }

        /// <summary>
        /// Stores a K/B calibration pair read back from the device. The reply gives only board,
        /// channel and values; the table, range and segment they belong to come from the pending
        /// CailMessage, so without one nothing is stored while cailResult stays true.
        /// </summary>
        private void OnGetCaliXWJGetCaliDataResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetCaliDataResp respXwj = new CaliXWJGetCaliDataResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = (respXwj.Result == (uint)ErrorCode.success);
            if (!respMain.cailResult)
            {
                return;
            }

            CailBox box = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            // Device channel addresses start at 0 while BoxKBCalc takes the address plus one:
            // ChannelAddr 0 becomes index 1.
            int nChlIndex = respXwj.ChannelAddr + 1;

            CailMessage cailMs = this.GetCailMessage(respMain);
            if (cailMs == null)
            {
                return;
            }

            StepADType nStepADType = cailMs.stepADType;
            int nRangeIndex = cailMs.nRangeIndex;
            int nSegIndex = cailMs.nSegIndex;

            // Only CVCC and BTNCVCC boxes are updated; for any other box type the returned values
            // are not stored.
            if ((box.boxType == BoxType.CVCC) || (box.boxType == BoxType.BTNCVCC))
            {
                KBValue kb = null;
                // Picks the KB table by quantity (CV, CC, DV or DC); the AD and DA types of one
                // quantity share the same entry.
                switch (nStepADType)
                {
                    case StepADType.CVAD:
                    case StepADType.CVDA:
                        kb = BoxKBCalc.GetChlCVKBVal(box, nChlIndex, nRangeIndex, nSegIndex);
                        break;

                    case StepADType.CCAD:
                    case StepADType.CCDA:
                        kb = BoxKBCalc.GetChlCCKBVal(box, nChlIndex, nRangeIndex, nSegIndex);
                        break;

                    case StepADType.DVAD:
                    case StepADType.DVDA:
                        kb = BoxKBCalc.GetChlDVKBVal(box, nChlIndex, nRangeIndex, nSegIndex);
                        break;

                    case StepADType.DCAD:
                    case StepADType.DCDA:
                        kb = BoxKBCalc.GetChlDCKBVal(box, nChlIndex, nRangeIndex, nSegIndex);
                        break;
                }

                // Only one half of the entry changes: AD types overwrite the AD K/B and DA types
                // the DA K/B, while the other half keeps what was read. Both values are cast to
                // int.
                switch (nStepADType)
                {
                    case StepADType.CVAD:
                    case StepADType.CCAD:
                    case StepADType.DVAD:
                    case StepADType.DCAD:
                        kb.lAD_K_Save = (int)respXwj.KValue;
                        kb.lAD_B_Save = (int)respXwj.BValue;
                        break;

                    case StepADType.CVDA:
                    case StepADType.CCDA:
                    case StepADType.DVDA:
                    case StepADType.DCDA:
                        kb.lDA_K_Save = (int)respXwj.KValue;
                        kb.lDA_B_Save = (int)respXwj.BValue;
                        break;
                }

                // Writes the changed entry back to the same table, range and segment it was read
                // from.
                switch (nStepADType)
                {
                    case StepADType.CVAD:
                    case StepADType.CVDA:
                        BoxKBCalc.SetChlCVKBVal(box, nChlIndex, nRangeIndex, nSegIndex, kb);
                        break;

                    case StepADType.CCAD:
                    case StepADType.CCDA:
                        BoxKBCalc.SetChlCCKBVal(box, nChlIndex, nRangeIndex, nSegIndex, kb);
                        break;
                    case StepADType.DVAD:
                    case StepADType.DVDA:
                        BoxKBCalc.SetChlDVKBVal(box, nChlIndex, nRangeIndex, nSegIndex, kb);
                        break;

                    case StepADType.DCAD:
                    case StepADType.DCDA:
                        BoxKBCalc.SetChlDCKBVal(box, nChlIndex, nRangeIndex, nSegIndex, kb);
                        break;
                }
            }

            return;
        }

        private void OnSetCaliXWJSetTempTypeResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetTempTypeResp respXwj = new CaliXWJSetTempTypeResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());

            // Success or IgnoreSet counts as done.
            respMain.cailResult = (respXwj.Result == (uint)ErrorCode.success
                       || respXwj.Result == (uint)ErrorCode.IgnoreSet);
        }

        private void OnSetValidRangeNumResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetValidRangeNumResp respXwj = new CaliXWJSetValidRangeNumResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());

            // Success or IgnoreSet counts as done.
            respMain.cailResult = (respXwj.Result == (uint)ErrorCode.success
                       || respXwj.Result == (uint)ErrorCode.IgnoreSet);
        }

        private void OnSetCaliSegmentResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetCaliSegmentResp respXwj = new CaliXWJSetCaliSegmentResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());

            // Success or IgnoreSet counts as done.
            respMain.cailResult = (respXwj.Result == (uint)ErrorCode.success
                       || respXwj.Result == (uint)ErrorCode.IgnoreSet);
        }

        private void OnInitEEPROMResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliSetCartonNoResp respXwj = new CaliSetCartonNoResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());

            // Success or IgnoreSet counts as done.
            respMain.cailResult = (respXwj.Result == (uint)ErrorCode.success
                       || respXwj.Result == (uint)ErrorCode.IgnoreSet);
        }

        private void OnSetCartonNoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliSetCartonNoResp respXwj = new CaliSetCartonNoResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());

            // Success or IgnoreSet counts as done.
            respMain.cailResult = (respXwj.Result == (uint)ErrorCode.success
                       || respXwj.Result == (uint)ErrorCode.IgnoreSet);
        }

        private void OnSetResisValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetResisValueResp respXwj = new CaliXWJSetResisValueResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());

            // Only success is accepted here; unlike the other set replies, IgnoreSet fails the
            // response.
            respMain.cailResult = (respXwj.Result == (uint)ErrorCode.success);
        }

        private void OnSetGetPresureOrTemp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJPresureOrTempSetResp respXwj = new CaliXWJPresureOrTempSetResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());

            // Result 0 or 2 is accepted; only then does the box named by BoardAddr receive the
            // returned temperature offsets.
            respMain.cailResult = (respXwj.Result == 0
                       || respXwj.Result == 2);

            if (!respMain.cailResult)
            {
                return;
            }

            CailBox box = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            // Indices 0 to 7 are filled, so ArrayTempOffet must hold at least eight entries.
            box.ArrayTempOffet[0] = respXwj.tempOffset1;
            box.ArrayTempOffet[1] = respXwj.tempOffset2;
            box.ArrayTempOffet[2] = respXwj.tempOffset3;
            box.ArrayTempOffet[3] = respXwj.tempOffset4;
            box.ArrayTempOffet[4] = respXwj.tempOffset5;
            box.ArrayTempOffet[5] = respXwj.tempOffset6;
            box.ArrayTempOffet[6] = respXwj.tempOffset7;
            box.ArrayTempOffet[7] = respXwj.tempOffset8;
        }
	}
}
