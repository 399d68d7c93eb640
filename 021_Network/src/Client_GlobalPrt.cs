/*
 * Builds outgoing command packets for a device and handles the device's replies to them: start,
 * start confirm, global protection settings, stop, resume, jump, clear, and a queued version-info
 * request. Each send method fills a protobuf builder, addresses the packet to the device of the
 * first channel given (or of the Device passed), and hands it to SendPlusCmd. Each reply handler
 * decodes a PacketPlusResp through the ParseProto delegate it attaches. Several handlers then pass
 * the result and a list of allowed command types to SendNextCmd, and use the command it returns to
 * report failures or successes to the parent through SendMsgToParent. State is shared through the
 * per-device command record read by GetLastCmd and advanced by SendNextCmd, so each handler's
 * behaviour depends on which command was last issued to that device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Network;

namespace Network
{
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// Records the confirmed test ID only when the device's last command is a CmdStart85 and
        /// the result is a success. It then advances the command sequence whatever the result, and
        /// reports only failures; success is reported later by OnPlusRespStartConfirm.
        /// </summary>
        private void OnPlusRespSendStart(System.Collections.Generic.List<byte> data)
        {
            // The response starts empty, and ParseProto must be attached before Decode so that the
            // payload is parsed as the expected message type. A negative return from Decode aborts
            // the handler without advancing any command.
            BTSPLUS.PacketPlusResp pkg = new BTSPLUS.PacketPlusResp(0, null);
            pkg.ParseProto += BTSPLUS.TRespStart.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动信息解包失败"));
                return;
            }

            // The cast to TRespStart is done only inside the CmdStart85 branch. For any other last
            // command the returned test ID is ignored and the channel test IDs are left as they
            // are.
            CmdToSvr cmd = GetLastCmd((DevType.type)pkg.DevType, pkg.DevID);
            if (cmd is CmdStart85)
            {
                BTSPLUS.TRespStart proto = ( BTSPLUS.TRespStart )pkg.Proto;
                CmdStart85 preCmd = (CmdStart85)cmd;
                if (ResultSuccess(pkg.ResultEx))
                {
                    preCmd.ConfirmTestID = proto.TestId;
                    // After the device confirms a test ID, every channel of the start command has
                    // its TestID cleared to 0.
                    foreach (Channel c in GetStartChl(preCmd))
                    {
                        c.TestID = 0;
                    }
                }
            }

            List<CmdToSvr.CmdType> listAllow = new List<CmdToSvr.CmdType>()
            {
                CmdToSvr.CmdType.startConfirm,
                CmdToSvr.CmdType.setStep,
            };

            // SendNextCmd runs before the result check, so it is called on both success and
            // failure. The command it returns, not the one read by GetLastCmd, supplies the
            // channels, step and parent for the failure report.
            CmdToSvr preCmd1 = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, listAllow, pkg.ResultEx);
            if (!ResultSuccess(pkg.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动信息回应:{2}", 
                    (DevType.type)pkg.DevType, 
                    pkg.DevID,
                    pkg.ResultStr));
                SendMsgToParent(pkg, NetEvent.type.failedSendStart, pkg.ResultEx,
                    GetStartChl(preCmd1), GetStartStep(preCmd1), GetStartParent(preCmd1));
                return;
            }
        }

        /// <summary>
        /// Handles the reply to the start confirmation and is the only place in this code that
        /// reports successSendStart. The test ID from the reply is passed as that event's value.
        /// </summary>
        private void OnPlusRespStartConfirm(System.Collections.Generic.List<byte> data)
        {
            BTSPLUS.PacketPlusResp pkg = new BTSPLUS.PacketPlusResp(0, null);
            pkg.ParseProto += BTSPLUS.TRespStartConfirm.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动确认解包失败"));
                return;
            }
            
            List<CmdToSvr.CmdType> listAllow = new List<CmdToSvr.CmdType>()
            {
                CmdToSvr.CmdType.startConfirm,
                CmdToSvr.CmdType.setStep,
            };

            CmdToSvr preCmd = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, listAllow, pkg.ResultEx);
            // The proto is cast before the result check but is read only on the success path.
            BTSPLUS.TRespStartConfirm proto = (BTSPLUS.TRespStartConfirm)pkg.Proto;

            if (!ResultSuccess(pkg.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动确认回应:{2}", 
                    (DevType.type)pkg.DevType, 
                    pkg.DevID,
                    pkg.ResultStr));
                SendMsgToParent(pkg, NetEvent.type.failedStartConfirm, pkg.ResultEx,
                    GetStartChl(preCmd), GetStartStep(preCmd), GetStartParent(preCmd));
                return;
            }

            SendMsgToParent(pkg, NetEvent.type.successSendStart, proto.TestId,
                GetStartChl(preCmd), GetStartStep(preCmd), GetStartParent(preCmd));
        }

        #region Global Protect

        /// <summary>
        /// Sends the system-wide protection limits to one device. It does nothing unless
        /// AllowGlobalPrtPlus is set. Each limit is included only when its string is not blank, and
        /// it is converted through SystemUnit.ToDisplayValue with the matching unit index. Using
        /// the FloatValue and UInt32Value wrapper types keeps an omitted limit absent from the
        /// message instead of sending it as zero.
        /// </summary>
        private void SendGlobalPrtPlus(Device dev, SysGlobalPrt prt)
        {
            if (!AllowGlobalPrtPlus)
            {
                return;
            }

            // The packet is created with the default empty message and edited through a builder.
            // The built result must be assigned back to pkg.Proto before sending; without that
            // step the device receives the empty default.
            BTSPLUS.PacketPlus pkg = new BTSPLUS.PacketPlus(548,
                BTSPLUS.TPacketGlobalPrt.DefaultInstance);
            BTSPLUS.TPacketGlobalPrt.Builder b = ((BTSPLUS.TPacketGlobalPrt)pkg.Proto).ToBuilder();
            pkg.DevType = (byte)dev.DevType;
            pkg.DevID = dev.DevID;

            if (!string.IsNullOrWhiteSpace(prt.FireTempH))
            {
                b.FireTempUpper = google.protobuf.FloatValue.CreateBuilder().SetValue(
                    (float)SystemUnit.ToDisplayValue(prt.FireTempH, Unit.UnitIndex.idxParaTemp)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.FireTempL))
            {
                b.FireTempLower = google.protobuf.FloatValue.CreateBuilder().SetValue(
                    (float)SystemUnit.ToDisplayValue(prt.FireTempL, Unit.UnitIndex.idxParaTemp)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.FixErrVoltH))
            {
                b.FixErrVoltUpper = google.protobuf.FloatValue.CreateBuilder().SetValue(
                    (float)SystemUnit.ToDisplayValue(prt.FixErrVoltH, Unit.UnitIndex.idxVoltage)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.FixErrVoltL))
            {
                b.FixErrVoltLower = google.protobuf.FloatValue.CreateBuilder().SetValue(
                    (float)SystemUnit.ToDisplayValue(prt.FixErrVoltL, Unit.UnitIndex.idxVoltage)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.FixErrAuxVoltH))
            {
                b.FixErrAuxVoltUpper = google.protobuf.FloatValue.CreateBuilder().SetValue(
                    (float)SystemUnit.ToDisplayValue(prt.FixErrAuxVoltH, Unit.UnitIndex.idxVoltage)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.FixErrAuxVoltL))
            {
                b.FixErrAuxVoltLower = google.protobuf.FloatValue.CreateBuilder().SetValue(
                    (float)SystemUnit.ToDisplayValue(prt.FixErrAuxVoltL, Unit.UnitIndex.idxVoltage)).Build();
            }
            // The air-pressure release timeout is added only when all four of P1, P2, T1 and T2
            // are given. If any one of them is blank, the whole timeout block is left out instead
            // of being sent partly filled.
            if (!string.IsNullOrWhiteSpace(prt.ReleaseP1) &&
                !string.IsNullOrWhiteSpace(prt.ReleaseP2) &&
                !string.IsNullOrWhiteSpace(prt.ReleaseT1) &&
                !string.IsNullOrWhiteSpace(prt.ReleaseT2))
            {
                BTSPLUS.TReleaseAirPressureTimeOut.Builder bRelease = BTSPLUS.TReleaseAirPressureTimeOut.CreateBuilder();
                bRelease.P1 = (float)SystemUnit.ToDisplayValue(prt.ReleaseP1, Unit.UnitIndex.idxAirPressure);
                bRelease.P2 = (float)SystemUnit.ToDisplayValue(prt.ReleaseP2, Unit.UnitIndex.idxAirPressure);
                // T1 and T2 are converted in the hour-minute unit, narrowed through BTS.ToUInt16,
                // and then widened to uint for the message field.
                bRelease.T1 = (uint)BTS.ToUInt16(SystemUnit.ToDisplayValue(prt.ReleaseT1, Unit.UnitIndex.idxHourMinute));
                bRelease.T2 = (uint)BTS.ToUInt16(SystemUnit.ToDisplayValue(prt.ReleaseT2, Unit.UnitIndex.idxHourMinute));
                b.ReleaseAirPressureTimeOut = bRelease.Build();
            }
            // A ZeroRecord of 0 leaves RecordZeroTime unset, so a zero value cannot be sent
            // explicitly.
            if (prt.ZeroRecord != 0)
            {
                b.RecordZeroTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)prt.ZeroRecord).Build();
            }

            pkg.Proto = b.Build();
            LogDebug(string.Format("设备发送全局保护", dev.ToString()));
            SendPlusCmd(pkg);
        }

        /// <summary>
        /// Advances the command sequence after a global protection reply. Its allowed list is wider
        /// than the start handlers' and also includes continueCmd and upgradeModeMove. A failure is
        /// reported to the parent as failedSendStep.
        /// </summary>
        private void OnPlusRespSendGlobalPrt(System.Collections.Generic.List<byte> data)
        {
            BTSPLUS.PacketPlusResp pkg = new BTSPLUS.PacketPlusResp(0, null);
            pkg.ParseProto += BTSPLUS.TRespGlobalPrt.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送全局保护解包失败"));
                return;
            }

            // The reply text is logged only when the sub-flag marks the packet as a Response. The
            // command advance below runs regardless of the sub-flag.
            if (pkg.SubFlagg == BTSPLUS.PacketPlus.SubFlag.Response)
            {
                LogDebug(string.Format("发送全局保护回应:{0}", pkg.ResultStr));
            }

            List<CmdToSvr.CmdType> listAllow = new List<CmdToSvr.CmdType>()
            {
                CmdToSvr.CmdType.startConfirm,
                CmdToSvr.CmdType.setStep,
                CmdToSvr.CmdType.continueCmd,
                CmdToSvr.CmdType.upgradeModeMove,
            };

            CmdToSvr preCmd = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, listAllow, pkg.ResultEx);
            if (!ResultSuccess(pkg.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送全局保护回应:{2}", 
                    (DevType.type)pkg.DevType, 
                    pkg.DevID,
                    pkg.ResultStr));
                SendMsgToParent(pkg, NetEvent.type.failedSendStep, pkg.ResultEx,
                    GetStartChl(preCmd), GetStartStep(preCmd), GetStartParent(preCmd));
                return;
            }
        }

        #endregion

        #region Stop

        /// <summary>
        /// Stops the listed channels with one packet addressed to the device of the first channel,
        /// so the list is expected to hold channels of a single device. An empty list sends
        /// nothing.
        /// </summary>
        private void SendPlusStop(List<Channel> listChl)
        {
            if (listChl.Count <= 0)
            {
                return;
            }
            BTSPLUS.PacketPlus pkg = new BTSPLUS.PacketPlus(520,
                BTSPLUS.TPacketStop.DefaultInstance);
            BTSPLUS.TPacketStop.Builder b = ((BTSPLUS.TPacketStop)pkg.Proto).ToBuilder();
            pkg.DevType = (byte)listChl[0].DevType;
            pkg.DevID = listChl[0].DevID;

            string strStop = string.Empty;
            foreach (Channel ch in listChl)
            {
                b.ChNoList.Add((uint)ch.ChlID);
                // Builds a log string that ends with a trailing separator; for channels 3 and 5 it
                // gives "3、5、".
                strStop += ch.ChlID.ToString() + "、";
            }
            pkg.Proto = b.Build();
            LogHit(string.Format("设备{0}-{1}发送停止测试，通道:{2}", 
                listChl[0].DevType, 
                listChl[0].DevID,
                strStop));
            SendPlusCmd(pkg);
        }

        /// <summary>
        /// Acts only on Response sub-flags. When the device's last command is a CmdMovePlus, the
        /// stop reply advances the sequence with the single allowed type move and reports
        /// failedMove on failure. For any other last command the reply is only logged.
        /// </summary>
        private void OnPlusRespStop(System.Collections.Generic.List<byte> data)
        {
            BTSPLUS.PacketPlusResp pkg = new BTSPLUS.PacketPlusResp(0, null);
            pkg.ParseProto += BTSPLUS.TRespStop.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送停止测试解包失败"));
                return;
            }

            if (pkg.SubFlagg == BTSPLUS.PacketPlus.SubFlag.Response)
            {
                LogFile.LogHit(string.Format("停止测试回应:{0}", pkg.ResultStr));

                CmdToSvr cmd = GetLastCmd((DevType.type)pkg.DevType, pkg.DevID);
                if (cmd is CmdMovePlus)
                { 
                    SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, 
                        CmdToSvr.CmdType.move, pkg.ResultEx);
                    if (!ResultSuccess(pkg.ResultEx))
                    {
                        SendMsgToParent(pkg, NetEvent.type.failedMove);
                    }
                }
            }
        }

        #endregion

        #region Continue

        /// <summary>
        /// Resumes the listed channels but skips any channel with ForbidResume set. The log line is
        /// written before the count check, so it appears even when every channel was skipped. If no
        /// channel remains, nothing is sent.
        /// </summary>
        private void SendPlusContinue(List<Channel> listChl)
        {
            if (listChl.Count <= 0)
            {
                return;
            }
            BTSPLUS.PacketPlus pkg = new BTSPLUS.PacketPlus(521,
                BTSPLUS.TPacketResume.DefaultInstance);
            BTSPLUS.TPacketResume.Builder b = ((BTSPLUS.TPacketResume)pkg.Proto).ToBuilder();
            pkg.DevType = (byte)listChl[0].DevType;
            pkg.DevID = listChl[0].DevID;

            string strContinue = string.Empty;
            foreach (Channel ch in listChl)
            {
                if (!ch.ForbidResume)
                {
                    b.ChNoList.Add((uint)ch.ChlID);
                    strContinue += ch.ChlID.ToString() + "、";
                }
            }
            LogHit(string.Format("设备{0}-{1}发送接续测试，通道:{2}",
                listChl[0].DevType,
                listChl[0].DevID,
                strContinue));

            if (b.ChNoList.Count <= 0)
            { 
                LogHit("要接续的通道数量为0");
                return;
            }

            pkg.Proto = b.Build();
            SendPlusCmd(pkg);
        }

        /// <summary>
        /// Advances the sequence first, then handles the reply. For a successful Response it
        /// reports specialContinue, with the channel ID taken from whichever command type preCmd
        /// is; only upgradeModeMove also passes its ChlIndex, and the other types pass 0. Each cast
        /// matches the CmdType checked in its branch.
        /// </summary>
        private void OnPlusRespContinue(System.Collections.Generic.List<byte> data)
        {
            BTSPLUS.PacketPlusResp pkg = new BTSPLUS.PacketPlusResp(0, null);
            pkg.ParseProto += BTSPLUS.TRespResume.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送接续测试解包失败"));
                return;
            }

            List<CmdToSvr.CmdType> listAllow = new List<CmdToSvr.CmdType>()
            {
                CmdToSvr.CmdType.setStep,
                CmdToSvr.CmdType.move,
                CmdToSvr.CmdType.continueCmd,
                CmdToSvr.CmdType.upgradeModeMove,
            };

            CmdToSvr preCmd = SendNextCmd((DevType.type)pkg.DevType, pkg.DevID, listAllow, pkg.ResultEx);

            if (pkg.SubFlagg == BTSPLUS.PacketPlus.SubFlag.Response)
            {
                LogFile.LogHit(string.Format("接续测试回应:{0}", pkg.ResultStr));
                if (ResultSuccess(pkg.ResultEx) && preCmd != null)
                {
                    if (preCmd.CurrCmdType == CmdToSvr.CmdType.setStep)
                    {
                        SendMsgToParent(pkg, NetEvent.type.specialContinue, pkg.ResultEx,
                            (ulong)((CmdResetStep85)preCmd).ChlID, 0);
                    }
                    else if (preCmd.CurrCmdType == CmdToSvr.CmdType.move)
                    {
                        SendMsgToParent(pkg, NetEvent.type.specialContinue, pkg.ResultEx,
                            (ulong)((CmdMovePlus)preCmd).MoveToChl.ChlID, 0);
                    }
                    else if (preCmd.CurrCmdType == CmdToSvr.CmdType.continueCmd)
                    {
                        SendMsgToParent(pkg, NetEvent.type.specialContinue, pkg.ResultEx,
                            (ulong)((CmdHisContinue)preCmd).ChlID, 0);
                    }
                    else if (preCmd.CurrCmdType == CmdToSvr.CmdType.upgradeModeMove)
                    {
                        SendMsgToParent(pkg, NetEvent.type.specialContinue, pkg.ResultEx,
                            (ulong)((CmdUpgradeMovePlus)preCmd).MoveToChl.ChlID, ((CmdUpgradeMovePlus)preCmd).ChlIndex);
                    }
                }
            }

            // Failures are reported whatever the sub-flag, with an event specific to the command
            // type. When preCmd is null or of any other type, nothing is sent to the parent.
            if (!ResultSuccess(pkg.ResultEx))
            {
                if (preCmd != null && preCmd.CurrCmdType == CmdToSvr.CmdType.setStep)
                {
                    SendMsgToParent(pkg, NetEvent.type.failedResetStep);
                }
                else if (preCmd != null && preCmd.CurrCmdType == CmdToSvr.CmdType.move)
                {
                    SendMsgToParent(pkg, NetEvent.type.failedMove);
                }
                else if (preCmd != null && preCmd.CurrCmdType == CmdToSvr.CmdType.continueCmd)
                {
                    SendMsgToParent(pkg, NetEvent.type.failedHisContinue);
                }
                else if (preCmd != null && preCmd.CurrCmdType == CmdToSvr.CmdType.upgradeModeMove)
                {
                    SendMsgToParent(pkg, NetEvent.type.failedUpgradeMove, pkg.ResultEx,
                        (ulong)((CmdUpgradeMovePlus)preCmd).MoveToChl.ChlID, ((CmdUpgradeMovePlus)preCmd).ChlIndex);
                }
            }
        }

        #endregion

        #region Jump

        /// <summary>
        /// Jumps the listed channels to the given step numbers in one packet addressed to the first
        /// channel's device. Steps are logged joined by "_" with no trailing separator, so [2, 4,
        /// 7] gives "2_4_7". An empty step list still sends the packet with no step numbers.
        /// </summary>
        private void SendPlusJump(List<Channel> listChl, List<int> listSubStep)
        {
            if (listChl.Count <= 0)
            {
                return;
            }
            BTSPLUS.PacketPlus pkg = new BTSPLUS.PacketPlus(522,
                BTSPLUS.TPacketJump.DefaultInstance);
            BTSPLUS.TPacketJump.Builder b = ((BTSPLUS.TPacketJump)pkg.Proto).ToBuilder();
            pkg.DevType = (byte)listChl[0].DevType;
            pkg.DevID = listChl[0].DevID;

            string strJump = string.Empty;
            foreach (Channel ch in listChl)
            {
                b.ChNoList.Add((uint)ch.ChlID);
                strJump += ch.ChlID.ToString() + "、";
            }
            string strStepNo = string.Empty;
            for (int i = 0; i < listSubStep.Count; i++)
            {
                b.StepNoList.Add((uint)listSubStep[i]);
                if (i != 0)
                {
                    strStepNo += "_";
                }
                strStepNo += listSubStep[i].ToString();
            }
            
            pkg.Proto = b.Build();
            LogHit(string.Format("设备{0}-{1}发送跳转测试，通道:{2},跳转工步号:{3}", 
                listChl[0].DevType,
                listChl[0].DevID,
                strJump,
                strStepNo));
            SendPlusCmd(pkg);
        }

        /// <summary>
        /// Only logs the jump reply; it neither advances the command sequence nor notifies the
        /// parent.
        /// </summary>
        private void OnPlusRespJump(System.Collections.Generic.List<byte> data)
        {
            BTSPLUS.PacketPlusResp pkg = new BTSPLUS.PacketPlusResp(0, null);
            pkg.ParseProto += BTSPLUS.TRespJump.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送跳转测试解包失败"));
                return;
            }

            if (pkg.SubFlagg == BTSPLUS.PacketPlus.SubFlag.Response)
            {
                LogFile.LogHit(string.Format("跳转测试回应:{0}", pkg.ResultStr));
            }
        }

        #endregion

        #region Clear

        /// <summary>
        /// Clears flags on the listed channels, following the same single-device,
        /// empty-list-returns pattern as SendPlusStop.
        /// </summary>
        private void SendPlusClear(List<Channel> listChl)
        {
            if (listChl.Count <= 0)
            {
                return;
            }
            BTSPLUS.PacketPlus pkg = new BTSPLUS.PacketPlus(523,
                BTSPLUS.TPacketClear.DefaultInstance);
            BTSPLUS.TPacketClear.Builder b = ((BTSPLUS.TPacketClear)pkg.Proto).ToBuilder();
            pkg.DevType = (byte)listChl[0].DevType;
            pkg.DevID = listChl[0].DevID;

            string strClear = string.Empty;
            foreach (Channel ch in listChl)
            {
                b.ChNoList.Add((uint)ch.ChlID);
                strClear += ch.ChlID.ToString() + "、";
            }
            pkg.Proto = b.Build();
            LogHit(string.Format("设备{0}-{1}发送清除标记，通道:{2}", 
                listChl[0].DevType,
                listChl[0].DevID,
                strClear));
            SendPlusCmd(pkg);
        }

        /// <summary>
        /// Like the jump handler, this only logs Response replies and leaves the command sequence
        /// untouched.
        /// </summary>
        private void OnPlusRespClear(System.Collections.Generic.List<byte> data)
        {
            BTSPLUS.PacketPlusResp pkg = new BTSPLUS.PacketPlusResp(0, null);
            pkg.ParseProto += BTSPLUS.TRespClear.ParseFrom;
            if (pkg.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送清除标记回应解包失败"));
                return;
            }

            if (pkg.SubFlagg == BTSPLUS.PacketPlus.SubFlag.Response)
            {
                LogFile.LogHit(string.Format("清除标记回应:{0}", pkg.ResultStr));
            }
        }

        #endregion

        #region Other
        /// <summary>
        /// Does not send anything directly. It fills a CmdGetVersionInfoPlus with the device, the
        /// channel, the test ID and the parent object, and stores it through SaveCmd under that
        /// device for later dispatch.
        /// </summary>
        private void SendGetVersionInfoPlus(Common.DevType.type devType,
            ushort sDevID,
            byte btUnitID,
            int nChlID,
            uint nTestID,
            Object objParent)
        {
            CmdGetVersionInfoPlus cmd = new CmdGetVersionInfoPlus(this);
            cmd.DeviceType = devType;
            cmd.DevID = sDevID;
            cmd.Parent = objParent;

            // Cmd is an immutable message, so the channel and test ID are set on a builder and the
            // rebuilt message is written back to cmd.Cmd.
            BTSPLUS.TPacketGetVersionInfo.Builder b = cmd.Cmd.ToBuilder();
            b.ChlID = (uint)nChlID;
            b.TestID = nTestID;
            cmd.Cmd = b.Build();
            LogDebug(string.Format("发送获取版本信息命令，{0}-{1}-{2}-{3}", devType, sDevID, nChlID, nTestID));
            SaveCmd(devType, sDevID, cmd);
        }
        #endregion
    }
}
