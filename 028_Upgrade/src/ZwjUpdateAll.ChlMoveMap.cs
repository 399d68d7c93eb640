/*
 * Drives several steps of a per-row smooth upgrade on a grid, where each row keeps its own state
 * in UpdateInfo(row) and its current step in its status. Each Run* method checks the row's upgrade
 * connection, sets the row's status and sends one request. The matching OnResp* handler finds the
 * row by client and ignores the reply if the row is in a different status. It fails the row on a
 * wrong packet type or a positive Result, and otherwise calls the next Run* step. The map section
 * builds an auxiliary channel map from a MySQL table and sends it, then starts a background
 * timeout thread. That thread resends through the UI thread up to three times, using the
 * form-level fields _threadTimeOut and _runTimeOutCount.
 */
using Common;
using Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Google.ProtocolBuffers;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;
using BTSPLUS;
using Resource = Common.Resource;

namespace Upgrade
{
    public partial class ZwjUpdateAll : Form
    {
        #region 中位机的方法
        /// <summary>
        /// Asks the server for the next page of backup file names. GottonFileCount tells the server
        /// how many names were already received, so each reply continues from there.
        /// OnRespGetSvrBackupFileName calls this again after every non-empty page. With a null or
        /// disconnected upgrade client it only logs and returns, so the status is left unchanged
        /// and no request is pending.
        /// </summary>
        private void RunGetSvrBackupFileName(DataGridViewRow row, ushort sDevID)
        {
            if (UpdateInfo(row).ClientUpgrade == null || !UpdateInfo(row).ClientUpgrade.Connected)
            {
                LogFile.LogErr(string.Format("_clientUpgrade disconnect, RunGetSvrBackupFileName failed"));
                return;
            }

            // The status must be set before sending, because OnRespGetSvrBackupFileName drops any
            // reply unless the row is in GetZwjFileNameFromSvr.
            SetStatus(row, UpdateZwjStatus.type.GetZwjFileNameFromSvr, "");

            // DevInfo files are logged at hit level. Other file types are logged at debug level,
            // with CurrXwjIndex shown one-based.
            if (UpdateInfo(row).CurrZwjFileType == UpdateDevInfo.ZwjFileType.DevInfo)
            {
                LogFile.LogHit(string.Format("设备{0}平滑升级发送获取中位机文件名称", sDevID));
            }
            else
            {
                LogFile.LogDebug(string.Format("设备{0}平滑升级发送获取中位机文件名称,文件类型:{1},下位机号:{2}", sDevID, UpdateInfo(row).CurrZwjFileType, UpdateInfo(row).CurrXwjIndex + 1));
            }

            UPGRADE_ZWJ.PacketGetSvrBackupFileName p = new UPGRADE_ZWJ.PacketGetSvrBackupFileName((byte)UpdateInfo(row).OldDevType);
            p.DevID = sDevID;
            p.GottonFileNameNum = UpdateInfo(row).GottonFileCount;

            UpdateInfo(row).ClientUpgrade.SendCmd(p);
        }

        /// <summary>
        /// Handles one page of backup file names and either asks for the next page or, on an empty
        /// page, starts fetching the first file.
        /// </summary>
        private void OnRespGetSvrBackupFileName(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespGetSvrBaclupFile failed");
                return;
            }

