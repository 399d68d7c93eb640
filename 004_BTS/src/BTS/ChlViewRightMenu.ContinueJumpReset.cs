/*
 * Static handlers for the channel right-click menu: temperature-box mapping, continue, history
 * continue, negative-pressure continue, jump, jump-next, channel move, step reset and barcode
 * reset. Most handlers first return on a null client. They then call the matching ...Opening check
 * elsewhere in this partial class and stop if it returns false. After that they gather data from
 * the device state, MySql queries or a dialog, may confirm with the user according to
 * sysConfig.sysSet, send one command through Client and usually record it with LogAction. The
 * class keeps no state of its own between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Google.ProtocolBuffers;

using BTSPLUS;
using BTS.CurrentView;
using BTS.RigthMenuView;

using Common;
using Common.Resource;
using DBC.Net;
using Network;
using Proto;

namespace BTS {
    using MySql = Common.MySql;
    using StepEdit = Steps.StepEdit;
    // 通道相关的右键菜单的动作
    partial class ChlViewRightMenu {

        // 打开临时盒值
        public static void OnMenuSetTempBox(SysConfigParam sysConfig, Client client, ToolStripMenuItem menuItem,
       NodeEx currNode, List<Channel> listChl) {
            if (client == null) return;
            if (!OnMenuSetTempBoxOpening(sysConfig, client, listChl, menuItem, currNode)) return;
            Device dev = client.LookForDev(currNode.DeviceType, currNode.DevID);
            if (dev == null) return;

            TempBoxMapWnd wnd = new TempBoxMapWnd();
            // Presets the dialog with the thermostat of the first item in the first existing
            // mapping entry, in the dictionary's enumeration order. With no mappings, the dialog
            // keeps its own default.
            if (dev.TempMap.DicMap.Count > 0) {
                wnd.TempBoxID = dev.TempMap.DicMap.First().Value[0].ThermostatID.ToString();
            }
            if (wnd.ShowDialog() == DialogResult.OK) {
                int tempBox = int.Parse(wnd.TempBoxID);
                int floor = int.Parse(wnd.FloorID);
                // The key joins thermostat and floor, so tempBox 3 and floor 2 give "3-2".
                // OnMenuFreeTempBox builds the same format, which lets DicMap be checked for an
                // existing pair.
                string key = String.Format("{0}-{1}", tempBox, floor);
                // 判断新加的有没有，在本地先判断一下
                if (dev.TempMap.DicMap.ContainsKey(key)) {
                    MessageBox.Show(Resource.tempBoxExist);
                    return;
                }

                // Every selected channel gets its own item, and all items share the same
                // thermostat and floor.
                List<TempBoxMapItem> maps = new List<TempBoxMapItem>();
                foreach (Channel chl in listChl) {
                    TempBoxMapItem map = new TempBoxMapItem();
                    map.UnitID = (int)chl.UnitID;
                    map.ChlID = chl.ChlID;
                    map.ThermostatID = tempBox;
                    map.FloorID = floor;
                    maps.Add(map);
                }
                // All items go out in a single add request for the node's device.
                client.SendTempMap((byte)currNode.DeviceType, currNode.DevID, maps,
                    TempBoxMap.Action.add);

                LogAction.WriteLine(LogAction.LogType.setTempBox, client.UserInfo.UserStr,
                    maps[0].Key, listChl);
            }
        }

        // 释放临时盒值
        public static void OnMenuFreeTempBox(SysConfigParam sysConfig, Client client, ToolStripMenuItem menuItem,
            NodeEx currNode, Channel currChl, List<Channel> listChl) {
            if (client == null) return;
            if (!OnMenuFreeTempBoxOpening(sysConfig, client, listChl, menuItem, currNode)) return;
            Device dev = client.LookForDev(currNode.DeviceType, currNode.DevID);
            if (dev == null) return;

            // Keying by thermostat-floor merges channels that share a box, and the last channel
            // seen wins. Three channels mapped to "3-2" therefore produce one entry and one delete
            // request.
            Dictionary<string, TempBoxMapItem> dicMap = new Dictionary<string, TempBoxMapItem>();
            foreach (Channel chl in listChl) {
                // Channels with no mapping on the device are left out. If none are mapped, nothing
                // is sent.
                TempBoxMapItem map = dev.TempMap.LookForChl(chl.UnitID, chl.ChlID);
                if (map != null) {
                    dicMap[String.Format("{0}-{1}", map.ThermostatID, map.FloorID)] = map;
                }
            }
            // Sends one delete request per distinct box, each carrying a single representative
            // item, and logs each one.
            foreach (KeyValuePair<string, TempBoxMapItem> pair in dicMap) {
                client.SendTempMap((byte)currNode.DeviceType, currNode.DevID, new List<TempBoxMapItem>() { pair.Value },
                    TempBoxMap.Action.del);

                LogAction.WriteLine(LogAction.LogType.delTempBox, client.UserInfo.UserStr, pair.Key);
            }
        }

        // 继续
        public static void OnMenuContinue(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl) {
            if (client == null) return;
            if (!OnMenuContinueOpening(sysConfig, client, chl, listChl)) return;
            // An empty selection returns quietly, before any prompt.
            if (listChl.Count == 0) return;
            // 如果是屏蔽了工步，则要询问,并且不能继续
            IEnumerable<Channel> listAll = listChl.Where(table => (table.WorkTypee == WorkType.type.powderRelease || table.WorkTypee == WorkType.type.powderPressing));
            if (listAll.Count() > 0) {
                // 判断有没有禁止继续的被屏蔽的
                if (sysConfig.sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.continueIgnoreBlockChl)) {
                    List<Channel> listLeft = new List<Channel>();
                    listLeft.AddRange(listChl);
                    foreach (Channel blockChl in listAll) {
                        uint prtCode = blockChl.PrtCode;
                        if (DevLog.GetInstance().DicLogs.ContainsKey(prtCode)) {
                            if (DevLog.GetInstance().DicLogs[prtCode].PrtReasonn == DevLogItem.PrtReason.StepBlock) {
                                listLeft.Remove(blockChl);
                            }
                        }
                    }
                    listChl = listLeft;
                }

                // With any of these channels selected, forbit blocks the whole continue even after
                // filtering, and no asks Yes/No first. Any other setting goes on without a prompt.
                if (sysConfig.sysSet.ContinueIfProtected == SystemSet.TipType.forbit) {
                    MessageBox.Show(Resource.prtForbitContinue, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (sysConfig.sysSet.ContinueIfProtected == SystemSet.TipType.no) {
                    if (MessageBox.Show(Resource.prtQueryContinue, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                        return;
                    }
                }
            }
            // 询问密码
            if (sysConfig.sysSet.ContinueTip == SystemSet.TipType.checkPwd) {
                // 确认权限:继续，密码为当前客户端登录操作员的
                UserLogin wndLogin = new UserLogin(client, client.UserInfo.User.StrFromByte(), UserLogin.type.CheckPwd, sysConfig);
                wndLogin.PopedomTypeList.Add(UserManager.type.Continue);
                if (wndLogin.ShowDialog() != DialogResult.OK) return;
            }
            else if (sysConfig.sysSet.ContinueTip == SystemSet.TipType.no) {
                // 要弹出来询问是否继续
                string msg = sysConfig.sysSet.ContinueTipMsg;
                // A blank or whitespace-only configured message falls back to the standard
                // resource text.
                if (String.IsNullOrWhiteSpace(msg)) msg = Resource.makesureContinue;
                if (MessageBox.Show(msg, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    != DialogResult.Yes) return;
            }
            // The list sent and logged may be the filtered one from the StepBlock step above.
            client.SendContinue(listChl);
            LogAction.WriteLine(LogAction.LogType.continues, client.UserInfo.UserStr, " ", listChl);

        }

        // 历史继续
        public static void OnMenuHisContinue(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl) {
            if (client == null) return;

            if (!OnMenuHisContinueOpening(sysConfig, client, chl, listChl)) return;

            // chl is checked only after the Opening check, so that check receives a possibly null
            // chl.
            if (chl == null) return;

            HisContinueWnd wnd = new HisContinueWnd(chl);
            if (wnd.ShowDialog() == DialogResult.OK) {
                // 主界面的
                TProtoOneDf.Builder oneDfb = TProtoOneDf.CreateBuilder();
                TProtoMainData.Builder mainDatab = TProtoMainData.CreateBuilder();
                mainDatab.Voltage = wnd.NdcLast.VoltF();
                mainDatab.Current = wnd.NdcLast.CurrF();
                mainDatab.ChgCap = wnd.NdcLast.CCapF();
                mainDatab.DchgCap = wnd.NdcLast.DCapF();
                mainDatab.ChgEnergy = wnd.NdcLast.CEngF();
                mainDatab.DchgEnergy = wnd.NdcLast.DEngF();
                oneDfb.MainData = mainDatab.Build();
                TProtoRunInfo.Builder RunInfob = TProtoRunInfo.CreateBuilder();
                RunInfob.StepSwitchNum = (uint)wnd.NdcLast.StepChgCount();
                RunInfob.AllRunTime = wnd.NdcLast.TotalTime();
                // Seconds since 1970-01-01, taken from ATime's raw value without any time-zone
                // conversion.
                RunInfob.RealTime = wnd.NdcLast.ATime().Subtract(new DateTime(1970, 1, 1)).TotalSeconds.ToUInt32();
                RunInfob.CycleNo = wnd.NdcLast.CycleID();
                RunInfob.RunStepCnt = wnd.NdcLast.StepIndex();
                // Sub-step IDs are copied until the first zero, which acts as a terminator, so
                // 5,7,0,9 yields [5,7].
                for (int i = 0; i < wnd.NdcLast.SubStepCount(); i++) {
                    UInt32 stepId = wnd.NdcLast.SubStepID(i);
                    if (stepId == 0) break;
                    RunInfob.StepNoList.Add(stepId);
                }
                // Goes through int, so the numeric values of the record's step type and TStepType
                // must line up.
                RunInfob.StepType = (TStepType)(int)wnd.NdcLast.StepType();
                RunInfob.StepRunTime = wnd.NdcLast.TestTime();
                oneDfb.RunInfo = RunInfob.Build();
                TProtoTestInfo.Builder testInfob = TProtoTestInfo.CreateBuilder();
                testInfob.DataSerial = wnd.NdcLast.SeqID();
                oneDfb.TestInfo = testInfob.Build();

                // The new test number is one past the largest stored for this device, so a maximum
                // of 41 gives 42. The source channel and source test ID come from the dialog's
                // TestInfo.
                UInt32 oldTestId = MySql.GetMaxTestID(chl.SvrIP, chl.DevType, chl.DevID);
                client.SendHisContinue(chl, oldTestId + 1, wnd.TestInfo.Chl, wnd.TestInfo.TestID, wnd.EsBuf, oneDfb, wnd.Step);
            }
        }

        // 负压继续
        public static void OnMenuNegativePressureContinue(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl) {
            if (client == null) return;
            if (!OnMenuNegativePressureContinueOpening(sysConfig, client, chl, listChl)) return;
            if (listChl.Count == 0) return;
            // 如果是屏蔽了工步，则要询问,并且不能继续
            IEnumerable<Channel> listAll = listChl.Where(table => (table.WorkTypee == WorkType.type.powderRelease || table.WorkTypee == WorkType.type.powderPressing));
            // Unlike OnMenuContinue, this filter always runs and has the opposite test. It removes
            // channels whose log reason is not StepBlock, and keeps StepBlock channels and those
            // with no log entry.
            if (listAll.Count() > 0) {
                List<Channel> listLeft = new List<Channel>();
                listLeft.AddRange(listChl);
                foreach (Channel blockChl in listAll) {
                    uint prtCode = blockChl.PrtCode;
                    if (DevLog.GetInstance().DicLogs.ContainsKey(prtCode)) {
                        if (DevLog.GetInstance().DicLogs[prtCode].PrtReasonn != DevLogItem.PrtReason.StepBlock) {
                            listLeft.Remove(blockChl);
                        }
                    }
                }
                listChl = listLeft;

                if (sysConfig.sysSet.ContinueIfProtected == SystemSet.TipType.forbit) {
                    MessageBox.Show(Resource.prtForbitContinue, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (sysConfig.sysSet.ContinueIfProtected == SystemSet.TipType.no) {
                    if (MessageBox.Show(Resource.prtQueryContinue, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                        return;
                    }
                }
            }
            // 询问密码
            if (sysConfig.sysSet.ContinueTip == SystemSet.TipType.checkPwd) {
                UserLogin wndLogin = new UserLogin(client, client.UserInfo.User.StrFromByte(), UserLogin.type.CheckPwd, sysConfig);
                // The password check requires the NegativePressureContinue permission rather than
                // Continue.
                wndLogin.PopedomTypeList.Add(UserManager.type.NegativePressureContinue);
                if (wndLogin.ShowDialog() != DialogResult.OK) return;
            }
            else if (sysConfig.sysSet.ContinueTip == SystemSet.TipType.no) {
                // 要弹出来询问是否继续
                string msg = sysConfig.sysSet.ContinueTipMsg;
                if (String.IsNullOrWhiteSpace(msg)) msg = Resource.makesureContinue;
                if (MessageBox.Show(msg, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    != DialogResult.Yes) return;
            }
            client.SendContinue(listChl);
            LogAction.WriteLine(LogAction.LogType.negativePresssureContinue, client.UserInfo.UserStr, " ", listChl);
        }
        // 跳转
        public static void OnMenuJump(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl) {
            if (client == null) return;
            if (chl == null) return;

            if (!OnMenuJumpOpening(sysConfig, client, chl, listChl)) return;

            // Steps and the current step description are loaded only for the right-clicked chl,
            // with the final argument 0, even though the jump is later sent to every channel in
            // listChl.
            List<SqlStep> listStep = MySql.GetStepInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
            Step currStep = MySql.GetStepChlInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
            // Passes currStep's DBC list, Smbus and custom variable group to the decoder for this
            // channel.
            DBC.Net.DBCDecode.GetChlDBCdata(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID,
    currStep.ListDbc,currStep.Smbus, currStep.CusVarGroup, 0, -1);

            // 通道
            Channel chlNew = new Channel(chl);
            MySql.GetChlRange(chlNew.SvrIP, chlNew);

            // 转换步骤信息
            ProtoStep.StepFromProto(listStep, chlNew.ChgCurrRange, chl.DevType, currStep, sysConfig.sysSet.HideCtrlStepID);
            // 工步
            StepJump wnd = new StepJump();
            // Restores the last saved window state and size. An empty stored size keeps the form's
            // default size.
            wnd.WindowState = (FormWindowState)BTSAuto.ReadInt("StepJumpWndState", ((int)FormWindowState.Normal).ToString());
            Size size = BTSAuto.ReadSize("StepJumpWndSize", "");
            if (!size.IsEmpty) wnd.Size = size;

            wnd.DeviceType = chl.DevType;
            wnd.CurrRange = (float)(Unit.GetCurrRange(chl.ChgCurrRange));
            // The channel's current step and sub-step path are passed in so the dialog can show
            // where it is now.
            if (chl.SubStepID != null) {
                foreach (UInt32 sub in chl.SubStepID) {
                    wnd.ListCurrStepID.Add((int)sub);
                }
            }
            wnd.CurrStepID = (int)chl.StepID;
            wnd.SysConfig = sysConfig;
            wnd.SetStep(currStep);

            // The object is created with no reference kept, so any effect on wnd has to come from
            // its constructor.
            new Network.DownloadStepGuidFileManager(currStep, chl, wnd,0);

            if (wnd.ShowDialog() != DialogResult.OK) return;
            // The selection is checked only after the dialog, so an empty list closes without
            // sending.
            if (listChl.Count == 0) return;
            // The jump target is the main step ID followed by the chosen sub-step IDs, and only
            // the main ID goes into the log.
            List<Int32> listStepID = new List<Int32>();
            listStepID.Add(wnd.StepID);
            listStepID.AddRange(wnd.ListSubStepID);
            client.SendJump(listChl, listStepID);
            LogAction.WriteLine(LogAction.LogType.jump, client.UserInfo.UserStr, " ", listChl, wnd.StepID.ToString());
        }
        // 执行后跳右键菜单
        /// <summary>
        /// 执行后跳右键菜单
        /// </summary>
        public static void OnMenuJumpNext(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl) {
            if (client == null) return;
            if (chl == null) return;
            if (!OnMenuJumpNextOpening(sysConfig, client, chl, listChl)) return;

           
            // Each channel gets its own jump request because the target is computed from that
            // channel's own position. Channels whose work type does not allow a jump are skipped.
            for (int i = 0; i < listChl.Count; i++) {
                if(!WorkType.AllowJump(listChl[i].WorkTypee))
                {
                    continue;
                }
                List<Int32> listStepID = new List<Int32>();
                List<Channel> listch = new List<Channel>();
                listch.Add(listChl[i]);
                // 如果是bufferbox继续，则将后跳步骤进行替换
                if (listChl[i].DevType >= DeviceType.ITECHBUFFERBOX)
                {
                    // The path comes from the channel being sent. Channels are skipped when they
                    // have no sub-steps.
                    if (listChl[i].SubStepID == null || listChl[i].SubStepID.Count() <= 0)
                    {
                        continue;
                    }
                    // The current sub-step path is copied and its last element incremented, so
                    // [3,5,2] becomes [3,5,3].
                    for (int j = 0; j < listChl[i].SubStepID.Count(); j++)
                    {
                      
                            listStepID.Add((int)listChl[i].SubStepID[j]);
                        
                    }
                    listStepID[listStepID.Count - 1]++;
                }
                else
                {
                    // Other device types jump to main step ID plus one, so step 7 goes to 8. Only
                    // this branch writes a log entry.
                    listStepID.Add((int)listChl[i].StepID + 1);
                    LogAction.WriteLine(LogAction.LogType.jumpnext, client.UserInfo.UserStr, " ", listch, (listChl[i].StepID + 1).ToString());
                }
                
                
                
                client.SendJump(listch, listStepID);
            }
        }
        // 通道转移
        public static void OnMenuMove(SysConfigParam sysConfig, Client client,
            List<Channel> listChl, NodeEx currNode) {
            if (client == null) return;
            if (!OnMenuMoveOpening(sysConfig, client, listChl, currNode)) return;

            Channel chlFrom = null;
            Channel chlTo = null;
            // The first channel is the source when its work type allows moving from it; otherwise
            // the second is the source. At least two channels in listChl are read.
            if (WorkType.AllowMoveFrom(listChl[0].WorkTypee)) {
                chlFrom = listChl[0];
                chlTo = listChl[1];
            }
            else {
                chlTo = listChl[0];
                chlFrom = listChl[1];
            }

            bool bMoveAuxChl = false;
            if (chlFrom.ListAuxChl.Count() > 0) {
                // Yes moves the auxiliary channels along with the source, and no pairing check is
                // made.
                if (MessageBox.Show(Resource.queryMoveAuxChl, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes) {
                    bMoveAuxChl = true;
                }
                else {
                    // 辅助通道的数目要一样
                    if (chlFrom.ListAuxChl.Count() != chlTo.ListAuxChl.Count()) {
                        MessageBox.Show(Resource.moveAuxChlErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    //不同的设备，则必须类型一致,同一套设备，则必须类型一致
                    for (int i = 0; i < chlFrom.ListAuxChl.Count(); i++) {
                        if (chlFrom.DevType >= DeviceType.ITECHBUFFERBOX) {
                            if (chlFrom.ListAuxChl[i].ChlType != chlTo.ListAuxChl[i].ChlType) {
                                MessageBox.Show(Resource.moveAuxChlMapErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else {
                            if (chlFrom.ListAuxChl[i].AuxID != chlTo.ListAuxChl[i].AuxID
                            || chlFrom.ListAuxChl[i].ChlType != chlTo.ListAuxChl[i].ChlType) {
                                MessageBox.Show(Resource.moveAuxChlMapErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
            }
            else if (chlTo.ListAuxChl.Count() > 0) {
                MessageBox.Show(Resource.moveAuxChlMapError, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // client.sysConfig is set before SendMoveChl.
            client.sysConfig = sysConfig;
            client.SendMoveChl(chlFrom, chlTo, bMoveAuxChl);
            // 发送成功则显示转移信息
            List<Channel> listFrom = new List<Channel>();
            listFrom.Add(chlFrom);
            List<Channel> listTo = new List<Channel>();
            listTo.Add(chlTo);
            LogAction.WriteLine(LogAction.LogType.moveChl, client.UserInfo.UserStr, " ", listFrom, listTo, bMoveAuxChl);
        }
        // 重置步骤
        public static void OnMenuResetStep(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, NodeEx currNode) {
            if (client == null) return;
            if (chl == null) return;
            if (!OnMenuResetStepOpening(sysConfig, client, listChl)) return;

            // Loads the step data the same way as OnMenuJump, from this single channel.
            List<SqlStep> sqlStep = MySql.GetStepInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
            Step currStep = MySql.GetStepChlInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
            DBC.Net.DBCDecode.GetChlDBCdata(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID,
    currStep.ListDbc, currStep.Smbus, currStep.CusVarGroup, 0, -1);
            //通道
            Channel chlNew = new Channel(chl);
            MySql.GetChlRange(chlNew.SvrIP, chlNew);

            //转换步骤信息
            ProtoStep.StepFromProto(sqlStep, chlNew.ChgCurrRange, chl.DevType, currStep, sysConfig.sysSet.HideCtrlStepID);
            // The editor opens in resetStep mode with the current step kept as beforResetStep, and
            // the user picks the step to restart from.
            StepEdit wnd = new StepEdit(sysConfig, chl.DevID, StepEdit.type.resetStep);
            wnd.Client = client;

            Device dev = client.LookForDev(chl.DevType, chl.DevID);
            wnd.StartDev = dev;
            wnd.EnableZwjVer = client.AllowZwjFunc;
            wnd.ClientVersion = MainFrame.Title;
            wnd.DeviceType = currNode.DeviceType;
            wnd.UserName = client.UserInfo.UserStr;

            wnd.beforResetStep = currStep;
            wnd.CurrRange = (float)(Unit.GetCurrRange(chl.ChgCurrRange));
            wnd.VoltRange = (int)chl.VoltRange;
            foreach (float stepRange in chl.ListStepRange) {
                wnd.ListStepRange.Add((float)(Unit.GetCurrRange(stepRange)));
            }
            // Each parallel channel adds its charge range to the total current range.
            if (chl.ParallChls.Count > 0) {
                foreach (Channel ParallChl in chl.ParallChls) {
                    wnd.CurrRange = wnd.CurrRange + (float)(Unit.GetCurrRange(ParallChl.ChgCurrRange));
                    // The inner loop acts only on the last index, so only each parallel channel's
                    // top gear is added, at the same index of the list. Gears [1,10] on chl plus
                    // [1,10] on one parallel channel give [1,20], before unit conversion.
                    for (int i = 0; i < ParallChl.ListStepRange.Count; i++) {
                        if (i == ParallChl.ListStepRange.Count - 1) {
                            //把并联通道的档位量程加到总的档位量程上去
                            wnd.ListStepRange[i] = wnd.ListStepRange[i] + (float)(Unit.GetCurrRange(ParallChl.ListStepRange[i]));
                        }
                    }
                }
            }

            // Aux voltage and temperature ranges are taken from the first auxiliary channel only.
            if (chl.ListAuxChl.Count > 0) {
                wnd.HaveAux = true;
                wnd.AuxVoltRange = (int)chl.ListAuxChl[0].VoltRange;
                wnd.AuxTempRange = (int)chl.ListAuxChl[0].TempRange;
            }
            else {
                wnd.HaveAux = false;
            }

            wnd.SetStep(currStep, false);
            new Network.DownloadStepGuidFileManager(currStep, chl, wnd,0);

            //加载备份记忆信息
            BackupParam param = BTS.Download.BackupManager.GetParam(client.SvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
            if (param != null)
            {
                wnd.BackupParam = param;
                wnd.IsSetBackup = true;
            }
            else
            {
                wnd.BackupParam = BTS.Download.BackupManager.GetDefault();
            }
            wnd.StepFileName = currStep.StepFileName;

            if (wnd.ShowDialog() != DialogResult.OK) return;
            Step startStep = wnd.StartStep;

            // The dialog's choice updates the global backup flag, and when set its parameters
            // become the new default.
            if (wnd.IsSetBackup)
            {
                BTS.Download.BackupManager.SetIsSetBackup(true);
                BTS.Download.BackupManager.SetDefault(wnd.BackupParam);
            }
            else
            {
                BTS.Download.BackupManager.SetIsSetBackup(false);
            }

            client.sysConfig = sysConfig;
            // The reset is sent only to chl, while the log lists every selected channel with the
            // chosen start step ID.
            client.SendResetStep(chl, startStep);
            LogAction.WriteLine(LogAction.LogType.resetStep, client.UserInfo.UserStr, " ", listChl, startStep.StartStepID.ToString());
        }

   
        //重置号
        public static void OnMenuResetBarcode(SysConfigParam sysConfig, Client client, List<Channel> listChl, ViewList wndViewList) {
            // There is no null-client check here, and client goes straight to the Opening check.
            if (!OnMenuResetBarcodeOpening(sysConfig, client, listChl)) return;

            ResetBarcode wnd = new ResetBarcode();
            wnd.SysConfig = sysConfig;
            wnd.Client = client;
            foreach (Channel chl in listChl) {
                BarcodeDefine open = new BarcodeDefine();
                open.DevType = (byte)chl.DevType;
                open.DevID = chl.DevID;
                open.UnitID = chl.UnitID;
                open.ChlID = chl.ChlID;
                // FormResult holds the current test ID as text and Barcode the stored code, read
                // from the database per channel with the final argument 0.
                open.FormResult = MySql.GetCurrTestID(client.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID).ToString();
                open.Barcode = MySql.GetBarcode(client.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, 0);
                wnd.ListBarcode.Add(open);
            }
            wnd.WndViewList = wndViewList;
            // The dialog's result is not checked here, so any saving is up to the ResetBarcode
            // window.
            wnd.ShowDialog();
        }
    }
}
