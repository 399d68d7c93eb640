/*
 * Reads a fixture's state from its PLC into a ProgressCnd snapshot, records the fixture's stage
 * changes, and decides whether enough time has passed for the next stage change. GetProgressCnd
 * turns the one-based fixture ID into a device ID and a slot index. It then picks one reader
 * branch by the configured start mode and copies that layout's flags into the snapshot: closed,
 * open, has material, request, pressure and flow type. SaveProgress persists and applies a new
 * stage, resets the error count and calls RefreshBeginTime, clears per-stage window state, and
 * raises FixStatusChanged. JudgeTimeToChangeLineStatus measures the seconds since
 * fix.GetBeginTime() against a floored minimum interval and reports whether a stage change may
 * happen now.
 */
using Common;
using static Common.Device;
using Common.Resource;
using Interface.LeakRate;
using System;
using System.Linq;
using ZwjList;
using static Common.SystemSet;
using PlcStatus = Common.Device.PlcStatus;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 获取上次对应的阶段
        /// </summary>
        /// <param name="status"></param>
        /// <param name="sFirstDevID"></param>
        /// <returns></returns>
        public ProgressCnd GetProgressCnd(FixtureStatus status, UInt16 sFirstDevID)
        {
            // FixtureID is one-based and iFixIndex is zero-based. For example, FixtureID 7 gives
            // iFixIndex 6, and with FixCountEachPlc 4, index becomes 6 % 4 = 2, the slot inside
            // one PLC.
            var iFixIndex = status.FixtureID - 1;
            // Only some branches use index as the slot within a PLC. Several branches overwrite it
            // with a slot within a device (modulo FixCountEachDev) or with 0 before they read.
            var index = iFixIndex % _config.FixCountEachPlc;
            // The helper receives the fixture number back in one-based form (iFixIndex + 1)
            // together with the first device ID.
            UInt16 sDevID = GetZwjDevID(iFixIndex + 1, sFirstDevID);

            // In this mode the computed device ID is replaced: fixture 1 always reads device 1 and
            // every other fixture reads device 2.
            if (_sysConfig.sysSet.StartModee == StartMode.FinalTestChiXinFengMo)
            {
                if (status.FixtureID == 1) sDevID = 1;
                else sDevID = 2;
            }

            // If no device with this type and ID is registered, the caller gets null instead of a
            // snapshot, so callers must handle a null result.
            var dev = _client.LookForDev(DeviceType, sDevID);
            if (dev == null)
            {
                return null;
            }
            // Each branch fills only the fields its PLC layout supplies. Any field a branch does
            // not set keeps the value the new object starts with.
            var ret = new ProgressCnd();

            if (SystemSet.Is10PPM(StartModee))
            {
                // The slot here is counted within a device, not within a PLC. For example,
                // iFixIndex 6 with FixCountEachDev 4 gives slot 2.
                int iInDevIndex = iFixIndex % this._config.FixCountEachDev;
                // If the hot-status list has no entry for this slot, a tip is logged and null is
                // returned rather than indexing past the list.
                if (iInDevIndex >= dev.Plc10PPMStatus.ListHotStatus.Count)
                {
                    SendTip(status.FixtureID, Log.Leaver.PLCStatusi, Common.Resource.Resource.MakeProgress0Send10);
                    return null;
                }
                // The single status word for this slot is decoded bit by bit through GetPlcStatus,
                // one call for each flag type.
                int index10 = (int)dev.Plc10PPMStatus.ListHotStatus[iInDevIndex];
                ret.bClose = Device.Plc10PPM.GetPlcStatus(index10, Device.Plc10PPM.type.close);
                ret.bHaveMaterial = Device.Plc10PPM.GetPlcStatus(index10, Device.Plc10PPM.type.haveMaterial);
                ret.bReq = Device.Plc10PPM.GetPlcStatus(index10, Device.Plc10PPM.type.req);
                ret.bMov2 = Device.Plc10PPM.GetPlcStatus(index10, Device.Plc10PPM.type.senddone);
                ret.bFinish = Device.Plc10PPM.GetPlcStatus(index10, Device.Plc10PPM.type.Request_Logout_Table_pos);

                ret.bLocatType = Device.Plc10PPM.GetPlcStatus(index10, Device.Plc10PPM.type.locattype);
                // The test pressure for this fixture is converted to its display value in unit A.
                ret.dPressure = SystemUnit.ToDisplayValue(Get10PPMTestPress(status.FixtureID), Unit.UnitIndex.A);

                // This layout has no separate open bit, so open is simply the inverse of the close
                // bit.
                ret.bOpen = !Device.Plc10PPM.GetPlcStatus(index10, Device.Plc10PPM.type.close);

                if (SystemSet.IsForm(StartModee))
                {
                    ret.FlowType = FORM_TYPE.FORM;
                }
                else
                {
                    ret.FlowType = FORM_TYPE.CAP;
                }
            }
            else if ((StartModee == StartMode._3) || (StartModee == StartMode._4) || (StartModee == StartMode._28))
            {
                // These modes index the status by the global zero-based fixture index (FixtureID -
                // 1), not by the per-PLC slot.
                ret.bClose = dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.close, status.FixtureID - 1);
                ret.bHaveMaterial = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.haveMaterial, status.FixtureID - 1);
                ret.bReq = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.req, status.FixtureID - 1);
                ret.bMov2 = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.movDone, status.FixtureID - 1);
                ret.FlowType = FORM_TYPE.FORM;

                // The raw pressure is divided by 1000 before it is converted to its display value.
                ret.dPressure = SystemUnit.ToDisplayValue(GetPress6_1(status.FixtureID) / 1000, Unit.UnitIndex.A);

                ret.bOpen = !dev.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.close, status.FixtureID - 1);
            }
            else if ((StartModee == StartMode._26)
                || (StartModee == StartMode._25)
                || (StartModee == StartMode._71)
                || (StartModee == StartMode._72)
                || (StartModee == StartMode._88)
                || (StartModee == StartMode._90)
                || (StartModee == StartMode._91)
                || (StartModee == StartMode._92)
                || SystemSet.IsTJ_Space(StartModee)
                || (StartModee == StartMode._95)
                || (StartModee == StartMode._99)
                || (StartModee == StartMode._100))
            {
                // The tray index comes from a dedicated helper. Unlike the 10PPM and M2 branches,
                // an out-of-range index returns null without logging a tip.
                int iIndex = this.Get3PTTrayIndexInDev(status.FixtureID, sDevID);
                if (iIndex >= dev.Plc3PT.ListStatus.Count)
                {
                    return null;
                }
                // Every mode in this inner list, outside the client debug setting, requires both
                // the cover/in-place pair 3 and pair 4 to agree. The outer-only modes _25 and _26
                // use pair 3 plus the lift sensors instead.
                if ((StartModee == StartMode._71)
                 || (StartModee == StartMode._72)
                 || (StartModee == StartMode._88)
                 || (StartModee == StartMode._90)
                 || (StartModee == StartMode._91)
                 || (StartModee == StartMode._92)
                 || SystemSet.IsTJ_Space(StartModee)
                 || (StartModee == StartMode._95)
                 || (StartModee == StartMode._99)
                 || (StartModee == StartMode._100))

                {
                    // With BTS client debug on, only pair 3 is checked, so a tray can count as
                    // loaded without pair 4 sensors.
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        ret.bHaveMaterial = dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posCover3) && dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posInPlace3);
                        // bNoMaterial is not the inverse of bHaveMaterial: it needs every sensor
                        // off. A mixed reading, such as cover on and in-place off, leaves both
                        // flags false.
                        ret.bNoMaterial = !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posCover3) && !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posInPlace3);
                    }
                    else
                    {
                        ret.bHaveMaterial = dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posCover3) && dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posInPlace3) && dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posCover4) && dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posInPlace4);
                        ret.bNoMaterial = !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posCover3) && !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posInPlace3) && !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posCover4) && !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posInPlace4);
                    }

                }
                else
                {
                    ret.bHaveMaterial = dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posCover3) && dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posInPlace3);
                    ret.bNoMaterial = !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posCover3) && !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posInPlace3);
                    // bInplace needs both lift sensors on and bNoInplace needs both off. A mixed
                    // reading leaves both false, the same way the material flags behave.
                    ret.bInplace = dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.LiftPosInPlace1) && dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.LiftPosInPlace2);
                    ret.bNoInplace = !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.LiftPosInPlace1) && !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.LiftPosInPlace2);
                }


                // Open means clamp1 off with clamp2 on, and closed means the reverse. If both
                // clamps read the same, bOpen and bClose are both false.
                if (!dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posClamp1) && dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posClamp2))
                {
                    ret.bOpen = true;
                }
                else
                {
                    ret.bOpen = false;
                }
                if (dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posClamp1) && !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posClamp2))
                {
                    ret.bClose = true;
                }
                else
                {
                    ret.bClose = false;
                }
                // The door instruction comes from a device-wide general status, so every tray on
                // the device gets the same value.
                ret.nDoorInstruction = dev.Plc3PT.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.Remote) ? 1 : 0; // 门指令
                // nSmoke is 0 only when both smoke alarm bits are clear. Either alarm alone gives
                // 1.
                ret.nSmoke = !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posSmokeDetectorAlarm1) && !dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posSmokeDetectorAlarm2) ? 0 : 1; // 检烟仪是否报警
                // The fire-door and solenoid bits are inverted: a clear bit is reported as closed.
                ret.bFireDoorClose = dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posFireDoor) ? false : true; // 防火门是否关闭
                ret.bSolenoidClose = dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.posSolenoid) ? false : true; // 电磁阀是否关闭
                ret.bAuto = dev.Plc3PT.ListStatus[iIndex].Enable(PlcLY3PTItem.type.auto); // 自动状态
                // bReq is forced true in these modes, whatever any PLC bit says.
                ret.bReq = true;    // 有料时，肯定能检测条码
            }
            else if (StartModee == StartMode._17 || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
            {
                int iInDevIndex = iFixIndex % this._config.FixCountEachDev;
                // This layout supports at most four slots per device. Slot 4 or higher logs a tip
                // and returns null.
                if (iInDevIndex >= 4)
                {
                    SendTip(status.FixtureID, Log.Leaver.PLCStatusi, "未获取到PLC状态");
                    return null;
                }

                // The per-layer status types are numbered consecutively, so adding the slot to the
                // first layer's value selects that layer. For example, slot 2 reads LayerTrayIn +
                // 2.
                ret.bHaveMaterial = dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)(Device.PlcStatus24Ch.StatusType.LayerTrayIn) + iInDevIndex)); // 是否有料
                // Open means lift position-in on with lift in-place off, and closed means the
                // reverse. Both-on or both-off leaves both flags false.
                if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)(Device.PlcStatus24Ch.StatusType.LayerLiftPositionIn) + iInDevIndex))
                    && !dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)(Device.PlcStatus24Ch.StatusType.LayerLiftInPlace) + iInDevIndex))
                    )
                {
                    ret.bOpen = true;
                }
                else
                {
                    ret.bOpen = false;
                }
                if (!dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)(Device.PlcStatus24Ch.StatusType.LayerLiftPositionIn) + iInDevIndex))
                    && dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)(Device.PlcStatus24Ch.StatusType.LayerLiftInPlace) + iInDevIndex))
                    )
                {
                    ret.bClose = true;
                }
                else
                {
                    ret.bClose = false;
                }
                // The door instruction uses one shared status bit, not a per-layer one.
                ret.nDoorInstruction = dev.PlcStatusN2.GetStatus(PlcStatus24Ch.StatusType.DoorMutiRemoteCtr2) ? 1 : 0; // 门指令
                // The smoke status is also indexed per layer: SmokeDetectorIn plus the slot.
                ret.nSmoke = dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)((int)(Device.PlcStatus24Ch.StatusType.SmokeDetectorIn) + iInDevIndex)) ? 1 : 0; // 检烟仪是否报警
            }
            else if (SystemSet.IsM2(StartModee) || (StartModee == StartMode._29 || SystemSet.IsFTW(StartModee) || SystemSet.IsWX(StartModee) || (StartModee == StartMode._43)
                || (StartModee == StartMode._42) || (StartModee == StartMode._54) || (StartModee == StartMode._69) 
                || (StartModee == StartMode._70) || (StartModee == StartMode._76) || (StartModee == StartMode._74) 
                || (StartModee == StartMode._80) || (StartModee == StartMode._101)))
            {
                int iInDevIndex = iFixIndex % this._config.FixCountEachDev;
                // The slot is counted within the device. If the M2 hot-status list is too short, a
                // tip is logged and null is returned.
                if (iInDevIndex >= dev.PlcM2AUStatus.ListHotStatus.Count)
                {
                    SendTip(status.FixtureID, Log.Leaver.PLCStatusi, "未获取到PLC状态");
                    return null;
                }
                int index3 = (int)dev.PlcM2AUStatus.ListHotStatus[iInDevIndex];

                // Closed is assumed true here. Only the FTW modes and the _42/WX/_54/_80 modes
                // below replace it.
                ret.bClose = true;
                if (StartModee == StartMode._29)
                {
                    // Mode _29 always reports material present and does not read the PLC bit.
                    ret.bHaveMaterial = true;
                }
                else
                {
                    ret.bHaveMaterial = Device.PlcM2AU.GetPlcStatus(index3, Device.PlcM2AU.type.m2haveMaterial);
                }
                ret.bReq = Device.PlcM2AU.GetPlcStatus(index3, Device.PlcM2AU.type.m2req);
                // Modes _14, _74 and _31 run the FORM flow. Every other mode reaching this branch
                // runs CAP.
                if (StartModee == StartMode._14 || (StartModee == StartMode._74) || (StartModee == StartMode._31))
                {
                    ret.FlowType = FORM_TYPE.FORM;
                }
                else
                {
                    ret.FlowType = FORM_TYPE.CAP;
                }
                if (SystemSet.IsFTW(StartModee))
                {
                    // FTW modes read an actual close bit and take pressure from the FTW pressure
                    // helper.
                    ret.bClose = Device.PlcM2AU.GetPlcStatus(index3, Device.PlcM2AU.type.m2close1);
                    ret.dPressure = SystemUnit.ToDisplayValue(this.GetFtwPress(status.FixtureID), Unit.UnitIndex.A);
                }
                else if (StartModee == StartMode._42 || SystemSet.IsWX(StartModee) || StartModee == StartMode._54 || StartModee == StartMode._80)
                {
                    // In these modes, closed simply mirrors has-material.
                    if (ret.bHaveMaterial)
                    {
                        ret.bClose = true;
                    }
                    else
                    {
                        ret.bClose = false;
                    }
                    // Only WX modes also read the auto-mode bit from the same status word.
                    if (SystemSet.IsWX(StartModee))
                    {
                        ret.bAuto = Device.PlcM2AU.GetPlcStatus(index3, Device.PlcM2AU.type.m2Auto);
                    }
                }
                if (StartModee == StartMode._101)
                {
                    // For mode _101, the battery location value for this slot is stored as
                    // FixTestCount. A value of exactly 3 marks the last row.
                    ret.FixTestCount = (int)dev.PlcM2AUStatus.listBatteryLoc[iInDevIndex];
                    if (dev.PlcM2AUStatus.listBatteryLoc[iInDevIndex] == 3)
                    {
                        ret.bLastRow = true;
                    }
                    else
                    {
                        ret.bLastRow = false;
                    }
                }
            }
            else if (StartModee == StartMode._18 || StartModee == StartMode._24)
            {
                // These modes use the per-PLC slot index and take the flow type from the fixture's
                // own FormOrCap value.
                ret.bClose = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.close, index);
                ret.bHaveMaterial = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.haveMaterial, index);
                ret.bReq = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.req, index);

                ret.dPressure = SystemUnit.ToDisplayValue(GetPress6_1(status.FixtureID) / 1000, Unit.UnitIndex.A);

                ret.FlowType = (FORM_TYPE)status.FormOrCap;
            }
            else if (StartModee == StartMode._20)
            {
                ret.bClose = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.close, index);
                ret.bHaveMaterial = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.haveMaterial, index);
                ret.bReq = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.req, index);

                // Mode _20 gets its pressure from the Tsc132 helper, which is not divided by 1000
                // like the GetPress6_1 branches.
                ret.dPressure = SystemUnit.ToDisplayValue(GetTsc132TestPress(status.FixtureID), Unit.UnitIndex.A);

                ret.FlowType = FORM_TYPE.FORM;
            }
            else if (StartModee == StartMode._19)
            {
                // Mode _19 reads the TSC status by the slot within the device.
                int iInStatusDevIndex = (status.FixtureID - 1) % this._config.FixCountEachDev;
                ret.bClose = dev.PlcTSC432.GetPlcStatus(Device.PlcTSC42Status.type.close, iInStatusDevIndex);
                ret.bHaveMaterial = dev.PlcTSC432.GetPlcStatus(Device.PlcTSC42Status.type.haveMaterial, iInStatusDevIndex);
                ret.bReq = dev.PlcTSC432.GetPlcStatus(Device.PlcTSC42Status.type.req, iInStatusDevIndex);

                ret.dPressure = SystemUnit.ToDisplayValue(GetPress6_1(status.FixtureID) / 1000, Unit.UnitIndex.A);

                ret.FlowType = FORM_TYPE.CAP;
            }
            else if (StartModee == StartMode._48)
            {
                // These JN layouts always read the first list entry, whatever the fixture. An
                // empty list returns null.
                if (dev.PlcJN.ListStatus.Count < 1)
                {
                    return null;
                }
                ret.bReq = dev.PlcJN.ListStatus[0].Enable(Device.JNDcrItem.type.ReqTest);
                // The JN status also reports the current test channel position, and it is passed
                // on as codeLocation.
                ret.codeLocation = dev.PlcJN.ListStatus[0].CurrTestChlPosition;
                // Any nonzero tray status type counts as material present.
                if (dev.PlcJN.ListStatus[0].nTrayStatuType == 0)
                {
                    ret.bHaveMaterial = false;
                }
                else
                {
                    ret.bHaveMaterial = true;
                }
            }
            else if (StartModee == StartMode.FinalTestChiXinFengMo)
            {
                // Same JN reading as mode _48 but without the code location. The device was chosen
                // by the fixture-1/device-1 override near the top of the method.
                if (dev.PlcJN.ListStatus.Count < 1)
                {
                    return null;
                }
                ret.bReq = dev.PlcJN.ListStatus[0].Enable(Device.JNDcrItem.type.ReqTest);

                if (dev.PlcJN.ListStatus[0].nTrayStatuType == 0)
                {
                    ret.bHaveMaterial = false;
                }
                else
                {
                    ret.bHaveMaterial = true;
                }
            }
            else if (StartModee == StartMode._61 || StartModee == StartMode._68 || StartModee == StartMode._2 || StartModee == StartMode._6 || (StartModee == StartMode._97) || (StartModee == StartMode._102))
            {
                // Mode _6 switches to the slot within the device. The other modes in this group
                // keep the per-PLC slot.
                if (StartModee == StartMode._6)
                {
                    index = iFixIndex % this._config.FixCountEachDev;
                }
                ret.bClose = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.close, index);
                ret.bHaveMaterial = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.haveMaterial, index);
                ret.bReq = dev.PlcStatuss.GetPlcStatus(PlcStatus.type.req, index);

                ret.dPressure = SystemUnit.ToDisplayValue(GetPress6_1(status.FixtureID) / 1000, Unit.UnitIndex.A);
                // When flow types are fixed in configuration, the per-fixture map keyed by
                // FixtureID decides it. Otherwise the PLC's IC/AG bit does: set means CAP, clear
                // means FORM.
                if (_config.IsFixFormOrCap)
                {
                    ret.FlowType = _config.DicFixFormOrCap[status.FixtureID];
                }
                else
                {
                    ret.FlowType = dev.PlcStatuss.GetIcOrAg(index) ? FORM_TYPE.CAP : FORM_TYPE.FORM;
                }

                // bReq1 is read by the global zero-based fixture index, while the other flags in
                // this branch use the slot index.
                ret.bReq1 = dev.PlcStatuss.GetReq1(status.FixtureID - 1);
                ret.bCheckStart = dev.PlcStatuss.GetCheckStart(index);
            }
            else if (StartModee == StartMode._60 || StartModee == StartMode._73 || StartModee == StartMode._77 || StartModee == StartMode._89)
            {
                // These modes read nothing from the PLC: the fixture always reports closed,
                // loaded, requesting and on the CAP flow.
                ret.bClose = true;
                ret.FlowType = FORM_TYPE.CAP;
                ret.bHaveMaterial = true;
                ret.bReq = true;
            }
            else if (StartModee == StartMode._7 || StartModee == StartMode._78 || StartModee == StartMode._84)
            {
                // Modes _78 and _84 always read slot 0. Mode _7 keeps the per-PLC slot.
                if (StartModee == StartMode._78 || StartModee == StartMode._84)
                {
                    index = 0;
                }
                ret.bClose = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.close, index);
                ret.bHaveMaterial = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.haveMaterial, index);
                ret.bReq = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.req, index);

                // Pressure is read from the first pressure entry (0) for the chosen slot.
                ret.dPressure = SystemUnit.ToDisplayValue(dev.PlcMiniCellStatus.GetPressure(0, index), Unit.UnitIndex.A);

                ret.bPretest = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.pretest, index);

                // The NO_IC_AG_LCD bit selects the flow: set means CAP, clear means FORM. The
                // other mini-cell branches use the same rule.
                if (dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.NO_IC_AG_LCD, index))
                {
                    ret.FlowType = FORM_TYPE.CAP;
                }
                else
                {
                    ret.FlowType = FORM_TYPE.FORM;
                }
            }
            else if (StartModee == StartMode._65)
            {
                // Mode _65 uses the slot within the device, and its flow type always comes from
                // the per-fixture configuration map.
                index = (status.FixtureID - 1) % this._config.FixCountEachDev;
                ret.bClose = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.close, index);
                ret.bHaveMaterial = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.haveMaterial, index);
                ret.bReq = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.req, index);

                ret.dPressure = SystemUnit.ToDisplayValue(dev.PlcMiniCellStatus.GetPressure(0, index), Unit.UnitIndex.A);

                ret.FlowType = _config.DicFixFormOrCap[status.FixtureID];
            }
            else if (StartModee == StartMode.PTGY)
            {
                // PTGY reads the fixture's own DicPlcStatus dictionary, not the device. Every flag
                // starts false so that a missing key reads as off.
                ret.bHaveMaterial = false;
                ret.bReq = false;
                ret.bScanCodeReq = false;
                ret.bLastRow = false;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.p115) &&
                    status.DicPlcStatus[Common.PlcStatus.type.p115] != 0)
                    ret.bHaveMaterial = true;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.p9) &&
                    status.DicPlcStatus[Common.PlcStatus.type.p9] != 0)
                    ret.bReq = true;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.p185) &&
                    status.DicPlcStatus[Common.PlcStatus.type.p185] != 0)
                    ret.bScanCodeReq = true;
                // Material, request and scan-code request are true for any nonzero value. The
                // last-row flag needs exactly 1.
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.p21) && status.DicPlcStatus[Common.PlcStatus.type.p21] == 1)
                    ret.bLastRow = true;
            }
            else if (StartModee == StartMode.PTTJDT)
            {
                // PTTJDT always reads slot 0, and closed mirrors has-material.
                index = 0;
                ret.bHaveMaterial = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.haveMaterial, index);
                ret.bReq = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.req, index);
                ret.dPressure = SystemUnit.ToDisplayValue(dev.PlcMiniCellStatus.GetPressure(0, index), Unit.UnitIndex.A);

                if (ret.bHaveMaterial)
                {
                    ret.bClose = true;
                }
                else
                {
                    ret.bClose = false;
                }
                if (dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.NO_IC_AG_LCD, index))
                {
                    ret.FlowType = FORM_TYPE.CAP;
                }
                else
                {
                    ret.FlowType = FORM_TYPE.FORM;
                }
            }
            else if (StartModee == StartMode.KLSN || StartModee == StartMode.KLCM || StartModee == StartMode.KLCMZ)
            {
                ret.bFixGetResult = false;
                // The offset inside the device subtracts the fixtures of earlier devices. For
                // example, FixCountEachDev 4, DevID 2 and iFixIndex 5 give 5 - 4 = 1.
                int iInPlcNo = iFixIndex - this._config.FixCountEachDev * (((ChlBase)dev).DevID - 1);
                // The modes tested here are the same three that enter this branch, so the offset
                // is always replaced by 0 and each fixture reads slot 0 of its own device.
                if (StartModee == StartMode.KLSN || StartModee == StartMode.KLCM || StartModee == StartMode.KLCMZ)
                {
                    iInPlcNo = 0; //夹具与PLC地址为1:1
                }
                // The device ID for these MTW reads comes from casting the device to ChlBase.
                ret.bClose = dev.PlcStatusMTWs.GetPlcStatus(PlcStatusMTW.type.close, ((ChlBase)dev).DevID, iInPlcNo);
                ret.bHaveMaterial = dev.PlcStatusMTWs.GetPlcStatus(PlcStatusMTW.type.haveMaterial, ((ChlBase)dev).DevID, iInPlcNo);
                ret.bReq = dev.PlcStatusMTWs.GetPlcStatus(PlcStatusMTW.type.req, ((ChlBase)dev).DevID, iInPlcNo);
                ret.dPressure = SystemUnit.ToDisplayValue(dev.PlcStatusMTWs.GetPressure(PlcStatusMTW.type.MeasurementPressure, ((ChlBase)dev).DevID, iInPlcNo), Unit.UnitIndex.A);
                ret.bPretest = dev.PlcStatusMTWs.GetPlcStatus(PlcStatusMTW.type.pretest, ((ChlBase)dev).DevID, iInPlcNo);
                ret.FlowType = (FORM_TYPE)status.FormOrCap;
                ret.bCheckStart = dev.PlcStatusMTWs.GetPlcStatus(PlcStatusMTW.type.checkStart, ((ChlBase)dev).DevID, iInPlcNo);

                if (StartModee == StartMode.KLSN || StartModee == StartMode.KLCMZ)
                {
                    // A result status equal to 3 marks the fixture's result as available. This
                    // read is keyed by sDevID rather than the cast DevID.
                    if (dev.PlcStatusMTWs.GetStatus(PlcStatusMTW.type.result, sDevID, iInPlcNo) == 3)
                    {
                        ret.bFixGetResult = true;
                    }
                }
                if (StartModee == StartMode.KLCMZ)
                {
                    // For KLCMZ, the check-start flag read above is replaced by whether the raw
                    // check-start status equals exactly 1.
                    if (dev.PlcStatusMTWs.GetStatus(PlcStatusMTW.type.checkStart, sDevID, iInPlcNo) == 1)
                    {
                        ret.bCheckStart = true;
                    }
                    else
                    {
                        ret.bCheckStart = false;
                    }
                }
            }
            else if (StartModee == StartMode.PtFtw)
            {
                // PtFtw also reads the fixture's DicPlcStatus. Missing or zero entries leave
                // material and request false, and closed mirrors has-material.
                ret.bHaveMaterial = false;
                ret.bReq = false;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.p7) &&
                    status.DicPlcStatus[Common.PlcStatus.type.p7] != 0)
                    ret.bHaveMaterial = true;
                if (status.DicPlcStatus.ContainsKey(Common.PlcStatus.type.p9) &&
                    status.DicPlcStatus[Common.PlcStatus.type.p9] != 0)
                    ret.bReq = true;

                ret.bClose = ret.bHaveMaterial;

            }
            else if (StartModee != StartMode.PTSC01)
            {
                // This is the fallback mini-cell reader for every start mode not matched above.
                // PTSC01 is excluded and gets a snapshot with no fields set.
                ret.bClose = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.close, index);
                ret.bHaveMaterial = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.haveMaterial, index);
                ret.bReq = dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.req, index);

                ret.dPressure = SystemUnit.ToDisplayValue(dev.PlcMiniCellStatus.GetPressure(0, index), Unit.UnitIndex.A);
                if (dev.PlcMiniCellStatus.GetPlcStatus(PlcMiniCell.type.NO_IC_AG_LCD, index))
                {
                    ret.FlowType = FORM_TYPE.CAP;
                }
                else
                {
                    ret.FlowType = FORM_TYPE.FORM;
                }
            }

            return ret;
        }


        /// <summary>
        /// 保存夹具状态
        /// </summary>
        /// <param name="status"></param>
        /// <param name="newProgress"></param>
        /// <param name="bClearErr"></param>
        public void SaveProgress(FixtureStatus status, FixtureStatus.Progress newProgress,
            Boolean bClearErr)
        {
            try
            {
                // The stage is persisted under the key Process plus the fixture ID (fixture 3
                // writes Process3) as its numeric value, before the in-memory stage changes.
                WriteIni(string.Format("Process{0}", status.FixtureID), ((int)newProgress).ToString());
                // This tip logs the old and new stage, so it must run before status.Progres is
                // overwritten below.
                SendTip(status.FixtureID, Log.Leaver.Info, string.Format(Resource2.AutoLine2Send1,
                    FixtureStatus.Text(status.Progres), FixtureStatus.Text(newProgress)));

                // Moving to Free from any stage other than TestFinish or Free is logged as an
                // abnormal switch.
                if (status.Progres != FixtureStatus.Progress.TestFinish
                    && status.Progres != FixtureStatus.Progress.Free
                    && newProgress == FixtureStatus.Progress.Free)
                {
                    LogFile.LogHit("非正常状态切换到空闲状态");
                }

                // If an exception is thrown after this point, the ini write and this assignment
                // stay in place, because the catch only logs.
                status.Progres = newProgress;
                // With bClearErr set, the error text is cleared and actions are allowed again. The
                // error count and begin time are reset either way.
                if (bClearErr)
                {
                    status.Errorr = string.Empty;
                    status.AllowAction = true;
                }
                status.FixErrorCount = 0;
                // Refreshing the begin time starts the interval that JudgeTimeToChangeLineStatus
                // measures through GetBeginTime.
                status.RefreshBeginTime();
                // Entering any running stage, including DCR, SOC and pretest, also stamps the
                // running start time.
                if (newProgress == FixtureStatus.Progress.Running
                    || newProgress == FixtureStatus.Progress.RunningDCR
                    || newProgress == FixtureStatus.Progress.RunningSOC
                    || newProgress == FixtureStatus.Progress.PretestRuning)
                {
                    status.BeginRunningStatusTime = DateTime.Now;
                }
                // If this fixture holds the calibration and the new stage is neither WaitCali nor
                // Caliing, the calibration is released by setting the fixture ID to -1.
                if (caliPipe != null && status.FixtureID == caliPipe.CaliingFixId
                    && newProgress != FixtureStatus.Progress.WaitCali
                    && newProgress != FixtureStatus.Progress.Caliing)
                {

                    LogFile.LogHit("取消当前校准状态");
                    caliPipe.CaliingFixId = -1;
                }
                // Entering BlockUp, LeakRate or NegaPressCali resets that window's sub-progress,
                // so each entry starts from the beginning.
                if (newProgress == FixtureStatus.Progress.BlockUp)
                {
                    status.BlockUpWnd.errCode = string.Empty;
                    status.BlockUpWnd.currProgress = LeakRateProgress.Progress.Ready;
                }
                if (newProgress == FixtureStatus.Progress.LeakRate)
                {
                    status.LeakRateWnd.errCode = string.Empty;
                    status.LeakRateWnd.currProgress = LeakRateProgress.Progress.Ready;
                }
                if (newProgress == FixtureStatus.Progress.NegaPressCali)
                {
                    status.NegaPressCaliWnd.currentState = NegaPressCali.STEP_NO.Undefined;
                }

                // Identification history is kept only for the export and result stages. Every
                // other new stage clears it.
                if (newProgress != FixtureStatus.Progress.Export
                  && newProgress != FixtureStatus.Progress.AnalyticThrow
                    && newProgress != FixtureStatus.Progress.GetResult
                    && newProgress != FixtureStatus.Progress.SendResult
                    && newProgress != FixtureStatus.Progress.TestFinish
                    )
                {
                    ClearHistoryIdentification(status);
                }
                // The window's fixture grid shows the new stage.
                if (FixStatusChanged != null)
                {
                    // Subscribers receive this object as the sender and an empty EventArgs. The
                    // null check skips raising the event when nobody is subscribed.
                    FixStatusChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 判断距离上次状态切换时间是否达到需要状态的切换时间间隔
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="bPrint"></param>
        /// <returns></returns>
        public Boolean JudgeTimeToChangeLineStatus(FixtureStatus fix, Boolean bPrint = false)
        {
            try
            {
                int nMinTimeDiff = 0;
                // If the configured interval is not a valid integer, TryParse leaves 0 and the
                // floor below applies.
                Int32.TryParse(_config.LineStatusChangeInterval, out nMinTimeDiff);
                // DCR modes wait at least 3 seconds and all other modes at least 5. For example,
                // "2" becomes 3 in DCR, "10" stays 10, and an unparsable value becomes 5 outside
                // DCR.
                if (SystemSet.IsDCR(StartModee))
                {
                    nMinTimeDiff = nMinTimeDiff > 3 ? nMinTimeDiff : 3;  // 最少间隔3秒
                }
                else
                {
                    nMinTimeDiff = nMinTimeDiff > 5 ? nMinTimeDiff : 5;  // 最少间隔5秒
                }

                // Elapsed whole seconds since the begin time, truncated. For example, 4.9 seconds
                // counts as 4.
                int nTimeDiff = (int)(DateTime.Now - fix.GetBeginTime()).TotalSeconds;
                if (nTimeDiff < nMinTimeDiff)
                {
                    // When bPrint is set, the wait message is logged only when the elapsed seconds
                    // are a multiple of 3, such as 0 or 3, which limits repeated log lines.
                    if (bPrint && nTimeDiff % 3 == 0)
                    {
                        LogFile.LogHit(string.Format("夹具{0},离切换到状态{1}的时间间隔为{2}秒，因不足{3}秒，暂不进行下一状态切换",
                            fix.FixtureID, FixtureStatus.Text(fix.Progres), nTimeDiff, nMinTimeDiff));
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and treated as not yet allowed, so the stage change is
                // held back.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
