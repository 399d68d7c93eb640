/*
 * Context-menu handlers for the channel view, each a static method that gates its action through a
 * matching permission check (the ...Opening helpers) before talking to the server. Step copy loads
 * the source channel's step program from the database, shows it in a step-edit dialog, and then
 * starts it on every channel picked there. Lock, unlock, light and alarm-reset apply one command
 * or lock record to the whole selected list. Channel mapping shows a map window for a device. Its
 * result is then sent in one of two forms: per-device map lists for older devices, or a protobuf
 * aux-map packet for PFCPlus-class devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Common;
using Network;
using Proto;
using Curve;
using AutoLine;
using ZwjList;
using BTSPLUS;
using Google.ProtocolBuffers;

namespace BTS
{
    partial class ChlViewRightMenu
    {        
        #region 拷贝
        /// <summary>
        /// Only the single channel chl supplies the program; the selection listChl is used only by
        /// the permission check. Targets come from the dialog's ListCopyChl, not from listChl.
        /// Every early return leaves the server untouched.
        /// </summary>
        public static void OnMenuChlCopy(Common.SysConfigParam sysConfig, Network.Client client, Common.Channel chl, List<Channel> listChl, NodeEx currNode)
        {
            if (client == null)
            {
                return;
            }

            if (currNode == null || currNode.NodeType != NodeEx.type.device)
            {
                return;
            }

            if (chl == null)
            {
                return;
            }

            // A false result cancels the copy before any database read.
            if (!OnMenuStepCopyOpening(sysConfig, client, listChl, currNode))
            {
                return;
            }

            // The raw step rows and the channel-level step info are read separately for the same
            // address. The step's DBC, SMBus and custom-variable groups are then filled in place
            // before StepFromProto merges everything into step.
            List<SqlStep> listSqlStep = Common.MySql.GetStepInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
            Common.Step step = Common.MySql.GetStepChlInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0, -1);
            //DBC
            DBC.Net.DBCDecode.GetChlDBCdata(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, step.ListDbc, step.Smbus, step.CusVarGroup);

            // A separate Channel built from chl receives the range read from the database. Its
            // ChgCurrRange, not the one on chl, is the range StepFromProto uses to scale the step
            // values.
            Common.Channel chlChgRange = new Common.Channel(chl);
            Common.MySql.GetChlRange(chlChgRange.SvrIP, chlChgRange);
            ProtoStep.StepFromProto(listSqlStep, chlChgRange.ChgCurrRange, chl.DevType, step, sysConfig.sysSet.HideCtrlStepID);

            // The serial number is cleared so the loaded program does not carry the source
            // channel's SN into the editor.
            step.SN = "";
            Steps.StepEdit stepEdit = new Steps.StepEdit(sysConfig, chl.DevID, Steps.StepEdit.type.edit)
            {
                CurrChl = chl,
                Client = client,
                StartDev = client.LookForDev(chl.DevType, chl.DevID),
                EnableZwjVer = client.AllowZwjFunc,
                EnableBackup = Allow(client, UserManager.type.Backup, chl),
                EnableNdc = client.AllowDownloadNdc,
                ClientVersion = MainFrame.Title,
                UserName = client.UserInfo.UserStr,
                ListChl = client.LookForChls(currNode.DeviceType, currNode.DevID),
            };

            // Each range is converted through GetCurrRange, turned to text and parsed back to
            // float, so the editor receives the unit-converted value.
            stepEdit.CurrRange = float.Parse(Common.Unit.GetCurrRange(chl.ChgCurrRange).ToString());
            stepEdit.VoltRange = (int)chl.VoltRange;
            foreach (float stepRange in chl.ListStepRange)
            {
                stepEdit.ListStepRange.Add(float.Parse(Common.Unit.GetCurrRange(stepRange).ToString()));
            }
            //并联通道
            if (chl.ParallChls.Count > 0)
            {
                // Parallel channels add their capacity to the main channel's range. For example, a
                // main range of 10 with two parallel channels of 10 each gives a CurrRange of 30.
                foreach (Channel parallChl in chl.ParallChls)
                {
                    stepEdit.CurrRange += float.Parse(Common.Unit.GetCurrRange(parallChl.ChgCurrRange).ToString());
                    // Only the last index of each parallel channel's step-range list is summed
                    // into the same index of the editor's list. With three entries, only index 2
                    // grows. The editor's list, built from chl.ListStepRange, must be at least
                    // that long.
                    for (int j = 0; j < parallChl.ListStepRange.Count; j++)
                    {
                        if (j == parallChl.ListStepRange.Count - 1)
                        {
                            stepEdit.ListStepRange[j] += float.Parse(Common.Unit.GetCurrRange(parallChl.ListStepRange[j]).ToString());
                        }
                    }
                }
            }

            // Aux limits are taken only from the first aux channel, on the assumption that every
            // aux channel of this channel shares them.
            if (chl.ListAuxChl.Count > 0)
            {
                stepEdit.HaveAux = true;
                stepEdit.AuxVoltRange = (int)chl.ListAuxChl[0].VoltRange;
                stepEdit.AuxTempRange = (int)chl.ListAuxChl[0].TempRange;
            }
            else
            {
                stepEdit.HaveAux = false;
            }

            // The step is loaded into the editor only after all ranges are set, so it is shown
            // against the final limits.
            stepEdit.SetStep(step, false);
            new DownloadStepGuidFileManager(step, chl, stepEdit, 0);

            // A stored backup setting for this exact channel wins and marks backup as set.
            // Otherwise the editor starts from the global default.
            BackupParam backupParam = BTS.Download.BackupManager.GetParam(client.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            if (backupParam != null)
            {
                stepEdit.BackupParam = backupParam;
                stepEdit.IsSetBackup = true;
            }
            else
            {
                stepEdit.BackupParam = BTS.Download.BackupManager.GetDefault();
            }

            stepEdit.DeviceType = currNode.DeviceType;

            if (stepEdit.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // After OK, the edited program comes from StartStep, which replaces the step loaded
            // from the database.
            step = stepEdit.StartStep;

            // The dialog's backup choice becomes the new global default, so the next copy or start
            // begins from it.
            if (stepEdit.IsSetBackup)
            {
                BTS.Download.BackupManager.SetIsSetBackup(true);
                BTS.Download.BackupManager.SetDefault(stepEdit.BackupParam);
            }
            else
            {
                BTS.Download.BackupManager.SetIsSetBackup(false);
            }

            // An empty target list ends the copy with a message, after the backup defaults have
            // already been saved.
            if (stepEdit.ListCopyChl.Count <= 0)
            {
                MessageBox.Show(Common.Resource.Resource.copyChlEmpty);
                return;
            }

            // Targets whose Barcode is null, empty or only whitespace are gathered for the barcode
            // policy check below.
            List<Channel> emptyBarcodeChls = stepEdit.ListCopyChl.Where(table => string.IsNullOrWhiteSpace(table.Barcode)).ToList();
            if (emptyBarcodeChls.Count > 0)
            {
                // This builds a comma-separated list of DevID-Unit-Chl labels, for example
                // "3-1-2,3-1-5" for two channels on device 3, unit 1.
                string devStr = string.Empty;
                foreach (Channel item in emptyBarcodeChls)
                {
                    if (!string.IsNullOrWhiteSpace(devStr))
                    {
                        devStr += ",";
                    }
                    devStr += string.Format("{0}-{1}-{2}", item.DevID, item.UnitIDDisplay, item.ChlIDDisplay);
                }
                // TipForbit blocks the whole copy when any target lacks a barcode. TipQuery lets
                // the user cancel it. Any other setting continues without asking.
                if (sysConfig.sysSet.NoBarcodeWhenStart == SystemSet.TipType.TipForbit)
                {
                    devStr = Common.Resource.Resource.chl + ":" + devStr + "," + Common.Resource.Resource.barcodeEmptyForbitChlCopy;
                    MessageBox.Show(devStr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (sysConfig.sysSet.NoBarcodeWhenStart == SystemSet.TipType.TipQuery)
                {
                    devStr = Common.Resource.Resource.chl + ":" + devStr + "," + Common.Resource.Resource.barcodeEmptyQueryChlCopy;

                    
                    DialogResult dr = MessageBox.Show(devStr, Common.Resource.Resource.ask, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            List<Channel> listCopy = stepEdit.ListCopyChl;

            // The global protection settings are loaded just before sending, so the packet carries
            // the current values rather than the ones in the database copy.
            step.GlobalPrt = SysGlobalPrt.Load();
            client.SendStartStep(listCopy, step, null);

            // The log records the single source channel against the list of copy targets.
            List<Channel> listChlTemp = new List<Channel>();
            listChlTemp.Add(chl);

            LogAction.WriteLine(LogAction.LogType.LocalTask, client.UserInfo.UserStr, " ", listChlTemp, listCopy, true);
        }

        #endregion

        #region 锁定 MessageBoxButtons.OKCancel

        /// <summary>
        /// Only chl is checked for null and passed to the permission check. Every channel in
        /// listChl gets locked, so the selection decides the scope.
        /// </summary>
        public static void OnMenuLock(Common.SysConfigParam sysConfig, Network.Client client, Common.Channel chl, List<Channel> listChl)
        {
            if (chl == null)
            {
                return;
            }

            if (!OnMenuLockOpening(sysConfig, client, chl, null))
            {
                return;
            }

            // The current user must re-enter the password, and the ChlLock right is added to the
            // rights the login form checks. Cancelling either this form or the reason box stops
            // the lock with nothing changed.
            UserLogin form = new UserLogin(client, Common.StrChg.ByteToStr(client.UserInfo.User), UserLogin.type.CheckPwd, sysConfig);
            form.PopedomTypeList.Add(UserManager.type.ChlLock);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            CommonCtrl.TextBoxWndEx wnd = new CommonCtrl.TextBoxWndEx(Common.Resource.Resource.ManualLockReason);
            if (wnd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

           

            // The reason string joins a local timestamp, the user name confirmed in the login form
            // and the typed text. It is stored identically on the channel and in the lock record.
            string lockReason = string.Format("[{0}]{1}_锁定原因:{2}", DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), form.UserName, wnd.strContent);


            List<ChlLock> listLock = new List<ChlLock>();
            foreach (Channel item in listChl)
            {
                // The in-memory channel is marked before the server save, so the view shows it as
                // locked even if SaveLock does not succeed.
                item.Locked = true;
                item.ChlLockReason = lockReason;
                ChlLock chllock = new ChlLock();
                chllock.DevType = item.DevType;
                chllock.DevID = item.DevID;
                chllock.UnitID = item.UnitID;
                chllock.ChlID = item.ChlID;
                chllock.Locked = true;
                chllock.LockReason = lockReason;
                listLock.Add(chllock);
            }
            // All lock records are saved in one call against the client's server address.
            ChlLock.SaveLock(client.SvrIP, listLock);
        }

        #endregion

        #region 锁定解除 OKCancel

        /// <summary>
        /// This mirrors OnMenuLock but needs the ChlUnlock right, asks for no reason, and clears
        /// the reason to an empty string.
        /// </summary>
        public static void OnMenuUnLocK(Common.SysConfigParam sysConfig, Network.Client client, Common.Channel chl, List<Channel> listChl)
        {
            if (chl == null)
            {
                return;
            }

            if (!OnMenuUnLockOpening(sysConfig, client, chl, null))
            {
                return;
            }

            UserLogin form = new UserLogin(client, Common.StrChg.ByteToStr(client.UserInfo.User), UserLogin.type.CheckPwd, sysConfig);
            form.PopedomTypeList.Add(UserManager.type.ChlUnlock);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            List<ChlLock> listLock = new List<ChlLock>();
            foreach (Channel item in listChl)
            {
                item.Locked = false;
                item.ChlLockReason = "";
                ChlLock chllock = new ChlLock();
                chllock.DevType = item.DevType;
                chllock.DevID = item.DevID;
                chllock.UnitID = item.UnitID;
                chllock.ChlID = item.ChlID;
                chllock.Locked = false;
                chllock.LockReason = "";
                listLock.Add(chllock);

                // In WX start modes, with autoLine present, each unlocked channel's table time
                // value is updated by device, unit and channel.
                if(autoLine != null && SystemSet.IsWX( sysConfig.sysSet.StartModee))
                {
                    autoLine.UpdateTableTimeValue(chllock.DevID, chllock.UnitID, chllock.ChlID);
                }
            }

            // The records are saved only after the loop, so the autoLine updates run before the
            // server learns of the unlock.
            ChlLock.SaveLock(client.SvrIP, listLock);
        }

        #endregion

        #region 关灯

        /// <summary>
        /// Sends SendLight with true for every selected channel. Only chl is checked for null, not
        /// listChl.
        /// </summary>
        public static void OnMenuLight(Common.SysConfigParam sysConfig, Network.Client client, Common.Channel chl, List<Channel> listChl)
        {
            if (chl == null)
            {
                return;
            }

            if (!OnMenuLightOpening(sysConfig, client, chl, null))
            {
                return;
            }

            client.SendLight(listChl, true);
        }

        #endregion

        #region 开灯

        /// <summary>
        /// Same path as OnMenuLight, but passes false to SendLight.
        /// </summary>
        public static void OnMenuUnLight(Common.SysConfigParam sysConfig, Network.Client client, Common.Channel chl, List<Channel> listChl)
        {
            if (chl == null)
            {
                return;
            }

            if (!OnMenuUnLightOpening(sysConfig, client, chl, null))
            {
                return;
            }

            client.SendLight(listChl, false);
        }

        #endregion

        #region 复位报警

        /// <summary>
        /// Guards on client rather than chl, so a null chl still reaches the permission check.
        /// </summary>
        public static void OnMenuResetAlarm(Common.SysConfigParam sysConfig, Network.Client client, Common.Channel chl, List<Channel> listChl)
        {
            if (client == null)
            {
                return;
            }

            if (!OnMenuResetAlarmOpening(sysConfig, client, chl, null))
            {
                return;
            }

            // Channels are grouped by DevID only, and the projection passes each group through
            // unchanged. Each group is sent as one request.
            foreach (var items in listChl.GroupBy(table => table.DevID).Select(newTable => newTable))
            {
                List<Channel> list = items.ToList();

                // The protocol is chosen from the first channel's DevType and relies on enum
                // order: PFCPlus and later types use SendSetAlarmPlus, and earlier ones use
                // SendGetAlarm with false.
                if (list[0].DevType >= DeviceType.type.PFCPlus)//PFCPlus
                {
                    client.SendSetAlarmPlus(list);
                }
                else
                {
                    client.SendGetAlarm(list[0].DevType, list[0].DevID, false, list); //恢复其通道报警，包括AlarmLevel
                }
            }

            LogAction.WriteLine(LogAction.LogType.ResetAlarm, client.UserInfo.UserStr, " ", listChl);
        }

        #endregion

        #region 映射

        /// <summary>
        /// Works on a device node only. An offline device or a missing client is logged and ignored
        /// before any permission check.
        /// </summary>
        public static void OnMenuMap(Common.SysConfigParam sysConfig, Network.Client client, NodeEx currNode)
        {
            if (currNode == null || currNode.NodeType != NodeEx.type.device)
            {
                return;
            }

            if (!currNode.IsOnline || client == null)
            {
                LogFile.LogDebug("设备不在线");
                return;
            }

            if (!OnMenuSetMapOpening(sysConfig, client, currNode))
            {
                return;
            }

            ChlMap.ChlMapView wnd = new ChlMap.ChlMapView();
            wnd.SvrIP = currNode.SvrIP;
            wnd.DevTypee = currNode.DeviceType;
            wnd.DevID = currNode.DevID;

            // The branch order follows the DeviceType enum order: PFCPlus and later use the
            // protobuf path, PFC up to PFCPlus uses the device-info-83 path, and older types ask
            // the device for its channel view.
            if (currNode.DeviceType >= DeviceType.type.PFCPlus)
            {
                OnChlMapPlus(sysConfig, client, wnd);
            }
            else if (currNode.DeviceType >= DeviceType.type.PFC)
            {
                wnd.InitMainMap(32, 32, 16, 4); //PFC通道支持最多为32个
                OnChlMap83(wnd, sysConfig, client);
            }
            else
            {
                wnd.InitMainMap(32, 32, 16, 4);
                client.SendGetChlView(currNode.DeviceType, currNode.DevID, wnd);
            }
        }

        /// <summary>
        /// The map candidates come from the cached DeviceInfo83. The current channel-to-real
        /// mapping is loaded into the window and also kept as a packet list, which is sent as the
        /// old set next to the new one.
        /// </summary>
        private static void OnChlMap83(ChlMap.ChlMapView wnd, Common.SysConfigParam sysConfig, Network.Client client)
        {
            // The save-all option is offered only in CellDetect, L52 auto or C2 auto start modes.
            if (sysConfig.sysSet.StartModee == SystemSet.StartMode.CellDetect || SystemSet.IsL52AutoProject(sysConfig.sysSet.StartModee) || SystemSet.IsC2AutoProject(sysConfig.sysSet.StartModee))
            {
                wnd.EnableSaveAll = true;
            }

            Common.Device dev = client.LookForDev(wnd.DevTypee, wnd.DevID);
            if (dev == null)
            {
                LogFile.LogErr(string.Format("映射时设备不存在:{0}-{1}", wnd.DevTypee, wnd.DevID));
                return;
            }

            TRespGetDeviceInfo info = dev.DevInfoPlus as TRespGetDeviceInfo;
            if (info == null)
            {
                LogFile.LogErr(string.Format("映射时无设备信息:{0}-{1}", wnd.DevTypee, wnd.DevID));
                return;
            }

            if (!info.HasDeviceInfo83)
            {
                LogFile.LogErr(string.Format("映射时设备信息为空:{0}-{1}", wnd.DevTypee, wnd.DevID));
                return;
            }

            List<ChlMap.MapNodeChl> listMap = new List<ChlMap.MapNodeChl>();
            foreach (var item in info.DeviceInfo83.XwjInfoList)
            {
                // Each XwjChannel is a bit mask over 8 slots. Slot i on board XwjNo gives the
                // zero-based real ID (XwjNo-1)*8+i. For example, XwjNo 2 with mask 0b101 gives IDs
                // 8 and 10. Boards with XwjNo 0 are skipped.
                for (int i = 0; i < 8; i++)
                {
                    if (item.XwjNo > 0 && (item.XwjChannel & (1 << i)) != 0)
                    {
                        uint realID = (uint)((item.XwjNo - 1) * 8 + i);
                        ChlMap.MapNodeChl node = new ChlMap.MapNodeChl((ChlType.type)item.ChlType, realID);
                        listMap.Add(node);
                    }
                }
            }
            wnd.ListMap = listMap;

            // Collects the existing mapping as "unit-chl-aux-real" text, used only in the log line
            // after OK.
            string chlExit = string.Empty;

            #region 组织发送映射给下位机的数据
            List<BTSCS.PacketDelChlMap.ChlMap> list = new List<BTSCS.PacketDelChlMap.ChlMap>();
            List<Channel> listDevChl = client.LookForChls(dev.DevType, dev.DevID);
            foreach (var item in listDevChl)
            {
                // A channel is shown but marked not mappable when its work type forbids mapping,
                // or when it is part of a parallel group as either main or sub channel.
                bool ableMap = true;
                //通道工步组合时 不可映射
                if (!Common.WorkType.AllowMap(item.WorkTypee))
                {
                    ableMap = false;
                }

                //并联副通道时 不可映射
                if (item.ParallChls.Count > 0 || item.ParallMainChl != null)
                {
                    ableMap = false;
                }

                wnd.AddExitMap((uint)item.UnitID, (uint)item.ChlID, 0, (uint)item.RealChlID, ableMap);

                // IDs are narrowed to byte for the packet, so values above 255 wrap.
                BTSCS.PacketDelChlMap.ChlMap chlMap = new BTSCS.PacketDelChlMap.ChlMap();
                chlMap.UnitIDMap = (byte)item.UnitID;
                chlMap.ChlIDMap = (byte)item.ChlID;
                chlMap.AuxChlIDMap = (byte)0;
                chlMap.RealChlID = (byte)item.RealChlID;

                chlExit += string.Format("{0}-{1}-{2}-{3} ", chlMap.UnitIDMap, chlMap.ChlIDMap, chlMap.AuxChlIDMap, chlMap.RealChlID);
                list.Add(chlMap);

                // Each aux channel gets its own entry, with the main channel's unit and channel
                // and its own AuxID.
                foreach (AuxChl auxChl in item.ListAuxChl)
                {
                    wnd.AddExitMap((uint)item.UnitID, (uint)item.ChlID, (uint)auxChl.AuxID, (uint)auxChl.RealChlID, ableMap);

                    BTSCS.PacketDelChlMap.ChlMap chlMapAux = new BTSCS.PacketDelChlMap.ChlMap();
                    chlMapAux.UnitIDMap = (byte)item.UnitID;
                    chlMapAux.ChlIDMap = (byte)item.ChlID;
                    chlMapAux.AuxChlIDMap = (byte)auxChl.AuxID;
                    chlMapAux.RealChlID = (byte)auxChl.RealChlID;

                    chlExit += string.Format("{0}-{1}-{2}-{3} ", chlMapAux.UnitIDMap, chlMapAux.ChlIDMap, chlMapAux.AuxChlIDMap, chlMapAux.RealChlID);
                    list.Add(chlMapAux);
                }



            }
            #endregion

            // The window edits the MapNodeChl objects in listMap, which are read back after OK.
            if (wnd.ShowDialog() == DialogResult.OK)
            {

                string mapStr = string.Empty;
                string mapStrUser = string.Empty;
                List<BTSCS.PacketSetChlMapDb.ChlMap> listSetDb = new List<BTSCS.PacketSetChlMapDb.ChlMap>();

                List<BTSCS.ProtocSetMapToDBEx.Types.ChlMap> listSetDbEx = new List<BTSCS.ProtocSetMapToDBEx.Types.ChlMap>();

                foreach (var item in listMap)
                {
                    // Only nodes the user mapped are sent. The text in mapStr adds device type,
                    // device ID and channel type for the action log.
                    if (item.IsMaped)
                    {
                        mapStr += string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6} ", (int)dev.DevType, dev.DevID, item.MapChannel.MapUnitID, item.MapChannel.MapChlID, item.RealChlID, item.MapChannel.MapAuxChlID, (int)item.ChannelType);
                        mapStrUser += string.Format("{0}-{1}-{2}-{3} ", item.MapChannel.MapUnitID, item.MapChannel.MapChlID, item.MapChannel.MapAuxChlID, item.RealChlID);
                        // SaveAll decides which list collects the entry: the protobuf DB list,
                        // which has int fields and channel type, or the byte-packet list.
                        if (wnd.SaveAll)
                        {
                            BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder one = BTSCS.ProtocSetMapToDBEx.Types.ChlMap.DefaultInstance.ToBuilder();
                            one.UnitID = (int)item.MapChannel.MapUnitID;
                            one.ChlID = (int)item.MapChannel.MapChlID;
                            one.AuxChlID = (int)item.MapChannel.MapAuxChlID;
                            one.RealChlID = (int)item.RealChlID;
                            one.ChlType = (int)item.ChannelType;
                            listSetDbEx.Add(one.Build());

                        }
                        else
                        {
                            BTSCS.PacketSetChlMapDb.ChlMap one = new BTSCS.PacketSetChlMapDb.ChlMap();
                            one.UnitIDMap = (byte)item.MapChannel.MapUnitID;
                            one.ChlIDMap = (byte)item.MapChannel.MapChlID;
                            one.AuxChlIDMap = (byte)item.MapChannel.MapAuxChlID;
                            one.RealChlID = (byte)item.RealChlID;
                            listSetDb.Add(one);
                        }
                    }
                }

                LogFile.LogHit(string.Format("映射{0}-{1}-{2} 单元-通道-辅助通道-真实通道\n原有映射{3}\n新映射{4}", wnd.SvrIP, dev.DevType, dev.DevID, chlExit, mapStrUser));

                // Only without SaveAll does this send the old list and the new list through
                // SendSetChlMapDb, followed by an action-log line.
                if (!wnd.SaveAll)
                {
                    client.SendSetChlMapDb(dev.DevType, dev.DevID, list, listSetDb);
                    LogAction.WriteLine(LogAction.LogType.SetMap, client.UserInfo.UserStr, " ", listDevChl, mapStr, true);
                }

            }
        }

        #region 映射
        /// <summary>
        /// The device must already hold DevInfoPlus, and the cast requires it to be a
        /// TRespGetDeviceInfo. Boards whose first data type is DataUnknow are treated as
        /// main-channel boards. Every other board yields aux candidates.
        /// </summary>
        private static void OnChlMapPlus(Common.SysConfigParam sysConfig, Network.Client client, ChlMap.ChlMapView wnd)
        {
            Common.Device dev = client.LookForDev(wnd.DevTypee, wnd.DevID);
            if (dev == null)
            {
                LogFile.LogErr(string.Format("OnChlMapPlus dev == null"));
                return;
            }

            if (dev.DevInfoPlus == null)
            {
                LogFile.LogErr(string.Format("OnChlMapPlus dev.DevInfoPlus == null"));
                return;
            }

            wnd.ChlCountEachRow = 8;//每行的个数

            TRespGetDeviceInfo info = (TRespGetDeviceInfo)dev.DevInfoPlus;
            //
            List<TProtoXwjInfo> xwjInfoListMain = new List<TProtoXwjInfo>();
            foreach (var item in info.DeviceInfo.XwjInfoList)
            {
                // A board with no data types is in neither group.
                if (item.DataTypeCount > 0 && item.DataTypeList[0].DataType == TDataType.DataUnknow)
                {
                    xwjInfoListMain.Add(item);
                }
            }

            //
            List<ChlMap.MapNodeChl> listMap = new List<ChlMap.MapNodeChl>();
            foreach (var item in info.DeviceInfo.XwjInfoList)
            {
                if (item.DataTypeCount > 0 && item.DataTypeList[0].DataType != TDataType.DataUnknow)
                {
                    // Here XwjChannel is a channel count, not a mask, and IDs are one-based. For
                    // example, XwjNo 2 with XwjChannel 3 gives IDs 9, 10 and 11.
                    for (int i = 0; i < item.XwjChannel; i++)
                    {
                        long realID = (item.XwjNo - 1) * 8 + (i + 1);

                        //一个通道，出来多个辅助通道
                        foreach (var subItem in item.DataTypeList)
                        {
                            // Aux node types are the protocol DataType offset by 100, which keeps
                            // them apart from the main channel types. The offset is undone when
                            // sending. One node is created per TypeCount entry, with j numbered
                            // from 1.
                            ChlType.type chlType = (ChlType.type)((int)subItem.DataType + 100);
                            for (int j = 1; j <= subItem.TypeCount; j++)
                            {
                                ChlMap.MapNodeChl node = new ChlMap.MapNodeChl(chlType, (uint)realID, j);
                                listMap.Add(node);
                            }

                        }
                    }
                }
            }
            wnd.ListMap = listMap;

            #region 映射通道数量 按照单位 20210104 从单机中映射需求
            // The grid gets one row per unit, up to the highest displayed unit ID, with 8 channels
            // per row. With no channels the count stays 0.
            int mapUintCount = 0;
            List<Channel> listChl = client.LookForChls(wnd.DevTypee, wnd.DevID);
            foreach (var item in listChl)
            {
                if (item.UnitIDDisplay > mapUintCount)
                {
                    mapUintCount = item.UnitIDDisplay;
                }
            }

            wnd.InitMainMap((uint)mapUintCount, (uint)wnd.ChlCountEachRow, 16, 4);

            #endregion



            int index=0;
            foreach (var item in listChl)
            {
                //通道工步组合时 不可映射
                bool ableMap = item.WorkTypee == Common.WorkType.type.Normal;

                //并联副通道时 不可映射
                if (item.ParallChls.Count > 0 || item.ParallMainChl != null)
                {
                    ableMap = false;
                }


                
                // Displayed unit and channel IDs are used as grid positions, and ChlID is given as
                // the real channel.
                wnd.AddExitMap((uint)item.UnitIDDisplay, (uint)item.ChlIDDisplay, 0, (uint)item.ChlID, ableMap);
                foreach (AuxChl auxChl in item.ListAuxChl)
                {
                    
                    // Aux entries also carry their ChlType and TypeID, so the window can match
                    // them to typed aux nodes.
                    wnd.AddExitMap((uint)item.UnitIDDisplay, (uint)item.ChlIDDisplay, (uint)auxChl.AuxID, (uint)auxChl.RealChlID, auxChl.ChlType, auxChl.TypeID, ableMap);
                }


                // The index counter is incremented but not read in this method.
                index++;

            }


            if (wnd.ShowDialog() == DialogResult.OK)
            {
                TPacketSetAuxMap.Builder sendmsg = TPacketSetAuxMap.CreateBuilder();

                //
                sendmsg.IsTotalMap = 1;
                //
                Dictionary<string, List<Tuple<ChlMap.MapNodeChl, ChlMap.MapChlPanelBase>>> maps = new Dictionary<string, List<Tuple<ChlMap.MapNodeChl, ChlMap.MapChlPanelBase>>>();
                // Aux nodes are grouped by the main channel they were mapped onto, keyed
                // "unit-chl". A node mapped to several channels appears in each group.
                foreach (var item in listMap)
                {                    
                    foreach (var subItem in item.ListMapChl)
                    {
                        
                        string mapKey = string.Format("{0}-{1}", subItem.MapUnitID, subItem.MapChlID);
                        if (!maps.ContainsKey(mapKey))
                        {
                            maps[mapKey] = new List<Tuple<ChlMap.MapNodeChl, ChlMap.MapChlPanelBase>>();
                        }
                        maps[mapKey].Add(new Tuple<ChlMap.MapNodeChl, ChlMap.MapChlPanelBase>(item, subItem));
                    }
                    
                }

                TAuxChlMap.Builder auxChlMap;
                foreach (var item in maps)
                {                    
                    auxChlMap = TAuxChlMap.CreateBuilder();
                    foreach (var subItem in item.Value)
                    {                        
                        // The main channel ID is (unit-1)*8+chl. For example, unit 2, channel 3
                        // gives 11. Each entry in a group has the same key, so repeated assignment
                        // gives the same value.
                        auxChlMap.MainChlID = (subItem.Item2.MapUnitID - 1) * 8 + subItem.Item2.MapChlID;
                        TAuxChl.Builder auxChl = TAuxChl.CreateBuilder();  //辅助通道

                        auxChl.AuxChlID = subItem.Item1.RealChlID;

                        // This reverses the +100 offset applied when the nodes were built,
                        // restoring the protocol DataType.
                        auxChl.DataType = (TDataType)(subItem.Item1.ChannelType - 100);
                        auxChl.TypeID = (uint)subItem.Item1.TypeID;
                        auxChlMap.AuxChlList.Add(auxChl.Build());
                    }
                    // Groups are added in dictionary enumeration order. A channel with no aux
                    // nodes mapped produces no entry.
                    sendmsg.AuxMapSetList.Add(auxChlMap.Build());

                }
                // A new random GUID is attached to every send.
                sendmsg.Guid = ByteString.CopyFrom(System.Guid.NewGuid().ToByteArray());


                client.SendSetMapPlus(dev.DevType, dev.DevID, sendmsg.Build());
            }
        }




        #endregion


        #endregion
    }
}