            // A late or duplicate reply for a row that has already moved to another step is logged
            // and ignored, and the status is not changed.
            if (UpgradeStatus(row) != UpdateZwjStatus.type.GetZwjFileNameFromSvr)
            {
                LogFile.LogErr(string.Format("OnRespGetSvrBackupFileName 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }

            // A null message or a message of another type fails the row. The failure text is built
            // from the current status name before SetStatus replaces it.
            UPGRADE_ZWJ.PacketGetSvrBackupFileNameResp p = e.Msg1 as UPGRADE_ZWJ.PacketGetSvrBackupFileNameResp;
            if (p == null)
            {
                if (e.Msg1 != null)
                {
                    LogFile.LogErr(string.Format("OnRespGetSvrBackupFileName e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    LogFile.LogErr("OnRespGetSvrBackupFileName e.Msg1 is not Packet");
                }

                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            // Any positive Result counts as a server-side failure for this step.
            if (p.Result > 0)
            {
                LogFile.LogHit(string.Format("设备{0}平滑升级从服务器获取中位机文件名称回应:{1}", sDevID, p.Result));
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            UpdateDevInfo info = UpdateInfo(row);
            // A non-empty page is appended to ListZwjFileName, the counter advances by the page
            // size, and another page is requested. For example, pages of 3, 2 and 0 names give
            // GottonFileCount 3 and then 5, and the empty third reply ends the paging.
            if (p.ListFileInfo.Count > 0)
            {
                // Names are joined with '、' for the log, and the trailing separator is trimmed.
                string strLog = string.Empty;
                foreach (UPGRADE_ZWJ.PacketGetBackupFileNameResp.FileInfo item in p.ListFileInfo)
                {
                    strLog += StrChg.ByteToStr(item.FileName, true) + "、";
                }

                LogFile.LogHit(string.Format("设备{0}平滑升级获取中位机文件名称回应：{1}", sDevID, strLog.TrimEnd('、')));

                info.ListZwjFileName.AddRange(p.ListFileInfo);
                info.GottonFileCount += (uint)p.ListFileInfo.Count();

                RunGetSvrBackupFileName(row, sDevID);
                return;
            }

            // An empty page means every name is in hand, so progress, the file index and the retry
            // counter are reset to 0. The first file is then requested with DATA_TYPE.ORIGINAL and
            // a last argument of 0.
            UpdateProgress(row, 0);
            info.CurrZwjFileIndex = 0;
            info.RepeatedCount = 0;
            RunGetSvrBaclupFile(row, sDevID, UPGRADE_ZWJ.CmdDefine.DATA_TYPE.ORIGINAL, 0);
        }

        /// <summary>
        /// Sends the remark text for the device. The old-version cell is the default, and
        /// _remarkSmooth replaces it only when it holds more than whitespace.
        /// </summary>
        private void RunSetRemarkInfo(DataGridViewRow row, ushort sDevID)
        {
            if (UpdateInfo(row).ClientUpgrade == null || !UpdateInfo(row).ClientUpgrade.Connected)
            {
                LogFile.LogErr(string.Format("_clientUpgrade disconnect, RunSetRemarkInfo failed"));
                return;
            }
            SetStatus(row, UpdateZwjStatus.type.Remark, "");
            LogFile.LogHit(string.Format("设备{0}平滑升级发送备注信息", sDevID));
            UPGRADE_ZWJ.PacketSetRemarkInfo p = new UPGRADE_ZWJ.PacketSetRemarkInfo((byte)UpdateInfo(row).OldDevType);
            p.DevID = sDevID;
            // The old-version cell must hold a value, because it is read with ToString before the
            // override is checked.
            string sRemark = row.Cells[colOldVer.Index].Value.ToString();
            if (!string.IsNullOrWhiteSpace(_remarkSmooth))
            {
                sRemark = _remarkSmooth;
            }
            p.Remark = StrChg.StrToByte(sRemark);

            UpdateInfo(row).ClientUpgrade.SendCmd(p);
        }

        /// <summary>
        /// Accepts the remark reply only in Remark status, then moves on to obtaining the device
        /// SN.
        /// </summary>
        private void OnRespSetRemarkInfo(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr(string.Format("OnRespSetRemarkInfo failed"));
                return;
            }

            LogFile.LogHit(string.Format("设备{0}平滑升级发送备注信息回应", sDevID));

            if (UpgradeStatus(row) != UpdateZwjStatus.type.Remark)
            {
                LogFile.LogErr(string.Format("OnRespSetRemarkInfo 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }

            UPGRADE_ZWJ.PacketSetRemarkInfoResp p = e.Msg1 as UPGRADE_ZWJ.PacketSetRemarkInfoResp;
            if (p == null)
            {
                if (e.Msg1 != null)
                {
                    LogFile.LogErr(string.Format("OnRespSetRemarkInfo e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    LogFile.LogErr("OnRespSetRemarkInfo e.Msg1 is not Packet");
                }

                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            if (p.Result > 0)
            {
                LogFile.LogHit(string.Format("设备{0}平滑升级发送备注信息回应:{1}", sDevID, p.Result));
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            // For ZWJ_4S_3X the SN is not requested over the network. It is read from the device
            // info already held by _client, the status becomes OldZwjPN, and OnAfterGetSn
            // continues the flow. If the device is not found the row fails. Other versions go
            // through RunGetZwjSn.
            UpdateDevInfo info = UpdateInfo(row);
            if (info.OldZwjVer == ZWjVersion.ZWJ_4S_3X)
            {
                Common.Device dev = _client.LookForDev(info.OldDevType, sDevID);
                if (dev == null)
                {
                    LogFile.LogHit(string.Format("查找设备{0}失败", sDevID));
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                    return;
                }
                SetStatus(row, UpdateZwjStatus.type.OldZwjPN, "");
                // DevInfoPlus is cast to TRespGetDeviceInfo and the SN ByteString is decoded as
                // UTF-8.
                OnAfterGetSn(row, sDevID, ((TRespGetDeviceInfo)dev.DevInfoPlus).DeviceInfo.SN.ToStringUtf8());
                return;
            }

            RunGetZwjSn(row, sDevID);
        }

        /// <summary>
        /// Sends ListMoveChl in packets of 50 entries, one packet per call. OnRespSetChlMove calls
        /// this again after each successful reply. CurrMoveChlPackIndex in the row's info is the
        /// cursor, and it is advanced only here.
        /// </summary>
        private void RunSetChlMove(DataGridViewRow row, ushort sDevID)
        {
            UpdateDevInfo info = UpdateInfo(row);
            if (info.ClientUpgrade == null || !info.ClientUpgrade.Connected)
            {
                LogFile.LogErr(string.Format("RunSetChlMove disconnect, RunGetSvrBaclupFile failed"));
                return;
            }

            SetStatus(row, UpdateZwjStatus.type.ChlMove, "");

            // With no channels to move, the method resets progress and retries and goes straight
            // to setting backup files with PACKAGE_CONTINUE and 0.
            if (info.ListMoveChl.Count <= 0)
            {
                LogFile.LogHit(string.Format("设备{0} 平滑升级没有要迁移的通道", sDevID));
                UpdateProgress(row, 0);
                info.RepeatedCount = 0;
                RunSetZwjBackupFile(row, sDevID, UPGRADE_ZWJ.CmdDefine.END_FLAG.PACKAGE_CONTINUE, 0);
                return;
            }

            // The packet count is rounded up: 120 entries give 2 full packets plus a remainder, so
            // nTotalPacket is 3.
            int nTotalPacket = info.ListMoveChl.Count / 50;
            if (info.ListMoveChl.Count % 50 != 0)
            {
                nTotalPacket++;
            }

            // Once every packet has been sent and acknowledged, the flow makes the same move to
            // backup file setting as the empty case.
            if (info.CurrMoveChlPackIndex >= nTotalPacket)
            {
                LogFile.LogHit(string.Format("设备{0} 平滑升级迁移通道信息发送完成", sDevID));
                UpdateProgress(row, 0);
                info.RepeatedCount = 0;
                RunSetZwjBackupFile(row, sDevID, UPGRADE_ZWJ.CmdDefine.END_FLAG.PACKAGE_CONTINUE, 0);
                return;
            }

            UPGRADE_ZWJ.PacketSetChlMove p = new UPGRADE_ZWJ.PacketSetChlMove((byte)(int)UpdateInfo(row).OldDevType);
            // Post-increment: the packet carries the zero-based index, and the cursor now holds
            // the number of packets sent. With 120 entries, the third call sends Index 2 and the
            // cursor becomes 3, which equals the total, so ChlEndFlag 0x01 marks the last packet.
            p.Index = info.CurrMoveChlPackIndex++;
            if (info.CurrMoveChlPackIndex >= nTotalPacket)
            {
                p.ChlEndFlag = 0x01;
            }

            // The start position uses the index just sent (cursor minus 1). Continuing the
            // example, nStart is 100 and the loop stops at Math.Min(150, 120), so the last packet
            // holds 20 entries.
            int nStart = (info.CurrMoveChlPackIndex - 1) * 50;
            for (int i = nStart; i < Math.Min(nStart + 50, info.ListMoveChl.Count); i++)
            {
                p.ListMoveChlInfo.Add(info.ListMoveChl[i]);
            }

            info.ClientUpgrade.SendCmd(p);
            // The logged packet number is the cursor after the increment, so it reads one-based.
            LogFile.LogHit(string.Format("设备{0} 平滑升级发送迁移通道信息第{1}包，结束标志:{2}", sDevID, info.CurrMoveChlPackIndex, p.ChlEndFlag));
        }

        /// <summary>
        /// Each successful reply triggers the next packet. The loop ends when RunSetChlMove finds
        /// that the cursor has reached the packet count.
        /// </summary>
        private void OnRespSetChlMove(NetEvent e, ushort sDevID)
        {
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnRespGetSvrBaclupFile failed");
                return;
            }

            LogFile.LogHit(string.Format("设备{0}平滑升级发送迁移通道信息回应", sDevID));
            if (UpgradeStatus(row) != UpdateZwjStatus.type.ChlMove)
            {
                LogFile.LogErr(string.Format("OnRespSetChlMove 当前状态为:{0}", UpgradeStatus(row)));
                return;
            }

            UPGRADE_ZWJ.PacketSetChlMoveResp p = e.Msg1 as UPGRADE_ZWJ.PacketSetChlMoveResp;
            if (p == null)
            {
                if (e.Msg1 != null)
                {
                    LogFile.LogErr(string.Format("OnRespSetChlMove e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    LogFile.LogErr("OnRespSetChlMove e.Msg1 is not Packet");
                }

                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }
            if (p.Result > 0)
            {
                LogFile.LogHit(string.Format("设备{0}平滑升级发送通道迁移信息回应:{1}", sDevID, p.Result));
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            RunSetChlMove(row, sDevID);
        }

        #endregion

        #region 映射处理

        /// <summary>
        /// Reads this device's rows from bts612_chlmap, using the uid made from the old device type
        /// and the device id. The ORDER BY decides which row comes first in each group, and only
        /// groups whose first row is RUN_CHL are sent.
        /// </summary>
        private void RunSend3XMap(DataGridViewRow row, ushort sDevID)
        {
            UpdateDevInfo info = UpdateInfo(row);
            string strSql = "select * from bts612_chlmap where dev_uid = " + ValueValidate.MakeDevUid((byte)info.OldDevType, sDevID) + " order by unit_id asc ,chl_map_id asc, aux_chl_map_id asc";
            DataView dv = MySqlHelper.Execute(_client.SvrIP, strSql);
            // With no map rows, the row goes directly to the Move status and test-data moving. No
            // map is sent and no timeout thread is started on this path.
            if (dv.Count <= 0)
            {
                LogFile.LogHit(string.Format("设备{0}无通道映射", sDevID));

                //发送迁移关系表
                SetStatus(row, UpdateZwjStatus.type.Move, "");
                RunMoveTestData(row, sDevID);
                return;
            }

            // Rows are grouped by a 16-bit key that ValueValidate.MakeUint16 builds from
            // chl_map_id and unit_id. Only the channel type and the real channel id of each row
            // are kept.
            Dictionary<ushort, List<ChlBase>> dicAuxMap = new Dictionary<ushort, List<ChlBase>>();
            for (int i = 0; i < dv.Count; i++)
            {
                byte nUnitID = Sql.ParseByte(dv, i, "unit_id");
                ushort nChlMapID = ValueValidate.MakeUint16(Sql.ParseByte(dv, i, "chl_map_id"), nUnitID);
                if (!dicAuxMap.ContainsKey(nChlMapID))
                {
                    dicAuxMap[nChlMapID] = new List<ChlBase>();
                }

                ChlBase c = new ChlBase();
                c.ChlType = (ChlType.type)Sql.ParseByte(dv, i, "chl_type");
                c.RealChlID = Sql.ParseInt32(dv, i, "real_chl_id");
                dicAuxMap[nChlMapID].Add(c);
            }

            TPacketSetAuxMap.Builder builderAux = TPacketSetAuxMap.CreateBuilder();
            // IsTotalMap is set to 1 on every map built here.
            builderAux.IsTotalMap = 1;
            foreach (var item in dicAuxMap)
            {
                // A group is used only if it has more than one entry and its first entry is
                // RUN_CHL. The first entry becomes the main channel and the rest are expanded into
                // aux channels. Real ids are sent plus one, so real_chl_id 4 becomes MainChlID 5.
                // Groups whose entries all expand to nothing are dropped.
                if (item.Value.Count > 1 && item.Value[0].ChlType == ChlType.type.RUN_CHL)
                {
                    TAuxChlMap.Builder builderOne = TAuxChlMap.CreateBuilder();
                    builderOne.MainChlID = (uint)(item.Value[0].RealChlID + 1);
                    for (int i = 1; i < item.Value.Count; i++)
                    {
                        foreach (var p in GetPlusAuxChl((uint)(item.Value[i].RealChlID + 1), item.Value[i].ChlType))
                        {
                            builderOne.AuxChlList.Add(p);
                        }
                    }

                    if (builderOne.AuxChlList.Count > 0)
                    {
                        builderAux.AuxMapSetList.Add(builderOne.Build());
                    }
                }
            }
            // Each call, including each resend, gets a fresh Guid.
            builderAux.Guid = ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
            // The map is sent for _newDevType, not the old type. The timeout thread only watches
            // the row if its status is already SendMap, Move or TempMap; otherwise the thread logs
            // and exits.
            if (builderAux.AuxMapSetCount > 0)
            {
                _client.SendSetMapPlus(_newDevType, sDevID, builderAux.Build());

                _threadTimeOut = new Thread(RunThreadTimeOut);
                _threadTimeOut.IsBackground = true;
                _threadTimeOut.Start(row);
            }
            else
            {
                LogFile.LogHit(string.Format("设备{0}无辅助通道映射", sDevID));

                //发送迁移关系表
                SetStatus(row, UpdateZwjStatus.type.Move, "");
                RunMoveTestData(row, sDevID);
            }
        }

        /// <summary>
        /// Expands one old composite channel type into TAuxChl entries that all share the same
        /// channel id. TypeID numbers repeated data types: for example, CURRENT_VOLTAGE_EXCITE_P
        /// yields AAUX_KPA 1 and 2 and AAUX_KPA_STABLE 1 and 2. Types that are not listed give an
        /// empty list.
        /// </summary>
        private List<TAuxChl> GetPlusAuxChl(uint nRealChlID, ChlType.type t)
        {
            List<TAuxChl> list = new List<TAuxChl>();

            switch (t)
            {
                case ChlType.type.COIL_START:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    break;
                case ChlType.type.COIL_STOP:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    break;
                case ChlType.type.EXCITE_S0:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_SOH, 1));
                    break;
                case ChlType.type.COIL_START_EXORT:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    break;
                case ChlType.type.EXCITE_S0_START:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_SOH, 1));
                    break;
                case ChlType.type.EXCITE_S0_STOP:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_SOH, 1));
                    break;
                case ChlType.type.EXCITE_S0_START_STOP:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_SOH, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    break;
                case ChlType.type.PEDS:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LINE_SOLIDER, 1));
                    break;
                case ChlType.type.PEDS_COIL_START_EXORT:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LINE_SOLIDER, 1));
                    break;

                // The RT_* and RGPS types map only to the AAUX_RT_* data types, one entry for each
                // part named in the type.
                case ChlType.type.RT_START:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_SOH, 1));
                    break;
                case ChlType.type.RT_STOP:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_LCL, 1));
                    break;
                case ChlType.type.RGPS:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_GPS, 1));
                    break;
                case ChlType.type.RT_START_RT_STOP:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_SOH, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_LCL, 1));
                    break;
                case ChlType.type.RT_START_RGPS:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_SOH, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_GPS, 1));
                    break;
                case ChlType.type.RT_STOP_RGPS:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_GPS, 1));
                    break;
                case ChlType.type.RT_START_RT_STOP_RGPS:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_SOH, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_RT_GPS, 1));
                    break;

                // The CURRENT_* and A_* types always begin with AAUX_LCL and AAUX_INPUT, and then
                // add numbered entries.
                case ChlType.type.CURRENT_EXCITE_P:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA_STABLE, 1));
                    break;
                case ChlType.type.CURRENT_VOLTAGE:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA_STABLE, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_VOLTAGE, 1));
                    break;
                case ChlType.type.CURRENT_VOLTAGE_EXCITE_P:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 2));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA_STABLE, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA_STABLE, 2));
                    break;
                case ChlType.type.A_CURRT_V_EXCITE_P_EXCITE_V:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_CURRENT, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_CURRENT, 2));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_CURRENT, 3));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_CURRENT, 4));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_CURRENT, 5));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_CURRENT, 6));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_CURRENT, 7));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_CURRENT, 8));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA_STABLE, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA_STABLE, 2));
                    break;
                case ChlType.type.A_GPS_V_GPS_EXCITE_ZERO:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 2));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 3));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 4));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 5));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 6));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 7));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 8));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 9));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 10));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 11));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA, 12));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA_STABLE, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_KPA_STABLE, 2));
                    break;
                case ChlType.type.CURRENT_EXCITE_V:
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_LCL, 1));
                    list.Add(MakePlusAux(nRealChlID, TDataType.AAUX_INPUT, 1));
                    break;

                default:
                    break;
            }

            return list;
        }

        /// <summary>
        /// Builds one TAuxChl through the protobuf builder. Build returns a message that is not
        /// changed by later builder use.
        /// </summary>
        private TAuxChl MakePlusAux(uint nRealChlID, TDataType t, uint nTypeID)
        {
            TAuxChl.Builder auxItem = TAuxChl.CreateBuilder();
            auxItem.AuxChlID = nRealChlID;
            auxItem.DataType = t;
            auxItem.TypeID = nTypeID;
            return auxItem.Build();
        }

        /// <summary>
        /// Runs on a background thread, and the status at start picks the wait. SendMap waits 20000
        /// ms. Move waits 40000 ms for each _dicMoveChl entry, so 3 entries give 120000 ms; TempMap
        /// waits the same way for each _dicMap entry. An empty dictionary gives a zero wait. After
        /// the wait, a changed status means a reply arrived, so the thread exits quietly; otherwise
        /// it hands the row to OnTimeOut.
        /// </summary>
        private void RunThreadTimeOut(object objRow)
        {
            try
            {
                DataGridViewRow row = (DataGridViewRow)objRow;

                if (UpgradeStatus(row) == UpdateZwjStatus.type.SendMap)
                {
                    Thread.Sleep(20000);

                    if (UpgradeStatus(row) != UpdateZwjStatus.type.SendMap)
                    {
                        return;
                    }
                    OnTimeOut(objRow);
                }
                else if (UpgradeStatus(row) == UpdateZwjStatus.type.Move)
                {
                    Thread.Sleep(40000 * _dicMoveChl.Count);

                    if (UpgradeStatus(row) != UpdateZwjStatus.type.Move)
                    {
                        return;
                    }
                    OnTimeOut(objRow);
                }
                else if (UpgradeStatus(row) == UpdateZwjStatus.type.TempMap)
                {
                    Thread.Sleep(40000 * _dicMap.Count);

                    if (UpgradeStatus(row) != UpdateZwjStatus.type.TempMap)
                    {
                        return;
                    }
                    OnTimeOut(objRow);
                }
                else
                {
                    LogFile.LogErr(string.Format("RunThreadTimeOut 当前流程无超时检查", UpgradeStatus(row)));
                }
            }
            catch (ThreadAbortException)
            {
                //不需处理，正常线程abot异常
            }
            catch (Exception ex)
            {
                LogFile.LogErr("RunThread3XMap " + ex.ToString());
            }
        }

        /// <summary>
        /// Moves the timeout to the UI thread with a synchronous Invoke. The call is skipped if the
        /// form is disposed or has no handle, and any exception from the handler is logged.
        /// </summary>
        private void OnTimeOut(object objRow)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateTimeOut callback = new DelegateTimeOut(RunTimeOut);
                    this.Invoke(callback, objRow);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread. _runTimeOutCount allows three resends: counts 0, 1 and 2 each
        /// resend once, and at 3 the row fails. That makes four attempts in all, counting the first
        /// send.
        /// </summary>
        private void RunTimeOut(object objRow)
        {
            DataGridViewRow row = (DataGridViewRow)objRow;

            if (UpgradeStatus(row) == UpdateZwjStatus.type.SendMap)
            {
                if (_runTimeOutCount >= 3)
                {
                    LogFile.LogErr("重置映射命令重发3次，认为发送失败");
                    SetStatus(row, UpdateZwjStatus.type.Failed, Resource.Resource.failedSendMap);
                    return;
                }
                _runTimeOutCount++;

                LogFile.LogHit(string.Format("第{0}次重发映射", _runTimeOutCount));
                // The SendMap resend reruns RunSend3XMap, which starts its own new timeout thread.
                // The device id comes from the Common.Device stored in the colDevID cell.
                RunSend3XMap(row, ((Common.Device)row.Cells[colDevID.Index].Value).DevID);
            }
            else if (UpgradeStatus(row) == UpdateZwjStatus.type.Move)
            {
                if (_runTimeOutCount >= 3)
                {
                    LogFile.LogErr("迁移命令重发3次，认为发送失败");
                    SetStatus(row, UpdateZwjStatus.type.Failed, Resource.Resource.failedSendMap);
                    return;
                }
                _runTimeOutCount++;

                LogFile.LogHit(string.Format("第{0}次重发迁移", _runTimeOutCount));
                // The Move resend repeats every entry in _dicMoveChl and then starts a fresh timer
                // here, since nothing else does so on this path.
                foreach (var item in _dicMoveChl)
                {
                    RunSingleMoveTestData(item.Value, item.Key);
                }

                _threadTimeOut = new Thread(RunThreadTimeOut);
                _threadTimeOut.IsBackground = true;
                _threadTimeOut.Start(row);
            }
            else if (UpgradeStatus(row) == UpdateZwjStatus.type.TempMap)
            {
                if (_runTimeOutCount >= 3)
                {
                    LogFile.LogErr("温箱映射命令重发3次，认为发送失败");
                    SetStatus(row, UpdateZwjStatus.type.Failed, Resource.Resource.failedSetTempMap);
                    return;
                }
                _runTimeOutCount++;
                LogFile.LogHit(string.Format("第{0}次重发温箱映射", _runTimeOutCount));
                // The TempMap resend repeats every entry in _dicMap and then restarts the timer in
                // the same way.
                foreach (var item in _dicMap)
                {
                    RunSendSingleTempMap(item.Value);
                }

                _threadTimeOut = new Thread(RunThreadTimeOut);
                _threadTimeOut.IsBackground = true;
                _threadTimeOut.Start(row);
            }
            else
            {
                LogFile.LogErr(string.Format("RunTimeOut 当前流程无超时检查", UpgradeStatus(row)));
            }
        }

        /// <summary>
        /// Handles the reply to the map send, and only while an update is running and not yet
        /// finished. The row is found by device id, and the reply is ignored unless the row is in
        /// SendMap.
        /// </summary>
        private void OnSendMapResp(NetEvent e, bool bResult)
        {
            if (!_isRunningUpdate)
            {
                return;
            }
            if (_isUpdateFinished)
            {
                return;
            }
            DataGridViewRow row = LookForRow(e.DevID, true);
            if (row == null)
            {
                return;
            }

            if (UpgradeStatus(row) != UpdateZwjStatus.type.SendMap)
            {
                return;
            }

            // The timeout thread is aborted before the status changes, so it cannot resend the map
            // after the reply has arrived.
            if (_threadTimeOut != null && _threadTimeOut.IsAlive)
            {
                _threadTimeOut.Abort();
            }

            // On success the row moves to TempMap. _runTimeOutCount is reset so the temperature
            // map gets its own three resends, and RunTempMap starts. On failure the row is marked
            // Failed with failedSendMap.
            if (bResult)
            {
                SetStatus(row, UpdateZwjStatus.type.TempMap, "");
                _runTimeOutCount = 0;
                RunTempMap(row, e.DevID);
            }
            else
            {
                SetStatus(row, UpdateZwjStatus.type.Failed, Resource.Resource.failedSendMap);
            }
        }
        #endregion
    }
}
